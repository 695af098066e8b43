/*
 * Shows a character build as a 3D model for a lobby player frame, with class-specific lighting and
 * a camera framed on the model. SetModel only records the requested build and switches lighting.
 * The next Update swaps the model in through SetBuild, so a model change always lands one frame
 * later. SetBuild keeps the idle animation in step across the swap and puts the model on the layer
 * its class lights cull to. Every Update then re-aims the render target's camera from the model's
 * CCameraStats, or from defaults, and sets its orthographic size to half the framing distance.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CMenuBuildController : CCriticalComponent
{
	/// <summary>
	/// Added to the computed camera position after backing away from the model's center.
	/// </summary>
	public Vector3 m_centerOffset = new Vector3( 0, 0, 0 );
	/// <summary>
	/// Framing distance is the model's distance (or 5 without CCameraStats) times this, plus
	/// m_distanceAdd.
	/// </summary>
	public float m_distanceModifier = 1.0f;
	public float m_distanceAdd = 0.0f;

	/// <summary>
	/// Scratch direction vector overwritten on every CameraPosition call.
	/// </summary>
	Vector3 m_move = new Vector3();
	

	public Transform m_transform;
	public Camera m_camera;

	public GameObject[] m_lighting;

	/// <summary>
	/// Base layer per character-class index; the layer used is this entry plus m_layerOffset, for
	/// both the model and its lights' culling mask.
	/// </summary>
	int[] m_layers = new int[3]{ 0, 1, 2 };
	public int m_layerOffset = 0;
    GameObject m_object = null;

    public CRenderTargetWithOwnLight m_renderTarget;

	/// <summary>
	/// Every class lighting rig starts inactive; SetModel chooses one later.
	/// </summary>
	void Awake()
	{		
		foreach ( GameObject lighting in m_lighting )
		{
			lighting.SetActiveRecursively( false );
		}
	}

    /// <summary>
    /// Last framing distance, kept for the orthographic size set in Update.
    /// </summary>
    float m_currentDistance;

    float m_animTime;

    GameObject m_currentLighting;

    /// <summary>
    /// Build requested by SetModel and not yet applied; Update consumes it and clears it.
    /// </summary>
    CCharacterBuildDefinition m_newBuild = null;
    CCharacterBuildDefinition m_lastBuildSetted = null;

    /// <summary>
    /// Records the build to show and sets the widget's color at once; the model itself is swapped
    /// in the next Update. When the class index is past the lighting array, the previous lighting
    /// stays the render target's only light, now inactive.
    /// </summary>
    public void SetModel( CPlayerFrameModel model )
    {
		if ( gameObject == null )
		{
			return;
		}

		var widget = GetComponent<CWidget>();
		widget.m_desiredColor = model.GetColor();

        m_newBuild = model.Build;

        if( m_currentLighting != null )
        {
            m_currentLighting.SetActiveRecursively( false );
            m_renderTarget.m_myLights = new List<GameObject>() { m_currentLighting };
        }

		if ( (int)model.Build.CharacterClass < m_lighting.Length )
		{
			//--Set the right lightning
			m_currentLighting = m_lighting[ (int)model.Build.CharacterClass ];
			m_renderTarget.m_myLights = new List<GameObject>() { m_currentLighting };
            m_currentLighting.SetActiveRecursively( false );

			var lights = m_currentLighting.GetComponentsInChildren<Light>();
			foreach ( var light in lights )
			{
				// Lights see only the model's layer: with m_layers[1] = 1 and an offset of 8,
				// class index 1 gives layer 9 and mask 1 << 9 = 512. Class indices are read from
				// m_layers, which has three entries.
				light.cullingMask = 1 << ( m_layers[ (int)model.Build.CharacterClass ] + m_layerOffset );
			}
		}
    }

	/// <summary>
	/// Matches the lowercased object name against rogue, then mage, then warrior, so a name holding
	/// two of them takes the earlier one; a name with none throws.
	/// </summary>
	ECharacterClass GuessPlyerClass( GameObject obj )
	{
		var name = obj.name.ToLower();
		if ( name.Contains( "rogue" ) )
		{
			return ECharacterClass.ROGUE;
		}
		if( name.Contains( "mage" ) )
		{
			return ECharacterClass.MAGE;
		}
		if( name.Contains( "warrior" ) )
		{
			return ECharacterClass.WARRIOR;
		}
		throw new UnityException( "Could not guess go player class" );
	}

    /// <summary>
    /// Builds the new model under this transform and starts its lobbyIdle clip where the old
    /// model's clip was. It then moves the model to the class layer and only afterwards destroys
    /// the old model, so the clip time can still be read from it.
    /// </summary>
    void SetBuild( CCharacterBuildDefinition build )
    {
        m_lastBuildSetted = build;

        var lastScreen = m_object;

		var newScreen = build.BuildCinematic( m_transform.position, Quaternion.identity );
        newScreen.transform.parent = this.transform;
        
        // Zero start time applies when there is no old model or it has no animation engine.
        var lastTime = 0f;
        
        if( lastScreen != null )
        {
            // Uses the old model's "lobbyIdle" clip time when it has an animation engine.
            var lastEngine = lastScreen.GetComponent<CBaseAnimationEngine2>();
            if ( lastEngine != null )
            {
                lastTime = lastEngine.GetAnimation( "lobbyIdle" ).GetTime();
            }
        }

        var animEngine = newScreen.GetComponent<CBaseAnimationEngine2>();
        if ( animEngine != null )
        {
            animEngine.Play( "lobbyIdle", lastTime );
        }

        // This layer has to match the culling mask SetModel gives the class lights, or those
        // lights will not reach the model.
        CUnityUtils.SetLayerRecursively( newScreen, m_layers[ (int)build.CharacterClass ] + m_layerOffset );
        m_object = newScreen;

        if( lastScreen != null )
        {
            UnityEngine.Object.Destroy( lastScreen );
        }

		// Frames the camera on the new model in the same frame it appears.
		UpdateCamPos( newScreen );
    }

	/// <summary>
	/// Waits 0.1 seconds, then triggers LOBBY_IDLE only if the actor has not been destroyed
	/// meanwhile.
	/// </summary>
	IEnumerator DelayIdle( CActor actor )
	{
		yield return new WaitForSeconds( 0.1f );

		if ( actor )
		{
			actor.TriggerEvent( EEvents.LOBBY_IDLE );
		}
	}

	/// <summary>
	/// Picks the framing center: the CCameraStats focus point first, then the collider's bounds
	/// center, then the object's position; a null model gives the world origin.
	/// </summary>
	Vector3 ModelCenter( GameObject model )
	{
		if ( model == null )
		{
			return Vector3.zero;
		}

		var camstats = model.GetComponentInChildren<CCameraStats>();
		if ( camstats != null )
		{
			return camstats.FocusPoint;
		}
		return ( model.collider != null ? model.collider.bounds.center : model.transform.position );
	}

	/// <summary>
	/// Uses the CCameraStats rotation modifier when present; otherwise it returns the camera's
	/// current rotation, to which UpdateCamPos then adds the model's rotation.
	/// </summary>
	Vector3 CameraRotation( GameObject model )
	{
		if ( model != null )
		{
			var camstats = model.GetComponentInChildren<CCameraStats>();
			if ( camstats != null )
			{
				return camstats.m_rotationModifier;
			}
		}
		return m_renderTarget.m_camera.transform.rotation.eulerAngles;
	}

	/// <summary>
	/// Example: m_distance 4, m_distanceModifier 1.5 and m_distanceAdd 0.5 give 6.5; without
	/// CCameraStats the base is 5, giving 8.
	/// </summary>
	float CameraDistance( GameObject model )
	{
		if ( model != null )
		{
			var camstats = model.GetComponentInChildren<CCameraStats>();
			if ( camstats != null )
			{
				return camstats.m_distance*m_distanceModifier + m_distanceAdd;
			}
		}
		return 5.0f*m_distanceModifier + m_distanceAdd;
	}

	/// <summary>
	/// Turns pitch (negated x) and yaw (90 minus y) into a direction whose length is always 1,
	/// since cos²a(cos²b + sin²b) + sin²a = 1. It then places the camera distance units back along
	/// that direction from the center, shifted by m_centerOffset.
	/// </summary>
	Vector3 CameraPosition( Vector3 rotation, Vector3 center, float distance )
	{
		var alphaXZ = CCriticalMath.ToRadians( -rotation.x );
		var alphaYZ = CCriticalMath.ToRadians( 90 - rotation.y );

		m_move.x = Mathf.Cos( alphaXZ ) * Mathf.Cos( alphaYZ );
		m_move.y = Mathf.Sin( alphaXZ );
		m_move.z = Mathf.Sin( alphaYZ ) * Mathf.Cos( alphaXZ );

		var rPosition = center - ( m_move * distance ) + m_centerOffset;

		return rPosition;
	}

	Vector3 CameraPosition( GameObject model )
	{		
		// Reads the camera's rotation as it currently stands, so callers must assign the rotation
		// first.
		return CameraPosition( m_renderTarget.m_camera.transform.rotation.eulerAngles, ModelCenter( model ), CameraDistance( model ) );
	}

	private void UpdateCamPos( GameObject target )
	{
		if ( target != null )
		{
			var camera = m_renderTarget.m_camera;
			var cameraTransform = camera.transform;
			m_currentDistance = CameraDistance( target );

			// Rotation is set before position because CameraPosition reads this new rotation back
			// from the camera.
			cameraTransform.rotation = Quaternion.Euler( CameraRotation( target ) + target.transform.rotation.eulerAngles );
			cameraTransform.position = CameraPosition( target );
		}
	}

	/// <summary>
	/// Applies at most one pending build per frame, then reframes the current model; with no model
	/// the camera keeps its last pose.
	/// </summary>
	void Update()
	{		
		if ( m_newBuild != null )
        {
            SetBuild( m_newBuild );
            m_newBuild = null;
        }

		UpdateCamPos( m_object );

        // Orthographic size is half the framing distance, so a distance of 5 gives 2.5; before any
        // model is shown, m_currentDistance is 0.
        m_renderTarget.m_camera.orthographicSize = m_currentDistance / 2f;
		
    }
}
