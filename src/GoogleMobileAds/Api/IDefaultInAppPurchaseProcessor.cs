/*
 * Contract for checking SKUs, handling completed purchases and supplying Android's public key.
 */
namespace GoogleMobileAds.Api
{
	public interface IDefaultInAppPurchaseProcessor
	{
		void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

		bool IsValidPurchase(string sku);

		string AndroidPublicKey { get; }
	}
}
