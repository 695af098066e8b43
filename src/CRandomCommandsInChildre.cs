using UnityEngine;

/// <summary>
/// Picks a random command component from this object and its children and builds that one's
/// command.
/// </summary>
public class CRandomCommandsInChildre : CBaseCmdUnity
{   
    public override CBaseCmd GetCommand(CActor actor)
    {
        // GetComponentsInChildren also returns this component, which is why the loop redraws until
        // the pick differs from this.
        CBaseCmdUnity[] cmds = GetComponentsInChildren<CBaseCmdUnity>();
        CBaseCmdUnity toReturn = null;
        do 
        {
            // With no command other than this component there is nothing to choose, so this throws.
            if ( System.Array.Exists(cmds, c => c != this) ) 
            {
                int pos = UnityEngine.Random.Range(0, cmds.Length);
                toReturn = cmds[pos];
            }
            else
            {
                throw new UnityException("CRandomCommandsInChildren needs to have commnads in his children GOs.");
            }
        }
        while( toReturn == this );

        return toReturn.GetCommand(actor);
    }
}
