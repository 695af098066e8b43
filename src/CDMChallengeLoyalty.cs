/*
 * Like ChosenOne, picks a random player once three PLAYER_SPAWNED events have fired, but marks
 * that player with a LoyaltyArea instead. The picking peer asks the chosen hero's network owner to
 * create the area, and that owner then has every peer parent it to the hero.
 */
using UnityEngine;

public class CDMChallengeLoyalty : CDMChallenge
{
    private static string s_loyaltyAreaPath = "LoyaltyArea";
    private GameObject m_chosenPly = null;

    private int m_count = 0;

    public override void Accepted()
    {
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.PLAYER_SPAWNED, Spawned);
    }

    public override void Forfeit()
    {
        CGameEventEngine.GetInstance().UnregisterCallback(EGameEvent.PLAYER_SPAWNED, Spawned);
    }
    // Update is called once per frame
    void Update()
    {
        if (m_count < 3)
        {
            return;
        }
        if (m_chosenPly == null)
        {
            ChosePlayer();
        }
    }

    private void Spawned(EGameEvent id, params object[] data)
    {
        m_count++;
    }

    private void ChosePlayer()
    {
        Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        if (players.Length > 0)
        {
            m_chosenPly = players[Random.Range(0, players.Length)].gameObject;

            // Sent only to the owner of the hero's network view, so a single peer
            // network-instantiates the area.
            CNetwork.Call__ServerUseOnly("SetupAreaRPC", this, m_chosenPly.networkView.owner, m_chosenPly);
            
        }
    }

    [CriticalRPC]
    protected void SetupAreaRPC(GameObject hero)
    {
        GameObject areaPrefab = (GameObject)Resources.Load(s_loyaltyAreaPath);
        GameObject area = (GameObject)CNetwork.Instantiate(areaPrefab, hero.transform.position, Quaternion.identity);
        area.GetComponent<CDelayedDestroy>().m_time = 100000;
        area.GetComponent<CCommandHolder>().SetCommandSource(hero.GetComponent<CActor>());
        
        // Sent buffered, so peers that join later also parent the area.
        CNetwork.Call("RPCParent", this, RPCMode.AllBuffered, area, hero);
    }

    [CriticalRPC]
    protected void RPCParent(GameObject area, GameObject hero)
    {
        area.transform.parent = hero.transform;
        // The area becomes a child of the hero, sitting 0.3 units above its origin and following
        // it.
        area.transform.localPosition = Vector3.up * 0.3f;
    }

    public override string ToString()
    {
        return "Loyalty";
    }
}
