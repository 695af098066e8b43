/*
 * Keeps a keyboard-and-pad selection cursor over a widget tree: the cursor holds the path from its
 * root widget down to the selected widget and moves that path when directional input arrives. Each
 * frame Update gathers directions and button presses from the cursor's inputs through
 * CheckInteraction, then turns held directions into timed, repeating moves. A move first lets a
 * CForcedNavigation component or the widget's own Direction handler act. Otherwise it walks the
 * tree with NavigateTreeDown or NavigateTreeUp, which rebuild the path through GetFirstValidTrunk
 * or GetLastValidTrunk. Subclasses say which profiles and inputs feed the cursor.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

/// <summary>
/// Last direction fired on an axis; None means the next press fires at once instead of waiting for
/// the repeat delay.
/// </summary>
public enum EMenuAction
{
    None,
    Up,
    Down,
    Left,
    Right,
}

public abstract class CBaseInterfaceCursor : IInterfaceCursor
{
    /// <summary>
    /// Root of the tree this cursor navigates; every path in m_currentTrunk starts here.
    /// </summary>
    private CWidget m_navigable = null;
    /// <summary>
    /// Path from m_navigable down to the selected widget, each entry a child of the one before and
    /// active when added; the last entry is the selection, and an empty list means nothing is
    /// selected.
    /// </summary>
    private LinkedList<CWidget> m_currentTrunk = new LinkedList<CWidget>();

    public bool m_isCircular = false;
    public CPattern m_backgroundPattern = new CPattern(Color.green);
    public CPattern m_foregroundPattern = new CPattern(new Color(0, 0, 0, 0));
    /// <summary>
    /// Seconds a direction must stay held before it repeats; this shrinks toward
    /// m_percentageRemaining of itself as repeats add up, and m_times sets how many repeats that
    /// takes.
    /// </summary>
    public float m_repeatTime = 0.5f;
    public float m_percentageRemaining = 0.2f;
    public int m_times = 3;
    public float m_deadZone = 0.5f;
    /// <summary>
    /// Duration handed to Unselect when the cursor moves away from a widget.
    /// </summary>
    public float m_selectionTransitionTime = 0.2f;

    /// <summary>
    /// Mouse-and-keyboard input, read alone when the cursor has no inputs and otherwise paired with
    /// one of them in Update.
    /// </summary>
    private IInput m_keyinput;

    protected abstract IProfile[] Profiles { get; }
    public abstract bool CanChangeToInput(IInput input);
    public abstract bool SpecificIsConsistent();

    /// <summary>
    /// Announces the cursor with CNewCursorNavigableAreaEvent to each selectable widget the DFS
    /// reaches, then to the root, which gets it even when not selectable.
    /// </summary>
    public CBaseInterfaceCursor(CWidget navigable)
    {
        m_navigable = navigable;
        navigable.DoDFS<CWidget>(false, false, false, (CWidget w) =>
            {
                return true;
            }, (CWidget w) =>
                {
                    if (w.m_isSelectable == true)
                    {
                        w.SendEvent(new CNewCursorNavigableAreaEvent(w, this));
                    }
                    return null;
                });
        m_navigable.SendEvent(new CNewCursorNavigableAreaEvent(m_navigable, this));
        
        m_keyinput = CUnityInput.GetMouseKeyBoard();
    }

    public CWidget NavigableWidget
    {
        get
        {
            return m_navigable;
        }
    }
    public bool HasProfile(IProfile p)
    {
        return Profiles.Contains(p);
    }
    public bool HasInput(IInput p_input)
    {
        return Inputs.Contains(p_input);
    }
    /// <summary>
    /// Profile of the input that last pressed the default button, falling back to the first profile
    /// until one has.
    /// </summary>
    public virtual IProfile LastActionProfile
    {
        get
        {
            if (m_lastActionProfile == null)
                return Profiles[0];
            return m_lastActionProfile;
        }
    }

    /// <summary>
    /// Eases from initialValue to finalValue along the square of the clamped percentage, so most of
    /// the change comes late: from 0.5 to 0.1 at 0.5 gives 0.5 - 0.4 × 0.25 = 0.4.
    /// </summary>
    static float QuadraticInterpolation(float initialValue, float finalValue, float percentage)
    {
        float a = Mathf.Clamp01(percentage);
        return initialValue + (finalValue - initialValue) * (a * a);
    }

    /// <summary>
    /// Seconds the current vertical direction has been held since it last fired, and how many times
    /// it fired in a row; the X fields below do the same horizontally.
    /// </summary>
    private float m_accDirChangeY;
    private EMenuAction m_lastMenuYAction = EMenuAction.None;
    private int m_consecutiveY;

    private float m_accDirChangeX;
    private EMenuAction m_lastMenuXAction = EMenuAction.None;
    private int m_consecutiveX;

    public IProfile m_lastActionProfile = null;

    /// <summary>
    /// Directions asked for this frame, OR-ed over every input read and cleared at the start of
    /// each Update.
    /// </summary>
    private bool m_Up;
    private bool m_Down;
    private bool m_Left;
    private bool m_Right;

    /// <summary>
    /// The last node of the path, or null when the path is empty.
    /// </summary>
    public CWidget SelectedWidget
    {
        get
        {
            if (m_currentTrunk.Last != null)
            {
                return m_currentTrunk.Last.Value;
            }
            return null;
        }
    }

    public bool SelectionContains(CWidget widget)
    {
        foreach (CWidget w in m_currentTrunk)
        {
            if (w == widget)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Moves the selection to target, or to the first selectable widget inside it, and reports
    /// whether the new selection lies inside target. When target is null, inactive, not under the
    /// root or holds nothing selectable, the path ends empty, this returns false and the next
    /// Update picks the first selectable widget.
    /// </summary>
    public bool Select(CWidget target)
    {
        if (SelectedWidget != null)
        {
            SelectedWidget.Unselect();
        }
        Find(target);
        return (target != null) && target.ContainWidget(SelectedWidget);
    }

    private void Find(CWidget w)
    {
        m_currentTrunk.Clear();
        Find(w, m_navigable, m_currentTrunk);
    }

    /// <summary>
    /// Depth-first search from widget that appends each visited active widget to trunk and takes it
    /// back off unless a child search lengthened the path. Reaching find hands over to
    /// GetFirstValidTrunk, so the path ends on a selectable widget at or below it. Comparing
    /// trunk.Count with size is how success is detected at every level.
    /// </summary>
    private void Find(CWidget find, CWidget widget, LinkedList<CWidget> trunk)
    {
        if (!widget.m_isActive)
        {
            return;
        }
        trunk.AddLast(widget);
        int size = trunk.Count;
        widget.ForeachChild(true, false, false, delegate(CWidget w, int i)
        {
            if (w == find)
            {
                GetFirstValidTrunk(w, trunk);
            }
            else
            {
                Find(find, w, trunk);
            }
            if (trunk.Count > size)
            {
                return true;
            }
            return false;
        });

        if (trunk.Count > size)
        {
            return;
        }
        trunk.RemoveLast();
    }

    /// <summary>
    /// Drops the selection and rebuilds the path to the first selectable widget under the root;
    /// SelectLast below does the same through GetLastValidTrunk.
    /// </summary>
    private void SelectFirst()
    {
        if (SelectedWidget != null)
        {
            SelectedWidget.Unselect(m_selectionTransitionTime);
        }
        m_currentTrunk.Clear();
        GetFirstValidTrunk(m_navigable, m_currentTrunk);
    }

    private void SelectLast()
    {
        if (SelectedWidget != null)
        {
            SelectedWidget.Unselect(m_selectionTransitionTime);
        }
        m_currentTrunk.Clear();
        GetLastValidTrunk(m_navigable, m_currentTrunk);
    }

    /// <summary>
    /// Unselects before the path changes, since the tree walk selects the new widget itself.
    /// </summary>
    public void GoUp()
    {
        if (SelectedWidget != null)
        {
            SelectedWidget.Unselect(m_selectionTransitionTime);
        }
        NavigateTreeUp();
    }

    public void GoDown()
    {
        if (SelectedWidget != null)
        {
            SelectedWidget.Unselect(m_selectionTransitionTime);
        }
        NavigateTreeDown();
    }

    /// <summary>
    /// Basicamente consiste en sacar W=TE[i] de la cola, y buscar recursivamente !(W) y los hermanos del padre de w
    /// </summary>
    private void NavigateTreeDown()
    {
        // A path of one widget, or none, has no parent whose children could be searched, so
        // nothing moves.
        if (m_currentTrunk.Last == m_currentTrunk.First)
        {
            return;
        }
        // Copy of the path, put back if the search below leaves it empty.
        CWidget[] trunkBackup = new CWidget[m_currentTrunk.Count];
        m_currentTrunk.CopyTo(trunkBackup, 0);
        // Climbs one level per pass: it pops the current widget and searches its parent's children
        // after it for one that holds a selectable widget; if none does, the parent is popped
        // next. Example: with root > menu > button2 and button2 last in menu, the walk pops to
        // menu, finds nothing after button2, then searches root's children after menu.
        while (m_currentTrunk.Count > 1)
        {
            CWidget me = m_currentTrunk.Last.Value;
            m_currentTrunk.RemoveLast();
            int size = m_currentTrunk.Count;
            LinkedListNode<CWidget> parent = m_currentTrunk.Last;
            bool finded = false;
            // The callback ignores children until it meets me, then tries each later one with
            // GetFirstValidTrunk, which leaves the path unchanged on failure.
            parent.Value.ForeachChild(true, false, true, delegate(CWidget w, int i)
            {
                if (finded)
                {
                    GetFirstValidTrunk(w, m_currentTrunk);
                    if (m_currentTrunk.Count > size)
                    {
                        return true;
                    }
                }
                else if (w == me)
                {
                    finded = true;
                }
                return false;
            });
            if (m_currentTrunk.Count > size)
            {
                return;
            }
        }
        // Ran off the end at the root: a circular cursor wraps to the first selectable widget,
        // otherwise it settles on the last.
        if (m_currentTrunk.Count <= 1)
        {
            if (m_isCircular == true)
            {
                SelectFirst();
            }
            else
            {
                SelectLast();
            }
        }
        // Reached only when the whole tree has nothing selectable; the old path comes back so
        // SelectedWidget is not null, though no Select call is made on it.
        if (m_currentTrunk.Count == 0)
        {
            // Al menos restauro algo
            foreach (CWidget w in trunkBackup)
            {
                m_currentTrunk.AddLast(w);
            }
        }
    }

    /// <summary>
    /// Mirror of NavigateTreeDown with the second ForeachChild flag set and GetLastValidTrunk, and
    /// with the wrap ends swapped: circular goes to the last widget, non-circular stays on the
    /// first.
    /// </summary>
    private void NavigateTreeUp()
    {
        if (m_currentTrunk.Last == m_currentTrunk.First)
        {
            return;
        }
        CWidget[] trunkBackup = new CWidget[m_currentTrunk.Count];
        m_currentTrunk.CopyTo(trunkBackup, 0);
        while (m_currentTrunk.Count > 1)
        {
            CWidget me = m_currentTrunk.Last.Value;
            m_currentTrunk.RemoveLast();
            int size = m_currentTrunk.Count;
            LinkedListNode<CWidget> parent = m_currentTrunk.Last;
            bool finded = false;

            parent.Value.ForeachChild(true, true, true, delegate(CWidget w, int i)
            {
                if (finded)
                {
                    GetLastValidTrunk(w, m_currentTrunk);
                    if (m_currentTrunk.Count > size)
                    {
                        return true;
                    }
                }
                else if (w == me)
                {
                    finded = true;
                }
                return false;
            });
            if (m_currentTrunk.Count > size)
            {
                return;
            }
        }
        if (m_currentTrunk.Count <= 1)
        {
            if (m_isCircular == true)
            {
                SelectLast();
            }
            else
            {
                SelectFirst();
            }
        }
        if (m_currentTrunk.Count == 0)
        {
            // Al menos restauro algo
            foreach (CWidget w in trunkBackup)
            {
                m_currentTrunk.AddLast(w);
            }
        }
    }

    /// <summary>
    /// Appends widget to trunk and, if it is selectable, selects it and stops there. Otherwise it
    /// tries its children in turn and keeps widget in the path only if one of them added a
    /// selectable descendant. Inactive widgets and their subtrees are never entered, and on failure
    /// trunk is left as it was.
    /// </summary>
    private void GetFirstValidTrunk(CWidget widget, LinkedList<CWidget> trunk)
    {
        if (!widget.m_isActive)
        {
            return;
        }
        trunk.AddLast(widget);
        int size = trunk.Count;
        if (widget.m_isSelectable)
        {
            widget.Select(this);
            return;
        }
        widget.ForeachChild(true, false, true, delegate(CWidget w, int i)
        {
            GetFirstValidTrunk(w, trunk);
            if (trunk.Count > size)
            {
                return true;
            }
            return false;
        });

        if (trunk.Count > size)
        {
            return;
        }
        trunk.RemoveLast();
    }

    /// <summary>
    /// Same search as GetFirstValidTrunk with the second ForeachChild flag set, used by SelectLast
    /// and NavigateTreeUp.
    /// </summary>
    private void GetLastValidTrunk(CWidget widget, LinkedList<CWidget> trunk)
    {
        if (!widget.m_isActive)
        {
            return;
        }
        trunk.AddLast(widget);
        int size = trunk.Count;
        if (widget.m_isSelectable == true)
        {
            widget.Select(this);
            return;
        }
        widget.ForeachChild(true, true, true, delegate(CWidget w, int i)
        {
            GetLastValidTrunk(w, trunk);
            if (trunk.Count > size)
            {
                return true;
            }
            return false;
        });

        if (trunk.Count > size)
        {
            return;
        }
        trunk.RemoveLast();
    }

    /// <summary>
    /// The related input of each non-null profile, rebuilt on every access; Update reads it several
    /// times per frame.
    /// </summary>
    protected virtual IInput[] Inputs
    {
        get
        {
            return Profiles.Where(p => p != null).Select(p => p.GetRelatedInput()).ToArray();
        }
    }

    /// <summary>
    /// Only a cursor whose root is on the top layer reacts. A selection is ensured first so
    /// directions have a widget to start from.
    /// </summary>
    public void Update()
    {
        if (!CWidgetDrawer.IsOnTopLayer(m_navigable))
        {
            return;
        }
        if (SelectedWidget == null)
        {
            SelectFirst();
        }

        // Flags are rebuilt from scratch each frame, so a direction counts only while some input
        // holds it.
        m_Right = m_Left = m_Down = m_Up = false;
        if (Inputs.Length <= 0)
        {
            CheckInteraction(m_keyinput);
        }
        else
        {
            // With no profile inputs only mouse and keyboard are read; otherwise each input is
            // read only if no higher cursor claims it. Mouse and keyboard are read once a frame, so
            // one key press is one interaction: as an input of the cursor if one is, else paired
            // with the first input read.
            IInput keys = Inputs.Any(k => k != null && k.isMouseKeyboard()) ? null : m_keyinput;
            for (int i = Inputs.Length - 1; i >= 0; i--)
            {
                IInput input = Inputs[i];
                if (!CInterfaceCursorProvider.ICanUpdateInput(this, input))
                    continue;
                IInput mine = new CUnityInputPair(input, keys);
                keys = null;

                CheckInteraction(mine);
            }
        }

        // With exactly one of Up and Down held, the hold time grows; with neither or both, the
        // count and last action reset, so the next press fires immediately.
        if (m_Up ^ m_Down)
        {
            m_accDirChangeY += CCriticalTime.RealDeltaTime;
        }
        else
        {
            m_consecutiveY = 0;
            m_lastMenuYAction = EMenuAction.None;
        }

        CWidget updatedSelectedWidget = this.SelectedWidget;

        if (m_Up)
        {
            // Fires on the first frame of a new direction, then whenever the hold time passes the
            // repeat delay. That delay starts at m_repeatTime and drops to m_percentageRemaining ×
            // m_repeatTime once m_consecutiveY reaches m_times: with the defaults, 0.5 s, then 0.2
            // × 0.5 = 0.1 s after 3 moves.
            if (m_lastMenuYAction != EMenuAction.Up || m_accDirChangeY > QuadraticInterpolation(m_repeatTime, m_percentageRemaining * m_repeatTime, m_consecutiveY / m_times))
            {
                m_lastMenuYAction = EMenuAction.Up;
                m_accDirChangeY = 0;
                if (updatedSelectedWidget != null)
                {
                    // A CForcedNavigation on the widget replaces all other handling: its m_up
                    // target is selected if set, and nothing moves if it is null.
                    CForcedNavigation forcedNavigation = updatedSelectedWidget.GetComponent<CForcedNavigation>();
                    if (forcedNavigation == null)
                    {
                        // Direction returns false when the widget does not use the move itself;
                        // only then does the cursor leave it and walk the tree with
                        // NavigateTreeUp.
                        if (!updatedSelectedWidget.Direction(EWidgetDirections.UP))
                        {
                            updatedSelectedWidget.Unselect(m_selectionTransitionTime);
                            NavigateTreeUp();
                        }
                    }
                    else if (forcedNavigation.m_up != null)
                    {
                        Select(forcedNavigation.m_up);
                    }
                }
                // Counted even when nothing moved, so a held direction still speeds up.
                m_consecutiveY++;
            }
        }
        else if (m_Down)
        {
            // Same as Up, through m_down and NavigateTreeDown; Up wins when both are held.
            if (m_lastMenuYAction != EMenuAction.Down || m_accDirChangeY > QuadraticInterpolation(m_repeatTime, m_percentageRemaining * m_repeatTime, m_consecutiveY / m_times))
            {
                m_lastMenuYAction = EMenuAction.Down;
                m_accDirChangeY = 0;
                if (updatedSelectedWidget != null)
                {
                    CForcedNavigation forcedNavigation = updatedSelectedWidget.GetComponent<CForcedNavigation>();
                    if (forcedNavigation == null)
                    {
                        if (!updatedSelectedWidget.Direction(EWidgetDirections.DOWN))
                        {
                            this.SelectedWidget.Unselect(m_selectionTransitionTime);
                            NavigateTreeDown();
                        }
                    }
                    else if (forcedNavigation.m_down != null)
                    {
                        Select(forcedNavigation.m_down);
                    }
                }
                m_consecutiveY++;
            }
        }


        // Horizontal timing works like vertical, with its own counters.
        if (m_Left ^ m_Right)
        {
            m_accDirChangeX += CCriticalTime.RealDeltaTime;
        }
        else
        {
            m_consecutiveX = 0;
            m_lastMenuXAction = EMenuAction.None;
        }

        // Re-read because a vertical move this frame may have changed the selection.
        updatedSelectedWidget = this.SelectedWidget;

        // Both tests are taken before any state changes; Right wins when both directions qualify.
        bool performRight = m_lastMenuXAction != EMenuAction.Right  || m_accDirChangeX > QuadraticInterpolation(m_repeatTime,  m_percentageRemaining * m_repeatTime, m_consecutiveX / m_times);
        bool performLeft = m_lastMenuXAction != EMenuAction.Left || m_accDirChangeX >  QuadraticInterpolation(m_repeatTime, m_percentageRemaining * m_repeatTime, m_consecutiveX / m_times);

        if ((m_Right && performRight) ||
            (m_Left && performLeft))
        {
            // Reset and counted once for whichever side fires.
            m_accDirChangeX = 0;
            m_consecutiveX++;
            if (m_Right && performRight)
            {
                m_lastMenuXAction = EMenuAction.Right;
                if (updatedSelectedWidget != null)
                {
                    CForcedNavigation forcedNavigation = updatedSelectedWidget.GetComponent<CForcedNavigation>();
                    if (forcedNavigation == null)
                    {
                        // When the widget does not use the move, MENU_RIGHT is offered as an
                        // event, and the cursor steps on through NavigateTreeDown unless the event
                        // comes back skipped.
                        if (!updatedSelectedWidget.Direction(EWidgetDirections.RIGHT))
                        {
                            CInputInteractEvent action = new CInputInteractEvent(updatedSelectedWidget, EInputButtons.MENU_RIGHT, this);
                            updatedSelectedWidget.SendEvent(action);
                            if (!action.IsSkipped())
                            {
                                this.SelectedWidget.Unselect(m_selectionTransitionTime);
                                NavigateTreeDown();
                            }
                        }
                    }
                    else
                    {
                        if (forcedNavigation.m_right != null)
                        {
                            Select(forcedNavigation.m_right);
                        }
                    }
                }
                else if (NavigableWidget != null)
                {
                    // With nothing selected, the root receives the MENU_RIGHT event and no move is
                    // tried.
                    CInputInteractEvent action = new CInputInteractEvent(NavigableWidget, EInputButtons.MENU_RIGHT, this);
                    NavigableWidget.SendEvent(action);
                }
            }
            else if (m_Left && performLeft)
            {
                m_lastMenuXAction = EMenuAction.Left;
                if (updatedSelectedWidget != null)
                {
                    CForcedNavigation forcedNavigation = updatedSelectedWidget.GetComponent<CForcedNavigation>();
                    if (forcedNavigation == null)
                    {
                        // Same as Right, with MENU_LEFT and a step back through NavigateTreeUp.
                        if (!updatedSelectedWidget.Direction(EWidgetDirections.LEFT))
                        {
                            CInputInteractEvent action = new CInputInteractEvent(updatedSelectedWidget, EInputButtons.MENU_LEFT, this);
                            updatedSelectedWidget.SendEvent(action);
                            if (!action.IsSkipped())
                            {
                                updatedSelectedWidget.Unselect(m_selectionTransitionTime);
                                NavigateTreeUp();
                            }
                        }
                    }
                    else
                    {
                        if (forcedNavigation.m_left != null)
                        {
                            Select(forcedNavigation.m_left);
                        }
                    }
                }
                else if (NavigableWidget != null)
                {
                    CInputInteractEvent action = new CInputInteractEvent(NavigableWidget, EInputButtons.MENU_LEFT, this);
                    NavigableWidget.SendEvent(action);
                }
            }
        }
    }

    /// <summary>
    /// Reads one input into the direction flags and sends its button events to the selected widget,
    /// or to the root when nothing is selected.
    /// </summary>
    private void CheckInteraction(IInput input)
    {
        if (null != input)
        {
            // An axis beyond half travel counts as a direction, with negative y as up; flags are
            // OR-ed so any of several inputs can set them.
            m_Up |= input.GetAxis(EInputAxis.AXIS_1).y < -0.5f;
            m_Down |= input.GetAxis(EInputAxis.AXIS_1).y > 0.5f;
            m_Right |= input.GetAxis(EInputAxis.AXIS_1).x > 0.5f;
            m_Left |= input.GetAxis(EInputAxis.AXIS_1).x < -0.5f;

            // When DefaultIteract handles the default button's press, the same press is not also
            // sent as an interact event below.
            bool selectHadDefaultTrigger = false;
            // MENU_OK unless the selected widget names its own default button.
            EInputButtons DefaultBtn = EInputButtons.MENU_OK;
            if (SelectedWidget != null)
            {
                DefaultBtn = SelectedWidget.m_defaultInteractBtn;
            }

            if (input.GetButtonDown(DefaultBtn))
            {
                CWidget interacted = this.SelectedWidget;
                // Records which profile's input made the press, for LastActionProfile.
                foreach (var profile in Profiles)
                {
                    if (input.Equals(profile.GetRelatedInput()))
                    {
                        m_lastActionProfile = profile;
                        break;
                    }
                }
                if (interacted != null)
                {
                    selectHadDefaultTrigger = interacted.DefaultIteract(this);
                }
            }
            // Every button is checked on each call: a press this frame sends CInputInteractEvent,
            // and a button still held sends CInputHoldEvent instead.
            foreach (EInputButtons button in Enum.GetValues(typeof(EInputButtons)))
            {
                if (selectHadDefaultTrigger && button == DefaultBtn)
                    continue;
                if (input.GetButtonDown(button))
                {
                    CWidget interact = this.SelectedWidget;
                    if (interact == null)
                        interact = m_navigable;
                    if (interact != null)
                        interact.SendEvent(new CInputInteractEvent(interact, button, this));
                }
                else if (input.GetButtonValue(button))
                {
                    CWidget interact = this.SelectedWidget;
                    if (interact == null)
                        interact = m_navigable;
                    if (interact != null)
                        interact.SendEvent(new CInputHoldEvent(interact, button, this));
                }
            }
        }
    }

    /// <summary>
    /// The provider drops a cursor from its registry once this is false.
    /// </summary>
    public bool IsConsitent()
    {
        return NavigableWidget != null && SpecificIsConsistent();
    }

    public EHotKey HotKeysType
    {
        get
        {
            // PAD when any input is a connected device other than mouse and keyboard, KEY
            // otherwise.
            return Inputs.Any(i => !i.isMouseKeyboard() && i.IsConnected) ? EHotKey.PAD : EHotKey.KEY;
        }
    }
}
