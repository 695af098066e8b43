/// <summary>
/// A rogue with no behaviour of its own beyond CRogueActor.
/// </summary>
public class CRogueMatchlockActor : CRogueActor
{

	public CRogueMatchlockActor() : base()
	{
	}
}
