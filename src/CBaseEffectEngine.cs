/*
 * Drives an actor's visual and sound feedback: it caches the actor's mesh renderers and their
 * original material colors, tints them for a time, hides or shows them across the network,
 * overlays a priority-ranked outline aura, and starts linked effects through CFxManager. All
 * renderer work goes through ForEachRenderer, which builds the renderer cache on first use, so
 * AddGeo, color and aura calls can come in any order. Color restores run on Unity Invoke timers,
 * and a newer tint cancels the pending restore of the older one. Visibility events are rebroadcast
 * as RPCs, and each peer either darkens or hides the mesh depending on whether it owns it. A small
 * subclass at the end plays its attack slot when the actor starts attacking.
 */
using System.Collections.Generic;
using UnityEngine;

public class CBaseEffectEngine : CActorComponent
{
  /// <summary>
  /// Effects linked through AddEffect; entries become null when Unity destroys them, so AddEffect
  /// prunes them and OnDisable skips them.
  /// </summary>
  List<CFxOffset> m_effectsPlaying = new List<CFxOffset>();
  /// <summary>
  /// Renderer cache, null until the first AddGeo or ForEachRenderer call builds it through
  /// InitCharGeo.
  /// </summary>
  List<Renderer> m_charGeo;
  protected GameObject m_hudGameObject;
  /// <summary>
  /// Tag substrings: a renderer whose tag contains one is skipped when the aura is added or the
  /// mesh is hidden, and NO_HIGHLIGHT also keeps it out of the cache in AddGeo.
  /// </summary>
  const string K_IGNORE_NO_HIGHLIGHT = "NO_HIGHLIGHT";
  const string K_IGNORE_NOT_VANISH = "NOT_VANISH";

  /// <summary>
  /// Lower-cased locator name to locator object, filled on the first GetFxLocator call; locators
  /// added afterwards are not picked up.
  /// </summary>
  Dictionary<string, GameObject> m_locators;
  /// <summary>
  /// Original color of each cached material, recorded once in AddGeo and used by ReturnToBaseColor
  /// to undo tints; materials missing from it keep whatever color they have.
  /// </summary>
  Dictionary<Material, Color> m_baseBackgroundColor = new Dictionary<Material, Color>();
  List<CEffectSlot> m_slots;
  
  public virtual void Awake ()
  {
    if (EventEngine)
    {
    	// TURN_VISIBLE and TURN_INVISIBLE raised locally by BecameVisible and BecameInvisible are
    	// rebroadcast so every peer runs the matching RPC; nothing is registered when there is no
    	// EventEngine.
    	EventEngine.RegisterCallback (EEvents.TURN_VISIBLE, (id, data) =>
    	{
    	    CNetwork.Call ("RPCBecameVisible", this, RPCMode.All);
    	});
    
    	EventEngine.RegisterCallback (EEvents.TURN_INVISIBLE, (id, data) =>
    	{
    	    CNetwork.Call ("RPCBecameInvinsible", this, RPCMode.All);
    	});
	}
  }

  public virtual void Start ()
  {
  }

  private void Update()
  {
    // Reapplies the top-priority aura color each frame and returns at once while no aura is
    // active.
    RefreshAuraColor();
  }

  /// <summary>
  /// Sets m_charGeo before calling AddGeo, so AddGeo's null check does not call back here; the
  /// cache starts with every child renderer.
  /// </summary>
  void InitCharGeo ()
  {
    m_charGeo = new List<Renderer> ();
    AddGeo (GetComponentsInChildren<Renderer> ());
    m_backgroundColor = Color.white;
  }

  /// <summary>
  /// Adds each renderer not yet cached, skipping NO_HIGHLIGHT ones, and records each of its
  /// materials' base color from _MainColor if present, else from _Color; a material with neither is
  /// not recorded.
  /// </summary>
  public void AddGeo (IEnumerable<Renderer> renderers)
  {
    if (m_charGeo == null)
    {
      InitCharGeo ();
    }
    foreach (Renderer r in renderers)
    {
      if (r.gameObject.tag.Contains(K_IGNORE_NO_HIGHLIGHT)) continue;

      if (!m_charGeo.Contains (r))
      {
        m_charGeo.Add (r);
        foreach(var mat in r.materials) {
          if(mat.HasProperty("_MainColor")) {
            m_baseBackgroundColor.Add(mat, mat.GetColor("_MainColor"));
          } else if(mat.HasProperty("_Color")) {
            m_baseBackgroundColor.Add(mat, mat.color);
          }
        }
      }
    }
  }

  // Aura warning
  private static string m_iconWarningPath = "IconWarning";
  private CWidget m_iconWarning;

  /// <summary>
  /// Loads the IconWarning prefab from Resources, spawns it at the actor and parents it under a
  /// child CIconHudPlace if there is one, else under the actor. The widget starts deactivated; with
  /// a place it is snapped to the place's origin, takes its scale modifier and adds its offset.
  /// </summary>
  public void InitIconWarning()
  {
    GameObject resource = (GameObject)Resources.Load (m_iconWarningPath);
    GameObject iconWarning = (GameObject)Object.Instantiate((Object)resource , transform.position , transform.rotation);
    CIconHudPlace place = GetComponentInChildren<CIconHudPlace>();
    iconWarning.transform.parent = place != null? place.transform : transform;
    m_iconWarning = iconWarning.GetComponentInChildren<CWidget>();
    m_iconWarning.Deactivate();
    if(place != null)
    {
      m_iconWarning.transform.localPosition = Vector3.zero;
      m_iconWarning.ScaleModifier.m_scaleModifier = place.m_scaleModifier;
      m_iconWarning.m_offset += place.m_offset;
    }
  }

  /// <summary>
  /// Collects the CEffectSlot attributes on the runtime type once, so later calls return the same
  /// cached list.
  /// </summary>
  public List<CEffectSlot> GetEffectSlots ()
  {
    if (m_slots == null)
    {
      m_slots = new List<CEffectSlot> ();

      var myAttributes = System.Attribute.GetCustomAttributes (GetType ());
      foreach (var a in myAttributes)
      {
        if (a is CEffectSlot)
        {
          m_slots.Add ((CEffectSlot)a);
        }
      }
    }
    return m_slots;
  }

  /// <summary>
  /// Drops entries Unity has destroyed, which compare equal to null, then links the effect back to
  /// this engine and tracks it for OnDisable.
  /// </summary>
  public void AddEffect(CFxOffset go)
  {
    for(int i = m_effectsPlaying.Count - 1 ; i >= 0 ; --i)
    {
      if(m_effectsPlaying[i] == null)
      {
        m_effectsPlaying.RemoveAt(i);
      }
    }
    go.m_effectEngine = this;
    m_effectsPlaying.Add(go);
  }

  /// <summary>
  /// Skipped outside play mode. Each tracked effect still under this actor is unparented so it is
  /// not disabled along with it, and those flagged m_stopOnParentDestroy are stopped; the list is
  /// then emptied.
  /// </summary>
  protected virtual void OnDisable ()
  {
    if(!Application.isPlaying) return;
    for (int i = m_effectsPlaying.Count - 1 ; i >= 0 ; --i)
    {
      if (m_effectsPlaying[i] == null || m_effectsPlaying[i].gameObject == null) continue;
      if(CUnityUtils.FirstIsChildOfSecond(m_effectsPlaying[i].gameObject, gameObject))
      {
        m_effectsPlaying[i].gameObject.transform.parent = null;
      }
      if(m_effectsPlaying[i].m_stopOnParentDestroy)
      {
        m_effectsPlaying[i].Stop();
      }
    }
    m_effectsPlaying.Clear();
  }

  /// <summary>
  /// Case-insensitive: stored names and the query are both lower-cased, so "Hand" finds "hand".
  /// With duplicate names the last child found wins, and an unknown name returns null.
  /// </summary>
  public GameObject GetFxLocator(string name)
  {
    if (m_locators == null)
    {
      CFxLocator[] locators = GetComponentsInChildren<CFxLocator>();
      m_locators = new Dictionary<string , GameObject>();

      foreach(CFxLocator l in locators)
      {
        m_locators[l.gameObject.name.ToLower()] = l.gameObject;
      }
    }
    GameObject ret = null;
    m_locators.TryGetValue(name.ToLower() , out ret);
    return ret;
  }

  /// <summary>
  /// Writes both _MainColor and _Color, unlike SetMaterialColor, and schedules ReturnToColor after
  /// time seconds; cancelling first leaves only the latest call's timer running.
  /// </summary>
  public void SetColor(Color color, float time)
  {
    CancelInvoke("ReturnToColor");
    
    ForEachRenderer(r => {
    	foreach (Material mat in r.materials)
    	{
    	  	// Skipping outline shaders keeps the aura material, whose shader is
    	  	// Critical/OutlineOnly, at its own color.
    	  	if (mat.shader.name.ToUpper().Contains("OUTLINE"))
        	{
        		continue;
        	}
        	
	        if (mat.HasProperty ("_MainColor"))
	        {
	          mat.SetColor ("_MainColor" , color);
	        }

	        if (mat.HasProperty ("_Color"))
	        {
	          mat.SetColor ("_Color" , color);
	        }
      	}
    });
    
    Invoke ("ReturnToColor" , time);
  }

  public void SetBackgroundColor(Color color, float time)
  {
    SetBackgroundColor (color, time, true);
  }

  public void SetBackgroundColor(Color color, float time, bool p_networked)
  {
    if (p_networked)
    {
      // Sent buffered, so peers that join later also get the last background color.
      CNetwork.Call ("RPCSetBackgroundColor", this, RPCMode.AllBuffered, new object[]{ color, time});
    }
    else
    {
      RPCSetBackgroundColor(color, time);
    }
  }

  [CriticalRPC]
  public void RPCSetBackgroundColor(Color color, float time)
  {
    // Cancels a pending restore so the new background color lasts its full duration.
    CancelInvoke("ReturnToBaseColor");

    InternalSetColor(color);
    // Remembered so that a later SetColor tint falls back to this color instead of the base
    // colors.
    m_hasBackgroundColor = true;
    m_backgroundColor = color;

    Invoke("ReturnToBaseColor" , time);
  }

  private bool m_hasBackgroundColor;
  private Color m_backgroundColor;
  /// <summary>
  /// Run by name from SetColor's timer: returns to the active background color, or to the base
  /// colors when none is set.
  /// </summary>
  private void ReturnToColor()
  {
    if (m_hasBackgroundColor)
    {
      InternalSetColor (m_backgroundColor);
    }
    else
    {
      ReturnToBaseColor ();
    }
  }

  private void InternalSetColor(Color p_color)
  {
    ForEachRenderer(r => {
     	foreach (Material mat in r.materials)
     	{
     	  	SetMaterialColor (mat, p_color);
     	}
    });
  }

  /// <summary>
  /// Checks _MainColor before _Color, the same order AddGeo used to record base colors.
  /// </summary>
  private void SetMaterialColor(Material p_material, Color p_color)
  {
    if (p_material.HasProperty ("_MainColor"))
    {
      p_material.SetColor ("_MainColor" , p_color);
    }
    else if (p_material.HasProperty ("_Color"))
    {
      p_material.SetColor ("_Color" , p_color);
    }
  }

  /// <summary>
  /// Restores the recorded base colors, skipping unrecorded materials such as the aura material,
  /// and clears the background flag so a pending SetColor restore also goes to base.
  /// </summary>
  public void ReturnToBaseColor()
  {
    ForEachRenderer(r => {
      foreach(Material mat in r.materials)
      {
        Color c;
        if(!m_baseBackgroundColor.TryGetValue(mat, out c))
          continue;

        SetMaterialColor(mat, c);
      }
    });

    m_hasBackgroundColor = false;
  }

  public void VanishMesh (bool hideHud = true)
  {
    // Sent unbuffered, while ReapearMesh is sent buffered.
    CNetwork.Call ("RPCVanishMesh", this, RPCMode.All, hideHud);
  }

  [CriticalRPC]
  protected void RPCVanishMesh (bool p_hideHud)
  {
    if (p_hideHud)
    {
      ToggleHUDGameObject(false);
    }
    ToggleRenderers(false);
  }

  /// <summary>
  /// Toggles mesh renderers except NOT_VANISH ones; a renderer that has a particle system is left
  /// as it is.
  /// </summary>
  private void ToggleRenderers(bool p_value)
  {
    ForEachRenderer(K_IGNORE_NOT_VANISH , r => {
      if(r.particleSystem == null)
      {
        r.enabled = p_value;
      }
    });
  }

  public void ReapearMesh (bool showHud = true)
  {
    CNetwork.Call ("RPCReapearMesh", this, RPCMode.AllBuffered, showHud);
  }

  [CriticalRPC]
  protected void RPCReapearMesh(bool p_showHud)
  {
    if (p_showHud)
    {
      ToggleHUDGameObject(true);
    }
    ToggleRenderers(true);
  }

  private void ToggleHUDGameObject(bool p_value)
  {
    if (m_hudGameObject)
    {
      var hud = m_hudGameObject.GetComponent<CEnemyHUD>();
      if (hud)
      {
        hud.SetVisible(p_value);
      }
    }
  }

  /// <summary>
  /// Adds a blue aura at priority 5, creates the warning icon on first use, writes btn into every
  /// CIcon tagged icnWarning and shows it. Each call adds one reference to the same aura entry, so
  /// it needs a matching RemoveInteractiveSign.
  /// </summary>
  public void IteractiveSign (string btn)
  {
    AddAura(Color.blue , 5);
    if (m_iconWarning == null)
    {
      InitIconWarning ();
    }

    m_iconWarning.ExecuteOnTagged<CIcon>("icnWarning", icn =>
    {
      icn.IconCode = btn;
    });

    m_iconWarning.Activate();
  }

  public void RemoveInteractiveSign ()
  {
    RemoveAura(Color.blue , 5);
    if (m_iconWarning == null)
    {
      InitIconWarning ();
    }

    m_iconWarning.Deactivate ();
  }

  /// <summary>
  /// Creates the entry list and one outline material whose color RefreshAuraColor sets.
  /// </summary>
  void InitAura()
  {
    m_auraList = new List<CAuraEntry>();
    m_auraMaterial = new Material(Shader.Find("Critical/OutlineOnly"));
  }

  /// <summary>
  /// Entries are counted by exact color and priority, so a repeat only raises the counter. The aura
  /// material is appended only when the first entry appears: adding (blue, 5) then (red, 8) appends
  /// it once and the color becomes red.
  /// </summary>
  public void AddAura(Color p_color, int p_priority)
  {
    if (m_auraList == null || m_auraMaterial == null)
    {
      InitAura();
    }

    var auraEntry = FindAuraEntry(p_color, p_priority);
    if(auraEntry == null)
    {
      auraEntry = new CAuraEntry(p_color, p_priority);
      m_auraList.Add(auraEntry);
    }
    else
    {
      auraEntry.counter ++;
      return;
    }

    if(m_auraList.Count == 1)
      AddAuraMaterial();

    RefreshAuraColor();
  }

  /// <summary>
  /// Lowers the matching entry's count and drops the entry at zero; once no entry is left the aura
  /// material is stripped, otherwise the color is recomputed. An unknown pair is ignored.
  /// </summary>
  public void RemoveAura(Color p_color, int p_priority)
  {
    var auraEntry = FindAuraEntry(p_color, p_priority);
    if(auraEntry == null)
    {
      return;
    }

    auraEntry.counter --;
    if(auraEntry.counter == 0)
      m_auraList.Remove(auraEntry);

    if(m_auraList.Count == 0)
    {
      RemoveAuraMaterial();
    }
    else
    {
      RefreshAuraColor();
    }
  }

  CAuraEntry FindAuraEntry(Color p_color, int p_priority)
  {
    if(m_auraList == null) return null;
    foreach(var auraEntry in m_auraList)
    {
      if(auraEntry.priority == p_priority
        && auraEntry.color == p_color)
      {
        return auraEntry;
      }
    }
    return null;
  }

  /// <summary>
  /// Only a strictly greater priority replaces the current choice, so on ties the earliest-added
  /// entry wins.
  /// </summary>
  void RefreshAuraColor()
  {
    if(m_auraList == null || m_auraList.Count == 0) return;

    CAuraEntry currentAura = m_auraList[0];
    for(int i = 1 ; i < m_auraList.Count ; ++i)
    {
      if(m_auraList[i].priority > currentAura.priority)
        currentAura = m_auraList[i];
    }

    m_auraMaterial.color = currentAura.color;
  }

  /// <summary>
  /// One aura request; counter is how many identical AddAura calls are still outstanding.
  /// </summary>
  class CAuraEntry
  {
    public int priority;
    public int counter;
    public Color color;

    public CAuraEntry(Color color, int priority)
    {
      this.priority = priority;
      this.counter = 1;
      this.color = color;
    }
  }

  private List<CAuraEntry> m_auraList;
  private Material m_auraMaterial;

  /// <summary>
  /// Builds an array one longer than the renderer's materials with the shared aura material last.
  /// </summary>
  private void AddAuraMaterial()
  {
    ForEachRenderer(K_IGNORE_NO_HIGHLIGHT, renderer =>
    {
      var materials = new Material[renderer.materials.Length + 1];
      renderer.materials.CopyTo(materials, 0);
      materials[materials.Length - 1] = m_auraMaterial;
      renderer.materials = materials;
    });
  }

  private void RemoveAuraMaterial()
  {
    ForEachRenderer(K_IGNORE_NO_HIGHLIGHT, renderer =>
    {
      // Assumes the aura is still the last material. Renderers whose last material is not the aura
      // are left untouched.
      var shared = renderer.sharedMaterials;
      // Compares shaders rather than material objects, so any last material using the outline
      // shader counts as the aura.
      if (shared.Length == 0 || shared[shared.Length - 1] == null
        || shared[shared.Length - 1].shader != m_auraMaterial.shader) return;
      var materials = new Material[renderer.materials.Length - 1];
      System.Array.Copy(renderer.materials, materials, materials.Length);
      renderer.materials = materials;
    });
  }

  void ForEachRenderer (System.Action<Renderer> p_action)
  {
    ForEachRenderer(null, p_action);
  }

  /// <summary>
  /// Visits cached renderers in order, skipping destroyed ones, ones whose tag contains p_ignoreTag
  /// (null turns this filter off) and any that is neither a MeshRenderer nor a SkinnedMeshRenderer.
  /// </summary>
  void ForEachRenderer (string p_ignoreTag, System.Action<Renderer> p_action)
  {
    if (m_charGeo == null)
    {
      InitCharGeo ();
    }

    int len = m_charGeo.Count;
    for (int i = 0;i<len;i++)
    {
      Renderer renderer = m_charGeo[i];
      if (renderer == null)
      {
        continue; 
      }

      if (p_ignoreTag != null && renderer.gameObject.tag.Contains(p_ignoreTag)) continue;

      if (renderer as MeshRenderer == null && renderer as SkinnedMeshRenderer == null)
      {
        continue;
      }

      p_action(renderer);
    }
  }

  /// <summary>
  /// Stops the effect and clears the caller's field through ref, so a second call does nothing.
  /// </summary>
  protected void StopAndClear(ref CFxOffset o)
  {
    if(o != null)
    {
      o.Stop();
      o = null;
    }
  }
  
  protected CFxOffset PlayLink(string p_slot)
  {
    return PlayLink(p_slot, EFxControl.Networked);
  }
  
  protected CFxOffset PlayLink (string p_slot, EFxControl p_control)
  {
    return CFxManager.GetInstance ().PlayLink(this, p_slot, p_control);
  }

  /// <summary>
  /// A non-zero delay defers the play through CallAsync, and the position is read when the deferred
  /// call runs.
  /// </summary>
  protected void PlaySound(float delay, string name)
  {
    if(delay != 0)
    {
      CallAsync(delay , new AsyncOp(()=>{
        CFxManager.StaticPlay(name, transform.position);
      }));
    }
    else
    {
      CFxManager.StaticPlay(name, transform.position);
    }
  }

  protected CFxOffset PlaySound(string name)
  {
    // Attaches the sound to this object and returns its handle so the caller can stop it later.
    return CFxManager.StaticPlay(name, gameObject, EFxControl.NetworkedWithControl);
  }
  
  public void SetHudGameObject (GameObject hudGo)
  {
    m_hudGameObject = hudGo;
  }
  
  public void BecameVisible(){
    // Raises the local event that Awake's handler turns into an RPC to all peers.
    Actor.TriggerEvent (EEvents.TURN_VISIBLE);
  }
  
  public void BecameInvisible(){
    Actor.TriggerEvent (EEvents.TURN_INVISIBLE);
  }
  
  [CriticalRPC]
  protected void RPCBecameVisible ()
  {   
    // The owner only undoes the black tint; other peers show the mesh and HUD again.
    if (IsMeshOwner())
    {
      ReturnToBaseColor ();
    }
    else
    {
      RPCReapearMesh(true);
    }
  }
  
  [CriticalRPC]
  protected void RPCBecameInvinsible ()
  {
    // The owner keeps seeing the mesh, tinted black for 99999 seconds and applied locally only;
    // other peers hide the mesh and HUD.
    if (IsMeshOwner())
    {
      SetBackgroundColor (Color.black, 99999, false);
    }
    else 
    {
      RPCVanishMesh(true);
    }
  }
  
  protected bool IsMeshOwner ()
  {
    // An enemy counts as owned on the DM machine, a hero on the machine that controls it.
    bool isDmMob = Actor is CEnemyActor && CMatchController.GetInstance().IsDMMachine();
    bool isViewingHero = Actor is CHeroActor && CNetwork.IsMine(Actor);
    return isDmMob || isViewingHero;
  }
}

/// <summary>
/// Plays the OnStartAttack slot each time the actor starts attacking; CreateDeathFX only defers to
/// the base.
/// </summary>
[CEffectSlot("OnStartAttack")]
public class CBeeEffectEngine : CEnemyBasicEffectEngine
{
  public override void Start ()
  {
    base.Start ();
    Actor.RegisterCallback(EEvents.ON_START_ATTACKING, (id, data) =>
    {
      CFxManager.GetInstance().PlayLink(this, "OnStartAttack", EFxControl.Networked);
    });
  }
  
  protected override void CreateDeathFX(bool isCritical, bool isIceCubed)
  {
    base.CreateDeathFX (isCritical, isIceCubed);
  }
}
