/*
 * Runs modal dialogs one at a time. Each Show* call builds a CDialogInfo with a fresh infinite
 * async promise, then either opens its prefab at once or queues it while another dialog is open.
 * Button events from the open dialog's widget close that dialog and trigger its promise with a
 * result: true, false, the chosen input or an error object. The next queued dialog then opens.
 * m_currentShowing is the dialog on screen, or null when none is; callers get a typed future
 * wrapping the promise.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CDialogsService : CCriticalComponent
{
  private static CDialogsService m_instance;
  private CDialogInfo m_currentShowing = null;

  private Queue<CDialogInfo> m_pendingDialogs = new Queue<CDialogInfo>();

  static string s_confirmationDialogPath = @"confirmationDialog";
  static string s_messageBoxPath = @"MessageBox";
  static string s_selectInputDialogPath = @"selectInputDialog";


  /// <summary>
  /// Creates a host GameObject on the first call and marks it DontDestroyOnLoad, so the queue and
  /// the current dialog survive scene loads.
  /// </summary>
  public static CDialogsService GetInstance()
  {
    if(m_instance==null)
    {
      GameObject serviceGameObject = new GameObject("_CDialogsServices");
      m_instance = serviceGameObject.AddComponent<CDialogsService>();
      DontDestroyOnLoad(serviceGameObject);
    }
    return m_instance;
  }

  public IFuture ShowMessageDialog(IProfile p, string msg)
  {
    return ShowMessageDialog(p,msg,ECursorType.SINGLE);
  }

  public IFuture ShowMessageDialog(IProfile p, string msg, ECursorType type)
  {
    return ShowMessageDialog(p,msg,type,EInterfaceSound.CLICK_SMALL);
  }

  public IFuture ShowMessageDialog(IProfile p, string msg, ECursorType type, EInterfaceSound sound)
  {
    var dialog = CreateDialog(p,msg,s_messageBoxPath, type, sound);
    return new CTypedFuture<bool>(dialog.Promise.GetFuture());
  }

  public CTypedFuture<IInput> ShowSelectInputDialog(IProfile p)
  {
    return ShowSelectInputDialog(p,ECursorType.ALL_INPUTS);
  }

  public CTypedFuture<IInput> ShowSelectInputDialog(IProfile p, ECursorType type)
  {
    return ShowSelectInputDialog(p,type,EInterfaceSound.CLICK_SMALL);
  }

  public CTypedFuture<IInput> ShowSelectInputDialog(IProfile p, ECursorType type, EInterfaceSound sound)
  {
    // The message is "<" plus the profile name, or "NewGuest" without a profile; OpenDialog sets
    // it as the text code of the prefab's "msg" label.
    var dialog = CreateDialog(p,p!=null?"<"+p.ProfileName():"NewGuest",s_selectInputDialogPath, type, sound);
    return new CTypedFuture<IInput>(dialog.Promise.GetFuture());
  }

  /// <summary>
  /// Behaves like the overload with ALL_INPUTS and CLICK_SMALL, but also hands back the CDialogInfo
  /// so the caller can read WasShowed or Widget while the dialog may still be queued.
  /// </summary>
  public CTypedFuture<IInput> ShowSelectInputDialog(IProfile p, out CDialogInfo info)
  {
    var dialog = CreateDialog(p,p!=null?"<"+p.ProfileName():"NewGuest",s_selectInputDialogPath, ECursorType.ALL_INPUTS, EInterfaceSound.CLICK_SMALL);
    info = dialog;
    return new CTypedFuture<IInput>(dialog.Promise.GetFuture());
  }

  public CTypedFuture<bool> ShowConfirmationDialog(IProfile p, string msg)
  {
    return ShowConfirmationDialog(p,msg,ECursorType.SINGLE);
  }

  public CTypedFuture<bool> ShowConfirmationDialog(IProfile p, string msg, ECursorType type)
  {
    return ShowConfirmationDialog(p,msg,type,EInterfaceSound.CLICK_SMALL);
  }

  public CTypedFuture<bool> ShowConfirmationDialog(IProfile p, string msg, ECursorType type, EInterfaceSound sound)
  {
    var dialog = CreateDialog(p,msg,s_confirmationDialogPath, type, sound);
    return new CTypedFuture<bool>(dialog.Promise.GetFuture());
  }
  
  public CTypedFuture<bool> ShowCustomConfirmationDialog(IProfile p, string prefabPath, ECursorType type, EInterfaceSound sound)
  {
    // The message is empty, so a "msg"-tagged label in the custom prefab gets an empty text code.
    var dialog = CreateDialog(p,string.Empty,prefabPath, type, sound);
    return new CTypedFuture<bool>(dialog.Promise.GetFuture());
  }

  CDialogInfo CreateDialog(IProfile p, string msg, string prefabPath, ECursorType type, EInterfaceSound sound)
  {
    CDialogInfo d = new CDialogInfo(p, msg, CAsyncController.GetInstance().StartInfinityAsync(), prefabPath, type, sound);
    // While a dialog is open the new one waits in the FIFO queue; its Widget stays null and
    // WasShowed false until ShowNext opens it.
    if(m_currentShowing != null)
    {
      m_pendingDialogs.Enqueue(d);
      return d;
    }
    OpenDialog(d);
    return d;
  }

  protected void CButtonEvent_dialogConfirm(CButtonEvent ev)
  {
    // OpenDialog registers this service as the listener on the dialog widget it opens, so these
    // handlers close m_currentShowing, the dialog now open.
    CloseDialog(m_currentShowing,new CAsyncObjectResponse(true));
    ShowNext();
    ev.Skip();
  }

  protected void CButtonEvent_btnDialog(CButtonEvent ev, int index)
  {
    // index selects from the input controller's list. The dialog closes only if that input is
    // connected and the clicking cursor can change to it; otherwise the event is not skipped and
    // the dialog stays open.
    IInput input = CInputController.GetInstance().GetAllInputs()[index];
    if (input.IsConnected && ev.m_cursor.CanChangeToInput(input))
    {
      CloseDialog(m_currentShowing, new CAsyncObjectResponse(CInputController.GetInstance().GetAllInputs()[index]));
      ShowNext();
      ev.Skip();
    }
  }

  protected void CButtonEvent_btnCancelInputDialog(CButtonEvent ev)
  {
    // Cancelling input selection completes the promise with an error object instead of a value.
    CloseDialog(m_currentShowing,new CAsyncErrorObject());
    Debug.Log(@"Canceled input selection on btnCancelInputDialog of dialog");
    ShowNext();
    ev.Skip();
  }

  protected void CButtonEvent_dialogCancel(CButtonEvent ev)
  {
    CloseDialog(m_currentShowing,new CAsyncObjectResponse(false));
    ShowNext();
    ev.Skip();
  }

  void ShowNext()
  {
    // Opening a queued dialog replaces m_currentShowing directly; it is cleared only when the
    // queue is empty.
    if(m_pendingDialogs.Count>0)
    {
      OpenDialog(m_pendingDialogs.Dequeue());
    }
    else
    {
      m_currentShowing = null;
    }
  }

  void CloseDialog(CDialogInfo dialogInfo, CAsyncResponse r)
  {
    // The promise fires before the widget is detached and destroyed; Unity's Destroy takes effect
    // at the end of the frame.
    dialogInfo.Promise.Trigger(r);
    if(dialogInfo.Widget.Parent != null)
    {
      dialogInfo.Widget.Parent.RemoveChild(dialogInfo.Widget);
    }
    GameObject.Destroy(dialogInfo.Widget.gameObject);
  }

  CWidget OpenDialog(CDialogInfo dialogInfo)
  {
    // Loads the prefab by Resources path and clones it. The first CWidget in the clone's hierarchy
    // becomes the dialog widget, and assigning it sets WasShowed.
    GameObject prefab = Resources.Load(dialogInfo.PrefabPath) as GameObject;
    GameObject dialog = GameObject.Instantiate(prefab) as GameObject;
    CWidget wg = dialog.GetComponentInChildren<CWidget>();
    dialogInfo.Widget = wg;
    wg.AddEventListener(this);

    // Puts the message on labels tagged "msg" and gives "dialogConfirm" hot-key buttons the
    // requested confirmation sound.
    wg.ExecuteOnTagged<CLabel>(@"msg",
      (CLabel lbl) =>
      {
        lbl.TextCode = dialogInfo.Msg;
      });
    wg.ExecuteOnTagged<CHotKeyButtonInstanceController>(@"dialogConfirm",
      (CHotKeyButtonInstanceController btn) =>
      {
        btn.m_confirmationSound = dialogInfo.ConfirmationSound;
      });
    CWidgetDrawer.PromoteWidgetToTopLayer(wg);
    m_currentShowing = dialogInfo;
    // ALL_PROFILES gets a cursor with no profile, and SINGLE gets one bound to the dialog's
    // profile. Any other type, such as the ALL_INPUTS used by the input dialog, gets an all-inputs
    // cursor.
    switch (m_currentShowing.CursorType)
    {
      case ECursorType.ALL_PROFILES:
        CInterfaceCursorProvider.CreateCursor(wg);
        break;
      case ECursorType.SINGLE:
        CInterfaceCursorProvider.CreateCursor(wg, dialogInfo.Profile);
        break;
      default:
        CInterfaceCursorProvider.CreateAllInputsCursor(wg);
        break;
    }
    wg.Activate();
    return wg;
  }
}
