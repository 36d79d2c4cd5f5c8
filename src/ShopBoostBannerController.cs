/*
 * Shows either the starter pack banner (until that pack is unlocked) or the boost pack banner
 * (after it), with localized prices and item counts, each time the object is enabled after pattern
 * loading completes. A click starts a store purchase and subscribes to the transaction-finished
 * event. On success the handler swaps the starter banner for the boost banner, then unsubscribes.
 */
using UnityEngine;

public class ShopBoostBannerController : MonoBehaviour
{
	[SerializeField]
	private UILabel starterPackPrice;
	[SerializeField]
	private UILabel boostPackPrice;

	//Starter pack amounts
	[SerializeField]
	private UILabel starterPackImpulsesAmount;
	[SerializeField]
	private UILabel starterPackShieldsAmount;
	[SerializeField]
	private UILabel starterPackMultipliersAmount;
	[SerializeField]
	private UILabel starterPackCoinsAmount;
	[SerializeField]
	private UILabel starterPackBucksAmount;

	//Boost pack amounts
	[SerializeField]
	private UILabel boostPackImpulsesAmount;
	[SerializeField]
	private UILabel boostPackShieldsAmount;
	[SerializeField]
	private UILabel boostPackMultipliersAmount;
	[SerializeField]
	private UILabel boostPackCoinsAmount;
	[SerializeField]
	private UILabel boostPackBucksAmount;

	//Packs Gameobjects
	[SerializeField]
	private GameObject starterPack;
	[SerializeField]
	private GameObject boostPack;

	[SerializeField]
	private TimerOfferController starterLimitedOfferController;

	/// <summary>
	/// If loading has not completed, nothing runs and the banners and labels keep whatever state
	/// and text they had before.
	/// </summary>
	void OnEnable()
	{
		if(PatternSystem.instance != null && PatternSystem.instance.GetLoadingComplete()){
			starterPack.SetActive(!ShopCharacter.Instance.IsStarterPackUnlocked());
			boostPack.SetActive (ShopCharacter.Instance.IsStarterPackUnlocked());
			
			setPrices ();
			
			setStarterPackAmounts();
			setBoostPackAmounts();
		}
	}

	private void setPrices() {
		// The starter price uses the offer product id while the limited offer timer is running.
		// OnStarterPackClicked repeats the same check when clicked, so the timer is read again at
		// that moment.
		starterPackPrice.text = AlleTro.Bridge.getProductLocalizedPrice (starterLimitedOfferController.OfferHasExpired () ? "com.sysalio.topsuperbikesracing.starterpack" : "com.sysalio.topsuperbikesracing.starterpackoffer");
		boostPackPrice.text = AlleTro.Bridge.getProductLocalizedPrice ("com.sysalio.topsuperbikesracing.boostpack");
	}

	private void setStarterPackAmounts()
	{
		// The item counts always come from the regular starter pack id, even while the offer price
		// is shown.
		Purchases.Pack pack = Purchases.PurchasesManager.Instance.GetPackWithId("com.sysalio.topsuperbikesracing.starterpack");
		starterPackImpulsesAmount.text = "X"+(pack.ImpulsesAmount);
		starterPackShieldsAmount.text = "X"+(pack.ShieldsAmount);
		starterPackMultipliersAmount.text = "X"+(pack.MultipliersAmount);
		starterPackBucksAmount.text = "X"+(pack.BucksAmount);
		starterPackCoinsAmount.text = "X"+(pack.CoinsAmount);
	}
	
	private void setBoostPackAmounts()
	{
		Purchases.Pack pack = Purchases.PurchasesManager.Instance.GetPackWithId("com.sysalio.topsuperbikesracing.boostpack");
		boostPackImpulsesAmount.text = "X"+(pack.ImpulsesAmount);
		boostPackShieldsAmount.text = "X"+(pack.ShieldsAmount);
		boostPackMultipliersAmount.text = "X"+(pack.MultipliersAmount);
		boostPackBucksAmount.text = "X"+(pack.BucksAmount);
		boostPackCoinsAmount.text = "X"+(pack.CoinsAmount);
	}

	public void OnStarterPackClicked() {
		buyPack (starterLimitedOfferController.OfferHasExpired () ? "com.sysalio.topsuperbikesracing.starterpack" : "com.sysalio.topsuperbikesracing.starterpackoffer");
	}

	public void OnBoostPackClicked() {
		buyPack ("com.sysalio.topsuperbikesracing.boostpack");
	}

	private void buyPack(string packId) {
		if(PatternSystem.instance.GetLoadingComplete()){
			// Subscribe before starting the purchase so the result is caught. The handler removes
			// itself after one result.
			AppEventHandler.Instance.OnTransactionFinished += onTransactionFinished;
			ShopCharacter.Instance.buying = true;
			AlleTro.Bridge.buyProduct (packId);
		}
	}

	private void onTransactionFinished(bool succeded) {
		// The activeSelf check limits the banner swap and unlock to purchases made while the
		// starter banner was showing. A successful boost purchase changes nothing here.
		if (succeded && starterPack.activeSelf){
			starterPack.SetActive(false);
			boostPack.SetActive(true);	
			ShopCharacter.Instance.UnlockStarterPack();
		}
		AppEventHandler.Instance.OnTransactionFinished -= onTransactionFinished;
	}

	void OnDestroy()
	{
		// Unsubscribe so the shared event no longer calls into a destroyed object.
		AppEventHandler.Instance.OnTransactionFinished -= onTransactionFinished;
	}
}
