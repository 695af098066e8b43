/*
 * Waits for a PLAYER_SPAWNED event whose first argument is a CHeroActor, loads the GoldenSheep
 * resource, instantiates it locally three units in front of that hero, then unsubscribes so that
 * only one sheep appears.
 */
using UnityEngine;

public class CDMChallengeGoldenSheep : CDMChallenge {

    private static string s_sheepPrefabPath = "GoldenSheep";
    public override void Accepted()
    {
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.PLAYER_SPAWNED, Spawned);
    }

    private void Spawned(EGameEvent id, params object[] data)
    {
        CHeroActor hero = data[0] as CHeroActor;
        // A spawn event without a hero keeps the subscription in place for a later spawn.
        if (hero == null)
        {
            return;
        }
        Object sheep = Resources.Load(s_sheepPrefabPath);
        Instantiate(sheep, hero.transform.position + hero.transform.forward * 3f, Quaternion.identity);
        CGameEventEngine.GetInstance().UnregisterCallback(EGameEvent.PLAYER_SPAWNED, Spawned);
    }

    public override string ToString()
    {
        return "GoldenSheep";
    }
}
