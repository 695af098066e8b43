/*
 * Replaces the chest's opening with a mana payout. The first Open raises OPEN_CHEST and unlocks an
 * achievement. After the deploy delay it adds m_manaGain to the dungeon master's mana, then
 * destroys the chest over the network two seconds later.
 */
using UnityEngine;


public class CChestManaMimicActor : CChestActor
{
    /// <summary>
    /// Stays zero unless set through ManaGain.
    /// </summary>
    int                 m_manaGain = 0;

    public int ManaGain
    {
        set
        {
            m_manaGain = value;
        }
        get
        {
            return m_manaGain;
        }
    }

    public override void Open()
    {
        if (!m_opened)
        {
            TriggerEvent(EEvents.OPEN_CHEST);
            m_opened = true;

            // Twetnty two.
            CAchievement.GetAchievement(EAchievements.K_HERE_IS_YOUR_REWARD).Unlock(true);
            CallAsync(m_openDeployFrame,
                delegate()
                {
                    CDMActor dmac = CDMMain.GetDMModule<CDMMain>().GetDMActor();
                    if (dmac)
                    {
                        dmac.m_cardSystem.ChangeCurrentMana(m_manaGain);
                    }
                    CallAsync(2.0f, delegate()
                    {
                        // Destroy the chest.
                        CNetwork.Destroy(gameObject);
                    });
                }
            );
        }
    }
}
