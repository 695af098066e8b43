/// <summary>
/// Told which hot-key type to use through SetHotKeyType.
/// </summary>
public interface IHotKeyShower
{
	void SetHotKeyType(EHotKey keyType);
}
