/// <summary>
/// Model selection states: free, selected or to buy, numbered 0 to 2.
/// </summary>
public enum EDMModelState
{
	FREE,
	SELECTED,
	TO_BUY
}
