/*
 * Models one cell of a procedural level grid, plus a small coordinate type. Each cell records
 * whether it is filled or blocked, which of its four sides open into a neighbour, and its index on
 * the critical path or a branch. Neighbours come from indexing the owning CPCGGrid with offset
 * coordinates, where up is y + 1. Activate reports progress along the critical path as an event.
 * At a branch end it starts a delayed walk that switches on direction arrows through the grid's
 * network activation, leading back to and then along the critical path.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Both coordinates stay -1 until the constructor sets them. ToString renders x = 3, y = 5 as "X:
/// [3] Y: [5]".
/// </summary>
public class CGridPosition
{
    public int x = -1;
    public int y = -1;

    public CGridPosition( int p_x, int p_y )
    {
        x = p_x;
        y = p_y;
    }

    public override string ToString()
    {
        return "X: [" + x + "] Y: [" + y + "]";
    }
}

public class CPCGLevelCell
{
	public bool m_filled;
	public bool m_blocked;
	public bool m_branchEnd;
    public bool m_transitionTile;
	public bool m_leftOpen;
	public bool m_rightOpen;
	public bool m_upOpen;
	public bool m_downOpen;
    public bool m_hasKillDoor;
    public bool m_isChamber;
    
	public CGridPosition m_gridPosition;
    /// <summary>
    /// The brush is held behind a weak reference, and DmBrush wraps every assignment in a new one.
    /// When nothing has been assigned, DmBrush returns null; otherwise it returns the reference's
    /// Target.
    /// </summary>
    private CWeakReference<CLevelBrush> m_dmBrush;
	public EPCGTheme m_theme;
	
	/// <summary>
	/// Here -1 means "not on the critical path" (IsCriticalPath) or "not on a branch"
	/// (IsBranchPath). Any other value is the cell's index along that path, and 0 marks the
	/// critical path start.
	/// </summary>
	public int m_criticalPosition = -1;
	public int m_branchNumber = -1;
	public int m_branchPosition = -1;
	public int m_branchStartPosition = -1;
	
	/// <summary>
	/// AddArrow uses Dictionary.Add, so registering a second arrow for the same direction throws
	/// ArgumentException.
	/// </summary>
	private Dictionary<EPCGDirection, GameObject> m_directionArrows = new Dictionary<EPCGDirection, GameObject>();
	
	private CPCGGrid m_pcgGrid;
	
    public CPCGLevelCell(CPCGGrid grid, int i, int j)
	{
		m_filled = false;
		m_gridPosition = new CGridPosition( i, j );
		m_pcgGrid = grid;
	}

    public CLevelBrush DmBrush
    {
        get
        {
            return (m_dmBrush != null) ? m_dmBrush.Target : null;
        }
        set
        {
            m_dmBrush = new CWeakReference<CLevelBrush>( value);
        }
    }

    /// <summary>
    /// Resets only the fill flag and the four openings. Blocked state, path indices, theme, brush
    /// and arrows are kept.
    /// </summary>
    public void Clear()
    {
        m_filled = false;
        m_leftOpen = m_rightOpen = m_upOpen = m_downOpen = false;
    }

    /// <summary>
    /// Left, Right, Up and Down ignore the openings and return whatever the grid indexer yields for
    /// the offset coordinates, including at the grid edge.
    /// </summary>
    public CPCGLevelCell Left
    {
        get
        {
            return m_pcgGrid[ m_gridPosition.x - 1, m_gridPosition.y ];
        }
    }

    public CPCGLevelCell Right
    {
        get
        {
            return m_pcgGrid[ m_gridPosition.x + 1, m_gridPosition.y ];
        }
    }

    public CPCGLevelCell Up
    {
        get
        {
            return m_pcgGrid[ m_gridPosition.x, m_gridPosition.y + 1 ];
        }
    }

    public CPCGLevelCell Down
    {
        get
        {
            return m_pcgGrid[ m_gridPosition.x, m_gridPosition.y - 1 ];
        }
    }

    public void Activate()
    {
        if( IsCriticalPath() )
        {
            // The cast to float avoids integer division. For example, position 4 on a path of size
            // 10 gives 0.4, and the last cell gives 9/10, so the ratio sent never reaches 1.
            float ratio = (float) m_criticalPosition / m_pcgGrid.GetCriticalPathSize();
            CGameEventEngine.GetInstance().TriggerEvent( EGameEvent.PCG_CRITICAL_PATH_ADVANCED, new object[] { ratio } );
        }

        if( IsBranchEnd() )
        {
           HighlightPathBackToCritical();
        }
    }

	public bool IsAvailable()
	{
		return !m_filled && !m_blocked;
	}

	public bool IsCriticalPath()
	{
		return (m_criticalPosition != -1) ? true : false;
	}

	/// <summary>
	/// The end is the cell at index size - 1; for a path of 10 cells, that is index 9.
	/// </summary>
	public bool IsCriticalPathEnd( int size )
	{
		return m_criticalPosition == size-1;
	}

	public bool IsCriticalPathStart()
	{
		return m_criticalPosition == 0;
	}

	public bool IsBranchPath()
	{
		return (m_branchNumber != -1) ? true : false;
	}

	public bool IsBranchEnd()
	{
		return m_branchEnd;	
	}

	/// <summary>
	/// Only open sides count, because GetAdjacentCells is used here. A closed side whose neighbour
	/// is free does not make this true.
	/// </summary>
	public bool HaveAdjacentAvailable()
	{
		List<CPCGLevelCell> list = GetAdjacentCells();
		bool result = false;
		
		for( int i = 0; i < list.Count; ++i )
		{
			if (list[i].IsAvailable())
			{
				result = true;
				break;
			}
		}
		
		return result;
	}

	/// <summary>
	/// Returns all four neighbours in the order left, right, up, down, whether or not the sides are
	/// open.
	/// </summary>
	public List<CPCGLevelCell> GetAllAdjacentCells()
	{
        return new List<CPCGLevelCell>{ m_pcgGrid[ m_gridPosition.x - 1, m_gridPosition.y ],
                                        m_pcgGrid[ m_gridPosition.x + 1, m_gridPosition.y ],
                                        m_pcgGrid[ m_gridPosition.x, m_gridPosition.y + 1 ],
                                        m_pcgGrid[ m_gridPosition.x, m_gridPosition.y - 1 ]
                                       };
	}

    public List<CPCGLevelCell> GetAdjacentCells()
    {
        List<CPCGLevelCell> list = new List<CPCGLevelCell>();

        if( m_leftOpen )
        {
            list.Add( m_pcgGrid[ m_gridPosition.x - 1, m_gridPosition.y ] );
        }

        if( m_rightOpen )
        {
            list.Add( m_pcgGrid[ m_gridPosition.x + 1, m_gridPosition.y ] );
        }

        if( m_upOpen )
        {
            list.Add( m_pcgGrid[ m_gridPosition.x, m_gridPosition.y + 1 ] );
        }

        if( m_downOpen )
        {
            list.Add( m_pcgGrid[ m_gridPosition.x, m_gridPosition.y - 1 ] );
        }

        return list;
    }

    /// <summary>
    /// Counts filled neighbours on all four sides, ignoring openings, so the result is from 0 to 4.
    /// </summary>
    public int OcuppiedAdjacent()
    {
        int count = 0;
        if( m_pcgGrid[ m_gridPosition.x - 1, m_gridPosition.y ].m_filled ) { ++count; }
        if( m_pcgGrid[ m_gridPosition.x + 1, m_gridPosition.y ].m_filled ) { ++count; }
        if( m_pcgGrid[ m_gridPosition.x, m_gridPosition.y - 1 ].m_filled ) { ++count; }
        if( m_pcgGrid[ m_gridPosition.x, m_gridPosition.y + 1 ].m_filled ) { ++count; }
        return count;
    }    

    /// <summary>
    /// Returns null when the requested side is closed or the direction is none of the four.
    /// </summary>
    public CPCGLevelCell GetAdjacentCell( EPCGDirection direction )
    {
        switch( direction )
        {
            case EPCGDirection.LEFT:
                return (m_leftOpen) ? m_pcgGrid[ m_gridPosition.x - 1, m_gridPosition.y ] : null;

            case EPCGDirection.RIGHT:
                return (m_rightOpen) ? m_pcgGrid[ m_gridPosition.x + 1, m_gridPosition.y ] : null;

            case EPCGDirection.UP:
                return ( m_upOpen ) ? m_pcgGrid[ m_gridPosition.x, m_gridPosition.y + 1 ] : null;

            case EPCGDirection.DOWN:
                return ( m_downOpen) ? m_pcgGrid[ m_gridPosition.x, m_gridPosition.y - 1 ] : null;
        }

        return null;
    }

    public void AddArrow( EPCGDirection dir, GameObject arrow )
    {
        m_directionArrows.Add( dir, arrow );
    }

    /// <summary>
    /// If no arrow was registered for that direction, it does nothing.
    /// </summary>
    private void ShowArrow( EPCGDirection dir )
    {
        GameObject realArrow = null;

        if( m_directionArrows.TryGetValue( dir, out realArrow ) )
        {
            m_pcgGrid.NetworkSetActive( realArrow, true );
        }
    }

    public void HideAllArrows()
    {
        foreach( KeyValuePair<EPCGDirection, GameObject> arrowEntry in m_directionArrows )
        {
           m_pcgGrid.NetworkSetActive( arrowEntry.Value, false );
        }
    }

    private void HighlightPathBackToCritical()
    {
        if( m_pcgGrid != null )
        {
            m_pcgGrid.HighligtPath( DFSHighlightPath_Coroutine() );
        }
    }

    /// <summary>
    /// Waits three seconds and then runs the walk from this cell, with no previous cell. The grid's
    /// HighligtPath receives the iterator.
    /// </summary>
    private IEnumerator DFSHighlightPath_Coroutine()
    {
        yield return new WaitForSeconds( 3.0f );
        DFSHighLightPath( this, null ); 
    }

    /// <summary>
    /// Starting off the critical path, each step takes the first open side in the order left,
    /// right, up, down that is not the cell it came from. It shows that arrow and recurses. On
    /// reaching a critical cell it shows one arrow toward the next critical index and stops. Only
    /// the single previous cell is excluded, and the walk ends with no arrow when no side
    /// qualifies.
    /// </summary>
    private void DFSHighLightPath( CPCGLevelCell cell, CPCGLevelCell last )
    {
        if( cell.IsCriticalPath() )
        {
            List<CPCGLevelCell> adjacents = cell.GetAdjacentCells();

            for( int i = 0; i < adjacents.Count; ++i )
            {
                // For example, a critical cell at index 5 points to its open neighbour at index 6,
                // which is toward the critical path end.
                if( adjacents[i].IsCriticalPath() && adjacents[i].m_criticalPosition == ( cell.m_criticalPosition + 1 ) )
                {
                    // The matching neighbour is mapped back to a direction by comparing it with
                    // each open side's cell. Closed sides return null and never match.
                    if( adjacents[i] == cell.GetAdjacentCell( EPCGDirection.LEFT ) )
                    {
                        cell.ShowArrow( EPCGDirection.LEFT );
                    }
                    else if( adjacents[i] == cell.GetAdjacentCell( EPCGDirection.RIGHT ) )
                    {
                        cell.ShowArrow( EPCGDirection.RIGHT );
                    }
                    else if( adjacents[i] == cell.GetAdjacentCell( EPCGDirection.UP ) )
                    {
                        cell.ShowArrow( EPCGDirection.UP );
                    }
                    else if( adjacents[i] == cell.GetAdjacentCell( EPCGDirection.DOWN ) )
                    {
                        cell.ShowArrow( EPCGDirection.DOWN );
                    }

                    break;
                }
            }
        }
        else
        {
            CPCGLevelCell leftCell = cell.GetAdjacentCell( EPCGDirection.LEFT );
            CPCGLevelCell rightCell = cell.GetAdjacentCell( EPCGDirection.RIGHT );
            CPCGLevelCell upCell = cell.GetAdjacentCell( EPCGDirection.UP );
            CPCGLevelCell downCell = cell.GetAdjacentCell( EPCGDirection.DOWN );

            // Skipping last keeps the walk from stepping straight back into the cell it just left.
            if( leftCell != null && leftCell != last )
            {
                cell.ShowArrow( EPCGDirection.LEFT );
                DFSHighLightPath( leftCell, cell );
            }
            else if( rightCell != null && rightCell != last )
            {
                cell.ShowArrow( EPCGDirection.RIGHT );
                DFSHighLightPath( rightCell, cell );
            }
            else if( upCell != null && upCell != last )
            {
                cell.ShowArrow( EPCGDirection.UP );
                DFSHighLightPath( upCell, cell );
            }
            else if( downCell != null && downCell != last )
            {
                cell.ShowArrow( EPCGDirection.DOWN );
                DFSHighLightPath( downCell, cell );
            }
        }
    }
}
