/// <summary>
/// Filter answering, one character at a time, whether it is accepted.
/// </summary>
internal interface IAcceptChar
{
	bool Accept(char c);
}
