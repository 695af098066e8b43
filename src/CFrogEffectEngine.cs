/*
 * Gives each frog a random material and plays its grab, throw, fuse and explosion effects from
 * Actor events. The fuse loop starts on the first hit and is held until the last interaction hit
 * or OnDisable clears it.
 */
using UnityEngine;

[CEffectSlot("PartyExplosion")]
[CEffectSlot("Explosion")]
public class CFrogEffectEngine : CBaseEffectEngine
{
    public Material[] m_frogMaterials;
    
    private CFxOffset m_fuseEffect;

    public override void Awake()
    {
        base.Awake();
        // Random.Range with ints excludes the upper bound, so with three materials the index is 0,
        // 1 or 2.
        GetComponentInChildren<SkinnedMeshRenderer>().material = m_frogMaterials[Random.Range(0, m_frogMaterials.Length)];
        Actor.RegisterCallback(EEvents.GET_GRABBED, delegate(EEvents id, object data) {
        	CFxManager.StaticPlay("Others/Frog/Grab", gameObject);
		});
        Actor.RegisterCallback(EEvents.GET_THROWN, delegate(EEvents id, object data) {
        	CFxManager.StaticPlay("Others/Frog/Throw", gameObject);
		});
        Actor.RegisterCallback(EEvents.INTERACTION_LAST_HIT, delegate(EEvents id, object data) {
        	ClearFuse();
		});
        Actor.RegisterCallback(EEvents.ON_ANY_HIT, delegate(EEvents id, object data) {
        	// Later hits keep the existing fuse instead of stacking another one.
        	if (m_fuseEffect == null) 
				m_fuseEffect = CFxManager.StaticPlay("Others/Frog/Fuse", gameObject, EFxControl.NetworkedWithControl);
		});
        Actor.RegisterCallback(EEvents.FROG_EXPLODE, delegate(EEvents id, object data) {
        	// data is the party flag: true plays PartyExplosion and false plays Explosion.
        	bool party = (bool)data;
	        PlayLink(party ? "PartyExplosion" : "Explosion", EFxControl.Networked);
		});
    }

	private void ClearFuse()
	{
		if (m_fuseEffect != null)
	   	{
		   	m_fuseEffect.Stop();
		   	m_fuseEffect = null;
	   	}
	}

    protected void OnDisable()
    {
		ClearFuse();
    }

}
