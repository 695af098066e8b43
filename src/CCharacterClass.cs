/*
 * Models three character classes as singletons that are created on first use, each owning three
 * subclasses keyed by weapon type. The first read of Mage, Warrior or Rogue runs that class's
 * constructor, which builds its subclasses and registers each in the class's dictionary. Each
 * subclass constructor reads its gold cost from the design table. GetSubClass routes a weapon type
 * to its class and then to that class's indexer, while GetCharClass maps a class enum to its
 * singleton. Each subclass's InitialBuilt puts together a starting build from item IDs through the
 * item controller.
 */
using System.Collections.Generic;
using UnityEngine;



/// <summary>
/// Base for a weapon-type subclass that knows its owning class, its gold cost and how to build its
/// starting equipment.
/// </summary>
public abstract class CCharacterSubClass
{
    /// <summary>
    /// The constructor always replaces the 3000 initializer with the design table's value for the
    /// weapon type.
    /// </summary>
    private int m_goldCost = 3000;

    /// <summary>
    /// Stores the weapon type and parent, then indexes the gold cost table by the weapon type
    /// passed in.
    /// </summary>
    protected CCharacterSubClass(CCharacterClass parent, EWeaponTypes weaponType)
    {
        WeaponType = weaponType;
        Parent = parent;

        m_goldCost = CGlobalDesignVariables.K_SUBCLASS_GOLD_COST[weaponType];
    }

    //--------------------------------------------------------------
    public static CCharacterSubClass GetSubClass(EWeaponTypes weaponType)
    {
        // Routes by weapon family. For example, BOW goes to Rogue, whose indexer returns the
        // CArcher registered under BOW, and reading the property creates that singleton if it
        // doesn't exist yet.
        switch (weaponType)
        {
            case EWeaponTypes.FIRE_MAGIC:
            case EWeaponTypes.ICE_MAGIC:
            case EWeaponTypes.ELETRIC_MAGIC:
                return CCharacterClass.Mage[weaponType];

            case EWeaponTypes.DAGGERS:
            case EWeaponTypes.MATCHLOCK:
            case EWeaponTypes.BOW:
                return CCharacterClass.Rogue[weaponType];

            case EWeaponTypes.SWORD_SHIELD:
            case EWeaponTypes.TWO_HANDED:
            case EWeaponTypes.LANCE:
                return CCharacterClass.Warrior[weaponType];

            // Any weapon type other than the nine listed falls back to the fire mage subclass.
            default:
                return CCharacterClass.Mage.Fire;
        }
    }

    /// <summary>
    /// Every override here builds a new definition on each call and sets its class before equipping
    /// items by ID.
    /// </summary>
    public abstract CCharacterBuildDefinition InitialBuilt();

    //--------------------------------------------------
    public EWeaponTypes WeaponType { get; private set; }
    /// <summary>
    /// The class instance that built this subclass, passed in as this from CMage, CWarrior or
    /// CRogue.
    /// </summary>
    public CCharacterClass Parent { get; private set; }
    public int GoldCost { get { return m_goldCost; } }
}
//------------------------------------------------------------------------------
public abstract class CCharacterClass
{
    /// <summary>
    /// Backing fields for the singletons; each stays null until its property is first read.
    /// </summary>
    private static CMage m_mageInstance;
    private static CWarrior m_warriorInstance;
    private static CRogue m_rogueInstance;

    /// <summary>
    /// The subclass used by default: Fire for mages, TwoHanded for warriors and Daggers for rogues.
    /// </summary>
    public abstract CCharacterSubClass Default { get; }
    /// <summary>
    /// The field initializer runs before the derived constructor body, so AddSubClass can fill this
    /// dictionary from there.
    /// </summary>
    private Dictionary<EWeaponTypes, CCharacterSubClass> m_subClasses = new Dictionary<EWeaponTypes, CCharacterSubClass>();

    /// <summary>
    /// Protected, so only derived classes can construct an instance.
    /// </summary>
    protected CCharacterClass() { }

    /// <summary>
    /// Creates CMage on the first read and returns that same instance on every later read; Warrior
    /// and Rogue below work the same way.
    /// </summary>
    public static CMage Mage
    {
        get
        {
            if (m_mageInstance == null) m_mageInstance = new CMage();
            return m_mageInstance;
        }
    }

    public static CWarrior Warrior
    {
        get
        {
            if (m_warriorInstance == null) m_warriorInstance = new CWarrior();
            return m_warriorInstance;
        }
    }

    public static CRogue Rogue
    {
        get
        {
            if (m_rogueInstance == null) m_rogueInstance = new CRogue();
            return m_rogueInstance;
        }
    }

    /// <summary>
    /// MAGE and ROGUE map directly. WARRIOR and any other value share the default label and return
    /// the Warrior singleton.
    /// </summary>
    public static CCharacterClass GetCharClass(ECharacterClass characterClass)
    {
        switch (characterClass)
        {
            case ECharacterClass.MAGE:
                return Mage;

            case ECharacterClass.ROGUE:
                return Rogue;

            default:
            case ECharacterClass.WARRIOR:
                return Warrior;
        }
    }

    /// <summary>
    /// Dictionary.Add throws ArgumentException if a weapon type is registered twice, so each class
    /// must add distinct types.
    /// </summary>
    protected void AddSubClass(CCharacterSubClass subClass)
    {
        m_subClasses.Add(subClass.WeaponType, subClass);
    }

    /// <summary>
    /// Throws KeyNotFoundException for a weapon type this class didn't register, such as
    /// Mage[EWeaponTypes.BOW]. GetSubClass avoids this by picking the class first.
    /// </summary>
    public CCharacterSubClass this[EWeaponTypes type]
    {
        get { return m_subClasses[type]; }
    }
    //--------------------------------------------------------------------------
    public class CMage : CCharacterClass
    {
        /// <summary>
        /// Each property is assigned before AddSubClass reads its WeaponType, and all three are set
        /// before Default can be read.
        /// </summary>
        public CMage()
        {
            Fire = new CFireMage(this);
            AddSubClass(Fire);

            Ice = new CIceMage(this);
            AddSubClass(Ice);

            Electric = new CElectricMage(this);
            AddSubClass(Electric);
        }

        public override CCharacterSubClass Default { get { return Fire; } }

        public CCharacterSubClass Fire { get; private set; }
        public CCharacterSubClass Ice { get; private set; }
        public CCharacterSubClass Electric { get; private set; }

        private class CFireMage : CCharacterSubClass
        {
            public CFireMage(CCharacterClass parent) : base(parent, EWeaponTypes.FIRE_MAGIC) { }

            /// <summary>
            /// Mage starting set: the class is set to MAGE, then the fire weapon, armor, helmet and
            /// heal item are equipped by ID, in that order.
            /// </summary>
            public override CCharacterBuildDefinition InitialBuilt()
            {
                CCharacterBuildDefinition initialBuild = new CCharacterBuildDefinition();
                CItemController itemController = CItemController.GetInstance();

                initialBuild.CharacterClass = ECharacterClass.MAGE;
                initialBuild.EquipItem(itemController.GetItemDescription("M_WEAPON_FR_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("M_ARMOR_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("M_Helmet_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("MAGE_HEAL"));

                return initialBuild;
            }
        }

        private class CIceMage : CCharacterSubClass
        {
            public CIceMage(CCharacterClass parent) : base(parent, EWeaponTypes.ICE_MAGIC) { }

            /// <summary>
            /// Same as the fire mage build except for the weapon ID.
            /// </summary>
            public override CCharacterBuildDefinition InitialBuilt()
            {
                CCharacterBuildDefinition initialBuild = new CCharacterBuildDefinition();
                CItemController itemController = CItemController.GetInstance();

                initialBuild.CharacterClass = ECharacterClass.MAGE;
                initialBuild.EquipItem(itemController.GetItemDescription("M_WEAPON_IC_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("M_ARMOR_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("M_Helmet_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("MAGE_HEAL"));

                return initialBuild;
            }
        }

        private class CElectricMage : CCharacterSubClass
        {
            public CElectricMage(CCharacterClass parent) : base(parent, EWeaponTypes.ELETRIC_MAGIC) { }

            /// <summary>
            /// Same as the fire mage build except for the weapon ID.
            /// </summary>
            public override CCharacterBuildDefinition InitialBuilt()
            {
                CCharacterBuildDefinition initialBuild = new CCharacterBuildDefinition();
                CItemController itemController = CItemController.GetInstance();

                initialBuild.CharacterClass = ECharacterClass.MAGE;
                initialBuild.EquipItem(itemController.GetItemDescription("M_WEAPON_EL_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("M_ARMOR_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("M_Helmet_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("MAGE_HEAL"));

                return initialBuild;
            }
        }
    }
    //--------------------------------------------------------------------------
    public class CWarrior : CCharacterClass
    {
        /// <summary>
        /// Registers sword and shield, two-handed and lance subclasses under their weapon types,
        /// setting each property first.
        /// </summary>
        public CWarrior()
        {
            SwordAndShield = new CSwordAndShield(this);
            AddSubClass(SwordAndShield);

            TwoHanded = new CTwoHanded(this);
            AddSubClass(TwoHanded);

            Lancer = new CLancer(this);
            AddSubClass(Lancer);
        }

        public override CCharacterSubClass Default { get { return TwoHanded; } }

        public CCharacterSubClass SwordAndShield { get; private set; }
        public CCharacterSubClass TwoHanded { get; private set; }
        public CCharacterSubClass Lancer { get; private set; }

        private class CSwordAndShield : CCharacterSubClass
        {
            public CSwordAndShield(CCharacterClass parent) : base(parent, EWeaponTypes.SWORD_SHIELD) { }

            /// <summary>
            /// Warrior starting set: the class is set to WARRIOR, then weapon, armor, helmet and
            /// taunt item are equipped by ID, in that order.
            /// </summary>
            public override CCharacterBuildDefinition InitialBuilt()
            {
                CCharacterBuildDefinition initialBuild = new CCharacterBuildDefinition();
                CItemController itemController = CItemController.GetInstance();

                initialBuild.CharacterClass = ECharacterClass.WARRIOR;
                initialBuild.EquipItem(itemController.GetItemDescription("W_WEAPON_WS_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("W_ARMOR_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("W_Helmet_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("WARRIOR_TAUNT"));

                return initialBuild;
            }
        }

        private class CTwoHanded : CCharacterSubClass
        {
            public CTwoHanded(CCharacterClass parent) : base(parent, EWeaponTypes.TWO_HANDED) { }

            /// <summary>
            /// Same as the sword and shield build except for the weapon ID.
            /// </summary>
            public override CCharacterBuildDefinition InitialBuilt()
            {
                CCharacterBuildDefinition initialBuild = new CCharacterBuildDefinition();
                CItemController itemController = CItemController.GetInstance();

                initialBuild.CharacterClass = ECharacterClass.WARRIOR;
                initialBuild.EquipItem(itemController.GetItemDescription("W_WEAPON_TH_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("W_ARMOR_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("W_Helmet_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("WARRIOR_TAUNT"));

                return initialBuild;
            }
        }

        private class CLancer : CCharacterSubClass
        {
            public CLancer(CCharacterClass parent) : base(parent, EWeaponTypes.LANCE) { }

            /// <summary>
            /// Same as the sword and shield build except for the weapon ID.
            /// </summary>
            public override CCharacterBuildDefinition InitialBuilt()
            {
                CCharacterBuildDefinition initialBuild = new CCharacterBuildDefinition();
                CItemController itemController = CItemController.GetInstance();

                initialBuild.CharacterClass = ECharacterClass.WARRIOR;
                initialBuild.EquipItem(itemController.GetItemDescription("W_WEAPON_LC_08"));
                initialBuild.EquipItem(itemController.GetItemDescription("W_ARMOR_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("W_Helmet_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("WARRIOR_TAUNT"));

                return initialBuild;
            }
        }
    }
    //--------------------------------------------------------------------------
    public class CRogue : CCharacterClass
    {
        /// <summary>
        /// Registers the daggers, gunner and archer subclasses under DAGGERS, MATCHLOCK and BOW.
        /// </summary>
        public CRogue()
        {
            Daggers = new CDaggers(this);
            AddSubClass(Daggers);

            Gunner = new CGunner(this);
            AddSubClass(Gunner);

            Archer = new CArcher(this);
            AddSubClass(Archer);
        }

        public override CCharacterSubClass Default { get { return Daggers; } }

        public CCharacterSubClass Daggers { get; private set; }
        public CCharacterSubClass Gunner { get; private set; }
        public CCharacterSubClass Archer { get; private set; }

        private class CDaggers : CCharacterSubClass
        {
            public CDaggers(CCharacterClass parent) : base(parent, EWeaponTypes.DAGGERS) { }

            /// <summary>
            /// Rogue starting set: the class is set to ROGUE, then weapon, armor, helmet and bomb
            /// item are equipped by ID, in that order.
            /// </summary>
            public override CCharacterBuildDefinition InitialBuilt()
            {
                CCharacterBuildDefinition initialBuild = new CCharacterBuildDefinition();
                CItemController itemController = CItemController.GetInstance();

                initialBuild.CharacterClass = ECharacterClass.ROGUE;
                initialBuild.EquipItem(itemController.GetItemDescription("R_WEAPON_DG_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("R_ARMOR_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("R_Helmet_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("ROGUE_BOMB"));

                return initialBuild;
            }
        }

        private class CGunner : CCharacterSubClass
        {
            public CGunner(CCharacterClass parent) : base(parent, EWeaponTypes.MATCHLOCK) { }

            /// <summary>
            /// Same as the daggers build except for the weapon ID.
            /// </summary>
            public override CCharacterBuildDefinition InitialBuilt()
            {
                CCharacterBuildDefinition initialBuild = new CCharacterBuildDefinition();
                CItemController itemController = CItemController.GetInstance();

                initialBuild.CharacterClass = ECharacterClass.ROGUE; 
                initialBuild.EquipItem(itemController.GetItemDescription("R_WEAPON_GN_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("R_ARMOR_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("R_Helmet_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("ROGUE_BOMB"));

                return initialBuild;
            }
        }

        private class CArcher : CCharacterSubClass
        {
            public CArcher(CCharacterClass parent) : base(parent, EWeaponTypes.BOW) { }

            /// <summary>
            /// Same as the daggers build except for the weapon ID.
            /// </summary>
            public override CCharacterBuildDefinition InitialBuilt()
            {
                CCharacterBuildDefinition initialBuild = new CCharacterBuildDefinition();
                CItemController itemController = CItemController.GetInstance();

                initialBuild.CharacterClass = ECharacterClass.ROGUE;
                initialBuild.EquipItem(itemController.GetItemDescription("R_WEAPON_AC_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("R_ARMOR_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("R_Helmet_01"));
                initialBuild.EquipItem(itemController.GetItemDescription("ROGUE_BOMB"));

                return initialBuild;
            }
        }
    }
}
