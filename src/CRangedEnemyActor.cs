using UnityEngine;

/// <summary>
/// Basic ranged enemy whose attack is made ready at once when possessed.
/// </summary>
public class CRangedEnemyActor : CEnemyActor
{

	// Use this for initialization
	public void Awake () 
	{
		base.Awake();
	}
	
	
	protected override void SpecificPossessChanges()
	{
		base.SpecificPossessChanges();
		
		// Make him attack when possessed
		CRangedAttack2 att = GetComponent<CRangedAttack2>();
		if(att)
			att.ForceReady();
		
	}
	
	public override bool IsBasicEnemy()
	{
		return true;
	}
}
