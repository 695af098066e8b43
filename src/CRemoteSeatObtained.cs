/*
 * Success result of an async request that holds the seat index granted on the server.
 */
using UnityEngine;

public class CRemoteSeatObtained : CAsyncSuccessObject
{
    public int m_remoteSit;
	public CRemoteSeatObtained (int remoteSit)
	{
        m_remoteSit = remoteSit;
	}


    public override string ToString()
    {
        return "You succesfully obteined a place on the server at seat: " + m_remoteSit;
    }
}
