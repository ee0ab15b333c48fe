/*
 * On Start, writes each World 2 level's saved best time into the Text on object BestTimeText<i>,
 * using the same key format that GameplayController.UpdateBestTime saves; a stored 0 shows as
 * dashes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class BestTimeWorld2 : MonoBehaviour
{
	public int  numLevels;
	public Array  bestTimeLevel ;
	public Array  bestTimeText ;

	public BestTimeWorld2 (){
		bestTimeLevel = new Array(numLevels);
		bestTimeText = new Array(numLevels);
	}
	
	public virtual void  Start (){
                numLevels = PlayerPrefs.GetInt("TotalLevelsWorld2");
                // Size numLevels + 1 lets index i match level numbers 1 to numLevels; slot 0 stays
                // unused.
                bestTimeLevel = new Array(numLevels + 1);
                bestTimeText = new Array(numLevels + 1);
                     for(int i=1;i <= numLevels;i++){
					bestTimeLevel[i] = PlayerPrefs.GetFloat("Level2_Main" + "_" + i + "_BestTime");
		bestTimeText[i] = GameObject.Find("BestTimeText" + i).GetComponent<Text>();

		  if((float)bestTimeLevel[i] == 0){
		   (bestTimeText[i] as Text).text = "Best: --:--";
}
		    if((float)bestTimeLevel[i] != 0){
				  (bestTimeText[i] as Text).text = "Best: " + bestTimeLevel[i] + " sec";
}
}
	}
}
