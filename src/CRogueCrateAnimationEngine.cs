/*
 * Runs the base start-up in OnStart, then plays this actor's summon clip.
 */
using UnityEngine;

public class CRogueCrateAnimationEngine : CNetworkedAnimationEngine
{
	#region Unity Methods
	/// <summary>
	/// Initializes this instance.
	/// </summary>
	protected override void OnStart () 
	{
		base.OnStart();
		GetAnimation("summon").Play();
	}
	#endregion
}
