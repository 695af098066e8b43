using System.Collections;
using UnityEngine;

/// <summary>
/// Testa o tipo de conexão que o cliente tem.
/// Antes do teste, tenta com IP local para evitar abuso na rede dos routers.
/// Expõe definitivamente build ou debug porque a classe é segura.
/// </summary>
public class CConnectionTest : CCriticalComponent 
{
    public bool m_doTest = true;

    private int m_serverPort = 25002;
    private static CConnectionTest m_instance;
    private IConnectionTestState m_currentState;

    public CConnectionTest(){}


    void Awake()
    {
        m_instance = this;
        // Both branches set a finished result; only the first starts polling, so in the editor
        // DoneTesting is true immediately.
        if (m_doTest && !Application.isEditor){
            SetState(BuildNewState(ConnectionTesterStatus.PublicIPNoServerStarted));
            StartCoroutine(TestConnection());
        } else {
            SetState(BuildNewState(ConnectionTesterStatus.PublicIPNoServerStarted));
        }
    }

    IEnumerator TestConnection()
    {
        Debug.LogWarning("START CONNECTION TEST");

        int safetyfps = 0;

        while (true)
        {
            // Polls every 0.1 s, so 300 iterations give about 30 seconds.
            yield return new WaitForSeconds(0.1f);

            // após 30 segundos saimos do loop e os servidores de teste de conexão serão considerados indisponíveis.
            // o cliente testará se o ip dele é o bastante para receber conexões, caso não seja a maioria dos casos, ele não poderá ser server.
            if (Debug.isDebugBuild)
            {
                Debug.LogWarning("FRAME " + Time.frameCount);
                Debug.Log("CURRENT STATE " + m_currentState.GetType());
                Debug.Log("IS DONE " + CConnectionTest.DoneTesting);
            }

            m_currentState.Update();

            if (m_currentState.DoneTesting == false)
			{
				// After that limit, a finished Undetermined result with NAT on is forced; the next
				// iteration sees DoneTesting and registers.
				if(safetyfps == 300)
				{
					CFinalResultState state = new CFinalResultState(true, string.Empty, ConnectionTesterStatus.Undetermined);
					SetState(state);
				}

                ++safetyfps;
				continue;
			}
			else
			{
				Debug.Log("Connection test done: " + m_currentState.Status);
				Debug.Log("GUID: " + Network.player.guid);

                // Reported once, after which the coroutine ends.
                RegisterPlayerMachine(Network.player.guid);
                yield break;
            }
        }
    }

    /// <summary>
    /// Retorna "Untested" se Instance não foi criado ainda.
    /// </summary>
    public static string Result
    {
        // Also returns "Untested" while no state is set.
        get { return CConnectionTest.m_instance != null && CConnectionTest.m_instance.m_currentState != null ? CConnectionTest.m_instance.m_currentState.Status.ToString() : "Untested"; }
    }

    public static bool DoneTesting
    {
        get { return CConnectionTest.m_instance != null && CConnectionTest.m_instance.m_currentState != null ? CConnectionTest.m_instance.m_currentState.DoneTesting : false; }
    }

    /// <summary>
    /// Retorna o resultado do teste: UsedNAT se o teste indicar pra isso, ou !HavePublicAddress
    /// caso o teste ainda esteja em andamento.
    /// </summary>
    public static bool GetUseNat()
    {
        // Throws if no instance exists yet.
        if (m_instance.m_currentState != null && m_instance.m_currentState.DoneTesting)
        {
            return m_instance.m_currentState.UseNat;
        }

        return !Network.HavePublicAddress();
    }

    public static ConnectionTesterStatus ConnectionType
    {
        get
        {
            if (m_instance != null && m_instance.m_currentState != null)
            {
                return m_instance.m_currentState.Status;
            }

            return ConnectionTesterStatus.Undetermined;
        }
    }


    public static void RegisterConnectionAttempt2(string p_clientGUID, string p_clientProfileName,
                                                 string p_serverGUID, string p_serverProfileName, string p_serverIP, string p_serverPort,
                                                 bool p_usedNAT, bool p_success, string p_error)
    {
        WWWForm form = new WWWForm();
        form.AddField("ClientGUID", p_clientGUID);
        form.AddField("ClientProfileName", p_clientProfileName);
        form.AddField("ServerGUID", p_serverGUID);
        form.AddField("ServerProfileName", p_serverProfileName);
        form.AddField("ServerIP", p_serverIP);
        form.AddField("ServerPort", p_serverPort);
        // Booleans are sent as "1" or "0".
        form.AddField("UsedNAT", p_usedNAT ? "1" : "0");
        form.AddField("Success", p_success ? "1" : "0");
        form.AddField("ConnectionError", p_error);

		WWW webRequest = new WWW("http://stats.example/netTest/registerConnectionAttempt2.php", form);

        // Needs an existing instance to host the coroutine, which waits on the request and logs
        // a failure.
        m_instance.StartCoroutine(m_instance.WaitForRequest(webRequest));
    }


    /// <summary>
    /// Registra tentativa de conexão entre cliente e server no BD para efeitos de debug e healthckeck.
    /// </summary>
    public static void RegisterConnectionAttempt(string p_myGUID, string p_serverGUID, bool p_success, string p_error)
    {
        WWWForm form = new WWWForm();
        form.AddField("ServerGUID", p_serverGUID);
        form.AddField("ClientGUID", p_myGUID);
        form.AddField("Success", p_success? "1" : "0");
        form.AddField("ConnectionError", p_error);

        WWW webRequest = new WWW("http://stats.example/netTest/registerConnectionAttempt.php", form);

        m_instance.StartCoroutine(m_instance.WaitForRequest(webRequest));
    }


    // Registra uma máquina com seu GUID e resultado do teste para efeitos de debug
    public static void RegisterPlayerMachine(string p_guid)
    {
        // Nothing is reported until a finished result exists.
        if(!DoneTesting)
        {
            // Server unavailable. Request will never complete.
            return;
        }

        WWWForm form = new WWWForm();
        form.AddField("GUID", p_guid);
        form.AddField("UseNAT", m_instance.m_currentState.UseNat ? "1" : "0");
		form.AddField("TestResult", m_instance.m_currentState.Status.ToString());

        WWW webRequest = new WWW("http://stats.example/netTest/registerPlayerMachine.php", form);

        m_instance.StartCoroutine(m_instance.WaitForRequest(webRequest));
    }

    IEnumerator WaitForRequest(WWW request)
    {
        yield return request;
        if (request.error != null) Debug.LogWarning("Telemetry post to " + request.url + " failed: " + request.error);
    }



    public IConnectionTestState BuildNewState(ConnectionTesterStatus status)
    {
        return new CFinalResultState(false, "Directly connectable public IP address.", ConnectionTesterStatus.PublicIPNoServerStarted);
    }

    public void SetState(IConnectionTestState state)
    {
        m_currentState = state;
    }
}


class CUnderTestingState : IConnectionTestState 
{
    CConnectionTest m_owner;

    public CUnderTestingState(CConnectionTest owner, string msg, ConnectionTesterStatus status)
    {
        m_owner = owner;

        TestMessage = msg;
        Status = status;
    }

    public ConnectionTesterStatus Status { get; private set; }

    public void Update()
    {
        // Each Update polls Network.TestConnection once and replaces this state.
        ConnectionTesterStatus newStatus = Network.TestConnection();
        IConnectionTestState newState = m_owner.BuildNewState(newStatus);
        m_owner.SetState(newState);
    }

    public string TestMessage { get; private set; }

    public bool UseNat { get { return !Network.HavePublicAddress(); } }

    public bool DoneTesting { get { return false; } }
}

class CPublicIPPortBlocked : IConnectionTestState 
{
    private float m_lastTestTime = 0;

    int m_port;

    bool m_probingPublicIP = false;

    CConnectionTest m_owner;

    public CPublicIPPortBlocked(CConnectionTest owner, int port, ConnectionTesterStatus status)
    {
        m_port = port;
        m_owner = owner;
        Status = status;
    }

    public ConnectionTesterStatus Status { get; private set; }

    public void Update()
    {
        if (!m_probingPublicIP)
        {
            m_probingPublicIP = true;
            // Gives the probe 10 seconds from the first Update.
            m_lastTestTime = Time.time + 10;
        }
        else
        {
            if (Time.time > m_lastTestTime)
            {
                // now consider the server port blocked                    
                m_owner.SetState(new CFinalResultState(true, "Using Local IP (port " + m_port + ")", Status));
            }
            else
            {
                ConnectionTesterStatus newStatus = Network.TestConnection();

                // as soon as we are done probing, we move on! the probe will eventually time out after 10 seconds, allowing us to probe NAT when finished.
                if (newStatus != ConnectionTesterStatus.PublicIPPortBlocked)
                {
                    IConnectionTestState newState = m_owner.BuildNewState(newStatus);
                    m_owner.SetState(newState);
                }
            }
        }
    }

    public string TestMessage { get { return "Using Local IP (port " + m_port + ")"; } }

    public bool UseNat { get { return false; } }

    public bool DoneTesting { get { return false; } }
}

class CFinalResultState : IConnectionTestState 
{
    public CFinalResultState(bool useNat, string testMessage, ConnectionTesterStatus status)
    {
        UseNat = useNat;
        TestMessage = testMessage;
        Status = status;
    }

    public ConnectionTesterStatus Status { get; private set; }

    public void Update() {}

    public string TestMessage { get; private set; }

    public bool UseNat { get; private set; }

    /// <summary>
    /// Always finished; Update does nothing.
    /// </summary>
    public bool DoneTesting { get { return true;} }
}
