/// <summary>
/// Rule lock with plain and conditional lock and unlock, a callback, and state queries.
/// </summary>
public interface IRulesSemaphore
{
	void Lock();

	void Unlock();

	void LockIfFree();

	void UnlockIfNotFree();

	void RegistLockCallback(LockCallback d);

	ERules GetRule();

	string GetCreator();

	bool IsFree();

	bool IsLocalLocked();
}
