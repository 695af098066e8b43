/*
 * Shows the splash screen, lets any button skip it, and on finishing picks the next state. With
 * active profiles already present the splash is skipped entirely. A "+connect_lobby" command-line
 * argument followed by a value sends the game to the invite menu with that lobby; otherwise it
 * goes to the main menu. Drop-in is blocked while this state is active.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSplashScreenState : CBaseGameState
{
    /// <summary>
    /// The command line is read only on the first LoadNextState call; later calls go straight to
    /// the main menu.
    /// </summary>
    private bool m_alreadyCheckedCommandLineArgs = false;

    static string m_splashScrennPrefabPath = "Splash";
    

    CSplashScreenController m_splashController;
    public override void OnEnterState(CBaseGameState p_oldState)
    {
        CInputController.GetInstance().BlockDropIn(true);
        // With active profiles no splash is created, so m_splashController stays null.
        if (CProfileController.GetInstance().GetAllActiveProfiles().Count > 0)
        {
            LoadNextState();
            return;
        }

        CMixDirector.LoadMainSnapshot("Splash Screen");
        GameObject scren = (GameObject)Resources.Load(m_splashScrennPrefabPath);
        GameObject instanced = (GameObject) GameObject.Instantiate(scren);

        m_splashController = instanced.GetComponentInChildren<CSplashScreenController>();
    }

    public override void OnExitState(CBaseGameState p_nextState)
    {
        CInputController.GetInstance().BlockDropIn(false);
    }

    public void Update()
    {
        if (CInputController.GetInstance().AnyButton())
        {
            m_splashController.Skip();
        }

        // Once the splash finishes, its object is destroyed before the state changes.
        if (m_splashController.isFinished())
        {
            GameObject.Destroy(m_splashController.gameObject);
            LoadNextState();
        }
    }
    
    protected void LoadNextState()
    {
        if (m_alreadyCheckedCommandLineArgs)
        {
            this.ChangeState<CMainMenuState>();
            return;
        }
        else
        {
            m_alreadyCheckedCommandLineArgs = true;
            List<string> args = new List<string>(System.Environment.GetCommandLineArgs());
            // The flag needs a following argument. For example, with args [exe, "+connect_lobby",
            // X], index 1 < 3 - 1, so X is used; if the flag is last, the check fails and the main
            // menu loads.
            int stringPoint = args.IndexOf("+connect_lobby");
            if (
                    stringPoint > -1 &&
                    stringPoint < args.Count - 1
               )
            {
                CInviteMainMenuState.SetLobbyToJoin(CSteam.StringToSteamID(args[stringPoint + 1]));
                this.ChangeState<CInviteMainMenuState>();
                return;
            }
            this.ChangeState<CMainMenuState>();
            return;
        }
    }
}
