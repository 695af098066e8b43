/*
 * Test harness driven from the inspector: changing m_state restarts the CLANBroadcast on the same
 * object, either answering or searching, with room 5 and a 10-second search timeout.
 */
using UnityEngine;

public class CLANBroadcastTestController : MonoBehaviour
{
    public EBroadcastState m_state;
    private EBroadcastState m_realState;
    private CLANBroadcast m_bcast;

    private void Start()
    {
        m_state = EBroadcastState.NotActive;
        m_realState = EBroadcastState.NotActive;
        m_bcast = GetComponent<CLANBroadcast>();
    }

    private void Update()
    {
        // m_realState holds the last applied state, so a restart happens only on a change, and
        // Stop first releases the previous mode's socket.
        if (m_state != m_realState)
        {
            m_bcast.Stop();

            if (m_state == EBroadcastState.Answering)
            {
                m_bcast.StartAnswering(5);
            }
            else if (m_state == EBroadcastState.Searching)
            {
                // The callback receives null on timeout, so the address is only logged when one
                // arrived.
                m_bcast.StartBroadcasting((byte[] i) =>
                    {
                        if (i != null)
                            Debug.Log("Bastards IP is " + i[0] + "." + i[1] + "." + i[2] + "." + i[3]);
						// Resetting m_state makes the next Update see a change, stop again and log
						// NotActive.
						m_state = EBroadcastState.NotActive;
						m_bcast.Stop();
                    }, 5, 10f);
            }

            Debug.Log(gameObject.name + " state = " + m_state);
            m_realState = m_state;
        }
    }
}
