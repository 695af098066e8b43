/*
 * Turns local mouse and keyboard input into actions for a possessed enemy actor. Update runs only
 * for the network owner and while the game is unpaused. It reads the movement direction from the
 * keyboard joystick given by SetDMActor, starts, turns or stops the actor within its WALK and TURN
 * rules, and tries a tool for each held button. UseTool checks the CAST rule, gives targeting
 * tools the mouse point or the cursor object, and turns toward the mouse first unless
 * InstaTurnCondition excludes the tool.
 */
using System;
using UnityEngine;
using ActorMouseHelper;

public class CEnemyInputBrain : CBaseBrain, IHasGameplayJoystick {
	
	/// <summary>
	/// Set only in SetDMActor. Update needs it through AxisDirection, so SetDMActor must run first.
	/// </summary>
	private CGameplayMouseKeyboard m_keyboard;
	
	public CBaseBrainTool m_primarySkill;
	public CBaseBrainTool m_secondarySkill;
	public CBaseBrainTool m_skillE;
	public CBaseBrainTool m_skillQ;
	public CBaseBrainTool m_spaceTool;
	
	private CDMActor m_dmActor;
	private IRulesSemaphore m_sem;
	
	protected virtual void Start() {
		m_sem = Actor.GetSemaphore(ERules.WALK);
	}
	
	/// <summary>
	/// Marks movement started by stick input, so releasing the stick stops only that movement and
	/// not movement started elsewhere.
	/// </summary>
	private bool wasWalking = false;

	// Update is called once per frame
	protected virtual void Update () {
		if(!CNetwork.IsMine(networkView)) return;
		if(CGameDirector.GetInstance().IsPaused()) return;

		Vector3 axis = AxisDirection;
		
		// Inputs with a magnitude of 0.4 or less count as no input.
		if(axis.magnitude > 0.4f) {
			wasWalking = true;
			
			if(Actor.CanAnd(ERules.WALK)) {
				if(!Actor.IsMoving()) {
					Actor.StartMoving();
				}
				
				if(Actor.CanAnd(ERules.TURN)) {
					Actor.TurnTo(axis);
				}
			} else if(Actor.IsMoving()) {
				Actor.StopMoving();
			}
			
		} else if(Actor.IsMoving() && wasWalking) {
			Actor.StopMoving();
			wasWalking = false;
		}
		
		// Held buttons retry their tool every frame, and CanUse inside UseTool decides whether
		// anything happens.
		if(Input.GetMouseButton(0)) {
			UseTool(m_primarySkill);
		}
		if(Input.GetMouseButton(1)) {
			UseTool(m_secondarySkill);
		}
		if(Input.GetKey(KeyCode.E)) {
			UseTool(m_skillE);
		}
		if(Input.GetKey(KeyCode.Q)) {
			UseTool(m_skillQ);
		}
		if(Input.GetKey(KeyCode.Space)) {
			UseTool(m_spaceTool);
		}
	}

	protected bool UseTool(CBaseBrainTool tool) {
		return UseTool(tool, InstaTurnCondition(tool));
	}
	
	protected virtual bool InstaTurnCondition(CBaseBrainTool tool) {
		return !(tool is CSkillTeleport) && 
				!(tool is CElephantFlyingRangedAttack) &&
				!(tool is CElephantStopFlyTool) &&
				! (tool is CElephantFlyTool);
	}

	/// <summary>
	/// Returns true only when the tool was used. Targets are set even when the tool then turns out
	/// to be unusable.
	/// </summary>
	protected bool UseTool(CBaseBrainTool tool, bool instaTurn) {
		if(!Actor.CanAnd(ERules.CAST)) {
			return false;
		}
		if(tool) {
			if(tool is INeedTarget) {
				((INeedTarget)tool).SetTarget(Actor.GetMousePosition());
			}
			if(tool is INeedTargetObject && m_dmActor) {
				((INeedTargetObject)tool).SetTarget(m_dmActor.GetDMCursor().gameObject);				
			}
			// chomado por eventos
			if(tool.CanUse()) {
				if(instaTurn) {
					Actor.InstantTurnToMouse();
				}
				tool.Use();
				return true;
			}
		}
		return false;
	}
	
	public void SetDMActor(CDMActor actor) {
		m_dmActor = actor;
		CGameplayJoystick cgpj = m_dmActor.GameplayJoystick;
		// With any other joystick type, an error is logged and m_keyboard keeps its previous
		// value.
		if(cgpj != null && cgpj is CGameplayMouseKeyboard) {
			m_keyboard = (CGameplayMouseKeyboard) cgpj;
		} else {
			Debug.LogError("Cannot get Keyboard");
		}
	}

	// Vetor direção do vetor esquerda, em espaço 0,0,0 - 1,0,0 para direita, 0,0,1 para frente.
	private Vector3 AxisDirection {
		get {
			// direção em local espaço
			Vector3 axisDir = CUnityUtils.InputDirectionToWorld(GetGameplayJoystick().GetDirection(), transform);
			return axisDir;
		}
	}

	private string DebugKey(KeyCode kc) {
		return Input.GetKey(kc) ? kc.ToString() : string.Empty;
	}

	public CGameplayJoystick GetGameplayJoystick ()
	{
		return m_keyboard;
	}
	
	private void LateUpdate() {
		if(m_keyboard == null) {
			return;
		}
		m_keyboard.Update();
	}
}

/// <summary>
/// A serializable set of tools that ChangeState copies into the input brain's slots.
/// </summary>
[Serializable]
public class SEnemyInputBrainState {
	// tools
	public CBaseBrainTool m_primarySkill;
	public CBaseBrainTool m_secondarySkill;
	public CBaseBrainTool m_skillE;
	public CBaseBrainTool m_skillQ;
	public CBaseBrainTool m_spaceTool;
	
	public CBaseBrainTool m_ultraTool;
}
