/// <summary>
/// Two choices: Override is 0 and the default, and Cancel is 1.
/// </summary>
public enum EOverridePriority
{
	Override,
	Cancel
}
