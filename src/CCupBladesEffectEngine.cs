/*
 * Plays the BladeHit effect when the cup's blades hit a living actor other than the cup and its
 * driver, while the cup has a driver, at most once every 0.3 seconds.
 */
using UnityEngine;

[CEffectSlot("BladeHit")]
public class CCupBladesEffectEngine : CBaseEffectEngine
{
  public CVehicle m_cup;

  public float m_lastPlay;

  public override void Awake()
  {
    base.Awake ();
    EventEngine.RegisterCallback(EEvents.INTERACTION_HIT, (EEvents id , object data)=>{
      Collider c = data as Collider;
      if(c == null) return;

      CActor actor = c.GetComponent<CActor>();
      if(Time.time - m_lastPlay < 0.3f)
      {
        return;
      }
      if(
        m_cup != null 
          && m_cup.GetDriver() != null 
          && actor != null 
          && !actor.IsDead() 
          && m_cup.GetDriver().Actor != actor 
          && actor != m_cup.Actor )
      {
        // Only hits that play restart the 0.3 second window.
        m_lastPlay = Time.time;
        PlayLink("BladeHit", EFxControl.Networked);
      }
    });
  }
}
