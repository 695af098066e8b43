/// <summary>
/// Pushes and stuns a hero in two steps. DirectionPreCast stores the hero clicked at that moment.
/// Use then applies a push along the cursor's forward, followed by a stun.
/// </summary>
public class CDMSpellBullyPush : CDMSpellCard
{
    public float m_pushPower;
    public float m_pushFriction;
    public float m_stunDuration;

    CHeroActor m_hero;

    public CDMSpellBullyPush() { }

    public override void DirectionPreCast(CDMActor source, CDMCursor cursor)
    {
        m_hero = cursor.GetClickedAlivePlayer();
    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        // If no living hero was clicked in DirectionPreCast, nothing is applied and the cast
        // fails.
        if (m_hero)
        {
            m_hero.ExternalExecute(new CPushCmd(source, m_pushPower, m_pushFriction, cursor.transform.forward));
            m_hero.ExternalExecute(new CStunCmd(source, false, m_stunDuration, false, EDamageType.NORMAL));
            return true;
        }
        return false;
    }
}
