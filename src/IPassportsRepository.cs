/*
 * Source listing every passport bundle.
 */
using System.Collections.Generic;

public interface IPassportsRepository
{
	IList<IPassportBundle> GetAllPassportBundles();
}
