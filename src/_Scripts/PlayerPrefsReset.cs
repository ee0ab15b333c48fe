/*
 * Pressing R erases all saved player preferences and reloads the current scene by its build index,
 * so every script starts again from the default values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class PlayerPrefsReset : MonoBehaviour
{
    public virtual void Update()
    {
        if (Input.GetKeyUp(KeyCode.R))
        {
            this.DeletePlayerPrefs();
            Debug.Log("********************** PlayerPrefs DELETED");
        }
    }

    public virtual void DeletePlayerPrefs()
    {
        PlayerPrefs.DeleteAll();
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public virtual void Main()
    {
    }
}
