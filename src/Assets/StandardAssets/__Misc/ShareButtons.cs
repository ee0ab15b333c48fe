/*
 * Each public method opens an external sharing page that holds the game's store link, and is meant
 * to be wired to a UI button. None of them checks the connection first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShareButtons : MonoBehaviour {

    public void ShareFacebook()
    {
        Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.policecarsimulator");
    }

    public void ShareTwitter()
    {
        Application.OpenURL("http://twitter.com/home?status=https://play.google.com/store/apps/details?id=com.example.policecarsimulator");
    }

    public void ShareGoogle()
    {
        Application.OpenURL("https://plus.google.com/share?url=https://play.google.com/store/apps/details?id=com.example.policecarsimulator");
    }
}
