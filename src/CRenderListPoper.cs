/*
 * Highlights hovered render-list objects by setting the material's "_Bright" to 0.5 on the new
 * object and back to 0 on the old one.
 */
using UnityEngine;

public class CRenderListPoper : CEventListener {
	
	public CRenderListPoper() {
	}

	public override void HandleEvent(IEvent e) {
		CRendererListMouseOuver change = e as CRendererListMouseOuver;
		if ( change != null ) {
			GameObject old = change.GetOld();
			GameObject neo = change.GetNew();
			if ( old != null ) {
				old.renderer.material.SetFloat("_Bright", 0f );
			}
			if ( neo != null ) {
				neo.renderer.material.SetFloat("_Bright", .5f );
			}
		}
	}
}
