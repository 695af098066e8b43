/// <summary>
/// Takes back an effect offset pack through Reclaim.
/// </summary>
public interface IFxPackManager
{
	void Reclaim(CFxOffset p_pack);
}
