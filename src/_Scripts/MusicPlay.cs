/*
 * Applies the saved volume and starts the AudioSource on the object named "Music", unless that
 * source is already playing.
 */
using UnityEngine;

[System.Serializable]
public class MusicPlay : MonoBehaviour
{
    public AudioSource musicBackground;

    public virtual void Awake()
    {
        AudioListener.volume = PlayerPrefs.GetFloat("curVolume");
        // The object is looked up by name. If there is none, musicBackground keeps its assigned
        // value, and playback is skipped when that value is null.
        if (GameObject.Find("Music") != null)
        {
            this.musicBackground = GameObject.Find("Music").GetComponent<AudioSource>();
        }

        if ((this.musicBackground != null) && !this.musicBackground.isPlaying)
        {
            // The isPlaying check keeps music that is already running from restarting.
            this.musicBackground.Play();
        }
    }

    public virtual void Main()
    {
    }
}
