/*
 * Lazily creates one shared PIGS context, built from the Steam ID and app ID, an HTTP service and
 * test execution mode, and hands it to every caller.
 */
using System;
using SharpPIGS;

public class CPigs : CCriticalComponent
{
    private static PIGSContext m_context;

    private static IHTTPService m_httpService;

    public static PIGSContext GetContext()
    {
        if(m_context == null)
        {
            m_httpService = new CWWWHTTPService();
            // If construction throws, the error is only logged and the context stays null, so
            // callers get null; the next call tries again with a fresh HTTP service.
            try
            {           
                m_context = new PIGSContext("Dungeonland",
                                        "1.0.0",
                                        CSteam.GetSteamId(),
                                        CSteam.SteamInterface.AppID.AsUInt64.ToString(), 
                                        "EN",
                                        m_httpService,
                                        EMode.EXECUTION_MODE_TEST);

            }
            catch(Exception e)
            {
                UnityEngine.Debug.Log(e.ToString());
            }
        }
        
        return m_context;
    }
}
