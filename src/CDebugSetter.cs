/*
 * Pushes m_debugMode to every MonoBehaviour found that implements IDebuggable, whenever the flag
 * changes in the inspector or F10 is pressed.
 */
using UnityEngine;
using System.Diagnostics;

public class CDebugSetter : MonoBehaviour
{
    public bool m_debugMode;
    bool m_lastSetted;

    void Start()
    {
        // Starting from the opposite value makes the first Update broadcast the initial mode.
        m_lastSetted = !m_debugMode;
    }

    void Update()
    {
        // F10 re-sends the current value rather than toggling it.
        if (m_debugMode != m_lastSetted || Input.GetKeyDown(KeyCode.F10))
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            m_lastSetted = m_debugMode;
            var objesct = GameObject.FindObjectsOfType(typeof(MonoBehaviour));
            int cnt = 0;

            foreach (var ob in objesct)
            {
                if (ob is IDebuggable)
                {
                    ((IDebuggable)ob).SetDebugMode(m_debugMode);
                    cnt++;
                }
            }
            stopwatch.Stop();
        }
    }
}
