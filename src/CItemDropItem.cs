using UnityEngine;

/// <summary>
/// Pickup variant that only plays its drop animation; the base attraction and lifetime logic is
/// disabled by the empty overrides.
/// </summary>
public class CItemDropItem : CGPDropItem {

	protected override void Awake() {
		
		base.Awake ();
		
		// Drop plays on a higher layer over the idle loop, so idle shows once drop ends.
		animation["idle01"].layer = 0;
		animation["drop01"].layer = 1;
		
		animation.Play("idle01");
		animation.Play("drop01");
	}
	
	// Use this for initialization
	protected override void Start() {
		
	}
	
	// Update is called once per frame
	protected override void Update() {
		
	}
	
	public override void Collected(CActor p)
    {
	
	}
	
	public override void Destroyed () {

	}
}
