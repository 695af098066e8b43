/*
 * Interactive actor that refuses every interaction because CanInteract returns false. Its command,
 * fade and dismiss handlers and Update have empty bodies, and Awake runs the base setup and clears
 * m_isActive. The required BoxCollider and CBaseEffectEngine are added with it.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
[RequireComponent(typeof(CBaseEffectEngine))]
public class CTooltip : CInteractiveActor
{
    public float m_timeOnScreen;
    public float m_fadeInTime;
    public float m_fadeOutTime;
    public Vector3 m_offsetPosition;
    public GameObject m_tooltipWindowPrefab;
    public string m_textCode;

    private CHeroActor m_whoOpened;
    private float m_timer;
    private bool m_isActive;


    // INITIALIZATION METHODS
    protected override void Awake()
    {
        base.Awake();
        m_isActive = false;
    }

    // HELPER METHODS
    private void SubInitTooltipWindow()
    {
    }

    // CORE METHODS
    void Update()
    {
    }

    // CINTERACTIVE METHODS
    protected override bool CanInteract(CActor ha)
    {
        return false;
    }

    public override void OnInteractCommandReceived(CInteractCmd cmd)
    {
    }

    private void StartFadeOut()
    {
    }

    private void Dismiss()
    {
    }

}
