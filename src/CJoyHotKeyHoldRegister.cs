/*
 * Registers each pad button in m_keys as a hold hot key one frame after Start, skipping an empty
 * list; unregistering removes those holds by button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CJoyHotKeyHoldRegister : CBaseHotKeyRegister  {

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
      handler.RegisterHolder(key, this);  
    }
  }

  public override void UnregisterOnHandler (CJoyHotKeyHandler handler)
  {
    foreach (var key in m_keys) {
      handler.UnregisterHolder(key);
    }
  }
}
