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
      // Repeat over the last key's time makes t loop through the curve. With a random start the
      // value read shifts by a whole number from 0 to 9.
      float t = Mathf.Repeat(Time.time + m_bonus, m_glowRamp.keys[m_glowRamp.length - 1].time);
      renderer.material.SetFloat("_GlowStrength", m_glowRamp.Evaluate(t) );
   }
}
