/*
 * Wraps a native joystick library so that one physical button, or one half of a physical axis,
 * acts as one of the game's generic input elements. Button presses are read live from the native
 * call. Press and release edges come from a four-state machine that advances only when the input
 * controller calls Update on the button. Axes read the native position and fold it into a 0 to 1
 * value in the x component. Each type can be viewed as the other through adapter classes.
 */
using UnityEngine;
using System.Collections.Generic;

public class CNativeInputButton : IInputCollection, IInputElement, IInputButton, IUpdatatable
{
	private uint m_joystickNum;
	private uint m_button;

	/// <summary>
	/// When addToUpdatables is false nothing drives Update, so State stays at UP and Down and Up
	/// always return false, though Value still reads the live native state.
	/// </summary>
	public CNativeInputButton( uint joystickNumm, uint button, bool addToUpdatables ) 
	{
		m_joystickNum = joystickNumm;
		m_button = button;

		if( addToUpdatables )
		{
			CInputController.GetInstance().AddToUpdatables( this );
		}
	}

	private EPressingState State { get; set; }

	public int Button
	{
		get
		{
			return (int)m_button;
		}
	}

	public int JoystickNum
	{
		get
		{
			return (int)m_joystickNum;
		}
	}

	/****************************************************************************************/
	/************************************ IInputButton **************************************/
	/****************************************************************************************/

	public bool Down()
	{
		// True only for the single Update after a press was first seen; the next Update moves
		// DOWNING on to DOWN.
		return State == EPressingState.DOWNING;
	}

	public bool Up()
	{
		return State == EPressingState.UPING;
	}

	public bool Value()
	{
		return CriticalInput.NativeMethods.CriticalInput_IsButtonPressed( m_joystickNum, m_button );
	}

	public bool IsBasic()
	{
		return true;
	}

	/****************************************************************************************/
	/************************************ IInputCollection **************************************/
	/****************************************************************************************/

	public string Name
	{
		get
		{
			return "Button " + m_button;
		}
	}

	public void RemoveIntersection(IInputCollection c)
	{

	}

	public List<IInputCollection> GetAllBasicButtons()
	{
		return new List<IInputCollection>(){ this };
	}

	public List<IInputCollection> GetAllBasicAxis()
	{
		return new List<IInputCollection>();
	}

	public bool IsComplete()
	{
		return true;
	}

	public string Serialize()
	{
		return "nativeButton(" + m_joystickNum + "," + m_button + ")";
	}

	public override string ToString()
	{
		return Name;
	}

	/// <summary>
	/// Two instances match when both joystick and button numbers match, so List.Contains lookups
	/// treat separate instances of one native button as the same.
	/// </summary>
	public override bool Equals(object obj)
	{
		if( this == obj )
			return true;
		
		CNativeInputButton other = obj as CNativeInputButton;
		
		if( other == null )
			return false;

		return m_joystickNum == other.m_joystickNum && 
				m_button == other.m_button;
	}
	
	public override int GetHashCode()
	{
		return base.GetHashCode();
	}


	enum EPressingState
	{
		UP,
		DOWN,
		UPING,
		DOWNING
	};



	#region IUpdatatable implementation

	/// <summary>
	/// Trace of a tap: UP while pressed goes to DOWNING; the next call goes to DOWN whatever the
	/// button reads; a call reading false goes to UPING, and the call after returns to UP. Each
	/// edge state lasts exactly one call, and a release during the DOWNING call is seen one call
	/// later.
	/// </summary>
	public void Update()
	{
		bool currentlyPressing = Value();

		switch( State )
		{
		case EPressingState.UP:
			if( currentlyPressing )
			{
				State = EPressingState.DOWNING;
			}
			break;
		case EPressingState.DOWN:
			if( !currentlyPressing )
			{
				State = EPressingState.UPING;
			}
			break;
		case EPressingState.DOWNING:
			State = EPressingState.DOWN;
			break;
		case EPressingState.UPING:
			State = EPressingState.UP;
			break;
		}

	}

	#endregion




	#region IInputElement
	public IInputAxis AsAxis()
	{
		return new CButtonToAxis( this );
	}

	public IInputButton AsButton()
	{
		return this;
	}
	#endregion
}

public class CNativeAxis : IInputCollection, IInputElement, IInputAxis
{

	

	public CNativeAxis( uint joyNum, CriticalInput.CriticalInput_Axis axis, EAxisDirections type )
	{
		m_axis = axis;
		m_type = type;
		m_joyNum = joyNum;
	}

	public int JoyNum
	{
		get
		{
			return (int)m_joyNum;
		}
	}


	#region IInputCollection/IInputAxis
	public string Name
	{
		get
		{
			return "Axis " + m_axis + ( EAxisDirections.AXIS_POSITIVE == m_type ? "+":"-" );
		}
	}

	public Vector2 Value()
	{
		return GetValue();
	}

	public Vector2 RawValue()
	{
		return GetValue();
	}

	private Vector2 GetValue()
	{
		// An axis this joystick does not have reads as zero without asking for its position.
		if( !CriticalInput.NativeMethods.CriticalInput_HasAxis( m_joyNum, m_axis) )
		{
			return Vector2.zero;
		}
		
		float val = CriticalInput.NativeMethods.CriticalInput_GetAxisPosition( m_joyNum, m_axis );
		// Negative half: raw -0.4 clamps to -0.4 and flips to 0.4, while raw 0.6 becomes 0.
		// Positive half keeps 0.6 and turns -0.4 into 0.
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
	public CriticalInput.CriticalInput_Axis Axis { get { return m_axis; } }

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

		CNativeAxis other = obj as CNativeAxis;
		
		if( other == null )
			return false;

		return m_axis == other.m_axis && 
				m_type == other.m_type;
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
		return "nativeAxis(" + m_joyNum + "," + m_axis + "," + m_type + ")";
	}

	public override string ToString()
	{
		return Name;
	}
	#endregion

	#region IInputElement
	public IInputAxis AsAxis()
	{
		return this;
	}

	/// <summary>
	/// Each call builds a new threshold button and registers it with the input controller, so
	/// repeated calls add more updatables.
	/// </summary>
	public IInputButton AsButton()
	{

		return new CUnityInputTriggerButton( this, true );
	}

	#endregion

	CriticalInput.CriticalInput_Axis m_axis;
	EAxisDirections m_type;
	uint m_joyNum;
}
