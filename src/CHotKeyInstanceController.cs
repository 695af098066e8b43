/*
 * A simpler button controller than the hot-key version: it has no key icon, no hot-key register
 * and no label binding. Init loads static paired normal and highlight textures and a base prefab.
 * StartMe instantiates the prefab and adds its widget as a child. Each InnerUpdate picks the
 * background by m_buttonType and hover state, then copies the tag and confirmation sound to the
 * inner button.
 */
using UnityEngine;
using System.Collections.Generic;

public class CHotKeyInstanceController : CWidgetGroup
{
	public static string s_ButtonPreffix = "BUTTON_";
	public static int s_Buttons = 4;
	public static string s_highlightSuffix = "_ILUMINADO";
	
	/// <summary>
	/// Both lists start allocated but empty; Init loads them (and the base prefab) while they
	/// are null or empty.
	/// </summary>
	public static List< Texture2D > s_buttonTextures = new List< Texture2D >();
	public static List< Texture2D > s_buttonHighlightTextures = new List< Texture2D >();
	
	public static GameObject s_baseGO = null;
	public static string s_baseGoPath = "HotKeyButton";
	
	private CWidget m_widget;
	private CButton m_btn;


	public int m_buttonType = 0;
	public string m_buttontag;
	public EInterfaceSound m_confirmationSound = EInterfaceSound.CLICK_SMALL;

	private bool m_over = false;
	private bool m_lastOver = false;
	/// <summary>
	/// Starting at -1 makes the first UpadteBkg call treat the type as changed, so it applies both
	/// texture and size.
	/// </summary>
	private int m_lastBtnType = -1;

	/// <summary>
	/// Unlike a plain null test, this reloads whenever no textures were found or the prefab is
	/// missing. If no textures exist, every StartMe repeats the scan.
	/// </summary>
	public void Init()
	{
		if( s_buttonTextures != null && s_buttonTextures.Count > 0 && s_baseGO != null )
			return;
		
		s_buttonTextures = new List< Texture2D >();
		s_buttonHighlightTextures = new List< Texture2D >();
		int pos = 0;
		// Index 0 formats as "00", giving "BUTTON_00" and "BUTTON_00_ILUMINADO". The scan ends at
		// the first index that lacks either texture.
		Texture2D tex = (Texture2D)Resources.Load(s_ButtonPreffix + pos.ToString("D2"));
		Texture2D texHl = (Texture2D)Resources.Load(s_ButtonPreffix + pos.ToString("D2")+s_highlightSuffix);
		while( tex != null && texHl != null)
		{
			
			s_buttonTextures.Add( tex );
			// Each highlight goes into s_buttonHighlightTextures at the same index as its
			// normal texture in s_buttonTextures.
			s_buttonHighlightTextures.Add( texHl );
			pos++;
			tex = (Texture2D)Resources.Load(s_ButtonPreffix + pos.ToString("D2"));
			texHl = (Texture2D)Resources.Load(s_ButtonPreffix + pos.ToString("D2") + s_highlightSuffix);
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
		// Unlike the hot-key version, the copy is not parented under this transform; it joins only
		// through AddChild.
		GameObject go = (GameObject) Instantiate((Object) s_baseGO);
		CButton btn = go.GetComponentInChildren<CButton>();
		CWidget widg = go.GetComponentInChildren<CWidget>();
		m_btn = btn;
		m_widget = widg;
		AddChild(widg);
		// Registers this group itself as the listener, not the child widget.
		AddEventListener(this);
		UpadteBkg();
	}

	
	private void UpadteBkg()
	{
		// Clamps to the last loaded index. With 4 textures, a type of 7 becomes 3.
		m_buttonType = Mathf.Clamp( m_buttonType , 0 , Mathf.Max( 0 , s_buttonTextures.Count - 1 ) );
		bool changed = ( m_lastBtnType != m_buttonType );
		m_lastBtnType = m_buttonType;

		// Swaps the texture on a type change or a hover change. The size below is taken from the
		// normal texture, and only when the type changes.
		if( changed || m_over != m_lastOver )
		{
			m_lastOver = m_over;
			List< Texture2D > tl = (m_over) ? s_buttonHighlightTextures : s_buttonTextures;
			Texture2D tex =  tl[m_buttonType];
			m_widget.ExecuteOnTagged<CWidget> ( "btnBkg" , (CWidget w) => {
				w.m_backgroud.m_base = tex;
			});
		}

		if(changed)
		{
			Texture2D tex =  s_buttonTextures[m_buttonType];
			m_widget.ExecuteOnTagged<CSpacer> ("btnBkg" , (CSpacer w) => {
				w.m_desiredSize.x = tex.width;
				w.m_desiredSize.y = tex.height;
			});
		}
	}
	
	public override void InnerUpdate ()
	{
		UpadteBkg();
		m_btn.m_tag = m_tag;
		m_btn.m_confirmationSound = m_confirmationSound;
	}
	
}
