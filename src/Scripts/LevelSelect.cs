/*
 * On wake, stores this world's level count in PlayerPrefs, raises a missing or zero saved level
 * number to 1, and marks the world completed once that number exceeds the count. SelectLevel saves
 * the chosen level and loads the world's main scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class LevelSelect : MonoBehaviour
{
	public int  worldNumber;
	public int  numLevels;

	public virtual void  Awake (){
		PlayerPrefs.SetInt("TotalLevelsWorld" + worldNumber, numLevels);

		if(PlayerPrefs.GetInt("World" + worldNumber + "_LevelNum") == 0){
			PlayerPrefs.SetInt("World" + worldNumber + "_LevelNum", 1);
		}

		if(PlayerPrefs.GetInt("World" + worldNumber + "_LevelNum") > numLevels){
			PlayerPrefs.SetInt("GameMode" + worldNumber + "Completed", 1);
		}
	}

	public virtual void  SelectLevel (int levelIndex){
		PlayerPrefs.SetInt("LevelID", levelIndex);
		SceneManager.LoadScene("Level" + worldNumber + "_Main");
	}
}
