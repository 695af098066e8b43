/*
 * Regulator node with a parent link, a bool-returning Play, and stop reports.
 */
using UnityEngine;

public interface IRegulator
{
	void SetParent(IRegulator p_parent);

	bool Play(CFxInstance p_inst, GameObject p_parentGO, float p_intensity);

	void ReportStopped(CFxInstance p_inst);
}
