/*
 * Opens social profile pages. Only the first handler also sends an analytics event, and it does so
 * only when a connection is reported.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class SocialNetworkConnect : MonoBehaviour
{
    public void FacebookLikeUs()
    {
        // The page opens before the connection check, so it opens even when offline.
        Application.OpenURL("https://www.facebook.com/ExampleStudio/");

        if (Application.internetReachability == NetworkReachability.NotReachable)
            Debug.Log("NO internet. Facebook button clicked");

        else
        {
            Dictionary<string, object> segments = new Dictionary<string, object>();
            // The event carries one segment with the value 1, so each click reports the same
            // payload.
            segments.Add("Like Us on Facebook", 1);
            Analytics.CustomEvent("Facebook Button Clicked", segments);
            Debug.Log("YES internet. Facebook button clicked, Analytics.CustomEvent SENT");
        }
    }

    public void TwitterFollowUs()
    {
        Application.OpenURL("https://twitter.com/examplestudio");
    }

    public void GoogleFollowUs()
    {
        Application.OpenURL("https://plus.google.com/u/0/000000000000000000000");
    }
}
