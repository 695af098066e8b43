/// <summary>
/// Room that goes berserk, given a commanding actor.
/// </summary>
public interface IRoomBerserk
{
	void GoBerserk(CActor commander);
}
