/*
 * When the event engine reports the last hit of an interaction, this checks whether the command
 * held on this object came from a hero. If it did, it asks the equipment achievement manager to
 * test a perfect shot for that hero.
 */
using UnityEngine;

public class CPerfectShotOnLastInteraction : CCriticalComponent
{
    void Start()
    {
        if (EventEngine != null)
        {
            EventEngine.RegisterCallback(EEvents.INTERACTION_LAST_HIT, UnlockAchievment);
        }
    }

    void UnlockAchievment(EEvents id, object data)
    {
        CCommandHolder commandHolder = GetComponent<CCommandHolder>();

        object sourceOfCommand = commandHolder.GetCommand().Source;
        CHeroActor sourceAsActor = sourceOfCommand as CHeroActor;

        if (sourceAsActor != null)
        {
            CAchievement.GetInstance().GetEquipmentAchievmentManager().TestPerfectShot(sourceAsActor);
        }
    }
}
