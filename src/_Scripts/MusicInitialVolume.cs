/*
 * On first start, when the stored volume is 0 and no player change is recorded, this writes 0.5 as
 * the saved volume but leaves the listener's volume as it is for now. Otherwise it applies the
 * stored volume.
 */
using UnityEngine;

[System.Serializable]
public class MusicInitialVolume : MonoBehaviour
{
    public virtual void Start()
    {
        if ((PlayerPrefs.GetFloat("curVolume") == 0) && (PlayerPrefs.GetInt("curVolumeModificat") == 0))
        {
            PlayerPrefs.SetFloat("curVolume", 0.5f);
        }
        else
        {
            AudioListener.volume = PlayerPrefs.GetFloat("curVolume");
        }
    }

    public virtual void Main()
    {
    }
}
