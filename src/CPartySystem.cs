/*
 * Party-wide services: total gold across seats, shared life tickets stored in CMatchController,
 * revive placement, drop-in spawning and the respawn checkpoint. The server computes gold and
 * handles ticket spending and spawning through RPCs. OnSerializeNetworkView pushes the revive flag
 * and gold total to clients.
 */
using UnityEngine;
using System.Collections.Generic;

public class CPartySystem : CCriticalComponent {

	public GameObject m_goldPrefab;
	
	[HideInInspector]
	public CWidget m_tickets;
	private CWidget m_goldWidget;

	private bool m_canRevive = true;
	/// <summary>
	/// Radius of the enemy count around each candidate revive spot.
	/// </summary>
	public float m_rangeToCheckForEnemies = 10f;

	/// <summary>
	/// Stays at the origin until SetCheckPoint runs; PlaceToRevive falls back to it.
	/// </summary>
	private Vector3 m_checkPointPosition = Vector3.zero;


	
	//////////////////////////////
	// UNITY METHODS
	//////////////////////////////
	void Start() 
	{
		// Drop-in registration happens only outside a match, while OnDestroy always unregisters.
		CInputController.GetInstance().Initialize();
		if(!CMatchController.GetInstance().IsInMatch())
		{
			BackEndEvents.LocalPlayerActivated.Register(OnLocalPlayerActivated);			
		}
		
		if(m_goldPrefab){
			GameObject goldLabel = (GameObject)Instantiate(m_goldPrefab, Vector3.zero, Quaternion.identity);
			m_goldWidget = goldLabel.GetComponentInChildren<CWidget>();    
			// Deactivating the widget makes ChangeGoldView skip it on this machine.
			if (CMatchController.GetInstance().IsDMMachine()){
				this.m_goldWidget.Deactivate();
			}
		}
		
		if (CNetwork.IsServer()){
			SetInitialCheckpoint();
			// Buffered so that peers connecting later also receive the current ticket count.
			CNetwork.Call("RPCChangeTicketsView", this, RPCMode.AllBuffered, new object[]{CMatchController.GetInstance().GetCurrentLife()});
		}
	}
	
	void Update()
	{
		// Only the server recomputes gold each frame; clients get it through
		// OnSerializeNetworkView.
		if(CNetwork.IsServer() && CMatchController.GetInstance().IsInMatch())
		{
			ChangeGoldView(GetTotalGold());
		}
	}
	
	void OnDestroy()
	{
		BackEndEvents.LocalPlayerActivated.Unregister(OnLocalPlayerActivated);
	}
	
	private void OnLocalPlayerActivated(CGameSeat s)
	{
		Dropin(s.Profile);
	}
	
	//////////////////////////////
	// INFORMATIONS METHODS
	//////////////////////////////
	
	//Calculates the sum of all users money, and returns
	public int GetTotalGold()
	{
		int totalGold = 0;
		
		CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();
		// Null seats add nothing; coins of 10, null and 5 give 15.
		foreach (CGameSeat seat in seats) {
			if (seat != null) {
				totalGold += seat.GameplayInfo.Coins;
			}
		}
		
		
		return totalGold;
	}
	
	//////////////////////////////
	// NETWORK RPC AND VIEW METHODS
	//////////////////////////////
	private void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
	{
		int teste=0;
		bool RCTest =false;

		int totalCoins = GetTotalGold();

	    // Writer and reader must serialize the same three values in the same order: an int that is
	    // always 0, the revive flag, then total coins.
	    if(stream.isWriting)
		{
			RCTest = m_canRevive;
	        stream.Serialize(ref teste);
			stream.Serialize(ref RCTest);
			stream.Serialize(ref totalCoins);
	    }
	    else
		{
	        stream.Serialize(ref teste);
			stream.Serialize(ref RCTest);
			stream.Serialize(ref totalCoins);

			ChangeGoldView(totalCoins);
			
			this.m_canRevive = RCTest; 
	    }
	}

	public void Dropin(CGameSeat s){
		// The server then runs SpawnDropinPlayer for the seat's server position.
		CNetwork.Call("SpawnDropinPlayer", this, RPCMode.Server, new object[]{s.ServerPos});
	}
	
	[CriticalRPC]
	protected void _Spawn(int seat, Vector3 pos, GameObject toDestroy)
	{
		// The seat number is the server position, as in SetHero and SpawnDropinPlayer.
		CGameSeat s = CGameController.GetInstance().GetSeatOnServerPos(seat);
		CNetwork.Destroy(toDestroy);
		// Builds a new hero at the old one's position and gives it the seat's profile with input
		// resumed. SetHero then records it on the server.
		s.GameplayInfo.Hero = s.BuildDefinition.Build(pos, true).GetComponent<CHeroActor>();
		s.GameplayInfo.Hero.GetComponent<CHeroInputBrain>().SetProfile(s.Profile);
		s.GameplayInfo.Hero.GetComponent<CHeroInputBrain>().TakeABreak(false);
		s.GameplayInfo.Hero.GetComponent<CHeroInputBrain>().enabled = true;
			
		CNetwork.Call("SetHero", this, RPCMode.Server, new object[]{s.ServerPos, s.GameplayInfo.Hero});
	}
	
	[CriticalRPC]
	protected void SetHero(int seat, CHeroActor hero)
	{
		CGameSeat s = CGameController.GetInstance().GetAllGameSeats()[seat];
		s.GameplayInfo.Hero = hero;
		// Asks the controller to sync seats so other peers learn the new hero.
		CGameController.GetInstance().RequestSyncSeats();
	}
	
	[CriticalRPC]
	protected void SpawnDropinPlayer(int seat)
	{
		CGameSeat s = CGameController.GetInstance().GetAllGameSeats()[seat];
		// Needs the seat to already have a hero, whose position and GameObject are passed to that
		// seat's player for _Spawn.
		Vector3 pos  =s.GameplayInfo.Hero.transform.position;
		CNetwork.Call__ServerUseOnly("_Spawn", this, s.Player, new object[]{s.ServerPos, pos, s.GameplayInfo.Hero.gameObject});
	}
	
	private void Dropin(IProfile p)
	{
		if(!CMatchController.GetInstance().IsInMatch())
		{
			List<Collider> players = new List<Collider>();
			players.AddRange(GetPlayers());
			// Gives the profile to the first hero whose input brain has none, and stops there so
			// only one hero is claimed.
			for (int i = 0; i < players.Count; i++)
			{
				CHeroInputBrain heroBrain = players[i].GetComponent<CHeroInputBrain>();
				if(heroBrain != null && heroBrain.GetRelatedProfile() == null) 
				{
					heroBrain.SetProfile(p);
					heroBrain.enabled = true;
					break;
				}
			}
			
		}
	}
	
	//////////////////////////////
	// TICKETS
	//////////////////////////////
	public int GetActualTickets()
	{
		return CMatchController.GetInstance().GetCurrentLife();
	}
	
	public void AddExtraTicket(int amount)
	{
		// A negative amount is logged but still added, lowering the count; TICKET_COLLECTED fires
		// only for positive amounts.
		if(amount < 0)
			Debug.LogError("Can't use AddExtraTicket with negative values, use SpendTicket instead!!");
		
		CMatchController mInstance = CMatchController.GetInstance();
		mInstance.SetCurrentLifes(mInstance.GetCurrentLife() + amount);
		
		if(amount > 0){
			CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.TICKET_COLLECTED);
		}

		CNetwork.Call("RPCChangeTicketsView", this, RPCMode.AllBuffered, new object[]{mInstance.GetCurrentLife()});
	}
	
	protected void ChangeGoldView(int gold)
	{
		if(m_goldWidget != null && m_goldWidget.IsActive){
			m_goldWidget.ExecuteOnTagged<CLabel>("goldLabel",delegate(CLabel obj) {
				// Example: a gold total of 15 sets each tagged label's text code to "<15".
				obj.TextCode = "<"+gold;
			});		
		}
	}
	
	[CriticalRPC]
	protected void RPCChangeTicketsView(int val)
	{
		if(m_tickets != null)
		{
			m_tickets.GetComponentInChildren<CLifeTicketHUDController>().SetLives(val);
		}
	}
	
	public void SpendTicket(CHeroActor heroActor, int count)
	{
		// Spending is decided on the server by RPCSpendTicket.
		CNetwork.Call("RPCSpendTicket", this, RPCMode.Server, new object[]{heroActor, count});
	}
	
	public bool CanRevive
	{
		get
		{
			return m_canRevive;
		}
		set
		{
			m_canRevive = value;
		}
	}
	
	[CriticalRPC]
	protected void RPCSpendTicket(CHeroActor actor, int count)
	{
		// Nothing is spent while revives are disabled.
		if (!CanRevive) return;
		
		int lifeCurrent = CMatchController.GetInstance().GetCurrentLife();
		lifeCurrent = lifeCurrent - count;
		// The HUD is clamped at 0. Example: 1 life minus 1 gives 0 and revives; 0 minus 1 gives
		// -1, shows 0, fires NO_LIFE_LEFT and keeps the stored life unchanged.
		CNetwork.Call("RPCChangeTicketsView", this, RPCMode.AllBuffered, new object[]{Mathf.Max(0, lifeCurrent)});
		
		
		if (lifeCurrent >= 0){
			if(actor != null)
			{
				// Revives at full life, then moves the actor to the spot chosen by PlaceToRevive.
				actor.ExternalExecute(new CReviveCmd(CGameDirector.GetInstance().GetEnviromentActor(), actor.GetComponent<CGPLife>().GetMaxLife()));
				actor.ExternalExecute(new CSetPositionCmd(CGameDirector.GetInstance().GetEnviromentActor(), CGameDirector.GetInstance().GetPartySystem().PlaceToRevive(actor)));
			}
			CMatchController.GetInstance().SetCurrentLifes(lifeCurrent);
			
		}else{
			CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.NO_LIFE_LEFT);
		}
	}
	
	
	public Vector3 PlaceToRevive(CActor me)
	{
		Vector3 place = Vector3.zero;
		
		List<Vector3> freePlaces = new List<Vector3>();
		Collider[] players = GetPlayers();

		//find all free playes to revive yourself
		foreach(Collider c in players)
		{
			// Candidates are positions of other living players.
			if(c.gameObject!=me.gameObject)
			{
				CActor actor = c.GetComponent<CActor>();
				if(actor !=null && !actor.IsDead() )
				{
					freePlaces.Add(c.transform.position);
				}
			}
		}
		
		if(freePlaces.Count>0)
		{
			// Starts from a random candidate and switches only to one with strictly fewer enemies,
			// so on a tie the earlier choice stays. With counts A=3, B=1, C=1 and C picked first,
			// C is kept.
			place = freePlaces[Random.Range(0, freePlaces.Count)];
			//find the place with the fewest enemies around
			int numJackAss = Physics.OverlapSphere(place, m_rangeToCheckForEnemies, CGameDirector.GetInstance().GetLayerRepository().GetEnemyLayersValue()).Length;

			foreach(Vector3 p in freePlaces)
			{
				int LuckyAss = Physics.OverlapSphere(p, m_rangeToCheckForEnemies, CGameDirector.GetInstance().GetLayerRepository().GetEnemyLayersValue()).Length;
				if(LuckyAss<numJackAss)
				{
					place = p;
					numJackAss = LuckyAss;
				}
			}
		}
		
		// With no candidates, or a chosen spot exactly at the origin, the checkpoint is used.
		if(place!=Vector3.zero)
		{
			return CUnityUtils.GetValidyPositionInSphere(place, 3);
		}
		return m_checkPointPosition;
	}
	//////////////////////////////
	// PLAYERS CONTROLLS
	//////////////////////////////	
	public Collider[] GetPlayers()
	{
		List<Collider> l = new List<Collider>();
		// In a match, players are the seats' heroes. Otherwise every Player-layer collider is
		// found by an unbounded sphere, keeping one collider per GameObject.
		if(CMatchController.GetInstance().IsInMatch())
		{
			CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();
			foreach (CGameSeat seat in seats) {
				if(seat.GameplayInfo.Hero != null){
					l.Add(seat.GameplayInfo.Hero.collider);	
				}
			}
		}
		else
		{
			Collider[] c = Physics.OverlapSphere(Vector3.zero, Mathf.Infinity, 1 << LayerMask.NameToLayer("Player"));
			List<GameObject> goList = new List<GameObject>();
			for (int i = 0; i < c.Length; i++) 
			{
				if (!goList.Contains(c[i].gameObject))
				{
					l.Add(c[i]);
					goList.Add(c[i].gameObject);
				}
			}
		}
		return l.ToArray();
	}
	
	
	public Collider[] GetEnemies()
	{
		// Unbounded radius from the origin, so it returns every collider on the enemy layers.
		return Physics.OverlapSphere(Vector3.zero, Mathf.Infinity, CGameDirector.GetInstance().GetLayerRepository().GetEnemyLayersValue());
	}
	
	public int GetSuperMax() {
		return 4;
    }
	
	
	
	//////////////////////////////
	// GO TO LEVEL (CHECK POINT)
	//////////////////////////////
	
	/*PRIVATE*/
	
	//set the initial level position
	void SetInitialCheckpoint()
	{
		Transform[] spawPoints = CGameDirector.GetInstance().m_playersSpawnPositions;
		// Uses the first spawn point only, and only if one exists.
		if( spawPoints!=null && spawPoints.Length > 0 && spawPoints[0] )
		{
			SetCheckPoint(spawPoints[0].transform.position);
		}
	}
	
	/*PUBLIC*/
	
	public void SetCheckPoint(Vector3 pos)
	{
		// Sent to all peers so each one stores the same checkpoint.
		CallAll("RPCSetCheckpoint", new object[]{pos});
	}
	
	[CriticalRPC]
	protected void RPCSetCheckpoint(Vector3 pos)
	{
		m_checkPointPosition = pos;
	}
	
	public Vector3 GetCheckPoint()
	{
		return m_checkPointPosition;
	}
}
