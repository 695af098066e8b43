
/// <summary>
/// A repository with details for the <see cref="IIGSItem"/> and <see cref="IIGSBundle"/>.
/// </summary>
internal interface IOffersRepository
{
	/// <summary>
	/// Buys the given <see cref="IIGSItem"/> and <see cref="IIGSBundle"/>.
	/// </summary>
	/// <returns><c>true</c>, if offer was bought, <c>false</c> otherwise.</returns>
	bool BuyOffer(IIGSOffer item);

	/// <summary>
	/// Check if an <see cref="IIGSItem"/> and <see cref="IIGSBundle"/> is owned
	/// </summary>
	/// <param name="bundle">Bundle.</param>
	bool IsOwned(IIGSOffer bundle);

	/// <summary>
	/// Constructs a <see cref="SharpPIGS.Offer"/> using the item description.
	/// </summary>
	/// <param name="bundle">Bundle.</param>
	SharpPIGS.Offer GetPIGS_Offer(IIGSOffer bundle);
}
