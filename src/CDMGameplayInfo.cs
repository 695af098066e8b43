/*
 * Holds four integer counters with public getters and setters and no logic of its own.
 */
using UnityEngine;

public class CDMGameplayInfo 
{		
	public CDMGameplayInfo ()
	{
	}
	
	public int PossessionDamage {
		get;
		set;
	}
	
	
	public int SpellDamage {
		get;
		set;
	}
	
	
	public int MonsterDamage {
		get;
		set;
	}
	
	
	public int EvilLaughs {
		get;
		set;
	}
}
