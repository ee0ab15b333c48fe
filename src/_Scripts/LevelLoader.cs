/*
 * Loads the scene whose name or path is passed in, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class LevelLoader : MonoBehaviour
{
    public virtual void LoadLevel(string level)
    {
        SceneManager.LoadScene(level);
    }

    public virtual void Main()
    {
    }
}
