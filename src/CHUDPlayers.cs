/*
 * Creates a top HUD for each spawned hero and removes it when the hero goes away. Every peer
 * receives the spawn event, but only the hero's owner asks the server, through the CreateHUD RPC,
 * to create the networked HUD prefab. The server keeps each hero paired with its HUD and destroys
 * the HUD once the hero's GameObject is gone.
 */
using UnityEngine;
using System.Collections.Generic;

public class CHUDPlayers : CBaseWidgetComponent<CWidget> {

    #region members

    const string s_topHudHeroPath = "HeroTopHud";
    GameObject m_topHudHero = null;
    
    public CHorizontalOrganizer m_widget = null;

    List<CTuple<GameObject, CPlayerHUD>> m_hudToHero = new List<CTuple<GameObject, CPlayerHUD>>();

    #endregion members

    #region methods

    void Start()
    {
        m_topHudHero = (GameObject)Resources.Load(s_topHudHeroPath);
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.PLAYER_SPAWNED, ActivatePlayer);
    }

    void Update()
    {
        if (CNetwork.IsServer())
        {
            // Walks backwards so RemoveAt does not shift entries not yet visited.
            for (int i = m_hudToHero.Count - 1; i >= 0; --i)
            {
                CTuple<GameObject, CPlayerHUD> aux = m_hudToHero[i];

                // In Unity, a destroyed GameObject compares equal to null.
                if (aux.First == null)
                {
                    aux.Second.DestroyHUD();
                    m_hudToHero.RemoveAt(i);
                }
            }
        }
    }

    public void ActivatePlayer(EGameEvent id, params object[] data)
    {
        CHeroActor hero = (CHeroActor)data[0];
        if (hero == null)
            return;

        if (CNetwork.IsMine(hero))
            CNetwork.Call("CreateHUD", this, RPCMode.Server, new object[] { hero });
        
    }

	[CriticalRPC]
    protected void CreateHUD( CHeroActor actor )
    {
        GameObject hud = CNetwork.Instantiate(m_topHudHero);
        CPlayerHUD gName = hud.GetComponent<CPlayerHUD>();
        gName.SetActor(actor);
        gName.SetParent(this);
        m_hudToHero.Add( new CTuple<GameObject, CPlayerHUD>(actor.gameObject, gName) );
    }

    #endregion methods
}
