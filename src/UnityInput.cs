/*
 * Builds the game's input elements on Unity's Input axes and composes them. The pieces are single
 * half-axes, a button-driven axis, an axis-driven threshold button, a four-way composite, and null
 * placeholders that read as nothing. Each element converts to the other kind through AsAxis and
 * AsButton, and composites answer GetAllBasicButtons and GetAllBasicAxis by gathering from their
 * children. RemoveIntersection swaps an overlapping child for a null placeholder, which keeps the
 * four-way composite's slots from sharing input. Trigger-button edges depend on the input
 * controller calling Update on registered instances.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CUnityAxis : IInputCollection, IInputElement, IInputAxis
{
	private string m_axis;
	private EAxisDirections m_type;

	public CUnityAxis( string name, EAxisDirections type )
	{
		m_axis = name;
		m_type = type;
	}

	static private Dictionary<string, string> s_nameMap = new Dictionary<string, string>()
	{
		{ "joyatk", "Button 3" },
		{ "joyroll", "Button 1" },
		{ "joycooldownskill", "Button 4" },
		{ "joysuperskill", "Button 2" },
		{ "joyselect", "Button 7" },
		{ "joystart", "Button 8" },
		{ "joyr", "Button 6" },
		{ "joyl", "Button 5" }
	};

	#region IInputCollection implementation

	public string Name
	{
		get
		{
			return m_axis + (EAxisDirections.AXIS_POSITIVE == m_type ?"+":"-");
		}
	}
	
	public Vector2 Value()
	{
		return GetValue(false);
	}

	public Vector2 RawValue()
	{
		return GetValue(true);
	}

	private Vector2 GetValue( bool isRaw )
	{
		// On the raw path only this first read is kept; otherwise it is replaced below.
		float val = Input.GetAxisRaw(m_axis);

		if( !isRaw )
		{
			// With timeScale below 0.001 the unsmoothed reading is used even on the non-raw path;
			// otherwise Input.GetAxis supplies Unity's smoothed value.
			if( Time.timeScale < 0.001f )
			{
				val = Input.GetAxisRaw(m_axis);
			}
			else
			{
				val = Input.GetAxis(m_axis);
			}
		}

		// A negative element reports -0.3 as 0.3 and any positive reading as 0; a positive element
		// does the reverse.
		if( EAxisDirections.AXIS_NEGATIVE == m_type)
		{
			val = Mathf.Clamp( val, -1.0f, 0.0f ) * -1;
		}
		else if( EAxisDirections.AXIS_POSITIVE == m_type)
		{
			val = Mathf.Clamp( val, 0.0f, 1.0f);
		}
		
		return new Vector2( val, 0 );
	}

	public EAxisDirections Type { get { return m_type; } }
	public string Axis { get { return m_axis; } }

	public List<IInputCollection> GetAllBasicButtons()
	{
		return new List<IInputCollection>();
	}

	public List<IInputCollection> GetAllBasicAxis()
	{
		return new List<IInputCollection>(){ this };
	}

	public void RemoveIntersection(IInputCollection c)
	{
		throw new System.NotSupportedException();
	}

	public bool IsBasic()
	{
		return true;
	}

	public override bool Equals(object obj)
	{
		if( this == obj )
			return true;

		CUnityAxis other = obj as CUnityAxis;

		if( other == null )
			return false;

		return m_axis == other.m_axis && m_type == other.m_type;
	}

	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	public bool IsComplete()
	{
		return true;
	}

	public string Serialize()
	{
		// Direction is written by enum name, e.g. basicAxis(name,AXIS_POSITIVE).
		return "basicAxis(" + m_axis + "," + m_type + ")";
	}

	public override string ToString()
	{
		// Labels come from substrings of Name, the axis name plus its sign; 'ud' is tested first,
		// so a name holding both 'ud' and 'JoyTrigger' gets the Y label.
		bool isVerticalAxis = Name.Contains( "ud" );
		bool isTriggerAxis = Name.Contains( "JoyTrigger" );
		if( isVerticalAxis )
		{
			return VerticalName();
		}
		else if( isTriggerAxis )
		{
			return TriggerName();
		}

		return HorizontalName();
		
	}

	private string VerticalName()
	{
		// The sign is inverted for vertical axes: the positive half shows as 'Y Axis -'.
		return "Y Axis " + (EAxisDirections.AXIS_POSITIVE == m_type ? "-":"+" );
	}

	private string HorizontalName()
	{
		return "X Axis " + ( EAxisDirections.AXIS_POSITIVE == m_type ? "+":"-" );
	}

	private string TriggerName()
	{
		return "Z Axis " + ( EAxisDirections.AXIS_POSITIVE == m_type ? "+":"-" );
	}
	#endregion

	#region IInputElement

	public IInputButton AsButton()
	{
		return new CUnityInputTriggerButton( this, true );
	}

	public IInputAxis AsAxis()
	{
		return this;
	}
	
	#endregion

}

/// <summary>
/// Placeholder that never reports a press, used by RemoveIntersection in place of an overlapping
/// child. Its IsComplete is false, so a composite holding it reports incomplete, and its Serialize
/// throws, so serializing such a composite throws.
/// </summary>
public class CUnityNullButton : IInputCollection, IInputElement, IInputButton
{
	#region IInputCollection implementation

	public CUnityNullButton() 
	{
	
	}

	public string Name
	{
		get
		{
			return "--------";
		}
	}

	public bool Down()
	{
		return false;
	}

	public bool Up()
	{
		return false;
	}

	public bool Value()
	{
		return false;
	}

	public void RemoveIntersection(IInputCollection c)
	{

	}

	public List<IInputCollection> GetAllBasicButtons()
	{
		return new List<IInputCollection>();
	}

	public List<IInputCollection> GetAllBasicAxis()
	{
		return new List<IInputCollection>();
	}

	public bool IsBasic()
	{
		return false;
	}

	public override bool Equals(object obj)
	{
		// Returns false even when compared with itself, so a placeholder never matches in Contains
		// or Equals checks.
		return false;
	}

	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	public bool IsComplete()
	{
		return false;
	}

	public string Serialize()
	{
		throw new System.NotSupportedException();
	}

	public override string ToString()
	{
		return Name;
	}
	#endregion

	#region IInputElement

	public IInputButton AsButton()
	{
		return this;
	}

	public IInputAxis AsAxis()
	{
		return new CUnityNullAxis();
	}

	#endregion

}


/// <summary>
/// Axis counterpart of the null button: reads zero in both components and converts back to a null
/// button.
/// </summary>
public class CUnityNullAxis : IInputCollection, IInputElement, IInputAxis
{
	#region IInputCollection implementation
	public CUnityNullAxis() 
	{
	
	}

	public string Name
	{
		get
		{
			return "--------";
		}
	}

	public Vector2 Value()
	{
		return Vector2.zero;
	}

	public Vector2 RawValue()
	{
		return Vector2.zero;
	}

	public void RemoveIntersection(IInputCollection c)
	{

	}

	public List<IInputCollection> GetAllBasicButtons()
	{
		return new List<IInputCollection>();
	}

	public List<IInputCollection> GetAllBasicAxis()
	{
		return new List<IInputCollection>();
	}

	public bool IsBasic()
	{
		return false;
	}

	public override bool Equals(object obj)
	{
		return false;
	}

	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	public bool IsComplete()
	{
		return false;
	}

	public string Serialize()
	{
		throw new System.NotSupportedException();
	}

	public override string ToString()
	{
		return Name;
	}
	#endregion

	#region IInputElement
	public IInputButton AsButton()
	{
		return new CUnityNullButton();
	}

	public IInputAxis AsAxis()
	{
		return this;
	}

	#endregion

}

/// <summary>
/// Presents a button as an axis whose x is 1 while the button is held and 0 otherwise; y is always
/// 0.
/// </summary>
public class CButtonToAxis : IInputCollection, IInputElement, IInputAxis
{
	private IInputButton m_btn;

	public CButtonToAxis( IInputButton btn )
	{
		m_btn = btn;
	}

	public IInputButton Btn
	{
		get
		{
			return m_btn;
		}
	}

	public Vector2 Value()
	{
		float val = m_btn.Value()?1:0;
		return new Vector2( val, 0 );
	}

	public Vector2 RawValue()
	{
		return Value();
	}

	public bool IsBasic()
	{
		return false;
	}
	#region IInputCollection implementation

	public string Name
	{
		get
		{
			return m_btn.Name;
		}
	}

	public void RemoveIntersection(IInputCollection c)
	{
		// Contains uses Equals, so another instance of the same button still counts as overlap and
		// is replaced by a null button.
		if( c.GetAllBasicButtons().Contains( m_btn ) )
		{
			m_btn = new CUnityNullButton();
		}
	}

	public List<IInputCollection> GetAllBasicButtons()
	{
		return m_btn.GetAllBasicButtons();
	}

	public List<IInputCollection> GetAllBasicAxis()
	{
		return m_btn.GetAllBasicAxis();
	}

	public bool IsComplete()
	{
		return m_btn.IsComplete();
	}
	
	public string Serialize()
	{
		return "buttonAxis(" + m_btn.Serialize() + ")";
	}
	
	public override bool Equals(object obj)
	{
		if( this == obj )
			return true;
		
		CButtonToAxis other = obj as CButtonToAxis;
		
		if( other == null )
			return false;
		
		return m_btn.Equals( other.m_btn );
	}
	
	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	public override string ToString()
	{
		return m_btn.ToString();
	}
	#endregion

	#region IInputElement
	public IInputAxis AsAxis()
	{
		return this;
	}

	public IInputButton AsButton()
	{
		return m_btn;
	}

	#endregion
}

/// <summary>
/// Turns an axis into a button by thresholding the absolute raw x at 0.5 and deriving press and
/// release edges in Update.
/// </summary>
public class CUnityInputTriggerButton : IInputCollection, IInputElement, IInputButton, IUpdatatable
{
	private IInputAxis m_axis;
	private bool m_lastState;
	/// <summary>
	/// Edge code written by Update: 0 nothing, 1 released this call, 2 pressed this call.
	/// </summary>
	private int m_state;


	/// <summary>
	/// Without registerUpdatable nothing calls Update, so Down and Up stay false while Value still
	/// tracks the axis.
	/// </summary>
	public CUnityInputTriggerButton( IInputAxis axis, bool registerUpdatable )
	{
		m_axis = axis;
		if( registerUpdatable )
		{
			CInputController.GetInstance().AddToUpdatables( this );
		}
	}

	public int State
	{
		get
		{
			return m_state;
		}
		set
		{
			m_state = value;
		}
	}
	#region IInputCollection implementation

	public string Name
	{
		get
		{
			return m_axis.Name;
		}
	}

	public bool Down()
	{
		return State == 2;
	}

	public bool Up()
	{
		return State == 1;
	}

	public bool Value()
	{
		// The absolute value lets a negative reading press too: raw -0.7 gives true, while exactly
		// 0.5 gives false.
		return Mathf.Abs( m_axis.RawValue().x ) > 0.5f;
	}

	/// <summary>
	/// Trace: last false and reading 0.7 gives State 2; a next call still at 0.7 gives 0; dropping
	/// to 0.2 gives 1. m_lastState is stored after comparing, so each edge lasts one call.
	/// </summary>
	public void Update()
	{
		bool currState = Value();
		if( m_lastState && !currState )
		{
			State = 1; // Up
		}
		else if( !m_lastState && currState )
		{
			State = 2; //Down
		}
		else
		{
			State = 0; //Nothing
		}
		
		m_lastState = currState;
	}
	
	public List<IInputCollection> GetAllBasicAxis()
	{
		return m_axis.GetAllBasicAxis();
	}

	public List<IInputCollection> GetAllBasicButtons()
	{
		return new List<IInputCollection>(){ this };
	}

	public void RemoveIntersection(IInputCollection c)
	{
		// On overlap the axis becomes a null axis, after which Value is always false.
		if( c.Intersects( m_axis ) )
		{
			m_axis = new CUnityNullAxis();
		}
	}

	public bool IsBasic()
	{
		return true;
	}

	public bool IsComplete()
	{
		return m_axis.IsComplete();
	}

	public override bool Equals(object obj)
	{
		if( this == obj )
			return true;

		CUnityInputTriggerButton other = obj as CUnityInputTriggerButton;

		if( other == null )
			return false;

		return m_axis.Equals( other.m_axis );
	}

	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	public string Serialize()
	{
		return "triggerButton(" + m_axis.Serialize() + ")";
	}

	public override string ToString()
	{
		return m_axis.ToString();
	}
	#endregion

	#region IInputElement

	public IInputAxis AsAxis()
	{
		return m_axis;
	}

	public IInputButton AsButton()
	{
		return this;
	}

	#endregion
}

/// <summary>
/// Combines four half-axes into a 2D value whose x is right minus left and whose y is down minus
/// up.
/// </summary>
public class CUnityCompositeAxis4way : IInputCollection, IInputElement, IInputAxis
{
	
	/// <summary>
	/// Slots are inserted in the order up, down, left, right, so an overlapping later argument
	/// wins: if up and right share a basic axis, inserting right clears up to a null axis.
	/// </summary>
	public CUnityCompositeAxis4way( IInputAxis right, IInputAxis left, IInputAxis down, IInputAxis up )
		:this( new List<CTuple<EAxis2DDirections, IInputAxis>>()
			{
				new CTuple<EAxis2DDirections, IInputAxis>( EAxis2DDirections.UP, up), 
				new CTuple<EAxis2DDirections, IInputAxis>( EAxis2DDirections.DOWN, down), 
				new CTuple<EAxis2DDirections, IInputAxis>( EAxis2DDirections.LEFT, left), 
				new CTuple<EAxis2DDirections, IInputAxis>( EAxis2DDirections.RIGHT, right)
			
			})
	{
		
	}

	// left/right/up/down
	private IInputAxis[] m_axis = new IInputAxis[]{ new CUnityNullAxis(),  new CUnityNullAxis(),  new CUnityNullAxis(),  new CUnityNullAxis() };

	/// <summary>
	/// The m_axis initializer runs before this body, so each slot starts as a null axis. Each entry
	/// first clears any slot it overlaps, then takes the slot at its direction's integer value.
	/// Directions absent from the table stay null and make IsComplete false, and a repeated
	/// direction keeps its last entry.
	/// </summary>
	public CUnityCompositeAxis4way( IEnumerable<CTuple<EAxis2DDirections, IInputAxis>> axisTable )
	{
		foreach( var kv in axisTable )
		{
			RemoveIntersection( kv.Second );
			m_axis[(int)kv.First] = kv.Second;
		}
	}
	#region IInputCollection implementation
	public string Name
	{
		get
		{
			return "4way";
		}
	}

	public Vector2 Value()
	{
		// Example: Right 0.8, Left 0, Down 0, Up 1 gives (0.8, -1), so up reads as negative y.
		float x = Right.Value().x - Left.Value().x;
		float y = Down.Value().x - Up.Value().x;

		return new Vector2( x, y );
	}

	public Vector2 RawValue()
	{
		float x = Right.RawValue().x - Left.RawValue().x;
		float y = Down.RawValue().x - Up.RawValue().x;
		
		return new Vector2( x, y );
	}

	public IInputAxis Left
	{
		get
		{
			return m_axis[(int)EAxis2DDirections.LEFT];
		}
		private set
		{
			m_axis[(int)EAxis2DDirections.LEFT] = value;
		}
	}

	public IInputAxis Up
	{
		get
		{
			return m_axis[(int)EAxis2DDirections.UP];
		}
		private set
		{
			m_axis[(int)EAxis2DDirections.UP] = value;
		}
	}

	public IInputAxis Right
	{
		get
		{
			return m_axis[(int)EAxis2DDirections.RIGHT];
		}
		private set
		{
			m_axis[(int)EAxis2DDirections.RIGHT] = value;
		}
	}

	public IInputAxis Down
	{
		get
		{
			return m_axis[(int)EAxis2DDirections.DOWN];
		}
		private set
		{
			m_axis[(int)EAxis2DDirections.DOWN] = value;
		}
	}

	public void RemoveIntersection(IInputCollection c)
	{
		for( int i = 0; i < m_axis.Length; ++i )
		{
			if( c.Intersects( m_axis[i] ) )
			{
				m_axis[i] = new CUnityNullAxis();
			}
		}
	}

	/// <summary>
	/// Gathered in right, left, down, up order, the same order Serialize writes and the
	/// four-argument constructor takes.
	/// </summary>
	public List<IInputCollection> GetAllBasicButtons()
	{
		List<IInputCollection> buttons = new List<IInputCollection>();
		buttons.AddRange( Right.GetAllBasicButtons() );
		buttons.AddRange( Left.GetAllBasicButtons() );
		buttons.AddRange( Down.GetAllBasicButtons() );
		buttons.AddRange( Up.GetAllBasicButtons() );
		return buttons;
	}

	public List<IInputCollection> GetAllBasicAxis()
	{
		List<IInputCollection> axis = new List<IInputCollection>();
		axis.AddRange( Right.GetAllBasicAxis() );
		axis.AddRange( Left.GetAllBasicAxis() );
		axis.AddRange( Down.GetAllBasicAxis() );
		axis.AddRange( Up.GetAllBasicAxis() );
		return axis;
	}

	public bool IsComplete()
	{
		foreach( var axis in m_axis )
		{
			if( !axis.IsComplete() )
			{
				return false;
			}
		}

		return true;
	}

	public string Serialize()
	{
		return "4way(" + Right.Serialize() + "," + Left.Serialize() + "," + Down.Serialize() + "," + Up.Serialize() + ")";
	}

	public bool IsBasic()
	{
		return false;
	}

	public override bool Equals(object obj)
	{
		if( this == obj )
			return true;
		
		CUnityCompositeAxis4way other = obj as CUnityCompositeAxis4way;
		
		if( other == null )
			return false;
		
		return Right.Equals( other.Right ) && 
				Left.Equals( other.Left ) &&
				Down.Equals( other.Down ) &&
				Up.Equals( other.Up );
	}

	public override int GetHashCode()
	{
		return base.GetHashCode();
	}
	#endregion

	#region IInputElement
	public IInputAxis AsAxis()
	{
		return this;
	}

	/// <summary>
	/// Each call registers a new trigger button that presses when the absolute raw x, right minus
	/// left, exceeds 0.5; y is ignored.
	/// </summary>
	public IInputButton AsButton()
	{
		return new CUnityInputTriggerButton( this, true );
	}
	#endregion
}
