/*
 * Makes a breakable prop that joins the BARRELS faction and dies from a single hit. It accepts
 * only composite, damage and design-death commands, and it turns an ice-cube command into damage.
 */
using UnityEngine;

[RequireComponent(typeof(Collider))]
[RequireComponent(typeof(CNetworkComponent))]
[RequireComponent(typeof(CGPLife))]
[RequireComponent(typeof(CBreakablePropEffectEngine))]
[RequireComponent(typeof(CReaper))]
public class CBreakablePropActor : CActor
{
    protected override void Awake()
    {
        base.Awake();

        // Static objects only live one hit.
        IFaction barrels;
        CFactions.GetInstance().GetFaction(EFactions.BARRELS.ToString(), out barrels);
        SetFaction(barrels);
        CGPLife life = GetComponent<CGPLife>();
        if (life)
        {
            // Lowers max life to exactly 1: a max of 100 changes by -99.
            life.ChangeMaxLife(-(life.GetMaxLife() - 1));
        }
    }
    public override EExecuteReturn FilterExecute(CBaseCmd command)
    {
        if (command is ICompositeCmd)
        {
            return EExecuteReturn.CONTINUE;
        }
        if (command is CDamageCmd)
        {
            return EExecuteReturn.CONTINUE;
        }

        if (command is CIceCubeCmd)
        {
            // Converts freezing into 12 points of damage from the same source and reports MORPH
            // instead of applying the ice cube.
            ExternalExecute(new CDamageCmd(command.Source, 12));
            return EExecuteReturn.MORPH;
        }
        if (command is CDesignDeathCmd)
        {
            return EExecuteReturn.CONTINUE;
        }


        // Any command not listed above is dropped.
        return EExecuteReturn.STOP;
    }
}
