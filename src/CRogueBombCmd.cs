/// <summary>
/// Composite fire-damage command that picks the amount by target: heroes take m_playerDamage and
/// every other actor takes m_damage, both with the same hit info and this command's source. The
/// three-argument constructor leaves m_hit unset.
/// </summary>
public class CRogueBombCmd : CBaseCmd, ICompositeCmd
{
    public int m_damage;
    public int m_playerDamage;
    public CHitInflictInfo m_hit;
    public CRogueBombCmd(CActor p_source, int p_damage, int playerDamage, CHitInflictInfo p_hit)
        : base(p_source)
    {
        this.m_damage = p_damage;
        this.m_hit = p_hit;
        this.m_playerDamage = playerDamage;
    }

    public CRogueBombCmd(CActor p_source, int p_damage, int playerDamage)
        : base(p_source)
    {
        this.m_damage = p_damage;
        this.m_playerDamage = playerDamage;
    }

    public override void Execute(CActor p_actor)
    {
        if (p_actor.IsHero())
        {
            p_actor.ExternalExecute(new CDamageCmd(this.Source, this.m_playerDamage, this.m_hit, EDamageType.FIRE));
        }
        else
        {
            p_actor.ExternalExecute(new CDamageCmd(this.Source, this.m_damage, this.m_hit, EDamageType.FIRE));
        }
    }
}
