// Stand-in for the store's native billing bridge (StoreKitGUIManagerEldaza, the in-app purchase
// plug-in on the store's object). There is no store here: every purchase answers unpaid, by
// NoInt = 4, which makes Management show "Unable to connect". Only a test's own call
// (approvePurchases, internal to the tests) lets a purchase through; then, as the native store
// does, the product's id is written into the VManagement pref that Management polls.
using UnityEngine;

public class StoreKitGUIManagerEldaza : MonoBehaviour
{
	/// <summary>Product ids by the index the callers send.</summary>
	static readonly string[] products =
	{
		"coolbike", "package1", "package2", "package3", "package4", "superbike", "track10",
		"track2", "track3", "track4", "track5", "track6", "track7", "track8", "track9", "track91"
	};

	internal static bool approvePurchases;

	/// <summary>Asks whether the store can take payments: there is no store to ask.</summary>
	public void VCheck() { }

	public void VCheck(int product) { }

	public void VPurchase(int product)
	{
		if (approvePurchases && product >= 0 && product < products.Length)
		{
			PlayerPrefs.SetString("VManagement", "com.chili.bikergame." + products[product]);
		}
		else
		{
			PlayerPrefs.SetInt("NoInt", 4);
		}
		PlayerPrefs.Save();
	}

	/// <summary>Nothing was ever paid for, so nothing is restored.</summary>
	public void RestoreTransactions() { }

	public void Vdelete()
	{
		PlayerPrefs.SetString("VManagement", "");
		PlayerPrefs.Save();
	}
}
