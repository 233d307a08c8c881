// Stand-in for the Google Mobile Ads SDK's BannerView (the SDK cannot run here): it serves no ad
// and reaches no network; it only keeps what was asked of it, for the host to see.
namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		public readonly string adUnitId;
		public bool loaded, shown;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public void Show()
		{
			shown = true;
		}
	}
}
