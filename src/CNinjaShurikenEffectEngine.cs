/*
 * On the owning instance only, plays a split sound when the shuriken's throw ends.
 */
using UnityEngine;

public class CNinjaShurikenEffectEngine : CBaseEffectEngine
{
    public override void Start()
    {
        // Other instances never subscribe, so only the owner plays the sound.
        if (CNetwork.IsMine(this))
        {
            EventEngine.RegisterCallback(EEvents.END_OBJECT_THROW, PlayDivideSound);
        }
    }

    void PlayDivideSound(EEvents e, object data)
    {
        PlaySound("Sounds/Enemies/NinjaRat/ShurikenDivide");
    }
}
