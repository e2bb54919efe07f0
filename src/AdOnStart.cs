/*
 * Tries to show an ad once, when this object first starts.
 */
using UnityEngine;


public class AdOnStart : MonoBehaviour
{
    void Start()
    {
        ADS.showAd();
    }
}
