/// <summary>
/// Applies a timed freeze to the living hero under the cursor; with no such hero, Use returns
/// false.
/// </summary>
public class CDMSpellFreeze : CDMSpellCard
{
    public float m_duration;

    public CDMSpellFreeze()
    {
    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        CHeroActor hero = cursor.GetClickedAlivePlayer();
        if (hero)
        {
            hero.ExternalExecute(new CDMFreezeCmd(source, m_duration));
            return true;
        }
        return false;
    }
}
