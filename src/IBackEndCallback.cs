/// <summary>
/// Two-argument callback exposing an IsInContext flag alongside its Exec call.
/// </summary>
public interface IBackEndCallback<T, K>
{
	bool IsInContext
	{
		get;
	}

	void Exec(T t, K k);
}
