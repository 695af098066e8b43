/// <summary>
/// Cancelable item that also reports its remaining time as a float.
/// </summary>
public interface ICancelable
{
	void Cancel();

	float TimeLeft();
}
