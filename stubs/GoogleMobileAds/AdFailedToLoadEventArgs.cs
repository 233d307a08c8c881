// Stand-in for the Google Mobile Ads SDK's AdFailedToLoadEventArgs (the SDK cannot run here).
using System;

namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : EventArgs
	{
	}
}
