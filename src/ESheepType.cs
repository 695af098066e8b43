/// <summary>
/// Sheep variants; NORMAL is zero, so it is the default value.
/// </summary>
public enum ESheepType
{
	NORMAL,         //0
	BLACK,          //1
	HOLY,           //2
	SHEEPS,         //3
	FIRE            //4
}
