/*
 * One lobby seat: server position, profile, build, ready flag, ownership, bot flag and position,
 * local-player flag and color.
 */
using UnityEngine;

public interface ILobbyHeroEntry
{
	int ServerPos
	{
		get;
	}

	IProfile Profile
	{
		get;
		set;
	}

	CCharacterBuildDefinition BuildDefinition
	{
		get;
		set;
	}

	bool Ready
	{
		get;
		set;
	}

	bool IsMine
	{
		get;
	}

	bool IsBot
	{
		get;
	}

	int BotPosition
	{
		get;
		set;
	}

	bool IsLocalPlayer
	{
		get;
	}

	Color EntryColor
	{
		get;
	}
}
