// Stand-in for the store bridge, a billing service: answers unpaid unless a test sets paid.
using System;
using System.Collections.Generic;

namespace AlleTro
{
	public static class Bridge
	{
		public static bool paid;

		private static Dictionary<string, string> prices = new Dictionary<string, string>
		{
			{ "starterpack", "$4.99" },
			{ "starterpackoffer", "$1.99" },
			{ "boostpack", "$2.99" },
		};

		public static string getProductLocalizedPrice(string productId)
		{
			return prices[productId.Substring(productId.LastIndexOf('.') + 1)];
		}

		public static void buyProduct(string productId)
		{
			Console.WriteLine("buy " + productId + ": " + (paid ? "paid" : "unpaid"));
			AppEventHandler.Instance.OnTransactionFinished(paid);
		}
	}
}
