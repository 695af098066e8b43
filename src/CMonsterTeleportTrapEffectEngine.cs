/// <summary>
/// Plays summon and looping effects when the teleport trap wakes. When the trap activates, it plays
/// the teleport effect and stops the loop through the stored handle.
/// </summary>
[CEffectSlot("OnSummon")]
[CEffectSlot("OnTeleport")]
[CEffectSlot("LoopFx")]
public class CMonsterTeleportTrapEffectEngine : CBaseEffectEngine
{
    private CFxOffset m_loopFx;

    public override void Awake()
	{
		base.Awake();

		PlayLink("OnSummon", EFxControl.Networked); 
        m_loopFx = PlayLink("LoopFx", EFxControl.NetworkedWithControlBuffered);

        EventEngine.RegisterCallback(EEvents.TRAP_ACTIVATED, delegate(EEvents id, object data)
        {
            PlayLink("OnTeleport", EFxControl.Networked);
            StopAndClear(ref m_loopFx);
        });
	}

}
