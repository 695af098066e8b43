/*
 * Evil card that passes a one-element list holding the cursor position to the horde spawner
 * module; only when generation succeeds does it fire START_HOLY_SHIT with an empty argument array
 * and return true.
 */
using UnityEngine;
using System.Collections.Generic;

public class CDMSpawnHorde : CDMCard
{
    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        List<Vector3> posVec = new List<Vector3>();
        posVec.Add(cursor.transform.position);
        if (CDMMain.GetDMModule<CDMHordeSpawner>().Generate(posVec))
        {
            CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.START_HOLY_SHIT, new object[0]);
            return true;
        }
        return false;
    }

    public override ECardType GetCardType()
    {
        return ECardType.EVILCARD;
    }
}
