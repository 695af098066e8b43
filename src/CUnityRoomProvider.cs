/*
 * Lists rooms from the network controller's host queries, turning each host's comment JSON into
 * room info. StartFetch runs one query. StartFetchWithPrivate chains a second query after the
 * first and merges the results. m_future always holds the request currently pending, which lets
 * CancelFetch silence it. ConnectTo rejects foreign or full rooms before connecting.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Newtonsoft.Json;

public class CUnityRoomProvider : IRoomProvider
{
    private CUnityRoom[] m_rooms;
    private CTypedFuture<HostData[]> m_future;

    public CUnityRoomProvider()
    {
    }

    public IRoomWrap[] GetRooms()
    {
        return m_rooms;
    }

    public void RegisterMatch(CRoomInfo p_roomInfo)
    {
        CNetworkController.GetInstance().RegisterMatch(p_roomInfo);
    }

    public void StartFetch(Action p_action)
    {
        m_future = CNetworkController.GetInstance().GetHosts(false);
        m_future.OnCompletion = delegate(CAsyncResponse response)
        {
            if (response is CAsyncSuccessObject)
            {
                // Rooms are replaced and the callback invoked only on success.
                HostData[] hosts = m_future.Value;
                m_rooms = Convert(hosts);
                p_action.Invoke();
            }
            else if (!(response is CTimeOutError))
            {
                // Timeouts fall through silently, with no callback and no dialog, while other
                // errors show a message dialog.
                CDialogsService.GetInstance().ShowMessageDialog((IProfile)null, "ServerListing_MatchmakingServerFailure");
            }
        };
    }

    public void StartFetchWithPrivate(Action p_action)
    {
        m_future = CNetworkController.GetInstance().GetHosts(false);
        m_future.OnCompletion = delegate(CAsyncResponse response)
        {
            // A failed first query does not stop the chain. If it fails and the second returns 2
            // hosts, the result is 2 rooms.
            List<HostData> hosts = new List<HostData>();

            if (response is CAsyncSuccessObject)
            {
                hosts.AddRange(m_future.Value);
            }

            // This second request is stored in m_future, so CancelFetch can also stop its
            // callback once the first request has completed.
            CTypedFuture<HostData[]> future = CNetworkController.GetInstance().GetHosts(true);
            m_future = future;
            future.OnCompletion = delegate(CAsyncResponse response2)
            {
                if (response2 is CAsyncSuccessObject)
                {
                    hosts.AddRange(future.Value);
                }

                // Unlike StartFetch, the callback always runs here, with an empty room array if
                // both queries fail.
                m_rooms = Convert(hosts.ToArray());
                p_action.Invoke();
            };
        };
    }

    public void CancelFetch()
    {
        if (m_future != null)
        {
            // Cancelling swaps in an empty completion handler. Later results are discarded and the
            // caller's callback never runs. With no fetch started, nothing happens.
            m_future.OnCompletion = delegate(CAsyncResponse response)
            {
            };
        }
    }

    private CUnityRoom[] Convert(HostData[] p_hosts)
    {
        int hostCount = p_hosts.Length;
        var l_rooms = new List<CUnityRoom>();
        for (int i = 0; i < hostCount; i++)
        {
            HostData hostData = p_hosts[i];
            // Each host's comment must hold JSON for CRoomInfo. A parse exception aborts the whole
            // conversion.
            CRoomInfo roomInfo = JsonConvert.DeserializeObject<CRoomInfo>(hostData.comment);
            l_rooms.Add(new CUnityRoom(roomInfo, hostData));
        }
        return l_rooms.ToArray();
    }

    public IFuture ConnectTo(IRoomWrap p_room)
    {
        if (!(p_room is CUnityRoom))
        {
            // Only wrappers created by this provider carry the HostData needed to connect.
            throw new UnityException("CUnityRoomProvider tried to connect to a room created with another provider.");
        }

        CUnityRoom room = (CUnityRoom)p_room;
        if(room.GetRoomInfo().IsFull()) 
        {
            // A full room gets a future already completed with CRoomFull, and no connection is
            // attempted.
            IPromise pro = CAsyncController.GetInstance().StartAsync();
            IFuture  fut = pro.GetFuture();
            pro.Trigger(new CRoomFull());
            return fut;
        }

        return CNetworkController.GetInstance().AsyncConnectByHostData(room.GetHostData());
    }
}

/// <summary>
/// Error result delivered through a future when the chosen room is already full.
/// </summary>
public class CRoomFull : CAsyncErrorObject 
{
    public CRoomFull() 
    { }
}
