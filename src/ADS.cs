/*
 * Shows the default ad placement, and does nothing when no ad is ready yet.
 */
using UnityEngine.Advertisements;
using UnityEngine;

public class ADS : MonoBehaviour {

    public static void showAd()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    
    }
    
}
