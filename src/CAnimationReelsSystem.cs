/*
 * Animations turn elapsed time into a frame id taken from an int array. CFixedAnimation steps at a
 * constant interval, and CVariableAnimation uses a separate duration for each frame. Both gather
 * time in timeAcc and move through setFrame, which wraps the index modulo the frame count.
 * CurrentFrame returns the stored id, not the index.
 */
using UnityEngine;



public abstract class CAnimation {
	protected int[] frames;
	protected int currentFrame;
	protected float timeAcc;
	
	public bool repeat;
	
	public abstract void Update(float delta);
	
	protected void setFrame(int n)
	{
		if(n % frames.Length != currentFrame)
			currentFrame = n % frames.Length;
	}
	public int CurrentFrame()
	{
		return frames[currentFrame];
	}
}

public class CFixedAnimation : CAnimation {
	
	private float fixedDelta;
	
	public CFixedAnimation(int[] frames, float fixedDelta, bool repeat)
	{
		this.frames = frames;
		this.fixedDelta = fixedDelta;
		this.repeat = repeat;
	}
	
	public CFixedAnimation(int initialFrame, int frames, float fixedDelta, bool repeat)
	{
		int[] framesLst = new int[frames];
		for(int i=0; i<frames; i++)
		{
			framesLst[i] = initialFrame + i;
		}
		this.frames = framesLst;
		this.fixedDelta = fixedDelta;
		this.repeat = repeat;
	}
	
	public override void Update (float delta)
	{
		timeAcc += delta;
		if(timeAcc > fixedDelta)
		{
			// Catches up on several frames after a long delta: with fixedDelta 0.04 and timeAcc
			// 0.1, framesToSkip is 1 + (int)(0.06/0.04) = 2 and timeAcc becomes 0.02.
			int framesToSkip = 1 + (int)((timeAcc - fixedDelta) / fixedDelta);
			timeAcc %= fixedDelta;
			setFrame(repeat? (currentFrame + framesToSkip) % frames.Length : currentFrame + framesToSkip);
		}
	}
}

public class CVariableAnimation : CAnimation {
	
	protected float[] deltas;
	
	public CVariableAnimation(int[] frames, float[] deltas, bool repeat)
	{
		this.frames = frames;
		this.deltas = deltas;
		this.repeat = repeat;
	}
	
	public override void Update (float delta)
	{
		timeAcc += delta;
		// A loop rather than an if, so one large delta can pass several frames; deltas is indexed
		// by frame index and needs at least as many entries as frames.
		while(timeAcc > deltas[currentFrame])
		{
			timeAcc -= deltas[currentFrame];
			setFrame(currentFrame + 1);
		}
	}
}
