/*
 * Adds an ultra skill to the input brain: ActivateUltra arms it and shows the ready notices, and
 * pressing G uses m_ultraTool once it is armed.
 */
using UnityEngine;

public class CEnemyCommanderInputBrain : CEnemyInputBrain {
	
	public CBaseBrainTool m_ultraTool;
	private bool m_ultraUp = false;

	public bool UltraUp { get { return m_ultraUp; } }
	protected override void Update () {
		base.Update ();
		if(Input.GetKeyDown(KeyCode.G) && m_ultraUp) {
			// Only a successful use disarms the ultra and fades the ultra spell display; a failed
			// use leaves it ready.
			if(UseTool(m_ultraTool)) {
				CDMMain.GetDMModule<CDMMain>().GetDMActor().GetPossessionView().FadeUltraSpell();
				m_ultraUp = false;
			}
		}
	}

	public void ActivateUltra() {
		m_ultraUp = true;
		CDMMain.GetDMModule<CDMMain>().GetDMActor().GetPossessionView().ActivateUltraSpell();
		CGameDirector.GetInstance().AnnouceTextLocal("Ultra Ready", Color.red, 0.5f, 2f, 0.5f);
	}
}
