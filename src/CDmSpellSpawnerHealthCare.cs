/// <summary>
/// Adds the AUTO_HEAL buff to the spawner nearest the cursor. Use returns false when there is no
/// spawner, when it is inactive, or when it is already buffed.
/// </summary>
public class CDMSpellSpawnerHealthCare : CDMSpellCard
{
    public CDMSpellSpawnerHealthCare()
    {

    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        CSpawnerActor spawner = cursor.GetNearestSpawner();

        if (!spawner || !spawner.IsActive || spawner.HasBuff(CSpawnerActor.EBuffs.AUTO_HEAL))
        {
            return false;
        }

        spawner.AddBuff(CSpawnerActor.EBuffs.AUTO_HEAL);

        return true;
    }
}
