/*
 * Shield actor that joins the DragonShield faction when that faction exists and lets only damage
 * commands through. Each frame it tints its material from the full color, through the middle
 * color, to the destroy color as its life falls.
 */
using UnityEngine;

public class CDragonShieldActor : CActor {

    public Color m_fullColor = Color.gray;
    public Color m_middleColor = Color.yellow;
    public Color m_destroyColor = Color.red;
    
    protected override void Awake() {
        base.Awake();

        IFaction faction;

		//Set dragon
		if(CFactions.GetInstance().GetFaction("DragonShield", out faction)) {
            SetFaction(faction);
		}
    }

    public override EExecuteReturn FilterExecute(CBaseCmd command) {
        if(command is CDamageCmd) {
            return EExecuteReturn.CONTINUE;
        }
        return EExecuteReturn.STOP;
    }

    void Update() {
        UpdateShieldView();
    }

    void UpdateShieldView() {
        CGPLife life = GetComponent<CGPLife>();
        if(life.GetLife() > 0) {
            if(life.GetLife() > 0.5f * life.GetMaxLife()) {
                // Max 100, life 75 gives 25 / 50 = 0.5 between full and middle.
                renderer.material.color = Color.Lerp(m_fullColor, m_middleColor, (life.GetMaxLife() - life.GetLife()) / (0.5f * life.GetMaxLife()));
            }
            else {
                // Life 25 gives 75 / 50 - 1 = 0.5 between middle and destroy.
                renderer.material.color = Color.Lerp(m_middleColor, m_destroyColor, (life.GetMaxLife() - life.GetLife()) / (0.5f * life.GetMaxLife()) - 1);
            }
        }
    }
}
