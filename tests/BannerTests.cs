/*
 * These are xUnit tests of the banner. Each test gets a new class instance, and its constructor
 * fills the banner's private fields, runs both Awake methods and resets the bridge to unpaid. It
 * also captures console output, where the bridge writes its buy lines. Load then completes loading
 * and enables the banner.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class BannerTests
{
	private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
	private FieldInfo[] fields = typeof(ShopBoostBannerController).GetFields(Private);
	private PatternSystem patternSystem = new PatternSystem();
	private ShopBoostBannerController banner = new ShopBoostBannerController();
	private StringWriter bought = new StringWriter();

	public BannerTests()
	{
		foreach (var field in fields)
			field.SetValue(banner, Activator.CreateInstance(field.FieldType));
		patternSystem.SendMessage("Awake");
		new ShopCharacter().SendMessage("Awake");
		// paid is static, so a value set by an earlier test would otherwise carry over.
		AlleTro.Bridge.paid = false;
		Console.SetOut(bought);
	}

	private object Field(string name)
	{
		return fields.First(field => field.Name == name).GetValue(banner);
	}

	private string Text(string label)
	{
		return ((UILabel)Field(label)).text;
	}

	private void AssertShown(bool starterPack, bool boostPack)
	{
		Assert.Equal((starterPack, boostPack), (((GameObject)Field("starterPack")).activeSelf, ((GameObject)Field("boostPack")).activeSelf));
	}

	private void Load()
	{
		patternSystem.SendMessage("Start");
		banner.SendMessage("OnEnable");
	}

	[Fact]
	public void ShowsStarterPackAtOfferPrice()
	{
		Load();
		AssertShown(true, false);
		Assert.Equal("$1.99 $2.99", Text("starterPackPrice") + " " + Text("boostPackPrice"));
		// This reads every field ending in Amount: the starter pack values come first, then the
		// boost pack values.
		var amounts = fields.Where(field => field.Name.EndsWith("Amount")).Select(field => Text(field.Name));
		Assert.Equal("X3 X2 X1 X5000 X50 X10 X8 X6 X20000 X200", string.Join(" ", amounts));
	}

	[Fact]
	public void NothingHappensBeforeLoading()
	{
		banner.SendMessage("OnEnable");
		banner.OnStarterPackClicked();
		Assert.Null(AppEventHandler.Instance.OnTransactionFinished);
		AssertShown(true, true);
		Assert.Equal("", bought.ToString());
	}

	[Fact]
	public void PaidStarterPackSwapsBannersForGood()
	{
		Load();
		AlleTro.Bridge.paid = true;
		banner.OnStarterPackClicked();
		Assert.Contains(".starterpackoffer: paid", bought.ToString());
		AssertShown(false, true);
		banner.SendMessage("OnEnable");
		AssertShown(false, true);
	}

	[Fact]
	public void ExpiredOfferUsesRegularStarterPack()
	{
		var offer = Field("starterLimitedOfferController");
		// Zero hours makes the offer expire at once, because the current time is already at or
		// past its start.
		offer.GetType().GetField("offerLengthHours", Private).SetValue(offer, 0f);
		Load();
		banner.OnStarterPackClicked();
		Assert.Equal("$4.99", Text("starterPackPrice"));
		Assert.Contains(".starterpack: unpaid", bought.ToString());
		AssertShown(true, false);
	}

	[Fact]
	public void PaidBoostPackSwapsNothing()
	{
		Load();
		AlleTro.Bridge.paid = true;
		// The starter pack is bought first so the boost purchase runs after the banners have
		// swapped.
		banner.OnStarterPackClicked();
		banner.OnBoostPackClicked();
		Assert.Contains(".boostpack: paid", bought.ToString());
		AssertShown(false, true);
	}
}
