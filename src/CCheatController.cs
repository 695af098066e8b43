/*
 * Editor-only debug hotkeys, polled every frame in Update. Function keys skip blocks, kill, damage
 * or stun actors, and adjust tickets. Keypad keys change the time scale and camera angles. Held
 * key chords reload the level or reset Steam stats. Some keys act only in DM mode on the server.
 */
using UnityEngine;

public class CCheatController : CCriticalComponent
{
	bool m_cheatOn;
	public GameObject m_spawnWithF11;

	void Awake ()
    {
		// Cheats stay off in player builds; nothing in Update runs unless this is true.
		m_cheatOn = Application.isEditor;
	}
	
	void Update ()
    {
		if(!m_cheatOn)
        {
            return;
        }

		if ( Input.GetKeyDown( KeyCode.F1 ) )
        {           
			CGameDirector.GetInstance().StartGotoNextBlock();
		}
        
        if ( Input.GetKeyDown( KeyCode.F2 ) )
        {
            CGameplayUtilities.KillAllMonsters(false);
        }
        
        if ( Input.GetKeyDown( KeyCode.F3 ) )
        {
			CGameDirector.GetInstance().GetPartySystem().AddExtraTicket(1);
        }

        if ( Input.GetKeyDown( KeyCode.F4 ) )
        {
			CDMMain.GetDMModule<CDMBrain>().IncrementHolyShitCount();
        }

		if ( Input.GetKeyDown( KeyCode.F5 ) )
		{
			Collider[] lPlayers = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
			lPlayers = CGameplayUtilities.GetAliveActors<Collider>(lPlayers);
			
			foreach(Collider lPlayer in lPlayers)
			{
				CActor lActor = lPlayer.GetComponent<CActor>();
				
				if(lActor)
				{
					// Deals zero damage with a hit info of (0,0,0,1); the origin one unit in front
					// of the actor gives the hit a direction.
					CDamageCmd lDamageCmd = new CDamageCmd(lActor, 0,
					                                       new CHitInflictInfo(0, 0, 0, 1),
					                                       EDamageType.NORMAL);
					lDamageCmd.Origin = lActor.transform.position + lActor.transform.forward;
					
					lActor.ExternalExecute(lDamageCmd);
				}
			}
		}

		// Gated to DM mode on the server; each press adds 0.05 through the DM actor's evil system.
		if( Input.GetKeyDown( KeyCode.F7 ) && CGameDirector.GetInstance().IsDMMode() && CNetwork.IsServer() )
		{
			CDMActor lDMActor = CDMMain.GetDMModule<CDMMain>().GetDMActor();
			lDMActor.GetComponent<CDMEvilSystem>().AddEvilPerc("EVIL CHEAT", 0.05f, Vector3.zero);
		}

		if ( Input.GetKeyDown( KeyCode.F8 ) )
		{
			CGameDirector.GetInstance().GetPartySystem().SpendTicket(null, 1);
		}
		
		if ( Input.GetKeyDown( KeyCode.F9 ) )
		{
			Collider[] lPlayers = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
			lPlayers = CGameplayUtilities.GetAliveActors<Collider>(lPlayers);
			
			foreach(Collider lPlayer in lPlayers)
			{
				CActor lActor = lPlayer.GetComponent<CActor>();
				CBaseInputBrain lInputBrain = lPlayer.GetComponent<CBaseInputBrain>();
				
				// Only alive players whose input brain is disabled take the 20 damage; players
				// with an enabled brain are skipped.
				if(lActor && lInputBrain && !lInputBrain.enabled)
				{
					CDamageCmd lDamageCmd = new CDamageCmd(lActor, 20,
					                                       new CHitInflictInfo(0, 0, 0, 0),
					                                       EDamageType.NORMAL);
					lDamageCmd.Origin = lActor.transform.position + lActor.transform.forward;
					
					lActor.ExternalExecute(lDamageCmd);
				}
			}
		}
        
		if ( Input.GetKeyDown( KeyCode.F11 ) && m_spawnWithF11 )
		{
            // Spawned through CNetwork at the world origin with no rotation.
            CNetwork.Instantiate( m_spawnWithF11, Vector3.zero, Quaternion.identity );
		}
        
        if ( Input.GetKeyDown( KeyCode.F10 ) )
        {
			Collider[] lEnemies = CGameDirector.GetInstance().GetPartySystem().GetEnemies();
			// Unlike the player keys, the enemy list is not filtered for alive actors before each
			// one is stunned for 10.
			foreach(Collider lColEnemy in lEnemies)
			{
				CActor lActor = lColEnemy.GetComponent<CActor>();
				if(lActor)
				{
					lActor.ExternalExecute( new CStunCmd( lActor, false, 10.0f, false, EDamageType.NORMAL ) );
				}
			}
        }

        if( Input.GetKey(KeyCode.KeypadPlus) )
        {
            // Time.deltaTime is scaled by timeScale, so the rate of change shrinks as the game
            // slows: at timeScale 0.5, holding the key adds 0.25 per real second.
            Time.timeScale += 0.5f * Time.deltaTime;
        }
        
        if( Input.GetKey(KeyCode.KeypadMinus) )
        {
            Time.timeScale -= 0.5f * Time.deltaTime;
        }

        if( Input.GetKey(KeyCode.Keypad0) )
        {
            // Holding keypad 0 restores the normal time scale.
            Time.timeScale = 1.0f;
        }

        if( Input.GetKey(KeyCode.Keypad4) )
        {
            CCameraFollow lCam = Camera.main.GetComponent<CCameraFollow>();
            // Camera keys rotate by 200 per second while held: 4 and 6 change the planar angle, 8
            // and 2 change Angle.
            lCam.m_planarAngle += 200.0f * Time.deltaTime;
        }
            
        if( Input.GetKey(KeyCode.Keypad6) )
        {
            CCameraFollow lCam = Camera.main.GetComponent<CCameraFollow>();
            lCam.m_planarAngle -= 200.0f * Time.deltaTime;
        }
            
        if( Input.GetKey(KeyCode.Keypad8) )
        {
            CCameraFollow lCam = Camera.main.GetComponent<CCameraFollow>();
            lCam.Angle += 200.0f * Time.deltaTime;
        }
            
        if( Input.GetKey(KeyCode.Keypad2) )
        {
            CCameraFollow lCam = Camera.main.GetComponent<CCameraFollow>();
            lCam.Angle -= 200.0f * Time.deltaTime;
        }

        // These chords use GetKey, not GetKeyDown, so the action repeats every frame while the
        // keys stay held.
        if( Input.GetKey(KeyCode.LeftControl)
        &&  Input.GetKey(KeyCode.LeftAlt)
        &&  Input.GetKey(KeyCode.I) )
        {
			CGameController.GetInstance().LoadLevel( CMatchController.GetInstance().GetCurrentLevel(),
													 false, false );
        }

        if( Input.GetKey(KeyCode.LeftControl)
        &&  Input.GetKey(KeyCode.LeftShift)
        &&  Input.GetKey(KeyCode.Delete) )
        {
            Debug.Log("Clearing achievements");
            // Passing true to ResetAllStats clears achievements as well as stats; StoreStats then
            // commits the reset.
            CSteam.SteamInterface.Stats.ResetAllStats(true);
            CSteam.SteamInterface.Stats.StoreStats();
        }

		// Restarting the block is limited to the server in DM mode.
		if( Input.GetKeyDown(KeyCode.F12)
		&&  CGameDirector.GetInstance().IsDMMode()
		&&  CNetwork.IsServer() )
		{
			CGameDirector.GetInstance().RestartBlock();
		}
    }
}
