/// <summary>
/// This is a derivation of the <see cref="CIGSItemDescription"/>.
/// Which will allow handling Offers that are not existing within the ItemCollector/DotRepository.
/// It is used for the definition of Bundles that allow for several items to be bought at once.
/// </summary>
public interface IIGSOffer
{
	/// <summary>
	/// Offer identifier kept apart from the numeric ID.
	/// </summary>
	string PIGSid
	{
		get;
	}

	int ID
	{
		get;
	}

	string Name
	{
		get;
	}

	/// <summary>
	/// Prices are strings, ready for display, and are not meant for arithmetic.
	/// </summary>
	string Price
	{
		get;
	}

	bool IsDiscounted
	{
		get;
	}

	string BasePrice
	{
		get;
	}

	int Discount
	{
		get;
	}

	bool IsOwned
	{
		get;
	}

	bool IsPurchasable
	{
		get;
	}

	bool IsUseless
	{
		get;
	}

	bool IsFromSteam
	{
		get;
	}

	/// <summary>
	/// Returns whether the purchase went through.
	/// </summary>
	bool Buy();
}
