/*
 * Drives a sprite's shown frame from an animation: StartMe builds one looping animation that steps
 * through every frame index of the sprite at 1/24 s each, and InnerUpdate advances it by real
 * elapsed time and shows its frame.
 */
using UnityEngine;

public class CAnimatedSprite : CSprite {

	public CAnimation[] animations;
	public int currentAnimation;

	public TextAsset m_animationDescriptor;
	
	protected override void StartMe ()
	{
		base.StartMe ();
		
		animations = new CAnimation[1];
		
		int[] frames = new int[m_frames.Length];
		for(int i=0; i<frames.Length; i++)
		{
			frames[i] = i;
		}
		animations[0] = new CFixedAnimation(frames, 1.0f/24.0f, true);
		
		currentAnimation = 0;
	}
	
	public CAnimation CurrentAnimation()
	{
		return animations[currentAnimation];
	}
	
	public void setAnimation(int n)
	{
		// Wraps n modulo the animation count, so with the single animation StartMe creates, any
		// non-negative n selects animation 0.
		if(n % animations.Length != currentAnimation)
			currentAnimation = n % animations.Length;
	}

	public override void InnerUpdate ()
	{
		CAnimation currentAnimation = CurrentAnimation();
		currentAnimation.Update(CCriticalTime.RealDeltaTime);
		SetFrame(currentAnimation.CurrentFrame());
	}
}
