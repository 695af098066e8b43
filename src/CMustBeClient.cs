/*
 * Error result meaning only a client may run the operation; the id is ignored.
 */
using UnityEngine;

public class CMustBeClient : CAsyncErrorObject
{
	public CMustBeClient (int id)
	{
	}

    public override string ToString()
    {
        return "The Async operation failed because you're not a client";
    }
}
