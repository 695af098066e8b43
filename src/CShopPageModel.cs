/// <summary>
/// Base for shop page models bound to one widget. Apply binds the widget and fills it through
/// VirtualApply. Binding subscribes to the widget's OnUpdate, so the model re-applies itself on
/// every update while the widget is really active. Rebinding moves that subscription, and binding
/// the same widget again adds nothing.
/// </summary>
public abstract class CShopPageModel : IPageModel {
    public CShopPageModel( IProfile profile ) {
        Profile = profile;
    }

    protected IProfile Profile {
        get;
        private set;
    }
    
    protected CWidget Widget {
        get;
        private set;
    }

    public void Apply( CWidget w ) {
        SetWidget( w );
        VirtualApply( w );
    }

    public abstract void VirtualApply( CWidget w );

    public void SetWidget( CWidget w ) {
        if ( w == Widget ) {
            return;
        }

        if ( Widget != null ) {
            Widget.OnUpdate -= Update;
        }
        Widget = w;
        Widget.OnUpdate += Update;
    }

    private void Update() {
        if ( Widget.IsRealActive ) {
            Apply( Widget );
        }
    }

    public virtual bool RoundIcon
    {
        get
        {
            return false;
        }
    }
}
