/*
 * Leaves a trail of ground decals behind a moving object. Playing records the start position and
 * tries to place one decal. While playing, Update tries again each time the object has moved at
 * least m_distanceBetweenDecals from the last recorded position, but decals appear only once
 * spawning is enabled, either at once or after m_spawnDelay. Each decal is a quad set on the
 * surface hit by a downward raycast, then reparented under the fx manager so it stays put, then
 * faded and destroyed by its own coroutine. Stopping blocks new decals, and decals still alive are
 * destroyed with this component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CContinuousDecalFx : CFxInstance
{
    public float m_activePlayTime = 6;
    public float m_size = 1;
    public float m_fadeDelay = 1;
    public float m_fadeSpeed = 1;
    /// <summary>
    /// Name of the float shader property that FadeDecal lowers from 1 to 0.
    /// </summary>
    public string m_fadeProperty = "_Alpha";
    public float m_randomRadius = 0;
    public float m_distanceBetweenDecals = 0.2f;
    public UnityEngine.LayerMask m_layer;
    public float m_spawnDelay = 0;
    public Texture2D m_texture;

    private Material m_material;
    private Shader m_fader = null;
    [HideInInspector]
    public Transform m_planeTransform;
    private List<GameObject> m_decals = new List<GameObject>();
    private bool m_canPutDecal = false;
    public Vector3 m_originalPos;
    private int m_decalLayer;

    protected override void SpecificBaking()
    {
        // Caches the shader each decal material is built from, caps the scatter radius at 19 and
        // caches the layer index that each decal quad is given.
        m_fader = Shader.Find("Particles/Alpha Blended");
        m_randomRadius = Mathf.Min(19, m_randomRadius);
        m_decalLayer = LayerMask.NameToLayer("TransparentFX");
    }

    private void PutDecal()
    {
        if (!m_canPutDecal)
        {
            return;
        }

        RaycastHit hit;
        Quaternion rotation;
        Vector3 vAxis = Vector3.up;

        // Casts straight down from 2200 units above a random point within m_randomRadius of this
        // object. The first m_layer surface below is hit; without a hit, no decal is made.
        if (!Physics.Raycast(gameObject.transform.position + (Random.insideUnitSphere * m_randomRadius) + 2200 * vAxis, -vAxis, out hit, Mathf.Infinity, (int)m_layer))
        {
            Debug.LogError("CContinuousDecalFx fez um raycast que desceu para a casa das sete encruzilhadas malditas partindo de " + this.transform.position);
            return;
        }

        GameObject lPlane = GameObject.CreatePrimitive(PrimitiveType.Quad);
        lPlane.collider.isTrigger = true;
        lPlane.layer = m_decalLayer;
        m_planeTransform = lPlane.transform;
        // Parenting first makes localPosition and localScale relative to this object; the world
        // position and rotation are then overwritten from the hit.
        m_planeTransform.parent = gameObject.transform;
        m_planeTransform.localPosition = Vector3.zero;
        m_planeTransform.localScale = Vector3.one * m_size;

        m_material = new Material(m_fader);
        lPlane.renderer.material = m_material;
        lPlane.renderer.material.mainTexture = m_texture;
        lPlane.renderer.castShadows = false;
        
        m_planeTransform.position = hit.point + hit.normal * 0.25f;
        rotation = Quaternion.AngleAxis(Random.Range(0f, 360f), vAxis);
        // Tilts the randomly spun quad from world up onto the surface normal, about the axis up ×
        // normal by the angle between them. A 30° slope gives a 30° tilt; on flat ground the tilt
        // is 0 and only the spin remains.
        m_planeTransform.rotation = Quaternion.AngleAxis(Vector3.Angle(vAxis, hit.normal), Vector3.Cross(vAxis, hit.normal)) * rotation;

        // Moving the decal under the fx manager detaches it from this moving object, so the trail
        // stays where it was laid.
        m_planeTransform.parent = CFxManager.GetInstance().transform;
        

        // Tracked so that OnDestroy can remove decals that have not finished fading.
        m_decals.Add(lPlane);
            
        StartCoroutine(FadeDecal(lPlane.renderer, m_fadeDelay, m_fadeSpeed));
    }

    void OnDestroy()
    {
        // Decals already destroyed by FadeDecal compare equal to null under Unity's object
        // comparison and are skipped.
        for (int i = m_decals.Count - 1; i >= 0; i--)
        {
            if (m_decals[i] != null)
                Destroy(m_decals[i]);
        }
        m_decals.Clear();
    }


    /// <summary>
    /// Apaga um determinado decal
    /// </summary>
    private IEnumerator FadeDecal(Renderer r, float delay, float speed)
    {
        // After the delay, alpha drops by speed per second. Speed 1 fades from 1 to 0 in about one
        // second and speed 0.5 in about two. At 0 the property is set to 0 exactly and the quad is
        // destroyed.
        yield return new WaitForSeconds(delay);
        float alpha = 1;
        while (true)
        {
            r.material.SetFloat(m_fadeProperty, alpha);

            alpha -= speed * Time.deltaTime;
            if (alpha <= 0)
            {
                r.material.SetFloat(m_fadeProperty, 0);
                Object.Destroy(r.gameObject);
                break;
            }
            
            yield return null;
        }
    }

    protected override void SpecificStop()
    {
        m_canPutDecal = false;
    }

    public override void Update()
    {
        base.Update();

        if (isPlaying())
        {
            // Squared distances avoid a square root. With the default 0.2, a decal is due once the
            // object is 0.2 units (0.04 squared) away. The position is recorded even while
            // spawning is still blocked, so movement during m_spawnDelay leaves no backlog.
            if ((transform.position - m_originalPos).sqrMagnitude >= m_distanceBetweenDecals * m_distanceBetweenDecals)
            {
                m_originalPos = transform.position;
                PutDecal();
            }
        }
    }

    protected override void SpecificPlay(float p_intensity)
    {
        // Recording the start position here keeps Update from firing a second decal right away.
        m_originalPos = transform.position;

        if (m_spawnDelay <= 0)
        {
            m_canPutDecal = true;
        }
        else
        {
            StartCoroutine(StartSpawning());
        }
        // A decal is placed here only when m_spawnDelay is zero or less; otherwise m_canPutDecal
        // is still false and PutDecal returns at once.
        PutDecal();
    }

    private IEnumerator StartSpawning()
    {
        yield return new WaitForSeconds(m_spawnDelay);
        m_canPutDecal = true;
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
