using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class BackButton2MainMenu : MonoBehaviour
{
	// Update is called once per frame
	public virtual void  Update (){
	
		// GetKeyUp is true only on the release frame, so each Escape press loads MainMenu once.
		if(Input.GetKeyUp(KeyCode.Escape)){
		  SceneManager.LoadScene("MainMenu");
		}
		
	}
}
