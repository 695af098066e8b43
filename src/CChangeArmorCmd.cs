/*
 * Command that passes the stored extra armor amount straight to the target actor's ChangeArmor
 * method.
 */
using UnityEngine;
public class CChangeArmorCmd : CBaseCmd
{
    public float m_extraArmor;

    public CChangeArmorCmd(CActor source, float extraArmor)
        : base(source)
    {
        m_extraArmor = extraArmor;
    }

    public override void Execute(CActor actor)
    {
        actor.ChangeArmor(m_extraArmor);
    }
}
