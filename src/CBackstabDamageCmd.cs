/*
 * Command that kills a living target outright by dealing damage equal to its current life, passing
 * false as the second argument.
 */
using UnityEngine;

public class CBackstabDamageCmd : CBaseCmd
{
    public CBackstabDamageCmd(CActor source) : base(source)
    {

    }
    public CBackstabDamageCmd(CActor source, CBaseCmd parent) : base(source)
    {

    }

    public override void Execute(CActor actor)
    {
        CGPLife life = actor.GetComponent<CGPLife>();
        // Already-dead targets are left untouched.
        if (life.IsDead())
            return;
        
        life.TakeDamage(life.GetLife(),false);
    }
}
