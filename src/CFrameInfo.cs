/*
 * Drives one player slot in the build lobby, swapping which face is shown inside a widget tree
 * owned by a CMenuBuildController. There is a main face, a bot face, a ready face and a networked
 * face, plus class, item, enchant and color menus. Each menu first clears the current face with
 * CleanFace, then instantiates a prefab loaded once at construction and records the new
 * ELobbyFrameState. HotKeyA and HotKeyB dispatch on that state. Builds come from the profile's
 * current loadout, or from per-class bot builds when no profile is set. Snapshots taken when a
 * menu opens (weapons per class, items, colors) let cancel paths restore the build.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;

public class CFrameInfo
{
	/// <summary>
	/// One bot build per class, indexed by the class as an int (0 to 2). SetProfile fills it when
	/// the profile is null and clears it otherwise.
	/// </summary>
	private CCharacterBuildDefinition[] m_botBuilds = new CCharacterBuildDefinition[ 3 ];

	private const string m_enchantButtonPath = "EnchantButton";
	private const string m_itemButtonPath = "LobbyItemButton";
	private const string m_itemTabPath = "ItemTabPage";
	private const string m_classSelectionPath = "ClassSelection";
	private const string s_playerFacePath = "playerMain";
	private const string s_botFacePath = "BotIdle";
	private const string s_readyFacePath = "Ready";
	private const string s_tabPrefabPath = "ItemsTabOrganizer";
	private const string s_colorsPrefabPath = "BuildColorSelection";
	private const string s_enchantSelectionPath = "EnchantSelection";
	private const string s_netPlayerPath = "NetPlayerFace";

	public CMenuBuildController m_controller = null;
	/// <summary>
	/// Starts empty, so the first ChangeState call always builds a face.
	/// </summary>
	private ELobbyFrameState m_state = ELobbyFrameState.EMPTY_FACE_ID;
	/// <summary>
	/// Copy of the profile's weapon-per-class map, taken by OpenClassSelection and written back by
	/// CancelClassSelection.
	/// </summary>
	private Dictionary<ECharacterClass, EWeaponTypes> m_classSelectionInitialState;
	/// <summary>
	/// Item names equipped when OpenItemTabs ran; CancelItemSelection re-equips them.
	/// </summary>
	public string defaultWeapon, defaultArmor, defaultHelmet, defaultSuper;

	/// <summary>
	/// Kept in the range 0 to 2 by NextClass and PreviousClass, and used both as an ECharacterClass
	/// and as an index into m_botBuilds.
	/// </summary>
	private int m_currentClass;
	public int m_initialClass;
	/// <summary>
	/// Tag of the widget that was selected when the main face was last cleared, so ChangeState can
	/// reselect it when the main face returns.
	/// </summary>
	private string m_lastWidgetSelectedOnMainFace = System.String.Empty;

	public CItemBoxModel m_lastClicked;
	private CWidget m_colorPopup = null;
	private CWidget m_frameWidget = null;
	IProfile m_profile;

	/// <summary>
	/// Build colors captured by SaveInitialColors so ResetColors can undo color or item menu
	/// changes.
	/// </summary>
	private Color m_onColorSelectionEnterMainColor;
	private Color m_onColorSelectionEnterSecondaryColor;
	private Color m_onColorSelectionEnterDetailColor;

	private GameObject m_enchantButtonPrefab = null;
	private GameObject m_itemButtonPrefab = null;
	private GameObject m_itemTabPrefab = null;
	private GameObject m_classSelectionPrefab = null;
	private GameObject m_playerMainFacePrefab = null;
	private GameObject m_botFacePrefab = null;
	private GameObject m_readyFacePrefab = null;
	private GameObject m_tabPrefab = null;
	private GameObject m_colorsPrefab = null;
	private GameObject m_enchantSelectionPrefab = null;
	private GameObject m_netPlayerPrefab = null;
	/// <summary>
	/// Compared against Time.time in ChangeState to skip the ready sound during the first 0.1
	/// seconds after construction.
	/// </summary>
	private float m_creationTime = 0;
	private bool m_isInGameplay = false;

	public CFrameInfo(IProfile p,
	                  CMenuBuildController controller,
	                  bool isInGameplay)
	{
		// The controller must be assigned before SetProfile, because SetProfile reaches widgets
		// through FrameWidget, which needs m_controller.
		LoadResources();

		m_isInGameplay = isInGameplay;
		m_controller = controller;
		m_creationTime = Time.time;
		SetProfile( p );
	}

	public IProfile Profile
	{
		get
		{
			return m_profile;
		}
	}

	public bool CanChangeClass
	{
		get
		{
			return m_state == ELobbyFrameState.CLASS_SELECTION || m_state == ELobbyFrameState.BOT_FACE_ID;
		}
	}

	public bool CanOpenItens
	{
		get
		{
			return m_state == ELobbyFrameState.PLAYER_FACE_ID;
		}
	}

	public bool CanOpenColorMenu
	{
		get
		{
			return m_state == ELobbyFrameState.PLAYER_FACE_ID;
		}
	}

	public ELobbyFrameState Face
	{
		get
		{
			return m_state;
		}
	}

	public int CurrentClass
	{
		get
		{
			return m_currentClass;
		}
		set
		{
			m_currentClass = value;
		}
	}

	/// <summary>
	/// Looks up the CWidget on the controller lazily and caches it. It returns null while no
	/// controller is set.
	/// </summary>
	public CWidget FrameWidget
	{
		get
		{
			if ( m_frameWidget == null )
			{
				if ( m_controller == null )
					return null;

				m_frameWidget = m_controller.GetComponent<CWidget>();
			}

			return m_frameWidget;
		}
	}

	/// <summary>
	/// Resolves the profile's last weapon for the current class to a subclass, then returns that
	/// subclass's current loadout. It is null for bot slots.
	/// </summary>
	private CLoadout CurrentLoadout
	{
		get
		{
			if ( m_profile != null )
			{
				EWeaponTypes currentWeapon = m_profile.LastWeaponSetted[ ( ECharacterClass )m_currentClass ];
				return m_profile.LoadoutColection( CCharacterSubClass.GetSubClass( currentWeapon ) ).CurrentLoadout;
			}

			return null;
		}
	}

	/// <summary>
	/// Each cast assumes the named resource exists as a GameObject; a missing one leaves its field
	/// null.
	/// </summary>
	private void LoadResources()
	{
		m_enchantButtonPrefab = ( GameObject )Resources.Load( m_enchantButtonPath );
		m_itemButtonPrefab = ( GameObject )Resources.Load( m_itemButtonPath );
		m_itemTabPrefab = ( GameObject )Resources.Load( m_itemTabPath );
		m_classSelectionPrefab = ( GameObject )Resources.Load( m_classSelectionPath );
		m_playerMainFacePrefab = ( GameObject )Resources.Load( s_playerFacePath );
		m_botFacePrefab = ( GameObject )Resources.Load( s_botFacePath );
		m_readyFacePrefab = ( GameObject )Resources.Load( s_readyFacePath );
		m_tabPrefab = ( GameObject )Resources.Load( s_tabPrefabPath );
		m_colorsPrefab = ( GameObject )Resources.Load( s_colorsPrefabPath );
		m_enchantSelectionPrefab = ( GameObject )Resources.Load( s_enchantSelectionPath );
		m_netPlayerPrefab = ( GameObject )Resources.Load( s_netPlayerPath );
	}

	/// <summary>
	/// Position 0 shows the left trigger icon; any other value shows the right one.
	/// </summary>
	public void UpdateBotPosition( int pos )
	{
		FrameWidget.ExecuteOnTagged<CIcon>( "icnChangeBotButton", ( icn ) =>
		{
			icn.IconCode = pos == 0 ? "BUTTON_LT" : "BUTTON_RT";
		} );
	}

	/// <summary>
	/// Re-entering the same state is a no-op, so the face is not rebuilt or its cursor recreated.
	/// CleanFace runs before the state is stored, so it still sees the previous state and can save
	/// the main face selection.
	/// </summary>
	public void ChangeState( ELobbyFrameState state )
	{
		if ( m_state == state )
			return;

		CleanFace();
		m_state = state;

		GameObject prefab = null;
		switch ( m_state )
		{
		case ELobbyFrameState.PLAYER_FACE_ID:
			prefab = m_playerMainFacePrefab;
			break;

		case ELobbyFrameState.BOT_FACE_ID:
			prefab = m_botFacePrefab;
			// A bot face drops the profile, which refills m_botBuilds and means no cursor is
			// created below.
			SetProfile( null );
			break;
		case ELobbyFrameState.READY_FACE_ID:
			if ( Time.time - m_creationTime > 0.1f )
				CFMODManager.PlayEvent( CFxManager.K_INTERFACE_SOUNDS[ EInterfaceSound.CLICK_BIG ] );
			prefab = m_readyFacePrefab;
			break;
		case ELobbyFrameState.NETWORKED_PLAYER_FACE:
			prefab = m_netPlayerPrefab;
			break;
		}

		// States without a prefab here (such as the menus or EMPTY_FACE_ID) stop after cleaning,
		// leaving the state set but the frame empty.
		if ( prefab == null )
			return;

		CWidget interfaceFrame = FrameWidget.FindTagged( "interfaceFrame" );
		if ( interfaceFrame != null )
		{
			GameObject frame = ( GameObject )GameObject.Instantiate( prefab );
			CWidget frameWidget = interfaceFrame.AddChild( frame );

			// During gameplay the shop button is removed from the main face.
			if ( m_isInGameplay && m_state == ELobbyFrameState.PLAYER_FACE_ID )
			{
				CWidget btn = FrameWidget.FindTagged( "openShop" );
				if ( btn != null )
					btn.Parent.RemoveChild( btn, true );
			}

			if ( m_state == ELobbyFrameState.BOT_FACE_ID )
			{
				// The invite area is hidden unless this machine is both connected and the server.
				if ( !CNetwork.IsServer() || !CNetwork.IsConnected() )
					frameWidget.ExecuteOnTagged<CSpacer>( "spcInviteFriends", obj =>
					{
						obj.Deactivate( true );
					} );
			}

			// Any cursor tied to the old frame is destroyed before a new one is bound to the new
			// frame.
			CInterfaceCursorProvider.DestroyCursor( CInterfaceCursorProvider.GetRelatedCursor( interfaceFrame ) );
			if ( m_profile != null )
			{
				IInterfaceCursor cursor = CInterfaceCursorProvider.CreateCursor( frameWidget, m_profile );

				switch ( m_state )
				{
				case ELobbyFrameState.PLAYER_FACE_ID:
					// Restores the selection saved by CleanFace. An empty tag means nothing was
					// saved, so the cursor keeps its default.
					if ( m_lastWidgetSelectedOnMainFace != System.String.Empty )
						cursor.Select( frameWidget.FindTagged( m_lastWidgetSelectedOnMainFace ) );
					break;

				case ELobbyFrameState.READY_FACE_ID:
					interfaceFrame.ExecuteOnTagged<CIcon>( "icnBackButton", icn =>
					{
						// The back icon follows the cursor's input type: a pad button for PAD, the
						// Escape key otherwise.
						icn.IconCode = cursor.HotKeysType == EHotKey.PAD ? "BUTTON_B" : "KEY_ESC";
					} );
					break;
				}
			}

			UpdateClassAndSubClassLabels( GetBuild() );
		}
	}

	/// <summary>
	/// The profile is pushed to every ticket instantiator under the frame before builds are
	/// refreshed.
	/// </summary>
	public void SetProfile( IProfile p )
	{
		m_profile = p;
		FrameWidget.ExecuteOn<CProfileTicketInstantiator>( pfl =>
		{
			pfl.SetProfile( m_profile );
		} );

		if ( m_profile != null )
		{
			// With a real profile, bot builds are cleared so GetBuild resolves through the
			// profile's loadout. Without one, a bot build is created for each of the three
			// classes.
			m_profile.ValidadeLastWeapons();
			for ( int i = 0; i < 3; i++ )
				m_botBuilds[ i ] = null;
		}
		else
		{
			for ( int i = 0; i < 3; i++ )
				m_botBuilds[ i ] = CItemController.GetInstance().BotBuild( ( ECharacterClass )i );
		}
	}

	public void SetModel( CPlayerFrameModel model )
	{
		m_controller.SetModel( model );
		// Slots without a profile show a ticket made from the model's name, gold, stars and bot
		// flag.
		if ( Profile == null )
			FrameWidget.ExecuteOn<CProfileTicketInstantiator>( pfl =>
			{
				pfl.SetProfile( new CFakeProfile( model.Name, null, model.Gold, model.Stars, model.IsBot ) );
			} );

		UpdateClassAndSubClassLabels( model.Build );
	}

	/// <summary>
	/// Writes class, subclass, enchant names and item icons for the given build into the tagged
	/// widgets, then refreshes the subclass panel. A null build changes nothing.
	/// </summary>
	public void UpdateClassAndSubClassLabels( CCharacterBuildDefinition build )
	{
		if ( build == null )
			return;

		FrameWidget.ExecuteOnTagged<CLabel>( "lblClass", lbl =>
		{
			lbl.TextCode = build.CharacterClass;
		} );

		FrameWidget.ExecuteOnTagged<CLabel>( "lblSubClass", lbl =>
		{
			lbl.TextCode = build.SubClass.WeaponType;
		} );

		FrameWidget.ExecuteOnTagged<CLabel>( "weaponEnchantmentDecription", lbl =>
		{
			lbl.TextCode = build.WeaponEnchantName.ToString().ToUpper();
		} );

		FrameWidget.ExecuteOnTagged<CLabel>( "armorEnchantmentDecription", lbl =>
		{
			lbl.TextCode = build.ArmorEnchantName.ToString().ToUpper();
		} );

		IItemDescription weaponEnchant = CItemController.GetInstance().GetItemDescription( build.WeaponEnchantName );

		// The icon code is the enchant type name, with an underscore and the class appended for
		// class-specific enchants.
		string weaponEnchantIcon = weaponEnchant.Type.ToString();
		if ( weaponEnchant.Type == EEquipmentType.CLASS_SPECIFIC_ENCHAN && weaponEnchant is CEnchantmentDescription )
			weaponEnchantIcon += "_" + ( ( CEnchantmentDescription )weaponEnchant ).CharClass;

		FrameWidget.ExecuteOnTagged<CIcon>( "icnWeaponEnchantTypeIcon", icn =>
		{
			icn.IconCode = weaponEnchantIcon;
		} );

		FrameWidget.ExecuteOnTagged<CIcon>( "icnWeapon", icn =>
		{
			icn.IconCode = build.WeaponName.ToUpper();
		} );

		FrameWidget.ExecuteOnTagged<CIcon>( "icnArmor", icn =>
		{
			icn.IconCode = build.ArmorName.ToUpper();
		} );

		FrameWidget.ExecuteOnTagged<CIcon>( "icnHat", icn =>
		{
			icn.IconCode = build.HelmetName.ToUpper();
		} );

		FrameWidget.ExecuteOnTagged<CIcon>( "icnPotion", icn =>
		{
			icn.IconCode = build.SuperName.ToUpper();
		} );

		UpdateSubClassFace( build );
	}

	/// <summary>
	/// Only the class selection face has these widgets, so other states skip the update.
	/// </summary>
	private void UpdateSubClassFace( CCharacterBuildDefinition build )
	{
		if ( build == null )
			return;

		if ( m_state == ELobbyFrameState.CLASS_SELECTION )
		{
			SetHotKeyB( "cancel" );

			if ( m_profile != null )
			{
				// An owned subclass shows the unlocked area and a confirm action on A. An unowned
				// one shows the locked area and an unlock action. Without a profile, neither area
				// nor A is set.
				bool hasSubClass = m_profile.HasSubClass( build.SubClass.WeaponType );
				FrameWidget.ExecuteOnTagged<CWidget>( "areaLocked", w =>
				{
					w.SetActivity( !hasSubClass );
				} );

				FrameWidget.ExecuteOnTagged<CWidget>( "areaUnlocked", w =>
				{
					w.SetActivity( hasSubClass );
				} );

				SetHotKeyA( hasSubClass ? "ConfirmSubClassSelection" : "UnlockSubClass" );
			}

			FrameWidget.ExecuteOnTagged<CLabel>( "lblSubClassCost", lbl =>
			{
				lbl.TextCode = "<" + build.SubClass.GoldCost;
			} );

			FrameWidget.ExecuteOnTagged<CLabel>( "lblSubClassDescription", lbl =>
			{
				lbl.TextCode = build.SubClass.WeaponType.ToString().ToUpper() + "_DESCRIPTION";
			} );

			FrameWidget.ExecuteOnTagged<CLabel>( "lblSkillName", lbl =>
			{
				lbl.TextCode = "SKILL_" + build.SubClass.WeaponType.ToString().ToUpper();
			} );

			FrameWidget.ExecuteOnTagged<CLabel>( "lblSkillDescription", lbl =>
			{
				lbl.TextCode = "SKILL_" + build.SubClass.WeaponType.ToString().ToUpper() + "_DESCRIPTION";
			} );

			FrameWidget.ExecuteOnTagged<CLabel>( "lblSkillInfo", lbl =>
			{
				lbl.TextCode = "SKILL_" + build.SubClass.WeaponType.ToString().ToUpper() + "_INFO";
			} );

			FrameWidget.ExecuteOnTagged<CIcon>( "icnSkill", icn =>
			{
				icn.IconCode = "SKILL_" + build.SubClass.WeaponType.ToString().ToUpper();
			} );
		}
	}

	/// <summary>
	/// Resolution order is the profile's current loadout, then the stored bot build for the class.
	/// If both are missing, an error is logged and a fresh bot build is returned. That build is not
	/// stored, so a later call creates another.
	/// </summary>
	public CCharacterBuildDefinition GetBuild()
	{
		if ( CurrentLoadout != null )
			return CurrentLoadout.LastSettedBuild;

		if ( m_botBuilds[ m_currentClass ] != null )
			return m_botBuilds[ m_currentClass ];

		UnityEngine.Debug.LogError( "Cannot find build for player and bot, created newone" );
		return CItemController.GetInstance().BotBuild( ( ECharacterClass )m_currentClass );
	}

	public void PreviousClass()
	{
		if ( !CanChangeClass )
			return;
		// Adding 2 modulo 3 steps back without going negative: 0 goes to 2, 2 to 1, 1 to 0.
		m_currentClass = ( m_currentClass + 2 ) % 3;
	}

	public void NextClass()
	{
		if ( !CanChangeClass )
			return;
		m_currentClass = ( m_currentClass + 1 ) % 3;
	}

	/// <summary>
	/// Cycles backwards through the class's three weapons and writes the choice into the profile.
	/// For example, ICE_MAGIC at index 1 gives (1+3-1)%3 = 0, FIRE_MAGIC.
	/// </summary>
	public void PreviousSubClass( IProfile profile )
	{
		if ( !CanChangeClass )
			return;

		ECharacterClass currClass = ( ECharacterClass )m_currentClass;

		EWeaponTypes currentWeapon = profile.LastWeaponSetted[ currClass ];

		List<EWeaponTypes> myWeapons = null;

		switch ( currClass )
		{
		case ECharacterClass.MAGE:
			myWeapons = new List<EWeaponTypes>( new[] { EWeaponTypes.FIRE_MAGIC, EWeaponTypes.ICE_MAGIC, EWeaponTypes.ELETRIC_MAGIC } );
			break;
		case ECharacterClass.ROGUE:
			myWeapons = new List<EWeaponTypes>( new[] { EWeaponTypes.DAGGERS, EWeaponTypes.MATCHLOCK, EWeaponTypes.BOW } );
			break;
		case ECharacterClass.WARRIOR:
			myWeapons = new List<EWeaponTypes>( new[] { EWeaponTypes.SWORD_SHIELD, EWeaponTypes.TWO_HANDED, EWeaponTypes.LANCE } );
			break;
		}

		if ( myWeapons != null )
			profile.LastWeaponSetted[ currClass ] = myWeapons[ ( myWeapons.IndexOf( currentWeapon ) + myWeapons.Count - 1 ) % myWeapons.Count ];
	}

	public void NextSubClass( IProfile profile )
	{
		if ( !CanChangeClass )
			return;

		ECharacterClass currClass = ( ECharacterClass )m_currentClass;

		EWeaponTypes currentWeapon = profile.LastWeaponSetted[ currClass ];

		List<EWeaponTypes> myWeapons = new List<EWeaponTypes>();

		switch ( currClass )
		{
		case ECharacterClass.MAGE:
			myWeapons = new List<EWeaponTypes>( new[] { EWeaponTypes.FIRE_MAGIC, EWeaponTypes.ICE_MAGIC, EWeaponTypes.ELETRIC_MAGIC } );
			break;
		case ECharacterClass.ROGUE:
			myWeapons = new List<EWeaponTypes>( new[] { EWeaponTypes.DAGGERS, EWeaponTypes.MATCHLOCK, EWeaponTypes.BOW } );
			break;
		case ECharacterClass.WARRIOR:
			myWeapons = new List<EWeaponTypes>( new[] { EWeaponTypes.SWORD_SHIELD, EWeaponTypes.TWO_HANDED, EWeaponTypes.LANCE } );
			break;
		}

		if ( myWeapons != null )
			profile.LastWeaponSetted[ currClass ] = myWeapons[ ( myWeapons.IndexOf( currentWeapon ) + 1 ) % myWeapons.Count ];
	}

	/// <summary>
	/// Bypasses ChangeState, so the state is set directly after cleaning, and no earlier cursor is
	/// destroyed here. It needs a non-null profile, because it copies the profile's weapon map.
	/// </summary>
	public void OpenClassSelection()
	{
		CleanFace();

		m_state = ELobbyFrameState.CLASS_SELECTION;

		GameObject frame = ( GameObject )GameObject.Instantiate( m_classSelectionPrefab );
		CWidget classSelectMenu = FrameWidget.FindTagged( "guiAreaBeforeBorder" ).AddChild( frame );

		// A copy, not the profile's map, so subclass cycling during the menu does not alter the
		// snapshot.
		m_classSelectionInitialState = new Dictionary<ECharacterClass, EWeaponTypes>( m_profile.LastWeaponSetted );
		m_initialClass = m_currentClass;
		UpdateClassAndSubClassLabels( GetBuild() );

		IInterfaceCursor cursor = CInterfaceCursorProvider.CreateCursor( classSelectMenu, m_profile );

		classSelectMenu.ExecuteOnTagged<CIcon>( "icnClassSkillButton", icn =>
		{
			icn.IconCode = cursor.HotKeysType == EHotKey.PAD ? "BUTTON_Y" : "Q_KEY";
		} );
	}

	/// <summary>
	/// Valid only after OpenClassSelection has filled the snapshot. The snapshot becomes the
	/// profile's map, and the class is restored before the main face is rebuilt.
	/// </summary>
	public void CancelClassSelection()
	{
		m_profile.LastWeaponSetted = m_classSelectionInitialState;
		m_currentClass = m_initialClass;
		BackToMainFace();
	}

	public void BuyCurrentSubClass()
	{
		ECharacterClass currClass = ( ECharacterClass )m_currentClass;
		EWeaponTypes currentWeapon = m_profile.LastWeaponSetted[ currClass ];
		CCharacterSubClass subClass = CCharacterSubClass.GetSubClass( currentWeapon );
		// Gold is checked again at purchase time, because the confirmation dialog completes
		// asynchronously.
		if ( m_profile.Gold >= subClass.GoldCost )
		{
			m_profile.BuySubClass( subClass );
			UpdateSubClassFace( GetBuild() );
		}
	}

	/// <summary>
	/// Handles A on the class face. An owned subclass confirms and returns to the main face. An
	/// affordable one asks for confirmation first. Otherwise a not-enough-money message is shown.
	/// </summary>
	public void SubClassAButton()
	{
		if ( m_profile != null )
		{
			ECharacterClass currClass = ( ECharacterClass )m_currentClass;
			EWeaponTypes currentWeapon = m_profile.LastWeaponSetted[ currClass ];
			CCharacterSubClass currSubClass = CCharacterSubClass.GetSubClass( currentWeapon );

			bool alreadyBuySubClass = m_profile.HasSubClass( currentWeapon );

			if ( alreadyBuySubClass )
				BackToMainFace();
			else if ( m_profile.Gold >= currSubClass.GoldCost )
			{
				// The dialog text is a key followed by '&'-separated arguments built from the
				// class, the weapon type and the cost.
				string message = "BuySubClassConfirmation&" + currClass + "< >" + currSubClass.WeaponType + "&<" + currSubClass.GoldCost;

				CTypedFuture<bool> onConfirmation = CDialogsService.GetInstance().ShowConfirmationDialog(
						m_profile,
						message,
						ECursorType.SINGLE,
						EInterfaceSound.BUY );

				onConfirmation.OnCompletion = r =>
				{
					// Buys only when the future completed successfully and the player answered
					// yes.
					if ( r is CAsyncSuccessObject && onConfirmation.Value )
						BuyCurrentSubClass();
				};
			}
			else
				CDialogsService.GetInstance().ShowMessageDialog( m_profile, "NotEnoughtMoneyToBuySubClass" );
		}
	}

	public void BackToMainFace()
	{
		ChangeState( ELobbyFrameState.PLAYER_FACE_ID );
	}

	/// <summary>
	/// Clears every container the faces and menus attach to, and hides both hot key buttons. Menus
	/// that need them turn them back on.
	/// </summary>
	public void CleanFace()
	{
		// Only the main face's selection is remembered, and only when a selected widget is found.
		if ( m_state == ELobbyFrameState.PLAYER_FACE_ID )
		{
			CWidget selected = FrameWidget.Find( w => w.IsSelected );
			if ( selected != null )
				m_lastWidgetSelectedOnMainFace = selected.m_tag;
		}
		// Setting EMPTY here means a later ChangeState to any real face passes its same-state
		// check.
		m_state = ELobbyFrameState.EMPTY_FACE_ID;

		CWidget interfaceFrame = FrameWidget.FindTagged( "interfaceFrame" );

		if ( interfaceFrame != null )
			interfaceFrame.ClearChilds( true );

		CWidget guiArea = FrameWidget.FindTagged( "guiArea" );

		if ( guiArea != null )
			guiArea.ClearChilds( true );

		CWidget beforGui = FrameWidget.FindTagged( "guiAreaBeforeBorder" );

		if ( beforGui != null )
			beforGui.ClearChilds( true );

		CWidget interfaceFrameBefore = FrameWidget.FindTagged( "interfaceFrameBeforeBorder" );

		if ( interfaceFrameBefore != null )
			interfaceFrameBefore.ClearChilds( true );

		FrameWidget.ExecuteOnTagged( "btnHotKeyA", cw => cw.Deactivate() );
		FrameWidget.ExecuteOnTagged( "btnHotKeyB", cw => cw.Deactivate() );
	}

	public void SetHotKeyB( string textCode )
	{
		SetHotKeyB( textCode, EInterfaceSound.BACK );
	}

	public void SetHotKeyB( string textCode, EInterfaceSound sound )
	{
		SetHotKey( "btnHotKeyB", textCode, sound );
	}

	public void SetHotKeyA( string textCode )
	{
		SetHotKeyA( textCode, EInterfaceSound.CLICK_SMALL );
	}

	public void SetHotKeyA( string textCode, EInterfaceSound sound )
	{
		SetHotKey( "btnHotKeyA", textCode, sound );
	}

	/// <summary>
	/// Activates the tagged widget, then configures the hot key controller on it with the text key
	/// and the sound played on press.
	/// </summary>
	private void SetHotKey( string tag, string textCode, EInterfaceSound sound )
	{
		FrameWidget.ExecuteOnTagged( tag, cw => cw.Activate() );
		FrameWidget.ExecuteOnTagged<CHotKeyButtonInstanceController>( tag, w =>
		{
			w.Activate();
			w.m_buttonTextCode = textCode;
			w.m_confirmationSound = sound;
		} );
	}

	/// <summary>
	/// Shows the enchant list for the given type (armor, otherwise weapon) and moves the cursor
	/// onto the button whose name matches the build's current enchant.
	/// </summary>
	public void OpenEnchantSelection( EEquipmentType type )
	{
		CleanFace();

		m_state = ELobbyFrameState.ENCHANT_MENU;

		GameObject frame = ( GameObject )GameObject.Instantiate( m_enchantSelectionPrefab );
		CWidget enchantSelectionMenu = FrameWidget.FindTagged( "guiArea" ).AddChild( frame );

		CWidget currentSelectionControl = enchantSelectionMenu.FindTagged( s_enchantSelectionPath );

		CreateEnchantSelection( enchantSelectionMenu.FindTagged( "EnchantList" ), type );
		SetHotKeyA( "Equip", EInterfaceSound.EQUIP_PERK );
		SetHotKeyB( "Back" );

		//select current
		string enchant = ( type == EEquipmentType.ARMOR ) ? GetBuild().ArmorEnchantName : GetBuild().WeaponEnchantName;

		IInterfaceCursor cursor = CInterfaceCursorProvider.CreateCursor( currentSelectionControl, m_profile );
		cursor.Select( currentSelectionControl.Find( ( widget ) => widget.name == enchant ) );
	}

	/// <summary>
	/// Fills the name, description and type icon of the enchant panel. The Unity object test skips
	/// this when the panel is missing or destroyed.
	/// </summary>
	public void UpdateSelectedEnchant( IItemDescription ed )
	{
		string enchantName = ed.Id;
		string enchantDescription = ed.Id + "_DESCRIPTION";

		CWidget guiAreaWidget = FrameWidget.FindTagged( s_enchantSelectionPath );

		if ( guiAreaWidget )
		{
			guiAreaWidget.ExecuteOnTagged<CLabel>( "enchantNameLbl", lbl =>
			{
				lbl.TextCode = enchantName;
			} );
			guiAreaWidget.ExecuteOnTagged<CLabel>( "enchantTypeDecriptionLbl", lbl =>
			{
				lbl.TextCode = enchantDescription;
			} );
			string weaponEnchantIcon = ed.Type.ToString();
			if ( ed.Type == EEquipmentType.CLASS_SPECIFIC_ENCHAN && ed is CEnchantmentDescription )
				weaponEnchantIcon += "_" + ( ( CEnchantmentDescription )ed ).CharClass;
			guiAreaWidget.ExecuteOnTagged<CIcon>( "enchantTypeIcon", icn =>
			{
				icn.IconCode = weaponEnchantIcon;
			} );
		}
	}

	/// <summary>
	/// Every perk is cast to CEnchantmentDescription, so the list must hold only enchant
	/// descriptions.
	/// </summary>
	private void CreateEnchantSelection( CWidget vo, EEquipmentType type )
	{
		List<IItemDescription> perks = CItemController.GetInstance().GetEnchants( m_profile, GetBuild().CharacterClass, type );

		// Null enchants sort ahead of all others, and ties within each group order by Id.
		perks.Sort( ( x, y ) =>
		{
			if ( CItemController.GetInstance().IsNullEnchant( ( CEnchantmentDescription )x ) )
			{
				if ( CItemController.GetInstance().IsNullEnchant( ( CEnchantmentDescription )y ) )
					return x.Id.CompareTo( y.Id );

				return -1;
			}
			else if ( CItemController.GetInstance().IsNullEnchant( ( CEnchantmentDescription )y ) )
				return 1;

			return x.Id.CompareTo( y.Id );
		} );

		// Priorities count down from the list size, so for three perks the sorted order gets 3, 2,
		// 1.
		int position = perks.Count;
		foreach ( IItemDescription perk in perks )
		{
			var frame = ( GameObject )GameObject.Instantiate( m_enchantButtonPrefab );
			CWidget item = frame.GetComponent<CWidget>();
			if ( item )
				item.PriorityFloat = position--;


			frame.GetComponentInChildren<CEnchantButtonInfo>().Enchant = ( CEnchantmentDescription )perk;
			vo.AddChild( frame );
		}
	}

	/// <summary>
	/// Refreshes the armor and weapon enchant panels, whose tags are prefixed with the equipment
	/// type name, such as ARMORenchantNameLbl.
	/// </summary>
	private void UpdateEnchantShowed()
	{
		CCharacterBuildDefinition build = GetBuild();

		FrameWidget.ExecuteOnTagged<CLabel>( EEquipmentType.ARMOR + "enchantNameLbl", lbl =>
		{
			lbl.TextCode = build.ArmorEnchantName;
		} );

		FrameWidget.ExecuteOnTagged<CLabel>( EEquipmentType.ARMOR + "enchantTypeDecriptionLbl", lbl =>
		{
			lbl.TextCode = build.ArmorEnchantName + "_DESCRIPTION";
		} );

		FrameWidget.ExecuteOnTagged<CLabel>( EEquipmentType.WEAPON + "enchantNameLbl", lbl =>
		{
			lbl.TextCode = build.WeaponEnchantName;
		} );

		FrameWidget.ExecuteOnTagged<CLabel>( EEquipmentType.WEAPON + "enchantTypeDecriptionLbl", lbl =>
		{
			lbl.TextCode = build.WeaponEnchantName + "_DESCRIPTION";
		} );

		FrameWidget.ExecuteOnTagged<CIcon>( EEquipmentType.ARMOR + "enchantTypeIcon", icn =>
		{
			icn.IconCode = CItemController.GetInstance().GetItemDescription<CEnchantmentDescription>( build.ArmorEnchantName ).Type;
		} );

		CEnchantmentDescription weaponEnchant = CItemController.GetInstance().GetItemDescription<CEnchantmentDescription>( build.WeaponEnchantName );

		string weaponEnchantIcon = weaponEnchant.Type.ToString();
		// Class-specific weapon enchants get the class appended to the icon code, as in
		// UpdateClassAndSubClassLabels.
		if ( weaponEnchant.Type == EEquipmentType.CLASS_SPECIFIC_ENCHAN )
			weaponEnchantIcon += "_" + weaponEnchant.CharClass;

		FrameWidget.ExecuteOnTagged<CIcon>( EEquipmentType.WEAPON + "enchantTypeIcon", icn =>
		{
			icn.IconCode = weaponEnchantIcon;
		} );
	}

	/// <summary>
	/// Reverts previewed items to those saved by OpenItemTabs, restores colors saved there, then
	/// returns to the main face.
	/// </summary>
	public void CancelItemSelection()
	{
		GetBuild().EquipItem( CItemController.GetInstance().GetItemDescription( defaultHelmet ) );
		GetBuild().EquipItem( CItemController.GetInstance().GetItemDescription( defaultArmor ) );
		GetBuild().EquipItem( CItemController.GetInstance().GetItemDescription( defaultWeapon ) );
		GetBuild().EquipItem( CItemController.GetInstance().GetItemDescription( defaultSuper ) );
		ResetColors();
		BackToMainFace();
	}

	public void SetItem( IItemDescription item )
	{
		GetBuild().EquipItem( item );
		UpdateEnchantShowed();
		UpdateItemShowed();
	}

	public void UpdateItemShowed()
	{
	}

	/// <summary>
	/// Tags are prefixed with the item type, matching the renaming in AddItemModels. The item is
	/// equipped at once as a preview that cancel can undo.
	/// </summary>
	public void UpdateSelectedItem( IItemDescription item )
	{
		FrameWidget.ExecuteOnTagged<CLabel>( item.Type + "lblItemName", lbl =>
		{
			lbl.TextCode = item.Id;
		} );

		FrameWidget.ExecuteOnTagged<CLabel>( item.Type + "lblItemDescription", lbl =>
		{
			lbl.TextCode = item.Id + "_DESCRIPTION";
		} );

		GetBuild().EquipItem( item );
	}

	/// <summary>
	/// Builds four tab pages in the order weapon, armor, helmet, super. OpenItemTabs and HotKeyA
	/// rely on indices 0 to 3 following that order.
	/// </summary>
	private void AddItemModels( CTabOrganizer tab, IProfile profile )
	{
		var itemTypes = new List<EEquipmentType>( new[] { EEquipmentType.WEAPON, EEquipmentType.ARMOR, EEquipmentType.HELMET, EEquipmentType.SUPER } );
		int count = 0;
		foreach ( EEquipmentType eType in itemTypes )
		{
			GameObject frame = ( GameObject )GameObject.Instantiate( m_itemTabPrefab );
			CWidget tabPage = tab.AddChild( frame );
			// Prefixing the page name with its index gives each page a distinct name that follows
			// the tab order.
			tabPage.name = ( count++ ) + tabPage.name;

			tab.SetTabName( tabPage, eType.ToString() );
			// Retags the name and description labels with the type, so each page's labels can be
			// addressed separately.
			tabPage.ExecuteOnTagged( "lblItemDescription", w => w.m_tag = eType + w.m_tag );
			tabPage.ExecuteOnTagged( "lblItemName", w => w.m_tag = eType + w.m_tag );

			CPageSelection itemTab = tabPage.FindTagged<CPageSelection>( "itensOrganizer" );

			List<IItemDescription> itens = new List<IItemDescription>( profile.GetItems( GetBuild().CharacterClass, eType ) );

			if ( eType == EEquipmentType.WEAPON )
			{
				// Weapons are limited to the current subclass's weapon type; the cast assumes
				// every weapon item is a CWeaponDescription.
				itens = itens.Where( i =>
				{
					return ( i as CWeaponDescription ).Weapontype == GetBuild().SubClass.WeaponType;
				} ).ToList();
			}

			EInterfaceSound sound = EInterfaceSound.CLICK_SMALL;
			switch ( eType )
			{
			case EEquipmentType.ARMOR:
				sound = EInterfaceSound.EQUIP_ARMOR;
				break;
			case EEquipmentType.WEAPON:
				sound = EInterfaceSound.EQUIP_WEAPON;
				break;
			case EEquipmentType.HELMET:
				sound = EInterfaceSound.EQUIP_HELMET;
				break;
			case EEquipmentType.SUPER:
				sound = EInterfaceSound.EQUIP_POTION;
				break;
			}

			foreach ( IItemDescription desc in itens )
			{
				GameObject buttonFrame = ( GameObject )GameObject.Instantiate( m_itemButtonPrefab );
				buttonFrame.GetComponentInChildren<CButton>().m_confirmationSound = sound;
				CWidget selection = itemTab.AddChild( buttonFrame );
				if ( eType == EEquipmentType.SUPER )
				{
					selection.ExecuteOnTagged( "rfSelection", rf =>
					{
						// Potion buttons swap their selection background for a rounded texture.
						rf.m_backgroud.m_base = ( Texture2D )Resources.Load( "ROUNDED_SELECTOR" );
					} );
				}


				buttonFrame.GetComponentInChildren<CItemButtonInfo>().Item = desc;
			}

			// Rounds up the row count by integer division: 7 items in 3 columns gives 6/3+1 = 3
			// rows, and 0 items gives 1 row.
			itemTab.m_rows = ( itens.Count - 1 ) / itemTab.m_columns + 1;
		}

		UpdateEnchantShowed();
	}

	/// <summary>
	/// Opens only from the main face. Items and colors are saved before any page is built, so
	/// cancel can restore them.
	/// </summary>
	public void OpenItemTabs( EEquipmentType type )
	{
		if ( !CanOpenItens )
			return;
		CleanFace();

		m_state = ELobbyFrameState.ITEM_MENU;

		GameObject frame = ( GameObject )GameObject.Instantiate( m_tabPrefab );
		SaveInitialColors();

		defaultArmor = GetBuild().ArmorName;
		defaultHelmet = GetBuild().HelmetName;
		defaultWeapon = GetBuild().WeaponName;
		defaultSuper = GetBuild().SuperName;
		CTabOrganizer tab = frame.GetComponent<CTabOrganizer>();
		FrameWidget.FindTagged( "guiArea" ).AddChild( tab );
		SetHotKeyA( "Equip", EInterfaceSound.NONE );
		SetHotKeyB( "Back" );
		AddItemModels( tab, m_profile );


		IInterfaceCursor cursor = CInterfaceCursorProvider.CreateCursor( tab, m_profile );
		// The tab index follows the page order from AddItemModels.
		switch ( type )
		{
		case EEquipmentType.WEAPON:
			tab.Selection = 0;
			break;
		case EEquipmentType.ARMOR:
			tab.Selection = 1;
			break;
		case EEquipmentType.HELMET:
			tab.Selection = 2;
			break;
		case EEquipmentType.SUPER:
			tab.Selection = 3;
			break;
		}
	}

	/// <summary>
	/// Returns true when the press was consumed by a menu. In class selection it runs the subclass
	/// action and then returns false, and any other state returns false.
	/// </summary>
	public bool HotKeyA( CWidget sender )
	{
		switch ( m_state )
		{
		case ELobbyFrameState.CLASS_SELECTION:
			SubClassAButton();
			break;
		case ELobbyFrameState.ITEM_MENU:

			CTabOrganizer itemTabOrgnizer = FrameWidget.FindTagged<CTabOrganizer>( "ItemSelection" );

			if ( itemTabOrgnizer != null )
			{
				EInterfaceSound sound = EInterfaceSound.CLICK_SMALL;
				// The equip sound follows the selected tab index, using the page order from
				// AddItemModels.
				switch ( itemTabOrgnizer.Selection )
				{
				case 0:
					sound = EInterfaceSound.EQUIP_WEAPON;
					break;
				case 1:
					sound = EInterfaceSound.EQUIP_ARMOR;
					break;
				case 2:
					sound = EInterfaceSound.EQUIP_HELMET;
					break;
				case 3:
					sound = EInterfaceSound.EQUIP_POTION;
					break;
				}
				CFMODManager.PlayEvent( CFxManager.K_INTERFACE_SOUNDS[ sound ] );
			}

			BackToMainFace();
			return true;

		case ELobbyFrameState.COLOR_MENU:
			// Commits each scroller's color to the build before the main face is rebuilt.
			UpdateMainColor();
			UpdateSecondaryColor();
			UpdateDetailColor();
			BackToMainFace();

			return true;

		case ELobbyFrameState.ENCHANT_MENU:

			// Equips the enchant of the selected enchant button, if any, before leaving the menu.
			CButton frame = FrameWidget.Find<CButton>( btn => btn.m_tag == "changeEnchant" && btn.IsSelected );
			if ( frame != null )
			{
				CEnchantButtonInfo enchantInfo = frame.GetComponentInChildren<CEnchantButtonInfo>();
				if ( enchantInfo != null )
					SetItem( enchantInfo.Enchant );
			}

			BackToMainFace();
			return true;
		}

		return false;
	}

	public bool HotKeyB( CWidget sender )
	{
		switch ( m_state )
		{
		case ELobbyFrameState.CLASS_SELECTION:
			CancelClassSelection();
			return true;

		case ELobbyFrameState.ITEM_MENU:
			CancelItemSelection();
			return true;

		// The main face is rebuilt first, then the colors saved on entry are written back to the
		// build.
		case ELobbyFrameState.COLOR_MENU:
			BackToMainFace();
			ResetColors();
			return true;

		case ELobbyFrameState.ENCHANT_MENU:
			BackToMainFace();
			return true;
		}

		return false;
	}

	/// <summary>
	/// Writes the snapshot from SaveInitialColors back to the current build.
	/// </summary>
	public void ResetColors()
	{
		CCharacterBuildDefinition build = GetBuild();

		build.SetMainColor( m_onColorSelectionEnterMainColor );
		build.SetSecondaryColor( m_onColorSelectionEnterSecondaryColor );
		build.SetDetailColor( m_onColorSelectionEnterDetailColor );
	}

	public void SaveInitialColors()
	{
		CCharacterBuildDefinition build = GetBuild();
		m_onColorSelectionEnterMainColor = build.GetMainColor();
		m_onColorSelectionEnterSecondaryColor = build.GetSecondaryColor();
		m_onColorSelectionEnterDetailColor = build.GetDetailColor();
	}

	/// <summary>
	/// Copies the main scroller's selected color into the build. The secondary and detail methods
	/// below do the same for their scrollers.
	/// </summary>
	public void UpdateMainColor()
	{
		CCharacterBuildDefinition build = GetBuild();

		FrameWidget.ExecuteOnTagged<CColorScroller>( "MainColorSelection", mccw =>
		{
			build.SetMainColor( mccw.SelectedColor );
		} );
	}

	public void UpdateSecondaryColor()
	{
		CCharacterBuildDefinition build = GetBuild();

		FrameWidget.ExecuteOnTagged<CColorScroller>( "SecondaryColorSelection", sccw =>
		{
			build.SetSecondaryColor( sccw.SelectedColor );
		} );
	}

	public void UpdateDetailColor()
	{
		CCharacterBuildDefinition build = GetBuild();

		FrameWidget.ExecuteOnTagged<CColorScroller>( "DetailColorSelection", dccw =>
		{
			build.SetDetailColor( dccw.SelectedColor );
		} );
	}

	/// <summary>
	/// Opens only from the main face. It saves the build's colors for cancel and puts each scroller
	/// on the build's current color.
	/// </summary>
	public void OpenColorSelection()
	{
		if ( !CanOpenColorMenu )
			return;

		CleanFace();
		m_state = ELobbyFrameState.COLOR_MENU;

		GameObject frame = ( GameObject )GameObject.Instantiate( m_colorsPrefab );
		CWidget colorGui = FrameWidget.FindTagged( "interfaceFrameBeforeBorder" ).AddChild( frame );
		CInterfaceCursorProvider.CreateCursor( colorGui, m_profile );
		SetHotKeyA( "Confirm" );
		SetHotKeyB( "Cancel" );

		CCharacterBuildDefinition build = GetBuild();
		SaveInitialColors();

		FrameWidget.ExecuteOnTagged<CColorScroller>( "MainColorSelection", mccw =>
		{
			mccw.SelectColor( build.GetMainColor() );
		} );

		FrameWidget.ExecuteOnTagged<CColorScroller>( "SecondaryColorSelection", sccw =>
		{
			sccw.SelectColor( build.GetSecondaryColor() );
		} );

		FrameWidget.ExecuteOnTagged<CColorScroller>( "DetailColorSelection", dccw =>
		{
			dccw.SelectColor( build.GetDetailColor() );
		} );
	}
}
