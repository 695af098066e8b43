/**
 * Esta classe eh apenas para servir de localhost aos controladores compartilhados dos objetos de rede.
 */

using UnityEngine;

public class CSurrogate : CCriticalComponent {

    private IUpdatatable m_controller;

	public CSurrogate(){}
	
	private void Update(){
        // Nothing is forwarded until SetController is called, and passing null stops the
        // forwarding again.
        if (m_controller != null ){
            m_controller.Update();
        }
	}
	
	public void SetController(IUpdatatable controller){
        m_controller = controller;
	}
	
}
