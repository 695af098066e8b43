/// <summary>
/// Polymorphs the living hero under the cursor with an armor reduction, a slow and a duration, then
/// plays a sound there. Use returns false when no hero is clicked.
/// </summary>
public class CDMSpellPolymorph : CDMSpellCard
{
    public float m_slowPower;
    public float m_armorReduction;
    public float m_duration;

    public CDMSpellPolymorph()
    {
    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        CHeroActor hero = cursor.GetClickedAlivePlayer();
        if (!hero)
        {
            return false;
        }

        hero.ExternalExecute(new CPolymorphStatusCmd(source, false, m_armorReduction, m_slowPower, m_duration));

        CFxManager.StaticPlay("Sounds/DM/Spells/TransSheep", hero.transform.position);

        return true;
    }
}
