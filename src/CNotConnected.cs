/*
 * Error result returned when a request needs a network connection that is missing.
 */
using UnityEngine;

public class CNotConnected : CAsyncErrorObject
{
	public CNotConnected ()
	{
	}

    public override string ToString()
    {
        return "You need to be connected to atempt this request";
    }
}
