/*
 * Plays the OnChestOpen slot as a networked effect when the actor's chest opens.
 */
using UnityEngine;

[CEffectSlot("OnChestOpen")]
public class CChestEffectEngine : CBaseEffectEngine
{
  public override void Awake ()
  {
    base.Awake ();

    Actor.RegisterCallback(EEvents.OPEN_CHEST, (id , data )=>{
      PlayLink("OnChestOpen", EFxControl.Networked);
    });
  }
}
