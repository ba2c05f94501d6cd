using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Loads an interstitial ad when the game scene starts. InsterstitialGoster shows it, for the earn
/// button and on death.
/// </summary>
public class ReklamScript : MonoBehaviour
{
    public string reklamId = "interstitial-test-unit";
    static InterstitialAd interstitial;

    void Start()
    {
        interstitial = new InterstitialAd(reklamId);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public static void InsterstitialGoster()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}
