/*
 * Adds mouse aiming to the joystick controls. When following the mouse, the move direction points
 * from the owner to the point under the cursor, expressed relative to the camera. Otherwise it
 * falls back to the stick, returning zero while inside the roll-facing window. Each instance
 * creates its own aim helper object, shown or hidden together with the owner.
 */
using System;
using UnityEngine;

public class CGameplayMouseKeyboard : CGameplayJoystick {
	public float m_mouseHeight = 1;
	public float m_facingTime = 0.2f;
    public float m_rollFacingTime = 0.4f;
    public float m_minAimDistance = 2;
    public float m_lineLenght = 10;

    protected float m_rollFacingTimeCounter;
	private CActor m_owner = null;
	private CMouseAimPositionHelper m_aim = null;
    private Material m_lineMaterial;
    private bool m_followMouse;
    
    private static IInput m_cacheDontUseEver;

    public CGameplayMouseKeyboard(Func<IInput> p_inputProvider, CActor p_actor, EInputButtons[] mashButtons):base(p_inputProvider, mashButtons)
    {
		m_aim = CMouseAimPositionHelper.CreateMouseAim ();
		// The aim plane's height above the actor is the ranged attack's spawn offset when there is
		// one, otherwise 2.1. For example, spawn y 3.5 and actor y 2.0 give 1.5.
		m_mouseHeight = 2.1f;
        // Starting at the window length means GetDirection is not suppressed at first.
        m_rollFacingTimeCounter = m_rollFacingTime;
		CRangedAttack2 rangedAttack = p_actor.GetComponent<CRangedAttack2> ();
		if (rangedAttack != null) {
			m_mouseHeight = rangedAttack.GetProjectileSpawnPoint().y - p_actor.transform.position.y;
		}
		SetOwner (p_actor);
	}

    public CGameplayMouseKeyboard(CActor p_actor, EInputButtons[] mashButtons): this(GetCacheDontUseEver, p_actor, mashButtons)
    {

	}

    /// <summary>
    /// Keyboard input is fetched on first use and shared by every instance built with the
    /// actor-only constructor.
    /// </summary>
    private static IInput GetCacheDontUseEver()
    {
        if (m_cacheDontUseEver == null)
        {
            m_cacheDontUseEver = CInputController.GetInstance().GetKeyboardInput(true);
        }
        return m_cacheDontUseEver;
    }

	public override void Update ()
    {
        base.Update();
        m_rollFacingTimeCounter += Time.deltaTime;
    }
    
    public void ToggleFollowMouse(bool p_value)
    {
        m_followMouse = p_value;
    }

    public void HideGUI()
    {
        m_aim.Hide();
    }
	
    public void ShowGUI()
    {
        m_aim.Show();
    }

	public void SetOwner( CActor p_owner ) {
		// A null owner shows the system cursor and hides the aim, but leaves the previous m_owner
		// set.
		if (p_owner == null) {
			CMouseCursor.GetInstance().ShowCursor(true);
			m_aim.Hide();
		} else {
			m_owner = p_owner;
			m_aim.Show ();
			m_aim.SetOwner (p_owner.gameObject);
			CMouseCursor.GetInstance().ShowCursor(false);
		}
	}

	protected Vector3 GetMouseAxis()
    {
		Vector3 direction = GetMousePosition(m_mouseHeight) - m_owner.transform.position; 
        direction.y = 0;
		
		Vector3 referenceSpace = Camera.mainCamera.GetComponent<CCameraFollow>().GetPlanarDirection();
		referenceSpace.y = 0;
		// Rotates so that the camera's flat facing becomes world forward, then flips Z. Example:
		// with the camera facing +X and the cursor 1 unit along +X, rotation gives (0,0,1) and the
		// method returns (0,0,-1).
		direction = Quaternion.FromToRotation(referenceSpace, Vector3.forward)*direction;
        direction = new Vector3(direction.x,0,-direction.z);

		return direction;
	}

	public Vector3 GetMousePosition(float p_height) {
		return GetMousePosition (m_owner, p_height);
	}

	public Vector3 GetMousePosition(CActor referenceActor, float p_height) {
		Camera cam = Camera.mainCamera;
		Ray ray = cam.ScreenPointToRay(Input.mousePosition);
		// The cursor ray from the main camera meets the horizontal plane at the actor's height
		// plus p_height.
		Vector3 cursorPosition = CLinearAlgebra.LineToHorizontalPlaneIntersection(
			cam.transform.position,
			ray.direction,
			referenceActor.transform.position.y + p_height
        );
		
		return cursorPosition;	
	}
    public override Vector3 GetDirection()
    {
        // Mouse following wins over the roll window, which in turn wins over the stick.
        if (m_followMouse)
        {
            return GetMouseAxis();
        }
        if (m_rollFacingTimeCounter < m_rollFacingTime)
        {
            return Vector3.zero;
        } 

        return base.GetDirection();

    }
}
