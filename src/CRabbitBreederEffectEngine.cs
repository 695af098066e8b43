/*
 * Swaps the breeder's visuals as it hides and reappears; appear and disappear also show or hide
 * the mesh. An earless renderer is used while the DM possesses it, and a buffered RPC toggles the
 * DM hat on all clients. Possession changes made between these events swap the same two renderers.
 */
using UnityEngine;

[CEffectSlot("OnAppear")]
[CEffectSlot("OnDisappear")]
[CEffectSlot("OnStartDisappear")]
[CEffectSlot("OnBreederSpawn")]
[CEffectSlot("OnStartAttack")]
public class CRabbitBreederEffectEngine : CEnemySpecialEffectEngine
{
    /// <summary>
    /// Either renderer may be unassigned, so every use checks it first.
    /// </summary>
    public Renderer m_noEarsRenderer;
    public Renderer m_originalRenderer;

    public override void Start()
    {
        base.Start();
        Actor.RegisterCallback(EEvents.BREEDER_SPAWN, BreederSpawn);
        Actor.RegisterCallback(EEvents.START_BREEDER_DISAPPEAR, StartBreederDisappear);
        Actor.RegisterCallback(EEvents.BREEDER_DISAPPEAR, BreederDisappear);
        Actor.RegisterCallback(EEvents.BREEDER_APPEAR, BreederAppear);
    }

    protected override void StartAttack(EEvents id, object data)
    {
        base.StartAttack(id, data);
        CFxManager.GetInstance().PlayLink(this, "OnStartAttack");
    }

    protected void BreederSpawn(EEvents p_id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnBreederSpawn");
    }

    protected void BreederAppear(EEvents p_id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnAppear");
        ReapearMesh();

        // The as-cast result is used directly, so the actor must be a CEnemyActor.
        if (((Actor as CEnemyActor).IsDMPossessed()))
        {
            CNetwork.Call("DMHatToggle", this, RPCMode.AllBuffered, true);
            
            if (m_originalRenderer)
                m_originalRenderer.enabled = false;
            if (m_noEarsRenderer)
                m_noEarsRenderer.enabled = true;
        }
        else
        {
            CNetwork.Call("DMHatToggle", this, RPCMode.AllBuffered, false);

            if (m_noEarsRenderer)
                m_noEarsRenderer.enabled = false;
            if (m_originalRenderer)
                m_originalRenderer.enabled = true;
        }
    }

    protected void StartBreederDisappear(EEvents p_id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnStartDisappear");
    }

    protected void BreederDisappear(EEvents p_id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnDisappear");
        VanishMesh();

        // Disappear turns off only the renderer the matching appear branch enabled; the hat is
        // cleared only when possessed.
        if (((Actor as CEnemyActor).IsDMPossessed()))
        {
            CNetwork.Call("DMHatToggle", this, RPCMode.AllBuffered, false);
            if (m_noEarsRenderer)
                m_noEarsRenderer.enabled = false;
        }
        else
        {
            if (m_originalRenderer)
                m_originalRenderer.enabled = false;
        }
    }

    /// <summary>
    /// Matches BreederAppear's possessed branch; the release override below restores the plain
    /// body.
    /// </summary>
    public override void SpecificPossessChanges()
    {
        base.SpecificPossessChanges();
        if (m_noEarsRenderer)
            m_noEarsRenderer.enabled = true;
        if (m_originalRenderer)
            m_originalRenderer.enabled = false;
    }

    public override void SpecificPossessOutChanges()
    {
        base.SpecificPossessOutChanges();
        if (m_noEarsRenderer)
            m_noEarsRenderer.enabled = false;
        if (m_originalRenderer)
            m_originalRenderer.enabled = true;
    }
}
