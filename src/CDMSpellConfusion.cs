/// <summary>
/// Applies a timed confusion status to the living hero under the cursor; with no such hero, Use
/// returns false.
/// </summary>
public class CDMSpellConfusion : CDMSpellCard
{
    public float m_duration;

    public CDMSpellConfusion() { }
    
    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        CHeroActor hero = cursor.GetClickedAlivePlayer();
        if (hero)
        {
            hero.ExternalExecute(new CConfusionStatusCmd(source, false, m_duration));
            return true;
        }
        return false;
    }
}
