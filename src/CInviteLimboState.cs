/*
 * Waits thirty seconds after entry, then loads MainMenu and switches to CMainMenuState; leaving
 * the state earlier stops that named coroutine.
 */
using UnityEngine;

using System.Collections;

public class CInviteLimboState : CBaseGameState
{
    public override void OnEnterState(CBaseGameState p_oldState)
    {
        StartCoroutine("BackToMainMenu");
    }

    private IEnumerator BackToMainMenu()
    {
        yield return new WaitForSeconds(30f);

        CGameController.GetInstance().LoadLevel("MainMenu", false, true).OnCompletion =
            (r) => { CGameState.ChangeState<CMainMenuState>(); };
    }

    public override void OnExitState(CBaseGameState p_nextState)
    {
        StopCoroutine("BackToMainMenu");
    }
}
