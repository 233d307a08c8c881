// Stand-in for the Google Mobile Ads SDK's AdRequest (the SDK cannot run here): an empty request.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}
}
