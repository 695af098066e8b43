/*
 * In server order, builds a cinematic object for each game seat and registers it on the timeline
 * as player1, player2, and so on.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Spawn Cinematic Players")]
public class CSpawnPlayersTimeLineEvent : CTimeLineEvent
{
    public Transform[] m_spawnPoints;
    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        var gsDefinition = CGameController.GetInstance().GetServerOrderedGameSeats();
        int k = 0;
        foreach (var gameSeat in gsDefinition)
        {
            // Seats beyond the number of spawn points reuse the last one: with 2 points, the third
            // seat spawns at index 1.
            var res = gameSeat.BuildDefinition.BuildCinematic(m_spawnPoints[k < m_spawnPoints.Length ? k : m_spawnPoints.Length - 1].position, Quaternion.identity);

            timeLine.AddNamedObject("player" + (k + 1), res);
            k++;
        }
    }
}
