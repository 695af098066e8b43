/*
 * Abstract boss actor that announces its zero-life event game-wide as BOSS_DEATH, applies the
 * difficulty's monster damage multiplier on the server outside DM mode, and ignores light and
 * heavy hit reactions. Spawning and item drops happen only on the server, through the squad
 * spawner and drop system modules.
 */
using UnityEngine;

public abstract class CBossActor : CEnemyActor
{
	public abstract void GoBerserk();
	public abstract void ActivateUltra();

    protected override void Awake()
	{
		base.Awake();
		RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);
    }

    protected override void Start()
    {
        base.Start();

        if(CNetwork.IsServer() && !CGameDirector.GetInstance().IsDMMode())
        {
            ChangeDamageMultiplier(CMatchController.GetInstance().DifficultyObject.MonsterDamageMultiplier);
        }
    }

	protected override void TakeLightHit ()
	{
	}
	
	protected override void TakeHeavyHit ()
	{
	}
	
	public virtual void SpawnMonsters()
	{
		if(CNetwork.IsServer())
		{
			CDMMain.GetDMModule<CDMSquadSpawner>().SetSpawnTickets(2);
		}
	}
	
	public virtual void DropItens(int count)
	{
		if(CNetwork.IsServer())
		{
			for (int i = 0; i < count; i++)
			{
				CDMMain.GetDMModule<CDMDropSystem>().Drop(transform.position, EDropClass.BOSS);
			}
		}
	}

	private void OnDeath(EEvents id, object data)
	{
		CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.BOSS_DEATH, this);
	}

    public override bool IsBasicEnemy() { return false; }
}
