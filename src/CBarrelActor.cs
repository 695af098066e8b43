/*
 * Lets a barrel accept composite and damage commands outright and hands every other command to the
 * grabbable-actor filter.
 */
using UnityEngine;

public class CBarrelActor : CGrabbableActor
{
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

        return base.FilterExecute(command);
    }
}
