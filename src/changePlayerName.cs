/*
 * Shows the stored player name, or "Player" when none is saved, and runs a small rename dialog:
 * opening it hides the main panel, and saving copies the input text to the label and to
 * PlayerPrefs before switching back.
 */
using UnityEngine;
using UnityEngine.UI;

public class changePlayerName : MonoBehaviour{
    public Text playerName;
    public InputField playerNameInput;
    public GameObject panelScreen;
    public GameObject changeNameScreen;
    public bool isChangeNameScreen;

    public void Awake(){
        changeNameScreen.SetActive(false);
    }

    public void Start(){
        if (string.IsNullOrEmpty(PlayerPrefs.GetString("PlayerName"))){
            playerName.text = "Player";
        }
        else{
            playerName.text = PlayerPrefs.GetString("PlayerName");
        }
    }

    public void ShowChangeNameScreen(){
        isChangeNameScreen = true;
        changeNameScreen.SetActive(true);
        panelScreen.SetActive(false);
    }

    public void HideChangeNameScreen(){
        isChangeNameScreen = false;
        changeNameScreen.SetActive(false);
        panelScreen.SetActive(true);
    }

    public void SavePlayerName(){
        playerName.text = playerNameInput.text;
        // The name is saved as typed, so an empty input stores an empty name, which Start later
        // shows as "Player".
        PlayerPrefs.SetString("PlayerName", playerNameInput.text);
        HideChangeNameScreen();
    }
}
