/// <summary>
/// Policies run in a fixed order: check, then commit, then report stopped when the effect ends.
/// </summary>
public interface IRegulatorPolicy
{
	/// <summary>
	/// This function is to be called only did so by the CFxInspector. If the instance passes the regulator, the intensity must be returned (or a modified one).
	/// </summary>
	/// <param name="p_instance">The effect instance to be checked in the policy.</param>
	/// <returns>The minimal intensity passing a given regulator. On negative, the policy is blocking it.</returns>
	float CheckPolicy(CFxInstance p_instance, float p_intensity);

	/// <summary>
	/// This function will be called after the instance has been effectively played by the CFxInstance. It shouldn't cause any change in the instance itself.
	/// </summary>
	/// <param name="p_instance">The effect instance that has passed the policy gate.</param>
	/// <param name="p_finalIntensity">The intensity given by the inspector, accounting for the parents upstream, but not downstream</param>
	void CommitPolicy(CFxInstance p_instance, float p_finalIntensity);

	/// <summary>
	/// This function is called by CFxInstance when it is truly stopped, giving chance to regulators to count it down, or just throw away transitory info.
	/// </summary>
	/// <param name="p_instance">The effect instance that has been already played and stopped via Stop().</param>
	void ReportStopped(CFxInstance p_instance);

	/// <summary>
	/// Clears the state of this regulator. Should be used when a refresh is to be forced or a new match is starting.
	/// </summary>
	void ClearState();
}
