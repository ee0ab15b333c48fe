/*
 * Writes the level title, such as "levelName 1", into the text on the object named
 * "LevelNumberText".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class LevelNameAndNumber : MonoBehaviour
{
    public int levelNumber;
    public string levelName;
    public Text levelNameAndNumber;

    public virtual void Start()
    {
        this.levelNameAndNumber = GameObject.Find("LevelNumberText").GetComponent<Text>();
        // The saved LevelID counts from 0, so 1 is added for display; ID 0 shows as 1.
        this.levelNumber = PlayerPrefs.GetInt("LevelID") + 1;
        this.levelNameAndNumber.text = (this.levelName + " ") + this.levelNumber;
    }

    public virtual void Main()
    {
    }
}
