/// <summary>
/// A rogue with no behaviour of its own beyond CRogueActor.
/// </summary>
public class CRogueDaggersActor : CRogueActor
{

	public CRogueDaggersActor() : base()
	{
	}
}
