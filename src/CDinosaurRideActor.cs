/*
 * Sets up a rideable dinosaur enemy. At start it summons its default driver creep at its own
 * position, unless it came from a spawner or an ownership change. The owning peer then applies the
 * balance component matching the faction of the driver, provided the dino vehicle is full.
 * Interacting reserves the vehicle and sends an embark command back to the interacting actor, and
 * a heavy hit ejects whoever is driving.
 */
using UnityEngine;

public class CDinosaurRideActor : CSpecialEnemyActor
{
    public GameObject m_defaultDriver;
    protected override void Start()
    {
        base.Start();
        if (m_spawnOrigin != ESpawnOrigin.SPAWNER &&
            m_spawnOrigin != ESpawnOrigin.OWNERSHIP_CHANGE)
        {
            CDMMain dm = CDMMain.GetDMModule<CDMMain>();
            dm.SpawnCreep(ESpawnOrigin.SUMMON, m_defaultDriver, transform.position, Quaternion.identity);
        }

        if (CNetwork.IsMine(gameObject))
        {
            CDinoVehicle vehicle = GetComponent<CDinoVehicle>();

            if (vehicle &&
                vehicle.IsFull())
            {
                InitFactions(vehicle.GetDriver());
            }
        }
       
    }

    void InitFactions(CDriver driver)
    {
        if (driver == null)
        {
            return;
        }

        CHeroActor hero = driver.GetComponent<CHeroActor>();
        CEnemyActor enemy = driver.GetComponent<CEnemyActor >();

        // A driver with neither a hero nor an enemy component leaves the balance unchanged.
        if (hero)
        {
            ApplyBalance(EFactions.PLAYERS);
        }
        else if (enemy)
        {
            ApplyBalance(EFactions.ENEMIES);
        }
    }

    protected override void TakeHeavyHit()
    {
        base.TakeHeavyHit();
        // The driver is ejected only after the base heavy-hit reaction has run.
        CDriver driver = GetComponent<CVehicle>().GetDriver();
        if (driver)
        {
            driver.Eject();
        }
    }

    void ApplyBalance(EFactions faction)
    {
        CDinoBalance[] components = GetComponentsInChildren<CDinoBalance>();

        foreach (CDinoBalance balance in components)
        {
            // Only the first child balance whose type matches the faction is applied; the break
            // stops any later matches.
            if (balance.m_type == faction)
            {
                balance.Apply(gameObject);

                break;
            }
        }
    }

    public override void OnInteractCommandReceived(CInteractCmd cmd)
    {
        CVehicle vehicle = GetComponent<CVehicle>();
        
        // The promised flag turns away a second interactor while an earlier embark command is
        // still pending.
        if (vehicle.IsFull() ||
            vehicle.IsPromised())
        {
            return;
        }

        vehicle.MarkAsPromised();

        cmd.Source.ExternalExecute(new CEmbarkCmd(this, GetComponent<CVehicle>().GetState()));
    }

    protected override bool CanInteract(CActor ha)
    {
        return !IsDead() &&
             ! GetComponent<CVehicle>().IsFull();
    }

    public override string GetActorName()
    {
        return "Dinosaur";
    }
}
