/*
 * Keeps the global listener volume and the settings slider in step with the saved volume.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class MusicVolumeSlider : MonoBehaviour
{
    public Slider volumeControlSlider;

    public virtual void Awake()
    {
        this.volumeControlSlider = GameObject.Find("VolumeControlSlider").GetComponent <Slider>();
    }

    public virtual void Start()
    {
        // The 0.5 default applies only when the stored value is 0 and the modified flag is unset,
        // so a volume the player chose as 0 stays at 0.
        if ((PlayerPrefs.GetFloat("curVolume") == 0) && (PlayerPrefs.GetInt("curVolumeModificat") == 0))
        {
            PlayerPrefs.SetFloat("curVolume", 0.5f);
            AudioListener.volume = PlayerPrefs.GetFloat("curVolume");
        }
        else
        {
            AudioListener.volume = PlayerPrefs.GetFloat("curVolume");
        }

        this.volumeControlSlider.value = AudioListener.volume;
    }

    /// <summary>
    /// Applies a new volume, saves it and sets the flag that marks it as chosen by the player.
    /// </summary>
    public virtual void VolumeControl(float volumeControl)
    {
        AudioListener.volume = volumeControl;
        PlayerPrefs.SetFloat("curVolume", AudioListener.volume);
        PlayerPrefs.SetInt("curVolumeModificat", 1);
    }

    public virtual void Main()
    {
    }
}
