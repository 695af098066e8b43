/*
 * Maps the boss's skill and attack events to named effect slots, each played as a networked effect
 * through CFxManager. The type of the event data picks the slot: a cooldown skill start picks
 * energy explosion, spawn or ultra, a deploy plays only for the energy explosion, and an attack
 * picks basic attack for CShotgunRangedAttack or beer throw for CRangedAttack2. Any other data
 * type plays nothing, while teleport in and out play the begin and end slots.
 */
using UnityEngine;

[CEffectSlot("OnBeginTeleport")]
[CEffectSlot("OnBasicAttack")]
[CEffectSlot("OnUltra")]
[CEffectSlot("OnSpawn")]
[CEffectSlot("OnEnergyExplosionDeploy")]
[CEffectSlot("OnEndTeleport")]
[CEffectSlot("OnBeerThrow")]
[CEffectSlot("OnEnergyExplosion")]
public class CBeholderEffectEngine : CEnemyBossEffectEngine
{
  /// <summary>
  /// Slot names passed to PlayLink; each matches one CEffectSlot attribute above.
  /// </summary>
  public const string FX_ON_TELEPORT_BEGIN = "OnBeginTeleport";
  public const string FX_ON_TELEPORT_END = "OnEndTeleport";
  public const string FX_ENERGY_EXPLOSION = "OnEnergyExplosion";
  public const string FX_ENERGY_EXPLOSION_DEPLOY = "OnEnergyExplosionDeploy";
  public const string FX_ON_BASIC_ATTACK = "OnBasicAttack";
  public const string FX_ON_BEER_THROW = "OnBeerThrow";
  public const string FX_ON_SPAWN = "OnSpawn";
  public const string FX_ON_ULTRA = "OnUltra";

  public override void Start ()
  {
    base.Start ();
    Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL , (id , data )=>{
      // Tested in order, so data matching more than one type plays only the first slot.
      if(data is CBeholderEnergyExplosion)
      {
        CFxManager.GetInstance().PlayLink(this, FX_ENERGY_EXPLOSION, EFxControl.Networked);
      }
      else if(data is CBeholderSpawn)
      {
        CFxManager.GetInstance().PlayLink(this, FX_ON_SPAWN, EFxControl.Networked);
      }
      else if(data is CBeholderUltra)
      {
        CFxManager.GetInstance().PlayLink(this, FX_ON_ULTRA, EFxControl.Networked);
      }
    });
    Actor.RegisterCallback(EEvents.ON_DEPLOY_COOLDOWN_SKILL , (id , data )=>{
      if(data is CBeholderEnergyExplosion)
      {
        CFxManager.GetInstance().PlayLink(this, FX_ENERGY_EXPLOSION_DEPLOY, EFxControl.Networked);
      }
    });
    Actor.RegisterCallback(EEvents.ON_START_ATTACKING , ( id , data )=>{
      if(data is CShotgunRangedAttack)
      {
        CFxManager.GetInstance().PlayLink(this, FX_ON_BASIC_ATTACK, EFxControl.Networked);
      }
      else if(data is CRangedAttack2)
      {
        CFxManager.GetInstance().PlayLink(this, FX_ON_BEER_THROW, EFxControl.Networked);
      }
    });
    Actor.RegisterCallback(EEvents.TELEPORT_IN , ( id , data )=>{
      CFxManager.GetInstance().PlayLink(this, FX_ON_TELEPORT_BEGIN , EFxControl.Networked);
    });
    Actor.RegisterCallback(EEvents.TELEPORT_OUT , ( id , data )=>{
      CFxManager.GetInstance().PlayLink(this, FX_ON_TELEPORT_END , EFxControl.Networked);
    });
  }
}
