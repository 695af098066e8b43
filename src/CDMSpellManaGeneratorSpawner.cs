/// <summary>
/// Adds the MANA_GENERATOR buff to the spawner nearest the cursor. Use returns false when there is
/// no spawner, when it is inactive, or when it is already buffed.
/// </summary>
public class CDMSpellManaGeneratorSpawner : CDMSpellCard
{
    public CDMSpellManaGeneratorSpawner()
    {

    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        CSpawnerActor spawner = cursor.GetNearestSpawner();

        if (!spawner || !spawner.IsActive || spawner.HasBuff(CSpawnerActor.EBuffs.MANA_GENERATOR))
        {
            return false;
        }
        
        spawner.AddBuff(CSpawnerActor.EBuffs.MANA_GENERATOR);

        return true;
    }
}
