/// <summary>
/// Composite command that deals fire damage to enemies and heals CHeroActor targets by
/// m_playerHeal, while actors that are neither get nothing. The enemy check runs first, so an actor
/// that counts as both is damaged. The three-argument constructor leaves m_hit unset.
/// </summary>
public class CRogueHolyBombCmd : CBaseCmd, ICompositeCmd
{
    public int m_damage;
    public int m_playerHeal;
    public CHitInflictInfo m_hit;
    public CRogueHolyBombCmd(CActor p_source, int p_damage, int playerHeal, CHitInflictInfo p_hit)
        : base(p_source)
    {
        this.m_damage = p_damage;
        this.m_hit = p_hit;
        this.m_playerHeal = playerHeal;
    }

    public CRogueHolyBombCmd(CActor p_source, int p_damage, int playerHeal)
        : base(p_source)
    {
        this.m_damage = p_damage;
        this.m_playerHeal = playerHeal;
    }

    public override void Execute(CActor p_actor)
    {
        if ((p_actor.IsEnemy()))
        {
            p_actor.ExternalExecute(new CDamageCmd(this.Source, this.m_damage, this.m_hit, EDamageType.FIRE));
        }
        else if (p_actor is CHeroActor)
        {
            p_actor.ExternalExecute(new CHealCmd(this.Source, this.m_playerHeal));
        }
    }
}
