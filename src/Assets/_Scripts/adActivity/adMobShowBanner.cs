/*
 * Requests a banner from the GoogleMobileAdsDemoScript on _GameManager and shows it when this
 * object starts.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class adMobShowBanner : MonoBehaviour {

public GoogleMobileAdsDemoScript adMobScript;

	public void Start () 
	{

		adMobScript = GameObject.Find("_GameManager").GetComponent<GoogleMobileAdsDemoScript>();
		adMobScript.RequestBanner();
		adMobScript.bannerView.Show();

	}

}
