/*
 * Error result returned when an async operation requires being the server.
 */
using UnityEngine;

public class CMustBeServer : CAsyncErrorObject
{
	public CMustBeServer ()
	{
	}

    public override string ToString()
    {
        return "The Async operation failed because you're not the server";
    }
}
