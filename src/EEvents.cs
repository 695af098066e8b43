/// <summary>
/// Values are implicit and positional, so inserting or reordering entries shifts every later value.
/// Append new events at the end, and keep reserved and deprecated slots in place.
/// </summary>
public enum EEvents
{
	ON_START_MOVING,
	ON_STOP_MOVING,

	ON_ATTACK_ANIMATION,
	ON_START_ATTACKING,
	/// <summary>
	/// Reserved slot kept so later events keep their numeric values.
	/// </summary>
	XXX_RESERVED_1,		          /// don't attack now, we were hit while deploying 
	ON_END_ATTACK,		
	ON_DEPLOY_ATTACK,

	ON_NORMAL_HIT,
	/// <summary>
	/// Kept only to preserve the numbering of the entries after it.
	/// </summary>
	ON_SLOW_HIT_NOT_USED_ANYMORE,      /// slow the character
	ON_PUSH_HIT,		                 /// Do a push!!
	ON_STUN_HIT,
	ON_EXPLOSIVE_SHOT_HIT,
	ON_ICE_CUBE_HIT,					/// Turn into ice cube!
	/// <summary>
	/// Produced only by the damage calculator, never raised as a trigger.
	/// </summary>
	XXX_ON_DEATH_HIT_NONE_TRIGGER,	/// DON'T USE THIS TRIGGER (TO BE USED BY THE CALCULATOR ONLY)

	/// <summary>
	/// Sent for every hit, alongside the more specific hit events.
	/// </summary>
	ON_ANY_HIT,			/// delay all actions 
	ON_ORDINARY_HIT,	/// a non special attack or special attack that does not have an action associated was applied
	ON_LIGHT_HIT,
	ON_MEDIUM_HIT,
	ON_HEAVY_HIT,

	START_LIGHT_HIT_ANIMATION,	/// the character's could start light hit animation	
	START_HEAVY_HIT_ANIMATION,	/// the character's could start heavy hit animation
	HIT_ANIMATION_END,			/// character's hit animation sequence ended
	ON_HEAVY_HIT_END_ANIMATION,
	ON_ZERO_LIFE,

	ON_TIMED_DESTROY,	/// destroys the entity after entity's TimedDestroyTime is greater than entity's current time
	ON_DEATH_ANIMATION_END,

	ON_SHIELD_BREAKED,
	ON_SHIELD_BREAKED_END,
	ON_RAISE_SHIELD,
	ON_LOWER_SHIELD,

	ON_START_COOLDOWN_SKILL,
	ON_DEPLOY_COOLDOWN_SKILL,		//Same as deploy attack -> now <item> can attack
	ON_END_COOLDOWN_SKILL,
	ON_INTERRUPT_COOLDOWN_SKILL,
	ON_COOLDOWN_SKILL_ANIMATION,
	ON_COOLDOWN_SKILL_ANIMATION_END,
	ON_CHARGE_COOLDOWN_SKILL,
	ON_CHARGE_COOLDOWN_SKILL_ANIMATION_END,

	ON_START_SUPER_SKILL,
	ON_DEPLOY_SUPER_SKILL,			//Same as deploy attack -> now <item> can attack
	ON_END_SUPER_SKILL,
	ON_INTERRUPT_SUPER_SKILL,
	ON_SUPER_SKILL_ANIMATION,
	ON_SUPER_SKILL_ANIMATION_END,	
	ON_CHARGE_SUPER_SKILL,
	ON_CHARGE_SUPER_SKILL_ANIMATION_END,

	/// <summary>
	/// Raised when a skill's charge time completes, separate from the charge animation ending.
	/// </summary>
	COOLDOWN_SKILL_TIME_CHARGED,
	SUPER_SKILL_TIME_CHARGED,
	
	ON_STATUS_ENTER,
	ON_STATUS_EXIT,
	ON_HEALED,

	/// <summary>
	/// Direction matters here: the spawned entity sends this to its spawner.
	/// </summary>
	SPAWNER_SPAWN,				/// this event is send by the spawned ent to the spawner ent

	SPAWNER_BORN_START,			/// this event is send to one entity called spawning child entity
								/// when the spawner starts the spawn animation
	SPAWNER_BORN_END,			/// this event is send to one entity called spawning child entity
								/// when the spawner finishes the spawn animation

	ON_ROLLING,					/// ( STATE = ROLLING )
	ON_ROLL_END,
	ON_ROLL_INTERRUPT,
	HIT_TAKEN,
	SHIELD_HIT_TAKEN,
	INTERRUPT_ALL,
	
	ON_REVIVE,				/// morph into a living being
	RETRY_REVIVE,

	START_STEP,
	START_STEP_HEAVY,
	STOP_STEP,
	STOP_STEP_HEAVY,
	START_JUMP_ANIMATION,
	START_JUMP,				/// initate the jump for example via QuadraticMovement
	MIDDLE_JUMP,			/// middle of tha jump (for example through a QuadraticMovement)
	END_JUMP,				/// end of jump animation - do anythig else that the jump has to do e.g. activate an IK to adapt to sloped ground
	FINISH_JUMP,			/// Returns to normal "idle" state - like a landing gear of an airplane

	DRUMMER_START_RUSH,			/// used by drummer types to start his rush and end with his death animation
	DRUMMER_SECOND_DEATH,		/// drummer second death animation

	ON_SHIELD_HIT,

	SLOW_AREA_ACIVATED,
	SLOW_AREA_DEPLOY,
	SLOW_AREA_END,

	/// <summary>
	/// Deprecated but kept, because removing it would renumber every later event.
	/// </summary>
	ICE_CUBE_EXPLOSION_DEPRECATED,
	ICE_CUBE_TRAIL,
	ICE_CUBE_MELT,
	ICE_CUBE_DESTROY,
	PLAYER_ASSIGN,
	PLAYER_UNASSIGNED,

	INTERACTION_HIT,
	INTERACTION_LAST_HIT,
	KILLED_TARGET,
	CHANGE_LIFE,

	MIND_FLAYER_SHIELD_ACTIVATE,

	ON_KNOCKBACK_START,
	QUADRATIC_MOVEMENT_END,

	ON_GRAB_INTERRUPT,				/// (STATE = INTERRUPTIBLE)
	ON_GRAB_START,					/// (STATE = DEPLOY)
	ON_GRAB_DEPLOY,					/// (STATE = DEPLOY)
	ON_GRAB_END,					/// (STATE = END)

	ON_THROW_START,					/// (STATE = DEPLOY)
	ON_THROW_DEPLOY,				/// (STATE = DEPLOY / END)
	ON_THROW_END,					/// (STATE = END)

	GET_GRABBED,
	GET_THROWN,

	ON_PASSENGER_IN,
	ON_PASSENGER_OUT,
	RIDING_IN,
	RIDING_OUT,

	PHOENIX_START_FLIGHT,	/// Start of phoenix fly animation
	PHOENIX_STOP_FLIGHT,	/// End of phoenix fly animation
	PHOENIX_START_MORPH,	/// The main behavior start the egg morphing
	PHOENIX_END_MORPH,		/// The main behavior end the egg morphing
	PHOENIX_EGG_SPAWN,		/// Spawn the idle entity inside the egg (egg mesh)
	PHOENIX_JUMP_START,		/// Phoenix has reached its aimed position during its flight, must position itself by setting its start idle position from the flying position
	PHOENIX_JUMP_IMPACT,	/// Phoenix lands on the spawn position deploy the SPAWNER_ATTACK_REGION_ACTIVATE along with the animation

	BREEDER_DISAPPEAR,	/// points to breeder to go through disappearing process
	BREEDER_APPEAR,		/// used by breeder that is disappearing to deploy BREEDER_SPAWN event and float up during disappearing process
	BREEDER_SPAWN,		/// points to AISpawnable entity to spawn minions

	ON_WARRIOR_LIGHT_ATTACK,
	ON_WARRIOR_HEAVY_ATTACK,
	START_MIND_FLAYER_ATTACK,

	ON_SHIELD_BACK_LIGHT_HIT,			/// the character's could start light hit animation	
	ON_SHIELD_BACK_HEAVY_HIT,			/// the character's could start heavy hit animation

	IMP_TANK_WEAPON_DRAW,

	BARREL_WAKE_UP,

	START_ROGUE_MELEE_ATTACK,
	STOP_ROGUE_MELEE_ATTACK,
	START_ROGUE_BACKSTAB,
	ROGUE_BACKSTAB_HIT,

	ON_HERO_TIRED_START,
	ON_HERO_TIRED_END,

	OPEN_CHEST,				/// (STATE = REACT)

	DRAGON_BOSS_DASH_START,		/// start DashAttack
	DRAGON_BOSS_DASH_END,		/// end DashAttack

	DRAGON_BOSS_FRONTAL_ATTACK_START,	/// (STATE = DEPLOY)
	DRAGON_BOSS_FRONTAL_ATTACK_END,		/// (STATE = END)

	DRAGON_BOSS_BACK_ATTACK_START,	/// start BackAttack	(STATE = MISC)

	DRAGON_BOSS_FLY_ATTACK_BEGIN,		/// Prepare  (Status = FlyAttackToThePlace), (STATE = START)
	DRAGON_BOSS_FLY_ATTACK_FALL_BEGIN,	/// Prepare  to end flight (STATE = DEPLOY )
	DRAGON_BOSS_FLY_ATTACK_FALL_IMPACT,	/// Dragon reaches the ground
	
	DRAGON_BOSS_BREATH_ATTACK,				/// start BreathAttack
	DRAGON_BOSS_BREATH_ATTACK_END,			/// end BreathAttack

	DRAGON_BOSS_WING_ATTACK_START,			/// start WingAttack
	DRAGON_BOSS_WING_ATTACK_END,			/// end WingAttack

	DRAGON_BOSS_FAKE_DEATH_START,			/// (STATE = DEATH)
	DRAGON_BOSS_FAKE_DEATH_BACK,			/// (STATE = REACT)
	DRAGON_BOSS_LOCK_KILL_START,			/// (STATE = DEPLOY)
	DRAGON_BOSS_LOCK_KILL_END,				/// (STATE = END)
	DRAGON_BOSS_APPEAR,						/// (STATE = END)
	IMP_TANK_CHARGE_BEGIN,	
	IMP_TANK_CHARGE_INTERRUPT,

	START_RANGED_DRAGON_FLEE,		/// start FLEE	(STATE = MISC)
	STOP_RANGED_DRAGON_FLEE,		/// end FLEE	(STATE = MISC)

	MAGE_RAY_OF_AWESOME_RELEASE,
	MAGE_RAY_OF_AWESOME_BEGIN,
	MAGE_RAY_OF_AWESOME_END,

	ON_BOSS_HEAVY_HIT,

	END_OBJECT_THROW,
	END_OBJECT_RELEASE,
	SHEEP_TURRET_RELOAD,

	LOBBY_IDLE,
	ENEMY_SUMMON,

	MIND_FLAYER_CONFUSION_TRAIL_END,

	DRAGON_BOSS_FRONTAL_ATTACK_GROUND_HIT,
	DRAGON_BOSS_TAIL_STOMP_GROUND_HIT,

	ON_WARRIOR_SHOW_TAUNT_SHELL,		//(STATE = DEPLOY)
	ON_WARRIOR_HIDE_TAUNT_SHELL,		//(STATE = END)

	DRAGON_BOSS_TAIL_STOMP_START,
	DRAGON_BOSS_BACK_ATTACK_HIT,


	DRAGON_BOSS_LOCK_START,
	DRAGON_BOSS_LOCK_DEPLOY,
	DRAGON_BOSS_LOCK_HIT,

	MIND_FLAYER_RAY_START,
	MIND_FLAYER_RAY_DEPLOY,
	MIND_FLAYER_VORTEX_DEPLOY,

	FOOTSTEP,

	RANDOM_WALK_IDLE_START,
	RANDOM_WALK_IDLE_END,
	BRAIN_TOOL_COOLDOWN_REFRESH,
	HEALER_TOOL,
	DPS_ALERT,
	ON_TOWER_BREAK,

	DMM_VO_CANT_PLACE,
	DMM_VO_CLOSE_TO_BOSS,
	DMM_VO_ELITE_DOWN,
	DMM_VO_EVIL_50,
	DMM_VO_EVIL_85,
	DMM_VO_EVIL_100,
	DMM_VO_HEROES_LIVES_0,
	DMM_VO_HEROES_LIVES_1,
	DMM_VO_HEROES_LIVES_2,
	DMM_VO_HEROES_GOT_LIFE,
	DMM_VO_HEROES_REVIVED,
	DMM_VO_HERO_KILLED,
	DMM_VO_NOT_ENOUGH_MANA,
	DMM_VO_OUT_OF_CARDS,
	DMM_VO_OUT_OF_MANA,
	DMM_VO_SPELLS_AVAILABLE,
	ITEM_COLLECTED,
	START_BREEDER_DISAPPEAR,
	DM_POSSESSED_IN,
	DM_POSSESSED_OUT,

	MINOCOW_PUSH,
	ITEM_DESTROY,

	SWAP_POSITION,

	START_ENRAGE,
	END_ENRAGE,
	FLOOR_CHAIN_RELEASE,

	STRAIGHT_LINE_MOVE_END,

	ON_WARRIOR_LIGHT_ATTACK_DEPLOY,
	ON_WARRIOR_HEAVY_ATTACK_DEPLOY,

	CHANGE_SKILLS_SET,

	INTERRUPT_FLY,

	STRAIGHT_LINE_WALL_HIT,

	DM_POSSESSION_ABILITY_CAST,

	SYNERGY_OBJECT_EXPLODE,
	HIT_DODGED,

	SPECTRE_POSSESS_IN,
	SPECTRE_POSSESS_OUT,

	BANNER_ON_FLOOR_PLACED,
	BANNER_ON_PLAYER_HOLD,
	BANNER_CAST,
	
	
	SHADOWRUN_CAST,
	SHADOWRUN_TELEPORT_IN,
	SHADOWRUN_TELEPORT_OUT,
	SHADOWRUN_BACKSTAB,
	/// <summary>
	/// Deprecated slot; GET_RELEASED further down is a separate value.
	/// </summary>
	DEPRECATED_GET_RELEASED,
	ENTER_TURRET_MODE,
	EXIT_TURRET_MODE,

	ON_ROGUE_BOW_RELEASE,
	ON_ROGUE_BOW_MAX_POWER,
	ON_ROGUE_BOW_RELEASE_MAXIMUM,

	HIPPO_BERSERK_TELL,
	HIPPO_BERSERK_DASH,
	HIPPO_BERSERK_DASH_END,
	HIPPO_FLY_BEGIN,
	HIPPO_FLY_END,

	ON_MAGE_ORB_EXPLOSION,

	SAW_UP,
	SAW_DOWN,
	TRAP_ACTIVATED,

	CRATE_PICK_UP,

	ENTER_ENVIRONMENT,
	EXIT_ENVIRONMENT,
	GET_RELEASED,

	AXES_FRENZY,
	ENTER_BERSERK,

	PRE_PASSENGER_IN,
	PRE_PASSENGER_OUT,

	ON_ULTRA_LOG_SPAWN,

	WALL_TIER_CHANGED,

	PHOENIX_JUMP_INTERRUPT,


	START_RAISING_HERO,
	STOP_RAISING_HERO,

	PROJECTILE_BOUNCE_END,
	PROJECTILE_BOUNCE,

	HIPPO_START_COMBO,
	HIPPO_END_COMBO,

	TELEPORT_IN,
	TELEPORT_OUT,

	HERO_PASS_KILL_DOOR,

	RIDING_EJECTED,
	ON_SHEEP_TURRET_CHANGE_AMMO,

	SAW_WALL_START_MOVE,
	SAW_WALL_STOP_MOVE,
	SAW_WALL_HIT_PLAYER,

	TURN_INVISIBLE,
	TURN_VISIBLE,

	DMM_FORCE_UNPOSSESS,
	DMM_UNPOSSESS,
	DMM_POSSESSION,


	FROG_EXPLODE,

	//Spawner Events
	SPAWNER_ADD_BUFF,
	SPAWNER_MACHINEGUN_START,
	SPAWNER_TURRET_SHOOT,
	SPAWNER_TURRET_SHOOT_ON_SPECIFIC_POSITION,

	HEAL_PULSE_DEPLOY,
}
