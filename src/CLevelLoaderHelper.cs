/*
 * Loads scenes in step across the network. The server calls LoadLevel, which returns a future and
 * sends a buffered RPC to every peer. Each peer then runs a coroutine that pauses the network
 * message queue, sets the level prefix and loads the scene, optionally passing through a loading
 * scene first. OnLevelWasLoaded then resolves the pending promise, raises OnBackEndLevelLoaded and
 * restarts the queue, and disconnecting resets the level prefix to 1.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(CNetworkComponent))]
public class CLevelLoaderHelper : CCriticalComponent
{
    private const string m_loadScreen = "LoadingScene";

    private static CLevelLoaderHelper m_instance;

    private bool m_isLoadingLevel;
    private IPromise m_levelPromise;
    private bool m_splash;
    private int m_currentLevelPrefix = 1;

    private void Awake()
    {
        // Only the first instance registers the disconnect handler; later ones stay inert.
        if (m_instance != null)
        {
            return;
        }
        
        m_instance = this;
        BackEndEvents.OnDisconnectedFromServer.Register((reason) =>
                                                        {
                                                            m_currentLevelPrefix = 1;
                                                            Network.SetLevelPrefix(m_currentLevelPrefix);
                                                        });
    }

    private void OnLevelWasLoaded(int level)
    {
        Debug.Log("OnLevelWasLoaded: " + level);
        
        // m_splash marks the loading-scene stop, which only raises OnLoadingScreenLoaded; the
        // promise is resolved when the real level arrives. On clients m_levelPromise is null, so
        // only the event and the queue restart happen.
        if (!m_splash)
        {
            m_isLoadingLevel = false;
            if (m_levelPromise != null)
            {
                m_levelPromise.Trigger(new CAsyncSuccessObject());
                m_levelPromise = null;
            }

            BackEndEvents.OnBackEndLevelLoaded.Trigger(Application.loadedLevelName);

            //at this point, if we are the server, we should restart the message queue
            Network.isMessageQueueRunning = true;
        }
        else
        {
            BackEndEvents.OnLoadingScreenLoaded.Trigger();
            m_splash = false;
        }
    }

    public static CLevelLoaderHelper GetInstance()
    {
        if (m_instance == null)
        {
            // Fallback when no helper exists in the scene; RequireComponent adds the
            // CNetworkComponent to the new object.
            GameObject go = new GameObject("_LevelLoaderHelper");
            m_instance = go.AddComponent<CLevelLoaderHelper>();
            go.networkView.stateSynchronization = NetworkStateSynchronization.Off;

            Debug.LogError("Network level loading will not work!");
        }

        return m_instance;
    }

    public bool IsLoadingLevel()
    {
        return m_isLoadingLevel || Application.isLoadingLevel;
    }

    public IFuture LoadLevel(string lvl, bool useLoadScene, bool async)
    {
        // Only one load can be pending, because the promise is cleared only when the level
        // finishes loading.
        if (m_levelPromise != null)
        {
            throw new UnityException("Can't load a level while another level is loading!");
        }

        if (!CNetwork.IsServer())
        {
            Debug.LogWarning("Only the server should be using this function!");
        }

        // Each networked load uses a new prefix, for example 1 becomes 2, and it travels with the
        // RPC so every peer switches to the same one.
        if (CNetwork.IsConnected())
        {
            m_currentLevelPrefix++;
        }
        
        Debug.Log("%%%%% LoadLevel: " + lvl);
        m_levelPromise = CAsyncController.GetInstance().StartAsync();
        IFuture future = m_levelPromise.GetFuture();

        //clear the RPC buffer to prevent a huge RPC flood to all late joiners
        CNetwork.ClearRPCBuffer(this.networkView.viewID);
        // AllBuffered also runs the call locally, which is how the server itself starts loading.
        CNetwork.Call("RemoteLoadLevel_priv", this, RPCMode.AllBuffered, new object[] { lvl, useLoadScene, async, m_currentLevelPrefix });

        return future;
    }

    [CriticalRPC]
    protected void RemoteLoadLevel_priv(string lvl, bool useLoadScene, bool async, int levelCount)
    {
        //since we have the assurance that no one else will call LoadLevel, we can start this coroutine
        StartCoroutine(InternalLoadLevel(lvl, useLoadScene, async, levelCount));
    }

    private IEnumerator InternalLoadLevel(string lvl, bool useLoadScene, bool async, int levelPrex)
    {
        if (Application.loadedLevelName != lvl)
        {
            Network.isMessageQueueRunning = false;
            m_isLoadingLevel = true;

            Network.SetLevelPrefix(levelPrex);
            m_currentLevelPrefix = levelPrex;

            if (useLoadScene)
            {
                m_splash = true;
                Application.LoadLevel(m_loadScreen);
                // Two frames let the loading scene become active and its OnLevelWasLoaded fire
                // with m_splash set before the target load starts.
                yield return null;
                yield return null;
            }

            if (async)
            {
                Application.LoadLevelAsync(lvl);
            }
            else
            {
                Application.LoadLevel(lvl);
            }
        }
        else if (m_levelPromise != null)
        {
            m_levelPromise.Trigger(new CAsyncSuccessObject());
            m_levelPromise = null;
        }
    }
}
