/*
 * Loads total XP from PlayerPrefs in Awake, defaulting to 0, and writes it once to the assigned
 * label in Start.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class XPHudDisplay : MonoBehaviour {
	
	public int xpTotal; 
	public Text xpTotalGUIText;

	public void Awake () 
	{
		xpTotal = PlayerPrefs.GetInt("xpTotal");
	}

	public void Start () 
	{
		xpTotalGUIText.text = xpTotal+"";
	}

}
