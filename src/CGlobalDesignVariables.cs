/*
 * Holds the game's tuning values in one static class. Most are compile-time constants for combat,
 * possession, throwing, level population, UI timing and evil-point rewards; the rest are resource
 * folder paths, editor brush colors and a per-weapon-type gold cost table. Other code reads these
 * members directly, and nothing here computes with them beyond string concatenation for the font
 * paths and the color channel divisions. K_MAX_ROLLS_BEFORE_TIRED is the one writable value. The
 * static constructor registers a level-load handler that puts it back to 9 on each back-end level
 * load, so a runtime change to it lasts only until the next load.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The class is static, so it is never instantiated. The compiler inlines const members into every
/// reader, so a changed const value reaches another assembly only after that assembly is rebuilt.
/// The static and static readonly members are read at run time instead.
/// </summary>
public static class CGlobalDesignVariables {
    public const float K_FIND_TARGET_AREA = 300;
    public const float K_TARGET_OFFSET = 2f;
    public const float K_SEPARATION_DISTANCE = 16f;// Sum of the radius of two characters.
    /// <summary>
    /// This is static but neither const nor readonly, so any code can change it at runtime. The
    /// static constructor writes 9 again on every back-end level load, so changing the default
    /// means editing both this initializer and that handler.
    /// </summary>
    public static int K_MAX_ROLLS_BEFORE_TIRED = 9;
    public const int K_AGGRO_MAX_BONUS = 10000;

    public const string K_TAG_ERROR                                                     = "TAG_ERROR";

    //Mash
    public const float K_MASHING_MAX_TIME                                               = 0.25f; //me de tiempo de dar 3 mashes
    /// <summary>
    /// This is stored as a float although it holds a whole count of 3, so integer hit counts
    /// compared against it are promoted to float.
    /// </summary>
    public const float K_MASHING_MIN_HITS                                               = 3f;

    /// <summary>
    /// The start count of 3 sits one below the cap of 4.
    /// </summary>
    public const int   K_SUPER_CHARGE_CAP                                               = 4;
    public const int   K_TICKETS_CAP                                                    = 5;
    public const int   K_START_SUPER_COUNT                                              = 3;

    //player item grabbing
    public const float K_PICK_TIME_AFTER_DROP                                           = 0.2f;

    //player icon for 
    public const float K_PLAYER_LIFE_BAR_BLIKING                                        = 0.25f;

    //Regen
    public const float K_REGEN_THRESHOLD = 0.275f;
    public const int K_REGEN_PER_SECONDS = 10;

    //Metrics!
    public const float K_DPS_SAMPLE_SECONDS                                             = 20f;
    
    //possession
    public const float K_POSSESS_MOVE_SPEED                                             = 10f;
    public const float K_POSSESS_DAMAGE_MULTIPLIER                                      = 2.2f;
    public const float K_SPECIAL_RESISTANCE                                             = 0.2f;
    public const float K_BOSS_DAZE_MOVE_SPEED_REDUCTION                                 = 0.3f;
    public const float K_BOSS_DAZE_DURATION                                             = 1;
    public const float K_BOUNTY_OFF_DELAY                                               = 15f;
    public const float K_GLOBAL_COOLDOWN_AFTER_POSSESSION                               = 4f;

    /// <summary>
    /// The three possess-ability cooldowns differ (5, 8 and 6). Blink has its own range of 8, while
    /// heal and freeze both use 15. K_DM_HEAL_POWER is the only int among these values.
    /// </summary>
    public const float K_DM_POSSESS_BLINK_COOLDOWN                                      = 5f;
    public const float K_DM_POSSESS_HEAL_COOLDOWN                                       = 8f;
    public const float K_DM_POSSESS_FREZEE_COOLDOWN                                     = 6f;
    
    public const float K_DM_BLINK_RANGE                                                 = 8f;
    
    public const float K_DM_HEAL_RANGE                                                  = 15f;
    public const int   K_DM_HEAL_POWER                                                  = 200;
    
    public const float K_DM_FREEZE_RANGE                                                = 15f;
    public const float K_DM_FREEZE_DURATION                                             = 2f;

    //ressurrect / coop
    public const float K_AFTER_REVIVE_INVINCIBLE_TIME                                   = 3f;
    public const float K_RAISE_PLAYER_TIME                                              = 4.2f;
    public const float K_RESS_TIME                                                      = 12f;
    
    public const float K_PLAYER_HELP_REVIVE_LIFE_THRESHOLD                              = 0.5f;

    //death
    public const float K_KILL_DOOR_TELEPORT                                             = 100f;

    //tooltips
    public const float K_TOOLTIP_LEAVE_DISTANCE                                         = 8f;

    //item sell
    public const float K_ITEM_SELL_COST_MULTIPLIER                                      = 0.3f;
    
    //fpath names
    public const string K_PATH_EQUIP                                                    = "Equipments";
    /// <summary>
    /// Each resource path below is a full literal rather than built from K_PATH_EQUIP, so renaming
    /// that folder constant does not move them. The enchant folders nest under Equipments/Enchants,
    /// and the class-specific ones sit one level further down, under Class.
    /// </summary>
    public const string K_PATH_WEAPON_RESOURCE                                          = "Equipments/Weapons";
    public const string K_PATH_SUPER_RESOURCE                                           = "Equipments/Supers";
    public const string K_PATH_ARMOR_RESOURCE                                           = "Equipments/Armor";
    public const string K_PATH_HELMET_RESOURCE                                          = "Equipments/Helmet";
    public const string K_PATH_ARMOR_ENCHANTS_RESOURCE                                  = "Equipments/Enchants/Armor";
    public const string K_PATH_WEAPON_ENCHANTS_RESOURCE                                 = "Equipments/Enchants/Weapon";
    public const string K_PATH_ROGUE_SPECIFIC_ENCHANTS_RESOURCE                         = "Equipments/Enchants/Class/Rogue";
    public const string K_PATH_MAGE_SPECIFIC_ENCHANTS_RESOURCE                          = "Equipments/Enchants/Class/Mage";
    public const string K_PATH_WARRIOR_SPECIFIC_ENCHANTS_RESOURCE                       = "Equipments/Enchants/Class/Warrior";
    public const string K_PATH_DM_POSSESS_ABILITIES_RESOURCE                            = "Equipments/DM/PossessAbilities";
    public const string K_PATH_DM_TRAIT_RESOURCE                                        = "Equipments/DM/Trait";
    public const string K_PATH_DM_COMMANDER_RESOURCE                                    = "Equipments/DM/Commander";
    /// <summary>
    /// The cards folder sits under DMMode rather than under Equipments, unlike the other DM paths
    /// above.
    /// </summary>
    public const string K_PATH_DM_CARDS_RESOURCE                                        = "DMMode/Cards";

    //sfx
    public const string K_PATH_SFX                                                      = "SFX";
    /// <summary>
    /// This is written out in full rather than as K_PATH_SFX plus a suffix, so it keeps pointing at
    /// SFX/VO even if K_PATH_SFX changes.
    /// </summary>
    public const string K_PATH_VOICES                                                   = "SFX/VO";

    /// <summary>
    /// The trailing slash lets the font constants below be built by plain concatenation.
    /// </summary>
    public const string K_FONTS_PATH = "Fonts/";
    /// <summary>
    /// Concatenation of const strings is folded at compile time, giving Fonts/BD_Cartoon_Shout here
    /// and Fonts/LondonBetween below. Changing K_FONTS_PATH changes both.
    /// </summary>
    public const string K_FONT_CARTOON = K_FONTS_PATH + "BD_Cartoon_Shout";
    public const string K_FONT_LONDON = K_FONTS_PATH + "LondonBetween";

    //INTERACTABLES
    public const float K_INTERACT_RADIUS                                        = 6f;
    public const float K_INTERACTABLE_MAX_DIF_ANGLE                                     = 20f; //angulo maximo que se desv缝an los personajes para adelantarse al target.
    public const float K_GRAB_DELAY                                                     = 0.5f;//pasados 0.5seg del intento de pickup se puede volver a intentar.
    

    //THROW
    public const float K_THROW_ROGUE_FORCE_ADJUSTMENT_TYPE1_MIN                         = 42000f;
    public const float K_THROW_ROGUE_FORCE_ADJUSTMENT_TYPE1_MAX                         = 46000f;
    public const float K_THROW_ROGUE_FORCE_ADJUSTMENT_TYPE2_MIN                         = 45000f;
    public const float K_THROW_ROGUE_FORCE_ADJUSTMENT_TYPE2_MAX                         = 60000f;
    public const float K_THROW_ROGUE_FORCE_ADJUSTMENT_TYPE3_MIN                         = 60000f;
    public const float K_THROW_ROGUE_FORCE_ADJUSTMENT_TYPE3_MAX                         = 75000f;

    public const float K_THROW_MAGE_FORCE_ADJUSTMENT_TYPE1_MIN                          = 42000f;
    public const float K_THROW_MAGE_FORCE_ADJUSTMENT_TYPE1_MAX                          = 46000f;
    public const float K_THROW_MAGE_FORCE_ADJUSTMENT_TYPE2_MIN                          = 45000f;
    public const float K_THROW_MAGE_FORCE_ADJUSTMENT_TYPE2_MAX                          = 60000f;
    public const float K_THROW_MAGE_FORCE_ADJUSTMENT_TYPE3_MIN                          = 60000f;
    public const float K_THROW_MAGE_FORCE_ADJUSTMENT_TYPE3_MAX                          = 75000f;

    public const float K_THROW_WARRIOR_FORCE_ADJUSTMENT_TYPE1_MIN                       = 42000f;
    public const float K_THROW_WARRIOR_FORCE_ADJUSTMENT_TYPE1_MAX                       = 46000f;
    public const float K_THROW_WARRIOR_FORCE_ADJUSTMENT_TYPE2_MIN                       = 45000f;
    public const float K_THROW_WARRIOR_FORCE_ADJUSTMENT_TYPE2_MAX                       = 60000f;
    public const float K_THROW_WARRIOR_FORCE_ADJUSTMENT_TYPE3_MIN                       = 60000f;
    public const float K_THROW_WARRIOR_FORCE_ADJUSTMENT_TYPE3_MAX                       = 75000f;

    public const float K_THROW_TORQUE_ADJUSTMENT                                        = 1000f;

    /// <summary>
    /// Height adjustments rise in rogue, mage, warrior order within TYPE1 (0.2, 0.3, 0.45) and
    /// within TYPE2 (1.4, 1.6, 1.8). In TYPE3 only the rogue value rises, to 2.1, while the mage
    /// and warrior values repeat their TYPE2 values of 1.6 and 1.8.
    /// </summary>
    public const float K_THROW_ROGUE_HEIGHT_ADJUSTMENT_TYPE1                            = 0.2f;
    public const float K_THROW_MAGE_HEIGHT_ADJUSTMENT_TYPE1                             = 0.3f;
    public const float K_THROW_WARRIOR_HEIGHT_ADJUSTMENT_TYPE1                          = 0.45f;

    public const float K_THROW_ROGUE_HEIGHT_ADJUSTMENT_TYPE2                            = 1.4f;
    public const float K_THROW_MAGE_HEIGHT_ADJUSTMENT_TYPE2                             = 1.6f;
    public const float K_THROW_WARRIOR_HEIGHT_ADJUSTMENT_TYPE2                          = 1.8f;

    public const float K_THROW_ROGUE_HEIGHT_ADJUSTMENT_TYPE3                            = 2.1f;
    public const float K_THROW_MAGE_HEIGHT_ADJUSTMENT_TYPE3                             = 1.6f;
    public const float K_THROW_WARRIOR_HEIGHT_ADJUSTMENT_TYPE3                          = 1.8f;

    public const float K_THROW_MAX_CHARGE_TIME                                          = 0.3f;

    //arrows target selection
    public const float K_QUADRATIC_TARGET_THRESHOLD                                     = 0.1f;

    //Shield Knockback
    public const float K_SHIELD_PROTECTION_ANGLE                                        = 90f;

    //bow autoaim
    public const float K_MAX_AUTO_AIM_ANGLE                                             = 20f;

    //sleeping
    public const float K_AFK_TIME                                                       = 15;

    //joy mesh parameters

    public const float K_JOY_THRESHOLD                                                  = 0.4f;
    public const float K_JOY_MESH_DELAY                                                 = 0.3f;

    //roll parameters
    public const float K_SAFE_ROLL_INTERVAL                                             = 1.5f;
    public const float K_TIRED_DURATION                                                 = 1.5f;
    public const float K_TIRED_SLOW_POWER                                               = 0.5f;

    //Dark Master
    public const float K_DMMODE_DAMAGE_EVIL_MULTIPLIER                                  = 0.15f;
    public const float K_DMMODE_DEATH_EVIL_VALUE                                        = 18f;

    //test
    public const float K_MAX_DISTANCE_FROM_PLAYER                                       = 30f;
    /// <summary>
    /// Out of combat both distance limits are tighter. The maximum drops from 30 to 12 and the
    /// close-enough distance from 12 to 6, so the in-combat close-enough value equals the
    /// out-of-combat maximum.
    /// </summary>
    public const float K_CLOSE_ENOUGH_DISTANCE_FROM_PLAYER                              = 12f;
    public const float K_MAX_DISTANCE_FROM_PLAYER_OUT_OF_COMBAT                         = 12f;
    public const float K_CLOSE_ENOUGH_DISTANCE_FROM_PLAYER_OUT_OF_COMBAT                = 6f;
    public const float K_IN_COMBAT_RADIUS                                               = 40f;
    public const int K_BOT_MAX_ROLLS                                                    = 2;
    public const float K_BOT_ROLL_RECOVERY_COOLDOWN                                     = 4f;

    //drop items
    public const float K_DROP_MAX_LEAN_ANGLE                                            = 9f;
    public const float K_DROP_PARABOLIC_RADIUS                                          = 5f;
    public const float K_DROP_PARABOLIC_ANGLE                                           = 50f;
    public const float K_DROP_PARABOLIC_GRAVITY                                         = 25f;

    //map brushes
    public static readonly Color K_LEVEL_BRUSH_COLOR    = new Color( 0f, 1f, 1f, 73f/255f );
    public static readonly Color K_BARREL_BRUSH_COLOR   = new Color( 179f/255f, 132f/255f, 3f/255f, 150f/255f );
    public static readonly Color K_CHEST_BRUSH_COLOR    = new Color( 0f, 1f, 20f/255f, 150f/255f );
    public static readonly Color K_SPAWNER_BRUSH_COLOR  = new Color( 1f, 0f, 0f, 150f/255f );
    public static readonly Color K_IDLE_BRUSH_COLOR     = new Color( 45f/255f, 0f, 1f, 150f/255f );
    public static readonly Color K_SPECIAL_BRUSH_COLOR  = new Color( 0f, 147f/255f, 3f/255f, 150f/255f );

    
    
    //helpers

    public const int K_IDLE_SMALL_MONSTER_COUNT_MIN                                     = 3;
    public const int K_IDLE_SMALL_MONSTER_VALUE_MIN                                     = 20;
    public const int K_IDLE_SMALL_MONSTER_VALUE_MAX                                     = 35;

    public const int K_IDLE_MEDIUM_MONSTER_COUNT_MIN                                    = 4;
    public const int K_IDLE_MEDIUM_MONSTER_VALUE_MIN                                    = 35;
    public const int K_IDLE_MEDIUM_MONSTER_VALUE_MAX                                    = 50;

    public const int K_IDLE_BIG_MONSTER_COUNT_MIN                                       = 5;
    public const int K_IDLE_BIG_MONSTER_VALUE_MIN                                       = 40;
    public const int K_IDLE_BIG_MONTER_VALUE_MAX                                        = 60;

    public const int K_IDLE_LOWKEY_MONSTER_COUNT_MIN                                    = 2;
    public const int K_IDLE_LOWKEY_MONSTER_VALUE_MIN                                    = 15;
    public const int K_IDLE_LOWKEY_MONTER_VALUE_MAX                                     = 20;

    public const int K_IDLE_HIGHKEY_MONSTER_COUNT_MIN                                   = 5;
    public const int K_IDLE_HIGHKEY_MONSTER_VALUE_MIN                                   = 40;
    public const int K_IDLE_HIGHKEY_MONTER_VALUE_MAX                                    = 60;

    /// <summary>
    /// Spawner counts are min/max pairs. Small and lowkey are both fixed at 0 to 0, and highkey
    /// allows 2 to 3, the largest range of the five.
    /// </summary>
    public const int K_IDLE_SMALL_SPAWNER_COUNT_MIN                                     = 0;
    public const int K_IDLE_SMALL_SPAWNER_COUNT_MAX                                     = 0;

    public const int K_IDLE_MEDIUM_SPAWNER_COUNT_MIN                                    = 0;
    public const int K_IDLE_MEDIUM_SPAWNER_COUNT_MAX                                    = 1;

    public const int K_IDLE_BIG_SPAWNER_COUNT_MIN                                       = 1;
    public const int K_IDLE_BIG_SPAWNER_COUNT_MAX                                       = 2;

    public const int K_IDLE_LOWKEY_SPAWNER_COUNT_MIN                                    = 0;
    public const int K_IDLE_LOWKEY_SPAWNER_COUNT_MAX                                    = 0;

    public const int K_IDLE_HIGHKEY_SPAWNER_COUNT_MIN                                   = 2;
    public const int K_IDLE_HIGHKEY_SPAWNER_COUNT_MAX                                   = 3;

   //barrels percentages
    public const int K_IDLE_SMALL_BARREL_COUNT_MIN                                       = 2;
    public const int K_IDLE_SMALL_BARREL_COUNT_MAX                                       = 3;
    public const int K_IDLE_SMALL_BARREL_GROUPS_MAX                                      = 1;
    public const float K_IDLE_SMALL_BARREL_PERCENTAGE                                   = 0.5f;

    public const int K_IDLE_MEDIUM_BARREL_COUNT_MIN                                     = 3;
    public const int K_IDLE_MEDIUM_BARREL_COUNT_MAX                                     = 5;
    public const int K_IDLE_MEDIUM_BARREL_GROUPS_MAX                                    = 2;
    public const float K_IDLE_MEDIUM_BARREL_PERCENTAGE                                  = 0.5f;

    public const int K_IDLE_BIG_BARREL_COUNT_MIN                                        = 3;
    public const int K_IDLE_BIG_BARREL_COUNT_MAX                                        = 5;
    public const int K_IDLE_BIG_BARREL_GROUPS_MAX                                       = 2;
    public const float K_IDLE_BIG_BARREL_PERCENTAGE                                     = 0.75f;

    public const int K_IDLE_LOWKEY_BARREL_COUNT_MIN                                     = 3;
    public const int K_IDLE_LOWKEY_BARREL_COUNT_MAX                                     = 5;
    public const int K_IDLE_LOWKEY_BARREL_GROUPS_MAX                                    = 2;
    public const float K_IDLE_LOWKEY_BARREL_PERCENTAGE                                  = 1.0f;


    public const int K_IDLE_HIGHKEY_BARREL_COUNT_MIN                                    = 0;
    public const int K_IDLE_HIGHKEY_BARREL_COUNT_MAX                                    = 0;
    public const int K_IDLE_HIGHKEY_BARREL_GROUPS_MAX                                   = 0;
    public const float K_IDLE_HIGHKEY_BARREL_PERCENTAGE                                 = 0f;


    //barrels extra chance for the avengers
    public const float K_AVENGER_BARRELS_PERCENTAGE                                  = 0f;
    public const int K_AVENGER_BARRELS_MIN                                           = 1;
    public const int K_AVENGER_BARRELS_MAX                                           = 2;

    //sheep
    public const float K_IDLE_SMALL_SHEEP_CHANCE                                        = 0.20f;
    public const float K_IDLE_MEDIUM_SHEEP_CHANCE                                       = 0.25f;
    public const float K_IDLE_BIG_SHEEP_CHANCE                                          = 0.35f;
    public const float K_IDLE_LOWKEY_SHEEP_CHANCE                                       = 1f;
    public const float K_IDLE_HIGHKEY_SHEEP_CHANCE                                      = 0.25f;

    public const int K_IDLE_SMALL_SHEEP_COUNT_MIN                                        = 1;
    public const int K_IDLE_SMALL_SHEEP_COUNT_MAX                                        = 2;

    public const int K_IDLE_MEDIUM_SHEEP_COUNT_MIN                                       = 2;
    public const int K_IDLE_MEDIUM_SHEEP_COUNT_MAX                                       = 3;

    public const int K_IDLE_BIG_SHEEP_COUNT_MIN                                          = 2;
    public const int K_IDLE_BIG_SHEEP_COUNT_MAX                                          = 3;

    public const int K_IDLE_LOWKEY_SHEEP_COUNT_MIN                                       = 1;
    public const int K_IDLE_LOWKEY_SHEEP_COUNT_MAX                                       = 2;

    public const int K_IDLE_HIGHKEY_SHEEP_COUNT_MIN                                      = 2;
    public const int K_IDLE_HIGHKEY_SHEEP_COUNT_MAX                                      = 3;

    //ui
    public const float K_UI_SCREEN_FADE_TIME                                            = 0.1f;
    public const float K_UI_SPLASH_FADE_TIME                                            = 3f;
    public const float K_UI_SPLASH_SHOW_TIME                                            = 0.5f;

    /// <summary>
    /// 2880 divided by 1620 is 1.777…, the 16:9 ratio.
    /// </summary>
    public const float K_UI_HEAD_PLAYER_SCALE_X_BASE                                    = 2880f;
    public const float K_UI_HEAD_PLAYER_SCALE_Y_BASE                                    = 1620f;

    public const float K_UI_HEAD_PLAYER_LEVEL_UP_FADE_IN_TIME                           = 0.5f;
    /// <summary>
    /// The three level-up times sum to 1 (0.5 + 0 + 0.5).
    /// </summary>
    public const float K_UI_HEAD_PLAYER_LEVEL_UP_STAY_TIME                              = 0f;
    public const float K_UI_HEAD_PLAYER_LEVEL_UP_FADE_OUT_TIME                          = 0.5f;

    //DM
    public const float K_DM_HOLY_SHIT_BACK_RATE                                         = 0.3f;// percentage of evil points taken when you get holy shitted.
    public const float K_TIME_AFTER_DM_BOSS_DEATH                                       = 16f;

    //debug
    public const bool K_DRAW_BRUSH_GIZMOS_SELECTED                                      = true;// draws levels and spawners bounding boxes
    //rogue
    public const float K_ROGUE_BACKSTAB_MAGE_MELEE_DISTANCE                             = 2.5f;
    public const float K_ROGUE_BACKSTAB_RANGED_DRAGON_DISTANCE                          = 3.5f;
    public const float K_ROGUE_BACKSTAB_IMP_TANK_DISTANCE                               = 3.5f;
    public const float K_ROGUE_BACKSTAB_SKELETON_ARCHER_DISTANCE                        = 2.7f;
    public const float K_ROGUE_BACKSTAB_BERSERK_DISTANCE                                = 4.2f;
    public const float K_ROGUE_BACKSTAB_TROLL_DISTANCE                                  = 3.9f;
    public const float K_ROGUE_BACKSTAB_VALKYRE_DISTANCE                                = 5.5f;
    public const float K_ROGUE_BACKSTAB_DUCK_DISTANCE                                   = 3.9f;
    public const float K_ROGUE_BACKSTAB_HUGE_DUCK_DISTANCE                              = 4.5f;
    public const float K_ROGUE_BACKSTAB_GNOLL_DISTANCE                                  = 3.2f;
    public const float K_ROGUE_BACKSTAB_GNOLL_COMMANDER_DISTANCE                        = 5f;
    public const float K_ROGUE_BACKSTAB_SPECTER_DISTANCE                                = 3.5f;
    public const float K_ROGUE_BACKSTAB_YETI_DISTANCE                                   = 4f;

    //beyonder spell
    public const float K_HORDE_DISTANCE                                                 = 60f;
    public const float K_HORDE_SPEED                                                    = 20f;
    public const float K_AFTER_WIPE_TIME                                                = 5.5f; // time since your last death until the game resumes and all enemies are removed.

    //lobby
    public static readonly Dictionary< EWeaponTypes, int > K_SUBCLASS_GOLD_COST         = new Dictionary< EWeaponTypes, int >(){
                                                                                                                            { EWeaponTypes.BOW,                 1500},
                                                                                                                            { EWeaponTypes.DAGGERS,             0},
                                                                                                                            { EWeaponTypes.MATCHLOCK,           750},
                                                                                                                            
                                                                                                                            { EWeaponTypes.ELETRIC_MAGIC,       1500},
                                                                                                                            { EWeaponTypes.FIRE_MAGIC,          0},
                                                                                                                            { EWeaponTypes.ICE_MAGIC,           750},
                                                                                                                            
                                                                                                                            { EWeaponTypes.SWORD_SHIELD,        1500},
                                                                                                                            { EWeaponTypes.TWO_HANDED,          0},
                                                                                                                            { EWeaponTypes.LANCE,               750},
                                                                                                                        };


    //warrior
    public const float K_WARRIOR_SHIELD_KNOCKBACK_EXTRA_DAMAGE                          = 4.5f;

    //scoreboard
    public const float K_TIME_FROM_SCOREBOARD_TO_LOAD_LEVEL                             = 10f; // defines how much time does it take from finishing a level to auto-playing the next one.

    //boss
    public const float K_HIGH_STAKES_FACTOR                                             = 3f;// boss gives this times more evil points when hes losing
    public const int K_X_FACTOR_POWER                                                   = 12;

    //hydra
    public const float K_SHMUP_MULTIPLIER                                               = 10f;

    //dm mod maker
    public const int K_SUPER_SPAWNER_LIFE_BOOST                                         = 250;
    public const float K_SUPER_SPAWNER_TIMER_REDUCTION                                  = 10f;

    public const float K_SUPER_CHEST_CHANCE                                             = 0.10f;
    public const float K_ENEMY_WEAPON_LIFE_TIME                                         = 7f;


    public const float K_FIND_TARGET_DISTANCE_FAR                                       = 50f;

    //BOT NEW BEHAVIOUR
    public const float K_HERO_LOW_LIFE_THRESHOLD                                        = 0.4f;

    //LEVEL
    public const float K_KILL_DOOR_ANNOUCEMENT_COOLDOWN                                 = 5;

    //FORMATIONS
    public const float K_FORMATION_BASE_DISTANCE                                        = 5;
    
    //points per action
    public const float K_EVIL_POINTS_KILL_DOOR                                          = 1f / 3f;
    public const float K_EVIL_POINTS_PER_DAMAGE                                         = 0.00033333f;
    public const float K_EVIL_POINTS_PER_DOWNED                                         = 1f / 75f;
    public const float K_EVIL_POINTS_PER_KILL                                           = 0.033333f;
    public const float K_EVIL_POINTS_DAMAGE_POSSESSED_MULTIPLIER                        = 1.5f;

    //SCOREBOARD
    public const float K_FINISH_LEVEL_DELAY                                             = 3f;

    //DARK MASTER
    public const int K_DM_STAR_MAESTRO_THRESHOLD_1                                      = 5;
    public const int K_DM_STAR_MAESTRO_THRESHOLD_2                                      = 15;
    public const int K_DM_STAR_MAESTRO_THRESHOLD_3                                      = 50;

    public const int K_DM_STAR_HERO_THRESHOLD_1                                         = 5;
    public const int K_DM_STAR_HERO_THRESHOLD_2                                         = 15;
    public const int K_DM_STAR_HERO_THRESHOLD_3                                         = 50;

    //TUTORIAL
    public const float K_DM_SPAWNER_MANA_GENERATOR_INCREASE_PERCENT                     = 0.55f;

    /// <summary>
    /// C# runs this once, before the first use of any non-const static member, such as the roll
    /// count, a brush color or the gold table. Reading only const members never triggers it,
    /// because consts are inlined, so until then the level-load handler is not registered. The
    /// handler ignores the level name and resets K_MAX_ROLLS_BEFORE_TIRED to the same 9 used by its
    /// initializer.
    /// </summary>
    static CGlobalDesignVariables()
    {
        BackEndEvents.OnBackEndLevelLoaded.Register( ( string lvl ) =>
        {
            K_MAX_ROLLS_BEFORE_TIRED = 9;
        } );
    }
}
