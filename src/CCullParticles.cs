/*
 * Pauses the attached particle system while its renderer is off-screen and resumes it when seen
 * again, with shadows off; if there is no ParticleSystem, the component removes itself.
 */
using UnityEngine;

public class CCullParticles : MonoBehaviour
{
   ParticleSystem m_particles = null;
   
   private void Awake()
   {
      m_particles = gameObject.GetComponent<ParticleSystem>();

      if(m_particles == null)
      {
         GameObject.Destroy(this);
         return;
      }
      // Let's force these to be in the 'no shadow system'
      m_particles.renderer.receiveShadows = false;
      m_particles.renderer.castShadows = false;
   }
   
   private void OnBecameVisible()
   {
      m_particles.Play(false);
   }

   private void OnBecameInvisible()
   {
      m_particles.Pause(false);      
   }
}
