// Stand-in for the game's Android side and its billing (not rebuilt). Billing always answers
// unpaid: the answer goes to the receiver as the Android side sends it, by object name.
using System;
using UnityEngine;

public static class JavaHelper
{
	public static void buy(string item, int count, int price)
	{
		Console.WriteLine("JavaHelper.buy item " + item + " count " + count + " price " + price);
	}

	public static void PurchaseByAction(string code, string receiver)
	{
		Console.WriteLine("Billing request " + code + " for " + receiver + ": unpaid");
		GameObject go = GameObject.Find(receiver);
		if (go != null) go.SendMessage("OnBuyFailed", code);
	}
}
