/*
 * Drives one player's HUD entry: portrait, life bar and profile name. SetActor, SetParent and
 * DestroyHUD don't act directly; each sends an RPC through CNetwork with RPCMode.AllBuffered.
 * Start must find the tagged bar and portrait, and SetActorRPC must have run, before Update
 * changes anything.
 */
using UnityEngine;

public class CPlayerHUD : CBaseWidgetComponent<CWidget>
{
	CGPLife m_life;
	CHeroActor  m_actor;
	/// <summary>
	/// Starts as ALL, so the first class other than ALL loads portraits.
	/// </summary>
	ECharacterClass m_class = ECharacterClass.ALL;

	Texture2D m_livePortrait, m_deadPortrait;

	CImageFrame m_portrait;
	CBar m_lifeBarFill;
	[SerializeField] Texture2D m_barFillTexture=null;
	[SerializeField] Texture2D m_barInvencibleFillTexture=null;
	[SerializeField] Texture2D m_barLowLifeFillTexture=null;

	
	public void Start()
	{
		m_lifeBarFill=Widget.FindTagged<CBar>("barLifeFill");
		m_portrait=Widget.FindTagged<CImageFrame>("imgPortrait");
	}

	void SetClass(ECharacterClass charClass)
	{
		if (m_class != charClass)
		{
			m_class = charClass;
			// Portraits are loaded by name: the class plus _Icon_Alpha and _Dead, so a class named
			// MAGE loads MAGE_Icon_Alpha and MAGE_Dead.
			m_livePortrait = (Texture2D) Resources.Load(charClass + "_Icon_Alpha");
			m_deadPortrait = (Texture2D) Resources.Load(charClass + "_Dead");
			UpdatePortrait();
		}
	}

	[CriticalRPC]
	protected void SetNameRPC(string name)
	{
		Widget.ExecuteOnTagged<CLabel>("lblProfileName", (lbl) => { lbl.TextCode = "<" + name;});
	}
	
	[CriticalRPC]
	protected void SetActorRPC(CHeroActor actor)
	{
		if (actor == null)
			return;
		
		m_actor = actor;
		m_life = m_actor.GetComponent<CGPLife>();
		SetClass(m_actor.GetHeroClass());
	}

	public void SetActor(CHeroActor actor)
	{
		CNetwork.Call("SetActorRPC", this, RPCMode.AllBuffered, actor);
        string name = string.Empty;
        // Bots get the fixed name BOT; human players get the profile name from the seat keyed by
        // m_actor.
        if (CGameplayUtilities.IsBot(actor))
        {
            name = "BOT";
        }
        else
        {
            name = CGameDirector.GetInstance().GetSeatsSortedByHero()[m_actor].Profile.ProfileName();
        }
		CNetwork.Call("SetNameRPC", this, RPCMode.AllBuffered, name);
	}
	
	public void SetParent(CHUDPlayers parent)
	{
		CNetwork.Call("SetParentRPC", this, RPCMode.AllBuffered, parent);
	}
	
	[CriticalRPC]
	protected void SetParentRPC(CHUDPlayers parent)
	{
		// Priority grows by 10 minus the parent's current child count, so the first HUD added gets
		// +10 and the fourth gets +7.
		Widget.PriorityFloat += 10-parent.m_widget.ChildsCount;
		parent.m_widget.AddChild(Widget, true);
	}
	
	public void DestroyHUD()
	{
		CNetwork.Call("DestroyRPC", this, RPCMode.AllBuffered);
	}
	
	[CriticalRPC]
	protected void DestroyRPC()
	{
		Widget.Parent.RemoveChild(Widget, true);
	}

	void UpdatePortrait()
	{
		if (m_portrait != null && m_life != null)
		{
			if (m_life.IsDead())
			{
				m_portrait.image = m_deadPortrait;
			}
			else
			{
				m_portrait.image = m_livePortrait;
			}
		}
	}
	
	void Update()
	{
		UpdatePortrait();
		
		if (m_lifeBarFill!=null && m_life!=null && m_actor!=null)
		{
			// The normal texture is reset every frame and then overridden. Invulnerability wins
			// over low life, and below 30% life the low-life texture shows.
			m_lifeBarFill.m_texture=m_barFillTexture;
			m_lifeBarFill.Value = m_life.GetLifePercent();

			if (m_actor.IsInvulnerable())
			{
				m_lifeBarFill.m_texture=m_barInvencibleFillTexture;
			}
			else
			{
				if (m_life.GetLifePercent()<0.3f)
					m_lifeBarFill.m_texture=m_barLowLifeFillTexture;
			}
		}
	}
}
