/*
 * Maps product ids to the amounts each pack grants. GetPackWithId keeps only the text after the
 * last dot, so "a.b.boostpack" looks up "boostpack". An id with no dot gives -1 + 1 = 0 and is
 * used whole. Any other key throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace Purchases
{
	public class Pack
	{
		public int ImpulsesAmount, ShieldsAmount, MultipliersAmount, CoinsAmount, BucksAmount;
	}

	public class PurchasesManager
	{
		public static PurchasesManager Instance = new PurchasesManager();

		private Dictionary<string, Pack> packs = new Dictionary<string, Pack>
		{
			{ "starterpack", new Pack { ImpulsesAmount = 3, ShieldsAmount = 2, MultipliersAmount = 1, CoinsAmount = 5000, BucksAmount = 50 } },
			{ "boostpack", new Pack { ImpulsesAmount = 10, ShieldsAmount = 8, MultipliersAmount = 6, CoinsAmount = 20000, BucksAmount = 200 } },
		};

		public Pack GetPackWithId(string id)
		{
			return packs[id.Substring(id.LastIndexOf('.') + 1)];
		}
	}
}
