/*
 * Keeps one chat controller that opens and closes a chat window widget, reads typed input and
 * sends each message to every peer through an RPC. Each received message raises a back-end event
 * and is appended to every live text provider, which is a bounded buffer that a text wall label
 * renders as a string. On the server, block-sync and player activation and deactivation events
 * post localized system messages. Opening a window records whether the mouse cursor was showing so
 * closing can restore it. The in-game window also locks keyboard input until shortly after it
 * closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using UnityEngine;

public class CChatController : CCriticalComponent
{
	private static CChatController m_instance;

    private static string m_chatPrefab = "ChatWindow";
    private static string m_ingameChatPrefab = "IngameChatWindow";

    /// <summary>
    /// A rolling buffer of messages, shown by turning it into a string: ToString passes each
    /// message through CRosettaStone.Interpret and ends every line with '\n', and it returns an
    /// empty string when there are no messages.
    /// </summary>
    private class CChatTextProvider
    {
        private int m_maxMsgs;
        private List<CChatMessage> m_chatMessages = new List<CChatMessage>();

        public CChatTextProvider(int maxMsgs)
        {
            m_maxMsgs = maxMsgs;
        }

        public override string ToString()
        {
            if (m_chatMessages.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (CChatMessage msg in m_chatMessages)
                {
                    sb.Append(CRosettaStone.Interpret(msg.m_msgString)).Append('\n');
                }
                return sb.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        public void Add(CChatMessage msg)
        {
            m_chatMessages.Add(msg);
            // Keeps at most m_maxMsgs messages by dropping the oldest. With a limit of 3, the
            // fourth Add removes the first message.
            if (m_chatMessages.Count > m_maxMsgs)
            {
                m_chatMessages.RemoveAt(0);
            }
        }
    }

    private bool m_inGame;
    private bool m_cursorScreenState;
    /// <summary>
    /// Only weak references are held, so a provider lives only as long as the label or caller that
    /// owns it; dead entries are removed in GetMsgRPC.
    /// </summary>
    private List<CWeakReference<CChatTextProvider>> m_allTextProvider = new List<CWeakReference<CChatTextProvider>>();
    private CWidget m_chatWindow;
    private CTextBox m_textBox;

    public CChatController()
    {
    }

    private void Awake()
    {
        // Only the first instance registers the back-end handlers, so a later instance does not
        // post the system messages a second time.
        if (m_instance == null)
        {
            m_instance = this;

			BackEndEvents.BlockSyncReady.Register(delegate()
			{
				if (CNetwork.IsServer())
				{
					GetInstance().SendLocalizedMsg("StartChatMessage");
				}
			});

            BackEndEvents.LocalPlayerActivated.Register(PlayerActivated);
            BackEndEvents.RemotePlayerActivated.Register(PlayerActivated);

            BackEndEvents.PreLocalPlayerDeactivated.Register(PlayerDeactivated);
            BackEndEvents.PreRemotePlayerDeactivated.Register(PlayerDeactivated);
        }
    }

    private void PlayerActivated(CGameSeat seat)
    {
        if (CNetwork.IsServer() && (seat != null) && (seat.Profile != null))
        {
            GetInstance().SendLocalizedMsg("PLAYERDROPINCHATMSG&<" + seat.Profile.ProfileName());
        }
    }

    private void PlayerDeactivated(CGameSeat seat, EDeactivationReason reason)
    {
        if (CNetwork.IsServer() && (seat != null) && (seat.Profile != null))
        {
            GetInstance().SendLocalizedMsg("PLAYERDROPOUTCHATMSG&<" + seat.Profile.ProfileName());
        }
    }

    /// <summary>
    /// Creates the controller on first use, together with a network component. Awake runs during
    /// AddComponent and registers the handlers. State synchronization is off because messages
    /// travel through CNetwork.Call instead.
    /// </summary>
    public static CChatController GetInstance()
    {
        if (m_instance == null)
        {
            GameObject go = new GameObject("_ChatController");
            m_instance = go.AddComponent<CChatController>();
            go.AddComponent<CNetworkComponent>();
            go.networkView.stateSynchronization = NetworkStateSynchronization.Off;
            return m_instance;
        }
        return m_instance;
    }

    public void CloseChatWindow()
    {
        if (m_chatWindow == null)
        {
            return;
        }

        // Restores the cursor visibility recorded when the window was opened.
        CMouseCursor.GetInstance().ShowCursor(m_cursorScreenState);

        // Only the in-game window is destroyed. The other window stays in m_chatWindow, so IsOpen
        // keeps returning true and Update keeps polling it.
        if (m_inGame)
        {
            CWidget.DestroyWidget(m_chatWindow, true);
            m_chatWindow = null;
        }

        // The keyboard unlock runs 0.1 seconds after closing instead of at once.
        CallAsync(0.1f, delegate()
        {
            CInputController.GetInstance().GetKeyboardInput(false).Lock(false);
        });
    }

    private void Update()
    {
        if (m_chatWindow == null)
        {
            return;
        }

        CTextBox textBox = m_chatWindow.FindTagged<CTextBox>("inputText");
        if ( textBox == null )
        {
            Debug.LogWarning("ChatWindow has no text box.");
            return;
        }
        
        if (Input.GetKeyDown(KeyCode.Return) ||
            Input.GetKeyDown(KeyCode.KeypadEnter))
        {
            // The text is read before CloseChatWindow, which can destroy an in-game window.
            string result = textBox.Text;

            CloseChatWindow();

            // Whitespace-only input is not sent. The sender's name comes from the first local
            // player.
            if (result.Trim().Length > 0)
            {
                IProfile profile = CGameController.GetInstance().GetFirstLocalPlayer().Profile;
                if (profile != null)
                {
                    SendMsg(profile.ProfileName() + ": " + result);
                }
            }

            textBox.ClearText();
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape works on m_textBox, which is the first CTextBox found when the window was
            // opened, not the "inputText" lookup above.
            m_textBox.HasFocus = false;
            CInterfaceCursorProvider.DestroyCursor(CInterfaceCursorProvider.GetRelatedCursor(m_textBox));

            CloseChatWindow();

            BackEndEvents.ChatForcedClosed.Trigger(m_inGame);
        }
    }

    public bool IsOpen()
    {
        return (m_chatWindow != null);
    }

    public CWidget OpenChatWindow(CWidget parent)
    {
        m_inGame = false;
        return OpenChatWindow(parent, m_chatPrefab);
    }

    public CWidget OpenIngameChatWindow(CWidget parent)
    {
        m_inGame = true;
        CInputController.GetInstance().GetKeyboardInput(false).Lock(true);
        return OpenChatWindow(parent, m_ingameChatPrefab);
    }

    private CWidget OpenChatWindow(CWidget parent, string prefabPath)
    {
        // Either creates the window, moves it to a different parent, or detaches it from its
        // current parent. Passing null or the parent it already has ends in the detach branch.
        if ( m_chatWindow == null)
        {
            GameObject prefab = (GameObject)Resources.Load(prefabPath);
            m_chatWindow = ((GameObject)Instantiate(prefab)).GetComponent<CWidget>();
            m_textBox = m_chatWindow.GetComponentInChildren<CTextBox>();

            m_chatWindow.AddEventListener(this);

            if ( parent != null )
            {
                parent.AddChild(m_chatWindow);            
            }

            // Records the cursor state before forcing the cursor on, so CloseChatWindow can put it
            // back.
            m_cursorScreenState = CMouseCursor.GetInstance().IsShowing();
            CMouseCursor.GetInstance().ShowCursor(true);

            m_chatWindow.ExecuteOnTagged<CRawLabel>("textWall", delegate(CRawLabel obj)
            {                    
                // The label gets a fresh registered provider. It starts empty, so only messages
                // that arrive after opening appear.
                obj.RawText = GetTextProvider(999995);
            });

            BackEndEvents.ChatOpened.Trigger(m_chatWindow, m_inGame);

        }
        else if ( (parent != null) && (m_chatWindow.Parent != parent) )
        {                
            m_chatWindow.Parent.RemoveChild(m_chatWindow);
            parent.AddChild(m_chatWindow);
        }
        else if (m_chatWindow.Parent != null)
        {
            m_chatWindow.Parent.RemoveChild(m_chatWindow);
        }

        return m_chatWindow;
    }

    protected void CButtonEvent_send(CButtonEvent ev)
    {
        CTextBox messageField = m_chatWindow.FindTagged<CTextBox>("inputText");
        
        // The in-game window is closed and the keyboard unlocked right away; the close also
        // schedules the deferred unlock.
        if ( m_inGame )
        {
            CInputController.GetInstance().GetKeyboardInput(false).Lock(false);

            CloseChatWindow();
            m_inGame = false;
        }
        
        if (messageField.Text.Trim().Length > 0)
        {
            // If the field has no related cursor, the method returns before ClearText and the
            // typed text stays.
            IInterfaceCursor cursor = CInterfaceCursorProvider.GetRelatedCursor(messageField);
            if (cursor == null)
            {
                return;
            }

            IProfile profile = cursor.LastActionProfile;
            if (profile != null)
            {
                SendMsg(profile.ProfileName() + ": " + messageField.Text);
                // The button event is skipped only when a message was actually sent.
                ev.Skip();
            }
        }

        messageField.ClearText();
    }

    public void StartCountdown(string firstMsg, int seconds)
    {
        GetInstance().SendLocalizedMsg(firstMsg);
        StartCoroutine(Countdown(seconds));
    }

    /// <summary>
    /// Sends one number per second, counting down. For 3 it sends "3", "2" and "1" with no wait
    /// after the last. Because this is a do-while loop, 0 or a negative value still sends that
    /// number once.
    /// </summary>
    private IEnumerator Countdown(int seconds)
    {
        int count = 0;
        do
        {
            GetInstance().SendMsg((seconds - count).ToString());
            count++;
            if (count < seconds)
            {
                yield return new WaitForSeconds(1);
            }
        }
        while (count < seconds);
    }

    public void SendLocalizedMsg(string p_msg)
    {
        SendLocalizedMsg(p_msg, Color.white);
    }

    public void SendLocalizedMsg(string p_msg, Color p_color)
    {
        CChatMessage msg = new CChatMessage(p_msg, p_color);

        // RPCMode.All includes the sender, so local text providers are filled through GetMsgRPC
        // the same way as on remote peers.
        CNetwork.Call("GetMsgRPC", this, RPCMode.All, msg);       
    }

    public void SendMsg(string p_msg)
    {
        // Removes every '<', '>' and '&' from user text before adding the single '<' prefix. For
        // example, "a<b&c" is sent as "<abc".
        string escapedMsg = p_msg.Replace("<", string.Empty).Replace(">", string.Empty).Replace("&", string.Empty);
        SendLocalizedMsg("<" + escapedMsg, Color.white);
    }

    public void SendMsg(string p_msg, Color p_color)
    {
        SendLocalizedMsg("<" + p_msg, Color.white);
    }

    [CriticalRPC]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1801:ReviewUnusedParameters", MessageId = "info")]
    protected void GetMsgRPC(CChatMessage msg)
    {
        BackEndEvents.NewChatMessage.Trigger(msg);

        // The list is walked backwards so that RemoveAt does not shift unvisited entries.
        for (int i = m_allTextProvider.Count - 1; i >= 0; i--)
        {
            if (!(m_allTextProvider[i].IsAlive))
            {
                m_allTextProvider.RemoveAt(i);
            }
            else
            {
                m_allTextProvider[i].Target.Add(msg);
            }
        }
    }

    /// <summary>
    /// The caller must keep the returned object alive, because the controller holds it only weakly.
    /// </summary>
    public object GetTextProvider(int maxMsgs)
    {
        CChatTextProvider provider = new CChatTextProvider(maxMsgs);
        CWeakReference<CChatTextProvider> reference = new CWeakReference<CChatTextProvider>(provider);
        m_allTextProvider.Add(reference);
        return provider;
    }
}
