/*
 * Shows the name of a cast spell on screen. The server sends the name by RPC to the other peers,
 * each receiver stacks the names, and one name at a time is faded in, held and faded out.
 */
using System.Collections.Generic;
using UnityEngine;

public class CDMSpellCastFeedback : CRelativeFrame
{
    public float      m_timeOnScreen    = 2;
    public CLabel     m_label           = null;
    private List<string> m_cardStack    = new List<string>();
    
    private bool      m_active          = false;

    protected override void StartMe()
    {
        base.StartMe();
        Deactivate();
        m_active = false;
    }

    public override void InnerUpdate ()
    {
        base.InnerUpdate ();
       
        // The stack is read from its end, so the newest waiting name is shown first.
        if(m_cardStack.Count > 0 && !m_active)
        {
            string cardName = m_cardStack[m_cardStack.Count - 1];
            LocalShow(cardName);
            m_cardStack.RemoveAt(m_cardStack.Count - 1);
        }
    }
    public void Show(CDMCard card)
    {
        // Only the server sends, and RPCMode.Others leaves out the sender, so the server's own
        // feedback does not show the name through this path.
        if(CNetwork.IsServer())
        {
            CNetwork.Call("AddToLabelStack", this, RPCMode.Others, new object[]{card.m_spellName});
        }
    }
    
    private void LocalShow(string spellName)
    {
        m_label.TextCode       = "<" + CUnityUtils.FromCamelCaseToSpace(spellName);        
        FadeIn(0.4f);
        m_active               = true;
        // With m_timeOnScreen at 2, the label fades out at 2 s, and the next name can appear after
        // about 2.4 s, once m_active is cleared.
        CallAsync(m_timeOnScreen, 
                  delegate(){ 
                                FadeOut(0.4f);                                
                                CallAsync(0.4f,
                                          delegate(){
                                                        m_active = false;
                                                     }
                                );
                            }
                 );
    }

    [CriticalRPC]
    public void AddToLabelStack(string cardName)
    {
        m_cardStack.Add(cardName);
    }
}
