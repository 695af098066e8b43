/*
 * Room source: fetch with a callback, optionally including private rooms, cancel, connect and
 * register.
 */
using System;

public interface IRoomProvider
{
	IRoomWrap[] GetRooms();

	void StartFetch(Action p_callback);

	void StartFetchWithPrivate(Action p_callback);

	void CancelFetch();

	IFuture ConnectTo(IRoomWrap room);

	void RegisterMatch(CRoomInfo p_roomInfo);
}
