/*
 * Catalogues room prefabs for procedural levels by entrance layout, size and theme, and serves one
 * at random for a grid cell. Prefabs load from Resources either all at once or lazily per key.
 * Each CPCGRoomDefinition is filed in two dictionaries: m_allRooms holds the full set, and
 * m_allActualRooms is a pool drawn without replacement and refilled from the full set when empty.
 * This way no room of a key repeats until all of that key have been handed out. Also covers start
 * room spawn points and resolving a RANDOM theme.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class CPCGTileInfo
{
    public EPCGRoomsEntrances m_roomEntrances; 
    public EPCGRoomsSize m_roomSize;
    public EPCGTheme m_theme;
    public GameObject m_brushPrefab;

    public CPCGTileInfo()
    {
    }

    public CPCGTileInfo( EPCGRoomsEntrances entrance, EPCGRoomsSize size, EPCGTheme theme )
    {
        m_roomEntrances = entrance;
        m_roomSize = size;
        m_theme = theme;
    }

    /// <summary>
    /// Equality looks only at size, entrances and theme; m_brushPrefab is ignored. Every prefab
    /// sharing those three values therefore lands under one dictionary key.
    /// </summary>
    public override bool Equals(object obj)
    {
        CPCGTileInfo compareTo = (CPCGTileInfo)obj;
        return (compareTo.m_roomSize == m_roomSize && compareTo.m_roomEntrances == m_roomEntrances && compareTo.m_theme == m_theme);
    }

    public override int GetHashCode()
    {
       // Packs the three enum values into decimal digits, so size 1, entrances 2 and theme 3 hash
       // to 123. Equal infos always hash alike.
       return ( (int)m_roomSize * 100 ) + ( (int)m_roomEntrances * 10 ) + (int)m_theme;
    }

    public override string ToString()
    {
        return "Entrance [" + m_roomEntrances + "] Size [" + m_roomSize + "] Theme [" + m_theme + "]";
    }
}

public class CPCGRoomDefinition : CCriticalComponent
{
	public CPCGTileInfo m_tileInfo;	

	public CPCGRoomDefinition(){}

    /// <summary>
    /// On the server, destroying the room clears the RPCs buffered for its network view, so they
    /// are not replayed to clients for an object that no longer exists.
    /// </summary>
    void OnDestroy() 
    {
        if( CNetwork.IsServer() )
		{
			CNetwork.ClearRPCBuffer( networkView.viewID );
		}
	}
}

public class CPCGStartRoom : CCriticalComponent
{
    public Transform[] m_spawnPoints;

    public CPCGStartRoom() {}

    /// <summary>
    /// Forces exactly three spawn points into the game director. For example, [A] becomes [A, A, A]
    /// and [A, B, C, D] becomes [A, B, C]. An empty array leaves the director's positions as they
    /// were.
    /// </summary>
    void Awake()
    {
        List<Transform> spawnPos = new List<Transform>();

        if( m_spawnPoints.Length <= 0 )
        {
            return;
        }

        spawnPos.AddRange( m_spawnPoints );
                       
        while( spawnPos.Count < 3 )
        {
            spawnPos.Add( spawnPos[0] );
        }

        while( spawnPos.Count > 3 )
        {
            spawnPos.RemoveAt( spawnPos.Count - 1 );
        }

        CGameDirector.GetInstance().m_playersSpawnPositions = spawnPos.ToArray();
    }
}

public class CPCGTheme 
{
    private readonly EPCGTheme m_theme;

    public CPCGTheme( EPCGTheme theme )
    {
        m_theme = theme;
    }

    /// <summary>
    /// A fixed theme is returned unchanged. RANDOM is replaced by a uniform pick among every other
    /// enum value, drawn again on each call.
    /// </summary>
    public EPCGTheme GetTrueTheme()
    {
        if( m_theme != EPCGTheme.RANDOM )
        { 
            return m_theme; 
        }

        List<EPCGTheme> themes = new List<EPCGTheme>();
        EPCGTheme[] themevalues = (EPCGTheme[]) Enum.GetValues(typeof(EPCGTheme));
        themes.AddRange( themevalues );
        themes.Remove( EPCGTheme.RANDOM );

        return themes[ UnityEngine.Random.Range( 0, themes.Count ) ];
    }
}
    
public class CPCGObjectRepository
{
	/// <summary>
	/// Loaded through Resources, so this folder lives under a Resources directory. It is also the
	/// root that GetTilePath builds on.
	/// </summary>
	public const string m_tilesPath = @"PCGLevels/Tiles";

    /// <summary>
    /// m_allRooms keeps every definition per key and only grows; it is the source for refills.
    /// </summary>
    private static Dictionary<CPCGTileInfo, List<CPCGRoomDefinition>> m_allRooms = new Dictionary<CPCGTileInfo, List<CPCGRoomDefinition>>();
    /// <summary>
    /// m_allActualRooms is the draw pool: _GetRoomPackage removes each room it returns.
    /// </summary>
    private static Dictionary<CPCGTileInfo, List<CPCGRoomDefinition>> m_allActualRooms = new Dictionary<CPCGTileInfo, List<CPCGRoomDefinition>>();

    public static void LoadTilesAndModels()
    {
        UnityEngine.Object[] objects = Resources.LoadAll( m_tilesPath );

        foreach( UnityEngine.Object element in objects ) 
        {
            GameObject go = element as GameObject;
            FillTileList( go );
        }
    }

    /// <summary>
    /// The key is skipped once present. Note that FillTileList files each prefab under its own tile
    /// info, so a key stays absent, and is retried next time, when no prefab under this path
    /// carries matching info.
    /// </summary>
    private static void LoadTiles( CPCGTileInfo info )
    {
       string path = GetTilePath( info );

       if( m_allRooms.ContainsKey( info ) )
       {
           return;
       }

       // Tries the suffixes 'A' to 'Z' after the base path from GetTilePath, silently skipping
       // letters with no resource.
       for( int i = 0; i < 26; ++i )
       {
            UnityEngine.Object thePrefab = Resources.Load( path + (char)( 'A' + i ) );

            if( !thePrefab )
            {
                continue;
            }

            GameObject go = thePrefab as GameObject;
            FillTileList( go );
       } 
    }

    private static void FillTileList( GameObject go )
    {
        if( go != null )
        {
            CPCGRoomDefinition roomDef = go.GetComponent<CPCGRoomDefinition>();

            if( roomDef != null )
            {
                // A fresh info object becomes the key, built from the prefab's three values, so
                // the key is not the prefab's own CPCGTileInfo instance.
                CPCGTileInfo info = new CPCGTileInfo( roomDef.m_tileInfo.m_roomEntrances, roomDef.m_tileInfo.m_roomSize, roomDef.m_tileInfo.m_theme );
                List<CPCGRoomDefinition> roomsDefs = null;

                // A new key gets two separate lists holding the same definition, so drawing from
                // the pool never shrinks the full set.
                if( m_allRooms.TryGetValue( info, out roomsDefs ) == false )
                {
                    roomsDefs = new List<CPCGRoomDefinition>();
                    roomsDefs.Add( roomDef );
                    m_allRooms.Add( info, roomsDefs );

                    roomsDefs = new List<CPCGRoomDefinition>();
                    roomsDefs.Add( roomDef );
                    m_allActualRooms.Add( info, roomsDefs );
                }
                else
                {
                    roomsDefs.Add( roomDef );
                    m_allActualRooms[info].Add( roomDef );
                }   
            }
        } 
    }

    /// <summary>
    /// One line per key, formatted as "Entrance [..] Size [..] Theme [..]/count".
    /// </summary>
    public static string GetTileReport()
    {
        string report = string.Empty;

        foreach( KeyValuePair<CPCGTileInfo, List<CPCGRoomDefinition>> pair in m_allRooms )
        {
            report += pair.Key.ToString() + "/" + pair.Value.Count + "\n";
        }

        return report;
    }

    /// <summary>
    /// Acts only in play mode. It empties both tables so later requests reload from Resources, then
    /// forces a garbage collection.
    /// </summary>
    public static void Free()
    {
        if (Application.isPlaying)
        {
            m_allActualRooms.Clear();
            m_allRooms.Clear();
            System.GC.Collect();
        }
    }

    public static CPCGRoomDefinition GetRoomPackage( CPCGLevelCell cell, EPCGTheme theme )
	{
        return _GetRoomPackage( cell, new CPCGTheme( theme ), false );
	}

    public static CPCGRoomDefinition GetChamberPackage( CPCGLevelCell cell, EPCGTheme theme )
    {
        return _GetRoomPackage( cell, new CPCGTheme( theme ), true );
    }


    /// <summary>
    /// Builds the lookup key from the cell. The theme is resolved first, so RANDOM is fixed here,
    /// and the size defaults to SMALL.
    /// </summary>
    private static CPCGRoomDefinition _GetRoomPackage( CPCGLevelCell cell, CPCGTheme theme, bool chamber )
    {
        CPCGTileInfo info = new CPCGTileInfo();

        info.m_theme = theme.GetTrueTheme();
        info.m_roomSize = EPCGRoomsSize.SMALL;

        // For LOWKEY, a roll of 0.33 or less gives MEDIUM, a roll up to 0.66 gives LARGE, and
        // anything else stays SMALL, roughly a third each. HIGHKEY splits evenly between MEDIUM
        // and LARGE. Any room type not listed stays SMALL.
        switch( cell.DmBrush.m_roomType )
        {
            case ERoomType.LOWKEY:
            {    
                float chance = UnityEngine.Random.value;

                if( chance <= 0.33f )
                {
                    info.m_roomSize = EPCGRoomsSize.MEDIUM;
                }
                else if( chance <= 0.66f )
                {
                    info.m_roomSize = EPCGRoomsSize.LARGE;
                }
            }
            break;

            case ERoomType.MEDIUM:
                info.m_roomSize = EPCGRoomsSize.MEDIUM;
                break;

            case ERoomType.BIG:
                info.m_roomSize = EPCGRoomsSize.LARGE;
                break;

            case ERoomType.HIGHKEY:
            {
                float chance = UnityEngine.Random.value;

                if( chance <= 0.5f )
                {
                    info.m_roomSize = EPCGRoomsSize.MEDIUM;
                }
                else
                {
                    info.m_roomSize = EPCGRoomsSize.LARGE;
                }
            }
            break;
        }

        // Open sides decide the layout. One side is DEAD_END. Two sides are ACROSS when opposite,
        // as with up and down, and CORNER otherwise. Three sides are THREE_WAY, and every other
        // count, including zero, falls to FOUR_WAY.
        List<CPCGLevelCell> entrances = cell.GetAdjacentCells();
        
        if( entrances.Count == 1 )
        {
            info.m_roomEntrances = EPCGRoomsEntrances.DEAD_END;
        }
        else if( entrances.Count == 2 )
        {
            if( ( cell.m_upOpen && cell.m_downOpen ) ||
                ( cell.m_rightOpen && cell.m_leftOpen ) )
            {
                info.m_roomEntrances = EPCGRoomsEntrances.ACROSS;
            }
            else
            {
                info.m_roomEntrances = EPCGRoomsEntrances.CORNER;
            }
        }
        else if( entrances.Count == 3 )
        {
            info.m_roomEntrances = EPCGRoomsEntrances.THREE_WAY;
        }
        else
        {
            info.m_roomEntrances = EPCGRoomsEntrances.FOUR_WAY;
        }

        // Loads this key's prefabs on demand before the pool lookup.
        LoadTiles( info );

        List<CPCGRoomDefinition> list; 
                
        if( m_allActualRooms.TryGetValue( info, out list ) )
        {
            // An emptied pool is refilled from the full set. For example, with three rooms the
            // first three draws return each room once in random order, and the fourth draw refills
            // the pool.
            if( list.Count == 0 )
            {
                m_allActualRooms[info].AddRange( m_allRooms[info] );
                list = m_allActualRooms[info];
            }

            // The integer Random.Range excludes its maximum, so the index is always within the
            // list.
            int index = UnityEngine.Random.Range( 0, list.Count );
            CPCGRoomDefinition tile = list[index];
            list.RemoveAt( index );

            return tile;
        }

        // Returns null when no prefab exists for the key.
        return null;
    }

    /// <summary>
    /// Builds the resource path without the trailing letter. For example, DUNGEON, MEDIUM and
    /// CORNER give "PCGLevels/Tiles/Medium/Corner/DG_corner_med_", and LoadTiles then appends 'A'
    /// to 'Z'.
    /// </summary>
    private static string GetTilePath( CPCGTileInfo info )
    {
        // Every branch below overwrites this value, and any theme not listed maps to "MA".
        string theme = "GA";

        if( info.m_theme == EPCGTheme.BACKYARD )
        {
            theme = "BK";
        }
        else if( info.m_theme == EPCGTheme.DUNGEON )
        {
            theme = "DG";
        }
        else if( info.m_theme == EPCGTheme.GARDEN )
        {
            theme = "GA";
        }
        else if( info.m_theme == EPCGTheme.ARCANE_KINGDOM )
        {
            theme = "AK";
        }
        else if (info.m_theme == EPCGTheme.CANNIBAL_KINGDOM)
        {
           theme = "CK";
        }
        else
        {
           theme = "MA";
        }

        string path = m_tilesPath;

        if( info.m_roomSize == EPCGRoomsSize.LARGE )
        {
            path += "/Large/";
        }
        else if( info.m_roomSize == EPCGRoomsSize.MEDIUM )
        {
            path += "/Medium/";
        }
        else
        {
            path += "/Small/";
        }

        if( info.m_roomEntrances == EPCGRoomsEntrances.ACROSS )
        {
            path += "Across/";
            theme += "_across";
        }
        else if( info.m_roomEntrances == EPCGRoomsEntrances.CORNER )
        {
            path += "Corner/";
            theme += "_corner";
        }
        else if( info.m_roomEntrances == EPCGRoomsEntrances.DEAD_END )
        {
            path += "DeadEnd/";
            theme += "_deadEnd";
        }
        else if( info.m_roomEntrances == EPCGRoomsEntrances.FOUR_WAY )
        {
            path += "4way/";
            theme += "_4way";
        }
        else
        {
            path += "3way/";
            theme += "_3way";
        }

        if( info.m_roomSize == EPCGRoomsSize.LARGE )
        {
             theme += "_large_";
        }
        else if( info.m_roomSize == EPCGRoomsSize.MEDIUM )
        {
             theme += "_med_";
        }
        else
        {
             theme += "_small_";
        }

        return path + theme;
    }
}
