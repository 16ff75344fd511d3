// Ad stand-in (no ad network here): a scene component that prints that an interstitial ad is shown,
// and counts them.
using UnityEngine;

public class BearAds_Setting : MonoBehaviour
{
    public static BearAds_Setting Instance;

    public int _AdsShown;

    void Start()
    {
        Instance = this;
    }

    public void _ShowAds()
    {
        _AdsShown++;
        Debug.Log("Interstitial ad shown (" + _AdsShown + " so far)");
    }
}
