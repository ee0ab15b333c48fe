/*
 * Adds this level's fixed XP reward to the saved total once the GameplayController on the object
 * tagged game reports the car as parked, then shows the reward and the new total.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class XPToWinThisLevel : MonoBehaviour {

	public int xpToWinThisLevel;

	public int xpTotal; 
	public bool xpSaved;

	private GameplayController gameScript;

	public Text xpWonText;
	public Text xpTotalText;
	public Text xpTotalGUIText;

	public void Awake () 
	{

		xpTotal = PlayerPrefs.GetInt("xpTotal");

		xpWonText = GameObject.Find("XPWonText").GetComponent<Text>();
		xpTotalText = GameObject.Find("XPTotalText").GetComponent<Text>();
		xpTotalGUIText = GameObject.Find("XPTotalGUI").GetComponent<Text>();
	}

	public void Start () 
	{

		gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<GameplayController>();
		xpSaved = false;

		if(xpTotalGUIText != null)  xpTotalGUIText.text = xpTotal+"";

	}

	/// <summary>
	/// xpSaved limits saving to once per component lifetime. Without it, every frame after parking
	/// would add the reward again.
	/// </summary>
	public void Update () 
	{
		if(gameScript.carParked && xpSaved == false)
		{
			SaveLevelExperienceToTotalXP();
		}
	}
	
	public void SaveLevelExperienceToTotalXP()
	{
		xpTotal = xpTotal+xpToWinThisLevel;
		PlayerPrefs.SetInt("xpTotal", xpTotal);
		xpSaved = true;
		xpWonText.text = "XP Won this Level: "+xpToWinThisLevel;
		xpTotalText.text = "Total XP: "+xpTotal;
	}

}
