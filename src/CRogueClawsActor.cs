/// <summary>
/// A rogue with no behaviour of its own beyond CRogueActor.
/// </summary>
public class CRogueClawsActor : CRogueActor
{

	public CRogueClawsActor() : base()
	{
	}
}
