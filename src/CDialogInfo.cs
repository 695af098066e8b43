/*
 * Holds one dialog request: the profile, message text, prefab path, cursor mode and confirmation
 * sound, plus the promise that is triggered when the dialog closes. Assigning a non-null widget
 * marks the request as shown.
 */
using UnityEngine;

public class CDialogInfo
{
  bool m_wasShowed = false;
  string m_msg;
  IPromise m_promise;
  CWidget m_widget;
  ECursorType m_cursorType;

  public bool WasShowed {
    get { return m_wasShowed; }
  }

  public virtual ECursorType CursorType
  {
    get { return m_cursorType; }
  }

  public IProfile Profile
  {
    get; set;
  }

  public string PrefabPath
  {
    get; set;
  }

  public EInterfaceSound ConfirmationSound
  {
    get; private set;
  }

  public CWidget Widget
  {
    get
    {
      return m_widget;
    }
    set
    {
      // WasShowed latches true on the first non-null assignment, and assigning null later leaves
      // it true.
      m_widget = value;
      if(m_widget != null)
        m_wasShowed = true;
    }
  }

  public string Msg
  {
    get { return m_msg; }
    set { m_msg = value; }
  }

  public IPromise Promise
  {
    get { return m_promise; }
    set { m_promise = value; }
  }

  public CDialogInfo(IProfile p, string msg, IPromise promise, string path, ECursorType cursorType, EInterfaceSound confirmationSound)
  {
    Profile = p;
    m_msg = msg;
    m_promise = promise;
    PrefabPath = path;
    m_cursorType = cursorType;
    ConfirmationSound = confirmationSound;
  }
}
