/// <summary>
/// Describes one joinable game room: host, game mode, playthrough, difficulty, challenge count,
/// slot occupancy and privacy flags, with a version string set when the object is created.
/// </summary>
public class CRoomInfo
{
    public CRoomInfo()
    {
        this.GameVersion = "1.1.6567.0";
    }

    public bool IsFull()
    {
        // Uses >= so that a room is also full when occupancy exceeds the limit; a new room with
        // both counts at 0 already reports full.
        return m_fullSlots >= m_maxSlots;
    }

    private string m_hostName;

    public string HostName
    {
        get { return m_hostName; }
        set { m_hostName = value; }
    }

    public string GameVersion { get; set; }

    private EPlayMode m_gameMode;

    public EPlayMode GameMode
    {
        get { return m_gameMode; }
        set { m_gameMode = value; }
    }

    public IDifficultData GetDifficultData()
    {
        // Resolves difficulty details from the stored mode and level, so both must be set before
        // this is useful.
        return CDifficultySettings.GetInstance().GetDifficultyData(m_gameMode, m_difficultyLevel);
    }

    private EPlayThru m_playThru;

    public EPlayThru PlayThru
    {
        get { return m_playThru; }
        set { m_playThru = value; }
    }

    private int m_difficultyLevel;

    public int DifficultyLevel
    {
        get { return m_difficultyLevel; }
        set { m_difficultyLevel = value; }
    }

    private int m_challenges;

    public int Challenges
    {
        get { return m_challenges; }
        set { m_challenges = value; }
    }

    private int m_fullSlots;

    public int FullSlots
    {
        get { return m_fullSlots; }
        set { m_fullSlots = value; }
    }

    private int m_maxSlots;

    public int MaxSlots
    {
        get { return m_maxSlots; }
        set { m_maxSlots = value; }
    }

    public bool IsPrivate { get; set; }


    public bool IsInGamePlay { get; set; }
}
