using UnityEngine;

[System.Serializable]
public class MusicPlay : MonoBehaviour
{
    public AudioSource musicBackground;

    public virtual void Awake()
    {
        AudioListener.volume = PlayerPrefs.GetFloat("curVolume");
        if ((Object) GameObject.Find("Music") != (Object) null)
        {
            this.musicBackground = (AudioSource) GameObject.Find("Music").GetComponent<AudioSource>();
        }

        if (((Object) this.musicBackground != (Object) null) && !this.musicBackground.isPlaying)
        {
            this.musicBackground.Play();
        }
    }

    public virtual void Main()
    {
    }
}
