/*
 * Exposes a widget to the nearest CJoyHotKeyHandler found on the widget or its ancestors, and
 * forwards a hot key press to the widget's default interaction. Subclasses decide how to attach to
 * and detach from the handler. The found handler is cached until Unregister clears it, so
 * ReRegister repeats the search. A separate hot key type and shower pair let a display show the
 * current key in either call order.
 */
using UnityEngine;

public abstract class CBaseHotKeyRegister : CBaseWidgetComponent< CWidget >, IJoyHotKeyRegister {
    protected CBaseHotKeyRegister() {
    }

    /// <summary>
    /// Does nothing unless the widget exists, is active and enabled, and this component is enabled.
    /// </summary>
    public void Trigger( IInterfaceCursor cursor ) {
        if ( Widget != null && Widget.IsActive && Widget.Enabled && Widget.enabled ) {
            Widget.DefaultIteract( cursor );
        }
    }

    public abstract void RegisterOnHandler( CJoyHotKeyHandler handler );

    public abstract void UnregisterOnHandler( CJoyHotKeyHandler handler );

    private CJoyHotKeyHandler m_registeredHandler = null;
    
    private IHotKeyShower       m_shower             = null;
    /// <summary>
    /// Kept so that a shower set later still receives the type chosen earlier.
    /// </summary>
    private EHotKey             m_lastHotKeyTypeSetted;

    public void UpdateShower() {
        if ( m_shower != null ) { 
            m_shower.SetHotKeyType( m_lastHotKeyTypeSetted );
        }
    }

    public void SetHotKeyType( EHotKey hotKeyType ) {
        m_lastHotKeyTypeSetted = hotKeyType;
        UpdateShower();
    }

    public void SetShower( IHotKeyShower shower ) {
        m_shower = shower;
        UpdateShower();
    }

    /// <summary>
    /// Walks from this widget up through its parents and returns the first handler met, so the
    /// closest one wins, or null at the root.
    /// </summary>
    private CJoyHotKeyHandler FindJoyHotKeyHandler() {
        for ( CWidget widget = Widget; widget != null; widget = widget.Parent ) {
            CJoyHotKeyHandler handler = widget.GetComponent<CJoyHotKeyHandler>();
            if ( handler != null ) {
                return handler;
            }
        }
        return null;
    }

    /// <summary>
    /// Only reached through ReRegister. The handler search runs only when nothing is cached.
    /// </summary>
    private void Register() {
        if ( Widget != null && Widget.IsActive && Widget.Enabled && Widget.enabled ) {
            if ( m_registeredHandler == null ) {
                m_registeredHandler = FindJoyHotKeyHandler( );
            }
            if ( m_registeredHandler != null ) {
                RegisterOnHandler( m_registeredHandler );
            }
        }
    }

    public void ReRegister() {
        Unregister();
        Register();
    }

    private void Unregister() {
        if ( m_registeredHandler != null ) {
            UnregisterOnHandler( m_registeredHandler );
        }
        // Cleared even when it was already null, so the next Register searches the hierarchy
        // again.
        m_registeredHandler = null;
    }

    void OnDisable() {
        Unregister( );
    }
}
