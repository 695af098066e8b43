/*
 * Places a single decal on the floor under this object each time it plays. Baking builds one
 * hidden quad without a collider and gives it its own material. Playing raycasts down onto the
 * floor layers, then moves, orients and unparents the quad at the hit and applies color and
 * intensity as alpha. Stopping hides the quad and returns it under this object, so every play
 * reuses the same quad.
 */
using UnityEngine;

public class CDecalFx : CFxInstance
{
    public float m_activePlayTime = 6;
    public float m_size = 1;
    public Color m_color = Color.white;
    public float m_randomRadius = 0;
    public UnityEngine.Texture2D m_texture;

    [HideInInspector]
    public Material m_material;
    [HideInInspector]
    public GameObject m_decalPlane;
    [HideInInspector]
    public Transform m_planeTransform;
    /// <summary>
    /// Play sets the color property to m_color, and each intensity change writes intensity into the
    /// float property as alpha.
    /// </summary>
    protected string m_fadeProperty = "_Alpha";
    protected string m_colorProperty = "_TintColor";

    protected override void SpecificBaking()
    {
        m_decalPlane = GameObject.CreatePrimitive(PrimitiveType.Quad);
        // Removing the collider keeps the decal out of physics and raycasts.
        Destroy(m_decalPlane.collider);
        m_decalPlane.layer = LayerMask.NameToLayer("TransparentFX");
        m_planeTransform = m_decalPlane.transform;
        m_planeTransform.parent = gameObject.transform;
        m_planeTransform.localPosition = Vector3.zero;
        m_planeTransform.localScale = Vector3.one * m_size;

        // ParticleFader is tried first; if it is missing, an error is logged and the particle
        // alpha-blended shader is used instead.
        Shader shader = Shader.Find("ParticleFader");
        
        if (shader == null)
        {
            Debug.LogError("CDecalFx não encontrou o shader ParticleFader");
            shader = Shader.Find("Particles/Alpha Blended");
        }

        m_material = new Material(shader);
        m_decalPlane.renderer.material = m_material;
        m_decalPlane.renderer.material.mainTexture = m_texture;
        m_decalPlane.renderer.castShadows = false;
        
        // Stays hidden until a play finds ground.
        m_decalPlane.active = false;

        // The raycast starts 20 units above a point up to m_randomRadius away in any direction, so
        // with this cap of 19 the start is always at least 1 unit above this object.
        m_randomRadius = Mathf.Min(19, m_randomRadius);
    }

    protected override void SpecificStop()
    {
        if (m_decalPlane != null)
        {
            m_decalPlane.active = false;
            m_decalPlane.transform.parent = gameObject.transform;
        }
    }

    protected override void SpecificPlay(float p_intensity)
    {
        RaycastHit hit;
        Quaternion rotation;
        Vector3 vAxis = Vector3.up;

        // Only the floor layers from the game director's layer repository can be hit.
        int layerMask = CGameDirector.GetInstance().GetLayerRepository().GetFloorLayersValue();
        
        if (Physics.Raycast(gameObject.transform.position + (Random.insideUnitSphere * m_randomRadius) + 20 * vAxis, -vAxis, out hit, Mathf.Infinity, layerMask))
        {
            m_planeTransform.position = hit.point + hit.normal * 0.25f;
            rotation = Quaternion.AngleAxis(Random.Range(0f, 360f), vAxis);
            // The spin is multiplied on the left here, so it turns about world up after the tilt
            // is applied.
            m_planeTransform.rotation = rotation * Quaternion.AngleAxis(Vector3.Angle(vAxis, hit.normal), Vector3.Cross(vAxis, hit.normal));
            m_decalPlane.active = true;
            // Unparenting fixes the decal in the world while this object moves; SpecificStop
            // reparents it.
            m_planeTransform.parent = null;

            m_decalPlane.renderer.material.SetColor(m_colorProperty, m_color);
            // Alpha starts at the play intensity.
            SpecificSetIntensity(p_intensity);
        }
        else
        {
            // When no floor is hit and the fx manager's debug flag is set, a sphere is left at
            // this effect's position.
            if (CFxManager.GetInstance() != null && CFxManager.GetInstance().m_debug)
            {
                GameObject debug_sphere = GameObject.CreatePrimitive(PrimitiveType.Sphere);
                debug_sphere.transform.position = transform.position;
            }
            
            Debug.LogError("CDecalFx fez um raycast que desceu para a casa das sete encruzilhadas malditas partindo de " + this.transform.position);
        }
    }

    protected override void SpecificSetIntensity(float p_intensity)
    {
        // Unity's bool conversion of the material skips the write when the material is missing or
        // destroyed.
        if (m_decalPlane.renderer.material)
        {
            m_decalPlane.renderer.material.SetFloat(m_fadeProperty, p_intensity);
        }
    }

    protected override int SpecificGetResourceID()
    {
        return m_texture.GetInstanceID();
    }

    protected override float SpecificGetTotalTime()
    {
        return m_activePlayTime;
    }
}
