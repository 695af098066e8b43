/*
 * Runs the pre-match lobby for a mode where one seat (the DM seat, hosted on the server) assembles
 * a deck of cards, a commander, a trait and a possession ability while the other seats act as
 * players. Entering the state waits for the network handshake and then runs Init, which loads the
 * server's deck-building lobby or the client's player lobby. Both sides then create a heroes
 * manager and start two polling coroutines. Peers keep each other in step through RPCs that carry
 * JSON or strings, and clicks on deck slots open popups whose choices flow through a shared set of
 * popup fields. Leaving the state unregisters every event, stops both coroutines and destroys the
 * lobby.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;

public class CDMModeLobbyState : CBaseGameState
{
	private static string s_lobbyPrefabPath = "Lobby";

	private static string s_dmLobbyPrefabPath = "DMModeDMLobby";

	private GameObject m_lobby;

	private CGameSeat m_lastSeat;

	private bool m_init;

	private ILobbyHeroesManager m_heroesManager;

	/// <summary>
	/// Static, so the loaded cards outlive this state and are shared by every instance; BuildTrunk
	/// fills it once and then reuses it.
	/// </summary>
	private static Dictionary<ECardType, List<CDMCard>> m_trunk;

	private CDeckViewAddapter m_deck;

	private CDMCardsTabAdapter m_tabAddapter;

	/// <summary>
	/// Card type of the slot list that opened the current popup, or NONE when the popup is for a
	/// trait, possession ability or commander; CButtonEvent_clearBtn reads it to know which slot to
	/// empty.
	/// </summary>
	private ECardType m_lastCardType;

	private bool m_isTrait;

	private bool m_isPossessAbility;

	private static string s_notBeReadyTexturePath = "READY_BUTTON_GREY";

	private static string s_toBeReadyTexturePath = "READY_BUTTON_RED";

	private static string s_toBeCanceledTexturePath = "READY_BUTTON_CANCEL";

	private CItemTabAdapter[] m_itemTabs = new CItemTabAdapter[3];

	/// <summary>
	/// Deck slot index the next picked card goes into, or -1 when no card-slot popup is open.
	/// HandleDMCardClick advances it after each placed card.
	/// </summary>
	private int m_lastPoupOpener = -1;

	private CTooltipController m_toolTip = new CTooltipController();

	public override void OnEnterState(CBaseGameState p_oldState)
	{
		// Fields are reset on entry because the same instance may be entered again after an
		// earlier exit.
		m_lobby = null;
		m_lastSeat = null;
		m_init = false;
		m_itemTabs = new CItemTabAdapter[3];
		if (CGameController.GetInstance().HandShakeFinished())
		{
			Init();
		}
		else
		{
			// Without the handshake Init is deferred; OnExitState unregisters it so a handshake
			// that finishes after leaving does not build a lobby for a dead state.
			BackEndEvents.HandShakeFinished.Register(Init);
		}
	}

	public override void OnExitState(CBaseGameState p_nextState)
	{
		m_init = false;
		// Stopping by name works here because both coroutines are started by name in Init.
		StopCoroutine("CheckReady");
		StopCoroutine("CheckGuestInput");
		BackEndEvents.HandShakeFinished.Unregister(Init);
		BackEndEvents.LocalPlayerActivated.Unregister(LocalPlayerActivated);
		BackEndEvents.LastGameSeatTryReset.Unregister(LastSeatDeactivated);
		BackEndEvents.MatchDifficultyChanged.Unregister(OnDifficultyChanged);
		BackEndEvents.PosRemotePlayerDeactivated.Unregister(PosRemotePlayerDeactivated);
		CInputController.GetInstance().BlockDropIn(block: false);
		UnityEngine.Object.Destroy(m_lobby);
		if (m_heroesManager != null)
		{
			m_heroesManager.Finish();
			m_heroesManager = null;
		}
	}

	private void Init()
	{
		// Set before the coroutines start, since both of their loops end as soon as this is false.
		m_init = true;
		CGameSeat[] allGameSeats = CGameController.GetInstance().GetAllGameSeats();
		foreach (CGameSeat seat in allGameSeats)
		{
			if (seat.IsMine())
			{
				// Only seats owned by this peer are reset, so each peer clears its own readiness.
				seat.Ready = false;
			}
		}
		if (!CNetwork.IsServer())
		{
			GameObject lobbyPrefab = (GameObject)Resources.Load(s_lobbyPrefabPath);
			m_lobby = LoadGUIPrefab(lobbyPrefab);
			m_lobby.GetComponentInChildren<CWidget>().ExecuteOnTagged<CWidget>("btnMatchSettings", delegate(CWidget settingsButton)
			{
				settingsButton.Deactivate();
			});
		}
		else
		{
			// The server blocks drop-in and clears the DM seat's readiness before the deck UI is
			// built.
			CInputController.GetInstance().BlockDropIn(block: true);
			CGameController.GetInstance().GetDmSeat().Ready = false;
			GameObject dmLobbyPrefab = (GameObject)Resources.Load(s_dmLobbyPrefabPath);
			m_lobby = LoadGUIPrefab(dmLobbyPrefab);
			CWidget lobbyWidget = m_lobby.GetComponentInChildren<CWidget>();
			lobbyWidget.ExecuteOnTagged("ptiDm", delegate(CProfileTicketInstantiator pti)
			{
				pti.SetProfile(CGameController.GetInstance().GetDmSeat().Profile);
			});
			// Must run before the spell, monster and special list handlers, which index m_trunk
			// directly.
			BuildTrunk();
			m_deck = new CDeckViewAddapter();
			UpdateDeckView();
			lobbyWidget.ExecuteOnTagged("lvlName", delegate(CLabel lbl)
			{
				lbl.TextCode = "DMMode";
			});
		}
		m_heroesManager = CLobbyHeroesManagerFactory.CreatePlayersDMHM(m_lobby.GetComponentInChildren<CWidget>());
		// The RPC goes to all peers including this one, so the local frame is also updated through
		// ChangeModel rather than directly.
		m_heroesManager.OnChangeBuild = delegate(CPlayerFrameModel model, int pos)
		{
			string modelJson = JsonConvert.SerializeObject(model);
			CNetwork.Call("ChangeModel", this, RPCMode.All, pos, modelJson);
		};
		m_heroesManager.SeatQuited = OnQuited;
		m_heroesManager.Init();
		StartCoroutine("CheckReady");
		StartCoroutine("CheckGuestInput");
		if (!CNetwork.IsServer())
		{
			BackEndEvents.LocalPlayerActivated.Register(LocalPlayerActivated);
			BackEndEvents.LastGameSeatTryReset.Register(LastSeatDeactivated);
		}
		else
		{
			string name = CGameController.GetInstance().GetDmSeat().Profile.ProfileName();
			string dificultyString = CMatchController.GetInstance().DifficultyObject.ToString();
			string dmInfoJson = JsonConvert.SerializeObject(new CDMInfoModel(name, dificultyString));
			CNetwork.Call("ChangeDmModel", this, RPCMode.All, dmInfoJson);
		}
		BackEndEvents.PosRemotePlayerDeactivated.Register(PosRemotePlayerDeactivated);
		BackEndEvents.MatchDifficultyChanged.Register(OnDifficultyChanged);
		// Called once by hand so the current difficulty is broadcast now, not only on the next
		// change.
		OnDifficultyChanged(CMatchController.GetInstance().DifficultyObject);
		if (m_lobby != null)
		{
			CLabelComponentLevelSetter levelSetter = m_lobby.GetComponentInChildren<CLabelComponentLevelSetter>();
			if (levelSetter != null)
			{
				levelSetter.SetPlayThru(EPlayThru.DM_MODE);
			}
		}
		CWidget chatAnchor = m_lobby.GetComponentInChildren<CWidget>().FindTagged("chatRelative");
		if (chatAnchor != null)
		{
			CChatController.GetInstance().OpenChatWindow(chatAnchor);
		}
		// Every other peer answers in RequestInitialState by resending its frames, and the server
		// also sends the DM info straight back to this player.
		CNetwork.Call("RequestInitialState", this, RPCMode.Others, Network.player);
	}

	/// <summary>
	/// Groups every card asset under its card type. Null assets are skipped. Example: two spells
	/// and one monster give SPELL mapped to a list of 2 and MONSTER mapped to a list of 1; a type
	/// with no loaded card gets no key at all.
	/// </summary>
	private void BuildTrunk()
	{
		if (m_trunk != null)
		{
			return;
		}
		m_trunk = new Dictionary<ECardType, List<CDMCard>>();
		UnityEngine.Object[] cardAssets = Resources.LoadAll("DMMode/Cards", typeof(CDMCard));
		for (int i = 0; i < cardAssets.Length; i++)
		{
			CDMCard card = (CDMCard)cardAssets[i];
			if (!card)
			{
				continue;
			}
			if (!m_trunk.TryGetValue(card.GetCardType(), out var cardsOfType))
			{
				cardsOfType = new List<CDMCard>();
				m_trunk.Add(card.GetCardType(), cardsOfType);
			}
			cardsOfType.Add(card);
		}
	}

	private void OnDifficultyChanged(IDifficultData dif)
	{
		// AllBuffered keeps the call in the network buffer, so peers that join later still receive
		// the latest difficulty.
		CNetwork.Call("RPCDifficultyChangedDM", this, RPCMode.AllBuffered, dif.ToString());
	}

	[CriticalRPC]
	private void RPCDifficultyChangedDM(string difString)
	{
		// A buffered call can arrive after another state is active; this is logged, but the label
		// is still updated whenever a lobby exists.
		if (CGameState.ActualState != this)
		{
			Debug.LogError("RPC ATRASADO: RPCDifficultyChanged. Precisamos limpar os RPCs dos estados 'OnExit'!");
		}
		if (m_lobby != null)
		{
			CLabelComponentDifficultySetter difficultySetter = m_lobby.GetComponentInChildren<CLabelComponentDifficultySetter>();
			if (difficultySetter != null)
			{
				difficultySetter.SetDifficulty(difString);
			}
		}
	}

	private void UpdateDeckView()
	{
		m_lobby.GetComponentInChildren<CDMDeckBuildGUI>().ShowDeck(m_deck);
	}

	private void PosRemotePlayerDeactivated(CGameSeat s, EDeactivationReason reason)
	{
		m_heroesManager.Refresh();
	}

	[CriticalRPC]
	protected void ChangeModel(int pos, string model)
	{
		m_heroesManager.ChangeModel(pos, model);
	}

	private void LocalPlayerActivated(CGameSeat seat)
	{
		// Only clients track the activated seat; on the server the call does nothing.
		if (!CNetwork.IsServer())
		{
			m_lastSeat = seat;
			CInputController.GetInstance().BlockDropIn(block: true);
		}
	}

	[CriticalRPC]
	protected void RequestInitialState(NetworkPlayer p)
	{
		m_heroesManager.SendMyFrames();
		if (CNetwork.IsServer())
		{
			string name = CGameController.GetInstance().GetDmSeat().Profile.ProfileName();
			string dificultyString = CMatchController.GetInstance().DifficultyObject.ToString();
			string dmInfoJson = JsonConvert.SerializeObject(new CDMInfoModel(name, dificultyString));
			CNetwork.Call__ServerUseOnly("ChangeDmModel", this, p, dmInfoJson);
		}
	}

	private void OnQuited(ILobbyHeroEntry entry)
	{
		if (entry is CGameSeatHeroEntryAdapter seatEntry)
		{
			// Only seat-backed entries can quit; other entry types are ignored.
			CGameController.GetInstance().DeactivateSeat(seatEntry.GetGameSeat(), EDeactivationReason.PLAYER_CHOICE);
		}
	}

	[CriticalRPC]
	protected void ChangeDmModel(string model)
	{
		// Deserialization relies on CDMInfoModel's parameterless constructor and public setters.
		CDMInfoModel m = JsonConvert.DeserializeObject<CDMInfoModel>(model);
		CWidget lobbyWidget = m_lobby.GetComponentInChildren<CWidget>();
		lobbyWidget.ExecuteOnTagged("dmName", delegate(CLabel l)
		{
			l.TextCode = "<" + m.DmName;
		});
		lobbyWidget.ExecuteOnTagged("difficulty", delegate(CLabel l2)
		{
			l2.TextCode = "<" + m.Dificulty;
		});
	}

	private void ClosePopup()
	{
		if (m_tabAddapter != null)
		{
			m_tabAddapter.Close();
			m_tabAddapter = null;
		}
	}

	/// <summary>
	/// Chooses the tooltip key by what is under the pointer. A card view holding a card uses that
	/// card's spell name; a card view with no card that is the first boss render object uses the
	/// commander; anything with no card view uses the trait. For example, a card whose m_spellName
	/// is X gives the key X_HELP. The old tooltip is closed first, so leaving an object with no key
	/// clears it.
	/// </summary>
	protected void CRendererListMouseOuver(CRendererListMouseOuver ev)
	{
		m_toolTip.Close();
		if (ev.GetNew())
		{
			Vector2 p_spot = ev.GetScreenRect().center;
			string helpKey = null;
			CDMCardView3D cardView = ev.GetNew().GetComponentInChildren<CDMCardView3D>();
			if (cardView)
			{
				CDMCard card = cardView.GetDMCard();
				if (card)
				{
					helpKey = card.m_spellName + "_HELP";
				}
				else if (m_lobby.GetComponentInChildren<CDMDeckBuildGUI>().m_bossRenderAdapter.m_worldObjects[0] == ev.GetNew())
				{
					EDMCommander boss = m_deck.DMDeck.Boss;
					// NONE means no commander, and then no tooltip is shown. The same
					// holds for the trait.
					if (boss != EDMCommander.NONE)
					{
						helpKey = boss.ToString() + "_HELP";
					}
				}
			}
			else
			{
				EDMTrait trait = m_deck.DMDeck.Trait;
				if (trait != EDMTrait.NONE)
				{
					helpKey = trait.ToString() + "_HELP";
				}
			}
			if (helpKey != null)
			{
				m_toolTip.OpenTooltip(helpKey, p_spot);
			}
		}
	}

	protected void CImageModelBoxItemClickedEvent(CImageModelBoxItemClickedEvent ev)
	{
		// Short-circuit order: each handler returns true as soon as its model type matches, so at
		// most one of them acts on a click.
		if (!HandleDMCardClick(ev.m_ImageBoxModel) && !HandleTraitCardClick(ev.m_ImageBoxModel) && !HandleCommanderCardClick(ev.m_ImageBoxModel))
		{
			HandlePossessionCardClick(ev.m_ImageBoxModel);
		}
	}

	private bool HandleCommanderCardClick(IImageBoxModel model)
	{
		// An owned commander is set, the popup closes and the deck view refreshes; an unowned one
		// only starts the purchase flow and is not set, so after buying it has to be clicked
		// again.
		if (model is CDMCommanderModel cDMCommanderModel)
		{
			CItemController instance = CItemController.GetInstance();
			CDMItemDescription item = instance.GetItemDescription<CDMItemDescription>(cDMCommanderModel.Commander.ToString());
			IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;
			if (profile.HasItem(item))
			{
				m_deck.SetBoss(cDMCommanderModel.Commander);
				ClosePopup();
				UpdateDeckView();
			}
			else
			{
				BuyDMItem(profile, item);
			}
			return true;
		}
		return false;
	}

	private bool HandleTraitCardClick(IImageBoxModel model)
	{
		if (model is CDMTraitsModel cDMTraitsModel)
		{
			CItemController instance = CItemController.GetInstance();
			CDMItemDescription item = instance.GetItemDescription<CDMItemDescription>(cDMTraitsModel.Trait.ToString());
			IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;
			if (profile.HasItem(item))
			{
				m_deck.SetTrait(cDMTraitsModel.Trait);
				ClosePopup();
				UpdateDeckView();
			}
			else
			{
				BuyDMItem(profile, item);
			}
			return true;
		}
		return false;
	}

	private bool HandleDMCardClick(IImageBoxModel model)
	{
		if (model is CDMCardModel cDMCardModel)
		{
			CItemController instance = CItemController.GetInstance();
			// Card descriptions are looked up by the card asset's name, while the other handlers
			// look them up by their enum value's name.
			CDMItemDescription item = instance.GetItemDescription<CDMItemDescription>(cDMCardModel.Card.name);
			IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;
			// Clicks are consumed but ignored when no slot popup is open or when the card is
			// already in the deck for its type. Example: with a limit of 3 and the popup opened
			// from slot 1, a first pick goes into slot 1 and moves the index to 2, a second fills
			// slot 2, and the index then reaches 3, which resets it to -1 and closes the popup.
			if (m_lastPoupOpener > -1 && !m_deck.DMDeck.Contains(cDMCardModel.Card.GetCardType(), cDMCardModel.Card))
			{
				if (profile.HasItem(item))
				{
					m_deck.SetCard(m_lastPoupOpener, cDMCardModel.Card);
					UpdateDeckView();
					m_lastPoupOpener++;
					if (m_lastPoupOpener >= m_deck.Limit(cDMCardModel.Card.GetCardType()))
					{
						m_lastPoupOpener = -1;
						ClosePopup();
					}
				}
				else
				{
					BuyDMItem(profile, item);
				}
			}
			return true;
		}
		return false;
	}

	private bool HandlePossessionCardClick(IImageBoxModel model)
	{
		if (model is CDMPossessionAbilityModel cDMPossessionAbilityModel)
		{
			CItemController instance = CItemController.GetInstance();
			CDMItemDescription item = instance.GetItemDescription<CDMItemDescription>(cDMPossessionAbilityModel.PossessionAbility.ToString());
			IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;
			if (profile.HasItem(item))
			{
				m_deck.SetPossessAbility(cDMPossessionAbilityModel.PossessionAbility);
				ClosePopup();
				UpdateDeckView();
			}
			else
			{
				BuyDMItem(profile, item);
			}
			return true;
		}
		return false;
	}

	protected void CButtonEvent_clearBtn(CButtonEvent e)
	{
		Debug.LogError("CButtonEvent of clearBtn " + m_lastPoupOpener + ", " + m_lastCardType);
		// A card slot takes priority; otherwise the flags set by the trait and possession list
		// handlers decide, and the commander is cleared when neither flag is set.
		if (m_lastPoupOpener >= 0)
		{
			m_deck.removeCard(m_lastPoupOpener, m_lastCardType);
		}
		else if (m_isTrait)
		{
			m_deck.SetTrait(EDMTrait.NONE);
		}
		else if (m_isPossessAbility)
		{
			m_deck.SetPossessAbility(EDMPossessionAbilities.PA_BLINK);
		}
		else
		{
			m_deck.SetBoss(EDMCommander.NONE);
		}
		ClosePopup();
		UpdateDeckView();
	}

	protected void CRendererListClick_traitList(CRendererListClick ev)
	{
		// CreateTabAdapter closes any popup already open, so only one popup is open at a time.
		m_tabAddapter = CreateTabAdapter("traitAnchorPoint");
		List<CDMItemDescription> allDMItemsOfType = CItemController.GetInstance().GetAllDMItemsOfType(typeof(CDMTraitItemDescription));
		IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;
		foreach (CDMItemDescription item in allDMItemsOfType)
		{
			// Bundled items are listed only if owned; items without a bundle are always listed, so
			// an unowned one can still be clicked to start a purchase.
			if (item.HasBundle() && !profile.HasItem(item))
			{
				continue;
			}
			IList<IImageBoxModel> model = m_tabAddapter.GetModel("Trait");
			model.Add(new CDMTraitsModel(((CDMTraitItemDescription)item).Trait, m_deck));
		}
		// These flags tell CButtonEvent_clearBtn and HandleDMCardClick that this popup is not a
		// card-slot popup.
		m_isTrait = true;
		m_isPossessAbility = false;
		m_lastCardType = ECardType.NONE;
		m_lastPoupOpener = -1;
		ev.Skip();
	}

	protected void CRendererListClick_possessionList(CRendererListClick ev)
	{
		m_tabAddapter = CreateTabAdapter("possessionAnchorPoint");
		List<CDMItemDescription> allDMItemsOfType = CItemController.GetInstance().GetAllDMItemsOfType(typeof(CDMPossessAbilityDescription));
		IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;
		foreach (CDMItemDescription item in allDMItemsOfType)
		{
			if (item.HasBundle() && !profile.HasItem(item))
			{
				continue;
			}
			IList<IImageBoxModel> model = m_tabAddapter.GetModel("PossessAbility");
			model.Add(new CDMPossessionAbilityModel(((CDMPossessAbilityDescription)item).PossessAbility, m_deck));
		}
		m_isTrait = false;
		m_isPossessAbility = true;
		m_lastCardType = ECardType.NONE;
		m_lastPoupOpener = -1;
		ev.Skip();
	}

	protected void CRendererListClick_commanderList(CRendererListClick ev)
	{
		m_tabAddapter = CreateTabAdapter("commanderAnchorPoint");
		List<CDMItemDescription> allDMItemsOfType = CItemController.GetInstance().GetAllDMItemsOfType(typeof(CDMCommanderItemDescription));
		IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;
		foreach (CDMItemDescription item in allDMItemsOfType)
		{
			if (item.HasBundle() && !profile.HasItem(item))
			{
				continue;
			}
			IList<IImageBoxModel> model = m_tabAddapter.GetModel("Commanders");
			model.Add(new CDMCommanderModel(((CDMCommanderItemDescription)item).Commander, m_deck));
		}
		m_isTrait = false;
		m_isPossessAbility = false;
		m_lastCardType = ECardType.NONE;
		m_lastPoupOpener = -1;
		ev.Skip();
	}

	private T SetModelState<T>(T model) where T : CDMModelBase
	{
		return model;
	}

	protected void CRendererListClick_spellList(CRendererListClick ev)
	{
		m_tabAddapter = CreateTabAdapter("spellAnchorPoint");
		m_lastCardType = ECardType.SPELL;
		// Throws KeyNotFoundException if no spell card was loaded by BuildTrunk.
		List<CDMCard> list = m_trunk[m_lastCardType];
		IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;
		foreach (CDMCard item in list)
		{
			IItemDescription description = item.GetDescription();
			if (description.HasBundle() && !profile.HasItem(description))
			{
				continue;
			}
			// Spells get one popup tab per spell category, while monsters and specials each share
			// a single tab.
			IList<IImageBoxModel> model = m_tabAddapter.GetModel((item as CDMSpellCard).m_spellCategory.ToString());
			model.Add(new CDMCardModel(item, m_deck));
		}
		// The position of the clicked renderer in its list becomes the first slot to fill. IndexOf
		// gives -1 when the renderer is not in the list, and HandleDMCardClick then ignores every
		// pick.
		m_lastPoupOpener = ev.GetSender().GetComponent<CRendererListAdapter>().m_worldObjects.IndexOf(ev.GetRenderer());
		ev.Skip();
	}

	protected void CRendererListClick_monsterList(CRendererListClick ev)
	{
		m_tabAddapter = CreateTabAdapter("monsterAnchorPoint");
		m_lastCardType = ECardType.MONSTER;
		List<CDMCard> list = m_trunk[m_lastCardType];
		IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;
		foreach (CDMCard item in list)
		{
			IItemDescription description = item.GetDescription();
			if (description.HasBundle() && !profile.HasItem(description))
			{
				continue;
			}
			IList<IImageBoxModel> model = m_tabAddapter.GetModel("Monsters");
			model.Add(new CDMCardModel(item, m_deck));
		}
		m_lastPoupOpener = ev.GetSender().GetComponent<CRendererListAdapter>().m_worldObjects.IndexOf(ev.GetRenderer());
		ev.Skip();
	}

	protected void CRendererListClick_specialList(CRendererListClick ev)
	{
		m_tabAddapter = CreateTabAdapter("specialAnchorPoint");
		m_lastCardType = ECardType.SPECIAL;
		List<CDMCard> list = m_trunk[m_lastCardType];
		IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;
		foreach (CDMCard item in list)
		{
			IItemDescription description = item.GetDescription();
			if (description.HasBundle() && !profile.HasItem(description))
			{
				continue;
			}
			IList<IImageBoxModel> model = m_tabAddapter.GetModel("Specials");
			model.Add(new CDMCardModel(item, m_deck));
		}
		m_lastPoupOpener = ev.GetSender().GetComponent<CRendererListAdapter>().m_worldObjects.IndexOf(ev.GetRenderer());
		ev.Skip();
	}

	private CDMCardsTabAdapter CreateTabAdapter(string anchorPoint)
	{
		ClosePopup();
		m_toolTip.Close();
		// A missing anchor is only logged; the adapter is still created with a null anchor.
		CWidget anchor = m_lobby.GetComponentInChildren<CWidget>().FindTagged(anchorPoint);
		if (anchor == null)
		{
			Debug.Log("Anchor nula!");
		}
		return new CDMCardsTabAdapter(anchor, "DMCardsPopUp");
	}

	protected void CButtonEvent_QuitBtn(CButtonEvent ev)
	{
		CGameSeat dmSeat = CGameController.GetInstance().GetDmSeat();
		CTypedFuture<bool> future = CDialogsService.GetInstance().ShowConfirmationDialog(dmSeat.Profile, "QuitDmMatch");
		// Runs only when the dialog succeeds and the player confirms. When connected, the
		// disconnect is started and no state change is made here; offline, the state goes straight
		// back to the main menu.
		future.OnCompletion = delegate(CAsyncResponse r)
		{
			if (r is CAsyncSuccessObject && future.Value)
			{
				CGameController.GetInstance().DisbandDM();
				if (CNetwork.IsConnected())
				{
					CNetworkController.GetInstance().Disconnect();
				}
				else
				{
					ChangeState<CMainMenuState>();
				}
			}
		};
	}

	protected void CButtonEvent_btnInviteFriends()
	{
		CSteam.OpenInviteOverlay();
	}

	protected void CButtonEvent_SavePlanBtn(CButtonEvent e)
	{
		CDMDeckInfo dMDeck = m_deck.DMDeck;
		IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;
		// Only a playable deck is stored as the preferred deck and written to disk.
		if (dMDeck.IsPlayable())
		{
			profile.PreferredDeck = dMDeck;
			CProfileController.GetInstance().WriteToDisk(profile);
			CDialogsService.GetInstance().ShowMessageDialog(profile, "DMPlanIsSaved");
		}
		else
		{
			CDialogsService.GetInstance().ShowMessageDialog(profile, "DeckIsNotPlayable");
		}
		e.Skip();
	}

	protected void CButtonEvent_LoadPlanBtn(CButtonEvent e)
	{
		IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;
		if (profile.PreferredDeck != null && profile.PreferredDeck.IsPlayable())
		{
			// The stored plan becomes the profile's current deck and the deck shown, but only if
			// it is still playable.
			profile.DMDeck = profile.PreferredDeck;
			m_deck.DMDeck = profile.DMDeck;
			UpdateDeckView();
		}
		else
		{
			CDialogsService.GetInstance().ShowMessageDialog(profile, "YouDontHaveDmPlanSaved");
		}
		e.Skip();
	}

	protected void CEventNewIndex_handicapList(CEventNewIndex e)
	{
		// The list index is offset by 4 before lookup: index 0 asks for difficulty entry 4 and
		// index 2 for entry 6. The new difficulty is then sent to every peer.
		CMatchController.GetInstance().DifficultyObject = CDifficultySettings.GetInstance().GetDifficultyData(EPlayMode.DM_MODE, e.GetIndex() + 4);
		string name = CGameController.GetInstance().GetDmSeat().Profile.ProfileName();
		string dmInfoJson = JsonConvert.SerializeObject(new CDMInfoModel(name, CMatchController.GetInstance().DifficultyObject.ToString()));
		CNetwork.Call("ChangeDmModel", this, RPCMode.All, dmInfoJson);
	}

	protected void CDeckChangedEvent_deckGui(CDeckChangedEvent ev)
	{
		CGameSeat dmSeat = CGameController.GetInstance().GetDmSeat();
		CImageFrame readyImage = m_lobby.GetComponent<CWidget>().FindTagged<CImageFrame>("readyBtnImage");
		// The ready button turns red for a playable deck not yet readied and grey for an
		// unplayable deck; a playable deck already readied keeps its current image.
		if (ev.m_deckInfo.IsPlayable() && !dmSeat.Ready)
		{
			readyImage.image = (Texture)Resources.Load(s_toBeReadyTexturePath);
		}
		else if (!ev.m_deckInfo.IsPlayable())
		{
			readyImage.image = (Texture)Resources.Load(s_notBeReadyTexturePath);
		}
	}

	protected void CButtonEvent_ReadyDM(CButtonEvent e)
	{
		CGameSeat dmSeat = CGameController.GetInstance().GetDmSeat();
		CImageFrame buttonImage = e.GetSender().GetComponentInChildren<CImageFrame>();
		// The button toggles: a ready seat is unreadied and can be readied again straight away
		// without any deck check.
		if (dmSeat.Ready)
		{
			CLabel buttonLabel = e.GetSender().GetComponentInChildren<CLabel>();
			dmSeat.Ready = false;
			if (buttonLabel != null)
			{
				buttonLabel.TextCode = "Ready";
			}
			buttonImage.image = (Texture)Resources.Load(s_toBeReadyTexturePath);
			return;
		}
		CDMDeckInfo dMDeck = m_deck.DMDeck;
		if (dMDeck.IsPlayable())
		{
			// The deck is given to the seat and the play mode is set before Ready turns true,
			// because CheckReady may start the match as soon as it sees every seat ready.
			dmSeat.DMDeck = dMDeck;
			CMatchController.GetInstance().PlayThru = EPlayThru.DM_MODE;
			dmSeat.Ready = true;
			CLabel buttonLabel = e.GetSender().GetComponentInChildren<CLabel>();
			if (buttonLabel != null)
			{
				buttonLabel.TextCode = "Cancel";
			}
			buttonImage.image = (Texture)Resources.Load(s_toBeCanceledTexturePath);
		}
		else
		{
			IProfile profile = CGameController.GetInstance().GetDmSeat().Profile;
			CDialogsService.GetInstance().ShowMessageDialog(profile, "DeckIsNotPlayable");
		}
	}

	private void BuyDMItem(IProfile p, CDMItemDescription item)
	{
		CItemController ic = CItemController.GetInstance();
		// The purchase runs only after the player confirms a dialog that succeeded; a refusal or a
		// failed dialog buys nothing, and an item that cannot be bought only shows a message.
		if (ic.CanBuy(p, item))
		{
			CTypedFuture<bool> future = CDialogsService.GetInstance().ShowConfirmationDialog(p, "BuyDMCardConfirmation", ECursorType.ALL_PROFILES, EInterfaceSound.BUY);
			future.OnCompletion = delegate(CAsyncResponse r)
			{
				if (r is CAsyncSuccessObject && future.Value)
				{
					ic.BuyItem(p, item);
				}
			};
		}
		else
		{
			CDialogsService.GetInstance().ShowMessageDialog(p, "CantBuyDMItem");
		}
	}

	private IEnumerator CheckGuestInput()
	{
		// The polling loop waits three frames before it first checks input.
		yield return null;
		yield return null;
		yield return null;
		// Client-only loop that ends once m_init is cleared on exit. At most one seat is activated
		// per frame because of the break.
		while (m_init && !CNetwork.IsServer())
		{
			CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();
			foreach (CGameSeat s in seats)
			{
				// The seat must be allocated on this machine, hold a server position, and have a
				// guest profile whose input pressed Start in this frame.
				if (s.State == ESeatState.LOCAL_ALLOCATED && s.ServerPos != -1 && s.Profile != null && s.Profile.IsGuest() && s.Profile.GetRelatedInput().GetButtonDown(EInputButtons.START_BTN))
				{
					LocalPlayerActivated(s);
					break;
				}
			}
			yield return null;
		}
	}

	private IEnumerator CheckReady()
	{
		// Server-only loop polling every 0.1 seconds. Every seat that is not a bot, and also the
		// DM seat, must be ready.
		while (m_init && CNetwork.IsServer())
		{
			bool allReady = true;
			CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();
			foreach (CGameSeat s in seats)
			{
				if (!s.IsBot && !s.Ready)
				{
					allReady = false;
					break;
				}
			}
			if (!CGameController.GetInstance().GetDmSeat().Ready)
			{
				allReady = false;
			}
			if (allReady)
			{
				// The loop exits right after the join starts, so it is requested at most once. On
				// success the game moves to the networked state; an error is only logged, and the
				// lobby then stays open with this loop already finished.
				CGameController.GetInstance().JoinMatchSyncStep().OnCompletion = delegate(CAsyncResponse r)
				{
					if (r is CAsyncErrorObject)
					{
						Debug.Log("WTF " + r);
					}
					else
					{
						ChangeState<CNetworkedGameState>();
					}
				};
				yield break;
			}
			yield return new WaitForSeconds(0.1f);
		}
	}

	private void LastSeatDeactivated(CGameSeat s, EDeactivationReason reason)
	{
		// Whenever the last game seat is reset, the client leaves the network if connected and
		// returns to the main menu.
		if (CNetwork.IsConnected())
		{
			CNetworkController.GetInstance().Disconnect();
		}
		ChangeState<CMainMenuState>();
	}
}
/// <summary>
/// Carries the DM's profile name and difficulty text between peers as JSON; it is built in Init,
/// RequestInitialState and the handicap handler, and read in ChangeDmModel.
/// </summary>
public class CDMInfoModel
{
	/// <summary>
	/// Parameterless constructor so the JSON deserializer can create the object and then fill the
	/// properties.
	/// </summary>
	public CDMInfoModel()
	{
	}

	public CDMInfoModel(string name, string dificultyString)
	{
		DmName = name;
		Dificulty = dificultyString;
	}

	public string DmName { get; set; }

	public string Dificulty { get; set; }
}
