/*
 * Shows a character model in a viewer with its own camera and lights. StartMe creates the camera
 * and an optional background, and listens to the two rotation buttons. SetBuild or SetItem places
 * a new model inside a pivot object. Each frame, Update turns that pivot by a velocity driven by
 * the buttons and by the scroll wheel, and refreshes the lights. It also places the camera from
 * the model's CCameraStats, which sets the orthographic size as well.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CModelViewer : CRenderTargetWithOwnLight
{
	public string m_animation = "lobbyIdle";
	GameObject m_slot;
	/// <summary>
	/// Distance read from the model's camera stats at the last camera update; half of it becomes
	/// the orthographic size.
	/// </summary>
	private float m_currentDistance;
    public GameObject m_charBkg;
    public Vector3 m_rotationModifier;
	public bool m_updateCamEachFrame = true;
	public List<CModelLightDefinition> m_lightDefs;
	public CButton m_leftButton;
	public CButton m_rightButton;

    public CVelocityManager m_rotationVelocity;

	protected override void StartMe()
	{
		base.StartMe();
		this.AddEventListener(this);

		GameObject camGO = new GameObject("ModelCamera", new Type[] { typeof(Camera) });
		camGO.transform.position = this.transform.position;
		camGO.transform.rotation = this.transform.rotation;
		camGO.transform.parent = this.transform;
		m_camera = camGO.GetComponent<Camera>();

        if (m_charBkg != null)
        {
            var charBkg = GameObject.Instantiate(m_charBkg) as GameObject;
            charBkg.transform.position = transform.position;
            charBkg.transform.rotation = transform.rotation;
            charBkg.transform.parent = transform;
        }

		if (m_leftButton != null)
			m_leftButton.AddEventListener(this);

		if (m_rightButton != null)
			m_rightButton.AddEventListener(this);
	}

	public void SetBuild(CCharacterBuildDefinition build)
	{
		// Each call replaces the previous ModelPlace object with a new one.
		if (m_slot != null)
			Destroy(m_slot);
		m_slot = new GameObject("ModelPlace");
		m_slot.transform.position = this.transform.position;
		m_slot.transform.rotation = this.transform.rotation;
		m_slot.transform.parent = transform;

		GameObject modelGO = build.BuildCinematic(transform.position, transform.rotation);
		modelGO.transform.parent = m_slot.transform;
		modelGO.transform.localPosition = Vector3.zero;

		// The model needs a CCameraStats below it. The pivot moves to that point and the model
		// moves back by the same amount, so the model stays in place but turns about that point.
		// With pos (0, 1, 0), the pivot sits at (0, 1, 0) and the model at (0, -1, 0) inside it.
		CCameraStats camStats = modelGO.GetComponentInChildren<CCameraStats>();
		Vector3 pos = camStats.transform.localPosition;
		modelGO.transform.localPosition = -pos;
		m_slot.transform.localPosition = pos;

		// Forces one camera placement in Update even when m_updateCamEachFrame is off.
		m_camUpdated = false;

		CBaseAnimationEngine2 animEngine = m_slot.GetComponentInChildren<CBaseAnimationEngine2>();

		if (animEngine != null)
		{
			animEngine.Play(m_animation);
		}
	}

	public void SetItem(CItemDescription item)
	{
		CCharacterBuildDefinition build = CCharacterClass.GetCharClass(item.CharClass).Default.InitialBuilt();
		build.EquipItem(item);
		SetBuild(build);
	}

	IEnumerator DelayIdle(CActor actor)
	{
		yield return new WaitForSeconds(0.1f);
		if (actor)
		{
			actor.TriggerEvent(EEvents.LOBBY_IDLE);
		}
	}

	/// <summary>
	/// Focus point order is CCameraStats.FocusPoint, then the collider's bounds center, then the
	/// model's position.
	/// </summary>
	Vector3 ModelCenter(GameObject model)
	{
		if (model == null) return Vector3.zero;

		CCameraStats camStat = model.GetComponentInChildren<CCameraStats>();

		if (camStat != null)
			return camStat.FocusPoint;
		else if (model.collider != null)
			return model.collider.bounds.center;
		else
			return model.transform.position;
	}


	Vector3 CameraRotation(GameObject model)
	{
		if (model == null) return m_camera.transform.rotation.eulerAngles;

		CCameraStats camStat = model.GetComponentInChildren<CCameraStats>();

		if (camStat != null)
		{
			return camStat.m_rotationModifier;
		}
		else
			return m_camera.transform.rotation.eulerAngles;
	}

	float CameraDistance(GameObject model)
	{
		if (model == null) return 5;

		CCameraStats camStat = model.GetComponentInChildren<CCameraStats>();

		if (camStat != null)
		{
			return camStat.m_distance;
		}
		else
			return 5;
	}

	/// <summary>
	/// Places the camera distance units behind center, along the direction the Euler rotation
	/// looks. Rotation (0, 0, 0) gives pitch 0 and yaw 90°, a direction of (0, 0, 1), so the camera
	/// sits at center - (0, 0, distance). A positive x tilt lifts the camera above the center.
	/// </summary>
	Vector3 CameraPosition(Vector3 rotation, Vector3 center, float distance)
	{
		float pitch = CCriticalMath.ToRadians(-rotation.x);
		float yaw = CCriticalMath.ToRadians(90 - rotation.y);

		Vector3 dist = new Vector3(Mathf.Cos(pitch) * Mathf.Cos(yaw), Mathf.Sin(pitch), Mathf.Sin(yaw) * Mathf.Cos(pitch));

		return center - dist * distance;
	}

	Vector3 CameraPosition(GameObject model)
	{
		return CameraPosition(m_camera.transform.rotation.eulerAngles, ModelCenter(model), CameraDistance(model));
	}

	void UpdateCamPos(GameObject target)
	{
		if (target != null)
		{
			Transform t = m_camera.transform;

			m_currentDistance = CameraDistance(target);
			// Rotation must be set first, because CameraPosition reads the camera's current
			// rotation.
			t.rotation = Quaternion.Euler(CameraRotation(target) + this.transform.rotation.eulerAngles);
			t.position = CameraPosition(target);
		}
	}

	bool m_camUpdated = false;
	public void CButtonEvent(CButtonEvent e)
	{
		if (e.GetSender() == m_leftButton)
			m_rotationVelocity.PressLeft();
		else if (e.GetSender() == m_rightButton)
			m_rotationVelocity.PressRight();
	}

	public void CMouseScrollWheel(CMouseScrollWheel ev)
	{
		float scroll = ev.GetScroll();
		// Each scroll unit turns the model 10 degrees.
		m_rotationModifier.y += scroll * 10;
		ev.Skip();
	}

	// Update is called once per frame
	void Update ()
	{
        m_rotationVelocity.Update(CCriticalTime.RealDeltaTime);
		m_rotationModifier.y += m_rotationVelocity.Velocity * CCriticalTime.RealDeltaTime;
		// Keeps the angle within (-360, 360), since C# % keeps the sign.
		m_rotationModifier.y %= 360;

		if (m_slot != null)
		{
			m_slot.transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles + m_rotationModifier);
		}

		foreach (var light in m_lightDefs)
		{
			if (light != null)
			{
				light.UpdateLight(transform);
			}
		}

		// Rebuilt every frame from the definitions whose light object exists.
		m_myLights = m_lightDefs.Where(ld => ld.LightGO != null).Select(ld => ld.LightGO).ToList();

		if (m_slot != null)
		{
			if (m_updateCamEachFrame || !m_camUpdated)
			{
				UpdateCamPos(m_slot);
				m_camUpdated = true;
			}
		}

		if (m_camera != null)
		{
			m_camera.orthographicSize = m_currentDistance / 2;
		}
	}
}
