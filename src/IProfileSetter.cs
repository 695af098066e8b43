/// <summary>
/// Receives the profile it should use.
/// </summary>
public interface IProfileSetter
{
	void SetProfile(IProfile profile);
}
