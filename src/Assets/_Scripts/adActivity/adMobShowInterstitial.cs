/*
 * Requests an interstitial from the GoogleMobileAdsDemoScript on GameManager at start.
 * AdMobinterstitialSHOW shows it on the first call only, because interstitialShown blocks every
 * later call.
 */
using UnityEngine;

[System.Serializable]
public class adMobShowInterstitial : MonoBehaviour {
	
public GoogleMobileAdsDemoScript adMobScript;
public bool interstitialShown;

	public void Start () 
	{
		adMobScript = GameObject.Find("GameManager").GetComponent<GoogleMobileAdsDemoScript>();
		interstitialShown = false;
		adMobScript.RequestInterstitial();
	}
	
	public void AdMobinterstitialSHOW() 
	{
	
		if(interstitialShown==false)
		{
		adMobScript.ShowInterstitial();
		Debug.Log("AdMob Interstitial - RECLAMA AFISATA!");
		interstitialShown=true;
		}
	}

}
