using UnityEngine;

/// <summary>
/// Registers this object's CActor as the boss when it starts.
/// </summary>
public class CBossBarSetter : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		CActor tActor = GetComponent<CActor>();
		if( tActor != null )
			CBossBar.SetBoss( tActor );
	}
}
