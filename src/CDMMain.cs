/*
 * Runs the server-side enemy director: it registers sibling director components in a static
 * type-to-component map, builds per-kind creep tables from an enemy balance, and spawns creeps
 * singly or in budget-limited groups laid out in formations. Group building draws kinds by weight
 * until a point budget runs out, raising per-kind counts for a moment so each kind's global
 * maximum holds inside one group. Each single spawn goes through SpawnCreep, which checks the
 * population cap or the per-kind maximum unless the origin is exempt, then applies difficulty
 * multipliers. ChangeCreepCount moves the per-kind counts and the cap counter and fires dead-enemy
 * callbacks. Awake must run before Start, because initialization reaches the specials spawner
 * through the module map.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CDMMain : CDMModule {

    
	/// <summary>
	/// When true, group spawns log their origin and the list of prefabs they picked.
	/// </summary>
	public bool m_debugSpawn = true;

	/// <summary>
	/// When true, SpawnCreep returns null without spawning anything.
	/// </summary>
	public bool m_dontSpawn = false;

	public GameObject m_spawnerPrefab;

	public GameObject m_barrelPrefab;

	public GameObject m_chestPrefab;

	public GameObject m_bossChestPrefab;

	public GameObject m_lifeChestPrefab;

	public GameObject m_grumbtPrefab;

	/// <summary>
	/// Weighted sheep table read by GetSheepPrefab. Each entry's chance is its weight over the sum
	/// of all weights.
	/// </summary>
	public CSheepInfo[] m_sheeps;
	
	/// <summary>
	/// Multicast delegate. ChangeCreepCount invokes it once per unit removed.
	/// </summary>
	DeadEnemyCallback m_deadEnemyCallback;


    //Enemy Units
	public CDMEnemyBalance m_enemyBalance;
	/// <summary>
	/// Filled by EnemyUnitsInitialize from valid entries, split by the actor's IsBasicEnemy or
	/// IsSpecialEnemy. A valid entry that is neither still gets count and max entries but is in
	/// neither list.
	/// </summary>
	List<CDMEnemyWrapper> m_basicEnemies = new List<CDMEnemyWrapper>();
	List<CDMEnemyWrapper> m_specialEnemies = new List<CDMEnemyWrapper>();
	List<GameObject> m_creepPrefabs = new List<GameObject>();
	/// <summary>
	/// Source table from the current balance. It stays null until a balance supplies it, and the
	/// lookup methods that loop over it without a null check throw until then.
	/// </summary>
	List<CDMEnemyWrapper> m_enemyInfo;
	/// <summary>
	/// Both dictionaries are keyed by the prefab's exact runtime CActor type, so a subclass counts
	/// as a separate kind.
	/// </summary>
	Dictionary<System.Type, int> m_globalCreepCount = new Dictionary<System.Type, int>() ;
	Dictionary<System.Type, int> m_globalCreepMax = new Dictionary<System.Type, int>();


	// DM Actor to modify this values
	CDMActor m_dmActor;
	/// <summary>
	/// Created only in the server's Awake, so ModifyCreep and AddActorModifier depend on that path
	/// having run.
	/// </summary>
	HashSet<EActorModifiers> m_actorModifiers;
	
	// Monster Spawn
	int m_currentCap = 0;
	/// <summary>
	/// Population limit for DM mode. It is compared against m_currentCap, which ChangeCreepCount
	/// moves one step per call and only for kinds not exempt from the cap.
	/// </summary>
	public int m_monsterPopCap = 16;

	/// <summary>
	/// Static, so one map serves every instance. ModulesSetup clears it and fills it again each
	/// time it runs.
	/// </summary>
	private static Dictionary<System.Type, Component> m_moduleMap = new Dictionary<System.Type, Component>();
	/// <summary>
	/// Returns the registered component for T, or null when T is not in the map. A type whose
	/// GetComponent found nothing during setup is also stored as null.
	/// </summary>
	public static T GetDMModule<T>() where T : Component
	{
		Component ret = null;
		m_moduleMap.TryGetValue( typeof(T), out ret );

		return (T)ret;
	}

	/// <summary>
	/// Building the module map here, before any Start runs, lets EnemyUnitsInitialize in Start find
	/// CDMSpecialsSpawner.
	/// </summary>
	void Awake() {
		if(CNetwork.IsServer()){
			ModulesSetup();
			
			m_actorModifiers = new HashSet<EActorModifiers>();
		}
	}
	
	void Start(){
		if(CNetwork.IsServer()){
			EnemyUnitsInitialize();
		}
	}

	/// <summary>
	/// Endless coroutine that logs each basic and special kind as "name -&gt; count / max" and then
	/// waits two seconds. It has to be started with StartCoroutine and runs until it is stopped.
	/// </summary>
	public IEnumerator OnUpdate() {
		while(true) {
			Debug.Log("******Valores de maximo******");
			for(int i = 0; i < GetAllCreeps().Length; i++) {
				var actor = GetAllCreeps()[i].m_prefab.GetComponent<CActor>();
				Debug.Log(GetAllCreeps()[i].m_prefab.name + " -> " + m_globalCreepCount[actor.GetType()] + " / " + GetAllCreeps()[i].m_globalSpawnMax);
			}
			yield return new WaitForSeconds(2.0f);
		}
	}



#region MODULES_CODE

	/// <summary>
	/// Clearing first keeps Add from throwing on duplicate keys when setup runs again.
	/// </summary>
	void ModulesSetup(){
		m_moduleMap.Clear();
		m_moduleMap.Add(typeof(CDMMain), this);
		m_moduleMap.Add(typeof(CDMBrushGraph), GetComponent<CDMBrushGraph>() );
		m_moduleMap.Add(typeof(CDMExtrasSpawner), GetComponent<CDMExtrasSpawner>() );
		m_moduleMap.Add(typeof(CDMSpecialsSpawner), GetComponent<CDMSpecialsSpawner>() );
		m_moduleMap.Add(typeof(CDMDropSystem), GetComponent<CDMDropSystem>() );
		m_moduleMap.Add(typeof(CDMSquadSpawner), GetComponent<CDMSquadSpawner>() );
		m_moduleMap.Add(typeof(CDMEliteSpawner), GetComponent<CDMEliteSpawner>() );
		m_moduleMap.Add(typeof(CDMBrain), GetComponent<CDMBrain>() );
		m_moduleMap.Add(typeof(CDMHordeSpawner), GetComponent<CDMHordeSpawner>() );
		m_moduleMap.Add(typeof(CDMMiniBossSpawner), GetComponent<CDMMiniBossSpawner>() );
		m_moduleMap.Add(typeof(CDMBossSpawner), GetComponent<CDMBossSpawner>() );
		m_moduleMap.Add(typeof(CDMChallengesManager), GetComponent<CDMChallengesManager>());
	}

#endregion


#region ENEMY_UNITS
	
	/// <summary>
	/// Replacing the balance rebuilds every table, so all per-kind counts return to zero at this
	/// point.
	/// </summary>
	public void SetEnemyBalance(CDMEnemyBalance balance){
		m_enemyBalance = balance;
		EnemyUnitsInitialize();
	}
	
	/// <summary>
	/// Rebuilds the kind tables from the balance's enemy list. Entries that fail IsValid, or whose
	/// prefab has no CActor, are skipped.
	/// </summary>
	private void EnemyUnitsInitialize(){
		if(m_enemyBalance)
			m_enemyInfo = m_enemyBalance.GetEnemyInfo();
		// With no balance and no earlier list, the previous tables are left untouched.
		if(m_enemyInfo == null)
			return;
		
		m_basicEnemies.Clear();
		m_specialEnemies.Clear();
		m_globalCreepMax.Clear();
		m_globalCreepCount.Clear();
		m_creepPrefabs.Clear();
		
		CActor creep;
		for(int i = 0; i < m_enemyInfo.Count; i++){
			if(!m_enemyInfo[i].IsValid())
				continue;

			creep = m_enemyInfo[i].m_prefab.GetComponent<CActor>();
			if(!creep)
				continue;

			// Dictionary.Add throws if two valid entries carry the same actor type, so each kind
			// may appear only once in the balance.
			m_globalCreepMax.Add(creep.GetType(), m_enemyInfo[i].m_globalSpawnMax);
			m_globalCreepCount.Add(creep.GetType(), 0);
			m_creepPrefabs.Add(m_enemyInfo[i].m_prefab);

			if(creep.IsBasicEnemy()){
				m_basicEnemies.Add(m_enemyInfo[i]);
			}
			else if(creep.IsSpecialEnemy()){
				m_specialEnemies.Add(m_enemyInfo[i]);
			}
		}

		// Called after the basic and special lists are rebuilt, so the specials spawner sees the
		// new tables.
		GetDMModule<CDMSpecialsSpawner>().InitializeSpecialList();
	}

	/// <summary>
	/// Finds the first enemy entry whose prefab's CEnemyActor has the same runtime type as
	/// creepType, then spawns that prefab. It returns null when no entry matches. Every prefab in
	/// the list must carry a CEnemyActor, or the type comparison throws.
	/// </summary>
	public GameObject SpawnCreep(ESpawnOrigin origin, CEnemyActor creepType, Vector3 position, Quaternion rot){
		GameObject prefabToSpawn = null;
		foreach(CDMEnemyWrapper eWrapper in m_enemyInfo){
			if(!eWrapper.m_prefab)
				continue;

			if(eWrapper.m_prefab.GetComponent<CEnemyActor>().GetType() == creepType.GetType()){
				prefabToSpawn = eWrapper.m_prefab;
				break;
			}
		}

		if(prefabToSpawn == null)
			return null;

		return SpawnCreep(origin, prefabToSpawn, position, rot);
	}

	/// <summary>
	/// Spawns only on the server and only when m_dontSpawn is off. The per-kind counts are not
	/// changed here; ChangeCreepCount has to be called for that.
	/// </summary>
	public GameObject SpawnCreep(ESpawnOrigin origin, GameObject creep, Vector3 position, Quaternion rot){
		if(m_dontSpawn || !CNetwork.IsServer()){
			return null;
		}
		
		GameObject spawned = null;
		// Exempt origins skip both the DM population cap and the per-kind global maximum.
		bool noCapModify = ShouldIgnoreEnemyCap(origin);

		// The position is snapped to the floor before any check, so every branch spawns at the
		// floor height.
		position = CUnityUtils.ProjectOnFloor(position);

		// In DM mode only the population cap is checked. In other modes only the kind's global
		// maximum is checked.
		bool canSpawn = true;
		if(!noCapModify){
			if(CGameDirector.GetInstance().IsDMMode()){
				if(!CanSpawnCap(creep)){
					canSpawn = false;
				}
			}
			else if(!CanSpawn(creep)){
				canSpawn = false;
			}
		}
		
		// A spawned object without CEnemyActor is returned as it is, with no modifiers applied and
		// no spawn event raised.
		if(canSpawn){
			spawned = (GameObject)CNetwork.Instantiate(creep, position, rot);
			CEnemyActor actor = spawned.GetComponent<CEnemyActor>();
			if(actor){
				actor.MarkType(origin);

				ModifyCreep(actor);
				
				CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.ENEMY_SPAWN, actor);
			}
		}
		
		return spawned;
	}
	
	public List<GameObject> SpawnMonsterGroup(ESpawnOrigin origin, Vector3 pos, int budget, float specialChance)
	{
		return SpawnMonsterGroup(origin, pos, budget, specialChance, EMonsterFormations.SQUARE);
	}

	/// <summary>
	/// Builds a group from the budget, lays it out with a spacing of 5, and spawns each unit in
	/// turn. The returned list holds only the units that actually spawned, so it can be shorter
	/// than the group that was built.
	/// </summary>
	public List<GameObject> SpawnMonsterGroup(ESpawnOrigin origin, Vector3 pos, int budget, float specialChance, EMonsterFormations formationMode)
	{
		if(m_debugSpawn)
			Debug.Log("Origin " + origin);

		List<GameObject> squad = GenerateMonsterGroup(budget, specialChance);

		CMonsterFormation formation = GenerateFormation(formationMode, pos, squad.Count, 5f);

		List<GameObject> finalSpawnedSquad = new List<GameObject>();
		for(int i = 0; i < squad.Count; i++)	{
			
			Vector3 floorPosition = CUnityUtils.ProjectOnFloor(formation.m_positions[i]);
			
			GameObject spawned = null;
			// The clearance radius is half the prefab's world-space x scale. A blocked slot falls
			// back to the formation center instead of being dropped.
			if(CUnityUtils.IsValidPosition(formation.m_positions[i], squad[i].transform.lossyScale.x/2)) {
				spawned = SpawnCreep(origin, squad[i], formation.m_positions[i], Quaternion.identity);
			} else {
				spawned = SpawnCreep(origin, squad[i], formation.GetCenterPos(), Quaternion.identity);		
			}
		
			
			if(spawned)
				finalSpawnedSquad.Add(spawned);

		}

		return finalSpawnedSquad;
	}

	/// <summary>
	/// Same as the formation overload, but it draws only from the given types and always uses a
	/// square formation.
	/// </summary>
	public List<GameObject> SpawnMonsterGroup(List<System.Type> monsterTypes, ESpawnOrigin origin, Vector3 pos, int budget, float specialChance)
	{
		if(m_debugSpawn)
			Debug.Log("Origin " + origin);

		List<GameObject> squad = GenerateMonsterGroup(monsterTypes, budget, specialChance);
		
		CMonsterFormation formation = GenerateFormation(EMonsterFormations.SQUARE, pos, squad.Count, 5f);

		List<GameObject> finalSpawnedSquad = new List<GameObject>();
		for(int i = 0; i < squad.Count; i++)	{
			
			Vector3 floorPosition = CUnityUtils.ProjectOnFloor(formation.m_positions[i]);
			
			GameObject spawned = null;
			// Here a slot is used only if it projects onto floor; a zero vector means no floor,
			// and the unit then goes to the center.
			if(floorPosition != Vector3.zero){
				spawned = SpawnCreep(origin, squad[i], formation.m_positions[i], Quaternion.identity);
			}else{
				spawned = SpawnCreep(origin, squad[i], formation.GetCenterPos(), Quaternion.identity);
			}


			if(spawned)
				finalSpawnedSquad.Add(spawned);

		}

		return finalSpawnedSquad;
	}

	/// <summary>
	/// Basic kinds are always offered. Special kinds are offered only when the roll succeeds.
	/// Random.value can return exactly 0 and 1, so a chance of 1 always includes specials.
	/// </summary>
	public List<GameObject> GenerateMonsterGroup(int budget, float specialChance)
	{
		List<CDMEnemyWrapper> availableCreeps = new List<CDMEnemyWrapper>();
		float roll = UnityEngine.Random.value;
		// Example: specialChance 0.3 with a roll of 0.25 gives true, and the specials are added
		// ahead of the basics.
		bool hasSpecial = roll <= specialChance;

		if(hasSpecial) {
			availableCreeps.AddRange(m_specialEnemies);
		}
		availableCreeps.AddRange(m_basicEnemies);

		return GenerateMonsterGroup(availableCreeps, budget, hasSpecial);
	}

	/// <summary>
	/// Types with no enemy entry are dropped quietly. Specials among the given types are kept only
	/// if the roll succeeds.
	/// </summary>
	public List<GameObject> GenerateMonsterGroup(List<System.Type> monsterTypes, int budget, float specialChance)
	{
		List<CDMEnemyWrapper> availableCreeps = new List<CDMEnemyWrapper>();
		for(int i = 0; i < monsterTypes.Count; i++) {
			CDMEnemyWrapper ew = GetCreepByType(monsterTypes[i]);

			if(ew != null)
				availableCreeps.Add(ew);
		}

		float roll = UnityEngine.Random.value;
		bool hasSpecial = roll <= specialChance;

		return GenerateMonsterGroup(availableCreeps, budget, hasSpecial);
	}	

	// WITH SPECIALS
	private List<GameObject> GenerateMonsterGroup(List<CDMEnemyWrapper> monsters, int budget, bool hasSpecial)
	{
		// Builds the group by spending the budget. 9999999 works as a "no cheapest found yet"
		// starting value. The specials are removed from the list the caller passed in, so that
		// list loses them.
		int minSpawn = 9999999;
		int minIndex = -1;
		int currentBudget = budget;
		List<GameObject> finalSpawnList =  new List<GameObject>();
		List<CDMEnemyWrapper> availableSpawns = new List<CDMEnemyWrapper>();

		List<CDMEnemyWrapper> mons = monsters;
		List<CDMEnemyWrapper> specialOnly = new List<CDMEnemyWrapper>();
		for(int i = 0; i < mons.Count; i++) {
			if(!mons[i].m_prefab)
				continue;

			CActor act = mons[i].m_prefab.GetComponent<CActor>();
			if(!act)
				continue;

			if(act.IsSpecialEnemy()) {
				specialOnly.Add(mons[i]);
			}
		}
		// At most one special joins a group. It is picked uniformly, its cost is paid without a
		// CanSpawn check, and the budget may go negative.
		if(hasSpecial && specialOnly.Count > 0)
		{
			int roll = UnityEngine.Random.Range(0, specialOnly.Count);
			currentBudget -= specialOnly[roll].m_spawnCost;

			m_globalCreepCount[ specialOnly[roll].m_prefab.GetComponent<CActor>().GetType() ]++;
			finalSpawnList.Add(specialOnly[roll].m_prefab);
		}

		for(int i = 0; i < specialOnly.Count; i++) {
			mons.Remove(specialOnly[i]);
		}

		//Look for the cheapest spawn
		for(int i = 0; i < mons.Count; i++){
			// Strict < keeps the first of several equally cheap kinds.
			if(mons[i].m_spawnCost < minSpawn){
				minIndex = i;
				minSpawn = mons[i].m_spawnCost;
			}
		}

		//Pagate budget while there is enough
		while(true){

			// Once the budget is at or below the cheapest cost, one more cheapest unit is added
			// for free and building stops. Trace: budget 10, A costs 2 with weight 1, B costs 4
			// with weight 3. B is picked (6 left), then A (4 left). Now only A fits, since 4 < 4
			// fails, so A is picked (2 left). Then the closing A is added, giving B, A, A, A.
			if(currentBudget <= minSpawn){
				if(minIndex != -1){
					finalSpawnList.Add(mons[minIndex].m_prefab);
					m_globalCreepCount[mons[minIndex].m_prefab.GetComponent<CActor>().GetType()]++;
				}
				break;;
			}
			availableSpawns.Clear();

			//Discard spawns that don't fit
			for(int i = 0; i < mons.Count; i++){
				// A kind must cost strictly less than what remains. CanSpawn sees the temporary
				// counts, so a kind at its maximum stops being offered partway through the group.
				if(mons[i].m_spawnCost < currentBudget && CanSpawn(mons[i].m_prefab)){
					availableSpawns.Add(mons[i]);
				}
			}

			if(availableSpawns.Count <= 0)
			{
				break;
			}

			float totalWeight = 0;
			for(int i = 0; i < availableSpawns.Count; i++){
				totalWeight += availableSpawns[i].GetSpawnWeight();
			}

			// This ends the group when every offered kind has zero weight, so no pick is
			// attempted.
			if(totalWeight <= 0)
				break;

			// Walks the cumulative weight ratios. With weights 1 and 3, a roll below 0.25 picks
			// the first kind and anything else up to 1 picks the second. A roll of exactly 1 picks
			// nothing, and the loop rolls again.
			float roll = UnityEngine.Random.value;
			float normalizedWeight = 0;
			for(int i = 0; i < availableSpawns.Count; i++){
				normalizedWeight += availableSpawns[i].GetSpawnWeight();
				float finalWeight = normalizedWeight  / totalWeight;

				if(roll < finalWeight){
					finalSpawnList.Add(availableSpawns[i].m_prefab);
					currentBudget -= availableSpawns[i].m_spawnCost;

					m_globalCreepCount[availableSpawns[i].m_prefab.GetComponent<CActor>().GetType()]++;
					break;
				}
			}

		}

		// Removes every temporary count taken while building, including the special's; the real
		// count rises later through ChangeCreepCount. The closing cheapest unit is counted too,
		// so every kind returns to its earlier count here.
		for(int i = 0; i < finalSpawnList.Count; i++) {
			m_globalCreepCount[finalSpawnList[i].GetComponent<CActor>().GetType()] -= 1;
		}

		if(m_debugSpawn){
			Debug.Log("[Squad Spawn START]");
			foreach(GameObject go in finalSpawnList)
				Debug.Log(go.name);
			Debug.Log("[Squad Spawn END]");
		}

		return finalSpawnList;
	}

	/// <summary>
	/// Returns slot positions around center, spaced formationDistance apart. For count 0 the
	/// position list is empty. Any type other than SQUARE or LINE also gives an empty list.
	/// </summary>
	public CMonsterFormation GenerateFormation(EMonsterFormations type, Vector3 center, int count, float formationDistance){
		CMonsterFormation r = new CMonsterFormation(center);
		List<Vector3> formation = new List<Vector3>();
		r.m_positions = formation;
		
		if(count == 0){
			return r;
		}

		// The first row holds ClosestSquare(count) units and grows outward in alternating
		// directions: offsets 0, -d, +d, -2d, and so on. The remaining units fill rows of the same
		// width, alternating behind and in front. With count 5 and d 5: (0,0), (-5,0), (5,0),
		// (0,-5), (-5,-5) as (x, z).
		if(type == EMonsterFormations.SQUARE){
			int squareVal = ClosestSquare(count);
			int rem = count;
			int iter = 1;
			int sign = 0;
			// For count of at least 2, ClosestSquare(count) is no larger than count, so rem never
			// goes below zero.
			for(int i = 0; i < squareVal; i++) {
				int aux0 = sign % 2;
				int aux1 = (sign + 1) / 2;

				if(aux0 == 1) {
					aux0 = -1;
				} else {
					aux0 = 1;
				}
				sign++;

				formation.Add(center + Vector3.right * formationDistance * aux1 * aux0);
				rem--;
			}

			int col = 0;
			for(int j = 0 ; j < rem; j++) {
				int aux0 = iter % 2;
				int aux1 = (iter + 1) / 2;

				if(aux0 == 1) {
					aux0 = -1;
				} else {
					aux0 = 1;
				}

				int aux2 = col % 2;
				int aux3 = (col + 1) / 2;

				if(aux2 == 1) {
					aux2 = -1;
				} else {
					aux2 = 1;
				}
				col++;

				if(col >= squareVal) {
					col = 0;
					iter++;
				}

				formation.Add(
						center + Vector3.right * formationDistance * aux3 * aux2 + 
						 Vector3.forward * formationDistance * aux0 * aux1
				);
			}
		}
		else if(type == EMonsterFormations.LINE){
			// The loop ends by the time hCount reaches 1, so subCount is at least 1 and the
			// division below cannot be by zero.
			int lineVal = 0;
			// Shrinks the row width until both ends project onto floor or one unit is left. A zero vector from
			// ProjectOnFloor counts as no floor. The units taken out (lineVal) go to a last row.
			while(true){
				int hCount = count - lineVal;
				Vector3 hp = CUnityUtils.ProjectOnFloor(center + hCount/2 * formationDistance * Vector3.right);
				Vector3 hn = CUnityUtils.ProjectOnFloor(center - hCount/2 * formationDistance * Vector3.right);

				if(hCount <= 1 || (hp != Vector3.zero && hn != Vector3.zero))
					break;

				lineVal++;
			}

			int subCount = count - lineVal;
			// Full rows of subCount units go forward by one spacing per row, and a last row of
			// lineVal units follows. Example: count 7 with lineVal 2 gives one row of 5 plus a row
			// of 2. Slots can outnumber count, for example 7 with lineVal 5 gives 3 rows of 2 plus
			// 5.
			int maxRows = count / subCount;

			for(int i = 0; i < maxRows; i++) {
				if(subCount % 2 == 0) {
					for(int j = -subCount/2; j < (subCount/2); j++) {
						formation.Add( center + Vector3.right * formationDistance * j + Vector3.forward * formationDistance * i  );
					}
				} else {
					for(int j = -subCount/2; j <= (subCount/2); j++) {
						formation.Add( center + Vector3.right * formationDistance * j + Vector3.forward * formationDistance * i  );
					}

				}
			}
			
			// An even-sized row runs from -n/2 to n/2-1, so it sits half a spacing left of center.
			// An odd-sized row is centered.
			if(lineVal % 2 == 0) {
				for(int j = -lineVal/2; j < (lineVal/2); j++) {
					formation.Add( center + Vector3.right * formationDistance * j + Vector3.forward * formationDistance * maxRows );
				}
			} else {
				for(int j = -lineVal/2; j <= (lineVal/2); j++) {
					formation.Add( center + Vector3.right * formationDistance * j + Vector3.forward * formationDistance * maxRows );
				}
			}
			
		}
		return r;
	}

	/// <summary>
	/// Returns the smallest n with n*n greater than val, except that 1 returns 1. So 2 and 3 give
	/// 2, 4 through 8 give 3, and 9 gives 4.
	/// </summary>
	int ClosestSquare(int val){
		int pow = 1;
		if(val == pow) return pow;
		while(true){
			int resPow = pow * pow;
			if(val >= resPow)
			{
				pow++;
				continue;
			}
			else{
				break;
			}
		}

		return pow;
	}

	/// <summary>
	/// Only one HP multiplier is applied, from the first check that matches, so an actor that is
	/// both elite and basic gets the elite value. The branch that matches needs a CGPLife on the
	/// object.
	/// </summary>
	public void ModifyCreep(CEnemyActor act){
		act.ApplyModifiers(m_actorModifiers);
		act.ChangeDamageMultiplierBase(CMatchController.GetInstance().DifficultyObject.MonsterDamageMultiplier);

		if(act.IsElite())
		{
			act.gameObject.GetComponent<CGPLife>().MultiplyMaxLife( CMatchController.GetInstance().DifficultyObject.EliteMonsterHpMultiplier );
		}
		else if(act.IsBasicEnemy())
		{
			act.gameObject.GetComponent<CGPLife>().MultiplyMaxLife( CMatchController.GetInstance().DifficultyObject.BasicMonsterHpMultiplier );
		}
		else if(act.IsSpecialEnemy() || act.IsMiniBoss())
		{
			act.gameObject.GetComponent<CGPLife>().MultiplyMaxLife( CMatchController.GetInstance().DifficultyObject.SpecialsMonsterHpMultiplier );
		}
		else if(act.IsBoss())
		{
			act.gameObject.GetComponent<CGPLife>().MultiplyMaxLife( CMatchController.GetInstance().DifficultyObject.BossMonsterHpMultiplier );
		}
	}

	/// <summary>
	/// Reads the first player in the party. An empty player list throws.
	/// </summary>
	private Vector3 GetPlayersPosition(){
		return CGameDirector.GetInstance().GetPartySystem().GetPlayers()[0].transform.position;
	}

	/// <summary>
	/// Returns the first matching entry's cost, or 0 when the type is not listed. The given object
	/// must carry a CActor.
	/// </summary>
	public int GetSpawnCost(GameObject go){
		for(int i = 0; i < m_enemyInfo.Count; i++){
			if(!m_enemyInfo[i].m_prefab)
				continue;
			if(m_enemyInfo[i].m_prefab.GetComponent<CActor>().GetType() == go.GetComponent<CActor>().GetType()){
				return m_enemyInfo[i].m_spawnCost;
			}
		}

		return 0;
	}
	
	public int GetSpawnCost(System.Type type){
		for(int i = 0; i < m_enemyInfo.Count; i++){
			if(!m_enemyInfo[i].m_prefab)
				continue;
			if(m_enemyInfo[i].m_prefab.GetComponent<CActor>().GetType() == type){
				return m_enemyInfo[i].m_spawnCost;
			}
		}
		
		return 0;
	}

	public GameObject[] GetAllCreepPrefabs(){
		List<GameObject> allPrefabs = new List<GameObject>();
		foreach(CDMEnemyWrapper ew in m_basicEnemies){
			allPrefabs.Add(ew.m_prefab);
		}

		foreach(CDMEnemyWrapper ew in m_specialEnemies){
			allPrefabs.Add(ew.m_prefab);
		}

		return allPrefabs.ToArray();
	}

	public GameObject[] GetBasicCreepsPrefabs(){
		List<GameObject> allPrefabs = new List<GameObject>();
		foreach(CDMEnemyWrapper ew in m_basicEnemies){
			allPrefabs.Add(ew.m_prefab);
		}

		return allPrefabs.ToArray();
	}

	public GameObject[] GetSpecialCreepPrefabs(){
		List<GameObject> allPrefabs = new List<GameObject>();
		foreach(CDMEnemyWrapper ew in m_specialEnemies){
			allPrefabs.Add(ew.m_prefab);
		}
		
		return allPrefabs.ToArray();
	}

	public CDMEnemyWrapper[] GetBasicCreeps(){
		return m_basicEnemies.ToArray();
	}

	public CDMEnemyWrapper[] GetSpecialCreeps(){
		return m_specialEnemies.ToArray();
	}

	public CDMEnemyWrapper[] GetAllCreeps(){
		List<CDMEnemyWrapper> allCreeps = new List<CDMEnemyWrapper>();
		allCreeps.AddRange(m_basicEnemies);
		allCreeps.AddRange(m_specialEnemies);

		return allCreeps.ToArray();
	}

	/// <summary>
	/// Returns the live dictionary, not a copy, so any change a caller makes alters the counts that
	/// CanSpawn uses.
	/// </summary>
	public Dictionary<System.Type, int> GetGlobalCreepCount(){
		return m_globalCreepCount;
	}
	
	public int GetActorCount(System.Type t){
		if(!m_globalCreepCount.ContainsKey(t))
			return 0;
		
		return m_globalCreepCount[t];
	}

	/// <summary>
	/// Sums the counts of every registered kind, including kinds exempt from the cap.
	/// </summary>
	public int GetActualCreepCount(){
		int count = 0;
		foreach(KeyValuePair<System.Type, int> pair in m_globalCreepCount){
			count += pair.Value;
		}
		return count;
	}

	public void ChangeCreepCount(CActor actor, int val){
		ChangeCreepCount(actor.GetType(), val);
	}

	/// <summary>
	/// For a negative val the callbacks run once per removed unit, before the count changes. For
	/// example, -3 runs each callback three times with actorType.
	/// </summary>
	public void ChangeCreepCount(System.Type actorType, int val){
		if(val < 0){
			int actualVal = Mathf.Abs(val);
			if(m_deadEnemyCallback != null){
				for(int i = 0; i < actualVal; i++){
					m_deadEnemyCallback(actorType);
				}
			}
		}

		int count = 0;
		// Only registered kinds are counted; a change for any other type is ignored here.
		if(m_globalCreepCount.TryGetValue(actorType, out count)){
			m_globalCreepCount[actorType] += val;
		}
		
		// The cap counter follows the sign of val, one step per call, in DM mode and only for
		// kinds not exempt from the cap.
		if(CGameDirector.GetInstance().IsDMMode() && !IgnoreMonsterCap(actorType)) {
			m_currentCap += (int)Mathf.Sign(val);
		}
	}


	public void AddActorModifier(EActorModifiers modifier){
		m_actorModifiers.Add(modifier);
	}


	/// <summary>
	/// Sums the live counts of every special kind. The result is true only while that total stays
	/// below max.
	/// </summary>
	public bool CanSpawnSpecials(int max){
		int specialCount = 0;
		foreach(CDMEnemyWrapper ew in m_specialEnemies){
			specialCount += m_globalCreepCount[ew.m_prefab.GetComponent<CActor>().GetType()];
		}

		return specialCount < max;
	}
	
	/// <summary>
	/// An object without a CActor is treated as exempt and always passes.
	/// </summary>
	public bool CanSpawnCap(GameObject creep)
	{
		if(IgnoreMonsterCap(creep) ) {
			return true;
		}
		return  m_currentCap < m_monsterPopCap;
	}
	
	private bool IgnoreMonsterCap(GameObject creep)
	{
		CActor actor = creep.GetComponent<CActor>();
		if(!actor)
			return true;
		
		return IgnoreMonsterCap(actor.GetType());
	}
	
	/// <summary>
	/// Compares exact runtime types, so a subclass of a listed type is not exempt.
	/// </summary>
	private bool IgnoreMonsterCap(System.Type type) {
		if(type == typeof(CSpawnerActor) || 
			type == typeof(CBreederMiniMeActor) ||
			type == typeof(CBeholderTankCreepActor) ||
			type == typeof(CBeholderCurseCreepActor) ||
			type == typeof(CBeholderInvunerableCreepActor) ||
			type == typeof(CGnollCommanderEnemyActor)) {
			return true;
		} else {
			return false;
		}
	}

	/// <summary>
	/// True if at least one registered kind is under its maximum. It is false when no kinds are
	/// registered.
	/// </summary>
	public bool CanSpawn(){
		foreach(KeyValuePair<System.Type, int> pair in m_globalCreepCount){
			if(CanSpawn(pair.Key))
				return true;
		}

		return false;
	}

	public bool CanSpawn(CDMEnemyWrapper ew){
		CActor act = ew.m_prefab.GetComponent<CActor>();
		if(!act)
			return false;

		return CanSpawn(act);
	}

	public bool CanSpawn(GameObject creep){
		CActor act = creep.GetComponent<CActor>();
		if(!act)
			return false;
		
		return CanSpawn(act);
	}

	/// <summary>
	/// A maximum of -1 means no limit and 0 means never. A type that has no max or count entry is
	/// always allowed.
	/// </summary>
	public bool CanSpawn(CActor actor){
		int globalMax = 0;
		if(m_globalCreepMax.TryGetValue(actor.GetType(), out globalMax)){
			int actualCount = 0;
			if(m_globalCreepCount.TryGetValue(actor.GetType(), out actualCount)){
				return (globalMax == -1 || actualCount < globalMax);
			}
		}

		return true;
	}
	
	public bool CanSpawn(System.Type id){
		int globalMax = 0;
		if(m_globalCreepMax.TryGetValue(id, out globalMax)){
			int actualCount = 0;
			if(m_globalCreepCount.TryGetValue(id, out actualCount)){
				return (globalMax == -1 || actualCount < globalMax);
			}
		}
		
		return true;
	}

	/// <summary>
	/// Throws KeyNotFoundException for a type the tables do not hold.
	/// </summary>
	public int GetGlobalMax(CActor a){
		return m_globalCreepMax[a.GetType()];
	}

	/// <summary>
	/// Types that are not already registered are ignored, so this cannot add a new kind.
	/// </summary>
	public void ChangeGlobalMax(CActor a, int val){
		int currentVal = 0;
		if(m_globalCreepMax.TryGetValue(a.GetType(), out currentVal)){
			m_globalCreepMax[a.GetType()] = val;
		}
	}

	public float GetEnemySpawnWeight(CActor actor){
		foreach(CDMEnemyWrapper ew in m_enemyInfo){
			if(!ew.m_prefab)
				continue;
			if(actor.GetType() == ew.m_prefab.GetComponent<CActor>().GetType())
			{
				return ew.GetSpawnWeight();
			}
		}
		
		return 0f;
	}




	/// <summary>
	/// Picks uniformly among the allowed prefabs. Spawn weights are not used here.
	/// </summary>
	public GameObject GetRandomCreepPrefab(bool addSpecials){
		List<GameObject> allCreeps = new List<GameObject>();

		foreach(CDMEnemyWrapper ew in m_basicEnemies){
			// Kinds with a max of 0 are left out; -1 means no limit. An empty list makes Random.Range
			// return 0 and the indexing then throws.
			if(ew.m_globalSpawnMax > 0 || ew.m_globalSpawnMax == -1)
				allCreeps.Add( ew.m_prefab );
		}

		if(addSpecials) {
			foreach(CDMEnemyWrapper ew in m_specialEnemies){
				if(ew.m_globalSpawnMax > 0 || ew.m_globalSpawnMax == -1)
					allCreeps.Add(ew.m_prefab);
			}
		}

		return allCreeps[UnityEngine.Random.Range(0, allCreeps.Count)];
	}



	/// <summary>
	/// Matches exact runtime types. There is one entry per collider, so an enemy with several
	/// colliders appears more than once.
	/// </summary>
	public GameObject[] GetInGameEnemyListByType(System.Type type)
	{
		Collider[] allEnemies = CGameDirector.GetInstance().GetPartySystem().GetEnemies();
		List<GameObject> retObjs = new List<GameObject>();

		for(int i = 0; i < allEnemies.Length; i++)
		{
			CActor act = allEnemies[i].GetComponent<CActor>();
			if(act != null && act.GetType() == type)
			{
				retObjs.Add(allEnemies[i].gameObject);
			}
		}

		return retObjs.ToArray();
	}

	/// <summary>
	/// Removes duplicate objects that own several colliders, using a linear Contains check for each
	/// one.
	/// </summary>
	public GameObject[] GetInGameEnemyList()
	{
		Collider[] allEnemies = CGameDirector.GetInstance().GetPartySystem().GetEnemies();
		List<GameObject> retObjs = new List<GameObject>();

		for(int i = 0; i < allEnemies.Length; i++)
		{
			if(retObjs.Contains(allEnemies[i].gameObject))
				continue;

			retObjs.Add(allEnemies[i].gameObject);
		}

		return retObjs.ToArray();
	}

	/// <summary>
	/// Returns the first entry whose prefab's CActor has exactly this type. It returns null before
	/// initialization or when no entry matches.
	/// </summary>
	public CDMEnemyWrapper GetCreepByType(System.Type type)
	{
		if(m_enemyInfo == null)
			return null;

		foreach(CDMEnemyWrapper ew in m_enemyInfo){
			if(!ew.m_prefab)
				continue;
			if(ew.m_prefab.GetComponent<CActor>().GetType() == type){
				return ew;
			}
		}

		return null;
	}

	public void SetDMActor(CDMActor actor){
		m_dmActor = actor;
	}

	public CDMActor GetDMActor(){
		return m_dmActor;
	}

	/// <summary>
	/// Registering the same callback twice makes it fire twice per death.
	/// </summary>
	public void RegisterDeadEnemyCallback(DeadEnemyCallback callback){
		if(m_deadEnemyCallback != null)
			m_deadEnemyCallback += callback;
		else
			m_deadEnemyCallback = callback;
	}

	/// <summary>
	/// Delegate removal takes out the last matching registration only.
	/// </summary>
	public void UnregisterDeadEnemyCallback(DeadEnemyCallback callback){
		if(m_deadEnemyCallback != null)
			m_deadEnemyCallback -= callback;
	}




	//Sheep

	public GameObject SpawnSheep(Vector3 p_position, Quaternion p_rotation, bool p_allowSheepSheep)
	{
		// When sheep-sheep prefabs are not allowed, the loop keeps drawing until it gets a prefab
		// without CSheepSheepActor. The table therefore needs at least one such entry with
		// positive weight.
		GameObject prefab;

		while(true)
		{
			prefab = GetSheepPrefab();
			if(p_allowSheepSheep == true)
			{
				// OK
				break;
			}
			else
			{
				if(prefab.GetComponent<CSheepSheepActor>() == null)
				{
					// OK
					break;
				}
			}

			// Chose other option
		}
		// The sheep is spawned at the given position exactly, with no floor projection, and it
		// does not touch the creep counts.
		GameObject l_sheepInstance =  (GameObject)CNetwork.Instantiate(prefab, p_position, p_rotation);

		CGameEventEngine.StaticTriggerEvent(EGameEvent.SHEEP_SPAWNED, l_sheepInstance);

		return l_sheepInstance;
	}

	/// <summary>
	/// Weighted pick using inclusive thresholds. With weights 1 and 3, a roll of exactly 0.25 picks
	/// the first entry, and a roll of 1 picks the last entry.
	/// </summary>
	private GameObject GetSheepPrefab()
	{
		float roll = UnityEngine.Random.value;
		
		float totalWeight = 0;
		for(int i = 0; i < m_sheeps.Length; i++){
			totalWeight += m_sheeps[i].m_sheepWeight;
		}

		float normalizedWeight = 0;
		for(int i = 0; i < m_sheeps.Length; i++){
			normalizedWeight += m_sheeps[i].m_sheepWeight;
			float finalWeight = normalizedWeight  / totalWeight;

			if(roll <= finalWeight){
				return m_sheeps[i].m_sheepPrefab;
			}
		}

		// Reached when the total weight is zero, because every ratio is then NaN and no comparison
		// is true.
		return null;
	}

	//Adjust
	public GameObject GetMinimalCreep(){
		// Looks through the whole enemy list, not just the basic kinds. Only specials are skipped,
		// IsValid is not checked, and ties go to the first entry.
		if(m_enemyInfo == null)
			return null;

		GameObject cheapest = null;
		// A cost of 9999 or more is never chosen, and the method then returns null.
		int minCost = 9999;
		int minIndex = -1;
		for(int i = 0; i < m_enemyInfo.Count; i++){
			if(!m_enemyInfo[i].m_prefab)
				continue;
			if(m_enemyInfo[i].m_prefab.GetComponent<CActor>().IsSpecialEnemy() )
				continue;
			if(m_enemyInfo[i].m_spawnCost < minCost){
				minCost = m_enemyInfo[i].m_spawnCost;
				minIndex = i;
			}
		}

		if(minIndex != -1)
			cheapest = m_enemyInfo[minIndex].m_prefab;

		return cheapest;
	}

	/// <summary>
	/// Formats the cap as current over limit, for example "5/16".
	/// </summary>
	public string GetMonsterCapString() {
		return m_currentCap + "/" + m_monsterPopCap;
	}
	
	/// <summary>
	/// Example: 5 of 16 gives 0.3125.
	/// </summary>
	public float GetMonsterCapPercentage()
	{
		return (float)m_currentCap / (float)m_monsterPopCap;
	}

	/// <summary>
	/// Lists the origins that bypass both the population cap and the per-kind maximum in
	/// SpawnCreep. Every other origin is checked.
	/// </summary>
	private bool ShouldIgnoreEnemyCap(ESpawnOrigin origin){

		bool ignoreCap = false;
		switch(origin)
		{
		case ESpawnOrigin.IDLE:
		case ESpawnOrigin.HORDE:
		case ESpawnOrigin.ELITE:
		case ESpawnOrigin.ELITE_CREEPS:
		case ESpawnOrigin.MINI_BOSS:
		case ESpawnOrigin.MINI_BOSS_CREEP:
		case ESpawnOrigin.DM_SQUAD:
			ignoreCap = true;
			break;
		default:
			ignoreCap = false;
			break;
		}

		return ignoreCap;
	}
	
	#endregion
}
