/*
 * Adds network replication to the animation engine. When the local instance owns the object, raw
 * play and stop requests are sent as RPCs to all other peers, which apply them to the Unity
 * Animation component. When a player connects, every configured clip's state and time is re-sent
 * so remote copies match.
 */
using UnityEngine;

[RequireComponent(typeof(NetworkView))]
[RequireComponent(typeof(CNetworkComponent))]
public class CNetworkedAnimationEngine : CBaseAnimationEngine2
{
	protected override void OnStart()
	{
		base.OnStart();
		// Unregistered in OnDisable.
		BackEndEvents.OnPlayerConnected.Register(_OnPlayerConnected);
	}
	
	
	protected void OnDisable()
	{
		BackEndEvents.OnPlayerConnected.Unregister(_OnPlayerConnected);
	}
	

	public override void OnRawAnimationStop(string name, float crossTime)
	{
		if (CNetwork.IsMine(this))
		{
			// The RPC name string must match the StopRPC method name exactly, including case.
			CNetwork.Call("StopRPC", this, RPCMode.Others, name, crossTime);
		}
	}
	
	
	public override void OnRawAnimationPlay(string name, PlayMode playMode, float crossTime, float time)
	{
		if (CNetwork.IsMine(this))
		{
			// Sent as PlayRpc, matching that method's spelling.
			CNetwork.Call("PlayRpc", this, RPCMode.Others, name, playMode, crossTime, time);
		}
	}
	
	
	protected void _OnPlayerConnected(NetworkPlayer p)
	{
		// Sends to all other peers, not only the one that connected, and only the owner sends
		// anything, because of the checks in OnRawAnimationPlay and OnRawAnimationStop. Null
		// entries are skipped. For example, a clip playing at 1.2 seconds is re-sent as a play
		// with time 1.2, and every clip that is not playing is re-sent as a stop.
		foreach (CAnimationData2 data in m_animationData)
		{
			if (data == null || data.m_animations == null)
			{
				continue;
			}

			foreach (string anim in data.m_animations)
			{
				if (anim == null)
				{
					continue;
				}
				else if (animation.IsPlaying(anim))
				{
					OnRawAnimationPlay(anim, data.m_mode, data.m_crossFadeInTime, animation[anim].time);
				}
				else
				{
					OnRawAnimationStop(anim, data.m_crossFadeOutTime);
				}
			}
		}
	}
	
	
	[CriticalRPC]
	protected void StopRPC(string name, float crossTime)
	{
		// A positive cross time fades the clip's weight to zero over that many seconds; zero or
		// less stops it at once.
		if (crossTime > 0)
		{
			animation.Blend(name, 0, crossTime);
		}
		else
		{
			animation.Stop(name);
		}
	}
	
	
	[CriticalRPC]
	protected void PlayRpc(string name, PlayMode playMode, float crossTime, float time)
	{
		if (crossTime > 0)
		{
			animation.CrossFade(name, crossTime, playMode);
		}
		else
		{
			animation.Play(name, playMode);
		}
		
		// Sets the clip to the sender's playback time after starting it, so a peer picks it up
		// mid-clip.
		animation[name].time = time;
	}
}
