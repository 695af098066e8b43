/*
 * Builds difficulty descriptors that gameplay code reads multipliers, lives and level numbers
 * from, all through the IDifficultData interface. GetInstance lazily creates one shared settings
 * object. GetDifficultyData sends infinity-mode requests to GetInfiniteDifficultyData and turns
 * any other level into a CDifficultData by casting it to EGameDificult. Infinity levels inside the
 * start table wrap a fixed difficulty in an adapter that reports the infinity level. Later
 * infinity levels use CInfiniteDifficultData, which computes each multiplier on a straight line
 * from the level. Every request builds a new descriptor; only the settings singleton is kept.
 */
using System.Collections.Generic;

public class CDifficultySettings 
{

    /// <summary>
    /// Set on the first GetInstance call and reused after that.
    /// </summary>
    private static CDifficultySettings m_instance;
    /// <summary>
    /// The constructor is public, so extra instances can exist besides the shared one; they behave
    /// the same because the class has no instance state.
    /// </summary>
    public CDifficultySettings() { }

    /// <summary>
    /// Maps infinity level (the array index) to a fixed difficulty: levels 0-3 HEROIC, 4-7 EPIC,
    /// 8-11 SUICIDE. Its Length (12) is also the offset given to CInfiniteDifficultData, so the
    /// computed levels start where this table ends.
    /// </summary>
    private static EGameDificult[] m_startInfiniteDifficulties = new EGameDificult[]{
        EGameDificult.HEROIC,
        EGameDificult.HEROIC,
        EGameDificult.HEROIC,
        EGameDificult.HEROIC,

        EGameDificult.EPIC,
        EGameDificult.EPIC,
        EGameDificult.EPIC,
        EGameDificult.EPIC,

        EGameDificult.SUICIDE,
        EGameDificult.SUICIDE,
        EGameDificult.SUICIDE,
        EGameDificult.SUICIDE
    };
        

    public static CDifficultySettings GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new CDifficultySettings();
        }

        return m_instance;
    }

    /// <summary>
    /// Only adventure mode fills the list, in the order CASUAL, HEROIC, EPIC, SUICIDE. Any other
    /// play mode returns an empty list, not null.
    /// </summary>
    public IList<IDifficultData> GetAllDifficulties(EPlayMode playMode) {
        IList<IDifficultData> difficulties = new List<IDifficultData>();


        if (playMode == EPlayMode.ADVENTURE_MODE)
        {
        
            difficulties.Add(this.GetDifficultyDataForPlaymode(EGameDificult.CASUAL, EPlayMode.ADVENTURE_MODE));
            difficulties.Add(this.GetDifficultyDataForPlaymode(EGameDificult.HEROIC, EPlayMode.ADVENTURE_MODE));
            difficulties.Add(this.GetDifficultyDataForPlaymode(EGameDificult.EPIC, EPlayMode.ADVENTURE_MODE));
            difficulties.Add(this.GetDifficultyDataForPlaymode(EGameDificult.SUICIDE, EPlayMode.ADVENTURE_MODE));
        }

		return difficulties;
    }

    /// <summary>
    /// The meaning of level depends on the mode. In infinity mode it is an infinity level (table
    /// index or computed). Otherwise it is the numeric value of an EGameDificult member.
    /// </summary>
    public IDifficultData GetDifficultyData(EPlayMode playMode, int level)
    {
        if (playMode == EPlayMode.INFINITY_MODE)
        {
            return GetInfiniteDifficultyData(level);
        }

        // The cast is not range-checked. An int with no matching enum member still builds a
        // descriptor, and Init's default case leaves all of its multipliers at 1.
        return this.GetDifficultyDataForPlaymode((EGameDificult)level, playMode);
    }

    private IDifficultData GetDifficultyDataForPlaymode(EGameDificult dif, EPlayMode playMode)
    {
        return new CDifficultData(dif, playMode);
    }

    /// <summary>
    /// Example: level 5 is below 12, so it becomes EPIC data reporting Level 5. Level 12 and above
    /// go to the linear formula. A negative level passes the check, and the array index then throws
    /// IndexOutOfRangeException.
    /// </summary>
    private IDifficultData GetInfiniteDifficultyData(int level)
    {
        if (level < m_startInfiniteDifficulties.Length)
        {
            return new CInfiniteDifficultDataAdapter(new CDifficultData(m_startInfiniteDifficulties[level],EPlayMode.INFINITY_MODE), level);
        }

        // Example: level 12 with offset 12 gives x = 12 + 1 - 12 = 1 in GetValueInLine, so basic
        // monster HP = 0.25 * 1 + 1.75 = 2.0.
        return new CInfiniteDifficultData(level, m_startInfiniteDifficulties.Length);
    }

    /// <summary>
    /// Fixed-difficulty descriptor. Every multiplier starts at 1 and EvilBonus at 500. Init
    /// overrides only the values its case sets, so anything a case leaves out keeps these defaults.
    /// </summary>
    private class CDifficultData : IDifficultData 
    {
        private EPlayMode m_playMode;

        private EGameDificult m_difficulty;

        private float m_monsterCountSpawnerMultiplier = 1;
        private float m_monsterCountIdleMultiplier = 1;
        
        private float m_monsterDamageMultiplier = 1;

        private float m_basicMonsterHpMultiplier = 1;
        private float m_specialsMonsterHpMultiplier = 1;
        private float m_eliteMonsterHpMultiplier = 1;
        private float m_bossMonsterHpMultiplier = 1;

        private float m_spawnerHpMultiplier = 1;

        private float m_dropHealthMultiplier = 1f;
        private float m_dropGoldMultiplier = 1f;
        private float m_dropSuperMultiplier = 1f;
        private float m_dropTicketsMultiplier = 1f;

        private float m_spellDamageMultiplier = 1;

        /// <summary>
        /// Kept at 500 by every difficulty whose case does not assign it: CASUAL, EPIC, SUICIDE and
        /// the ones that fall to default.
        /// </summary>
        private int m_evilBonus = 500;

        public CDifficultData(EGameDificult dif, EPlayMode playMode) {
            this.m_difficulty = dif;
            this.m_playMode = playMode;
            // Init must run after m_difficulty is assigned, because its switch reads that field.
            this.Init();
        }

        private void Init()
        {
            // HEROIC and DM_MODE_HARD have no case here. They reach default and keep every
            // multiplier at 1 and EvilBonus at 500.
            switch (m_difficulty)
            {
                case EGameDificult.CASUAL: // -- CASUAL -- Easiest difficulty 
                    BasicMonsterHpMultiplier = 0.5f;
                    MonsterCountSpawnerMultiplier = 0.75f;
                    MonsterDamageMultiplier = 0.3f;
                    SpawnerHpMultiplier = 0.5f;
                    SpecialsMonsterHpMultiplier = 0.4f;
                    EliteMonsterHpMultiplier = 0.5f;
                    BossMonsterHpMultiplier = 0.4f;
                    DropGoldMultiplier = 0.7f;
                    DropHealthMultiplier = 2f;
                    DropSuperMultiplier = 2f;
                    DropTicketsMultiplier = 1.5f;
                    break;

                case EGameDificult.DM_MODE_VERY_EASY:
                    // --DM_MODE_VERY_EASY-- 
                    EvilBonus = 1200;
                    MonsterDamageMultiplier = 0.05f;
                    BasicMonsterHpMultiplier = 0.5f;
                    SpecialsMonsterHpMultiplier = 0.4f;
                    EliteMonsterHpMultiplier = 0.4f;
                    BossMonsterHpMultiplier = 0.65f;
                    DropHealthMultiplier = 2f;
                    DropSuperMultiplier = 2f;
                    DropTicketsMultiplier = 1.5f;
                    SpellDamageMultiplier = 0.05f;
                    break;
                case EGameDificult.DM_MODE_EASY:
                    //--DM_MODE_EASY-- 
                    EvilBonus = 750;
                    SpecialsMonsterHpMultiplier = 0.75f;
                    MonsterDamageMultiplier = 0.25f;
                    EliteMonsterHpMultiplier = 0.75f;
                    BossMonsterHpMultiplier = 0.75f;
                    DropHealthMultiplier = 2f;
                    DropSuperMultiplier = 2f;
                    DropTicketsMultiplier = 1.5f;
                    SpellDamageMultiplier = 0.25f;
                    break;
                case EGameDificult.DM_MODE_NORMAL:
                    // --DM_MODE_NORMAL-- 
                    EvilBonus = 500;
                    MonsterCountSpawnerMultiplier = 0.7f;
                    MonsterCountIdleMultiplier = 0.7f;
                    MonsterDamageMultiplier = 0.5f;
                    SpecialsMonsterHpMultiplier = 1f;
                    EliteMonsterHpMultiplier = 1f;
                    BossMonsterHpMultiplier = 1f;
                    DropHealthMultiplier = 1f;
                    DropSuperMultiplier = 1f;
                    DropTicketsMultiplier = 1f;
                    SpellDamageMultiplier = 0.5f;
                    break;
                case EGameDificult.DM_MODE_VERY_HARD:
                     //--DM_MODE_VERY_HARD-- 
                    EvilBonus = 0;
                    MonsterCountSpawnerMultiplier = 1f;
                    MonsterCountIdleMultiplier = 1f;
                    MonsterDamageMultiplier = 1.5f;
                    SpawnerHpMultiplier = 1.5f;
                    SpecialsMonsterHpMultiplier = 1.7f;
                    EliteMonsterHpMultiplier = 1.7f;
                    BossMonsterHpMultiplier = 1.5f;
                    DropGoldMultiplier = 2f;
                    SpellDamageMultiplier = 1.35f;
                    break;
                // Unlike SUICIDE, EPIC leaves BasicMonsterHpMultiplier at 1 and raises only the
                // other HP values.
                case EGameDificult.EPIC:
                     //--EPIC-- second hardest
                     MonsterCountSpawnerMultiplier = 1.5f;
                     MonsterCountIdleMultiplier = 1.5f;
                     MonsterDamageMultiplier = 1.6f;
                     SpawnerHpMultiplier = 1.5f;
                     SpecialsMonsterHpMultiplier = 1.7f;
                     EliteMonsterHpMultiplier = 1.7f;
                     BossMonsterHpMultiplier = 1.5f;
                     DropGoldMultiplier = 2f;
                    break;
                case EGameDificult.SUICIDE:
                    //--SUICIDE-- hardest
                    BasicMonsterHpMultiplier = 1.75f;
                    MonsterCountSpawnerMultiplier = 1.5f;
                    MonsterCountIdleMultiplier = 1.5f;
                    MonsterDamageMultiplier = 1.8f;
                    SpawnerHpMultiplier = 2f;
                    SpecialsMonsterHpMultiplier = 2.5f;
                    EliteMonsterHpMultiplier = 2.0f;
                    BossMonsterHpMultiplier = 2f;
                    DropGoldMultiplier = 3f;
                    break;
                default:
                    break;
            }
        }
    
        #region IDifficultData implementation

        /// <summary>
        /// All four coin sizes share the gold multiplier and both health sizes share the health
        /// multiplier. Drop types not listed get a neutral 1.
        /// </summary>
        public float GetDificultDropMultiplier (EDropType type) {
            switch(type){
                case EDropType.SMALL_COIN:
                case EDropType.BIG_COIN:
                case EDropType.BIGGER_COIN:
                case EDropType.HUGE_COIN:
                    return m_dropGoldMultiplier;
                case EDropType.SMALL_HEALTH:
                case EDropType.BIG_HEALTH:
                    return m_dropHealthMultiplier;
                case EDropType.SUPER:
                    return m_dropSuperMultiplier;
                case EDropType.TICKET:
                    return m_dropTicketsMultiplier;
                default:
                    return 1;
            }
        }

        #endregion

        public override string ToString()
        {
            return m_difficulty.ToString();
        }
          
        /// <summary>
        /// In DM_MODE the enum value is shifted down by 4, so a DM difficulty whose value is 4
        /// reports 0. In other modes it equals Level.
        /// </summary>
        public int ZeroBasedLevel
        {
            get {
                switch ( m_playMode ) {
                case EPlayMode.DM_MODE:
                    return (int)m_difficulty - 4;
                default:
                    return (int)m_difficulty;
                }
            }
        }

        public float BasicMonsterHpMultiplier{
            get {
                return m_basicMonsterHpMultiplier;
            }

            set {
                m_basicMonsterHpMultiplier = value;
            }
        }

        public float BossMonsterHpMultiplier {
            get {
                return m_bossMonsterHpMultiplier;
            }
            set {
                m_bossMonsterHpMultiplier = value;
            }
        }

        /// <summary>
        /// Setting this does not re-run Init. The multipliers stay those of the constructor's
        /// difficulty, while ToString, Level, GetStartLifes and the description tag follow the new
        /// value.
        /// </summary>
        public EGameDificult Difficulty {
            get {
                return m_difficulty;
            }
            set {
                m_difficulty = value;
            }
        }

        /// <summary>
        /// The drop setters are write-only. Their values are read back only through
        /// GetDificultDropMultiplier.
        /// </summary>
        public float DropGoldMultiplier {
            set {
                m_dropGoldMultiplier = value;
            }
        }

        public float DropHealthMultiplier {
            set {
                m_dropHealthMultiplier = value;
            }
        }

        public float DropSuperMultiplier {
            set {
                m_dropSuperMultiplier = value;
            }
        }

        public float DropTicketsMultiplier {
            set {
                m_dropTicketsMultiplier = value;
            }
        }

        public float EliteMonsterHpMultiplier {
            get {
                return m_eliteMonsterHpMultiplier;
            }
            set {
                m_eliteMonsterHpMultiplier = value;
            }
        }

        public int EvilBonus {
            get {
                return m_evilBonus;
            }
            set {
                m_evilBonus = value;
            }
        }

        public float MonsterCountIdleMultiplier {
            get {
                return m_monsterCountIdleMultiplier;
            }
            set {
                m_monsterCountIdleMultiplier = value;
            }
        }

        public float MonsterCountSpawnerMultiplier {
            get {
                return m_monsterCountSpawnerMultiplier;
            }
            set {
                m_monsterCountSpawnerMultiplier = value;
            }
        }

        public float MonsterDamageMultiplier {
            get {
                return m_monsterDamageMultiplier;
            }
            set {
                m_monsterDamageMultiplier = value;
            }
        }

        public float SpawnerHpMultiplier {
            get {
                return m_spawnerHpMultiplier;
            }
            set {
                m_spawnerHpMultiplier = value;
            }
        }

        public float SpecialsMonsterHpMultiplier {
            get {
                return m_specialsMonsterHpMultiplier;
            }
            set {
                m_specialsMonsterHpMultiplier = value;
            }
        }

        public float SpellDamageMultiplier {
            get {
                return m_spellDamageMultiplier;
            }
            set {
                m_spellDamageMultiplier = value;
            }
        }

        /// <summary>
        /// Always the raw enum value, with no DM_MODE shift, unlike ZeroBasedLevel.
        /// </summary>
        public int Level
        {
            get {
                return (int)this.m_difficulty;
            }
        }

        public bool IsInfinity()
        {
            return false;
        }

        /// <summary>
        /// Picks a three-entry achievement array for the known playthroughs. Any other playthrough
        /// leaves it null.
        /// </summary>
        public void CheckPlaythruAchievCompletion(CProfileStatistics statistics, EPlayThru p_playthru) {
            EAchievements[] playthruAchievements = null;
            if (p_playthru == EPlayThru.ARCANE_KINGDOM) {
                playthruAchievements = new EAchievements[]{
                    EAchievements.K_ELDER_ABUSE,
                    EAchievements.K_HE_STILL_GOT_SOME_TRICKS_ON_HIM,
                    EAchievements.K_OLD_SCHOOLED
                };
            } else if (p_playthru == EPlayThru.CANNIBAL_KINGDOM) {
                playthruAchievements = new EAchievements[]{
                    EAchievements.K_DONT_STEP_ON_THE_GRASS,
                    EAchievements.K_HE_SAW_WE_CONQUERED,
                    EAchievements.K_KNOCK_ON_WOOD
                };
            }else if (p_playthru == EPlayThru.DMT) {
                playthruAchievements = new EAchievements[]{
                    EAchievements.K_DRUNKEN_HAZE,
                    EAchievements.K_BAR_FIGHT,
                    EAchievements.K_WATCH_THIS
                };
            }

            // The achievement arrays are indexed from Level - 1. Levels whose index falls outside
            // the array unlock nothing. When IsCompleted is false for this level, or
            // the playthrough has no array, nothing happens.
            int curLevel = this.Level - 1;
            // Example: Level 2 gives index 1, which unlocks the second entry once IsCompleted
            // reports the playthrough done at level 2. Because of the && order, IsCompleted is
            // queried only after the array and index checks pass.
            if (playthruAchievements != null && curLevel >= 0 && curLevel < playthruAchievements.Length && statistics.IsCompleted(p_playthru, this.Level)) {
                // achiev unlock
                CAchievement.GetAchievement(playthruAchievements[curLevel]).Unlock(false);
            }
        }

        /// <summary>
        /// Example: EPIC gives the tag "EPIC_Description".
        /// </summary>
        public string GetDescriptionTag()
        {
            return m_difficulty.ToString() + "_Description";
        }

        /// <summary>
        /// The map is rebuilt on every call. A difficulty that was not added, such as UNKNOWN,
        /// makes the indexer throw KeyNotFoundException.
        /// </summary>
        public int GetStartLifes()
        {
            Dictionary<EGameDificult, int> m_difficutlyToLifes = new Dictionary<EGameDificult, int>();
            m_difficutlyToLifes.Add(EGameDificult.CASUAL, 5);
            m_difficutlyToLifes.Add(EGameDificult.HEROIC, 3);
            m_difficutlyToLifes.Add(EGameDificult.EPIC, 2);
            m_difficutlyToLifes.Add(EGameDificult.SUICIDE, 1);

            m_difficutlyToLifes.Add(EGameDificult.DM_MODE_VERY_EASY, 5);
            m_difficutlyToLifes.Add(EGameDificult.DM_MODE_EASY, 4);
            m_difficutlyToLifes.Add(EGameDificult.DM_MODE_NORMAL, 3);
            m_difficutlyToLifes.Add(EGameDificult.DM_MODE_HARD, 2);
            m_difficutlyToLifes.Add(EGameDificult.DM_MODE_VERY_HARD, 1);

            return m_difficutlyToLifes[m_difficulty];
        }
    }

    /// <summary>
    /// Makes a fixed difficulty act as an infinity level. Multipliers, drops, lives, description
    /// and achievement checks are forwarded to the wrapped data, while IsInfinity, Level and
    /// ZeroBasedLevel come from the adapter. Only getters are exposed, so the wrapped values cannot
    /// be changed through it.
    /// </summary>
    private class CInfiniteDifficultDataAdapter : IDifficultData {

        private IDifficultData m_diff;
        private int m_level;

        public CInfiniteDifficultDataAdapter(IDifficultData defaultDifficulty, int level) {
            m_diff = defaultDifficulty;
            m_level = level;
        }

        public float GetDificultDropMultiplier (EDropType type) {
            return m_diff.GetDificultDropMultiplier(type);
        }

        public bool IsInfinity()
        {
            return true;
        }

        /// <summary>
        /// The wrapped data checks achievements with its own Level, which is its enum value, so the
        /// infinity level plays no part in which achievement is chosen.
        /// </summary>
        public void CheckPlaythruAchievCompletion(CProfileStatistics statistics, EPlayThru thru) {
            this.m_diff.CheckPlaythruAchievCompletion(statistics, thru);
        }

        public string GetDescriptionTag()
        {
            return m_diff.GetDescriptionTag();
        }

        public int GetStartLifes()
        {
            return m_diff.GetStartLifes();
        }

        public float BasicMonsterHpMultiplier
        {
            get { return m_diff.BasicMonsterHpMultiplier; }
        }

        public float BossMonsterHpMultiplier
        {
            get { return m_diff.BossMonsterHpMultiplier; }
        }

        public float EliteMonsterHpMultiplier
        {
            get { return m_diff.EliteMonsterHpMultiplier; }
        }

        public int EvilBonus
        {
            get { return m_diff.EvilBonus; }
        }

        public float MonsterCountIdleMultiplier
        {
            get { return m_diff.MonsterCountIdleMultiplier; }
        }

        public float MonsterCountSpawnerMultiplier
        {
            get { return m_diff.MonsterCountSpawnerMultiplier; }
        }

        public float MonsterDamageMultiplier
        {
            get { return m_diff.MonsterDamageMultiplier; }
        }

        public float SpawnerHpMultiplier
        {
            get { return m_diff.SpawnerHpMultiplier; }
        }

        public float SpecialsMonsterHpMultiplier
        {
            get { return m_diff.SpecialsMonsterHpMultiplier; }
        }

        public float SpellDamageMultiplier
        {
            get { return m_diff.SpellDamageMultiplier; }
        }

        public int Level
        {
            get { return m_level; }
        }

        /// <summary>
        /// Equals the infinity level unchanged. No DM_MODE shift applies here.
        /// </summary>
        public int ZeroBasedLevel
        {
            get {
                return m_level;
            }
        }

        /// <summary>
        /// Reports the wrapped difficulty's name, e.g. "HEROIC", not an infinity label.
        /// </summary>
        public override string ToString()
        {
            return m_diff.ToString();
        }
    }

    /// <summary>
    /// Computes each multiplier as a * x + b, where x = Level + 1 - offset, so x is 1 at the first
    /// level after the start table. At x = 0 (level 11, the last SUICIDE table entry) the HP, count
    /// and damage lines equal SUICIDE's fixed values, so the computed levels continue from the
    /// table.
    /// </summary>
    private class CInfiniteDifficultData : IDifficultData {

        private static float m_basicMonsterHpMultiplierA = 0.25f;
        private static float m_basicMonsterHpMultiplierB = 1.75f;

        private static float m_bossMonsterHpMultiplierA = 0.15f;
        private static float m_bossMonsterHpMultiplierB = 2;

        private static float m_specialsMonsterHpMultiplierA = 0.2f;
        private static float m_specialsMonsterHpMultiplierB = 2.5f;

        private static float m_eliteMonsterHpMultiplierA = 0.2f;
        private static float m_eliteMonsterHpMultiplierB = 2;

        /// <summary>
        /// An A of 0 keeps the value constant at B for every level. This holds for monster counts,
        /// damage and the health, super and ticket drops.
        /// </summary>
        private static float m_monsterCountSpawnerMultiplierA = 0;
        private static float m_monsterCountSpawnerMultiplierB = 1.5f;
        private static float m_monsterCountIdleMultiplierA = 0;
        private static float m_monsterCountIdleMultiplierB = 1.5f;

        private static float m_monsterDamageMultiplierA = 0;
        private static float m_monsterDamageMultiplierB = 1.8f;

        private static float m_spawnerHpMultiplierA = 0.25f;
        private static float m_spawnerHpMultiplierB = 2f;

        private static float m_dropHealthMultiplierA = 0f;
        private static float m_dropHealthMultiplierB = 1f;

        private static float m_dropGoldMultiplierA = 0f;
        private static float m_dropGoldMultiplierB = 3.5f;
        
        private static float m_dropSuperMultiplierA = 0f;
        private static float m_dropSuperMultiplierB = 1f;

        private static float m_dropTicketsMultiplierA = 0f;
        private static float m_dropTicketsMultiplierB = 1f;

        /// <summary>
        /// Example: Level 15 with offset 12 gives x = 4, so boss HP = 0.15 * 4 + 2 = 2.6.
        /// </summary>
        private float GetValueInLine(float a, float b) {
            return a * (this.Level + 1 - m_offset) + b ;
        }

        /// <summary>
        /// Set to the start table length by GetInfiniteDifficultyData.
        /// </summary>
        private float m_offset;

        public CInfiniteDifficultData(int level, int offset) {
            this.Level = level;
            m_offset = offset;
        }

        #region IDifficultData implementation

        public float BasicMonsterHpMultiplier {
            get {
                return GetValueInLine(m_basicMonsterHpMultiplierA, m_basicMonsterHpMultiplierB);
            }
        }

        public float BossMonsterHpMultiplier {
            get {
                return GetValueInLine(m_bossMonsterHpMultiplierA, m_bossMonsterHpMultiplierB);
            }
        }

        /// <summary>
        /// There is no matching enum member, so UNKNOWN is returned at every level.
        /// </summary>
        public EGameDificult Difficulty {
            get {
                return EGameDificult.UNKNOWN;
            }
        }

        public float EliteMonsterHpMultiplier {
            get {
                return GetValueInLine(m_eliteMonsterHpMultiplierA, m_eliteMonsterHpMultiplierB);
            }
        }

        /// <summary>
        /// There is no evil bonus at any computed infinity level.
        /// </summary>
        public int EvilBonus {
            get {
                return 0;
            }
        }

        public float MonsterCountIdleMultiplier {
            get {
                return GetValueInLine(m_monsterCountIdleMultiplierA, m_monsterCountIdleMultiplierB);
            }
        }

        public float MonsterCountSpawnerMultiplier {
            get {
                return GetValueInLine(m_monsterCountSpawnerMultiplierA, m_monsterCountSpawnerMultiplierB);
            }
        }

        public float MonsterDamageMultiplier {
            get {
                return GetValueInLine(m_monsterDamageMultiplierA, m_monsterDamageMultiplierB);
            }
        }

        public float SpawnerHpMultiplier {
            get {
                return GetValueInLine(m_spawnerHpMultiplierA, m_spawnerHpMultiplierB);
            }
        }

        public float SpecialsMonsterHpMultiplier {
            get {
                return GetValueInLine(m_specialsMonsterHpMultiplierA, m_specialsMonsterHpMultiplierB);
            }
        }

        /// <summary>
        /// Spell damage is not scaled and stays 1 at every level.
        /// </summary>
        public float SpellDamageMultiplier {
            get {
                return 1;
            }
        }

        /// <summary>
        /// Grouped the same way as the fixed difficulties, but each group's value comes from its
        /// line. Gold grows with level: x = 1 gives 3.5, because its A is 0.
        /// </summary>
        public float GetDificultDropMultiplier (EDropType type) {
            switch(type){
                case EDropType.SMALL_COIN:
                case EDropType.BIG_COIN:
                case EDropType.BIGGER_COIN:
                case EDropType.HUGE_COIN:
                    return GetValueInLine(m_dropGoldMultiplierA, m_dropGoldMultiplierB);
                case EDropType.SMALL_HEALTH:
                case EDropType.BIG_HEALTH:
                    return GetValueInLine(m_dropHealthMultiplierA, m_dropHealthMultiplierB);
                case EDropType.SUPER:
                    return GetValueInLine(m_dropSuperMultiplierA, m_dropSuperMultiplierB);
                case EDropType.TICKET:
                    return GetValueInLine(m_dropTicketsMultiplierA, m_dropTicketsMultiplierB);
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Assigned only by the constructor.
        /// </summary>
        public int Level {
            get;
            private set;
        }

        public override string ToString() {
            return "INFINITY_DIFFICULTY"; 
        }

        public bool IsInfinity() {
            return true;
        }

        /// <summary>
        /// Computed infinity levels never unlock playthrough achievements.
        /// </summary>
        public void CheckPlaythruAchievCompletion(CProfileStatistics statistics, EPlayThru thru) {
        }

        /// <summary>
        /// Always "INFINITY_DIFFICULTY_Description", because ToString is constant.
        /// </summary>
        public string GetDescriptionTag() {
            return this.ToString() + "_Description";
        }

        public int GetStartLifes() {
            //infinity gets always 3 lifes
            return 3;
        }

        public int ZeroBasedLevel {
            get {
                return Level;
            }
        }

        #endregion
    }
}
