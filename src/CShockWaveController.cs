/*
 * Animates a shock-wave material once SetHitPoint is called; before that, Update does nothing.
 * SetHitPoint places the wave position half the object's x scale from the centre toward the hit
 * point and aims it back inward. Each Update then moves the position along that direction at
 * m_speed, fades alpha over the last m_fadeTime seconds and destroys the object once m_lifeTime
 * has passed.
 */
using UnityEngine;

public class CShockWaveController : CCriticalComponent {

   protected bool m_init = false;
   protected float m_time;
   protected Vector4 m_walker;
   protected Vector4 m_direction;
   public float m_waveWidth = 1.0f;
   public float m_speed = 3.0f;
   public float m_lifeTime = 2.0f;
   public float m_fadeTime = 2.0f;

   [CriticalRPC]
   public void SetHitPoint(Vector3 p_point)
   {
      Material shader = renderer.material;
      Vector3 directionVector;
      Vector3 center = transform.position;
      directionVector = p_point - transform.position;
      directionVector.Normalize();
      center = this.transform.position + transform.lossyScale.x*0.5f*directionVector;
      directionVector = -1 * directionVector;
      m_walker = center;
      m_direction = directionVector;
      shader.SetVector("_MoveDirection", m_direction );
      shader.SetFloat("_WaveWidth", m_waveWidth );
      SetValues(m_walker, 1.0f);
      m_init = true;
   }
	
   void Update()
   {
      float alpha = 1;
      if(!m_init) return;

      // Check if the object's life is about to run out, better destroy it!
      m_time += Time.deltaTime;

      if(m_time > m_lifeTime)
      {
         Destroy(this.gameObject);
         return;
      }

      // Fade the object
      if(m_time > m_lifeTime - m_fadeTime)
      {
         // E.g. lifetime 2 and fade 2: fading starts at once, and alpha is 0.5 at one second and
         // reaches 0 at two.
         alpha = 1 - (m_time -(m_lifeTime - m_fadeTime))/m_fadeTime;
      }

      m_walker += Time.deltaTime * m_speed * m_direction;
      SetValues(m_walker, alpha);
   }

   void SetValues(Vector4 p_position, float p_alpha)
   {
      Material shader = renderer.material;

      shader.SetVector("_ActualPosition", p_position);
      shader.SetFloat("_Alpha", p_alpha );
   }
}
