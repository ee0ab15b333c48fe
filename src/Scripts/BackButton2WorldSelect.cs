using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class BackButton2WorldSelect : MonoBehaviour
{
	// Update is called once per frame
	public virtual void  Update (){
	
		// GetKeyUp is true only on the release frame, so each Escape press loads WorldSelect once.
		if(Input.GetKeyUp(KeyCode.Escape)){
		  SceneManager.LoadScene("WorldSelect");
		}
		
	}
}
