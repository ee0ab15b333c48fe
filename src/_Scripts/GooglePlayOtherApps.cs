/*
 * Each public method opens one fixed store page through Application.OpenURL and does nothing else.
 */
using UnityEngine;

[System.Serializable]
public class GooglePlayOtherApps : MonoBehaviour
{
    public virtual void MoreGames_1_AceParking3D()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplegames.AceParking3D");
    }

    public virtual void MoreGames_2_PoliceCarParking2015()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplegames.PoliceCarParking2015");
    }

    public virtual void Main()
    {
    }
}
