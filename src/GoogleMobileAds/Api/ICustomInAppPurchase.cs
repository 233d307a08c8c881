/*
 * A custom purchase exposing its product id and recording how it resolved.
 */
namespace GoogleMobileAds.Api
{
	public interface ICustomInAppPurchase
	{
		string ProductId { get; }

		void RecordResolution(PurchaseResolutionType resolution);
	}
}
