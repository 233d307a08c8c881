using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Banner ad on the AdmobObject: CarSelection creates and shows it at Start, and shows it on leaving.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {

    public string adUnitId;
    public AdPosition adPosition = AdPosition.Top;
    public BannerView bannerView;

    public void CreateAdd()
    {
        bannerView = new BannerView(adUnitId, AdSize.Banner, adPosition);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }

    public void ShowAdd()
    {
        bannerView.Show();
    }
}
