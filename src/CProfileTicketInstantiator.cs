/*
 * A selectable button that shows one profile on a ticket. At awake it instantiates the ticket
 * prefab as a child, adds a profile info holder and a mouse-over animator, and picks the
 * background. At start it registers itself as a listener and applies whatever profile was set.
 * SetProfile fills the tagged name, stats and input icon, and uses grey ticket textures for bots.
 * Each update then moves the gold and stars labels toward the profile's current values.
 */
using UnityEngine;

/*
 * This prefabs requires a CProfileInfoHolder: attached automatically.
 */

public class CProfileTicketInstantiator : CButton
{
	public string m_nullTextCode = "BOT";
	
	private IBasicProfileStats Profile{get;set;}
	private CWidget TicketPrefab{get;set;}
	private CProfileInfoHolder ProfileInfoHolder{get;set;}
	
	public bool IsBot
	{
		get
		{
			// A null profile counts as a bot, so a ticket with no profile shows the null text code
			// and grey textures.
			return Profile == null || Profile.IsBot;
		}
	}
	
	protected override void AwakeMe()
	{
		base.AwakeMe();
		TicketPrefab = AddChild(CUnityUtils.InstantiateFromResources("ProfileTicket"));
		ProfileInfoHolder = gameObject.AddComponent<CProfileInfoHolder>();
		m_isSelectable = true;
		m_useCursorBkgAndForeg = false;
		
		CAnimateOnMouseOver animAndSelect = gameObject.AddComponent<CAnimateOnMouseOver>();
		animAndSelect.m_onlyOnSelectable = true;
		animAndSelect.m_widgetsToSelect.Add(this);
		
		// Unless SetProfile already ran, Profile is still null here and the grey bot textures are
		// chosen.
		UpdateBackgroundPattern();
	}
	
	protected override void StartMe()
	{
		base.StartMe();
		AddEventListener(this);
		// Applying the profile again at start shows one set before this point, or the bot look
		// when none was set.
		SetProfile(Profile);
	}
	
	private void UpdateBackgroundPattern()
	{
		m_backgroud.m_base = (Texture2D)Resources.Load(IsBot ? "TICKET_GREY_UNSELECTED" : "TICKET_UNSELECTED");
		m_backgroud.m_type = EPatternType.ScaleBoth;
		m_backgroundOnSelected.m_base = (Texture2D)Resources.Load(IsBot ? "TICKET_GREY_SELECTED" : "TICKET_SELECTED");
		m_backgroundOnSelected.m_type = EPatternType.ScaleBoth;
	}
	
	public void SetProfile(IBasicProfileStats profile)
	{
		Profile = profile;
		string name = IsBot ? m_nullTextCode : "<" + Profile.ProfileName();
		
		ExecuteOnTagged<CLabel>("lblProfileName", delegate(CLabel lbl) { lbl.TextCode = name; });
		ExecuteOnTagged<CWidget>("rfStatsGroup", delegate(CWidget w) { w.SetActivity(!IsBot); });
		
		bool useInputIcon = false;
		if ( ! IsBot )
		{
			// Gold and stars are written only for real profiles; for bots the stats group is
			// hidden instead.
			ExecuteOnTagged<CNumericLabel>("lblProfileGold", delegate(CNumericLabel lbl) { lbl.SetValueNow(Profile.Gold); });
			ExecuteOnTagged<CNumericLabel>("lblProfileStars", delegate(CNumericLabel lbl) { lbl.SetValueNow(Profile.Stars); });
			
			IInput input = Profile.GetRelatedInput();
			if ( input != null )
			{
				useInputIcon = true;
				string inputIcon = "JOYSTICK";
				if ( input.isMouseKeyboard() )
				{
					inputIcon = "KEYBOARD_MOUSE";
				}
				else
				{
					int indexInput = CInputController.GetInstance().GetAllInputs().IndexOf(input);
					if ( indexInput >= 0 )
					{
						// Joystick icons carry a two-digit input index, so the input at index 3
						// gives JOYSTICK_03. An input not in the list keeps plain JOYSTICK.
						inputIcon = inputIcon + "_" + indexInput.ToString("D2");
					}
				}
				ExecuteOnTagged<CIcon>("icnInputIcon", delegate(CIcon icn) { icn.IconCode = inputIcon; });
			}
		}
		
		UpdateBackgroundPattern();
		// Hides the input icon for bots and for profiles that have no related input.
		ExecuteOnTagged<CIcon>("icnInputIcon", delegate(CIcon icn) { icn.SetActivity(useInputIcon); });
		
		// Only full profiles are passed to the info holder, so a fake profile is shown but not
		// stored there.
		if( Profile is IProfile )
		{
			ProfileInfoHolder.SetProfile(Profile as IProfile);
		}
	}
	
	public override void InnerUpdate()
	{
		base.InnerUpdate();
		
		if ( Profile != null )
		{
			ExecuteOnTagged<CNumericLabel>("lblProfileGold", delegate(CNumericLabel lbl) { lbl.SetValue(Profile.Gold); });
			ExecuteOnTagged<CNumericLabel>("lblProfileStars", delegate(CNumericLabel lbl) { lbl.SetValue(Profile.Stars); });
		}
	}
}
