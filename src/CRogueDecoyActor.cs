/*
 * Puts the decoy in its own faction and sets up the hit relations: the decoy hits the ENEMIES
 * faction, and both ENEMIES and PLAYERS hit the decoy. FilterExecute ignores a push while the
 * decoy is already under a push status, so pushes do not stack.
 */
using UnityEngine;

public class CRogueDecoyActor : CActor 
{
    protected override void Awake()
    {
        base.Awake();

        CFactions factions = CFactions.GetInstance();
        IFaction compositeAllyFaction, compositeEnemyFaction;
        factions.GetFaction(EFactions.PLAYERS.ToString(), out compositeEnemyFaction);
        factions.GetFaction(EFactions.ENEMIES.ToString(), out compositeAllyFaction);

        IFaction decoyFaction;
        factions.GetFaction(EFactions.ROGUE_DECOY.ToString(), out decoyFaction);

        decoyFaction.StartHitting(compositeAllyFaction);
        compositeAllyFaction.StartHitting(decoyFaction);
        compositeEnemyFaction.StartHitting(decoyFaction);
        SetFaction(decoyFaction);
    }

    public override EExecuteReturn FilterExecute(CBaseCmd command)
    {
        if(command as CPushCmd!=null && HasStatus<CStatusPush>())
            return EExecuteReturn.STOP;
        return EExecuteReturn.CONTINUE;    
    }
}
