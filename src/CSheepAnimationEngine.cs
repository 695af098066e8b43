/*
 * After base setup, random-walk idle events swap between the idleActions and walk clips, and grab
 * and throw events stop or restart the walk and idle clips. The m_isRiding flag, set by the riding
 * events, blocks the idle swaps and the restart on throw while it is set. Getting off restarts
 * walk and idle.
 */
using UnityEngine;

public class CSheepAnimationEngine : CNetworkedAnimationEngine {

	private bool m_isRiding = false;

	protected override void OnStart() {
		base.OnStart();
		Actor.RegisterCallback(EEvents.GET_GRABBED, GetGrabbed);
		Actor.RegisterCallback(EEvents.GET_THROWN, GetThrown);
		Actor.RegisterCallback(EEvents.RANDOM_WALK_IDLE_START, IdleStart);
		Actor.RegisterCallback(EEvents.RANDOM_WALK_IDLE_END, IdleEnd);	

		Actor.RegisterCallback(EEvents.RIDING_IN, RideIn);
		Actor.RegisterCallback(EEvents.RIDING_OUT, RideOut);
	}

	private void IdleStart(EEvents id, object data){
		if(!m_isRiding){
			GetAnimation("idleActions").Play();
			GetAnimation("walk").Stop();
		}
	}

	private void IdleEnd(EEvents id, object data){		
		if(!m_isRiding){
			GetAnimation("walk").Play();
		}
	}

	private void RideIn(EEvents id, object data){
		// Each clip is stopped only if it is running, so the sheep has no clip playing while
		// ridden.
		m_isRiding = true;
		if(GetAnimation("idleActions").IsPlaying()){
			GetAnimation("idleActions").Stop();
		}
		if(GetAnimation("walk").IsPlaying()){
			GetAnimation("walk").Stop();
		}
		if(GetAnimation("idle").IsPlaying()) {
			GetAnimation("idle").Stop();
		}

	}

	private void RideOut(EEvents id, object data){		
		m_isRiding = false;
		GetAnimation("walk").Play();
		GetAnimation("idle").Play();
	}

	private void GetGrabbed(EEvents id, object data){
		// Stops any running idleActions, walk and idle clips, and leaves the riding flag
		// untouched.
		if(GetAnimation("idleActions").IsPlaying()){
			GetAnimation("idleActions").Stop();
		}
		if(GetAnimation("walk").IsPlaying()){
			GetAnimation("walk").Stop();
		}
		if(GetAnimation("idle").IsPlaying()) {
			GetAnimation("idle").Stop();
		}
	}

	private void GetThrown(EEvents id, object data){
		if(!m_isRiding){
			GetAnimation("walk").Play();
			GetAnimation("idle").Play();
		}
	}
}
