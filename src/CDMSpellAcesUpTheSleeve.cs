/// <summary>
/// Draws two extra cards for the caster. If the number of this same card in hand goes up during
/// that draw, the caster has drawn another copy, and an achievement is unlocked. Example: 0 copies
/// before and 1 after unlocks it. The effect always plays, and Use returns true.
/// </summary>
public class CDMSpellAcesUpTheSleeve : CDMSpellCard
{
    public CDMSpellAcesUpTheSleeve()
    {
    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        int cardCountBeforeDraw = source.m_cardSystem.OnHand<CDMSpellAcesUpTheSleeve>();
        source.m_cardSystem.DrawExtraCards(2);
        int cardCountAfterDraw = source.m_cardSystem.OnHand<CDMSpellAcesUpTheSleeve>();

        if (cardCountAfterDraw > cardCountBeforeDraw)
        {
            IAchievement achievement = CAchievement.GetAchievement(EAchievements.K_CARD_ADVANTAGE);
            achievement.Unlock(true);
        }
        CFxManager.StaticPlay("Players/DungeonMaster/AceUpSleeve/AceUpSleeve", cursor.transform.position);
        return true;
    }
}
