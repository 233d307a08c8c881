/*
 * Native ad formats, where CustomTemplate, value zero, is the only one.
 */
namespace GoogleMobileAds.Api
{
	public enum NativeAdType
	{
		CustomTemplate = 0,
	}
}
