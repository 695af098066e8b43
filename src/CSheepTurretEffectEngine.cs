/*
 * Shows a sheep turret's remaining ammo as coin objects and plays reload and fire cues. Awake
 * creates one coin per ammo spot and sets the starting count from the CSheepTurretRangedAttack
 * component. Later ammo changes go through a buffered RPC to SetVisibleAmmo.
 */
using UnityEngine;

[CEffectSlot("OnSheepLoad")]
public class CSheepTurretEffectEngine : CBaseEffectEngine
{
    public Transform[] m_ammoSpots;
    private GameObject[] m_sheepCoins;
    public GameObject m_sheepCoinPrefab;

    public override void Awake()
    {
        base.Awake();

        CSheepTurretRangedAttack sheepTurret = GetComponent<CSheepTurretRangedAttack>();

        // Each coin is parented at its spot's origin, so m_sheepCoins[i] always matches
        // m_ammoSpots[i].
        m_sheepCoins = new GameObject[m_ammoSpots.Length];
        for (int i = 0; i < m_ammoSpots.Length; i++)
        {
            GameObject coin = (GameObject)Instantiate(m_sheepCoinPrefab);
            coin.transform.parent = m_ammoSpots[i];
            coin.transform.localPosition = Vector3.zero;

            m_sheepCoins[i] = coin;
        }

        SetVisibleAmmo(sheepTurret.GetAmmo());

        Actor.RegisterCallback(EEvents.SHEEP_TURRET_RELOAD, new DActorSystemEvent(Reload));

        Actor.RegisterCallback(EEvents.ON_SHEEP_TURRET_CHANGE_AMMO,
            delegate(EEvents id, object data)
            {
                int p_ammo = (int)data;
                // AllBuffered means clients that join later also receive the buffered ammo calls.
                CNetwork.Call("SetVisibleAmmo", this, RPCMode.AllBuffered, new object[] { p_ammo });
            }
        );

        Actor.RegisterCallback(EEvents.ON_START_ATTACKING,
            delegate(EEvents id, object data)
            {
                CFxManager.StaticPlay("Others/SheepTurret/Fire", gameObject);
            }
        );
    }

    [CriticalRPC]
    protected void SetVisibleAmmo(int p_ammo)
    {
        // Shows the first p_ammo coins. With 4 spots and p_ammo of 2, coins 0 and 1 show and coins
        // 2 and 3 hide. Zero or less hides all of them, and a value above the count shows all.
        for (int i = 0; i < m_sheepCoins.Length; ++i)
        {
            bool active = i < p_ammo;
            m_sheepCoins[i].SetActiveRecursively(active);
        }
    }

    private void Reload(EEvents id, object data)
    {
        PlayLink("OnSheepLoad", EFxControl.Networked);
    }
}
