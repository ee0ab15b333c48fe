/*
 * Tracks the XP earned in the current level, starting at 0, alongside the saved total, and
 * refreshes four labels from both in OnGUI, which can run several times per frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class XPManager : MonoBehaviour {

	public int xpTotal;
	public int xpCurrentLevel;

	public Text xpTotalText;
	public Text xpCurrentLevelText;
	public Text xpCurrentLevelText2;
	public Text tooManyMistakes;

	public void Awake () 
	{
		xpTotal = PlayerPrefs.GetInt("xpTotal");
	}
	public void Start () 
	{
		xpCurrentLevel = 0;
	}

	public void OnGUI()
	{
		xpTotalText.text = "Total XP : "+xpTotal;
		xpCurrentLevelText.text = ""+xpCurrentLevel;
		xpCurrentLevelText2.text = "You won: "+xpCurrentLevel+" XP";
		tooManyMistakes.text = "Too many mistakes \n"+xpCurrentLevel+" XP";
	}


	/// <summary>
	/// Writes the sum but leaves xpTotal unchanged, so a second call writes the same sum again.
	/// </summary>
	public void SaveLevelExperienceToTotalXP()
	{
		PlayerPrefs.SetInt("xpTotal", (xpTotal+xpCurrentLevel));
	}

	/// <summary>
	/// Each hit costs 30 and the value can drop below zero, e.g. 0 becomes -30. IncreaseXP adds 250
	/// each time.
	/// </summary>
	public void CollisionHit()
	{
		xpCurrentLevel = xpCurrentLevel-30;
		xpCurrentLevelText.text = ""+xpCurrentLevel;
	}

	public void IncreaseXP()
	{
		xpCurrentLevel = xpCurrentLevel+250;
		xpCurrentLevelText.text = ""+xpCurrentLevel;
	}


}
