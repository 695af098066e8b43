/*
 * Stores a profile's loadouts for one weapon subclass. Each loadout keeps a subclass, a last-used
 * build and three colours, exposed as float arrays for serialization. Building from a subclass
 * fills every slot with the subclass's initial build. The stored index falls back to 0 when out of
 * range, so CurrentLoadout indexes slot 0 instead.
 */
using UnityEngine;
using Newtonsoft.Json;

public class CProfileLoadoutCollection
{
    /// <summary>
    /// With a value of 1, every collection built from a subclass holds exactly one loadout.
    /// </summary>
    private static int MAX_LOADOUTS = 1;

    private EWeaponTypes m_subClass;
    private CLoadout[] m_loadouts;
    private int m_lastLoadoutUsed;

    /// <summary>
    /// Leaves the loadout array null, so Loadouts must be assigned before Count, LastLoadoutUsed or
    /// CurrentLoadout is read.
    /// </summary>
    public CProfileLoadoutCollection() { }
    public CProfileLoadoutCollection(CCharacterSubClass subClass)
        : this()
    {
        this.m_subClass = subClass.WeaponType;
        m_loadouts = new CLoadout[MAX_LOADOUTS];

        for (int i = 0; i < m_loadouts.Length; i++)
        {
            if (m_loadouts[i] == null)
            {
                m_loadouts[i] = new CLoadout(subClass.WeaponType, subClass.InitialBuilt());
            }
        }
    }

    public EWeaponTypes SubClass
    {
        get
        {
            return this.m_subClass;
        }
        set
        {
            this.m_subClass = value;
        }
    }

    public CLoadout[] Loadouts
    {
        get
        {
            return this.m_loadouts;
        }
        set
        {
            this.m_loadouts = value;
        }
    }

    public int LastLoadoutUsed
    {
        get
        {
            // The setter stores any value unchecked, and the range check happens here. With one
            // loadout, a stored 5 or -1 both read as 0.
            if (m_lastLoadoutUsed >= 0 && m_lastLoadoutUsed < this.m_loadouts.Length)
            {
                return this.m_lastLoadoutUsed;
            }
            return 0;
        }
        set
        {
            this.m_lastLoadoutUsed = value;
        }
    }

    public int Count
    {
        get
        {
            return this.m_loadouts.Length;
        }
    }

    public CLoadout CurrentLoadout
    {
        get
        {
            return this.m_loadouts[LastLoadoutUsed];
        }
    }
}

public class CLoadout
{
    private CCharacterBuildDefinition m_lastUsedBuild;
    private EWeaponTypes m_subClass;
    private Color m_mainColor;
    private Color m_secondaryColor;
    private Color m_detailColor;

    /// <summary>
    /// Chains to the parameterless constructor, which leaves all three colours at default
    /// (0,0,0,0).
    /// </summary>
    public CLoadout(EWeaponTypes subClass, CCharacterBuildDefinition lastUsedBuild) : this()
    {
        m_subClass = subClass;
        this.m_lastUsedBuild = lastUsedBuild;
    }

    public CLoadout() { }

    public EWeaponTypes SubClass
    {
        get
        {
            return this.m_subClass;
        }
    }

    /// <summary>
    /// The array order is r, g, b, a. The setter reads indices 0 to 3, so a shorter array throws
    /// IndexOutOfRangeException.
    /// </summary>
    public float[] Serialize_MainColor
    {
        get
        {
            return new float[]
            {
                 m_mainColor.r,
                 m_mainColor.g,
                 m_mainColor.b,
                 m_mainColor.a
            };
        }
        set
        {
            this.m_mainColor = new Color(value[0], value[1], value[2], value[3]);
        }
    }

    public float[] Serialize_SecondaryColor
    {
        get
        {
            return new float[]
            {
                 m_secondaryColor.r,
                 m_secondaryColor.g,
                 m_secondaryColor.b,
                 m_secondaryColor.a
            };
        }
        set
        {
            this.m_secondaryColor = new Color(value[0], value[1], value[2], value[3]);
        }
    }

    public float[] Serialize_DetailColor
    {
        get
        {
            return new float[]
            {
                 m_detailColor.r,
                 m_detailColor.g,
                 m_detailColor.b,
                 m_detailColor.a
            };
        }
        set
        {
            this.m_detailColor = new Color(value[0], value[1], value[2], value[3]);
        }
    }

    public CCharacterBuildDefinition LastSettedBuild
    {
        get
        {
            // A null build, such as after parameterless construction, is resolved lazily to the
            // subclass's initial build and then cached.
            if (m_lastUsedBuild == null)
            {
                m_lastUsedBuild = CCharacterSubClass.GetSubClass(this.m_subClass).InitialBuilt();
            }

            return m_lastUsedBuild;
        }
        set
        {
            m_lastUsedBuild = value;
        }
    }
}
