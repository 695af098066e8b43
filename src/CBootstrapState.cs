/*
 * Prepares networking and core singletons in Start. On entering the state it runs a coroutine that
 * waits for the connection test, bootstraps the game controller, loads the first scene and hands
 * control to the first state.
 */
using System;
using System.Collections;

using UnityEngine;

public sealed class CBootstrapState : CBaseGameState
{
    public string m_firstScene = "Lobby";
    /// <summary>
    /// The state machine resolves this by name, so it must be a CBaseGameState type present under
    /// it; an empty string leaves this state active.
    /// </summary>
    public string m_firstState = "CSplashScreenState";
    public bool m_usePrilalioMasterServer = true;

    public int m_FPSLimit;

    public CBootstrapState()
    { }

    private void Start()
    {
		if(m_usePrilalioMasterServer)
		{
			MasterServer.ipAddress = "game-lobby.example";
			Network.natFacilitatorIP = "game-lobby.example";
			Network.connectionTesterIP = "game-lobby.example";
		}

        CSteam.GetInstance().InitSteam();
        CPigs.GetContext();
        CItemController.GetInstance();
        // First RefreshPigsData will try to initialize IGS
        CIGSOffersRepository.GetInstance().RefreshPigsData();
    }

    public override void OnEnterState(CBaseGameState p_oldState)
    {
        StartCoroutine(__LoadLobby());
    }

    private IEnumerator __LoadLobby()
    {
        yield return null;
        yield return null;

        System.GC.Collect();
        
        if(CRigConfiguration.IsHalted())
        {
            // A halted rig ends the coroutine, so no scene loads and no state change follows.
            yield break;
        }

        // Wait for connection test. Time limit enforced in CConnectionTest
        while(!CConnectionTest.DoneTesting)
        {
            yield return null;
        }

		Debug.Log("PASSEI O CON TESTE");

        CGameController gc = CGameController.GetInstance();
        gc.Bootstrap();
        
        gc.LoadLevel(m_firstScene, false, false);

        yield return null;
        yield return null;

        if (m_firstState != String.Empty)
        {
            ChangeState(m_firstState);
        }
    }
}
