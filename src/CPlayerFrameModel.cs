/*
 * Holds what a lobby player frame shows: color, character build, name, gold, stars, face and item
 * lists per equipment slot. With a profile, the constructor copies its stats and caches the
 * profile's items for every equipment slot of the build's class. Without one, it is named Bot,
 * uses the bot face and keeps no cache. GetItems serves the cache when present and otherwise asks
 * CItemController on each call.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class CPlayerFrameModel
{
	Color m_color;
	
	public CPlayerFrameModel( Color c, CCharacterBuildDefinition build, IProfile p, bool isReady, bool isBot )
    {
        m_color = c;
        Build = build;
        IsBot = isBot;
		if( p != null )
		{
			// Every equipment slot gets an entry, even an empty list, so GetItems never misses a
			// key on a profile-built model.
			var slots = Enum.GetValues( typeof( EEquipmentType ) );
			m_items = new Dictionary<EEquipmentType, List<CItemDescription>>();
	        Name = p.ProfileName();
	        Stars = p.Stars;
	        Gold = p.Gold;
            // isReady only affects the face here.
            Face = isReady ? ELobbyFrameState.READY_FACE_ID : ELobbyFrameState.PLAYER_FACE_ID;
			foreach ( EEquipmentType slot in slots )
			{
				var rawItems = p.GetItems( Build.CharacterClass, slot );
				var items = new List<CItemDescription>();
				foreach ( var rawItem in rawItems )
				{
					// Entries that are not CItemDescription are dropped.
					if ( rawItem is CItemDescription )
					{
						items.Add( (CItemDescription)rawItem );
					}
				}
				m_items.Add( slot, items );
			}
		}
		else
		{
			Name = "Bot";
		    Face = ELobbyFrameState.BOT_FACE_ID;
		}
    }

	/// <summary>
	/// Leaves every field at its default, including a null Build.
	/// </summary>
	public CPlayerFrameModel()
	{
	}

	Dictionary<EEquipmentType, List<CItemDescription>> m_items = null;
	/// <summary>
	/// Exposes the color as an r, g, b, a array; the setter reads the first four entries, so a
	/// shorter array throws.
	/// </summary>
	public float[] PlayerColor
	{
		get
		{
			var color = new float[4];
			color[0] = m_color.r;
			color[1] = m_color.g;
			color[2] = m_color.b;
			color[3] = m_color.a;
			return color;
		}
		set
		{
			m_color = new Color( value[0], value[1], value[2], value[3] );
		}
	}

	/// <summary>
	/// Without a cache (bot or parameterless model), the list is rebuilt from CItemController on
	/// every call, which needs Build set; with a cache, the stored list itself is returned.
	/// </summary>
	public List<CItemDescription> GetItems( EEquipmentType type )
	{
		if ( m_items == null )
		{
			var rawItems = CItemController.GetInstance().GetItems( Build.CharacterClass, type );
			var items = new List<CItemDescription>();
			foreach ( var rawItem in rawItems )
			{
				if ( rawItem is CItemDescription )
				{
					items.Add( (CItemDescription)rawItem );
				}
			}
			return items;
		}
		else
		{
			return m_items[ type ];
		}
	}

    public Color GetColor()
    {
        return m_color;
    }

	public int Gold { get; set; }
	public bool IsBot { get; set; }
	public int Stars { get; set; }
	public string Name { get; set; }
    public ELobbyFrameState Face { get; set; }
    public CCharacterBuildDefinition Build { get; set; }

}
