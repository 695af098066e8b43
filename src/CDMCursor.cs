/*
 * Drives the dungeon master's hand cursor each frame. It casts the mouse ray first against the
 * card GUI layer and then against the floor. From the result it places and turns the hand,
 * highlights enemies, shows card tooltips and forwards clicks to the card system. A three-state
 * machine (idle, ready to cast, direction helping), set through PrepareCast, ShowDirectionHelper,
 * Cast and CancelCast, decides what a left or right click does. The shared CRTSSelector is given a
 * component-filtered candidate provider before each picking query, and SetDMActor must be called
 * before Update does anything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CDMCursor : CCriticalComponent
{
    /// <summary>
    /// World height of the floor, found once in Start; used to project the mouse ray when it hits
    /// no floor.
    /// </summary>
    private float m_tableY;

    public Renderer m_turnRend;
    public Renderer m_basicRend;
    public CDMHandAnimationEngine m_handAnimation;
    public CDMCursorEffectEngine m_handFX;
    public Vector3 m_handRotation;
    public Vector3 m_handCardRotation;

    public float m_tableCameraBias;
    public float m_tableForwardBias;
    public float m_tableUpBias;
    public float m_tableRightBias;
    public float m_cardCameraBias;
    public float m_cardForwardBias;
    public float m_cardUpBias;
    public float m_cardRightBias;
    /// <summary>
    /// Side length in screen pixels of the square GetClickRect builds around the cursor for
    /// picking.
    /// </summary>
    public float m_clickSize = 4f;
    public float m_cursorScaleOnCard = 0.6f;
    public float m_selectedCardScale = 1.05f;
    public CWidget m_tooltip;

    private CDMActor m_dmActor;
    /// <summary>
    /// Holds a layer index rather than a bit mask; Update shifts 1 by it to build the mask.
    /// </summary>
    private LayerMask m_cardLayer;
    private CDMCardView3D m_hoverCard;
    private CEnemyActor m_highlightedEnemy;
    private List<GameObject> m_blockAreas = new List<GameObject>();
    private CRTSSelector m_selector = new CRTSSelector();
    private ECursorState m_stateCursor;
    /// <summary>
    /// Starts true, but Awake calls Appear, so the cursor is visible from the start.
    /// </summary>
    private Boolean m_vanished = true;
    /// <summary>
    /// Set when the mouse ray misses the floor or a wall lies above the cursor; it blocks casting
    /// on click and makes SetColor use red.
    /// </summary>
    private bool m_outOfBounds = false;

    public enum ECursorState
    {
        IDLE,
        READY_TO_CAST,
        DIRECTION_HELPING
    }

    private void Awake()
    {
        Appear();
    }

	/// <summary>
	/// Runs as a coroutine. After setting the default provider and rotation it waits 0.15 s, then
	/// finds the floor height by casting down from 10 units above the origin, up to 30 units,
	/// against the floor layers. If nothing is hit, m_tableY keeps 0.
	/// </summary>
	private IEnumerator Start()
	{
        m_selector.SetSelectionCandidatesProvider(new SelectionCandidadtesProvider(BaseProvider));
		ResetRotation(true);
		m_cardLayer = LayerMask.NameToLayer("3D GUI");
		yield return new WaitForSeconds(0.15f);
		RaycastHit hit;
		if(Physics.Raycast(10 * Vector3.up, -Vector3.up, out hit, 30, CGameDirector.GetInstance().GetLayerRepository().GetFloorLayersValue()))
		{
            m_tableY = hit.point.y;
		}
	}

    public void Init()
	{}

    private void Update()
	{
		// Nothing happens until SetDMActor has supplied an actor with a GUI camera.
		if(m_dmActor == null || m_dmActor.m_dmGUICamera == null)
			return;
		
		if(m_vanished)
		{
			// While vanished, the transform only tracks the mouse position reported by the actor's
			// input device, and no picking or clicks are handled.
			transform.position = m_dmActor.GetMouseKeyboard().GetMousePosition(0);
			return;
		}
		
        bool onTheTable = false;
		RaycastHit hit;
        Camera camera = Camera.main;
        Vector3 worldPosition = transform.position;
		Vector3 screenPos3 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
        Ray onTableRay = camera.ScreenPointToRay(screenPos3);
        Ray cardGuiRay = m_dmActor.m_dmGUICamera.camera.ScreenPointToRay(screenPos3);

        // In direction-helping mode the card GUI is skipped, so the hand always stays on the
        // table; otherwise a hit on the 3D GUI layer means the mouse is over a card or button.
        if (IsDirectionHelping() || !Physics.Raycast(cardGuiRay, out hit, float.PositiveInfinity, 1 << m_cardLayer))
        {
			// A floor hit counts only if no wall lies between the current cursor position and a
			// point 200 units above it.
			if(Physics.Raycast(onTableRay, out hit, float.PositiveInfinity, CGameDirector.GetInstance().GetLayerRepository().GetFloorLayersValue())
				&& !CUnityUtils.WallsBetween(transform.position + Vector3.up * 200, transform.position))
			{
                onTheTable = true;
                worldPosition = hit.point;
				transform.localScale = Vector3.one;
				HoverCard(null);
                m_outOfBounds = false;
			}
			else
			{
                // Without a valid floor hit, the point is taken where the camera ray meets the
                // plane y = m_tableY, and the cursor is marked out of bounds so a click will not
                // cast.
                onTheTable = true;
				transform.localScale = Vector3.one;
				worldPosition = CLinearAlgebra.LineToHorizontalPlaneIntersection(camera.transform.position, onTableRay.direction, m_tableY);
                m_outOfBounds = true;
				HoverCard(null);
			}
        }
		else
		{
			CDMCardView3D cv = hit.collider.gameObject.GetComponent<CDMCardView3D>();
			onTheTable = false;
            worldPosition = hit.point;
			transform.localScale = Vector3.one * m_cursorScaleOnCard;
			if(Input.GetMouseButtonDown(0))
			{
				if(cv != null)
				{
					// A left click on a card goes to the card system, and a laugh button reacts
					// only when idle; in every case the enemy selection is cleared.
					m_dmActor.m_cardSystem.CardClicked(cv.GetDMCard());
				} 
				else if(IsIdle())
				{
					CLaughButton laugh = hit.collider.gameObject.GetComponent<CLaughButton>();
					if(laugh != null) 
					{
						laugh.Laugh();
						m_handAnimation.Click();
						m_handFX.OnClick();
					}
				}
				
				m_dmActor.SelectEnemy(null);
			}
			HoverCard(cv);
            m_outOfBounds = false;
		}
		
        if(onTheTable)
		{
			CEnemyActor clickedEnemy = null;
			// With an enemy already selected, clickedEnemy stays null, which clears the hover
			// highlight and makes an idle click deselect.
			if(!m_dmActor.HasEnemySelected())
			{
				clickedEnemy = GetClickedAliveEnemy();
			}
			
			HighlightEnemy(clickedEnemy);
			
    		if(Input.GetMouseButtonDown(0))
    		{
    		    // Ready-to-cast needs an in-bounds point, while direction helping sends the click
    		    // even out of bounds; an idle click selects the enemy under the cursor, or null.
    		    if((IsReadyToCast() && !m_outOfBounds) || IsDirectionHelping())
    		    {
    		        m_dmActor.m_cardSystem.MouseDown();
    		    }
    		    else if(IsIdle())
    		    {
    		        m_dmActor.SelectEnemy(clickedEnemy);
    		    }
    		}
		}
		else
		{
			HighlightEnemy(null);
		}

        // Right click cancels any pending cast, unselects the card and always clears the enemy
        // selection.
        if (Input.GetMouseButtonDown(1))
		{
		    if (IsReadyToCast() || IsDirectionHelping())
		    {
		        CancelCast();
		        m_dmActor.m_cardSystem.UnselectCard();
		    }
			m_dmActor.SelectEnemy(null);
		}
		
        if (IsDirectionHelping())
		{
			// While direction helping, the hand keeps its position and turns on the horizontal
			// plane toward the mouse point, ignoring points within 1 unit.
			Vector3 dir = worldPosition - transform.position;
	        if (dir.magnitude > 1)
	        {
	            dir.y = 0;
	            transform.forward = dir.normalized;
	        }
		}
        else
		{
			if(onTheTable)
			{
				// The offsets use the transform axes from before ResetRotation runs, plus a push
				// along the camera's view direction; the table and the cards use separate bias
				// sets.
				transform.position = worldPosition + transform.forward * m_tableForwardBias + transform.up * m_tableUpBias + transform.right * m_tableRightBias + camera.transform.forward * m_tableCameraBias;
			}
			else
			{
				transform.position = worldPosition + transform.forward * m_cardForwardBias + transform.up * m_cardUpBias + transform.right * m_cardRightBias + camera.transform.forward * m_cardCameraBias;
			}
	        ResetRotation(onTheTable);
	    }
	}

	public void SetDMActor(CDMActor p_actor)
    {
        m_dmActor = p_actor;
    }
	
	/// <summary>
	/// On the table the hand faces the main camera's forward flattened to horizontal, with world
	/// up; on a card it follows the GUI camera's axes. The Euler offset is multiplied on the left,
	/// so it is applied in world space after the look rotation.
	/// </summary>
	private void ResetRotation(Boolean p_onTheTable)
	{
		Vector3 forward, up;
		Quaternion xrot;
		if(p_onTheTable)
		{
			forward = Camera.main.transform.forward;
			forward.y = 0;
            forward.Normalize();
			up = Vector3.up;
			xrot = Quaternion.Euler(m_handRotation);
		}
		else
		{
			forward = m_dmActor.m_dmGUICamera.transform.forward;
			up = m_dmActor.m_dmGUICamera.transform.up;
			xrot = Quaternion.Euler(m_handCardRotation);
		}
        transform.rotation = xrot * Quaternion.LookRotation(forward, up);
	}
	
	private void HighlightEnemy(CEnemyActor p_enemy)
	{
		// The same enemy means there is nothing to change; mini-me breeders are never highlighted,
		// and the current highlight is left as it is.
		if(p_enemy == m_highlightedEnemy)
			return;
		
		if(p_enemy is CBreederMiniMeActor)
			return;
			
		if(m_highlightedEnemy != null)
		{
			// Uses the same colour and value as AddAura below, so the two calls pair.
			m_highlightedEnemy.m_effectEngine.RemoveAura(Color.magenta, 5);
		}

		// While a commander is alive, the previous aura is removed, but no new one is added and
		// the stored enemy is kept.
		if(m_dmActor.m_commanderSystem.HasCommanderAlive())
			return; 

		m_highlightedEnemy = p_enemy;
		if(p_enemy != null)
		{
			p_enemy.m_effectEngine.AddAura(Color.magenta, 5);
		}
	}
	
	private void HoverCard(CDMCardView3D card)
	{
		// Work is done only when the hovered card changes, so the tooltip is not faded in again
		// every frame.
		if(m_hoverCard == card)
			return;
		if(m_hoverCard != null)
		{
			m_hoverCard.SetHover(false);
			m_tooltip.Deactivate();
		}
		
		m_hoverCard = card;
		
		if(card != null)
		{
			m_tooltip.Activate();
		    // The tooltip area starts at the centre of the card's screen rectangle, computed from
		    // the bounds of its first child renderer as seen by the GUI camera.
		    Rect r = CRTSSelector.BoundsToScreenRect(m_hoverCard.GetComponentInChildren<Renderer>().bounds, m_dmActor.m_dmGUICamera.camera);
			m_tooltip.m_SetFullScreenIfNoParent = false;
			m_tooltip.PriorityFloat = -1000f;
			m_tooltip.FadeIn(1.1f);
			Vector2 tooltipScale = m_tooltip.GetScale();
			Rect area = new Rect(r.x + r.width/2, r.y + r.height/2, 20000, 20000);
			m_tooltip.SetArea(ref area);	
			
			// The label's text code is the card's spell name with "_HELP" appended.
			m_tooltip.GetComponentInChildren<CLabel>().TextCode = card.GetDMCard().m_spellName + "_HELP";
            card.SetHover(true);
		}
	}

    private void SetColor()
    {
        // The state colour is set first, then red overrides it when out of bounds or when the card
        // system reports the area as blocked.
        switch(m_stateCursor)
        {
            case ECursorState.IDLE:
                m_basicRend.material.color = Color.green;
                m_turnRend.material.color = Color.green;
                break;
            case ECursorState.READY_TO_CAST:
            case ECursorState.DIRECTION_HELPING:
                m_basicRend.material.color = Color.yellow;
                m_turnRend.material.color = Color.yellow;
                break;
        }

        if (IsOutOfBounds())
        {
            m_basicRend.material.color = Color.red;
            m_turnRend.material.color = Color.red;
        }
    }
	
	/// <summary>
	/// Each provider collects the colliders within 300 units of the cursor whose object has the
	/// given actor component; the selector then picks among them by screen rectangle.
	/// </summary>
	private List<GameObject> BaseProvider()
	{
		List<GameObject> candidates= new List<GameObject>();
		Collider[] closeGO = Physics.OverlapSphere(transform.position, 300);
		foreach(Collider go in closeGO)
		{
			if(go.GetComponent<CActor>() != null)
			{
				candidates.Add(go.gameObject);
			}
		}
		return candidates;
	}

	private List<GameObject> HeroProvider()
	{
		List<GameObject> candidates= new List<GameObject>();
		Collider[] closeGO = Physics.OverlapSphere(transform.position, 300);
		foreach(Collider go in closeGO)
		{
			if(go.GetComponent<CHeroActor>() != null)
			{
				candidates.Add(go.gameObject);
			}
		}
		return candidates;
	}

    private List<GameObject> EnemyProvider()
	{
		List<GameObject> candidates= new List<GameObject>();
		Collider[] closeGO = Physics.OverlapSphere(transform.position, 300);
		foreach(Collider go in closeGO)
		{
			if(go.GetComponent<CEnemyActor>() != null)
			{
				candidates.Add(go.gameObject);
			}
		}

		return candidates;
	}

    private List<GameObject> SpawnerProvider()
	{
		List<GameObject> candidates= new List<GameObject>();
		Collider[] closeGO = Physics.OverlapSphere(transform.position, 300);
		foreach(Collider go in closeGO)
		{
			if(go.GetComponent<CSpawnerActor>() != null)
			{
				candidates.Add(go.gameObject);
			}
		}

		return candidates;
	}

    /// <summary>
    /// Swaps in the hero provider and takes the nearest hit in the click rectangle; a dead hero
    /// gives null. When nothing is hit, the base provider is set back before returning null.
    /// </summary>
    public CHeroActor GetClickedAlivePlayer()
	{

        m_selector.SetSelectionCandidatesProvider(new SelectionCandidadtesProvider(HeroProvider));
        CRtsSelection sel = m_selector.GetNearestSelection(GetClickRect());
        if (sel != null && sel.m_col != null)
        {

            CHeroActor hero = sel.m_col.GetComponent<CHeroActor>();
            if (hero && !hero.IsDead())
            {
                return hero;
            }
            else
            {
                return null;
            }
        }
        m_selector.SetSelectionCandidatesProvider(new SelectionCandidadtesProvider(BaseProvider));
        return null;

	}

	public CEnemyActor GetClickedAliveEnemy()
	{

        m_selector.SetSelectionCandidatesProvider(new SelectionCandidadtesProvider(EnemyProvider));
        CRtsSelection sel = m_selector.GetNearestSelection(GetClickRect());
        if (sel != null && sel.m_col != null)
        {

            CEnemyActor enemy = sel.m_col.GetComponent<CEnemyActor>();
            // Dead enemies and mini-me breeders are not returned, matching HighlightEnemy.
            if (enemy && !enemy.IsDead() && !(enemy is CBreederMiniMeActor))
            {
                return enemy;
            }
            else
            {
                return null;
            }

        }
        m_selector.SetSelectionCandidatesProvider(new SelectionCandidadtesProvider(BaseProvider));
        return null;
	}
	
	/// <summary>
	/// Returns every live enemy the selector finds inside the click rectangle, possibly none, then
	/// sets the base provider back.
	/// </summary>
	public CEnemyActor [] GetAreaAliveEnemies(float radius)
	{
		m_selector.SetSelectionCandidatesProvider(new SelectionCandidadtesProvider(EnemyProvider));
		
		
		List<CRtsSelection> sels = m_selector.GetSelection(GetClickRect());
		
        List<CEnemyActor> found = new List<CEnemyActor>();
		if(sels != null && sels.Count > 0)
		{
			foreach(CRtsSelection sel in sels)
			{
				CEnemyActor enemy = sel.m_col.GetComponent<CEnemyActor>();
	            if (enemy && !enemy.IsDead())
	            {
	                found.Add(enemy);
	            }
			}
		}
		m_selector.SetSelectionCandidatesProvider(new SelectionCandidadtesProvider(BaseProvider));
        return found.ToArray();
	}

    public CSpawnerActor GetNearestSpawner()
    {
        m_selector.SetSelectionCandidatesProvider(new SelectionCandidadtesProvider(SpawnerProvider));
        CRtsSelection sel = m_selector.GetNearestSelection(GetClickRect());
        if (sel != null && sel.m_col != null)
        {

            CSpawnerActor spawn = sel.m_col.GetComponent<CSpawnerActor>();
            if (spawn && !spawn.IsDead())
            {
                return spawn;
            }
            else
            {
                return null;
            }

        }
        m_selector.SetSelectionCandidatesProvider(new SelectionCandidadtesProvider(BaseProvider));
        return null;
    }

    /// <summary>
    /// Screen points start at the bottom left, while this Rect is measured from the top, so y is
    /// flipped. Example: cursor at screen (100, 50), height 600 and m_clickSize 4 give Rect(98,
    /// 548, 4, 4).
    /// </summary>
    private Rect GetClickRect()
    {
        Vector2 pos = Camera.main.WorldToScreenPoint(transform.position);
        return new Rect(pos.x - m_clickSize/2, Screen.height - m_clickSize/2 - pos.y, m_clickSize, m_clickSize);
    }

	/// <summary>
	/// Swaps the basic hand for the turn renderer; from then on Update rotates the hand instead of
	/// moving it.
	/// </summary>
	public void ShowDirectionHelper()
	{
        m_basicRend.enabled = false;
        m_turnRend.enabled = true;
        m_stateCursor = ECursorState.DIRECTION_HELPING;
	}
	/// <summary>
	/// Renderers are left unchanged; only the state changes and the hand animation and effects
	/// start.
	/// </summary>
	public void PrepareCast()
	{
        m_stateCursor = ECursorState.READY_TO_CAST;
        m_handAnimation.StartCast();
        m_handFX.StartCast();
	}
	public void CancelCast()
	{
        m_basicRend.enabled = true;
        m_turnRend.enabled = false;
        m_handAnimation.CancelCast();
        m_handFX.CancelCast();
        m_stateCursor = ECursorState.IDLE;
	}
	/// <summary>
	/// Same reset as CancelCast, but plays the end-of-cast animation and effect.
	/// </summary>
	public void Cast()
	{
        m_basicRend.enabled = true;
        m_turnRend.enabled = false;
        m_handAnimation.EndCast();
        m_handFX.EndCast();
        m_stateCursor = ECursorState.IDLE;
	}
	
	public Boolean IsDirectionHelping()
	{
		return m_stateCursor == ECursorState.DIRECTION_HELPING;
	}
	public Boolean IsReadyToCast()
	{
		return m_stateCursor == ECursorState.READY_TO_CAST;
	}
	public Boolean IsIdle()
	{
		return m_stateCursor == ECursorState.IDLE;
	}
    public Boolean IsOutOfBounds()
    {
        return m_outOfBounds || m_dmActor.m_cardSystem.AreaBlocked();
    }
	
	/// <summary>
	/// Hides both renderers; until Appear, Update only follows the mouse.
	/// </summary>
	public void Vanish()
	{
		m_vanished = true;
		m_basicRend.enabled = false;
		m_turnRend.enabled = false;
	}
	public void Appear()
	{
		m_vanished = false;
		m_basicRend.enabled = true;
		m_turnRend.enabled = false;
	}
}
