/// <summary>
/// System switched on and off by Activate and Deactivate.
/// </summary>
public interface IPadActivatedSystem
{
	void Activate();

	void Deactivate();
}
