/*
 * Builds a clickable hot-key button from a shared prefab and keeps its looks in sync with its
 * public fields. The first instance to start loads every paired normal and highlight background
 * texture, plus the base prefab, into static fields that all instances share. StartMe then makes a
 * private copy of the prefab and binds its label to this controller. It also gives the key list to
 * the prefab's hot-key register, with this object as the shower. Each InnerUpdate re-registers the
 * keys and refreshes the key icon and background. Mouse-in and mouse-out events drive the hover
 * state.
 */
using UnityEngine;
using System.Collections.Generic;

public class CHotKeyButtonInstanceController : CWidgetGroup, IHotKeyShower
{
	/// <summary>
	/// The prefix and the highlight suffix form the resource names that Init scans, for example
	/// "BUTTON_00" and "BUTTON_00_ILUMINADO".
	/// </summary>
	public static string s_ButtonPreffix = "BUTTON_";
	public static int s_Buttons = 4;
	public static string s_highlightSuffix = "_ILUMINADO";

	/// <summary>
	/// Both lists stay null until the first Init, and that null check is the only guard that keeps
	/// the load to once. Entries pair up by index: the highlight at index i belongs to the normal
	/// texture at index i.
	/// </summary>
	public static List< Texture2D > s_buttonTextures = null;
	public static List< Texture2D > s_buttonHighlightTextures = null;
	/// <summary>
	/// Maps a logical input to its icon code and is filled by the static constructor. UpdateIcon
	/// adds "_HL" to the code while the pointer is over the button.
	/// </summary>
	public static Dictionary< EInputButtons , string > s_btnCodes;

	public static GameObject s_baseGO = null;
	public static string s_baseGoPath = "HotKeyButton";

	private CWidget m_widget;
	private CButton m_btn;
	private CJoyHotKeyRegister m_hotKey;

	/// <summary>
	/// Index into the shared texture lists. UpdateBkg clamps it to a valid index on every call.
	/// </summary>
	public int m_buttonType = 0;
	public string m_buttontag;
	public string m_buttonTextCode;
	public EInterfaceSound m_confirmationSound = EInterfaceSound.CLICK_SMALL;
	/// <summary>
	/// The whole array goes to the hot-key register, but only the first entry picks the displayed
	/// icon.
	/// </summary>
	public EInputButtons[] m_keys = new EInputButtons[]{
			EInputButtons.MENU_OK
	};

	private bool m_over = false;
	private bool m_lastOver = false;
	/// <summary>
	/// -1 can never equal a clamped index, so the first UpdateBkg call always sets both the texture
	/// and the size.
	/// </summary>
	private int m_lastBtnType = -1;

	private bool m_showHotKeys = false;

	public float m_fontSizeModifier = 1f;

	/// <summary>
	/// StartMe assigns this object as the label's TextCode, so the text shown comes from
	/// m_buttonTextCode.
	/// </summary>
	public override string ToString ()
	{
		return m_buttonTextCode;
	}

	protected override void BeforeAwake ()
	{
		// Clears hover on deactivation, so a re-activated button does not keep its highlight until
		// the next mouse-out event.
		OnDeactivation += () => {m_over = false;};
		base.BeforeAwake ();
		AddEventListener (this);
	}

	/// <summary>
	/// PAD and BOTH show the hot-key icon and shift the content by 20. NONE and KEY hide it and
	/// reset the shift. Any other value leaves both unchanged.
	/// </summary>
	public void SetHotKeyType(EHotKey keysType)
	{
		switch(keysType)
		{
		case EHotKey.PAD:
			m_offset.x = 20;
			m_showHotKeys = true;
			break;
		case EHotKey.BOTH:
			m_offset.x = 20;
			m_showHotKeys = true;
			break;
		case EHotKey.NONE:
			m_offset.x = 0;
			m_showHotKeys = false;
			break;
		case EHotKey.KEY:
			m_offset.x = 0;
			m_showHotKeys = false;
			break;
		}
	}

	/// <summary>
	/// Dictionary.Add throws on a duplicate key, so each input may appear only once here.
	/// </summary>
	static CHotKeyButtonInstanceController()
	{
		s_btnCodes = new Dictionary<EInputButtons, string> ();
		s_btnCodes.Add (EInputButtons.MENU_OK , "BUTTON_A");
		s_btnCodes.Add (EInputButtons.MENU_BACK , "BUTTON_B");
		s_btnCodes.Add (EInputButtons.MENU_TAB_LEFT , "BUTTON_L");
		s_btnCodes.Add (EInputButtons.MENU_TAB_RIGHT , "BUTTON_R");
		s_btnCodes.Add (EInputButtons.MENU_ALTERNATE , "BUTTON_X");
		s_btnCodes.Add (EInputButtons.MENU_ALTERNATE2 , "BUTTON_Y");
		s_btnCodes.Add (EInputButtons.START_BTN , "BUTTON_START");

	}
	/// <summary>
	/// Loads pairs from index 00 upward and stops at the first index that lacks either texture. For
	/// example, if 00 and 01 both have a highlight but 02 has none, the lists hold two entries. The
	/// base prefab loads in the same first call.
	/// </summary>
	public void Init()
	{
		if( s_buttonTextures != null )
			return;
		
		s_buttonTextures = new List< Texture2D >();
		s_buttonHighlightTextures = new List< Texture2D >();
		int pos = 0;
		string texPath = s_ButtonPreffix + pos.ToString("D2");
		Texture2D tex = (Texture2D)Resources.Load(texPath);
		Texture2D texHl = (Texture2D)Resources.Load(texPath + s_highlightSuffix);
		while( tex != null && texHl != null)
		{

			s_buttonTextures.Add( tex );
			s_buttonHighlightTextures.Add( texHl );
			pos++;
			texPath = s_ButtonPreffix + pos.ToString("D2");
			tex = (Texture2D)Resources.Load(texPath);
			texHl = (Texture2D)Resources.Load(texPath + s_highlightSuffix);
		}
	
		s_baseGO = (GameObject)Resources.Load(s_baseGoPath);
	}

	public void CMouseInEvent( CMouseInEvent e )
	{
		m_over = true;
	}

	public void CMouseOutEvent( CMouseOutEvent e )
	{
		m_over = false;
	}

	protected override void StartMe ()
	{
		base.StartMe ();
		Init();
		// Each instance gets its own copy of the prefab, parented under this object.
		GameObject go = (GameObject) Instantiate((Object) s_baseGO);
		go.transform.parent = transform;
		CButton btn = go.GetComponentInChildren<CButton>();
		CWidget widg = go.GetComponentInChildren<CWidget>();
		m_btn = btn;
		m_widget = widg;
		AddChild(widg);
		widg.AddEventListener(this);
		widg.ExecuteOnTagged<CLabel>("lblText", delegate(CLabel lbl) {
			lbl.TextCode = this;
			// Scales the prefab's font size and truncates the result: 20 × 1.5 gives 30, and 15 ×
			// 1.1 gives 16.
			lbl.m_label.m_fontSize = (int)(lbl.m_label.m_fontSize * m_fontSizeModifier);
			});
		CJoyHotKeyRegister reg = go.GetComponentInChildren<CJoyHotKeyRegister>();
		m_hotKey = reg;
		m_hotKey.SetShower(this);
		// Order matters: m_hotKey must be set before registering, and UpdateBkg needs the lists
		// that Init loaded.
		UpadteHotKeyRegistry();
		UpdateBkg();
	}

	private void UpadteHotKeyRegistry()
	{
		m_hotKey.m_keys = m_keys;
		// This runs from InnerUpdate as well, so changes to m_keys at runtime reach the register.
		m_hotKey.ReRegister();
	}

	private void UpdateIcon()
	{
		// An empty m_keys leaves the icon as it is. A first key missing from s_btnCodes hides the
		// icon. For example, MENU_BACK while hovered yields "BUTTON_B_HL".
		if(m_keys.Length > 0)
		{
			string btnCode;
			if ( s_btnCodes.TryGetValue( m_keys[0] , out btnCode ) )
			{
				if(m_over)
				{
					btnCode += "_HL";
				}
				m_widget.ExecuteOnTagged<CIcon>("icnHotkey",(CIcon w)=> { w.IconCode = btnCode; w.SetActivity(m_showHotKeys); } );
			}
			else
			{
				m_widget.ExecuteOnTagged<CIcon> ("icnHotkey", (CIcon w) => {w.Deactivate();});
			}
		}
	}
	
	private void UpdateBkg()
	{
		// Example: with 3 textures, a type of 5 becomes 2 and -1 becomes 0.
		m_buttonType = Mathf.Clamp( m_buttonType , 0 , Mathf.Max( 0 , s_buttonTextures.Count - 1 ) );
		bool changed = ( m_lastBtnType != m_buttonType );
		m_lastBtnType = m_buttonType;
		
		// The background texture is swapped only when the type or the hover state has changed
		// since the last call.
		if( changed || m_over != m_lastOver )
		{
			m_lastOver = m_over;
			List<Texture2D> tl = (m_over) ? s_buttonHighlightTextures : s_buttonTextures; 
			Texture2D tex =  tl[m_buttonType];
			m_widget.ExecuteOnTagged<CWidget> ("btnBkg" , (CWidget w) => {
				w.m_backgroud.m_base = tex;
			});
		}
		
		if(changed)
		{
			// The size always comes from the normal texture, and only when the type changes, so
			// hovering never resizes the button.
			Texture2D tex =  s_buttonTextures[m_buttonType];
			m_widget.ExecuteOnTagged<CSpacer> ("btnBkg" , (CSpacer w) => {
				w.m_desiredSize.x = tex.width;
				w.m_desiredSize.y = tex.height;
			});
		}
	}

	public override void InnerUpdate ()
	{
		UpadteHotKeyRegistry();
		UpdateIcon();
		UpdateBkg();
		// Copied on every update, so edits to these public fields take effect on the live button.
		m_btn.m_tag = m_buttontag;
		m_btn.m_confirmationSound = m_confirmationSound;
	}


}
