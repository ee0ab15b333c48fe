/*
 * Plays or stops the siren sound and switches the light object on or off with it.
 */
using UnityEngine;

public class SirenToggle : MonoBehaviour {

    public GameObject sirenButton;

    public AudioSource sirenSound;

    public GameObject girofar;

	void Start ()
    {
        // The button is looked up twice by name, so it must be active and named exactly
        // SirenButton.
        sirenButton = GameObject.Find("SirenButton");
        sirenSound = GameObject.Find("SirenButton").GetComponent<AudioSource>();
        //Get Girofar with tag                         
        girofar = GameObject.FindGameObjectWithTag("girofar");
        //Disable girofar
        girofar.SetActive(false);
	}
	
	public void SirenSoundToggle ()
    {
        // The audio's playing state drives the toggle. If a non-looping clip ends by itself, the
        // light stays on until the next press.
        if (sirenSound.isPlaying)
        {
            sirenSound.Stop();
            girofar.SetActive(false);
		}
        else
        {
            sirenSound.Play();
            girofar.SetActive(true);
        }
    }
}
