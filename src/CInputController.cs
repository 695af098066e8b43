/*
 * Tracks the input devices (mouse/keyboard plus three key joysticks) and splits them between free
 * and in use, through one lazily created instance. A hidden GameObject that survives scene loads
 * carries a component linked to this controller. Each Update polls the native input layer and
 * registered updatables, then frees disconnected inputs and queues their players. It shows one
 * reconnect dialog at a time, and unless drop-in is blocked it lets a free input join by pressing
 * a button. Inputs handed back wait in m_toAdd until all their buttons are released. Per-input
 * button mappings are read from numbered config files at initialization and written back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class CInputController : IUpdatatable
{
    private static CInputController m_instance;
    private bool m_initialized = false;
    private List<IInput> m_freeJoys = new List<IInput>();
    private List<IInput> m_allInputs = new List<IInput>();
    private List<IInput> m_toAdd = new List<IInput>();
    /// <summary>
    /// This is a nesting counter, so each BlockDropIn(true) needs a matching BlockDropIn(false)
    /// before drop-in resumes.
    /// </summary>
    private int m_dropInBlocked = 0;
    private GameObject m_surrogate;
    private List<IUpdatatable> m_updatables = new List<IUpdatatable>();

    /// <summary>
    /// A stack means the most recently disconnected player is asked to reconnect first.
    /// </summary>
    private Stack<IProfile> m_profilesWithoutInput = new Stack<IProfile>();
    private CDialogInfo m_reconnectDialog;

    private CInputController()
    {
        m_surrogate = new GameObject();
        m_surrogate.name = "_InputControllerSurrogate";
        GameObject.DontDestroyOnLoad(m_surrogate);
        m_surrogate.AddComponent<CSurrogate>().SetController(this);
    }

    public static CInputController GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new CInputController();
            m_instance.Initialize();
        }
        return m_instance;
    }

    public void AddToUpdatables(IUpdatatable updatable)
    {
        m_updatables.Add(updatable);
    }

    /// <summary>
    /// Files are named by position in m_allInputs. The first failing write returns false and leaves
    /// the later inputs unwritten.
    /// </summary>
    public bool SerializeInputMapping()
    {
        for (int i = 0; i < m_allInputs.Count; ++i)
        {
            var input = m_allInputs[i];

            try
            {
                string gameplayFile = GetGameplayFile(i);
                string menuFile = GetMenuFile(i);

                string content = input.GetGameplayMapping().Serialize();
                File.WriteAllText(gameplayFile, content);

                content = input.GetMenuMapping().Serialize();
                File.WriteAllText(menuFile, content);
            }
            catch (Exception) { return false; }
        }

        return true;
    }

    public void Update()
    {
        CriticalInput.NativeMethods.CriticalInput_Update();
        foreach (var u in m_updatables)
        {
            u.Update();
        }

        //Gerencia os inputs que se desconectaram
        foreach (var iinput in m_allInputs)
        {
            // Inputs that disconnect during a level load are left alone until loading ends.
            if (iinput.InUse && !iinput.IsConnected && !CLevelLoaderHelper.GetInstance().IsLoadingLevel())
            {
                ChangeDisconnectedInput(iinput);
            }
        }

        CheckReconnectInput();

        if (Blocked)
            return;

        // The list is scanned backwards and stops after one join per frame. The mouse/keyboard can
        // join only when every input is free, so it can only be the first player. A joystick press
        // joins at any time. LogInput does not take the input itself.
        for (int i = m_freeJoys.Count - 1; i >= 0; --i)
        {
            var input = m_freeJoys[i];
            
            if (!input.IsConnected)
                continue;
            
            if (input.AnyButtonDown())
            {
                if (input.isMouseKeyboard() && m_freeJoys.Count != m_allInputs.Count)
                    continue;

                LogInput(m_freeJoys[i]);
                break;
            }
        }

        // A returned input rejoins the free pool only once it has no button held, so the press
        // that released it cannot start a new join.
        for (int i = m_toAdd.Count - 1; i >= 0; --i)
        {
            if (!m_toAdd[i].AnyButton())
            {
                SetFree(m_toAdd[i]);
                m_toAdd.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// A pending dialog blocks this step while it exists and is either not yet shown or still has a
    /// widget. One lost profile is handled per dialog, and drop-in stays blocked until the player
    /// answers. Success binds the chosen input to the profile. Failure removes that player's seat
    /// and resets the game if no local seat remains.
    /// </summary>
    private void CheckReconnectInput()
    {
        if (m_reconnectDialog != null && (m_reconnectDialog.WasShowed == false || m_reconnectDialog.Widget != null))
            return;

        if (m_profilesWithoutInput.Count > 0)
        {
            IProfile lostProfile = m_profilesWithoutInput.Pop();
            CTypedFuture<IInput> future = CDialogsService.GetInstance().ShowSelectInputDialog(lostProfile, out m_reconnectDialog);
            BlockDropIn(true);

            future.OnCompletion = (r) =>

            {
                if (r.IsSuccess())
                {
                    lostProfile.SetRelatedInput(future.Value);
                    GetInstance().TakeInput(future.Value);
                    m_reconnectDialog = null;

                }
                else
                {

                    CGameController gameController = CGameController.GetInstance();
                    gameController.DeactivateSeat(gameController.GetSeatByProfile(lostProfile), EDeactivationReason.INPUT_DISCONNECTION, true);

                    if (!gameController.HasSomeoneLocalSeat())
                    {
                        gameController.ResetGame(true);
                    }
                }

                BlockDropIn(false);
            };
        }
    }

    /// <summary>
    /// The input is freed even when no active profile was using it. A matched profile is queued for
    /// the reconnect dialog.
    /// </summary>
    public void ChangeDisconnectedInput(IInput input)
    {
        IList<IProfile> actives = CProfileController.GetInstance().GetAllActiveProfiles();
        IProfile profile = actives.FirstOrDefault(pfl => pfl.GetRelatedInput().Equals(input));

        if (profile != null)
        {
            m_profilesWithoutInput.Push(profile);
        }

        SetFree(input);
    }

    /// <summary>
    /// m_allInputs is copied from the free list, so index 0 is the mouse/keyboard and indexes 1 to
    /// 3 are key joysticks 1 to 3. A stored mapping is applied only when both of its files exist
    /// and parse. A failure leaves that input's defaults. The final save then writes the current
    /// mappings for every input.
    /// </summary>
    public void Initialize()
    {
        if (m_initialized)
            return;
        m_initialized = true;

        if (Application.isEditor)
        {
            BlockDropIn(false);
        }

        IInput mouseKeyboard = CUnityInput.GetMouseKeyBoard();
        SetFree(mouseKeyboard);
        SetFree(CUnityInput.GetKeyJoystic(1));
        SetFree(CUnityInput.GetKeyJoystic(2));
        SetFree(CUnityInput.GetKeyJoystic(3));
        m_allInputs.AddRange(m_freeJoys);

        for (int i = 0; i < m_allInputs.Count; ++i)
        {
            try
            {                
                string menuFile = GetMenuFile(i);
                if (!File.Exists(menuFile))
                    continue;               

                CInputMapping menuMapping = new CInputMapping(menuFile);

                string gameplayFile = GetGameplayFile(i);
                if (!File.Exists(gameplayFile))
                    continue;

                CInputMapping gameplayMapping = new CInputMapping(GetGameplayFile(i));

                m_allInputs[i].SetGameplayMapping(gameplayMapping);
                m_allInputs[i].SetMenuMapping(menuMapping);
            }
            catch (Exception) { }
        }

        SerializeInputMapping();
    }

    public bool AnyButton()
    {
        foreach (var input in m_allInputs)
        {
            if (input.AnyButton())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The counter is clamped at zero, so an extra unblock cannot push it negative and cancel a
    /// later block.
    /// </summary>
    public void BlockDropIn(bool block = true)
    {
        if (block)
            m_dropInBlocked++;
        else
            m_dropInBlocked--;

        m_dropInBlocked = Mathf.Max(m_dropInBlocked, 0);
    }

    /// <summary>
    /// Drop-in is also blocked while profile selection is open, whatever the counter says.
    /// </summary>
    private bool Blocked
    {
        get
        {
            return m_dropInBlocked > 0 || CProfileSelectionController.IsOpen;
        }
    }

    /// <summary>
    /// The input is queued rather than freed at once. Update frees it after its buttons are
    /// released.
    /// </summary>
    public void GiveBackInput(IInput i)
    {
        if (i == null)
            return;
        m_toAdd.Add(i);
    }

    public void TakeInput(IInput i)
    {
        if (i == null)
            return;

        // Taking an input already in use is logged and ignored, so an input never has two owners.
        if (i.InUse)
        {
            Debug.LogError("Tentativa de pegar duas vezes o mesmo input. (" + m_allInputs.IndexOf(i) + ")");
            return;
        }

        SetInUse(i);
    }

    private void SetFree(IInput input)
    {
        if (input != null && !m_freeJoys.Contains(input))
        {
            m_freeJoys.Add(input);
            input.InUse = false;
        }
    }

    /// <summary>
    /// The input is removed from both the pending and the free lists, so a queued return is
    /// cancelled.
    /// </summary>
    private void SetInUse(IInput input)
    {
        m_toAdd.Remove(input);
        m_freeJoys.Remove(input);
        input.InUse = true;
    }

    public IList<IInput> GetAllInputs()
    {
        // Callers get a copy and cannot change the controller's list.
        return new List<IInput>(m_allInputs);
    }

    /// <summary>
    /// This returns the first mouse/keyboard input. With use set to true it is also marked in use,
    /// outside the normal join path.
    /// </summary>
    public IInput GetKeyboardInput(bool use)
    {
        IInput input = null;
        foreach (var i in m_allInputs)
        {
            if (i.isMouseKeyboard())
            {
                input = i;
                break;
            }
        }

        if (input != null && use)
        {
            SetInUse(input);
            Debug.LogWarning("Found Keyboard for DM");
        }

        return input;
    }

    public void LogInput(IInput inp)
    {
        CPartyController.CloseList();
        CGameController.GetInstance().PlayerJoined();
    }

    private string GetGameplayFile(int i)
    {
        return "Input-" + i + "-gameplay_.cfg";
    }

    private string GetMenuFile(int i)
    {
        return "Input-" + i + "-menu_.cfg";
    }
}
