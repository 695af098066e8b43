/*
 * Registers each KeyCode in m_keys with a CJoyHotKeyHandler one frame after Start, and skips this
 * when the list is empty; unregistering removes those keys.
 */
using System.Collections;
using UnityEngine;

public class CJoyHotKeyCodeRegister : CBaseHotKeyRegister {

  public KeyCode[] m_keys = new KeyCode[1];

  IEnumerator Start()
  {
    if(m_keys.Length == 0)
      yield break;

    yield return null;
    ReRegister();
  }

  public override void RegisterOnHandler (CJoyHotKeyHandler handler)
  {
    foreach (var key in m_keys) {
      handler.Register(key, this);  
    }
  }

  public override void UnregisterOnHandler (CJoyHotKeyHandler handler)
  {
    foreach (var key in m_keys) {
      handler.Unregister(key);
    }
  }
}
