// Stand-in for the Google Mobile Ads SDK's CustomNativeEventArgs (the SDK cannot run here).
using System;

namespace GoogleMobileAds.Api
{
	public class CustomNativeEventArgs : EventArgs
	{
	}
}
