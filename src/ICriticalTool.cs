/// <summary>
/// Tool whose critical chance is shifted by a delta rather than set outright.
/// </summary>
public interface ICriticalTool
{
	void ChangeCriticalChance(float delta);
}
