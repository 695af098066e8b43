using UnityEngine;

public class CBasicGlowMaterialController : MonoBehaviour {

   public AnimationCurve m_glowRamp;
   public bool m_randomStart;
   float m_bonus;

   void Awake()
   {
      if(m_randomStart)
      {
         m_bonus = UnityEngine.Random.Range(0,10);
      }
   }

   void Update()
   {
      // Min with the first key's time makes t never exceed it. With a random start the value read
      // shifts by a whole number from 0 to 9.
      float t = Mathf.Min(Time.time + m_bonus, m_glowRamp.keys[0].time);
      renderer.material.SetFloat("_GlowStrength", m_glowRamp.Evaluate(t) );
   }
}
