/*
 * Builds a networked, procedurally generated level on the server from a flow asset. A randomized
 * depth-first search lays a critical path of rooms across a square grid, then side branches are
 * grown from it, and both are stored as CPCGLevelCell entries in m_level, critical path first and
 * in path order. The shared grid and m_level then drive each later pass in a fixed order: camera
 * blocking, a dummy brush graph, room instantiation, re-linking the graph to the real brushes,
 * life chests, direction arrows and parenting. Scene changes go through CNetwork instantiation and
 * buffered RPCs so clients replay them.
 */
using UnityEngine;
using System.Collections.Generic;

public class CPCGLevel : CCriticalComponent {

#region High Level Variables
	GameObject m_startRoom;
	GameObject m_endingRoom;
	/// <summary>
	/// Prefab that CreateCameraBlocks places on blocked grid cells at the edge of the level.
	/// </summary>
	public GameObject m_pcgBlock;
	public GameObject m_dmBrushDummy;
	/// <summary>
	/// Instantiated five times in Go as empty containers for the level, rooms, real brushes, dummy
	/// brushes and chests.
	/// </summary>
	public GameObject m_boxPrefab;
	public GameObject m_lifeChestPrefab;
	public GameObject m_directionArrow;
	/// <summary>
	/// World units per grid cell; grid (x, y) maps to world (x * m_cellSize, y * m_cellSize) on the
	/// X and Z axes.
	/// </summary>
	public float m_cellSize;
	/// <summary>
	/// Weights indexed by branch length: entry n is the relative chance of an n-room branch, and
	/// landing on entry 0 yields a one-room branch.
	/// </summary>
	public int[] m_branchSizeRates;
	public GameObject m_killDoorPrefab;
	/// <summary>
	/// Spacing of kill doors along the critical path, counted without transition rooms; must be
	/// non-zero because ShouldHaveKillDoor takes a modulo by it.
	/// </summary>
	public int m_tilesPerKillDoor;
#endregion

#region Level Data
	public CPCGFlow m_flow;
	CPCGFlowInfo[] m_flowInfo;				// Info on Spawning Tile cards
	CPCGChamberInfo[] m_chamberInfo;		// Info on Probability of Tiles
	public CPCGTransitionTile[] m_transitionTiles;	// Transition Tile for themes
	public CPCGChamberTile[] m_chambers;	// Themed Chamber Tiles

	bool m_shouldUseTransitions;			// If this level should have transitions
	bool m_hasDoubleEndTile;				// If this level has the ending tile that looks exactly the same as the last one

	/// <summary>
	/// Both defaults are overwritten by InitializeAndGo before any generation runs.
	/// </summary>
	int m_branchRoomBudget = 6;				// Number of rooms to align in the branches
	int m_criticalPathSize = 6;				// Number of rooms in the critical path

	CPCGGrid m_levelGrid;					// The grid space that is used to generate the level
	int m_gridSize;							// Size of the grid
	public bool m_goOnAwake = true;				// Whether it should go on awake or not.

	/// <summary>
	/// Critical path cells come first in path order, so index i equals critical position i below
	/// m_criticalPathSize; branch cells follow, each branch stored contiguously.
	/// </summary>
	List<CPCGLevelCell> m_level = new List<CPCGLevelCell>();	// The level itself
	/// <summary>
	/// Adjacency between non-chamber cells other than the start and end rooms; every edge is stored
	/// in both directions.
	/// </summary>
	Dictionary<CPCGLevelCell, List<CPCGLevelCell>> m_levelBrushGraph = new Dictionary<CPCGLevelCell, List<CPCGLevelCell>>();	// The DMBrushGraph

	GameObject m_baseObj;			// Object that everything this level has will be parented to.
	GameObject m_roomsObj;			// Object that rooms will be parented to
	GameObject m_dmBrushObj;		// Object that real DM Brushes will be parented to
	GameObject m_dmBrushObjDummy;	// Object that dummy brushes will be parented to
	GameObject m_chestObj;			// Object that the level's chests will be parented to

	/// <summary>
	/// Handed to the PrepareForGameplay bundle and triggered at the end of Awake.
	/// </summary>
	IPromise m_generationDone;
#endregion

	void Awake(){
		// Generation runs only on the server; clients get the rooms through networked
		// instantiation and buffered RPCs.
		if(!CNetwork.IsServer()){
			return;
		}

		m_generationDone = CAsyncController.GetInstance().StartAsync();

		BackEndEvents.PrepareForGameplay.Register(delegate(CFutureBundle bundle)
		{
			//Returns IPromise so that the CPCGLevel finishes generation a frame before the brushes try to register
			bundle.AddFuture(m_generationDone.GetFuture());
		});

		// When false, generation waits for an external InitializeAndGo call.
		if(m_goOnAwake){
			// The DMT play-through turns on both theme transitions and the doubled end tile.
			bool shouldUseTransitions = CMatchController.GetInstance().PlayThruObject.GetPlayThruType() == EPlayThru.DMT;
			InitializeAndGo(m_flow, shouldUseTransitions, shouldUseTransitions);
		}

		//just to make sure it's called, regardless on when this PCG level is to be instantiated/etc. It's always called always
		m_generationDone.Trigger(new CAsyncSuccessObject());
	}

	// Each level needs to be initialized with a level Flow, will spit out a level
	public List<CPCGLevelCell> InitializeAndGo(CPCGFlow flow, bool shouldUseTransitions, bool hasDoubleEndTile){
		m_shouldUseTransitions = shouldUseTransitions;
		m_hasDoubleEndTile = hasDoubleEndTile;

		// Clears the shared room repository before the new level draws rooms from it.
		CPCGObjectRepository.Free();
		m_levelBrushGraph = new Dictionary<CPCGLevelCell, List<CPCGLevelCell>>();

		// Gather the necessary information from the cards
		m_flowInfo = flow.GetFlowInfo();
		m_chamberInfo = flow.GetChamberInfo();
		m_startRoom = flow.GetStartRoom();
		m_endingRoom = flow.m_endingRoom;
		m_branchRoomBudget = flow.m_branchRoomBudget;

		// Calculate the critical path and its size
		m_criticalPathSize = GetCriticalPathSize(flow.GetFlowInfo(), shouldUseTransitions);

		// Six times the path length leaves space around the centre start: a path of 10 starts at
		// (30, 30) in a 60-wide grid, so the critical path stays between 21 and 39 on each axis.
		m_gridSize = m_criticalPathSize * 6;

		// Initialize a grid with this size and all level cells
		m_levelGrid = new CPCGGrid(this, m_gridSize);

		// Go
		Go();

		// Go returns early off the server, so clients get back whatever m_level already held.
		return m_level;
	}
	/// <summary>
	/// Counts the start and end rooms (2), every flow entry's rooms, and with transitions one extra
	/// room between each pair of entries: counts 3 and 4 with transitions give 2 + 7 + 1 = 10. It
	/// reads m_flowInfo and m_shouldUseTransitions, so both must be set first, as InitializeAndGo
	/// does.
	/// </summary>
	public int GetCriticalPathSize(CPCGFlowInfo[] info, bool shouldUseTransitions){
		int size = 2;
		for(int x = 0; x < m_flowInfo.Length; ++x){
			size += m_flowInfo[x].m_count;
		}
		if(m_shouldUseTransitions){
			size += m_flowInfo.Length - 1;
		}
		return size;
	}

	// Makes the level
	void Go(){
		if(!CNetwork.IsServer()){
			return;
		}
		// All containers are networked so clients can resolve them as targets of the parenting
		// RPCs.
		m_baseObj = (GameObject)CNetwork.Instantiate(m_boxPrefab, Vector3.zero, Quaternion.identity);
		m_dmBrushObj = (GameObject)CNetwork.Instantiate(m_boxPrefab, Vector3.zero, Quaternion.identity);
		m_dmBrushObjDummy = (GameObject)CNetwork.Instantiate(m_boxPrefab, Vector3.zero, Quaternion.identity);
		m_chestObj = (GameObject)CNetwork.Instantiate(m_boxPrefab, Vector3.zero, Quaternion.identity);
		m_roomsObj = (GameObject)CNetwork.Instantiate(m_boxPrefab, Vector3.zero, Quaternion.identity);
		m_roomsObj.name = "Rooms";
		m_dmBrushObj.name = "DMGraph";
		m_chestObj.name = "Chests";
		m_baseObj.name = "PCGLevel";

		// Generate the level
		m_level = GenerateCriticalPath();
		// Branches need the final critical path, since they anchor on its cells and skip its
		// chambers and transitions.
		m_level = GenerateBranching(m_level);

		// Generate the camera block for optimization
		GenerateCameraBlock(m_level);

		// Build the DM Brush Graph with position
		BuildBrushGraph(m_level);

		// Width each brush from the critical path
		CDMMain.GetDMModule<CDMBrain>().RunRoomSizePacing();

		// Draw the level to the screen
		DrawLevel(m_level);

		// Re-write the Brush graph to account for rotation
		TreatBrushGraph();

		// Order above matters: BuildBrushGraph attaches dummy brushes that DrawLevel reads room
		// types from and then replaces, and TreatBrushGraph rewires links onto the real brushes;
		// life chests need those real brushes.
		if (CGameDirector.GetInstance().IsDMMode())
		{
			// Place life chests for DMs
			PlaceLifeChests(m_level);
		}

		// Build arrows for the Tiles
		BuildTileDirectionArrows();

		// Set parenting and positions
		NetworkSetPosition(m_roomsObj, Vector3.zero);
		// The containers go back to the origin after DrawLevel moved them to the start room, then
		// are parented under the level root.
		NetworkSetPosition(m_dmBrushObj, Vector3.zero);
		NetworkSetPosition(m_chestObj, Vector3.zero);
		NetworkParent(m_roomsObj, m_baseObj);
		NetworkParent(m_dmBrushObj, m_baseObj);
		NetworkParent(m_chestObj, m_baseObj);

		// Set DMBrain targets
		CDMMain.GetDMModule<CDMBrushGraph>().SetBrushObject(m_dmBrushObj);
		
		// Hack, set timeout so magically chests models are present
		// Wish there was an elegant way to do this
		CallAsync(0.1f, delegate {
			// Place Chests
			CDMMain.GetDMModule<CDMBrain>().RunChestPlacement(m_chestObj);
			// Runs after the 0.1 second delay given to CallAsync, then rescans the scene object
			// named A* so pathfinding covers the new rooms.
			GameObject.Find("A*").GetComponent<AstarPath>().Scan();
		});
	}

	void OnDestroy(){
		// Clearing this view's buffered RPCs stops peers that join later from replaying parenting
		// and positioning for a level that is gone.
		if(CNetwork.IsServer()){
			CPCGObjectRepository.Free();
			CNetwork.ClearRPCBuffer(networkView.viewID);
		}
	}

	// Generates the Critical Path.
	List<CPCGLevelCell> GenerateCriticalPath(){
		List<CPCGLevelCell> currentPath = new List<CPCGLevelCell>();

		// Which tiles should be chambers
		List<int> rotLock = new List<int>();
		// rotLock holds path indices that must run horizontally: the start, the end of each flow
		// entry's run, the second-to-last room, and chamber picks added below. Counts 3 and 4 with
		// a path of 10 give 0, 3, 7 and 8.
		rotLock.Add(0);
		int count = 0;
		for(int x = 0; x < m_flowInfo.Length; ++x){
			count  += m_flowInfo[x].m_count;
			rotLock.Add(count);
		}
		rotLock.Add(m_criticalPathSize - 2);

		List<int> tempChamberTiles = new List<int>();
		for(int x = 0; x < m_chamberInfo.Length; ++x){
			// Each chamber entry is rolled once against its chance; the stored index is
			// Random.Range(min, max) - 1, with max exclusive for integers.
			if(Random.value <= m_chamberInfo[x].m_chance){
				tempChamberTiles.Add(Random.Range(m_chamberInfo[x].m_criticalPathMin, m_chamberInfo[x].m_criticalPathMax) - 1);
			}
		}
		rotLock.AddRange(tempChamberTiles);

		// Repeats until the search yields a path whose first and last rooms have free cells on the
		// side opposite their horizontal opening.
		while(true){
			for(int x = 0; x < currentPath.Count; ++x){
				// Resets cells from the previous attempt before searching again.
				currentPath[x].Clear();
			}
			currentPath.Clear();
			// Starts at the grid centre; index 0 is locked, so the first step always goes right.
			DFSPath(m_criticalPathSize, m_gridSize / 2, m_gridSize / 2, ref currentPath, rotLock);

			List<CPCGLevelCell> reshuffleTiles = new List<CPCGLevelCell>();
			// A start or end room open to the left reserves the cell on its right, and the other
			// way round.
			if(currentPath[0].m_leftOpen){
				reshuffleTiles.Add(m_levelGrid[currentPath[0].m_gridPosition.x + 1, currentPath[0].m_gridPosition.y]);
			}
			if(currentPath[0].m_rightOpen){
				reshuffleTiles.Add(m_levelGrid[currentPath[0].m_gridPosition.x - 1, currentPath[0].m_gridPosition.y]);
			}
			if(currentPath[m_criticalPathSize - 1].m_leftOpen){
				reshuffleTiles.Add(m_levelGrid[currentPath[m_criticalPathSize - 1].m_gridPosition.x + 1, currentPath[m_criticalPathSize - 1].m_gridPosition.y]);	
			}
			if(currentPath[m_criticalPathSize - 1].m_rightOpen){
				reshuffleTiles.Add(m_levelGrid[currentPath[m_criticalPathSize - 1].m_gridPosition.x - 1, currentPath[m_criticalPathSize - 1].m_gridPosition.y]);
			}

			// Marks each reserved cell filled so branches avoid it; if one was already filled, the
			// filled flag is cleared on all of them and the outer loop searches again.
			bool shouldBreak = false;
			for(int x = 0; x < reshuffleTiles.Count; ++x){
				if(reshuffleTiles[x].m_filled){
					shouldBreak = true;
				}
				reshuffleTiles[x].m_filled = true;
				if(shouldBreak){
					for(int y = 0; y < reshuffleTiles.Count; ++y){
						reshuffleTiles[y].m_filled = false;
					}
					break;
				}
			}
			if(!shouldBreak){
				break;
			}
		}
		// Shuffle Room Themes
		EPCGTheme startRoomTheme = m_flowInfo[0].m_theme;
		// Counts transition rooms so far, so kill-door spacing can leave them out.
		int transitionRoomCounter = 0;
		for(int x = 0; x < currentPath.Count; ++x){
			currentPath[x].m_criticalPosition = x;
			// Chamber indices were stored minus one, so cell x becomes a chamber when x - 1 was
			// picked, and only if the previous cell's theme has a chamber tile.
			if(tempChamberTiles.Contains(x - 1)){
				if(GetChamberForTheme(startRoomTheme) != null){
					currentPath[x].m_isChamber = true;
				}
			}
			EPCGTheme newTheme = GetCellTheme(x);
			// A theme change between consecutive cells marks a transition room; with counts 3 and
			// 4, cell 4 is the first cell of the second theme.
			if(newTheme != startRoomTheme){
				if(m_shouldUseTransitions){
					currentPath[x].m_transitionTile = true;
					transitionRoomCounter++;
				}
			}
			currentPath[x].m_theme = newTheme;
			startRoomTheme = newTheme;

			// Transition rooms never get kill doors.
			if(currentPath[x].m_transitionTile){
				continue;
			}
			currentPath[x].m_hasKillDoor = ShouldHaveKillDoor(currentPath[x].m_criticalPosition, transitionRoomCounter, m_hasDoubleEndTile);
		}

		return currentPath;
	}

	/// <summary>
	/// With a path of 10 and m_tilesPerKillDoor 3, position 8 always gets a door; positions 1 to 7
	/// get one when position minus transitions so far divides by 3, so 3 with no transitions, or 7
	/// after one. Position 0 and the last room never do.
	/// </summary>
	bool ShouldHaveKillDoor(int criticalPos, int transitionCount, bool hasDoubleEndTile){
		// The last kill door - always at criticalPathSize - 2 (before last tile)
		if(criticalPos == m_criticalPathSize - 2){
			return true;
		}
		// The other kill doors - every m_tilesPerKillDoor tiles, not counting transitions
		if(criticalPos > 0 && criticalPos < m_criticalPathSize - 2){
			if((criticalPos - transitionCount) % m_tilesPerKillDoor == 0){
				return true;
			}
		}
		return false;
	}

	List<CPCGLevelCell> GenerateBranching(List<CPCGLevelCell> criticalPath){
		// Copies the critical path so branch cells are appended after it.
		List<CPCGLevelCell> level = new List<CPCGLevelCell>(criticalPath);
		List<CPCGLevelCell> currentPath;
			
		int roomCounter = m_branchRoomBudget;
		List<int> branches = new List<int>();
		// Splits the room budget into branch lengths by weighted roll; only lengths up to the
		// remaining budget take part.
		while(roomCounter > 0){
			float computedBranchChance = Random.value;
			bool hasSelectedSpot = false;

			int totalBranchSizeRate = 0;
			for(int x = 0; x < m_branchSizeRates.Length; ++x){
				if(x > roomCounter){
					break;
				}
				totalBranchSizeRate += m_branchSizeRates[x];
			}

			int currentRate = 0;
			for(int x = 0; x < m_branchSizeRates.Length; ++x){
				if(x > roomCounter){
					break;
				}
				currentRate += m_branchSizeRates[x];
				// Walks cumulative weights: rates 0, 2, 1, 1 with budget 6 total 4, so a roll of
				// 0.6 passes 0.5, stops below 0.75 and gives a 2-room branch, leaving budget 4.
				if(computedBranchChance < (currentRate / (float)totalBranchSizeRate)){
					if(x > 0){
						branches.Add(x);
						roomCounter -= x;
						hasSelectedSpot = true;
					}
					break;
				}
			}
			// Landing on index 0, or no pick at all, falls back to a one-room branch.
			if(!hasSelectedSpot){
				branches.Add(1);
				roomCounter -= 1;
			}
		}

		for(int x = 0; x < branches.Count; ++x){
			currentPath = new List<CPCGLevelCell>();
			int r;
			// The anchor starts as a random index from 1 to Count - 2, since the integer max of
			// Random.Range is exclusive.
			r = Random.Range(1, criticalPath.Count - 1);
			CPCGLevelCell failSafeBranch = criticalPath[r];
			int startingPoint = r;
			bool shouldStop = false;
			// Steps forward with wrap-around past chambers and transitions; a full lap without a
			// plain room drops this branch.
			while(failSafeBranch.m_isChamber || failSafeBranch.m_transitionTile){
				r = (r + 1) % criticalPath.Count;
				if(r == startingPoint){
					shouldStop = true;
					break;
				}
				failSafeBranch = criticalPath[r];
			}
			if(shouldStop){
				continue;
			}
			// Asks for one cell more than the branch length because the search starts on the
			// anchor, which is removed from the result right after; a filled cell is accepted only
			// as the first cell.
			if(DFSPath(branches[x] + 1, failSafeBranch.m_gridPosition.x, failSafeBranch.m_gridPosition.y, ref currentPath, null)){
				currentPath.RemoveAt(0);
				for(int y = 0; y < currentPath.Count; ++y){
					currentPath[y].m_branchNumber = x;
					currentPath[y].m_branchStartPosition = failSafeBranch.m_criticalPosition;
					currentPath[y].m_branchPosition = y;
					// Branches of two or more rooms get a kill door in their first room.
					if(y == 0 && currentPath.Count >= 2){
						currentPath[0].m_hasKillDoor = true;
					}
				}
				currentPath[currentPath.Count - 1].m_branchEnd = true;
				
				level.AddRange(currentPath);
			}
			else{
				// A failed search retries the same branch with a new random anchor.
				x--;
			}
		}
		return level;
	}
	/// <summary>
	/// A tile is locked when its index, or the previous index other than 0, is in rotLock: locks at
	/// 0, 3, 7 and 8 lock tiles 0, 3, 4, 7, 8 and 9. A null rotLock, as for branches, locks
	/// nothing.
	/// </summary>
	bool ShouldLockRotation(List<int> rotLock, int currentTile){
		if(rotLock == null){
			return false;
		}
		return rotLock.Contains(currentTile) || (currentTile - 1 != 0 && rotLock.Contains(currentTile - 1));
	}

	void NextPathCellLocked(){
		
	}
	void NextPathCellFree(){
		
	}
	// DFS through the level as it builds the level as it goes
	bool DFSPath(int size, int x, int y, ref List<CPCGLevelCell> currentPath, List<int> rotLock){
		if(currentPath == null){
			currentPath = new List<CPCGLevelCell>();
		}

		// Get the current grid space
		CPCGLevelCell cell = m_levelGrid[x, y];

		// Check if it's available otherwise fail
		if(!cell.IsAvailable() && (currentPath.Count > 0)){
			return false;
		}
		// Add it to the generated path
		currentPath.Add(cell);

		// Keeps the earlier filled flag so backtracking restores it; a branch anchor stays filled
		// when its search fails.
		bool shouldUnlockCell = cell.m_filled;
		cell.m_filled = true;

		// If the loop is closed, return true
		if(currentPath.Count == size)
		{
			return true;
		}

		int currentTile = currentPath.Count - 1;
		if(ShouldLockRotation(rotLock, currentTile)){
			int next;
			// Locked tiles keep moving horizontally: the start goes right, a tile entered from its
			// right goes left, and one entered from the left or vertically goes right.
			if(currentTile == 0){
				next = 1;
				// While the start's search runs, its whole grid column is marked blocked; the
				// marks are cleared if that search fails.
				for(int z = 0; z < m_gridSize; z++){
					m_levelGrid[x, z].m_blocked = true;
				}
			}
			else if(currentPath[currentTile - 1] == cell.Right){
				next = -1;
			}
			else if(currentPath[currentTile - 1] == cell.Left){
				next = 1;
			}
			else{
				next = 1;
			}
			if(DFSPath(size, x + next, y, ref currentPath, rotLock)){
				if(next == 1){
					cell.m_rightOpen = true;
					cell.Right.m_leftOpen = true;
				}
				else{
					cell.m_leftOpen = true;
					cell.Left.m_rightOpen = true;
				}
				return true;
			}
			if(currentTile == 0){
				for(int z = 0; z < m_gridSize; z++){
					m_levelGrid[x, z].m_blocked = false;
				}
			}
		}
		else{
			int dir = 0;
			int passes = 0;
			// Tries each direction once from a random first one: 0 left, 1 right, 2 down (y - 1),
			// 3 up (y + 1).
			dir = Random.Range (0, 4);
			while(passes < 4){
				if(dir == 0 && DFSPath(size, x - 1, y, ref currentPath, rotLock)){
					cell.m_leftOpen = true;
					cell.Left.m_rightOpen = true;
					return true;
				}
				if(dir == 1 && DFSPath(size, x + 1, y, ref currentPath, rotLock)){
					cell.m_rightOpen = true;
					cell.Right.m_leftOpen = true;
					return true;
				}
				if(dir == 2 && DFSPath(size, x, y - 1, ref currentPath, rotLock)){
					cell.m_downOpen = true;
					cell.Down.m_upOpen = true;
					return true;
				}
				if(dir == 3 && DFSPath(size, x, y + 1, ref currentPath, rotLock)){
					cell.m_upOpen = true;
					cell.Up.m_downOpen = true;
					return true;
				}
				passes++;
				dir = (dir + 1) % 4;
			}
		}
		currentPath.Remove(m_levelGrid[x, y]);
		m_levelGrid[x, y].m_filled = shouldUnlockCell;
		return false;
	}

	// Optimization - Create a camera block to block derendering/zones
	void GenerateCameraBlock(List<CPCGLevelCell> level){
		// Get the bounds of the level
		int min_x = m_gridSize;
		int max_x = 0;
		int min_y = m_gridSize;
		int max_y = 0;

		for(int x = 0; x < m_gridSize; ++x){
			for(int y = 0; y < m_gridSize; ++y){
				if(m_levelGrid[x, y].m_filled){
					if(x < min_x){
						min_x = x;
					}
					if(x > max_x){
						max_x = x;
					}
					if(y < min_y){
						min_y = y;
					}
					if(y > max_y){
						max_y = y;
					}
				}
			}
		}

		// Set the camera block so that no other cells can get in
		for(int x = min_x - 1; x <= max_x + 1; ++x){
			for(int y = min_y - 1; y <= max_y + 1; ++y){
				m_levelGrid[x, y].m_blocked = true;
			}
		}
		
		// Go through each cell in the path, unblock it
		for(int x = 0; x < level.Count; ++x){
			int curX = level[x].m_gridPosition.x;
			int curY = level[x].m_gridPosition.y;
			if(x == 0){
				m_levelGrid[curX - 1, curY].m_blocked = false;
				m_levelGrid[curX + 1, curY].m_blocked = false;
			}
			// Unblock the cell itself
			m_levelGrid[curX, curY].m_blocked = false;
		}
	}
	
	// Returns a chamber room for a theme, if it exists
	CPCGRoomDefinition GetChamberForTheme(EPCGTheme theme){
		// Scans chambers from a random offset with wrap-around, collecting those of the theme, or
		// all for RANDOM, then picks one at random; returns null when none match.
		List<CPCGRoomDefinition> chamberTiles = new List<CPCGRoomDefinition>();
		for(int x = 0, y = Random.Range(0, m_chambers.Length); x < m_chambers.Length; ++x, y = (y + 1) % (m_chambers.Length)){
			if(m_chambers[y].m_theme == theme || theme == EPCGTheme.RANDOM){
				chamberTiles.Add(m_chambers[y].m_chamberTile);
			}
		}
		if(chamberTiles.Count == 0){
			return null;
		}
		return chamberTiles[Random.Range(0, chamberTiles.Count)];
	}

	void PlaceLifeChests(List<CPCGLevelCell> level){
		for(int x = 0; x < level.Count; ++x){
			// Only ends of branches with two or more rooms qualify; branches are stored
			// contiguously, so level[x - 1] is the previous room of the same branch and the chest
			// faces back toward it.
			if(level[x].m_branchEnd && level[x].m_branchPosition >= 1){
				Vector3 direction = (level[x - 1].DmBrush.transform.position - level[x].DmBrush.transform.position).normalized;

				CSpecialBrush[] specialBrushes = level[x].DmBrush.GetComponentsInChildren<CSpecialBrush>();
				// Rooms without CSpecialBrush children get no chest; otherwise one is picked at
				// random and its position projected onto the floor.
				if(specialBrushes.Length > 0){
					Vector3 placementPos = CUnityUtils.ProjectOnFloor(specialBrushes[Random.Range(0, specialBrushes.Length)].transform.position);
					GameObject lifeChest = (GameObject)CNetwork.Instantiate(m_lifeChestPrefab, placementPos, Quaternion.LookRotation(direction));
					NetworkParent(lifeChest, m_dmBrushObj);
				}
			}
		}
	}

	// Builds a representative DMBrushGraph based on the level
	void BuildBrushGraph(List<CPCGLevelCell> level){
		// hasSetDMCamera and oldCell carry a skipped chamber forward: the next non-chamber cell
		// also links to the chamber's open neighbours, so the graph bridges chambers, which get no
		// node of their own.
		bool hasSetDMCamera = false;
		CPCGLevelCell oldCell = null;
		for(int x = 0; x < level.Count; ++x){
			if(m_levelBrushGraph.ContainsKey(level[x])){
				continue;
			}
			int curX = level[x].m_gridPosition.x;
			int curY = level[x].m_gridPosition.y;

			// Ignore Spawn Room
			if(level[x].m_criticalPosition == 0 || level[x].m_criticalPosition == m_criticalPathSize - 1){//Check via criticalPosition for end room and spawn room
				continue;
			}

			if(level[x].m_isChamber){
				if(oldCell == null){
					oldCell = level[x];
				}
				hasSetDMCamera = true;
			}
			else{
				// Instantiate a fake one
				if(m_dmBrushDummy){
					// Dummy brushes stand in at grid positions until DrawLevel attaches real ones;
					// the name uses x - 1 because index 0 is the start room.
					GameObject dmBrushFake = (GameObject)CNetwork.Instantiate(m_dmBrushDummy, new Vector3(curX * m_cellSize, 0, curY * m_cellSize), Quaternion.identity);
					dmBrushFake.name = "FAKE_DMBrush_" + (x - 1);
					NetworkParent(dmBrushFake, m_dmBrushObjDummy);
					level[x].DmBrush = dmBrushFake.GetComponent<CLevelBrush>();
				}

				m_levelBrushGraph.Add(level[x], new List<CPCGLevelCell>());
				CPCGLevelCell left = m_levelGrid[curX - 1, curY];
				CPCGLevelCell right = m_levelGrid[curX + 1, curY];
				CPCGLevelCell up = m_levelGrid[curX, curY + 1];
				CPCGLevelCell down = m_levelGrid[curX, curY - 1];

				// A neighbour is linked only if it already has a brush and is neither start nor
				// end room; both lists gain the edge without duplicates, and the neighbour must
				// already have a node here.
				if(level[x].m_leftOpen && left.DmBrush && left.m_criticalPosition != 0 && left.m_criticalPosition != m_criticalPathSize - 1){
					if(!m_levelBrushGraph[level[x]].Contains(left)){
						m_levelBrushGraph[level[x]].Add(left);
					}
					if(!m_levelBrushGraph[left].Contains(level[x])){
						m_levelBrushGraph[left].Add(level[x]);
					}
				}
				if(level[x].m_rightOpen && right.DmBrush && right.m_criticalPosition != 0 && right.m_criticalPosition != m_criticalPathSize - 1){
					if(!m_levelBrushGraph[level[x]].Contains(right)){
						m_levelBrushGraph[level[x]].Add(right);
					}
					if(!m_levelBrushGraph[right].Contains(level[x])){
						m_levelBrushGraph[right].Add(level[x]);
					}
				}
				if(level[x].m_upOpen && up.DmBrush && up.m_criticalPosition != 0 && up.m_criticalPosition != m_criticalPathSize - 1){
					if(!m_levelBrushGraph[level[x]].Contains(up)){
						m_levelBrushGraph[level[x]].Add(up);
					}
					if(!m_levelBrushGraph[up].Contains(level[x])){
						m_levelBrushGraph[up].Add(level[x]);
					}
				}
				if(level[x].m_downOpen && down.DmBrush && down.m_criticalPosition != 0 && down.m_criticalPosition != m_criticalPathSize - 1){
					if(!m_levelBrushGraph[level[x]].Contains(down)){
						m_levelBrushGraph[level[x]].Add(down);
					}
					if(!m_levelBrushGraph[down].Contains(level[x])){
						m_levelBrushGraph[down].Add(level[x]);
					}
				}
				if(hasSetDMCamera){
					hasSetDMCamera = false;
					// Blah blah blah that's all the same, just less typing. Call it a day
					int oldX = oldCell.m_gridPosition.x;
					int oldY = oldCell.m_gridPosition.y;
					left = m_levelGrid[oldX - 1, oldY];
					right = m_levelGrid[oldX + 1, oldY];
					up = m_levelGrid[oldX, oldY + 1];
					down = m_levelGrid[oldX, oldY - 1];

					// m_level is the same list as level when called from Go, so this keeps the
					// current cell from linking to itself.
					if(oldCell.m_leftOpen && left != m_level[x] && left.DmBrush && left.m_criticalPosition != 0 && left.m_criticalPosition != m_criticalPathSize - 1){
						if(!m_levelBrushGraph[level[x]].Contains(left)){
							m_levelBrushGraph[level[x]].Add(left);
						}
						if(!m_levelBrushGraph[left].Contains(level[x])){
							m_levelBrushGraph[left].Add(level[x]);
						}
					}
					if(oldCell.m_rightOpen && right != m_level[x] && right.DmBrush && right.m_criticalPosition != 0 && right.m_criticalPosition != m_criticalPathSize - 1){
						if(!m_levelBrushGraph[level[x]].Contains(right)){
							m_levelBrushGraph[level[x]].Add(right);
						}
						if(!m_levelBrushGraph[right].Contains(level[x])){
							m_levelBrushGraph[right].Add(level[x]);
						}
					}
					if(oldCell.m_upOpen && up != m_level[x] && up.DmBrush && up.m_criticalPosition != 0 && up.m_criticalPosition != m_criticalPathSize - 1){
						if(!m_levelBrushGraph[level[x]].Contains(up)){
							m_levelBrushGraph[level[x]].Add(up);
						}
						if(!m_levelBrushGraph[up].Contains(level[x])){
							m_levelBrushGraph[up].Add(level[x]);
						}
					}
					if(oldCell.m_downOpen && down != m_level[x] && down.DmBrush && down.m_criticalPosition != 0 && down.m_criticalPosition != m_criticalPathSize - 1){
						if(!m_levelBrushGraph[level[x]].Contains(down)){
							m_levelBrushGraph[level[x]].Add(down);
						}
						if(!m_levelBrushGraph[down].Contains(level[x])){
							m_levelBrushGraph[down].Add(level[x]);
						}
					}
					oldCell = null;
				}
			}
		}
		// Pushes the dummy links onto the dummy brushes and points the brush graph module at the
		// dummy container before Go calls RunRoomSizePacing.
		TreatBrushGraph();
		CDMMain.GetDMModule<CDMBrushGraph>().SetBrushObject(m_dmBrushObjDummy);
	}

	// Writes the fake DMBrushGraph to the actual brushes after rotation is confirmed with the level
	void TreatBrushGraph(){
		// Looks up each node's brush through the grid, so after DrawLevel it finds the real brush;
		// nodes without one are skipped. Every neighbour's brush goes into all three arrays.
		foreach (KeyValuePair<CPCGLevelCell, List<CPCGLevelCell>> graph in m_levelBrushGraph) {
			List< CLevelBrush > covering = new List< CLevelBrush >();
			List< CLevelBrush > backwards = new List< CLevelBrush >();
			List< CLevelBrush > forward = new List< CLevelBrush >();

			CLevelBrush current = m_levelGrid[graph.Key.m_gridPosition.x, graph.Key.m_gridPosition.y].DmBrush;

			if(!current){
				continue;
			}

			for(int x = 0; x < graph.Value.Count; ++x){
				forward.Add (graph.Value[x].DmBrush);
				covering.Add (graph.Value[x].DmBrush);
				backwards.Add (graph.Value[x].DmBrush);
			}

			current.m_toActivateBrushes = forward.ToArray();
			current.m_backBrushes = backwards.ToArray();
			current.m_spawnAdjacentBrushes = covering.ToArray();
		}
	}

	// Draws level onto the screen
	void DrawLevel(List<CPCGLevelCell> level){
		// Start theme start spawnroom
		EPCGTheme curTheme = GetCellTheme(0);
		for(int x = 0; x < level.Count; ++x){
			int curX = level[x].m_gridPosition.x;
			int curY = level[x].m_gridPosition.y;

			// Place the index: 0 cell as a starting room
			if(x == 0){
				Quaternion startRot = GetRoomRotation(level[x]);
				GameObject temp = (GameObject)CNetwork.Instantiate(m_startRoom, new Vector3(curX * m_cellSize, -1f, curY * m_cellSize), startRot);
				temp.name = "aROOM_START";

				// Moves the containers to the start room before parenting it; Go moves them back
				// to the origin afterwards.
				NetworkSetPosition(m_roomsObj, temp.transform.position);
				NetworkSetPosition(m_dmBrushObj, temp.transform.position);
				NetworkSetPosition(m_chestObj, temp.transform.position);
				NetworkParent(temp, m_roomsObj);
			}
			// Place the last cell as an ending room
			else if(x == m_criticalPathSize - 1){
				Quaternion endRot = GetRoomRotation(level[x]);
				GameObject temp = (GameObject)CNetwork.Instantiate(m_endingRoom, new Vector3(curX * m_cellSize, -1f, curY * m_cellSize), endRot);
				NetworkParent(temp, m_roomsObj);
				temp.name = "zROOM_END";

				// In DM mode the end room's CLastPCGWaypoint is pushed as a waypoint, or the room
				// itself with an error log.
				if(CGameDirector.GetInstance().IsDMMode()){
					CLastPCGWaypoint placeMarkers = temp.GetComponentInChildren<CLastPCGWaypoint>();
					if(placeMarkers != null)
					CWaypointManager.GetInstance().PushWaypoint(new CTransformBasedReturnVector3(placeMarkers.transform), 5f);
					else{
						Debug.LogError("The last DM Tile should have END_WAYPOINT for bot navigation");
						CWaypointManager.GetInstance().PushWaypoint(new CTransformBasedReturnVector3(temp.transform));
					}
				}
			}
			// Build the rest of the rooms
			else{
				CPCGRoomDefinition roomTile = null;
				// Critical rooms try a transition tile, then a chamber tile, then the repository,
				// which also covers a missing transition or chamber tile. Branch rooms use their
				// anchor's theme, found by index since critical position equals list index.
				if(m_level[x].IsCriticalPath()){
					EPCGTheme newTheme = GetCellTheme(m_level[x].m_criticalPosition);
					if(m_level[x].m_transitionTile){
						// Get transition tile for the theme
						roomTile = GetTransitionTile(curTheme, newTheme);
					}
					else if(m_level[x].m_isChamber){
						roomTile = GetChamberForTheme(newTheme);
					}
					if(roomTile == null){
						roomTile = CPCGObjectRepository.GetRoomPackage(level[x], newTheme);
					}
					curTheme = newTheme;
				}
				else{
					roomTile = CPCGObjectRepository.GetRoomPackage(level[x], level[level[x].m_branchStartPosition].m_theme);
				}

				Quaternion direction = GetRoomRotation(level[x]);

				// Instantiate a dmbrush
				if(roomTile.m_tileInfo!= null && roomTile.m_tileInfo.m_brushPrefab){
					GameObject dmBrush = (GameObject)CNetwork.Instantiate(roomTile.m_tileInfo.m_brushPrefab, new Vector3(curX * m_cellSize, -1f, curY * m_cellSize), direction);
					dmBrush.name = "DMBrush_" + (x - 1);
					// Name suffixes mark critical position 1 with $ and branch rooms with #.
					if(level[x].m_criticalPosition == 1){
						dmBrush.name += "$";
					}
					// MEDIUM in DM mode, LOWKEY for transitions, otherwise copied from the brush
					// on the cell at this point, the dummy set up by BuildBrushGraph.
					if(CGameDirector.GetInstance().IsDMMode()){
						dmBrush.GetComponent<CLevelBrush>().m_roomType = ERoomType.MEDIUM;
					}
					else if(level[x].m_transitionTile){
						dmBrush.GetComponent<CLevelBrush>().m_roomType = ERoomType.LOWKEY;
					} else {
						dmBrush.GetComponent<CLevelBrush>().m_roomType = level[x].DmBrush.m_roomType;
					}
					dmBrush.GetComponent<CLevelBrush>().SetPCGCell(m_level[x]);
					if(level[x].IsBranchPath()){
						dmBrush.name += "#";
					}
					NetworkParent(dmBrush, m_dmBrushObj);
					level[x].DmBrush = dmBrush.GetComponent<CLevelBrush>();

					CChestActor[] chests = dmBrush.GetComponentsInChildren<CChestActor>();
					for(int y = 0; y < chests.Length; ++y){
						NetworkParent(chests[y].gameObject, m_chestObj);
					}
				}
				
				GameObject room = (GameObject)CNetwork.Instantiate(roomTile.gameObject, new Vector3(curX * m_cellSize, -1f, curY * m_cellSize), direction);
				room.name = "ROOM_" + x + "_" + curX + "x" + curY;
				if(level[x].IsCriticalPath()){
					room.name += "_C";
				}
				else if(level[x].IsBranchPath()){
					room.name += "_B_" + level[x].m_branchStartPosition + "_" + level[x].m_branchNumber;
				}
				// The kill door needs the room object as its parent and position reference.
				if(m_level[x].m_hasKillDoor){
					BuildKillDoor(x, room);
				}
				if(CGameDirector.GetInstance().IsDMMode()){
					if(m_level[x].IsCriticalPath()){
						CWaypointManager.GetInstance().PushWaypoint(new CTransformBasedReturnVector3(room.transform, room.transform.up * 2.0f));
					}
				}
				NetworkParent(room, m_roomsObj);
			}
		}
		// Runs after all rooms so blocks go under the rooms container.
		CreateCameraBlocks();
	}

	/// <summary>
	/// Toggles only the Projector found under the object, not the object itself.
	/// </summary>
	[CriticalRPC]
	public void __NetworkSetActive( GameObject go , bool turnOn ) {
		Projector projector = go.GetComponentInChildren<Projector>();
		if( projector ) {
			projector.enabled = turnOn;
		}
	}

	/// <summary>
	/// AllBuffered calls run on every peer and are replayed for peers joining later until OnDestroy
	/// clears the buffer.
	/// </summary>
	public void NetworkSetActive(GameObject go , bool val)
	{
		CNetwork.Call( "__NetworkSetActive" , this , RPCMode.AllBuffered ,new object[] { go , val }) ;
	}

	public void NetworkParent(GameObject child, GameObject parent){
		CNetwork.Call( "__NetworkParent", this, RPCMode.AllBuffered, new object[] { child, parent });
	}

	public void NetworkSetPosition(GameObject go, Vector3 pos){
		NetworkSetPosition(go, pos, false);
	}
	/// <summary>
	/// With local set, the position is applied as localPosition relative to the parent.
	/// </summary>
	public void NetworkSetPosition(GameObject go, Vector3 pos, bool local){
		CNetwork.Call( "__NetworkSetPosition", this, RPCMode.AllBuffered, new object[] { go, pos, local });
	}
	[CriticalRPC]
	public void __NetworkParent(GameObject child, GameObject parent){
		if(child == null){
			Debug.Log(" ========CHILD NULL=========");
		}
		if(parent == null){
			Debug.Log(" ========PARENT NULL=========");
		}
		child.transform.parent = parent.transform;
	}
	[CriticalRPC]
	public void __NetworkSetPosition(GameObject go, Vector3 pos, bool local){
		if(local){
			go.transform.localPosition = pos;
		}
		else{
			go.transform.position = pos;
		}
	}

	/// <summary>
	/// Places a block on each blocked interior cell with fewer than two filled orthogonal
	/// neighbours, using Unity's Instantiate and direct parenting rather than CNetwork, so blocks
	/// exist only on this instance.
	/// </summary>
	void CreateCameraBlocks(){
		for(int x = 0; x < m_gridSize; ++x){
			for(int y = 0; y < m_gridSize; ++y){
				// The bounds skip two rows at the low edges and one at the high edges, keeping
				// neighbour lookups inside the grid.
				if(m_levelGrid[x, y].m_blocked && x > 1 && x < m_gridSize - 1 && y > 1 && y < m_gridSize - 1){
					CPCGLevelCell left = m_levelGrid[x - 1, y];
					CPCGLevelCell right = m_levelGrid[x + 1, y];
					CPCGLevelCell up = m_levelGrid[x, y + 1];
					CPCGLevelCell down = m_levelGrid[x, y - 1];
					int surrounds = 0;
					if(left.m_filled){
						surrounds++;
					}
					if(up.m_filled){
						surrounds++;
					}
					if(right.m_filled){
						surrounds++;
					}
					if(down.m_filled){
						surrounds++;
					}
					if(surrounds >= 2){
						continue;
					}
					GameObject cameraBlock = (GameObject)Instantiate(m_pcgBlock, new Vector3(x * m_cellSize, -1f, y * m_cellSize), Quaternion.identity);
					cameraBlock.name = "_Block";
					cameraBlock.transform.parent = m_roomsObj.transform;
				}
			}
		}
	}

	// Build the kill door
	void BuildKillDoor(int roomIndex, GameObject tile){
		if(roomIndex >= m_level.Count){
			return;
		}
		// The door faces the next list entry: the next critical room, or the next room of the same
		// branch, since branches are contiguous.
		int nextRoom = roomIndex + 1;

		CPCGLevelCell cell = m_level[roomIndex];
		int curX = cell.m_gridPosition.x;
		int curY = cell.m_gridPosition.y;

		Vector3 difference = new Vector3(m_level[nextRoom].m_gridPosition.x * m_cellSize, 0f, m_level[nextRoom].m_gridPosition.y * m_cellSize) - new Vector3(curX * m_cellSize, 0f, curY * m_cellSize);
		// Half a cell toward the next room: with cell size 40 and the next room one cell along +X,
		// the door sits at centre + (20, 0, 0).
		Vector3 halfWay = tile.transform.position + (difference.normalized * m_cellSize) / 2f;

		// With the doubled end tile, the last critical kill door moves one more cell along.
		if(m_level[roomIndex].IsCriticalPath() && m_level[roomIndex].m_criticalPosition == m_criticalPathSize - 2 && m_hasDoubleEndTile){
			halfWay = halfWay + (difference.normalized) * m_cellSize;
		}

		// Rotating the direction 90 degrees about Y lays the door's forward axis across the
		// passage.
		GameObject killDoor = (GameObject)CNetwork.Instantiate(m_killDoorPrefab, halfWay, Quaternion.LookRotation(Quaternion.Euler(0, 90, 0) * difference));
		CKillDoor2 killDoorComp = killDoor.GetComponent<CKillDoor2>();
		CInsideColliderCheck killboxYou = killDoorComp.m_checkEnemysArea[0];
		// The first enemy check area is pulled back to the room centre and scaled to 80 percent of
		// a cell, 20 units high.
		killboxYou.transform.position = halfWay - difference.normalized * m_cellSize / 2f;
		Vector3 newLocalScale = new Vector3(m_cellSize * 0.8f, 20f, m_cellSize * 0.8f);
		killboxYou.transform.localScale = newLocalScale;

		NetworkParent(killDoor, tile);
	}

	// Get the rotation for a room based on the adjacent rooms in the level
	Quaternion GetRoomRotation(CPCGLevelCell cell){
		// Yaw in degrees from the open sides, stored in direction.y for Quaternion.Euler: a dead
		// end open only downward gets 180, a corner open left and up gets 0. Other neighbour
		// counts, including four, leave 0.
		Vector3 direction = Vector3.zero;
		List<CPCGLevelCell> adjacentCells = cell.GetAdjacentCells();
		if(adjacentCells.Count == 1){
			if(cell.m_downOpen){
				direction.y = 180;
			}
			else if(cell.m_upOpen){
				direction.y = 0;
			}
			else if(cell.m_leftOpen){
				direction.y = 270;
			}
			else if(cell.m_rightOpen){
				direction.y = 90;
			}
		}
		else if(adjacentCells.Count == 2){
			if(cell.m_leftOpen && cell.m_downOpen){
				direction.y = 270;
			}
			else if(cell.m_downOpen && cell.m_rightOpen){
				direction.y = 180;
			}
			else if(cell.m_leftOpen && cell.m_upOpen){
				direction.y = 0;
			}
			else if(cell.m_rightOpen && cell.m_upOpen){
				direction.y = 90;
			}
			else if(cell.m_rightOpen && cell.m_leftOpen){
				direction.y = 90;	
			}
			else if(cell.m_upOpen && cell.m_downOpen){
				direction.y = 180;
			}
		}
		else if(adjacentCells.Count == 3){
			if(cell.m_leftOpen && cell.m_downOpen && cell.m_rightOpen){
				direction.y = 180;
			}
			else if(cell.m_downOpen && cell.m_leftOpen && cell.m_upOpen){
				direction.y = 270;
			}
			else if(cell.m_downOpen && cell.m_rightOpen && cell.m_upOpen){
				direction.y = 90;
			}
			else if(cell.m_leftOpen && cell.m_rightOpen && cell.m_upOpen){
				direction.y = 0;
			}
		}
		return Quaternion.Euler(direction);
	}

	// Gets the theme of the cell based on the critical position
	public EPCGTheme GetCellTheme(int criticalPosition){
		// Each flow entry covers m_count + 1 positions, counting the transition slot: counts 3 and
		// 4 map 0 to 3 to the first theme and 4 to 8 to the second; later positions fall back to
		// GARDEN.
		int currentTotal = 0;
		for(int x = 0; x < m_flowInfo.Length; ++x){
			if(criticalPosition <= (currentTotal + m_flowInfo[x].m_count)){
				return m_flowInfo[x].m_theme;
			}
			currentTotal += m_flowInfo[x].m_count + 1;
		}
		return EPCGTheme.GARDEN;
	}

	// Gets the transition tile for two adjacent themes
	public CPCGRoomDefinition GetTransitionTile(EPCGTheme p_from, EPCGTheme p_to){
		// Returns the first entry matching both themes, or null, in which case DrawLevel falls
		// back to the repository.
		for(int x = 0; x < m_transitionTiles.Length; ++x){
			if(m_transitionTiles[x].m_from == p_from && m_transitionTiles[x].m_to == p_to){
				return m_transitionTiles[x].m_tile;
			}
		}
		return null;
	}

	// Build The direction Arrows on the Levels
	void BuildTileDirectionArrows(){
		if(!m_directionArrow)
			return;

		// Adds an arrow on each open side, cellSize / 2 - 5 units from the centre and facing out,
		// then hides them all; grid +Y maps to world forward.
		for(int x = 0; x < m_level.Count; ++x){
			GameObject arrow = null;
			int curX = m_level[x].m_gridPosition.x;
			int curY = m_level[x].m_gridPosition.y;
			Vector3 curPos = new Vector3(curX * m_cellSize, 0f, curY * m_cellSize);
			if(m_level[x].m_leftOpen){
				arrow = (GameObject)CNetwork.Instantiate(m_directionArrow, 
				                                         curPos - Vector3.right * ((m_cellSize / 2f) - 5f), 
				                                         Quaternion.LookRotation(-Vector3.right));
				m_level[x].AddArrow(EPCGDirection.LEFT, arrow);
				NetworkParent(arrow, m_roomsObj);
			}

			if(m_level[x].m_rightOpen){
				arrow = (GameObject)CNetwork.Instantiate(m_directionArrow, 
				                                         curPos + Vector3.right * ((m_cellSize / 2f) - 5f), 
				                                         Quaternion.LookRotation(Vector3.right));
				m_level[x].AddArrow(EPCGDirection.RIGHT, arrow);
				NetworkParent(arrow, m_roomsObj);
			}

			if(m_level[x].m_upOpen){
				arrow = (GameObject)CNetwork.Instantiate(m_directionArrow, 
				                                         curPos + Vector3.forward * ((m_cellSize / 2f) - 5f), 
				                                         Quaternion.LookRotation(Vector3.forward));
				m_level[x].AddArrow(EPCGDirection.UP, arrow);
				NetworkParent(arrow, m_roomsObj);
			}

			if(m_level[x].m_downOpen){
				arrow = (GameObject)CNetwork.Instantiate(m_directionArrow, 
				                                         curPos - Vector3.forward * ((m_cellSize / 2f) - 5f), 
				                                         Quaternion.LookRotation(-Vector3.forward));
				m_level[x].AddArrow(EPCGDirection.DOWN, arrow);
				NetworkParent(arrow, m_roomsObj);
			}
			m_level[x].HideAllArrows();
		}
	}

	// just return the full array, private fields need to be encapsulated.
	public CPCGLevelCell[,] GetLevelGrid()
	{
		return m_levelGrid.GetGridArray();
	}

	/// <summary>
	/// Valid only after InitializeAndGo has computed the size.
	/// </summary>
	public int GetCriticalPathSize(){
		return m_criticalPathSize;
	}

	public GameObject GetBaseLevelObject(){
		return m_baseObj;
	}
}
