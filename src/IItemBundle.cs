/*
 * Offer holding several items, with a membership test and a full item list.
 */
using System.Collections.Generic;

public interface IItemBundle : IIGSOffer
{
	bool Contains(IItemDescription item);

	IList<IItemDescription> GetAllItems();
}
