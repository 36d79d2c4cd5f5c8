/*
 * Registers itself as Instance on Awake and records whether the starter pack is unlocked;
 * unlocking cannot be undone.
 */
using UnityEngine;

public class ShopCharacter : MonoBehaviour
{
	public static ShopCharacter Instance;
	public bool buying;
	private bool starterPackUnlocked;

	void Awake()
	{
		Instance = this;
	}

	public bool IsStarterPackUnlocked()
	{
		return starterPackUnlocked;
	}

	public void UnlockStarterPack()
	{
		starterPackUnlocked = true;
	}
}
