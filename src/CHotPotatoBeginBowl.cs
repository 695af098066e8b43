/*
 * Network-destroys each bomb frog entering its trigger and counts it; once m_maxFrogs are counted,
 * it destroys itself as well.
 */
using UnityEngine;

public class CHotPotatoBeginBowl : CCriticalComponent {

    public int m_maxFrogs;

    private int m_frogs;

    void OnTriggerEnter(Collider col) {
        if(col.gameObject.GetComponent<CBombFrogActor>()) {
            ++m_frogs;
            CNetwork.Destroy(col.gameObject);
            if(m_frogs >= m_maxFrogs) {
                CNetwork.Destroy(gameObject);
            }
        }
    }
}
