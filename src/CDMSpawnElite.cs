/*
 * Evil card that has the elite spawner module generate at the cursor position; only when that
 * succeeds does it call StartHolyShit on the data gatherer and return true.
 */
using UnityEngine;

public class CDMSpawnElite : CDMCard
{
    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        if (CDMMain.GetDMModule<CDMEliteSpawner>().Generate(cursor.transform.position))
        {
            CDataGatherer.GetInstance().StartHolyShit();
            return true;
        }
        return false;


    }

    public override ECardType GetCardType()
    {
        return ECardType.EVILCARD;
    }
}
