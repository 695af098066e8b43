/*
 * Lobby heroes manager with a widget and profiles; its three callbacks can only be set, and
 * ChangeModel takes a position plus either a model name or a model object.
 */
using System;

public interface ILobbyHeroesManager
{
	CWidget Widget
	{
		get;
	}

	IProfile[] Profiles
	{
		get;
	}

	Action<CPlayerFrameModel, int> OnChangeBuild
	{
		set;
	}

	Action<ILobbyHeroEntry> SeatQuited
	{
		set;
	}

	Action<ILobbyHeroEntry> OnProfileQuited
	{
		set;
	}

	void Init();

	void Finish();

	void ChangeModel(int pos, string sModel);

	void ChangeModel(int pos, CPlayerFrameModel model);

	void Refresh();

	void SendMyFrames();
}
