/// <summary>
/// A warrior with no behaviour of its own beyond CWarriorActor.
/// </summary>
public class CSwordAndShieldWarriorActor : CWarriorActor
{

	public CSwordAndShieldWarriorActor() : base()
	{
	}
}
