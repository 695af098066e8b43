/*
 * Runs m_testCount generated-level test cases in one coroutine. Each case builds a level, checks
 * its transition tiles and critical-path size, waits for the A* scan, and checks room spacing. It
 * then asks the seeker for a path from the start room to the end room and to each branch room, and
 * destroys the enemies and the level. LogError logs and can pause the editor, and m_errorCount is
 * reported at the end. StartPath and PathComplete share m_pathCount, which is set to the number of
 * paths and counted down by each callback.
 */
using UnityEngine;
using System.Collections;

public class CPGCTest : CCriticalComponent 
{
	public CPCGLevel m_cpcgLevel;
	public CPCGFlow m_cpcgFlow;
	public Seeker m_seeker;
	public AstarPath m_aStar;
	public int m_testCount = 0;

	private int m_errorCount;
	private int m_pathCount;

	void Start()
	{
		// The tile repository is loaded only to log its report and is freed at once, before any
		// level is built.
		PCGTileCount();
		StartCoroutine("PCGTest");
	}

	// SANITY METHODS
	private void LogError( string message, bool p_break )
	{
		Debug.LogError(message);
		
		if( p_break )
			Debug.Break();
	}
	
	private void PCGTileCount()
	{
		CPCGObjectRepository.LoadTilesAndModels();
		Debug.Log( CPCGObjectRepository.GetTileReport() );
		CPCGObjectRepository.Free();
	}
	
	// TESTS
	private System.Collections.Generic.List<CPCGLevelCell> TransitionTilesTest( bool useTransition )
	{
		System.Collections.Generic.List<CPCGLevelCell> pcgLevel = m_cpcgLevel.InitializeAndGo( m_cpcgFlow, useTransition, false );

		if(!useTransition)
		{
			for( int i = 0; i < pcgLevel.Count; i++ )
			{
				// Only the first transition cell found is reported, and it pauses the editor.
				if( pcgLevel[i].m_transitionTile )
				{
					LogError("FOUND A TRANSITION TILE WHEN IT SHOULDNT APPEAR", true);
					break;
				}
			}
		}
		
		return pcgLevel;		
	}
		
	private void CriticalPathSizeTest( bool useTransition, System.Collections.Generic.List<CPCGLevelCell> pcgLevel )
	{
		int criticalPath = 0;
		for( int i = 0; i < pcgLevel.Count; i++ )
		{
			if( pcgLevel[i].IsCriticalPath() )
				criticalPath++;
		}
		
		// The number of cells marked as critical path must equal the size computed from the flow
		// info for the same transition setting.
		if( m_cpcgLevel.GetCriticalPathSize(m_cpcgFlow.GetFlowInfo(),useTransition) != criticalPath )
		{
			LogError("CRITICAL PATH SIZE DOES NOT MATCH. Should be "+m_cpcgLevel.GetCriticalPathSize(m_cpcgFlow.GetFlowInfo(), useTransition)+" but is "+criticalPath, true);
		}
	}
	
	private CPCGRoomDefinition[] NoOverlapingTilesTest()
	{
		CPCGRoomDefinition[] rooms = (CPCGRoomDefinition[])FindObjectsOfType(typeof(CPCGRoomDefinition));
		for( int i = 0; i < rooms.Length; i++ )
		{
			bool breaknow = false;
			for( int j = 0; j < rooms.Length; j++ )
			{
				if( i == j )
					continue;
				
				// Room origins closer than 10 units count as an overlap. Only the first pair is
				// reported, then both loops stop.
				if( Vector3.Distance( rooms[i].transform.position, rooms[j].transform.position ) < 10 )
				{
					m_errorCount++;
					LogError("OVERLAP TILES "+i+"_"+j, true);
					breaknow = true;
					break;
				}
			}
			
			if( breaknow )
				break;
		}
		
		return rooms;
	}

	private IEnumerator PCGTest()
	{
		m_errorCount = 0;
		for (int i = 0; i < m_testCount; i++)
		{
			Debug.Log("-----Test Case " + i + "-----");

			// Setup case
			bool useTransition = (i%2==0);
			// Even cases use transition tiles and odd cases do not. With m_testCount 4, cases 0
			// and 2 use them and 1 and 3 do not.
			System.Collections.Generic.List<CPCGLevelCell> pcgLevel = TransitionTilesTest(useTransition);
			CriticalPathSizeTest(useTransition, pcgLevel);

			yield return new WaitForSeconds(0.5f);

			// wait for AStar to end scanning
			while (m_aStar.isScanning)
			{
				Debug.LogWarning("Waiting for AStar Scaning to end");
				yield return new WaitForSeconds(0.05f);
			}

			// Find Rooms
			CPCGRoomDefinition[] rooms = NoOverlapingTilesTest();
			GameObject startRoom = FindStart(rooms);
			GameObject endRoom = FindEnd();
			GameObject[] branches = FindBranchRooms(rooms);

			// Path test
			m_pathCount = branches.Length + 1;

			// Paths are requested one after another, and each StartPath coroutine returns only
			// after the seeker reports done.
			yield return StartCoroutine(StartPath(startRoom.transform.position, endRoom.transform.position));	// end
			for (int j = 0; j < branches.Length; j++)							// branches
			{
				yield return StartCoroutine(StartPath(startRoom.transform.position, branches[j].transform.position));
			}

			while (m_pathCount > 0)
			{
				throw new System.Exception("Waited too long for path completion");
			}

			// Tear Down Case
			TearDown();
			yield return new WaitForSeconds(0.1f);
		}
		
		Debug.Log("-----Test Ended-----");
		Debug.Log("Error Count " + m_errorCount);
	}

	private void TearDown()
	{
		// Every CEnemyActor in the scene is destroyed, not only those from this level.
		CEnemyActor[] nodes = (CEnemyActor[])FindObjectsOfType(typeof(CEnemyActor));
		for (int i = 0; i < nodes.Length; i++)
		{
			Destroy(nodes[i].gameObject);
		}

		Destroy(m_cpcgLevel.GetBaseLevelObject());
	}

	// PATH UTIL METHODS
	private GameObject FindStart(CPCGRoomDefinition[] rooms)
	{
		for (int p_i = 0; p_i < rooms.Length; p_i++)
		{
			CPCGStartRoom startRoom = rooms[p_i].GetComponent<CPCGStartRoom>();
			if (startRoom)
			{
				return rooms[p_i].gameObject;
			}
		}

		return null;
	}

	private GameObject FindEnd()
	{
		// The end room is looked up by its object name in the whole scene.
		return GameObject.Find("zROOM_END");
	}

	private GameObject[] FindBranchRooms(CPCGRoomDefinition[] rooms)
	{
		System.Collections.Generic.List<GameObject> branches = new System.Collections.Generic.List<GameObject>();
		for (int p_i = 0; p_i < rooms.Length; p_i++)
		{
			// Branch rooms are recognised only by "_B_" in their object name.
			if (rooms[p_i].name.Contains("_B_"))
			{
				branches.Add(rooms[p_i].gameObject);
			}
		}

		return branches.ToArray();
	}

	// Callback function
	private void PathComplete(Pathfinding.Path p)
	{
		if (p.error)
		{
			LogError("Invalid path.", true);
			m_errorCount++;
		}

		// The counter drops whether or not the path failed, so it counts completions, not
		// successes.
		m_pathCount--;
	}

	private IEnumerator StartPath(Vector3 start, Vector3 end)
	{
		m_seeker.StartPath(start, end, PathComplete);
		while (!m_seeker.IsDone())
		{
			yield return new WaitForSeconds(0.1f);
		}
		
		// The extra pause gives the completion callback time to run after the seeker reports done.
		yield return new WaitForSeconds(0.1f);				// Give time for waiting

		// When done, this function will return, but m_pathCount will stay greater than 0
		// It will hit zero when the PathComplete callback has been called, whenever that may be
	}
}
