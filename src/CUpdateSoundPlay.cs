using UnityEngine;
using System.Collections;

public class CUpdateSoundPlay : MonoBehaviour {
    public float m_time;

    void Start() {
        // Update2 takes no argument. The loop reads the field
        // instead.
        StartCoroutine("Update2");
    }

    IEnumerator Update2() {
        while (true) {
            // Plays the same sound every m_time seconds until the object is disabled or destroyed.
            CFxManager.StaticPlay("Enemies/Imp/ShieldDeath", gameObject);
            yield return new WaitForSeconds(m_time);
        }    
    }
}
