/// <summary>
/// Adds the ARMORED buff to the spawner nearest the cursor. Use returns false when there is no
/// spawner, when it is inactive, or when it already has the buff.
/// </summary>
public class CDMSpellArmoredSpawner : CDMSpellCard
{
    public CDMSpellArmoredSpawner()
    { }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        CSpawnerActor spawner = cursor.GetNearestSpawner();

        if (!spawner || !spawner.IsActive || spawner.HasBuff(CSpawnerActor.EBuffs.ARMORED))
        {
            return false;
        }
        
        spawner.AddBuff(CSpawnerActor.EBuffs.ARMORED);

        return true;
    }
}
