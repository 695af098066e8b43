/*
 * Routes pad presses and holds from a widget's events to registered hot-key components and keeps
 * their hot-key type in step with the widget's cursors. Registrations live in three tables, keyed
 * by pad button for presses, by KeyCode and by pad button for holds; a duplicate logs an error and
 * the newer register wins. Each frame it drops cursors that are no longer consistent. If any
 * remaining cursor uses PAD or BOTH, every register is switched to PAD; otherwise to BOTH.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CJoyHotKeyHandler : CBaseWidgetComponent<CWidget> {

  /// <summary>
  /// Starts at the enum's default value; each register receives the current value as soon as it
  /// registers.
  /// </summary>
  EHotKey m_lastHotKeyTypeSetted;
  Dictionary<EInputButtons, IJoyHotKeyRegister> m_registered = new Dictionary<EInputButtons, IJoyHotKeyRegister>();
  Dictionary<KeyCode, IJoyHotKeyRegister> m_registeredKeys = new Dictionary<KeyCode, IJoyHotKeyRegister>();

  Dictionary<EInputButtons, IJoyHotKeyRegister> m_holdButtons = new Dictionary<EInputButtons, IJoyHotKeyRegister>();


  List<IInterfaceCursor> m_possibleCursors = new List<IInterfaceCursor>();

  protected void Awake()
  {
    this.Widget.AddEventListener(this);
  }

  void Update()
  {
    UpdateHotKeyTypes();
  }

  void UpdateHotKeyTypes()
  {
    m_possibleCursors.RemoveAll(arg => !arg.IsConsitent());
    // Example: one cursor using BOTH gives PAD, and no cursors gives BOTH. The type is pushed only
    // when it changes, so a later register gets it from Register instead.
    var newType = m_possibleCursors.Any(c => c.HotKeysType==EHotKey.PAD || c.HotKeysType==EHotKey.BOTH) ? EHotKey.PAD : EHotKey.BOTH;
    if(m_lastHotKeyTypeSetted != newType)
    {
      m_lastHotKeyTypeSetted = newType;
      foreach (var key in m_registered) {
        key.Value.SetHotKeyType(m_lastHotKeyTypeSetted);
      }
      foreach (var key in m_registeredKeys) {
        key.Value.SetHotKeyType(m_lastHotKeyTypeSetted);
      }
      foreach (var key in m_holdButtons) {
        key.Value.SetHotKeyType(m_lastHotKeyTypeSetted);
      }
    }
  }

  public void CNewCursorNavigableAreaEvent(CNewCursorNavigableAreaEvent ev)
  {
    // Announced cursors are kept until IsConsitent returns false.
    m_possibleCursors.Add(ev.Cursor);
  }

  public void RegisterHolder(EInputButtons button, IJoyHotKeyRegister register)
  {
    if(m_holdButtons.ContainsKey(button))
    {
      Debug.LogError(@"Multiple Hot Keys register for: "+button.ToString()+" at "+this.gameObject.name);        
    }
    // Assigning through the indexer replaces the earlier register after the log, where Add would
    // throw.
    m_holdButtons[button] = register;
    register.SetHotKeyType(m_lastHotKeyTypeSetted);
  }
  
  public void Register(EInputButtons button, IJoyHotKeyRegister register)
  {
    if(m_registered.ContainsKey(button))
    {
      Debug.LogError(@"Multiple Hot Keys register for: "+button.ToString()+" at "+this.gameObject.name);        
    }
    m_registered[button] = register;
    register.SetHotKeyType(m_lastHotKeyTypeSetted);
  }

  public void Register(KeyCode button, IJoyHotKeyRegister register)
  {
    if(m_registeredKeys.ContainsKey(button))
    {
      Debug.LogError(@"Multiple Hot Keys register for: "+button.ToString()+" at "+this.gameObject.name);        
    }
    m_registeredKeys[button] = register;
    register.SetHotKeyType(m_lastHotKeyTypeSetted);
  }

  void RemoveValues<T>(Dictionary<T, IJoyHotKeyRegister> dictionary, IJoyHotKeyRegister valueToRemove)
  {
    // Keys are collected first because removing from a Dictionary while enumerating it throws
    // InvalidOperationException.
    var keysToRemove = new List<T>();
    foreach(var pair in dictionary)
    {
      if(pair.Value == valueToRemove)
        keysToRemove.Add(pair.Key);
    }
    foreach(var key in keysToRemove)
    {
      dictionary.Remove(key);
    }
  }

  public void UnregisterHolder(EInputButtons button)
  {
    m_holdButtons.Remove(button);
  }

  /// <summary>
  /// Clears this register's press and KeyCode entries but not its hold entries, which
  /// UnregisterHolder removes by button.
  /// </summary>
  public void Unregister(IJoyHotKeyRegister register)
  {
    RemoveValues(m_registered, register);
    RemoveValues(m_registeredKeys, register);
  }

  public void Unregister(EInputButtons button)
  {
    m_registered.Remove(button);
  }

  public void Unregister(KeyCode key)
  {
    m_registeredKeys.Remove(key);
  }

  /// <summary>
  /// Only m_registered buttons are triggered here; keyboard entries in m_registeredKeys are only
  /// updated by UpdateHotKeyTypes.
  /// </summary>
  public void CInputInteractEvent(CInputInteractEvent ev)
  {
    IJoyHotKeyRegister register;
    if(m_registered.TryGetValue(ev.m_button, out register))
    {
      register.Trigger(ev.m_cursor);
      ev.Skip();      
    }
  }

  public void CInputHoldEvent(CInputHoldEvent ev)
  {
    IJoyHotKeyRegister register;
    // Only the hold table is checked here; the press and hold tables are independent, so one
    // button can have an entry in each.
    if(m_holdButtons.TryGetValue(ev.m_button, out register))
    {
      register.Trigger(ev.m_cursor);
      ev.Skip();      
    }
  }

}
