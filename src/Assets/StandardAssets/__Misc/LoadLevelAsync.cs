using UnityEngine;
using UnityEngine.SceneManagement;

//Loads a scene in the background.
public class LoadLevelAsync : MonoBehaviour
{
    public void LoadLevelsAsync(string levelName)
    {
        SceneManager.LoadSceneAsync(levelName);
    }
}
