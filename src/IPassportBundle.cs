/// <summary>
/// Offer that carries an array of CPlayThru values.
/// </summary>
public interface IPassportBundle : IIGSOffer
{
	CPlayThru[] PlayThrus
	{
		get;
	}
}
