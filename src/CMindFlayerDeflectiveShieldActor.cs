/*
 * A destructible shield that tints itself by remaining life and reflects player projectiles back
 * as its own. It only takes damage from commands that originate outside its radius. TogglePower
 * broadcasts a critical RPC. Powering on heals the shield to full and fades it in with a looping
 * effect. Powering off kills the actor and fades it out. Both paths switch the renderer, collider
 * and projector together, and the shield starts off. Reflection runs only on the owning peer.
 */
using System;
using UnityEngine;
using System.Collections.Generic;


public class CMindFlayerDeflectiveShieldActor : CActor {

	public float m_fadeSpeed = 5;
	public GameObject m_projector;
	
	public Color m_fullColor;
	public Color m_middleColor;
	public Color m_destroyColor;

	public Color m_secondFullColor;
	public Color m_secondMiddleColor;
	public Color m_secondDestroyColor;

	public GameObject m_shieldShockWave;
	public GameObject m_reflectProjectile;
	public GameObject m_reflectAttackInfo;

	protected CFxOffset m_shieldLoopEffect = null;
	protected CShieldMaterialController m_materialController;
	
	/// <summary>
	/// Projectiles reflected since the last power toggle; this keeps the same one from being
	/// reflected again on repeated trigger entries.
	/// </summary>
	private List<GameObject> m_alredyReflected = new List<GameObject>();
	
	void Start()
	{
		m_materialController = gameObject.GetComponent<CShieldMaterialController>();
		TogglePower(false);
	}
	
	void Update () {
		UpdateShieldView();
	}
	
	private void UpdateShieldView()
	{
		CGPLife lifePercent = GetComponent<CGPLife>();
		if (lifePercent == null)
			return;
		
		float t;
		
		Material material = renderer.material;
		
		if (lifePercent.GetLife() > 0)
		{
			if (lifePercent.GetLife() > 0.5f * lifePercent.GetMaxLife())
			{
				// The colour blends in two halves. With a max life of 100 and life 80, t is 20/50
				// = 0.4 from full toward middle. At life 30, the second branch gives 70/50 - 1 =
				// 0.4 from middle toward destroyed.
				t = (lifePercent.GetMaxLife() - lifePercent.GetLife()) / (0.5f * lifePercent.GetMaxLife());
				material.SetColor("_MainColor", Color.Lerp(m_fullColor, m_middleColor, t));
				material.SetColor("_BackColor", Color.Lerp(m_secondFullColor, m_secondMiddleColor, t));
			}
			else
			{
				t = (lifePercent.GetMaxLife() - lifePercent.GetLife()) / (0.5f * lifePercent.GetMaxLife()) - 1;
				material.SetColor("_MainColor", Color.Lerp(m_middleColor, m_destroyColor, t));
				material.SetColor("_BackColor", Color.Lerp(m_secondMiddleColor, m_secondDestroyColor, t));
			}
		}
	}
	
	public override bool TakeHit(EHitIntensity p_hit)
	{
		
		//Fx
		CFxManager.StaticPlay("Enemies/MindFlayer/ShieldHit", gameObject);

		GameObject shockWaveObj = (GameObject)GameObject.Instantiate(((CMindFlayerDeflectiveShieldActor)Actor).m_shieldShockWave);
		shockWaveObj.transform.parent = transform;
		shockWaveObj.transform.localPosition = Vector3.zero;
		shockWaveObj.transform.localScale = Vector3.one;
		// Turns the shock wave so its up axis points from the shield toward the origin of the
		// current command.
		shockWaveObj.transform.rotation = Quaternion.FromToRotation(Vector3.up, GetCurrentCmd().Origin - shockWaveObj.transform.position);
		
		CShockWaveController shockWaveController = shockWaveObj.GetComponent<CShockWaveController>();
		shockWaveController.SetHitPoint(GetCurrentCmd().Origin);
		
		//End Fx

		return base.TakeHit(p_hit);
	}	

	public override EExecuteReturn FilterExecute(CBaseCmd command)
	{
		// A command from closer than half the x scale is stopped, and so is every non-damage
		// command.
		if(Vector3.Distance(transform.position, command.Origin) < (transform.lossyScale.x /2))
			return EExecuteReturn.STOP;

		if(command is CDamageCmd)
		{
			return EExecuteReturn.CONTINUE;
		}
		return EExecuteReturn.STOP;		
	}
	
	public void TogglePower(bool val)
	{
		m_alredyReflected.Clear();
		CallAll("RPCTogglePower",val);
	}
	
	[CriticalRPC]
	protected void RPCTogglePower(bool val)
	{
		if (val)
		{
			CGPLife lifePercent = GetComponent<CGPLife>();
			if (lifePercent != null)
			{
				Heal(lifePercent.GetMaxLife());
			}
			if (m_materialController)
				m_materialController.FadeIn(1);

			m_shieldLoopEffect = CFxManager.StaticPlay("Enemies/MindFlayer/ShieldLoop", gameObject);
		}
		else
		{
			Die();
			if (m_shieldLoopEffect != null)
				m_shieldLoopEffect.FadeOut(0.4f);

			if (m_materialController)
				m_materialController.FadeOut(1);
		}
		
		renderer.enabled = val;
		collider.enabled = val;
		m_projector.SetActive (val);
	}
	
	public bool IsTurnDown()
	{
		// Reports off whenever the renderer is disabled, which RPCTogglePower ties to the power
		// state.
		return(!renderer.enabled);
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (!CNetwork.IsMine(this))
		{
			return;
		}

		if (m_alredyReflected.Contains(other.gameObject))
			return;
				
		if(other.gameObject.tag == "playerProjectile")
		{
			ReflectProjectile(other.gameObject);
			m_alredyReflected.Add(other.gameObject);
		}
	}
	
	public void ReflectProjectile(GameObject oldProjectile)
	{
		if(Vector3.Distance(transform.position, oldProjectile.transform.position) < (transform.lossyScale.x /2))
		{
			return;
		}
		// Reverses the projectile and adds a random sideways spread of up to about 27 degrees
		// either side.
		Vector3 newDirection = -oldProjectile.transform.forward + oldProjectile.transform.right * UnityEngine.Random.Range(-0.5f,0.5f);

		GameObject go = (GameObject)CNetwork.Instantiate(m_reflectProjectile, oldProjectile.transform.position, Quaternion.LookRotation(newDirection));
		CCommandHolder holder = go.GetRequiredComponent<CCommandHolder>();
		holder.SetCommand(m_reflectAttackInfo.GetComponent<CBaseCmdUnity>().GetCommand(Actor));

		// The call is buffered, so peers that join later also apply the copied travel distance.
		CNetwork.Call("RPCFixStraightLineMovement", this, RPCMode.AllBuffered, go, oldProjectile.GetComponent<CStraightLineMovement>().m_distance);
		CNetwork.Destroy(oldProjectile);
	}

	[CriticalRPC]
	void RPCFixStraightLineMovement(GameObject go, float distance)
	{
		if(!go){
			return;
		}
		CStraightLineMovement sl = go.GetRequiredComponent<CStraightLineMovement>();
		if(sl == null){
			return;
		}
		sl.enabled = true;
		sl.SetDistance(distance);
	}

	/// <summary>
	/// The empty override means this actor skips whatever the base class does on interrupt.
	/// </summary>
	protected override void InterruptAll(EEvents id, object data)
	{

	}
}
