/*
 * Shows the saved XP total in a text field. The value is read in Awake and written in Start.
 * xpTotalText is never looked up, so it must be assigned beforehand. A missing key shows "0 XP".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class GarageDisplayXPTotal : MonoBehaviour
{
    public int xpTotal;
    public Text xpTotalText;

    public virtual void Awake()
    {
        this.xpTotal = PlayerPrefs.GetInt("xpTotal");
    }

    public virtual void Start()
    {
        this.xpTotalText.text = this.xpTotal + " XP";
    }

    public virtual void Main()
    {
    }
}
