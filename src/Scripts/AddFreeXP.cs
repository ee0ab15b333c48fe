/*
 * Keeps an XP total in PlayerPrefs: Awake loads it, and AddXP adds 500000, shows it, saves it and
 * reloads the current scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


[Serializable]
public class AddFreeXP : MonoBehaviour
{
	public int  xpTotal;
	public Text  xpTotalText;
	
	public virtual void  Awake (){
		xpTotal = PlayerPrefs.GetInt("xpTotal");
	}
	
	public virtual void  AddXP (){

		xpTotal = xpTotal + 500000;
                xpTotalText.text = xpTotal + " XP";
		PlayerPrefs.SetInt("xpTotal",xpTotal);


		SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex);
	}
}
