#:project ../src/Game.csproj
#:property PublishAot=false
// Plays Unity's part: makes the scripts, fills the banner's serialized fields and sends the messages.
using System;
using System.Reflection;
using UnityEngine;

var patternSystem = new PatternSystem();
var shopCharacter = new ShopCharacter();
var banner = new ShopBoostBannerController();
var fields = typeof(ShopBoostBannerController).GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
foreach (var field in fields)
	field.SetValue(banner, Activator.CreateInstance(field.FieldType));

void Step(string name, Action action)
{
	action();
	Console.WriteLine("After " + name + ":");
	foreach (var field in fields)
	{
		var value = field.GetValue(banner);
		if (value is UILabel label)
			Console.WriteLine("  " + field.Name + " = " + label.text);
		if (value is GameObject pack)
			Console.WriteLine("  " + field.Name + (pack.activeSelf ? " shown" : " hidden"));
	}
}

Step("Awake", () => { patternSystem.SendMessage("Awake"); shopCharacter.SendMessage("Awake"); });
Step("OnEnable, loading not complete", () => banner.SendMessage("OnEnable"));
Step("Start", () => patternSystem.SendMessage("Start"));
Step("OnEnable", () => banner.SendMessage("OnEnable"));
Step("starter pack click", banner.OnStarterPackClicked);
Step("boost pack click", banner.OnBoostPackClicked);
