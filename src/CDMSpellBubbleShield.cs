/*
 * Spawns a networked bubble shield at the cursor and schedules its destruction after m_duration
 * seconds. A buffered all-peers RPC then turns the shield's power on 0.2 seconds later, so clients
 * that join afterwards also receive the call.
 */
using UnityEngine;

public class CDMSpellBubbleShield : CDMSpellCard {
    public GameObject m_bubbleShield;
    public float m_duration;

    public override bool Use(CDMActor source, CDMCursor cursor) {

        GameObject activation = (GameObject)CNetwork.Instantiate(m_bubbleShield, cursor.transform.position, Quaternion.identity);
        activation.GetComponent<CDelayedDestroy>().m_time = m_duration;
        activation.GetComponent<CDelayedDestroy>().Active();
        
        CNetwork.Call("RPC_Activations",this, RPCMode.AllBuffered, activation);
        return true;
    }
    [CriticalRPC]
    void RPC_Activations(GameObject go) {

        // The short delay gives the instantiated object time to exist on each receiving peer
        // before its actor component is used.
        CallAsync(0.2f, () => {
            go.GetComponent<CMindFlayerDeflectiveShieldActor>().TogglePower(true);
        });
        
    }
}
