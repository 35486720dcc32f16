/*
 * Asks EasyGoogleMobileAds to prepare an interstitial ad as soon as the object starts.
 */
using UnityEngine;
public class LlamarInterrestial : MonoBehaviour {

    // Use this for initialization
    void Start () {

        EasyGoogleMobileAds.GetInterstitialManager().PrepareInterstitial("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");

    }
	
	
}
