/// <summary>
/// A rogue with no behaviour of its own beyond CRogueActor.
/// </summary>
public class CRogueBowActor : CRogueActor
{

	public CRogueBowActor() : base()
	{
	}
}
