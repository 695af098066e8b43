/*
 * Draws a scrollable list of game rooms as fixed-height rows, with columns for host, mode,
 * play-through, state, difficulty with challenge icons, slots and ping. Assigning CurrentRooms or
 * changing HideFull rebuilds m_showedRooms, the filtered list that selection, drawing and Length
 * all index. Mouse clicks and direction input move the selection, and each move sends an
 * area-exhibition event carrying the selected row's rect. A double-click on the already-selected
 * row, or a call to ConnectWithSelected, sends a CRoomConnectionRequestEvent for that room.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

//------------------------------------------------------------------
public class CServerListWidget : CWidget {
	
    public Vector2 m_roomSize = new Vector2(500,25);
    public EHorizontalAlign m_difficultyAlign = EHorizontalAlign.Center;
    public EHorizontalAlign m_challengesAlign = EHorizontalAlign.Center;
    // Graphic setup 
    public CLabelInstance m_label;
    public CPattern m_baseBkg;
    public CPattern m_dmBaseBkg;
    public CPattern m_mouseOverBkg;
    public CPattern m_selectionBkg;

    public CPattern m_challengeIcon;
    public float m_challengeScaleModifier = 1;
    public float m_difficultySpacing = 10;
    public float m_challengeSpacing = 10;

    //-------------
    List<IRoomWrap> m_allRooms = new List<IRoomWrap>();
    /// <summary>
    /// Indexes m_showedRooms, not m_allRooms. It is not reset when the list changes, which is why
    /// SelectedRoom checks the range.
    /// </summary>
    int m_selectedRoom = 0;
    List<IRoomWrap> m_showedRooms = new List<IRoomWrap>();
    /// <summary>
    /// Row index under the pointer, set in MouseOverCondition; -1 matches no row until the mouse is
    /// first seen.
    /// </summary>
    int m_mouseOver = -1;

    bool m_hideFull = false;

    // GUI auxiliar 
    Rect m_areaRoom = new Rect();
    Rect m_difficultyArea = new Rect();
    Vector2 m_challengeIconSize = new Vector2();

    public CButton m_btnHideFull;
    public CCheckBox m_checkbox;
    public CLabel m_counterLabel;
    //-------------
    //-------------
    public List<IRoomWrap> CurrentRooms
    {
        get { return m_allRooms; }
        // Replaces the list reference and reapplies the full-room filter right away.
        set {
            m_allRooms = value;
            UpdateShowedRooms();
        }
    }

    public bool HideFull
    {
        get { return m_hideFull; }
        set
        {
            // Refilters only on a real change, so setting the same value does no work.
            if (m_hideFull != value)
            {
                m_hideFull = value;
                UpdateShowedRooms();
            }
        }
    }


    //-------------

    public int Length { get { return m_showedRooms.Count; } }
    //-------------

    private void UpdateShowedRooms()
    {
        // When hiding full rooms a new filtered list is built; otherwise the shown list is the
        // same object as m_allRooms.
        if (m_hideFull)
            m_showedRooms = m_allRooms.Where(r => !(r.GetRoomInfo().IsFull())).ToList();
        else
            m_showedRooms = m_allRooms;
    }

    public IRoomWrap SelectedRoom
    {
        get
        {
            // Every path that changes m_selectedRoom keeps it at zero or above, so only the upper
            // bound needs checking. A stale index after the list shrinks returns null.
            if (m_showedRooms.Count > m_selectedRoom && m_selectedRoom < m_showedRooms.Count)
                return m_showedRooms[m_selectedRoom];
            else
                return null;
        }
    }
    //-------------

    protected override void AwakeMe()
    {
        base.AwakeMe();

        if (m_checkbox != null)
            m_checkbox.SetInfoProvider(() => HideFull);

        if (m_counterLabel != null)
            m_counterLabel.OnUpdate += () => m_counterLabel.TextCode = "RoomsCount<: " + Length;


        if (m_btnHideFull != null)
            m_btnHideFull.AddEventListener(this);

        // Keeps the shared row label's style and scale in step with the widget's own.
        OnGUIStyleSetted += (style) => m_label.SetStyle(style);
        OnLocalScaleChanged += (scl) => m_label.SetScale(scl);

        AddEventListener(this);
    }

    protected bool SelectRoom(Vector2 position)
    {
        // Converts the vertical offset into a row. For example, with 25-unit rows, ScaleY 1 and a
        // click 60 units below the top, 60/25 = 2.4 truncates to row 2.
        int selRoom = (int)((position.y - m_area.y) / (m_roomSize.y * ScaleY));

        if (selRoom >= 0 && selRoom < m_showedRooms.Count)
        {
            m_selectedRoom = selRoom;
            UpdateSelectionArea();
            return true;
        }
        return false;
    }

    private void UpdateSelectionArea()
    {
        // Selected row's rect. For example, with selection 3 and a row height of 25, it starts 75
        // units below m_area.y.
        Rect rect = new Rect(m_area.x, m_area.y + m_selectedRoom * m_roomSize.y * ScaleY, m_area.width, m_roomSize.y * ScaleY);

        SendEvent(new CAreaExibitionEvent(rect, this));
    }

    //-------------
    // Events 
    public override bool Direction(EWidgetDirections direction)
    {
        // UP and DOWN move one row. LEFT and RIGHT jump ten rows, but only when the whole jump
        // fits: with 15 rooms and selection 7, RIGHT does nothing because 17 is not below 15.
        switch (direction)
        {
            case EWidgetDirections.DOWN:
                if (m_selectedRoom + 1 < m_showedRooms.Count)
                {
                    m_selectedRoom++;
                    UpdateSelectionArea();
                    return true;
                }
                break;

            case EWidgetDirections.UP:

                if (m_selectedRoom - 1 >= 0)
                {
                    m_selectedRoom--;
                    UpdateSelectionArea();
                    return true;
                }
                break;
            case EWidgetDirections.LEFT:
                if (m_selectedRoom - 10 >= 0)
                {
                    m_selectedRoom = Mathf.Max(m_selectedRoom - 10, 0);
                    UpdateSelectionArea();
                    return true;
                }
                break;
            case EWidgetDirections.RIGHT:
                if (m_selectedRoom + 10 < m_showedRooms.Count)
                {
                    m_selectedRoom = Mathf.Min(m_selectedRoom + 10, m_showedRooms.Count - 1);
                    UpdateSelectionArea();
                    return true;
                }
                break;
        }
        // Reports the direction as handled even when the selection did not move.
        return true;
    }

    protected void CMouseClickEvent(CMouseClickEvent e)
    {
        if (e.Button != EMouseButton.LEFT_BUTTON)
            return;

        // The click is consumed whether or not it landed on a row.
        SelectRoom(e.MousePosition);

        e.Skip();
    }

    protected void CMouseDoubleClickEvent(CMouseDoubleClickEvent e)
    {
        if (e.Button != EMouseButton.LEFT_BUTTON)
            return;

        // The preceding single click has normally already selected the row, so the comparison
        // holds when both clicks hit the same row; a double-click on a different row only moves
        // the selection.
        int lastSelected = m_selectedRoom;

        if (SelectRoom(e.MousePosition) && lastSelected == m_selectedRoom)
        {
            ConnectWithSelected();
            e.Skip();
        }
    }

    public void ConnectWithSelected()
    {
        // Null when the list is empty or the index is out of range, and in that case no request is
        // sent.
        if (SelectedRoom != null)
        {
            SendEvent(new CRoomConnectionRequestEvent(this, SelectedRoom));
        }
    }


    //-------------
    // Basic Overrides 
    public override Vector2 MinimumArea()
    {
        // Height is rows times scaled row height. For example, 8 rooms of 25 units at ScaleY 1
        // give 200.
        m_size.y = m_roomSize.y * ScaleY * Length;
        m_size.x = m_roomSize.x * ScaleX;
        return m_size;
    }

    public override bool MouseOverCondition(Vector2 position)
    {
        // Accepts every position, so the hover index may fall outside the list; in that case no
        // row matches it while drawing.
        m_mouseOver = (int)((position.y - m_area.y) / (m_roomSize.y * ScaleY));

        return true;
    }
    //-------------
    public override void DrawMe(ref Rect area, ref Rect maskArea)
    {
        // area.y goes negative as the list scrolls. For example, area.y -60 with 25-unit rows
        // gives startIdx 2, and a 100-unit mask gives endIdx 6. The loop still stops at the last
        // shown room.
        int startIdx = (int)(-area.y / (m_roomSize.y * ScaleY));
        int endIdx = (int)((startIdx + maskArea.height / (m_roomSize.y * ScaleY)));

        float heightAdv = m_roomSize.y * ScaleY;

        // Starts the row rect at the top edge of the first visible row, not at the top of the
        // whole list.
        Rect rectAux = new Rect(
            area.x, 
            area.y + heightAdv * startIdx, 
            area.width, 
            heightAdv
        );

        for (int i = startIdx; i <= Mathf.Min(endIdx,m_showedRooms.Count-1); i++)
        {
            // Rooms in DM mode get their own background pattern.
            if (m_showedRooms[i].GetRoomInfo().GameMode == EPlayMode.DM_MODE)
            {
                m_dmBaseBkg.Draw(ref rectAux, ref m_scale, ref m_color);
            }
            else
            {
                m_baseBkg.Draw(ref rectAux, ref m_scale, ref m_color);
            }
            
            // The selection highlight appears only while the widget itself is selected. The hover
            // overlay is drawn after it, so it sits on top.
            if (IsSelected && i == m_selectedRoom)
            {
                m_selectionBkg.Draw(ref rectAux, ref m_scale, ref m_color);
            }

            if (i == m_mouseOver)
            {
                m_mouseOverBkg.Draw(ref rectAux, ref m_scale, ref m_color);
            }
            
            DrawRoom(ref rectAux, m_showedRooms[i]);
            
            // Advances to the next row by one scaled row height.
            rectAux.y += m_roomSize.y * ScaleY;
        }

    }


    public void DrawRoom(ref Rect area, IRoomWrap room)
    {
        CRoomInfo rInfo = room.GetRoomInfo();
        // Column widths are given in thousandths of the row width. For example, a 500-wide row
        // gives the host column 220*500/1000 = 110.
        float totalSize = 1000;

        m_areaRoom.x = area.x;
        m_areaRoom.y = area.y;
        m_areaRoom.height = area.height;
        //-----------------
        m_areaRoom.width = 220 * area.width / totalSize;
        m_label.Draw(ref m_areaRoom, rInfo.HostName);

        //-----------------
        m_areaRoom.x = m_areaRoom.xMax;
        m_areaRoom.width = 150 * area.width / totalSize;
        // The mode label is localised from a key built from the enum name plus a suffix.
        m_label.Draw(ref m_areaRoom, CRosettaStone.Interpret(rInfo.GameMode.ToString() + "_SERVERLIST"));

        //-----------------
        m_areaRoom.x = m_areaRoom.xMax;
        m_areaRoom.width = 210 * area.width / totalSize;
        m_label.Draw(ref m_areaRoom, CRosettaStone.Interpret(rInfo.PlayThru.ToString()));

        //-----------------
        m_areaRoom.x = m_areaRoom.xMax;
        m_areaRoom.width = 90 * area.width / totalSize;
        m_label.Draw(ref m_areaRoom, CRosettaStone.Interpret(rInfo.IsInGamePlay ? "SERVER_LIST_IN_GAME" : "SERVER_LIST_IN_LOBBY"));

        //-----------------
        m_areaRoom.x = m_areaRoom.xMax;
        m_areaRoom.width = 170 * area.width / totalSize;


        // Difficulty
        string difficultyString = CRosettaStone.Interpret(rInfo.GetDifficultData().ToString());
        int count = rInfo.Challenges;
        Vector2 txtSize = m_label.MinimumArea(difficultyString);

        // Works on a copy of the difficulty column so that m_areaRoom stays intact for the next
        // column's x.
        m_difficultyArea = m_areaRoom;

        float totalAreaWidth = txtSize.x;

        // Icon size comes from the pattern's base rect, scaled by the widget scale and the
        // modifier.
        m_challengeIconSize.x = m_challengeIcon.m_base.width * ScaleX * m_challengeScaleModifier;
        m_challengeIconSize.y = m_challengeIcon.m_base.height * ScaleY * m_challengeScaleModifier;

        // Reserving space for 3 challenges so they are aligned even when missing one.
        float reservedArea = m_challengeIconSize.x * 3 + 2 * m_challengeSpacing * ScaleX;
        // Width actually taken by the icons and the gaps between them. For example, with 20-wide
        // icons, spacing 10 and scale 1: two challenges use 50, while the reserved space is 80.
        float usedArea = m_challengeIconSize.x * count + (count - 1) * m_challengeSpacing * ScaleX;

        // The difficulty text gets the column width minus the icon block reserved at its right.
        m_difficultyArea.width -= reservedArea;

        if (count > 0)
            totalAreaWidth += usedArea + m_difficultySpacing * ScaleX;

        switch (m_difficultyAlign)
        {
            case EHorizontalAlign.Left:
                break;

            case EHorizontalAlign.Center:
                // Centres the text inside the width left after the reservation.
                m_difficultyArea.x += (m_difficultyArea.width - txtSize.x) / 2;
                break;

            case EHorizontalAlign.Right:
                m_difficultyArea.x = m_difficultyArea.xMax - txtSize.x;
                break;
        }

        // Narrows the area to the text size before drawing, so the label is not stretched.
        m_difficultyArea.width = txtSize.x;

        m_label.Draw(ref m_difficultyArea, difficultyString);
        if (count > 0)
        {
            // Set the content area (Reserving total area)
            m_difficultyArea.x = m_areaRoom.xMax - reservedArea;
            m_difficultyArea.y += (m_difficultyArea.height - m_challengeIconSize.y) / 2;
            m_difficultyArea.width = m_challengeIconSize.x;
            m_difficultyArea.height = m_challengeIconSize.y;

            switch (m_challengesAlign)
            {
                case EHorizontalAlign.Left:
                    break;

                case EHorizontalAlign.Center:
                    // Centres the used icons inside the reserved space. With the numbers above, it
                    // shifts right by (80-50)/2 = 15.
                    m_difficultyArea.x += (reservedArea - usedArea) / 2;
                    break;

                case EHorizontalAlign.Right:
                    m_difficultyArea.x = m_difficultyArea.xMax - usedArea;
                    break;
            }

            for (int i = 0; i < count; i++)
            {
                m_challengeIcon.Draw(ref m_difficultyArea, ref m_localScale, ref m_color);
                // Steps right by one icon width plus the scaled spacing for each icon.
                m_difficultyArea.x = m_difficultyArea.xMax + m_challengeSpacing * ScaleX;
            }
        }

        //-----------------
        m_areaRoom.x = m_areaRoom.xMax;
        m_areaRoom.width = 80 * area.width / totalSize;

        // DM-mode rooms add one to both counts. For example, 2/4 is shown as 3/5.
        int dmModAddition = rInfo.GameMode == EPlayMode.DM_MODE ? 1 : 0;

        m_label.Draw(ref m_areaRoom, (rInfo.FullSlots + dmModAddition) + "/" + (rInfo.MaxSlots + dmModAddition));
        
        //-----------------
        m_areaRoom.x = m_areaRoom.xMax;
        m_areaRoom.width = 100 * area.width / totalSize;
        // Ping is looked up by the host's IP through the shared ping service, and its text form is
        // drawn.
        IPing pingAux = CPingService.GetInstance().GetPing(room.GetHostIP());
        string pingString = pingAux.ToString();
        
        m_label.Draw(ref m_areaRoom, pingString);
    }
}


/// <summary>
/// Evento de tipo al utilizado cuando deseo de la conexión a una sala.
/// </summary>
public class CRoomConnectionRequestEvent : CEvent
{
    /// <summary>
    /// Carries the sending widget and the chosen room. Room can be set only here, so it stays fixed
    /// after construction.
    /// </summary>
    public CRoomConnectionRequestEvent(CWidget sender, IRoomWrap room) : base(sender)
    {
        this.Room = room;
    }

    //-------------

    public IRoomWrap Room { get; private set; }
}
