/*
 * Sets the global time scale and listener volume back to 1 when the scene starts, because these
 * static values carry over between scene loads.
 */
using UnityEngine;

public class ResetSoundTime : MonoBehaviour
{
    void Start()
    {
        Time.timeScale = 1;
        AudioListener.volume = 1;     
    }
}
