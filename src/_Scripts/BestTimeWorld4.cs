/*
 * Fills the best-time labels of the world 4 level menu from saved player preferences. Start reads
 * the level count, then, for each level, loads its saved time and finds its text label, showing
 * dashes when no time is stored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class BestTimeWorld4 : MonoBehaviour
{
    public int numLevels;
    public Array bestTimeLevel, bestTimeText;

    public BestTimeWorld4()
    {
        this.bestTimeLevel = new Array(this.numLevels);
        this.bestTimeText = new Array(this.numLevels);
    }

    public virtual void Start()
    {
        this.numLevels = PlayerPrefs.GetInt("TotalLevelsWorld4");
        // One extra slot lets level j use index j directly; slot 0 is never filled.
        this.bestTimeLevel = new Array(this.numLevels + 1);
        this.bestTimeText = new Array(this.numLevels + 1);
        for (var j = 1; j <= this.numLevels; j++)
        {
            // For j = 3 this reads "Level4_Main_3_BestTime" and the label "BestTimeText3". A
            // missing key gives 0.
            this.bestTimeLevel[j] = PlayerPrefs.GetFloat("Level4_Main" + "_" + j + "_BestTime");
            this.bestTimeText[j] = GameObject.Find("BestTimeText" + j).GetComponent <Text>();
            // A time of 0 counts as no record, so the placeholder is shown.
            if ((float) this.bestTimeLevel[j] == 0)
            {
                ((Text) this.bestTimeText[j]).text = "Best: --:--";
            }
            else
            {
                ((Text) this.bestTimeText[j]).text = ("Best: " + this.bestTimeLevel[j]) + " sec";
            }
        }
    }

    public virtual void Main()
    {
    }
}
