/// <summary>
/// Hot-key entry triggered against a cursor, with a settable hot-key type.
/// </summary>
public interface IJoyHotKeyRegister
{
	void Trigger(IInterfaceCursor cursor);

	void SetHotKeyType(EHotKey hotKeyType);
}
