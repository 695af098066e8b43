/// <summary>
/// Plays a false drop's effects: OnSummon once when Start runs, a sound plus OnExplosion when the
/// item is collected, and OnDestroy when it is destroyed. It listens on EventEngine rather than on
/// an Actor.
/// </summary>
[CEffectSlot("OnExplosion")]
[CEffectSlot("OnDestroy")]
[CEffectSlot("OnSummon")]
public class CFalseDropEffectEngine : CBaseEffectEngine
{
    public override void Start()
    {
        base.Start();
        EventEngine.RegisterCallback(EEvents.ITEM_COLLECTED, OnCollected);
        EventEngine.RegisterCallback(EEvents.ITEM_DESTROY, OnItemDestroy);
        CFxManager.GetInstance().PlayLink(this, "OnSummon", EFxControl.Networked);
    }

    private void OnCollected(EEvents id, object data)
    {
        PlaySound("Sounds/DM/Spells/DropFalse");
        CFxManager.GetInstance().PlayLink(this, "OnExplosion", EFxControl.Networked);
    }

    private void OnItemDestroy(EEvents id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnDestroy", EFxControl.Networked);
    }
}
