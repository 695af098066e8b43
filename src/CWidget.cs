/*
 * Base class for a tree of immediate-mode GUI widgets, where each widget keeps a parent link and a
 * lazily sorted list of children, and parentless widgets register with CWidgetDrawer. Drawing
 * starts at BeginDraw, which seeds the static clip and color. Draw then recurses: it opens a GUI
 * group, rebuilds scale and offset through hook events, hands areas to children, and paints
 * background, selection, own content, children and foreground. Events bubble upward: SendEvent
 * delivers to this widget's receivers, by interface call or by reflection on method names built
 * from the event type and sender tag, and then to the parent. Mouse hit tests walk the tree
 * depth-first against the draw order. Update advances fades and the selection fade and refreshes
 * the sort priority.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Reflection;
using Action = System.Action;

/// <summary>
/// Subclasses customize through the virtual hooks (BeforeAwake, AwakeMe, StartMe, InnerUpdate,
/// DrawMe, MinimumArea, OverrideArea, OverrideChildsMask, BaseDefaultInteraction), which the base
/// class calls from Unity's Awake, Start and Update and from its own Draw recursion.
/// </summary>
public abstract class CWidget : CCriticalComponent, IComparable<CWidget>,IDebuggable,IScalable, IStylized {
	#region bla

	/// <summary>
	/// Per-child callback for ForeachChild; receives the child and its index in the child list and
	/// cannot stop the loop.
	/// </summary>
	public delegate void ForEachChildDelegate1( CWidget w, int pos );

	/// <summary>
	/// Per-child callback whose true return stops ForeachChild at that child.
	/// </summary>
	public delegate bool ForEachChildDelegate2( CWidget w, int pos );

	/// <summary>
	/// Style distances for SetStyle: NORMAL is a style set on the widget itself.
	/// </summary>
	public enum EDefaultState {
		NORMAL = 0
	}

	#region Variables

	#region Editor Exposed

	#region bla

	/// <summary>
	/// Changed through Activate and Deactivate so that OnActivation and OnDeactivation fire only on
	/// a real state change.
	/// </summary>
	[SerializeField]
	public bool m_isActive = true;

	public EWidgetTypeHint m_typeHint = EWidgetTypeHint.MENU;

	public bool m_SetFullScreenIfNoParent = true;

	/// <summary>
	/// Matched case-insensitively by FindTagged and ExecuteOnTagged; trimmed and appended to the
	/// event type name when looking up reflection handlers.
	/// </summary>
	public string m_tag = string.Empty;

	public EInputButtons m_defaultInteractBtn = EInputButtons.MENU_OK;

	/// <summary>
	/// When true, Select with a non-null cursor also runs DefaultIteract.
	/// </summary>
	public bool m_defaultInterectOnSelection = false;

	/// <summary>
	/// Targets of SendEvent, in delivery order; Start appends this GameObject's CEventListener
	/// components, and entries that do not implement IEventListener are dispatched by reflection.
	/// </summary>
	public List<object> m_eventReceivers = new List<object>();

	public EWidgetState m_state = EWidgetState.None;

	[SerializeField]
	private int m_priority = 0;
	/// <summary>
	/// Sort key read by CompareTo; it holds a whole number because the setter truncates through
	/// m_priority.
	/// </summary>
	private float m_priorityFloat = 0;
	/// <summary>
	/// Result of applying m_scaleFunction to the scale given to SetScale; it stays zero until a
	/// parent or caller sets it.
	/// </summary>
	protected Vector2 m_scale = new Vector2( 0, 0 );
	/// <summary>
	/// When false, the parent's ChildsArea skips this widget, so it adds nothing to the parent's
	/// measured size.
	/// </summary>
	public bool m_sizeMatter = true;

	private CWidget m_parent;

	protected Rect m_area;
	/// <summary>
	/// Set by MeasureArea to the larger of MinimumArea and the children's measured area, per axis.
	/// </summary>
	public Vector2 m_size;

	/// <summary>
	/// Component-wise maximum of the measured sizes of the active, size-mattering children; valid
	/// while m_measureChildsCached is set.
	/// </summary>
	private Vector2 m_childsSize;

	/// <summary>
	/// Suppresses BeginDraw without touching activity, so events and input state are unaffected.
	/// </summary>
	public bool m_forceHide = false;
	/// <summary>
	/// Added to the area position in CalculateOffset after scaling by m_realScale.
	/// </summary>
	public Vector2 m_offset;

	/// <summary>
	/// Progress of the selection fade; Update advances it up to m_selectionTransitionTime and
	/// clears m_isSelected on reaching it.
	/// </summary>
	private float m_accSelectionTime = 0;
	private bool m_isSelected = false;
	public CPattern m_backgroud = new CPattern();
	public CPattern m_foregroud = new CPattern();
	public CPattern m_backgroundOnSelected = new CPattern();
	public CPattern m_foregroundOnSelected = new CPattern();
	private float m_selectionTransitionTime = 1f;

	/// <summary>
	/// Color used by the selection patterns; Update rebuilds it from m_color every frame.
	/// </summary>
	protected Color m_selectionColor = new Color( 1, 1, 1, 0 );
	public EColorInfluence m_colorInfluence = EColorInfluence.Multiply;
	protected Color m_color = new Color( 1, 1, 1, 1 );
	/// <summary>
	/// Target color: fades write its alpha, BeginDraw copies it into m_color for the widget drawn
	/// first, and SetParentColor combines it with the parent's color for children.
	/// </summary>
	public Color m_desiredColor = new Color( 1, 1, 1, 1 );

	/// <summary>
	/// When false, SetParentColor ignores the parent's color and uses m_desiredColor as is.
	/// </summary>
	public bool m_parentsColorInfluenceMe = true;

	protected float m_animFadeIn = 1f;
	protected float m_animFadeOut = 0f;

	/// <summary>
	/// Children in priority-then-name order once sorted; destroyed entries can remain until the
	/// next Sort prunes them.
	/// </summary>
	private List<CWidget> m_childs = new List<CWidget>();

	/// <summary>
	/// Starts at int.MaxValue / 2, so any real style distance wins and the +1 passed to children
	/// cannot overflow.
	/// </summary>
	private int m_styleDistance = int.MaxValue / 2;

	public EScaleFunction m_scaleFunction = EScaleFunction.None;
	/// <summary>
	/// When true, children receive this widget's final local scale; otherwise they receive the raw
	/// scale this widget was given.
	/// </summary>
	public bool m_propagateScaleToChildren = false;
	public bool m_debugMode = false;

	/// <summary>
	/// Maps fade-in progress from 0 to 1 onto alpha; the fade-out curve below does the same for
	/// fading out.
	/// </summary>
	public AnimationCurve m_fadeInAnimFade = AnimationCurve.EaseInOut( 0f, 0f, 1f, 1f );
	public AnimationCurve m_fadeOutAnimFade = AnimationCurve.EaseInOut( 0f, 1f, 1f, 0f );

	public bool m_isSelectable = false;
	protected bool m_fadeOut = false;
	protected bool m_fadeIn = false;
	private float m_fadingTime = 0;
	private float m_actualFadeTime = 0;
	/// <summary>
	/// When true, DrawMe runs after the children, so this widget's own content is painted over
	/// them.
	/// </summary>
	public bool m_drawChildsFirst = false;

	/// <summary>
	/// Draws children from last to first; mouse hit tests iterate the opposite way, so the child
	/// painted last is tested first.
	/// </summary>
	public bool m_reverseDrawOrder = false;

	protected GUIStyle m_guiStyle;

	private bool m_needSort = false;
	/// <summary>
	/// Name used by CompareTo; read from the GameObject once and updated only by SetName, so
	/// renaming the GameObject directly does not change the sort order.
	/// </summary>
	private string m_cachedName = null;

	/// <summary>
	/// m_scale times m_scaleModifier; m_localScale multiplies this further by m_localScaleModifier.
	/// </summary>
	protected Vector2 m_realScale = Vector2.one;
	protected Vector2 m_localScale = Vector2.zero;
	/// <summary>
	/// Raw scale last handed to SetScale, forwarded to children when m_propagateScaleToChildren is
	/// false.
	/// </summary>
	protected Vector2 m_passedScale = Vector2.zero;
	protected Rect m_selectionArea = new Rect();

	/// <summary>
	/// Clip rect shared by the whole draw pass; BeginDraw resets it, each nested Draw shifts it by
	/// its mask and undoes the shift, and the patterns receive it when drawing.
	/// </summary>
	public static Rect CURRENT_CLIP = new Rect( 0, 0, 1920, 1080 );

	private Rect m_childsMaskArea;

	/// <summary>
	/// When true, children are grouped and clipped to this widget's area; otherwise they use the
	/// incoming mask moved to the group origin.
	/// </summary>
	public bool m_maskChilds = false;

	public static Vector2 MAX_VECTOR = new Vector2( Single.MaxValue, Single.MaxValue );

	/// <summary>
	/// Lets MouseOverDFS return this widget when no child claims the point, even without a
	/// MouseOverCondition hit.
	/// </summary>
	public bool m_wantMouse = false;

	[HideInInspector]
	public Vector2 m_scaleModifier = Vector2.one;
	[HideInInspector]
	public Vector2 m_localScaleModifier = Vector2.one;

	[HideInInspector]
	public Vector2 m_offsetModifier = Vector2.zero;

	private CWidgetScaleModifer m_scaleMod = null;
	private bool m_enabled = true;

	public bool IsSelected {
		get { return m_isSelected; }
		set { m_isSelected = value; }
	}

	public Rect Area {
		get { return m_area; }
	}

	public int ChildsCount {
		get { return m_childs.Count; }
	}
	public int ActiveChildsCount
	{
		get { return m_childs.Count( w => w.m_isActive ); }
	}
	public float ScaleX {
		get { return m_localScale.x; }
	}

	public float ScaleY {
		get { return m_localScale.y; }
	}

	/// <summary>
	/// Returns the local scale (real scale times the local modifier), not m_realScale; AddChild
	/// passes this value to new children.
	/// </summary>
	public Vector2 RealScale {
		get { return m_localScale; }
	}

	/// <summary>
	/// Walks up through the parents and is false as soon as any widget on the path, including this
	/// one, is inactive.
	/// </summary>
	public bool IsRealActive {
		get {
			CWidget f = this;
			while ( f != null ) {
				if ( !f.IsActive ) {
					return false;
				}
				f = f.Parent;
			}
			return true;
		}
	}
	public float PriorityFloat
	{
		get
		{
			return m_priorityFloat;
		}
		// Truncates the value to int and stores it in both fields. A change asks the parent to
		// resort its children, or asks CWidgetDrawer to resort when there is no parent. Example:
		// assigning 2.7 stores 2 and 2.0.
		set
		{
			if ( m_priorityFloat != value ) {				
				m_priority = (int)value;
				m_priorityFloat = m_priority;

				if ( Parent == null ) {
					CWidgetDrawer.NeedSort();
				} else {
					Parent.NeedSort();
				}
			}
		}
	}

	public void Execute( Action<CWidget> action )
	{
	}

	/// <summary>
	/// Finds the CWidgetScaleModifer on this GameObject or adds one, and caches it for later calls.
	/// </summary>
	public CWidgetScaleModifer ScaleModifier {
		get {
			if ( m_scaleMod == null ) {
				m_scaleMod = GetComponent<CWidgetScaleModifer>();
				if ( m_scaleMod == null ) {
					m_scaleMod = gameObject.AddComponent<CWidgetScaleModifer>();					
				}
			}
			return m_scaleMod;
		}
	}

	#endregion

	#endregion

	#region Events

	/// <summary>
	/// Extra hit predicate used by MouseOverDFS; it is a plain field, so assigning it replaces the
	/// previous predicate rather than adding to it.
	/// </summary>
	public Func<Vector2, bool> OnMouseOverCheckup = ( v ) => { return false; };

	public Action OnSelection = () => { };

	public event Action OnUnselection = () => { };

	public event Action<float> OnFadeIn = ( time ) => { };

	public event Action<float> OnFadeOut = ( time ) => { };

	/// <summary>
	/// Raised in Draw after the scale modifiers are reset to one, so handlers can set
	/// m_scaleModifier and m_localScaleModifier for this frame.
	/// </summary>
	public event Action BeforeUpdateScale = () => { };

	/// <summary>
	/// Raised in Draw after m_offsetModifier is reset to zero, before the offset is applied.
	/// </summary>
	public event Action BeforeUpdateOffset = () => { };

	/// <summary>
	/// Raised once the area, scale and child areas are computed, before anything is painted.
	/// </summary>
	public event Action<CWidget> BeforeDraw = ( widget ) => { };

	public event Action OnChildrenSorted = () => { };

	public event Action<CWidget> OnChildAdded = ( child ) => { };

	public event Action<CWidget> OnChildRemoved = ( child ) => { };

	public event Action OnActivation = () => { };

	public event Action OnDeactivation = () => { };

	public event Action OnUpdate = () => { };

	public event Action<GUIStyle> OnGUIStyleSetted = ( style ) => { };

	/// <summary>
	/// Raised on every UpdateAndPropagateScale, which runs on every Draw, whether or not the scale
	/// changed.
	/// </summary>
	public event Action<Vector2> OnLocalScaleChanged = ( scale ) => { };

	public event Action OnDefaultInteraction = () => { };
	#endregion

	#endregion

	#region unityMethods

	/// <summary>
	/// Gates ExecuteOnValidState: actions queued before Start run at the end of Start.
	/// </summary>
	private bool m_hasStarted = false;
	/// <summary>
	/// Set by ChildsArea and cleared at the end of each Draw, so children are measured at most once
	/// per draw pass.
	/// </summary>
	private bool m_measureChildsCached = false;

	/// <summary>
	/// Created once in Awake and reused by ChildsArea, CalculateAreas and Draw, so the per-frame
	/// ForeachChild calls do not build a new delegate each time.
	/// </summary>
	private ForEachChildDelegate1 m_childsArea_ForeachChild;
	private ForEachChildDelegate1 m_calculateAreas_ForeachChild;
	private ForEachChildDelegate1 m_draw_ForeachChild;

	/// <summary>
	/// Detaches the widget from its parent first, so the parent's list and OnChildRemoved stay
	/// consistent; with destroyGo false only the component is destroyed.
	/// </summary>
	public static void DestroyWidget( CWidget w, bool destroyGo = true ) {
		if ( w != null ) {
			if ( w.Parent != null ) {
				w.Parent.RemoveChild( w );
			}
			if ( destroyGo ) {
				Destroy( w.gameObject );
			} else {
				UnityEngine.Object.Destroy( w );
			}
		}
	}

	/// <summary>
	/// Takes the style only when distance is strictly smaller than the current one, then offers
	/// distance + 1 to the children. Example: a root set at 0 gives children 1 and grandchildren 2;
	/// a child that already has its own style at 0 ignores the inherited 1, and an equal distance
	/// never replaces a style.
	/// </summary>
	public void SetStyle( int distance, GUIStyle style ) {
		if ( distance < m_styleDistance ) {
			m_guiStyle = style;
			OnGUIStyleSetted( m_guiStyle );
			m_styleDistance = distance;
			for ( int i = 0; i < m_childs.Count; i++ ) {
				// Unity's bool conversion skips children that have been destroyed.
				if ( m_childs[i] ) {
					m_childs[i].SetStyle( m_styleDistance + 1, m_guiStyle );
				}
			}
		}
	}

	public GUIStyle GetStyle() {
		return m_guiStyle;
	}

	/// <summary>
	/// Only stores the values; they take effect at the next UpdateAndPropagateScale. Example with
	/// (2, 0.5): Average gives 1.25, Geometric 1, Max 2, Min 0.5, and None keeps (2, 0.5).
	/// </summary>
	public void SetScale( Vector2 scale ) {
		m_passedScale = scale;
		switch ( m_scaleFunction ) {
			case EScaleFunction.None:
				m_scale = scale;
				break;
			case EScaleFunction.Average:
				m_scale.x = m_scale.y = ( scale.x + scale.y ) / 2f;
				break;
			case EScaleFunction.Geometric:
				m_scale.x = m_scale.y = Mathf.Sqrt( scale.x * scale.y );
				break;
			case EScaleFunction.Max:
				m_scale.x = m_scale.y = Mathf.Max( scale.x, scale.y );
				break;
			case EScaleFunction.Min:
				m_scale.x = m_scale.y = Mathf.Min( scale.x, scale.y );
				break;
			case EScaleFunction.X:
				m_scale.x = m_scale.y = scale.x;
				break;
			case EScaleFunction.Y:
				m_scale.x = m_scale.y = scale.y;
				break;
		}
	}

	public void SetScale( float scale ) {
		SetScale( new Vector2( scale, scale ) );
	}

	public Vector2 GetScale() {
		return m_realScale;
	}

	/// <summary>
	/// Example: m_scale (2,2), m_scaleModifier (1,0.5) and m_localScaleModifier (1.5,1) give real
	/// (2,1) and local (3,1). Children only receive SetScale here; their own values are recomputed
	/// when they draw.
	/// </summary>
	public virtual void UpdateAndPropagateScale() {
		m_realScale.x = m_scale.x * m_scaleModifier.x;
		m_realScale.y = m_scale.y * m_scaleModifier.y;
		m_localScale.x = m_realScale.x * m_localScaleModifier.x;
		m_localScale.y = m_realScale.y * m_localScaleModifier.y;
		OnLocalScaleChanged( m_localScale );

		for ( int i = 0; i < m_childs.Count; i++ ) {
			m_childs[i].SetScale( ( m_propagateScaleToChildren ) ? m_localScale : m_passedScale );
		}
	}

	public CWidget Parent {
		get {
			return m_parent;
		}
		// Clearing the parent registers the widget with CWidgetDrawer as a root, unless it is
		// already registered.
		set {
			this.m_parent = value;
			if ( this.m_parent == null && CWidgetDrawer.Contains( this ) == false ) {
				CWidgetDrawer.AddReference( this );
			}
		}
	}

	public bool IsActive {
		get {
			return m_isActive;
		}
	}
	public bool Enabled
	{
		get
		{
			return m_enabled;
		}
		// Pushes the new value to every child recursively, active or not; this is separate from
		// MonoBehaviour.enabled, and CanMouseOver checks both.
		set
		{
			m_enabled = value;
			this.ForeachChild(false, false, false, new ForEachChildDelegate1((w, i) =>
			{
				w.Enabled = this.m_enabled;
			}));
		}
	}
	public bool IsFading {
		get {
			return m_fadeIn || m_fadeOut;
		}
	}

	/// <summary>
	/// Builds a path of names from the root; it uses "/" where the widget parent is also the
	/// transform parent and ":/" where the two hierarchies differ, and prefixes the root with the
	/// current game state.
	/// </summary>
	public string DebugHierachy() {			
		if ( m_parent != null ) {
			string separator = ( ( transform.parent != null && transform.parent == m_parent.transform ) ? "/" : ":/" );								
			return this.m_parent.DebugHierachy() + separator + name;
		}
		return CGameState.ActualState + "://" + name;
	}

	public void SetActivity( bool active ) {
		if ( active ) {
			Activate();
		} else {
			Deactivate();
		}
	}

	public virtual void Activate() {
		if ( !m_isActive ) {
			OnActivation();
		}
		m_isActive = true;
	}

	public virtual void Deactivate() {
		if ( m_isActive ) {
			OnDeactivation();
		}
		m_isActive = false;
	}

	/// <summary>
	/// Activates this widget before its descendants, while Deactivate(true) deactivates the
	/// descendants first, so activation events run top-down and deactivation events bottom-up.
	/// </summary>
	public void Activate( bool recursive ) {
		Activate();
		if ( recursive ) {
			this.ForeachChild( false, false, false, delegate( CWidget w, int i ) {
				w.Activate( recursive );
			} );
		}
	}

	public void Deactivate( bool recursive ) {
		if ( recursive ) {
			this.ForeachChild( false, false, false, delegate( CWidget w, int i ) {
				w.Deactivate( recursive );
			} );
		}
		Deactivate();
	}

	/// <summary>
	/// Returns the direct index of w, or else the index of the direct child whose subtree contains
	/// w, or -1. Sorting first makes the index match the sorted order.
	/// </summary>
	public int HasChild( CWidget w ) {
		SortIfNeeded();

		int i = m_childs.IndexOf( w );
		if ( i >= 0 ) {
			return i;
		}

		this.ForeachChild( false, false, false, delegate( CWidget child, int pos ) {
			if ( child.ContainWidget( w ) ) {
				i = pos;
			}
			return ( i >= 0 );
		} );
		return i;
	}

	/// <summary>
	/// The sort runs before the bounds check, so an index refers to the sorted order and is checked
	/// against the count left once destroyed children are pruned.
	/// </summary>
	public CWidget GetChild( int i ) {
		SortIfNeeded();
		if ( i < 0 || i >= m_childs.Count ) {
			return null;
		}
		return m_childs[i];
	}

	/// <summary>
	/// Walks backwards so each removal does not shift the entries still to be visited; the object
	/// is captured before RemoveChild drops it from the list.
	/// </summary>
	public void ClearChilds( bool destroyGameObject ) {
		for ( int i = m_childs.Count - 1; i >= 0; i-- ) {
			UnityEngine.Object o;
			if ( destroyGameObject ) {
				o = m_childs[i].gameObject;
			} else {
				o = m_childs[i];
			}
			RemoveChild( m_childs[i] );
			if ( destroyGameObject ) {
				Destroy( o );
			} else {
				Destroy( o );
			}
		}
	}

	/// <summary>
	/// Uses the first CWidget found on go or its descendants; when there is none, nothing is added
	/// and null is returned.
	/// </summary>
	public CWidget AddChild( GameObject go ) {
		CWidget w = go.GetComponentInChildren<CWidget>();
		if ( w != null ) {
			AddChild( w );
		}
		return w;
	}

	public void AddChild( CWidget w ) {
		AddChild( w, true );
	}

	/// <summary>
	/// A repeated add is ignored; a widget with another parent is detached first. The child
	/// inherits style at distance + 1 and this widget's local scale, and the list is only marked
	/// for sorting. RegisterMyChildren passes false because those widgets are already transform
	/// children.
	/// </summary>
	public void AddChild( CWidget w, bool parentTransform ) {
		if ( m_childs.Contains( w ) ) {
			return;
		}

		if ( w.Parent != null ) {
			w.Parent.RemoveChild( w );
		}

		m_childs.Add( w );
		w.SetStyle( m_styleDistance + 1, m_guiStyle );
		w.SetScale( RealScale );
		w.Parent = this;
		if ( parentTransform ) {
			w.transform.parent = this.transform;
		}
		NeedSort();
		OnChildAdded( w );
	}

	public void RemoveChild( CWidget w ) {
		RemoveChild( w, false );
	}

	/// <summary>
	/// The GameObject is destroyed when destroyChild is true, whether or not w was in the list.
	/// </summary>
	public void RemoveChild( CWidget w, bool destroyChild ) {
		if ( m_childs.Remove( w ) ) {
			w.Parent = null;
			OnChildRemoved( w );
		}
		if ( destroyChild ) {
			Destroy( w.gameObject );
		}
	}

	/// <summary>
	/// The index refers to the current list order, which is not resorted first.
	/// </summary>
	public void DestroyChild( int id ) {
		if ( id >= 0 && id < m_childs.Count ) {
			DestroyChild( m_childs[id] );
		}
	}

	public void DestroyChild( CWidget w ) {
		if ( m_childs.Contains( w ) ) {
			RemoveChild( w );
			Destroy( w.gameObject );
		}
	}

	/// <summary>
	/// Indexes the live list with the end fixed before the loop, so the callback must not remove
	/// children. The index passed on is the position in the list, and inactive children are skipped
	/// only when p_onlyActives is set.
	/// </summary>
	public void ForeachChild( bool p_needSorted, bool p_reverse, bool p_onlyActives, ForEachChildDelegate1 p_act ) {
		bool noVerifyActive = !p_onlyActives;
		if ( p_needSorted ) {
			SortIfNeeded();
		}

		int initial;
		int end;
		int step;
		if ( p_reverse ) {
			initial = m_childs.Count - 1;
			end = -1;
			step = -1;
		} else {
			initial = 0;
			end = m_childs.Count;
			step = 1;
		}

		for ( int i = initial; i != end; i += step ) {
			CWidget w = m_childs[i];
			if ( noVerifyActive || w.IsActive ) {
				p_act( w, i );
			}
		}
	}

	public void ForeachChild( bool needSorted, bool reverse, bool onlyActives, ForEachChildDelegate2 func ) {
		ForeachChild( needSorted, reverse, onlyActives, 0, m_childs.Count, func );
	}

	/// <summary>
	/// Clamps the range to the list. Example: with 5 children, initial 1 and count 10, forward
	/// visits 1 to 4 and reverse visits 4 down to 1.
	/// </summary>
	public void ForeachChild( bool p_needSorted, bool p_reverse, bool p_onlyActives, int p_initial, int p_count, ForEachChildDelegate2 p_func ) {
		bool noVerifyActive = !p_onlyActives;
		if ( p_needSorted ) {
			SortIfNeeded();
		}

		int initial;
		int end;
		int step;

		int realEnd = Mathf.Min( p_initial + p_count, m_childs.Count );
		if ( p_reverse ) {
			initial = realEnd - 1;
			end = p_initial - 1;
			step = -1;
		} else {
			initial = p_initial;
			end = realEnd;
			step = 1;
		}

		for ( int i = initial; i != end; i += step ) {
			CWidget w = m_childs[i];
			if ( noVerifyActive || w.IsActive ) {
				if ( p_func( w, i ) ) {
					break;
				}
			}
		}
	}

	public void NeedSort() {
		m_needSort = true;
	}

	/// <summary>
	/// Prunes destroyed children (Unity null) before sorting, so CompareTo never meets them.
	/// </summary>
	void Sort() {
		m_childs.RemoveAll( x => x == null );
		m_childs.Sort();
	}

	/// <summary>
	/// Sorts now without clearing the pending flag or raising OnChildrenSorted.
	/// </summary>
	public void _forceSort() {
		Sort();
	}

	/// <summary>
	/// Returns true only when a sort actually ran; OnChildrenSorted fires only then.
	/// </summary>
	public bool SortIfNeeded() {
		if ( !m_needSort ) {
			return false;
		}
		Sort();
		m_needSort = false;
		OnChildrenSorted();
		return true;
	}

	public void ExecuteOnTagged( string tag, Action<CWidget> act ) {
		ExecuteOnTagged<CWidget>(tag, act);
	}

	/// <summary>
	/// Pre-order, this widget first and inactive children included; tags compare after lowercasing
	/// both sides.
	/// </summary>
	public void ExecuteOnTagged<T>( string tag, Action<T> act ) where T : CWidget {
		if ( this is T && m_tag.ToLower().Equals( tag.ToLower() ) ) {
			act( (T)this );
		}
		this.ForeachChild( false, false, false, delegate( CWidget w, int i ) {
			w.ExecuteOnTagged<T>( tag, act );
		} );
	}


	/// <summary>
	/// Runs act on this widget and on every descendant of type T, pre-order, whether active or not.
	/// </summary>
	public void ExecuteOn<T>(Action<T> act) where T : CWidget {
		if (this is T) {
			act((T)this);
		}
		this.ForeachChild(false, false, false, delegate(CWidget w, int i) {
			w.ExecuteOn<T>(act);
		});
	}



	public CWidget FindTagged( string tag ) {
		return FindTagged<CWidget>( tag );
	}

	public CWidget FindTagged( string tag, bool onlyActive ) {
		return FindTagged<CWidget>( tag, onlyActive );
	}

	public T FindTagged<T>( string tag ) where T : CWidget {
		return FindTagged<T>( tag, false );
	}

	public T FindTagged<T>( string tag, bool onlyActive ) where T : CWidget {
		return Find<T>( onlyActive, w => w.m_tag.ToLower().Equals( tag.ToLower() ) );
	}

	public CWidget Find( Func<CWidget, bool> predicate ) {
		return Find<CWidget>( predicate );
	}

	public CWidget Find( bool onlyActive, Func<CWidget, bool> predicate ) {
		return Find<CWidget>( onlyActive, predicate );
	}

	public T Find<T>( Func<T, bool> predicate ) where T : CWidget {
		return Find<T>( false, predicate );
	}

	/// <summary>
	/// Pre-order search that returns the first match. onlyActive filters only the children, so this
	/// widget is tested even when it is inactive.
	/// </summary>
	public T Find<T>( bool onlyActive, Func<T, bool> predicate ) where T : CWidget {
		if ( this is T && predicate( (T)this ) ) {
			return (T)this;
		}
		T wfinded = null;
		this.ForeachChild( false, false, onlyActive, delegate( CWidget w, int i ) {
			wfinded = w.Find<T>( onlyActive, predicate );
			return ( wfinded != null );
		} );
		return wfinded;
	}

	/// <summary>
	/// True when widget is this one or any descendant, inactive ones included.
	/// </summary>
	public bool ContainWidget( CWidget widget ) {
		if ( widget == this ) {
			return true;
		}
		bool childsContains = false;
		this.ForeachChild( false, false, false, delegate( CWidget w, int id ) {
			childsContains = w.ContainWidget( widget );
			return childsContains;
		} );

		return childsContains;
	}

	#endregion

	#region Debug

	public void SetDebugMode( bool debug ){
		m_debugMode = debug;
	}

	#endregion

	#region Uso

	protected virtual void BeforeAwake(){		
	}

	protected virtual void AwakeMe(){		
	}

	/// <summary>
	/// Priority is set first and RegisterMyChildren adopts transform children before AwakeMe, so
	/// subclasses see their children there. The cached delegates are built last, so measuring or
	/// drawing must wait until after Awake.
	/// </summary>
	public void Awake() {
		UpdatePriority();
		BeforeAwake();
		RegisterMyChildren();
		AwakeMe();

		m_childsArea_ForeachChild = new ForEachChildDelegate1( ChildsArea_ForeachChild );
		m_calculateAreas_ForeachChild = new ForEachChildDelegate1( CalculateAreas_ForeachChild );
		m_draw_ForeachChild = new ForEachChildDelegate1( Draw_ForeachChild );
	}

	/// <summary>
	/// Adopts CWidget components on direct transform children only, skipping this widget, its own
	/// parent and any already in the list; destroyed entries are pruned first.
	/// </summary>
	public void RegisterMyChildren() {
		m_childs.RemoveAll( x => x == null );
		foreach(Transform trans in this.transform ){
			CWidget widget = trans.GetComponent<CWidget>();
			if ( widget != null && widget.Parent != this && Parent != widget && widget != this && m_childs.Contains( widget ) == false ) {
				AddChild( widget, false );
			}
		}
	}

	private List<Action<CWidget>> m_actionsBeforeStart = new List<Action<CWidget>>();

	/// <summary>
	/// Runs act at once after Start, otherwise queues it until the end of Start.
	/// </summary>
	public void ExecuteOnValidState( Action<CWidget> act ) {
		if ( m_hasStarted ) {
			act( this );
		} else {
			m_actionsBeforeStart.Add( act );
		}
	}

	protected virtual void StartMe(){
	}

	/// <summary>
	/// Starts with the selection timer full, so no selection fade runs at startup.
	/// </summary>
	public void Start() {
		m_accSelectionTime = m_selectionTransitionTime;

		m_eventReceivers.AddRange( GetComponents<CEventListener>() );
		
		StartMe();

		CWidgetDrawer.AddReference( this );
		m_hasStarted = true;
		
		foreach ( var action in m_actionsBeforeStart ) {
			action( this );
		}
		m_actionsBeforeStart.Clear();
	}

	public bool m_playMouseOverOnSelection = true;

	#endregion

	#region Methods

	/// <summary>
	/// Instantiates the next screen and binds the profile to its cursor map when both exist, then
	/// fades out and destroys the current widget's GameObject; the two screens coexist during the
	/// fade.
	/// </summary>
	public static GameObject Change( CWidget m_myWidget, GameObject nextScreen, float transitionTime, IProfile profile) {
		GameObject nScreen = (GameObject)GameObject.Instantiate( nextScreen );
		CUniqueProfileCursorMap cursorMap = nScreen.GetComponentInChildren<CUniqueProfileCursorMap>();
		if ( cursorMap != null && profile != null ) {
			cursorMap.SetProfile( profile );
		}
		m_myWidget.FadeOutAndDestroy( transitionTime );
		return nScreen;
	}

	#region Event

	/// <summary>
	/// Tries three handler names in order. Example for an event of type CSelectedWidgetEvent from a
	/// sender tagged "Button3": CSelectedWidgetEvent, then CSelectedWidgetEvent_Button3, then
	/// CSelectedWidgetEvent_Button with number 3. Returns true when a handler ran or the event is
	/// skipped.
	/// </summary>
	public static bool ReflectionEventHandlers( IEvent e, object o ) {
		if ( ReflectionEventHandlers( e, o, e.GetType().Name, 0 ) ) {
			return true;
		}

		string methodNameExp = e.GetType().Name + "_" + e.GetSender().m_tag.Trim();
		if ( ReflectionEventHandlers( e, o, methodNameExp, 0 ) ) {
			return true;
		}

		Match m = Regex.Match( methodNameExp, @"(\d+)$" );

		int number = 0;
		if ( m != null && m.Success ) {
			// Group 0 is the whole match, which is only the trailing digits because of the
			// pattern.
			string snumber = m.Groups[0].ToString();
			number = int.Parse( snumber );

			string methodName = methodNameExp.Substring( 0, methodNameExp.Length - snumber.Length );
			return ReflectionEventHandlers( e, o, methodName, number );
		}

		return false;
	}

	/// <summary>
	/// A skipped event counts as handled. Instance methods of any visibility are looked up by name,
	/// and more than one match is logged and refused. Zero, one or two parameters receive nothing,
	/// the event, or the event and number; any other count returns false.
	/// </summary>
	private static bool ReflectionEventHandlers( IEvent e, object o, string methodName, int number ) {
		if ( e.IsSkipped() ) {
			return true;
		}
		Type type = o.GetType();


		var members = type.GetMember(methodName, MemberTypes.Method, BindingFlags.Instance|BindingFlags.FlattenHierarchy|BindingFlags.NonPublic|BindingFlags.Public);
		if(members.Length > 1){
			Debug.LogError("Dois métodos chamados " + methodName + " foram criados na classe " + type.Name + ". Não posso repassar esse evento para o estado!");
			return false;
		}

		if(members.Length <= 0){
			return false;
		}
		var member = members[0]; 
		MethodInfo mInfo = (MethodInfo)member;

		var param = mInfo.GetParameters();
		switch ( param.Length ) {
			case 0:
				mInfo.Invoke( o, new object[0] );
				return true;
			case 1:
				mInfo.Invoke( o, new object[] { e } );
				return true;
			case 2:
				mInfo.Invoke( o, new object[] { e, number } );
				return true;
		}
		return false;
	}

	public void AddEventListener( object o ) {
		if ( !m_eventReceivers.Contains( o ) ) {
			m_eventReceivers.Add( o );
		}
	}

	public void RemoveEventListener( object o ) {
		m_eventReceivers.Remove( o );
	}

	/// <summary>
	/// Returns at once if either the sender or this widget is disabled or inactive. Otherwise it
	/// delivers to the receivers in order and then bubbles to the parent, which applies the same
	/// check. A skip seen among the receivers stops both delivery and bubbling.
	/// </summary>
	public virtual void SendEvent( IEvent e ) {
		if ( !e.GetSender().Enabled || !e.GetSender().IsActive || !Enabled || !IsActive ) {
			return;
		}
		for ( int i = 0; i < m_eventReceivers.Count; i++ ) {
			object o = m_eventReceivers[i];
			if ( e.IsSkipped() ) {
				return;
			}

			if ( o is IEventListener ) {
				( (IEventListener)o ).HandleEvent( e );
			} else {
				ReflectionEventHandlers( e, o );
			}
		}

		if ( Parent != null ) {
			Parent.SendEvent( e );
		}
	}

	#endregion

	#region Geometry

	public Vector2 GetSize() {
		return this.m_size;
	}

	/// <summary>
	/// Example: m_offset (10,0), m_offsetModifier (2,0) and m_realScale (1.5,1) move the rect 18
	/// right.
	/// </summary>
	protected void CalculateOffset( ref Rect rect ) {
		rect.x += ( m_offsetModifier.x + m_offset.x ) * m_realScale.x;
		rect.y += ( m_offsetModifier.y + m_offset.y ) * m_realScale.y;
	}

	protected virtual void OverrideArea( ref Rect area ) {
	}

	protected virtual void OverrideChildsMask( ref Rect maskArea ) {
	}

	/// <summary>
	/// The base MinimumArea is ChildsArea, so by default the size equals the children's extent;
	/// subclasses raise it through MinimumArea.
	/// </summary>
	public Vector2 MeasureArea() {
		this.m_size = MinimumArea();

		Vector2 childsArea = ChildsArea();

		this.m_size.x = Mathf.Max( this.m_size.x, childsArea.x );
		this.m_size.y = Mathf.Max( this.m_size.y, childsArea.y );

		return this.m_size;
	}

	/// <summary>
	/// Example: active children measuring (100,20) and (50,40) give (100,40); the result is reused
	/// until Draw clears the cache.
	/// </summary>
	public Vector2 ChildsArea() {
		if ( !m_measureChildsCached ) {
			m_childsSize = Vector2.zero;
			this.ForeachChild( false, false, true, m_childsArea_ForeachChild );
			m_measureChildsCached = true;
		}
		return m_childsSize;
	}

	private void ChildsArea_ForeachChild( CWidget w, int i ) {
		if ( w.m_sizeMatter ) {
			m_childsSize = Vector2.Max( w.MeasureArea(), m_childsSize );
		}
	}

	/// <summary>
	/// By default every active child gets this widget's area; subclasses override to lay children
	/// out.
	/// </summary>
	public virtual void CalculateAreas() {
		this.ForeachChild( false, false, true, m_calculateAreas_ForeachChild );
	}

	private void CalculateAreas_ForeachChild( CWidget w, int i ) {
		w.SetArea( ref this.m_area );
	}

	public virtual Vector2 MinimumArea() {
		return ChildsArea();
	}

	#endregion

	#region Color

	/// <summary>
	/// With influence on, the blend is left to CUnityUtils.SetColor using m_colorInfluence;
	/// otherwise m_color becomes the desired color.
	/// </summary>
	public void SetParentColor( ref Color color ) {
		if ( m_parentsColorInfluenceMe ) {
			CUnityUtils.SetColor( ref m_colorInfluence, ref m_desiredColor, ref color, ref m_color );
		} else {
			m_color.a = m_desiredColor.a;
			m_color.r = m_desiredColor.r;
			m_color.g = m_desiredColor.g;
			m_color.b = m_desiredColor.b;
		}
	}

	#endregion

	#region Input

	/// <summary>
	/// Time of the last DrawMe in the draw-before-children path, starting far in the past.
	/// </summary>
	private float m_lastDrawCall = ( -99999f );

	public bool m_selectionOnMouseOver = true;

	protected void PlaySound( EInterfaceSound sound ) {
		// Plays the mapped interface sound only if DrawMe ran within the last 0.05 seconds and the
		// sound is not NONE.
		if ( ( Time.time - .05f ) < m_lastDrawCall && sound != EInterfaceSound.NONE ) {
			CFMODManager.PlayEvent( CFxManager.K_INTERFACE_SOUNDS[sound] );
		}
	}

	/// <summary>
	/// Seleciona o widget através de software, sem cursor e sem sonzinho
	/// </summary>
	public void DummySelect() {
		// Sets the selection timer to full, so Update runs no selection fade.
		if ( !m_isSelected ) {
			m_isSelected = true;
			m_accSelectionTime = m_selectionTransitionTime;
		}
	}

	public bool m_useCursorBkgAndForeg = true;

	/// <summary>
	/// Seleciona o widget, toca sonzinho de mouse over e repassa o evento pro estado
	/// </summary>
	/// <param name="cursor">Cursor.</param>
	public void Select( IInterfaceCursor cursor ) {
		// The sound and the selection events are sent only when the widget was not already
		// selected; with a null cursor the method stops after marking it selected.
		if ( !m_isSelected ) {
			if ( m_playMouseOverOnSelection ) {
				PlaySound( EInterfaceSound.MOUSE_OVER );
			}
			SendEvent( new CSelectedWidgetEvent( this ) );
			SendEvent( new CAreaExibitionEvent( m_area, this ) );			
		} 
		DummySelect(); 
		
		if ( cursor == null ) {
			return;
		}				
		
		if ( m_useCursorBkgAndForeg ) {
			m_backgroundOnSelected = new CPattern( Color.blue );
			m_foregroundOnSelected = new CPattern( Color.clear );
		}
		m_accSelectionTime = m_selectionTransitionTime;
		
		if ( m_defaultInterectOnSelection ) {
			DefaultIteract( cursor );
		}
		OnSelection();
	}

	private void WidgetDebug( string s ) {
		Debug.Log( s );
	}

	/// <summary>
	/// Unselects the actual widget.
	/// </summary>
	public void Unselect() {
		// Resets the timer to zero, which starts the Update fade in which the selection alpha
		// falls from m_color.a to zero.
		if ( m_isSelected ) {
			SendEvent( new CUnselectedWidgetEvent( this ) );
			m_isSelected = false;
			m_accSelectionTime = 0;
			OnUnselection();
		}
	}

	public void Unselect( float time ) {
		// The new duration persists and applies to later selection transitions too.
		m_selectionTransitionTime = time;
		Unselect();
	}

	/// <summary>
	/// É chamado quando um botão é pressionado sobre esse widget pela primeira vez. Esse evento obtém os eventos de clique do botão devidamente anexados à ele.
	/// </summary>
	/// <returns><c>true</c>, if interaction was defaulted, <c>false</c> otherwise.</returns>
	/// <param name="cursor">Cursor.</param>
	protected virtual bool BaseDefaultInteraction( IInterfaceCursor cursor ) {
		return false;
	}

	/// <summary>
	/// Dispara o evento de OnDefaultInteraction, caso retorne verdadeiro.
	/// </summary>
	/// <param name="cursor">Cursor.</param>
	public bool DefaultIteract( IInterfaceCursor cursor ) {
		if ( BaseDefaultInteraction( cursor ) ) {
			OnDefaultInteraction();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns true when some receiver skipped, and so consumed, the navigation event.
	/// </summary>
	public virtual bool Direction( EWidgetDirections direction ) {
		CWidgetNavigationEvent evt = new CWidgetNavigationEvent( this, direction );
		SendEvent( evt );
		return evt.IsSkipped();
	}

	public bool WantMouseClick() {
		return m_wantMouse;
	}
	public virtual void MouseOut() {
		SendEvent(new CMouseOutEvent(this) );
	}
	public virtual void MouseIn(Vector2 position) {		
		SendEvent(new CMouseInEvent(this));
		// Selects through the related cursor only for a selectable widget that selects on mouse
		// over and is not already selected.
		if (m_isSelectable && m_selectionOnMouseOver && !IsSelected) {
			IInterfaceCursor cursor = CInterfaceCursorProvider.GetRelatedCursor(this);
			if (cursor != null) {
				cursor.Select(this);
			}
		}
	}
	public virtual void MouseOver(Vector2 position) {
	}

	public virtual bool MouseOverCondition(Vector2 position) {
		return false;
	}

	/// <summary>
	/// Checks m_isActive, MonoBehaviour enabled, the widget's Enabled and whether the point lies in
	/// m_area as it stands after the last Draw.
	/// </summary>
	private bool CanMouseOver( Vector2 position ){
		return m_isActive && enabled && Enabled && m_area.Contains( position );
	}

	/// <summary>
	/// Tests the sorted active children against the draw order, recursively, so the deepest widget
	/// painted last wins; otherwise this widget answers only if some mouse condition or m_wantMouse
	/// accepts the point.
	/// </summary>
	public CWidget MouseOverDFS( Vector2 position ){
		if ( CanMouseOver( position ) ) {
			CWidget widgetOver = null;
			this.ForeachChild( true, !m_reverseDrawOrder, true, delegate( CWidget w, int i ) {
				widgetOver = w.MouseOverDFS( position );
				return ( widgetOver != null );
			} );
			
			if ( widgetOver != null ) {
				return widgetOver;
			} else if (MouseOverCondition(position) || OnMouseOverCheckup(position) || m_wantMouse) {
				return this;
			}
		}
		return null;
	}
	#endregion

	#region Animation

	/// <summary>
	/// Fades in, then through CallAsync clears both fade flags after fadeInTime and schedules
	/// FadeOut after stayTime.
	/// </summary>
	public void Show( float fadeInTime, float stayTime, float fadeOutTime ) {
		FadeIn( fadeInTime );
		this.CallAsync( fadeInTime, new AsyncOp( delegate {
			m_fadeOut = false;
			m_fadeIn = false;
			this.CallAsync( stayTime, new AsyncOp( delegate {
				FadeOut( fadeOutTime );
			} ) );
		} ) );
	}

	/// <summary>
	/// FadeOutAndDestroy does not raise OnFadeOut; only this overload does.
	/// </summary>
	public void FadeOut( float time ) {
		OnFadeOut( time );
		StartCoroutine( FadeOutCoroutine( time, false ) );
	}

	public void FadeOutAndDestroy( float time ) {
		StartCoroutine( FadeOutCoroutine( time, true ) );
	}

	/// <summary>
	/// Each frame, progress is the elapsed time over time, clamped to 0..1, and alpha comes from
	/// the fade-out curve. Example: time 0.5 reaches 0.5 after 0.25 seconds. Clearing m_fadeOut, as
	/// FadeIn does, ends the coroutine at its next step.
	/// </summary>
	public IEnumerator FadeOutCoroutine( float time, bool destroy ) {
		float accTime = 0f;
		m_fadeOut = true;
		while ( true ) {
			if ( m_fadeOut ) {
				accTime += CCriticalTime.RealDeltaTime;
				m_animFadeOut = Mathf.Clamp01( accTime / time );
				m_desiredColor.a = m_fadeOutAnimFade.Evaluate( m_animFadeOut );
				if ( m_animFadeOut >= 1.0f ) {
					if ( destroy ) {
						UnityEngine.Object.Destroy( this.gameObject );
					} else {
						m_fadeOut = false;
						Deactivate();
					}
					break;
				}
			} else {
				break;
			}
			yield return null;
		}

		yield break;
	}

	/// <summary>
	/// Activates first, and clearing m_fadeOut makes a running fade-out coroutine stop;
	/// CalculateFade in Update drives the fade itself.
	/// </summary>
	public void FadeIn( float time ) {
		Activate();
		m_fadeIn = true;
		m_fadeOut = false;
		m_fadingTime = time;
		m_actualFadeTime = 0f;
		m_animFadeOut = 0f;
		this.OnFadeIn( time );
	}

	/// <summary>
	/// Example: m_fadingTime 2 gives progress 0.25 after 0.5 seconds; passing the time clamps
	/// progress to 1 and ends the fade.
	/// </summary>
	private void CalculateFade() {
		if ( m_fadeIn ) {
			m_actualFadeTime += CCriticalTime.RealDeltaTime;
			if ( m_actualFadeTime > m_fadingTime ) {
				m_actualFadeTime = m_fadingTime;
				m_fadeIn = false;
				m_animFadeIn = 1.0f;
			} else {
				m_animFadeIn = m_actualFadeTime / m_fadingTime;
			}
			m_desiredColor.a = m_fadeInAnimFade.Evaluate( m_animFadeIn );
		}
	}

	#endregion

	#region Update

	public virtual void InnerUpdate(){
	}

	public virtual void UpdatePriority(){		
		PriorityFloat = m_priority;
	}
	void Update() {
		OnUpdate();
		InnerUpdate();

		#region Animations
		CalculateFade();
		#endregion

		#region Selection
		// Example: transition 1 and elapsed 0.25 give a selection alpha of m_color.a × 0.75;
		// reaching the end clears m_isSelected.
		if ( m_accSelectionTime < m_selectionTransitionTime ) {
			m_accSelectionTime += CCriticalTime.RealDeltaTime;
			if ( m_accSelectionTime >= m_selectionTransitionTime ) {
				m_accSelectionTime = m_selectionTransitionTime;
				m_isSelected = false;
			}
			m_selectionColor.r = m_color.r;
			m_selectionColor.g = m_color.g;
			m_selectionColor.b = m_color.b;
			m_selectionColor.a = m_color.a * ( m_selectionTransitionTime - m_accSelectionTime ) / m_selectionTransitionTime;
		} else {
			m_selectionColor.r = m_color.r;
			m_selectionColor.g = m_color.g;
			m_selectionColor.b = m_color.b;
			m_selectionColor.a = m_color.a;
		}
		#endregion

		// Runs every frame so that changes to m_priority request a resort.
		UpdatePriority();
	}
	#endregion

	#region Draw

	private void Draw( ref Rect drawArea, ref Rect maskArea ) {
		// BeginGroup moves the GUI origin to the mask, and CURRENT_CLIP accumulates that shift and
		// takes the mask's size.
		GUI.BeginGroup( maskArea );
		CURRENT_CLIP.x += maskArea.x;
		CURRENT_CLIP.y += maskArea.y;
		CURRENT_CLIP.width = maskArea.width;
		CURRENT_CLIP.height = maskArea.height;
		m_area.width = drawArea.width;
		m_area.height = drawArea.height;
		// Turns the area into coordinates relative to the group just opened.
		m_area.x = drawArea.x - maskArea.x;
		m_area.y = drawArea.y - maskArea.y;

		m_scaleModifier.y = m_scaleModifier.x = m_localScaleModifier.y = m_localScaleModifier.x = 1;
		BeforeUpdateScale();
		UpdateAndPropagateScale();

		m_offsetModifier.y = m_offsetModifier.x = 0f;
		BeforeUpdateOffset();
		CalculateOffset( ref m_area );
		OverrideArea( ref m_area );

		// Runs after the offset and OverrideArea, so children receive this frame's final area.
		CalculateAreas();

		BeforeDraw( this );

		DrawBackground( ref m_area, ref maskArea );
		if ( m_isSelected ) {
			UpdateSelectionArea( ref m_area );
			DrawSelectionBackground( ref m_area, ref maskArea );
		}

		if ( !m_drawChildsFirst ) {
			DrawMe( ref m_area, ref maskArea );
			m_lastDrawCall = Time.time;
			if ( m_debugMode ) {
				DebugDrawMe();
			}
		}

		if ( m_maskChilds ) {
			m_childsMaskArea = m_area;
		} else {
			// Inside this group the mask's own position is already the origin, so the children's
			// mask keeps its size and moves to (0,0).
			m_childsMaskArea = maskArea;
			float paddingX = 0; float paddingY = 0;
			m_childsMaskArea.x = paddingX; m_childsMaskArea.y = paddingY;
		}

		OverrideChildsMask( ref m_childsMaskArea );

		// Sorted, active children only, in draw order.
		ForeachChild( true, m_reverseDrawOrder, true, m_draw_ForeachChild );

		if ( m_drawChildsFirst ) {
			DrawMe( ref m_area, ref maskArea );
			if ( m_debugMode ) {
				DebugDrawMe();
			}
		}
		DrawForeground( ref m_area, ref maskArea );
		if ( m_isSelected ) {
			DrawSelectionForeground( ref m_area, ref maskArea );
		}

		// Shifts the area by the accumulated clip offset before that offset is undone, so hit
		// tests and the debug passes use this value.
		m_area.x += CURRENT_CLIP.x;
		m_area.y += CURRENT_CLIP.y;

		GUI.EndGroup();
		// Undoes this widget's shift so siblings start from the same clip origin.
		CURRENT_CLIP.x -= maskArea.x;
		CURRENT_CLIP.y -= maskArea.y;

		// Clears the measurement cache so the next pass measures again.
		m_measureChildsCached = false;
	}

	private void Draw_ForeachChild( CWidget w, int i ) {
		// The child gets its color before drawing, and draws into its own m_area as set by
		// CalculateAreas earlier in this pass.
		w.SetParentColor( ref m_color );
		w.Draw( ref w.m_area, ref m_childsMaskArea );
	}

	public virtual void UpdateSelectionArea( ref Rect drawArea ) {
		this.m_selectionArea = drawArea;
	}

	public void DrawBackground( ref Rect drawArea, ref Rect maskArea ) {
		// A pattern is drawn only when it has a base; it uses the local scale, this widget's color
		// and the shared clip.
		if ( m_backgroud != null && m_backgroud.m_base != null ) {
			m_backgroud.Draw( ref drawArea, ref m_localScale, ref m_color, ref CURRENT_CLIP );
		}
	}

	public void DrawForeground( ref Rect drawArea, ref Rect maskArea ) {
		if ( m_foregroud != null && m_foregroud.m_base != null ) {
			m_foregroud.Draw( ref drawArea, ref m_localScale, ref m_color, ref CURRENT_CLIP );
		}
	}

	public void DrawSelectionBackground( ref Rect drawArea, ref Rect maskArea ) {
		if ( m_backgroundOnSelected != null && m_backgroundOnSelected.m_base != null ) {
			m_backgroundOnSelected.Draw( ref drawArea, ref m_localScale, ref m_selectionColor, ref CURRENT_CLIP );
		}
	}

	public void DrawSelectionForeground( ref Rect drawArea, ref Rect maskArea ) {
		if ( m_foregroundOnSelected != null && m_foregroundOnSelected.m_base != null ) {
			m_foregroundOnSelected.Draw( ref drawArea, ref m_localScale, ref m_selectionColor, ref CURRENT_CLIP );
		}
	}

	public virtual void DrawMe( ref Rect drawArea, ref Rect maskArea ) {

	}

	public virtual void DebugDrawMe() {
		GUI.Box( this.m_area, this.name );
	}

	#endregion

	#region Navegacao
	/// <summary>
	/// With getFirstOfTrunk, a node is offered to returnFunction before its children (pre-order);
	/// otherwise after them (post-order). Subtrees whose root fails validPathCondition are skipped,
	/// and the first non-null result ends the search.
	/// </summary>
	public T DoDFS<T>( bool onlyOnActive, bool reverse, bool getFirstOfTrunk, Func<CWidget, bool> validPathCondition, Func<CWidget, T> returnFunction ) where T : class{
		T ret = null;
		if ( !onlyOnActive || m_isActive ) {			
			if ( validPathCondition( this ) ) {
				if ( getFirstOfTrunk ) {
					ret = returnFunction( this );
					if ( ret != null ) {
						return ret;
					}
				}
				this.ForeachChild( true, reverse, onlyOnActive, delegate( CWidget w, int i ) {
					ret = w.DoDFS<T>( onlyOnActive, reverse, getFirstOfTrunk, validPathCondition, returnFunction );
					return ( ret != null );
				} );
				if ( ret == null && !getFirstOfTrunk ) {
					ret = returnFunction( this );
					if ( ret != null ) {
						return ret;
					}
				}
			}
		}
		return ret;
	}

	/// <summary>
	/// Draws the debug box of the deepest active widget under the point; true when this widget
	/// contains it.
	/// </summary>
	public bool DebugOverDrawDFS( Vector2 position ) {
		if ( m_isActive && m_area.Contains( position ) ) {
			bool drawed = false;
			this.ForeachChild( true, !m_reverseDrawOrder, true, delegate( CWidget w, int i ) {
				if ( w.DebugOverDrawDFS( position ) ) {
					drawed = true;
				}
				return drawed;
			} );
			if ( !drawed ) {
				DebugDrawMe();
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Toggles m_debugMode on the deepest active widget under the point.
	/// </summary>
	public bool DebugChangeDFS( Vector2 position ) {
		if ( m_isActive && m_area.Contains( position ) ) {
			bool changed = false;
			this.ForeachChild( true, !m_reverseDrawOrder, true, delegate( CWidget w, int i ) {
				if ( w.DebugChangeDFS( position ) ) {
					changed = true;
				}
				return changed;
			} );
			if ( !changed ) {
				m_debugMode = !m_debugMode;
			}
			return true;
		}
		return false;
	}

	#endregion

	#region Shape

	[HideInInspector]
	private Rect m_paramRect = new Rect();

	/// <summary>
	/// Copies the rect into a field so the ref overload, which subclasses override, can be called
	/// with a by-value argument.
	/// </summary>
	public void SetArea( Rect area ) {
		m_paramRect = area;
		SetArea( ref m_paramRect );
	}

	public virtual void SetArea( ref Rect area ) {
		m_area = area;
	}

	#endregion

	public void BeginDraw( ref Rect maskArea ) {
		// Entry point for a top-level draw: it resets the shared clip to the mask and takes the
		// desired color, since no parent supplies one.
		if ( enabled && m_isActive && !m_forceHide ) {
			CURRENT_CLIP = maskArea;
			m_color = m_desiredColor;
			Draw( ref m_area, ref maskArea );
		}
	}
	#endregion

	#region IComparable

	///COMPARAÇÃO BINÁRIA, NÃO USAR.
	public int CompareTo( CWidget other ) {
		// Orders by descending priority, then by ordinal name. Example: priorities 5 and 1 put 5
		// first; on a tie, "A" comes before "B".
		if ( other == null ) {
			return 1;
		}

		// se forem diferentes, simplesmente ordena
		if ( this.m_priorityFloat != other.m_priorityFloat ) {
			return other.m_priorityFloat.CompareTo( this.m_priorityFloat );
		}

		return StringComparer.Ordinal.Compare( GetName(), other.GetName() );

	}

	private string GetName() {
		if ( m_cachedName == null ) {
			m_cachedName = gameObject.name;
		}
		return m_cachedName;
	}

	/// <summary>
	/// Updates the cached sort name and the GameObject name together, so the next sort sees the new
	/// name.
	/// </summary>
	public void SetName( string p_newName ) {
		m_cachedName = p_newName;
		gameObject.name = p_newName;		
	}
	#endregion

	#endregion

}
