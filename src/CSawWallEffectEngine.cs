/*
 * Drives the saw wall's effects from its movement events. While the wall moves it holds a
 * buffered, controllable loop. On stop it plays a one-shot effect or a controllable reverse-move
 * effect, depending on the goBack flag. It also plays a one-shot effect when a player is hit.
 * Starting stops any reverse-move effect and stopping ends the moving loop, so the engine holds at
 * most one of the two controlled effects at a time.
 */
using UnityEngine;

[CEffectSlot("OnSawStart")]
[CEffectSlot("OnSawStop")]
[CEffectSlot("SawPlayerHit")]
[CEffectSlot("OnSawReverseMove")]
public class CSawWallEffectEngine : CBaseEffectEngine
{
    CFxOffset m_wallLoop;
    CFxOffset m_reverseMove;

    public override void Awake()
    {
        base.Awake();

        Actor.RegisterCallback(EEvents.SAW_WALL_START_MOVE, new DActorSystemEvent((id, data) =>
        {
            m_wallLoop = CFxManager.GetInstance().PlayLink(this, "OnSawStart", EFxControl.NetworkedWithControlBuffered);
			if (m_reverseMove != null)
			{
				m_reverseMove.Stop();
				m_reverseMove = null;
			}
		}));

        Actor.RegisterCallback(EEvents.SAW_WALL_STOP_MOVE, new DActorSystemEvent((id, data) =>
        {
			// The payload is the goBack flag sent with SAW_WALL_STOP_MOVE; the cast expects a bool
			// with every such event.
			bool goBack = (bool)data;
			if (!goBack)
			{
				CFxManager.GetInstance().PlayLink(this, "OnSawStop", EFxControl.Networked);
			}else{
				m_reverseMove = CFxManager.GetInstance().PlayLink(this, "OnSawReverseMove", EFxControl.NetworkedWithControl);
			}
            if (m_wallLoop != null)
            {
                m_wallLoop.Stop();
                m_wallLoop = null;
            }
        }));

		Actor.RegisterCallback(EEvents.SAW_WALL_HIT_PLAYER, new DActorSystemEvent((id, data) =>
		{
			CFxManager.GetInstance().PlayLink(this, "SawPlayerHit", EFxControl.Networked);
		}));

    }
}
