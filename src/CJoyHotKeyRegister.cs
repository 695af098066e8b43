/*
 * Registers each pad button in m_keys as a press hot key one frame after Start, skipping an empty
 * list; unregistering removes each press and KeyCode entry for this component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CJoyHotKeyRegister : CBaseHotKeyRegister{

  public EInputButtons[] m_keys = new EInputButtons[1];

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
    handler.Unregister(this);
  }

}
