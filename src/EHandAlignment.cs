/// <summary>
/// Hand alignments; LEFT is 0, so it is the default value.
/// </summary>
public enum EHandAlignment
{
	LEFT,
	RIGHT,
	CENTER
}
