/// <summary>
/// Interaction kinds; HARM is 0, so it is the default value.
/// </summary>
public enum EInteractionType
{
	HARM,
	AID,
	NEUTRAL
}
