/*
 * Boss actor that resets its bullet-hell and spawn skills on wake. Once berserk, it fires the
 * passive ranged skill on every frame that skill can be used. It can also force the bullet hell or
 * the spawn skill ready on demand.
 */
using UnityEngine;

public class CBeholderActor : CBossActor
{
	public CBeholderPassiveRanged m_passiveRanged;
	
	private bool m_passiveFiring;


	public CBeholderActor()
	{

	}

    protected override void Awake()
    {
        base.Awake();

        GetComponent<CBeholderBulletHell>().Reset();
        GetComponent<CBeholderSpawn>().Reset();
    }

    private void Update()
	{
		if (m_passiveFiring && m_passiveRanged.CanUse())
		{
			m_passiveRanged.Use();
		}
	}

	public override void GoBerserk()
	{
		m_passiveFiring = true;
	}

    public override void ActivateUltra()
    {
        GetComponent<CBeholderBulletHell>().ForceReady();
    }

    public void SpawnSpecialBeholders(int count)
    {
        // The count is written before ForceReady so that the spawn skill's next deploy loops that
        // many times.
        GetComponent<CBeholderSpawn>().m_monsterCount = count;
        GetComponent<CBeholderSpawn>().ForceReady();
    }
}
