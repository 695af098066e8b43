/*
 * Fades this geometry out while a player or enemy actor stands behind it as seen from the main
 * camera, and fades it back in otherwise. Awake gathers every material that has a "_Transparency"
 * property from this object's renderers (or from all child renderers when recursive) and starts a
 * coroutine. Every 0.3 s that coroutine picks an on-screen actor whose enlarged screen rectangle's
 * corner rays hit the geometry's bounds. Each frame, Update reads that choice through a four-state
 * fade machine and writes a 0–1 value to every collected material. Both sides act only while
 * m_active says the geometry is visible.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CVanishGeometry : MonoBehaviour {
    /// <summary>
    /// Factor applied to the width and height of the actor's screen rectangle before corner rays
    /// are cast, so nearby geometry also counts as covering the actor.
    /// </summary>
    public float m_scaleMultiplier = 3;
    public bool m_findPlayers = true;
    public bool m_findEnemies = true;
    /// <summary>
    /// Length of a full fade in seconds; the timer runs between 0 and this value, and the written
    /// value is timer divided by it.
    /// </summary>
    public float m_fadeTime = 0.2f;
    public bool m_isRecursive;

    private Material[] m_materialList;
    /// <summary>
    /// IN is the default state (first enum value) and ends a fade with 1 written; OUT ends a fade
    /// with 0 written.
    /// </summary>
    private enum EState{IN, OUT, FADING_IN, FADING_OUT};
    private EState m_state;
    /// <summary>
    /// Counts up during FADING_IN and down during FADING_OUT; it keeps its last value between
    /// fades.
    /// </summary>
    private float m_timer;
    private CCameraFollow m_cf;
    private bool m_active = false;
    /// <summary>
    /// Written only by the coroutine and read by Update through HasSomeone, so a choice takes up to
    /// 0.3 s to appear or clear.
    /// </summary>
    private CActor m_currentSomeone;
    private Renderer[] m_renderers;

    void Awake() {
        List<Material> list = new List<Material>();
        Renderer[] renderers;
        if (!m_isRecursive) {
            renderers = GetComponents<Renderer>();
        } else {
            renderers = GetComponentsInChildren<Renderer>();
        }
        m_renderers = renderers;

        foreach (Renderer r in renderers) {
            // Renderer.materials returns this renderer's own material instances, so writing the
            // property here affects only this object.
            foreach (Material mat in r.materials) {
                if (mat.HasProperty("_Transparency")) list.Add(mat);
            }
        }
        m_materialList = list.ToArray();
        // Needs a main camera carrying CCameraFollow at Awake time; ActorFadesMe calls it on every
        // check.
        m_cf = Camera.main.GetComponent<CCameraFollow>();
        StartCoroutine(MyUpdate());
    }

    void OnBecameVisible() {
        m_active = true;
    }

    void OnBecameInvisible() {
        m_active = false;
    }

    void Update() {
        // OnBecameVisible/Invisible report only this object's own renderer, so recursive mode
        // polls every child renderer and counts as active when any live one is visible.
        if (m_isRecursive) {
            m_active = false;
            foreach (Renderer r in m_renderers) {
                if (r != null && r.isVisible) { m_active = true; break; }
            }
        }
        // Heading out: from IN the timer restarts at m_fadeTime; from FADING_IN the current timer
        // is kept, so the fade reverses from its current level without a jump.
        if (HasSomeone() && m_active) {
            if (m_state == EState.IN) {
                m_state = EState.FADING_OUT;
                m_timer = m_fadeTime;
            } else if (m_state == EState.FADING_IN) {
                m_state = EState.FADING_OUT;
            }
        }
        else {
            // Heading in: from OUT the timer keeps its last (slightly negative) value; from
            // FADING_OUT it is reset to 0. With m_fadeTime 0.2 and the timer at 0.1 (value 0.5),
            // the next frame writes 0 and climbs from there.
            if (m_state == EState.OUT) m_state = EState.FADING_IN;
            else if (m_state == EState.FADING_OUT) {
                m_state = EState.FADING_IN;
                m_timer = 0;
            }
        }

        if (m_state == EState.FADING_IN || m_state == EState.FADING_OUT) {
            // Taken before the timer moves, so each frame writes the previous frame's level. When
            // a fade completes it is pinned to exactly 1 (IN) or 0 (OUT). Example: m_fadeTime 0.2
            // and timer 0.05 gives 0.25.
            float lineal = m_timer / m_fadeTime;
            if (m_state == EState.FADING_IN) {
                m_timer += Time.deltaTime;
                if (m_timer > m_fadeTime) { lineal = 1; m_state = EState.IN; }
            }
            else if (m_state == EState.FADING_OUT) {
                m_timer -= Time.deltaTime;
                if (m_timer < 0) { lineal = 0; m_state = EState.OUT; }
            }
            // Materials are written only while fading, including the frame that finishes the fade,
            // and are left alone in IN and OUT.
            foreach (Material mat in m_materialList) {
                mat.SetFloat("_Transparency", lineal);
            }
        }
    }

    /// <summary>
    /// While inactive, this loop changes nothing, so the last chosen actor stays set. While active,
    /// it keeps the current actor as long as that actor still covers the geometry. Otherwise it
    /// clears the choice and takes the first matching actor, checking players before enemies.
    /// </summary>
    IEnumerator MyUpdate() {
        while (true) {
            yield return new WaitForSeconds(0.3f);
            if (m_active) {
                if (HasSomeone() && ActorFadesMe(m_currentSomeone)) continue;
                m_currentSomeone = null;
                List<CActor> actors = new List<CActor>();
                if (m_findPlayers) actors.AddRange(CFactions.GetInstance().GetFaction(EFactions.PLAYERS).GetMembers());
                if (m_findEnemies) actors.AddRange(CFactions.GetInstance().GetFaction(EFactions.ENEMIES).GetMembers());
                for (int i = 0; i < actors.Count; ++i) {
                    if (ActorFadesMe(actors[i])) { m_currentSomeone = actors[i]; break; }
                }
            }
        }
    }

    private bool HasSomeone() {
        return (m_currentSomeone != null);
    }

    /// <summary>
    /// A null actor or a missing collider never triggers fading. Otherwise the collider must be on
    /// screen per CCameraFollow and also lie behind this geometry.
    /// </summary>
    private bool ActorFadesMe(CActor p_actor) {
        if (p_actor == null) return false;
        Collider someCollider = p_actor.collider;
        if (someCollider == null) return false;
        
        return m_cf.IsOnScreen(someCollider) && InCameraTrajectory(someCollider);
    }

    /// <summary>
    /// Turns the collider bounds into a screen rectangle, enlarges it, and casts one ray through
    /// each of its four corners. It returns true as soon as any ray hits the fade bounds; the
    /// rectangle's centre is not tested.
    /// </summary>
    private bool InCameraTrajectory(Collider col) {
        Camera cam = Camera.main;
        Rect screenRect = CRTSSelector.BoundsToScreenRect(col.bounds, cam);
        Bounds fadeBounds = GetFadeBounds();

        // Changing width and height keeps xMin/yMin, so the rectangle grows only toward xMax/yMax.
        // For example, 40×60 with multiplier 3 becomes 120×180 from the same corner.
        screenRect.width *= m_scaleMultiplier; screenRect.height *= m_scaleMultiplier; //Aumentamos el tamaño del rect por si acaso.
        // The y values are flipped against the screen height before ScreenPointToRay, and z = 1 is
        // the distance from the camera of the point the ray passes through.
        Ray ray1 = cam.ScreenPointToRay(new Vector3(screenRect.xMax, cam.GetScreenHeight() - screenRect.yMax, 1));
        Ray ray2 = cam.ScreenPointToRay(new Vector3(screenRect.xMin, cam.GetScreenHeight() - screenRect.yMax, 1));
        Ray ray3 = cam.ScreenPointToRay(new Vector3(screenRect.xMin, cam.GetScreenHeight() - screenRect.yMin, 1));
        Ray ray4 = cam.ScreenPointToRay(new Vector3(screenRect.xMax, cam.GetScreenHeight() - screenRect.yMin, 1));
        return fadeBounds.IntersectRay(ray1) || fadeBounds.IntersectRay(ray2) || fadeBounds.IntersectRay(ray3) || fadeBounds.IntersectRay(ray4);

    }

    /// <summary>
    /// Non-recursive mode, or no renderers found, uses this object's own renderer bounds. Recursive
    /// mode grows the first renderer's bounds to enclose every other one.
    /// </summary>
    private Bounds GetFadeBounds() {
        if (!m_isRecursive || m_renderers.Length == 0) return renderer.bounds;
        Bounds b = m_renderers[0].bounds;
        for (int i = 1; i < m_renderers.Length; ++i) b.Encapsulate(m_renderers[i].bounds);
        return b;
    }
}
