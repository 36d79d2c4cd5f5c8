/*
 * Drives the banner through the order Unity would use. Every private instance field of the banner
 * gets a new default-constructed object, so each field type needs a parameterless constructor.
 * Each step then runs and prints each field's label text or shown or hidden state.
 */
#:project ../src/Game.csproj
#:property PublishAot=false
// Plays Unity's part.
using System;
using System.Reflection;
using UnityEngine;

var patternSystem = new PatternSystem();
var banner = new ShopBoostBannerController();
var fields = typeof(ShopBoostBannerController).GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
foreach (var field in fields)
	field.SetValue(banner, Activator.CreateInstance(field.FieldType));

void Step(string name, Action action)
{
	// The action runs before printing, so each block shows the state after its step.
	action();
	Console.WriteLine(name + ":");
	foreach (var field in fields)
		Console.WriteLine("  " + field.Name + ": " + field.GetValue(banner) switch { UILabel label => label.text, GameObject pack => pack.activeSelf ? "shown" : "hidden", _ => "" });
}

Step("Awake", () => { patternSystem.SendMessage("Awake"); new ShopCharacter().SendMessage("Awake"); });
Step("OnEnable", () => banner.SendMessage("OnEnable"));
Step("Start", () => patternSystem.SendMessage("Start"));
// OnEnable runs again after Start has marked loading complete, so the two blocks show the banner
// before and after loading.
Step("OnEnable", () => banner.SendMessage("OnEnable"));
Step("starter pack click", banner.OnStarterPackClicked);
Step("boost pack click", banner.OnBoostPackClicked);
