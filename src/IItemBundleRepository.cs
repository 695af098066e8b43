/*
 * Bundle source with a featured bundle, a NO_BUNDLE value, and a list of all bundles.
 */
using System.Collections.Generic;

public interface IItemBundleRepository
{
	IItemBundle FeaturedBundle
	{
		get;
	}

	IItemBundle NO_BUNDLE
	{
		get;
	}

	List<IItemBundle> GetAllBundles();

	IItemBundle __onlyUseOnGetDescription__GetItemBundle(string p_itemId, string bundleId);
}
