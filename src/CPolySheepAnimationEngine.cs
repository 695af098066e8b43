/*
 * Animates the sheep. It starts with idle on every peer. On the owning peer it then starts or
 * stops the walk animation each frame, following the motor set through SetMotorEngine.
 */
using UnityEngine;

public class CPolySheepAnimationEngine : CNetworkedAnimationEngine
{
	private CBaseMotorEngine m_engine;

    protected override void OnStart()
    {
        base.OnStart();
        GetAnimation("idle").Play();
    }

    protected override void Update()
    {
        base.Update();

        // Other peers only run base updates; walk changes come from the owner.
        if (!CNetwork.IsMine(this))
        {
            return;
        }

        // Without a motor, walk is treated as not moving and is stopped.
        if(m_engine && m_engine.IsMoving())
        {
            if(!GetAnimation("walk").IsPlaying())
            {
                GetAnimation("walk").Play();
            }
        }
        else if(GetAnimation("walk").IsPlaying())
        {
            GetAnimation("walk").Stop();
        }
    }

	public void SetMotorEngine(CBaseMotorEngine eng)
	{
		m_engine = eng;
	}
}
