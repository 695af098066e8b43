/*
 * Input set that can subtract another, list its basic parts, and serialize itself.
 */
using System.Collections.Generic;

public interface IInputCollection
{
	void RemoveIntersection(IInputCollection c);

	List<IInputCollection> GetAllBasicButtons();

	List<IInputCollection> GetAllBasicAxis();

	bool IsComplete();

	string Serialize();
}
