/*
 * On Start, plays m_effectString on this object for the local client only, unless the string is
 * empty.
 */
using UnityEngine;

public class COnProjectileStartEffect : CActorComponent {
    public string m_effectString;

    void Start() {
        if (m_effectString != string.Empty) {
            CFxManager.StaticPlay(m_effectString, gameObject, EFxControl.LocalOnly);
        }
    }
}
