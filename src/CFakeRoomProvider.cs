/*
 * Builds 7000 fake rooms from cyclic and random values. StartFetch calls back at once; private
 * fetch, cancel and register do nothing; ConnectTo throws.
 */
using UnityEngine;

public class CFakeRoomProvider : IRoomProvider
{
    public CFakeRoomProvider()
    {
    }

    public IRoomWrap[] GetRooms()
    {
        IRoomWrap[] rooms = new IRoomWrap[7000];
        for (int i = 0; i < rooms.Length; ++i)
        {
            CRoomInfo roomInfo = new CRoomInfo();
            // Cyclic fields: i=0 gives Challenges 0 and FullSlots 1; i=2 gives Challenges 2 and
            // FullSlots 3, equal to MaxSlots.
            roomInfo.Challenges = i % 4;
            // Unity's integer Random.Range excludes the upper bound, so this yields 0 to 3.
            roomInfo.DifficultyLevel = Random.Range(0, 4);
            roomInfo.FullSlots = i % 3 + 1;
            roomInfo.GameMode = (EPlayMode)Random.Range(0, 3);
            roomInfo.HostName = "Host " + i;
            roomInfo.HostName = "MMMMMMMMMMMMMMMM";
            roomInfo.MaxSlots = 3;
            roomInfo.PlayThru = (EPlayThru)Random.Range(0, 4);
            roomInfo.IsInGamePlay = (Random.Range(0, 2) == 0);
            rooms[i] = new CFakeRoom(roomInfo);
        }
        return rooms;
    }

    public void StartFetch(System.Action p_callback)
    {
        // The callback runs synchronously, before StartFetch returns.
        p_callback();
    }

    public void StartFetchWithPrivate(System.Action p_callback)
    {
    }

    public void CancelFetch()
    {
    }

    public IFuture ConnectTo(IRoomWrap room)
    {
        throw new System.NotImplementedException();
    }

    public void RegisterMatch(CRoomInfo p_roomInfo)
    {
    }
}
