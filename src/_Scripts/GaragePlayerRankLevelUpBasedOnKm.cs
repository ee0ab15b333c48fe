/*
 * Tracks the player's rank from the total distance driven. Level L needs 30·L km, so Start
 * subtracts the kilometres used up by earlier levels from the saved distance. Update levels the
 * player up whenever the remainder reaches the requirement and keeps a progress bar in step, while
 * OnGUI writes the numbers and the rank title.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class GaragePlayerRankLevelUpBasedOnKm : MonoBehaviour
{
    public float distanceTravelled, kmCurrent, kmRequired;
    public int playerLevel, playerLevelMax = 12;
    public Text playerLevelText, playerRankText, kmCurrentRequiredText;
    public Slider kmProgressBar;

    public virtual void Awake()
    {
        // A stored 0, which is also what a missing key returns, is treated as level 1.
        if (PlayerPrefs.GetInt("playerLevel") == 0)
        {
            this.playerLevel++;
        }
        else
        {
            this.playerLevel = PlayerPrefs.GetInt("playerLevel");
        }

        // Start overwrites this value with one derived from the saved distance.
        this.kmCurrent = PlayerPrefs.GetInt("kmCurrent");
        this.DetermineRequiredKM();
    }

    public virtual void Start()
    {
        this.distanceTravelled = PlayerPrefs.GetFloat("distanceTravelled");
        // 15·L·(L−1) equals 30·1 + … + 30·(L−1). Example: at level 3 with 100 km driven, this
        // gives 100 − 90 = 10 km toward the 90 km needed.
        this.kmCurrent = (this.distanceTravelled / 1000) - ((15 * this.playerLevel) * (this.playerLevel - 1));
    }

    public virtual void Update()
    {
        // At most one level is gained per frame; a larger surplus is worked off over the following
        // frames.
        if (!(this.kmCurrent < this.kmRequired))
        {
            this.LevelUpSystem();
        }

        this.kmProgressBar.maxValue = this.kmRequired;
        this.kmProgressBar.value = this.kmCurrent;
    }

    public virtual void LevelUpSystem()
    {
        // The surplus carries into the next level: 35 km at level 1 leaves 5 of the 60 km needed
        // at level 2.
        this.kmCurrent -= this.kmRequired;
        this.playerLevel++;
        Debug.Log("YES! PLAYER HAS LEVEL UP - playerLevel: " + this.playerLevel);
        this.DetermineRequiredKM();
        // Stored as an int, so the fraction is dropped from the saved value.
        PlayerPrefs.SetInt("kmCurrent", (int) this.kmCurrent);
        PlayerPrefs.SetInt("playerLevel", this.playerLevel);
    }

    public virtual void DetermineRequiredKM()
    {
        this.kmRequired = this.playerLevel * 30;
        Debug.Log((((("kmCurrent: " + this.kmCurrent) + " / kmRequired: ") + this.kmRequired) + " /// playerLevel: ") + this.playerLevel);
    }

    public virtual void OnGUI()
    {
        this.kmCurrentRequiredText.text = ((this.kmCurrent.ToString("f2") + " / ") + this.kmRequired) + " KM";
        this.playerLevelText.text = this.playerLevel + "";
        // Levels 1 to 11 each have their own title; 12 and above share the last one.
        if (this.playerLevel == 1)
        {
            this.playerRankText.text = "Cadet";
        }

        if (this.playerLevel == 2)
        {
            this.playerRankText.text = "Police Officer";
        }

        if (this.playerLevel == 3)
        {
            this.playerRankText.text = "Detective";
        }

        if (this.playerLevel == 4)
        {
            this.playerRankText.text = "Sergeant";
        }

        if (this.playerLevel == 5)
        {
            this.playerRankText.text = "Lieutenant";
        }

        if (this.playerLevel == 6)
        {
            this.playerRankText.text = "Captain";
        }

        if (this.playerLevel == 7)
        {
            this.playerRankText.text = "Deputy Inspector";
        }

        if (this.playerLevel == 8)
        {
            this.playerRankText.text = "Inspector";
        }

        if (this.playerLevel == 9)
        {
            this.playerRankText.text = "Deputy Chief";
        }

        if (this.playerLevel == 10)
        {
            this.playerRankText.text = "Assistant Chief";
        }

        if (this.playerLevel == 11)
        {
            this.playerRankText.text = "Bureau Chief";
        }

        if (this.playerLevel >= this.playerLevelMax)
        {
            this.playerRankText.text = "Chief of Department";
        }
    }

    public virtual void Main()
    {
    }
}
