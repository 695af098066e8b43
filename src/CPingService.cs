/*
 * Measures round-trip times to hosts by running the system ping command on a thread-pool thread.
 * CPingService keeps one CConsolePing per address string, so each host is measured once and
 * re-measured lazily. A CConsolePing starts measuring when it is constructed, publishes its result
 * through a locked property, and starts a new measurement when ToString is called more than two
 * minutes after the last attempt.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.Text.RegularExpressions;


public class CPingService
{
    private static CPingService m_instance;
    /// <summary>
    /// Keyed by the exact address string, so two spellings of one host get separate pingers.
    /// </summary>
    private Dictionary<string, IPing> m_pingCache = new Dictionary<string, IPing>();
    
    public static  CPingService GetInstance()
    {
        if (m_instance == null)
            m_instance = new CPingService();
        return m_instance;
    }
    
    public IPing GetPing( string ip)
    {
        IPing p;
        if (!m_pingCache.TryGetValue(ip, out p))
        {
            m_pingCache[ip] = p = new CConsolePing(ip);
        }

        return p;
    }
}

internal class CConsolePing : IPing
{
    string m_hostName;
    /// <summary>
    /// 9999 means no result yet or a failed ping, and ToString shows it as an empty string.
    /// </summary>
    int m_pingValue = 9999;
    float m_lastPingTry = 0;
    
    public CConsolePing(string hostName)
    {
        m_hostName = hostName;
        StartPing();
    }
    
    private void StartPing()
    {
        m_lastPingTry = UnityEngine.Time.realtimeSinceStartup;
        // The ping runs on a pool thread, so PingTime keeps its old value until the background
        // call finishes.
        ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadPoolCallback));
    }
    
    private void ThreadPoolCallback(System.Object threadContext)
    {
        int pingValue = GetPing();
        PingTime = pingValue;
    }
    
    public int GetPing()
    {
        try
        {
            // Only host names made of letters, digits, dots, colons and hyphens are passed to the
            // command line; anything else, including null, gives 9999.
            if (!Regex.IsMatch(m_hostName ?? string.Empty, @"^[A-Za-z0-9][A-Za-z0-9.:\-]*$"))
                return 9999;

            Process p = new Process();
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.FileName = "ping";
            // The -n 1 option of the Windows ping command sends a single echo request.
            p.StartInfo.Arguments = m_hostName + " -n 1";
            p.Start();
            
            string  output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            
            string[] lines = output.Split('\n');
            int pingTime = 9999;
            for (int i = 0; i < lines.Length; i++)
            {
                string pingOutput = lines[i];
                // Takes the first number before "ms", e.g. "time=23ms" gives 23 and "time<1ms"
                // gives 1. No match leaves 9999.
                string patternPing = @"(<|>|=)[0-9]+ms";
                Regex regexPing = new Regex(patternPing);
                MatchCollection matchesPing = regexPing.Matches(pingOutput);
                if (matchesPing.Count > 0)
                {
                    string value = matchesPing[0].Value.Replace("=", string.Empty).Replace(">", string.Empty).Replace("<", string.Empty).Replace("ms", string.Empty);
                    pingTime = int.Parse(value);
                    break;
                }
            }
            return pingTime;
        }
        catch (Exception)
        {
            return 9999;
        }
    }
    
    public int PingTime
    {
        get
        {
            // Locked because the pool thread writes the value while the main thread reads it.
            lock (this)
            {
                return m_pingValue;
            }
        }
        private set
        {
            lock (this)
            {
                m_pingValue = value;
            }
        }
    }
    
    public override string ToString()
    {
        // A value older than 120 s starts a new ping in the background, but this call still
        // returns the old value.
        if (UnityEngine.Time.realtimeSinceStartup - m_lastPingTry > 120) //2 min
        {
            StartPing();
        }
        int ping = PingTime;
        return ping == 9999 ? string.Empty : ping.ToString() + "ms";
    }
}
