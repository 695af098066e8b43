/*
 * Dragon shield with 9999 life that protects from any origin while its actor's object is active.
 */
using UnityEngine;

public class CGPDragonShield : CGPShield {

    void Awake() {
        m_shieldLife = 9999;
    }
    
	public override bool IsShielded() {
        return Actor.gameObject.active;
	}

	public override bool IsShieldProtected(Vector3 origin) {	
        return Actor.gameObject.active;
	}
	
}
