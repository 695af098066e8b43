using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Classe de máquina de estados do jogo.
/// Essa classe é responsável por criar unidades de estado e automaticamente controlá-las no jogo de acordo com
/// requisição dos outros scripts.
/// </summary>
public class CGameState : CCriticalComponent {

    private static CGameState m_instance;                   // Referencia atomatica do singleton
    public CBaseGameState m_actualState;
    public bool m_debug;

    public CGameState() { }

    /// <summary>
    /// Controla para qual estado a máquina irá primeiro antes de ir para o online e depois splasscreen.
    /// </summary>
    private static string m_bootstrapState = "CBootstrapState";

    /// <summary>
    /// Garante que a máquina entre em jogo
    /// </summary>
    void Start() {
        // The singleton is set in Start, so static calls made before then reach a null m_instance.
        m_instance = this;
        ChangeState(m_bootstrapState);

        // Cada vez que um jogador se desconectar, voltaremos para o menu do jogo
        BackEndEvents.OnDisconnectedFromServer.Register(delegate(NetworkDisconnection reason) {
            // Runs on every disconnect, whatever the reason.
            m_instance.BackToMainMenu();
        });
    }

    public void BackToMainMenu() {
        // Started by name, so StopCoroutine("_BackToMainMenu") can stop it.
        this.StartCoroutine("_BackToMainMenu");
    }

    IEnumerator _BackToMainMenu() {
        // Polls once per frame until no level load is in progress.
        while (true)
        {
            yield return null;

            // Apenas vá para o menu quando não estiver carregando outra fase...
            // Pois um NRE ocorrerá se deixarmos...
            if (CLevelLoaderHelper.GetInstance().IsLoadingLevel()) {
                // Reavalie a condição na próxima iteração...
            } else {
                break;
            }
        }

        // Garantir o estado consistente...
        yield return null;
        // Waits two more frames before loading the menu scene.
        yield return null;

        Debug.Log(" ++++++++++ Vou para o main menu porq eu sou legal!");

        // Vá para o estado do menu principal...
        CGameController.GetInstance().LoadLevel("MainMenu", true, true)
        .OnCompletion = r => {
            // The state only changes once the menu scene has finished loading.
            ChangeState<CMainMenuState>();
        };
    }

    public static CBaseGameState ActualState {
        get {
            // Temos que verificar se o objeto do jogo já foi criado caso a aplicação esteja sendo depurada no editor de cenários.
            // no caso da máquina de estados não estar instanciada, ela insere um na hora de criá-la.
            if (m_instance == null) {
                // When a scene is started directly in the editor, the created object enters
                // CNetworkedGameState instead of the bootstrap state once its Start runs.
                m_bootstrapState = "CNetworkedGameState";
                GameObject go = new GameObject("GameState", new Type[] { typeof(CNetworkedGameState), typeof(CGameState) });
                m_instance = go.GetComponent<CGameState>();
            }

            return m_instance.m_actualState;
        }
    }

    public static bool isDebugging() {
        // Requires the singleton to exist.
        return m_instance.m_debug;
    }

    [CriticalRPC]
    protected void ChangeStateRPC(string state) {
        ChangeState(state);
    }

    /// <summary>
    /// Informa a máquina que deve mudar para outro estado no jogo
    /// </summary>
    /// <param name="p_stateName">Nome do estado a ser carregado</param>
    public static CBaseGameState ChangeState(string p_stateName) {
        // Accepts the name of a type that Type.GetType can resolve.
        return m_instance._ChangeState(Type.GetType(p_stateName));
    }

    /// <summary>
    /// Mudar o estado deste jogo...
    /// Os estados devem ser subclasses de CBaseGameState.
    /// No estado atual, ChangeState<T> é chamado.
    /// </summary>
    /// <typeparam name="T">Tipo do estado do jogo</typeparam>
    public static CBaseGameState ChangeState<T>() where T : CBaseGameState {
        return m_instance._ChangeState(typeof(T));
    }

    private CBaseGameState _ChangeState(Type T) {
        if (isDebugging())
            UnityEngine.Debug.Log("Entrando no estado " + T.Name);

        // Localize a instância
        CBaseGameState newState = (CBaseGameState)GetComponentInChildren(T);
        CBaseGameState oldState = m_actualState;

        // Por algum motivo...
        if (newState == null) {
            UnityEngine.Debug.LogError("Tentativa de mudar para o estado " + T.Name + " inexistente");
            // An unknown state leaves the current state untouched.
            return null;
        }

        // Desative o estado anterior...
        if (oldState != null) {
            // Esses try/catchs estão aqui para mostrar claramente onde ocorreu a exceção, pois ao colocar debaixo do outro try/catch as informações
            // sobre o ponto do erro se perdiam.
            try {
                // Clears the leaving state's buffered RPCs. An exception from OnExitState is
                // logged, and the old state is still disabled below.
                CNetwork.ClearRPCBuffer(oldState.networkView.viewID);
                oldState.OnExitState(newState);
            } catch (Exception e) {
                UnityEngine.Debug.LogError(e.ToString());
            }
            oldState.enabled = false;
        }

        // Habilite o estado corrente e guarde-o...
        newState.enabled = true;
        // m_actualState is set before OnEnterState, so ActualState already reports the new state
        // during entry, and a ChangeState made inside OnEnterState replaces it.
        m_actualState = newState;

        try {
            newState.OnEnterState(oldState);
        } catch (Exception e) {
            UnityEngine.Debug.LogError(e.ToString());
        }

        // Observers are notified even when OnEnterState threw.
        BackEndEvents.OnStateChanged.Trigger(oldState, newState);

        if (CNetwork.IsServer() && CNetwork.IsConnected()) {
            // Only the latest ChangeStateRPC stays buffered, so clients joining later move
            // straight to the current state.
            CNetwork.ClearRPCBuffer(networkView.viewID);
            CNetwork.Call("ChangeStateRPC", m_instance, RPCMode.OthersBuffered, T.ToString());
        }

        // Runs after every state change, once the new state has been entered.
        Resources.UnloadUnusedAssets();

        return newState;
    }

    public static CGameState GetInstance() {
        return m_instance;
    }
}
