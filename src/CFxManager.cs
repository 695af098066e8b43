/*
 * Plays pooled visual and sound effects, either by resource path or by a slot name tied to an
 * effect engine's type, and can mirror them to other network peers. A single registered scene
 * instance backs the static StaticPlay helpers. Play and PlayLink resolve a prefab through
 * GetEffectPool, which loads it once from Resources and caches one CFxPackPool per path string,
 * then spawn and start a CFxOffset. Slot playback first maps the engine's type chain and the slot
 * to a CFxLink, read from a JSON text asset by LoadFxLinks. Networked modes either send an RPC
 * whose handler replays the effect with LocalOnly, or hand the effect to a network-instantiated
 * surrogate. When BackEndEvents.OnLoadingScreenLoaded fires, ClearCache tears down all pools and
 * the active effect objects and unloads unused assets.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;

/// <summary>
/// Derives from CCriticalComponent, which is also the type at which GetFxLink stops walking an
/// engine's base classes. Its private RPC handlers carry the CriticalRPC attribute and are called
/// by name through CNetwork.Call.
/// </summary>
public class CFxManager : CCriticalComponent
{
	/// <summary>
	/// When any of these path keys reaches Play, it only produces an effect if GetEffectPool finds
	/// a prefab under a Resources folder at "Fxs/" plus the value, or at the value itself.
	/// </summary>
	public const string K_GLOBAL_BURN               = "Global/Burn";
    public const string K_GLOBAL_ICE			    = "Global/Ice";
    public const string K_GLOBAL_INVINCIBLE  	    = "Global/Invincible";
	public const string K_GLOBAL_STUN               = "Global/Stun";

    /// <summary>
    /// Holds the same path as K_ROGUE_EXPLOSIVE_SHOT_FUSE. Pools are keyed by the exact string, so
    /// once loaded, both names share one CFxPackPool.
    /// </summary>
    public const string K_GLOBAL_FUSE_SOUND         = "Players/Rogue/CSExplosiveShotFuse";
    
    public const string K_GLOBAL_HORDE_WARNING      = "Music/HordeWarning";

    public const string K_DM_CARD_DRAW              = "DMMode/DrawCard";
    public const string K_DM_CARD_REFILL            = "DMMode/DrawRefill";
    public const string K_DM_CARD_CLICK             = "DMMode/CardClick";

    //General Players
    public const string K_GENERALPLAYERS_RESS       = "Players/General/Ress";
    public const string K_GENERALPLAYERS_PLAYERHEALED = "Players/General/Player Healed";
    /// <summary>
    /// This value and the other HitTaken/, CriticalDeaths/ and Collision/ keys end with a slash.
    /// Play uses the string it receives verbatim as both the pool key and the resource path, so the
    /// full name of a prefab inside that folder has to be supplied.
    /// </summary>
    public const string K_GENERALPLAYERS_HIT_TAKEN 	= "Players/General/HitTaken/";
    public const string K_GENERALPLAYERS_LEVEL_UP 	= "Players/General/LevelUp";

    //Warrior
    public const string K_WARRIOR_PUSH              = "Players/Warrior/CSPush";
    public const string K_WARRIOR_GROUND_SLAM       = "Players/Warrior/CSGroundSlam";
    public const string K_WARRIOR_CHARGE_RELEASE    = "Players/Warrior/SSChargeRelease";
    public const string K_WARRIOR_TAUNT             = "Players/Warrior/SSTaunt";
    public const string K_WARRIOR_BLOCK_LIGHT 		= "Players/Warrior/BlockLightHit";
    public const string K_WARRIOR_BLOCK_HEAVY 		= "Players/Warrior/BlockHeavyHit";
    public const string K_WARRIOR_BLOCK_BREAK 		= "Players/Warrior/BlockBreak";
    public const string K_WARRIOR_SS_ATTACK 		= "Players/Warrior/WSAttack";
    public const string K_WARRIOR_TH_ATTACK 		= "Players/Warrior/THAttack";
    public const string K_WARRIOR_TH_CRITICAL 		= "Players/Warrior/THCritical";
    public const string K_WARRIOR_DEATH 			= "Players/Warrior/Death";
    public const string K_WARRIOR_ROLL_BEGIN  		= "Players/Warrior/Evade";
    public const string K_WARRIOR_HIT_TAKEN   		= "Players/Warrior/HitTaken";
    public const string K_WARRIOR_CONFUSION   		= "Players/Warrior/State/Confusion";
    public const string K_WARRIOR_LOW_HEALTH  		= "Players/Warrior/LowHealth";
    public const string K_WARRIOR_TIRED       	  	= "Players/Warrior/Tired";
    public const string K_WARRIOR_KNOCKDOWN   		= "Players/Warrior/Knockdown";
    public const string K_WARRIOR_SELECTED   		= "Players/Warrior/Selected";
    public const string K_WARRIOR_THROW   	        = "Players/Warrior/Throw";
    public const string K_WARRIOR_VO                = "Players/Warrior/VO";

    //Rogue
    public const string K_ROGUE_BOMB_EXPLOSION      = "Players/Rogue/SSBombExplosion";
    public const string K_ROGUE_BOMB_FUSE           = "Players/Rogue/SSBombFuse";
    public const string K_ROGUE_BOMB_RELEASE        = "Players/Rogue/SSBombRelease";
    public const string K_ROGUE_BLINK_DECOY_START   = "Players/Rogue/SSBlinkDecoyStart";
    public const string K_ROGUE_BLINK_DECOY_END     = "Players/Rogue/SSBlinkDecoyEnd";
    public const string K_ROGUE_EXPLOSIVE_SHOT_RELEASE     = "Players/Rogue/CSExplosiveShotRelease";
    public const string K_ROGUE_EXPLOSIVE_SHOT_EXPLOSION = "Players/Rogue/CSExplosiveShotExplosion";
    public const string K_ROGUE_EXPLOSIVE_SHOT_FUSE = "Players/Rogue/CSExplosiveShotFuse";
    public const string K_ROGUE_BACKSTAB_START      = "Players/Rogue/BackstabStart";
    public const string K_ROGUE_BACKSTAB_HIT        = "Players/Rogue/BackstabHit";
	public const string K_ROGUE_POWER_THROW_RELEASE = "Players/Rogue/CSPowerThrowRelease";
    public const string K_ROGUE_CONFUSION           = "Players/Rogue/State/Confusion";
    public const string K_ROGUE_DG_ATTACK           = "Players/Rogue/DGAttack";
    public const string K_ROGUE_MA_ATTACK           = "Players/Rogue/MAAttack";
    public const string K_ROGUE_DG_HIT              = "Players/Rogue/DGHit";
    public const string K_ROGUE_MA_HIT              = "Players/Rogue/MAHit";
    public const string K_ROGUE_DEATH               = "Players/Rogue/Death";
    public const string K_ROGUE_ROLL_BEGIN  	    = "Players/Rogue/Evade";
    public const string K_ROGUE_THROW   	        = "Players/Rogue/Throw";
    public const string K_ROGUE_TIRED      	        = "Players/Rogue/Tired";
    public const string K_ROGUE_HIT_TAKEN   	    = "Players/Rogue/HitTaken";
    public const string K_ROGUE_LOW_HEALTH  	    = "Players/Rogue/LowHealth";
    public const string K_ROGUE_KNOCKDOWN   	    = "Players/Rogue/Knockdown";
    public const string K_ROGUE_SELECTED   		    = "Players/Rogue/Selected";
	public const string K_ROGUE_VO 				    = "Players/Rogue/VO";
    public const string K_ROGUE_DECOY_HIT_TAKEN     = "Players/Rogue/DummyDoll/HitTaken";
    public const string K_ROGUE_DECOY_SPAWN         = "Players/Rogue/DummyDoll/Spawn";
    public const string K_ROGUE_DECOY_DEATH         = "Players/Rogue/DummyDoll/Death";
    public const string K_ROGUE_DECOY_VANISH        = "Players/Rogue/DummyDoll/Vanish";
    
    //Mage
    public const string K_MAGE_ICE_ATTACK           = "Players/Mage/MIAttackRelease";
	public const string K_MAGE_FIRE_ATTACK 		    = "Players/Mage/MFAttackRelease";
	public const string K_MAGE_ICE_ATTACK_HIT 	    = "Players/Mage/MIAttackHit";
	public const string K_MAGE_FIRE_ATTACK_HIT 	    = "Players/Mage/MFAttackHit";
	public const string K_MAGE_ICE_WALL_RELEASE 	= "Players/Mage/CSIceWallRelease";
	public const string K_MAGE_ICE_WALL_HIT 	    = "Players/Mage/CSIceWallHit";
    public const string K_MAGE_FIRE_WALL_RELEASE 	= "Players/Mage/CSFireWallRelease";
    public const string K_MAGE_FIRE_WALL_HIT 	    = "Players/Mage/CSFireWallHit";
    public const string K_MAGE_FIRE_WALL_END 	    = "Players/Mage/CSFireWallEnd";
	public const string K_MAGE_HEAL_RELEASE 	    = "Players/Mage/SSHealRelease";
	public const string K_MAGE_HEAL_RELEASE_REVIVE 	= "Players/Mage/SSHealReviveRelease";
	public const string K_MAGE_ARCANE_LINK_END 	    = "Players/Mage/SSArcaneLinkEnd";
	public const string K_MAGE_ARCANE_LINK_RELEASE 	= "Players/Mage/SSArcaneLinkRelease";
	public const string K_MAGE_ARCANE_LINK_LOOP 	= "Players/Mage/SSArcaneLinkLoop";
	public const string K_MAGE_ARCANE_LINK_HIT 		= "Players/Mage/SSArcaneLinkHit";
	public const string K_MAGE_CONFUSION  		    = "Players/Mage/State/Confusion";
	public const string K_MAGE_SPLASH_HIT 	    	= "Players/Mage/SplashHit";
	public const string K_MAGE_ROLL_BEGIN 	    	= "Players/Mage/Evade";
	public const string K_MAGE_DEATH 	        	= "Players/Mage/Death";
	public const string K_MAGE_THROW 	        	= "Players/Mage/Throw";
	public const string K_MAGE_HIT_TAKEN 	        = "Players/Mage/HitTaken";
	public const string K_MAGE_LOW_HEALTH 	        = "Players/Mage/LowHealth";
	public const string K_MAGE_KNOCKDOWN 	        = "Players/Mage/Knockdown";
	public const string K_MAGE_TIRED 	        	= "Players/Mage/Tired";
	public const string K_MAGE_TS_RAY_OF_AWESOME_LOOP 	= "Players/Mage/TSRayOfAwesomeLoop";
	public const string K_MAGE_TS_RAY_OF_AWESOME_RELEASE= "Players/Mage/TSRayOfAwesomeRelease";
	public const string K_MAGE_SELECTED 	    	= "Players/Mage/Selected";
	public const string K_MAGE_VO 				    = "Players/Mage/VO";

    //Traps

    public const string K_INFERNO_TRAIL             = "Players/Mage/infernoTrail";
    public const string K_FIRE_WALL                 = "Players/Mage/fireWall";
    public const string K_ICERNO_TRAIL              = "Players/Mage/icernoTrail";
    public const string K_ICE_WALL                  = "Players/Mage/iceWall";

	//Enemies

	//Mage Melee
	public const string K_ENEMY_MAGE_MELEE_SOUND_ATTACK 			= "Enemies/MageMelee/Attack";
    public const string K_ENEMY_MAGE_MELEE_DEATH  		        	= "Enemies/MageMelee/Death";
    public const string K_ENEMY_MAGE_CRITICAL_DEATHS                = "Enemies/MageMelee/CriticalDeaths/";
    public const string K_ENEMY_MAGE_MELEE_DEATH_CRITICAL  		    = "Enemies/MageMelee/DeathCritical";
    public const string K_ENEMY_MAGE_MELEE_TAUNT  		        	= "Enemies/MageMelee/Taunt";
    public const string K_ENEMY_MAGE_MELEE_HIT_TAKEN 	            = "Enemies/MageMelee/HitTaken/";
    public const string K_ENEMY_MAGE_MELEE_SUMMON 	                = "Enemies/MageMelee/Summon";
    public const string K_ENEMY_MAGE_MELEE_BURN                     = "Enemies/MageMelee/States/Burn";
    public const string K_ENEMY_MAGE_MELEE_ICE                      = "Enemies/MageMelee/States/Ice";
    public const string K_ENEMY_MAGE_MELEE_INVINCIBLE               = "Enemies/MageMelee/States/Invincible";
    public const string K_ENEMY_MAGE_MELEE_STUN                     = "Enemies/MageMelee/States/Stun";
    public const string K_ENEMY_MAGE_MELEE_TAUNTED                  = "Enemies/MageMelee/States/Taunted";

	//Imp
    public const string K_ENEMY_IMP_TAUNT 	                        = "Enemies/Imp/Taunt";
    public const string K_ENEMY_IMP_CHARGE 	                        = "Enemies/Imp/Charge";
    public const string K_ENEMY_IMP_SWITCH 	                        = "Enemies/Imp/TankSwitch";
    public const string K_ENEMY_IMP_SUMMON 	                        = "Enemies/Imp/Summon";
    public const string K_ENEMY_IMP_TANK_ATTACK 	                = "Enemies/Imp/TankAttack";
    public const string K_ENEMY_IMP_THUG_ATTACK 	                = "Enemies/Imp/ThugAttack";
    public const string K_ENEMY_IMP_TANK_DEATH  		         	= "Enemies/Imp/TankDeath";
    public const string K_ENEMY_IMP_TANK_DEATH_CRITICAL  		    = "Enemies/Imp/TankDeathCritical";
    public const string K_ENEMY_IMP_THUG_DEATH  		         	= "Enemies/Imp/ThugDeath";
    public const string K_ENEMY_IMP_THUG_DEATH_CRITICAL  		    = "Enemies/Imp/ThugDeathCritical";
    public const string K_ENEMY_IMP_CRITICAL_DEATHS                 = "Enemies/Imp/CriticalDeaths/";
    public const string K_ENEMY_IMP_HIT_TAKEN 	                    = "Enemies/Imp/HitTaken/";
    public const string K_ENEMY_IMP_SHIELD_HIT_TAKEN                = "Enemies/Imp/ShieldHit";
    public const string K_ENEMY_IMP_SHIELD_BREAK                    = "Enemies/Imp/ShieldDeath";
    public const string K_ENEMY_IMP_BURN                            = "Enemies/Imp/States/Burn";
    public const string K_ENEMY_IMP_ICE                             = "Enemies/Imp/States/Ice";
    public const string K_ENEMY_IMP_INVINCIBLE                      = "Enemies/Imp/States/Invincible";
    public const string K_ENEMY_IMP_STUN                            = "Enemies/Imp/States/Stun";
    public const string K_ENEMY_IMP_TAUNTED                         = "Enemies/Imp/States/Taunted";

    //Ranged Dragon
    public const string K_ENEMY_RANGED_DRAGON_TAUNT 	            = "Enemies/RangedDragon/Taunt";
    public const string K_ENEMY_RANGED_DRAGON_DEATH_CRITICAL 	    = "Enemies/RangedDragon/DeathCritical";
    public const string K_ENEMY_RANGED_DRAGON_DEATH 	            = "Enemies/RangedDragon/Death";
    public const string K_ENEMY_RANGED_DRAGON_HIT_TAKEN 	        = "Enemies/RangedDragon/HitTaken/";
    public const string K_ENEMY_RANGED_DRAGON_ATTACK 	            = "Enemies/RangedDragon/Attack";
    public const string K_ENEMY_RANGED_DRAGON_FLEE 	                = "Enemies/RangedDragon/Flee";
    public const string K_ENEMY_RANGED_DRAGON_HIT                   = "Enemies/RangedDragon/Hit";
    public const string K_ENEMY_RANGED_DRAGON_SUMMON                = "Enemies/RangedDragon/Summon";
    public const string K_ENEMY_RANGED_DRAGON_BURN                  = "Enemies/RangedDragon/States/Burn";
    public const string K_ENEMY_RANGED_DRAGON_ICE                   = "Enemies/RangedDragon/States/Ice";
    public const string K_ENEMY_RANGED_DRAGON_INVINCIBLE            = "Enemies/RangedDragon/States/Invincible";
    public const string K_ENEMY_RANGED_DRAGON_STUN                  = "Enemies/RangedDragon/States/Stun";
    public const string K_ENEMY_RANGED_DRAGON_TAUNTED               = "Enemies/RangedDragon/States/Taunted";
    public const string K_ENEMY_RANGED_CRITICAL_DEATHS              = "Enemies/RangedDragon/CriticalDeaths/";

    //Spawner
    public const string K_SPAWNER_HIT_TAKEN                         = "Enemies/Spawner/HitTaken/";
    public const string K_SPAWNER_BURN                              = "Enemies/Spawner/States/Burn";
    public const string K_SPAWNER_DEATH                             = "Enemies/Spawner/Death";
    public const string K_SPAWNER_APPEAR                            = "Enemies/Spawner/Appear";
    public const string K_SPAWNER_SPAWN                             = "Enemies/Spawner/Spawn";
    public const string K_SPAWNER_TAUNT                             = "Enemies/Spawner/Taunt";


    //Phoenix Large
    public const string K_ENEMY_LARGE_PHOENIX_HIT_TAKEN 	        = "Enemies/Phoenix/LargeHitTaken/";
    public const string K_ENEMY_LARGE_PHOENIX_DEATH 	            = "Enemies/Phoenix/LargeDeath";
    public const string K_ENEMY_LARGE_PHOENIX_TAUNT 	            = "Enemies/Phoenix/LargeTaunt";
    public const string K_ENEMY_LARGE_PHOENIX_CRUSH 	            = "Enemies/Phoenix/LargeCrush";
    public const string K_ENEMY_LARGE_PHOENIX_BREED 	            = "Enemies/Phoenix/LargeBreed";
    public const string K_ENEMY_LARGE_PHOENIX_SUMMON 	            = "Enemies/Phoenix/LargeSummon";
    public const string K_ENEMY_LARGE_PHOENIX_MORPH 	            = "Enemies/Phoenix/LargeMorph";
    public const string K_ENEMY_LARGE_PHOENIX_BURN                  = "Enemies/Phoenix/States/LargeBurn";
    public const string K_ENEMY_LARGE_PHOENIX_TAUNTED               = "Enemies/Phoenix/States/LargeTaunted";

    //Phoenix Small
    public const string K_ENEMY_SMALL_PHOENIX_HIT_TAKEN 	        = "Enemies/Phoenix/SmallHitTaken/";
    public const string K_ENEMY_SMALL_PHOENIX_DEATH 	            = "Enemies/Phoenix/SmallDeath";
    public const string K_ENEMY_SMALL_PHOENIX_TAUNT 	            = "Enemies/Phoenix/SmallTaunt";
    public const string K_ENEMY_SMALL_PHOENIX_LASER 	            = "Enemies/Phoenix/SmallLaser";
    public const string K_ENEMY_SMALL_PHOENIX_MORPH 	            = "Enemies/Phoenix/SmallMorph";
    public const string K_ENEMY_SMALL_PHOENIX_FLY 	                = "Enemies/Phoenix/SmallFly";
    public const string K_ENEMY_SMALL_PHOENIX_SUMMON                = "Enemies/Phoenix/SmallSummon";
    public const string K_ENEMY_SMALL_PHOENIX_BURN                  = "Enemies/Phoenix/States/SmallBurn";
    public const string K_ENEMY_SMALL_PHOENIX_TAUNTED               = "Enemies/Phoenix/States/SmallTaunted";

    //Phoenix Egg
    public const string K_PHOENIX_EGG_DIE  	                        = "Enemies/Phoenix/Egg/Death";
    public const string K_PHOENIX_EGG_BREED  	                    = "Enemies/Phoenix/Egg/Breed";
    public const string K_PHOENIX_EGG_HIT_TAKEN  	                = "Enemies/Phoenix/Egg/HitTaken";

    //Mini Rabbit
    public const string K_ENEMY_MINI_RABBIT_DEATH 	                = "Enemies/MiniRabbit/Death";
    public const string K_ENEMY_MINI_RABBIT_EXPLODE                 = "Enemies/MiniRabbit/Explode";
    public const string K_ENEMY_MINI_RABBIT_TAUNT 	                = "Enemies/MiniRabbit/Taunt";
    public const string K_ENEMY_MINI_RABBIT_TAUNTED 	            = "Enemies/MiniRabbit/States/Taunted";

    //Rabbit Breeder
    public const string K_ENEMY_RABBIT_BREEDER_DEATH 	            = "Enemies/RabbitBreeder/Death";
    public const string K_ENEMY_RABBIT_BREEDER_ATTACK 	            = "Enemies/RabbitBreeder/Attack";
    public const string K_ENEMY_RABBIT_BREEDER_HIT_TAKEN 	        = "Enemies/RabbitBreeder/HitTaken/";
    public const string K_ENEMY_RABBIT_BREEDER_SPAWN 	            = "Enemies/RabbitBreeder/Spawn";
    public const string K_ENEMY_RABBIT_BREEDER_TELEPORT_IN 	        = "Enemies/RabbitBreeder/TeleportIn";
    public const string K_ENEMY_RABBIT_BREEDER_TELEPORT_OUT 	    = "Enemies/RabbitBreeder/TeleportOut";
    public const string K_ENEMY_RABBIT_BREEDER_SUMMON               = "Enemies/RabbitBreeder/Summon";
    public const string K_ENEMY_RABBIT_BREEDER_BURN             	= "Enemies/RabbitBreeder/States/Burn";
    public const string K_ENEMY_RABBIT_BREEDER_TAUNTED              = "Enemies/RabbitBreeder/States/Taunted";

    //Mind Flayer
    public const string K_ENEMY_MIND_FLAYER_FOOTSTEPS               = "Enemies/MindFlayer/Footsteps";
    public const string K_ENEMY_MIND_FLAYER_TAUNTED                 = "Enemies/MindFlayer/States/Taunted";
    public const string K_ENEMY_MIND_FLAYER_BURN                    = "Enemies/MindFlayer/States/Burn";
    public const string K_ENEMY_MIND_FLAYER_TAUNT 	                = "Enemies/MindFlayer/Taunt";
    public const string K_ENEMY_MIND_FLAYER_DEATH 	                = "Enemies/MindFlayer/Death";
    public const string K_ENEMY_MIND_FLAYER_HIT_TAKEN 	            = "Enemies/MindFlayer/HitTaken/";
    public const string K_ENEMY_MIND_FLAYER_HEAVY_HIT 	            = "Enemies/MindFlayer/HeavyHit";
    public const string K_ENEMY_MIND_FLAYER_RANGED_RELEASE 	        = "Enemies/MindFlayer/RangedRelease";
    public const string K_ENEMY_MIND_FLAYER_SHIELD_RELEASE 	        = "Enemies/MindFlayer/ShieldRelease";
    public const string K_ENEMY_MIND_FLAYER_SHIELD_LOOP 	        = "Enemies/MindFlayer/ShieldLoop";
    public const string K_ENEMY_MIND_FLAYER_SHIELD_HIT 	            = "Enemies/MindFlayer/ShieldHit";
    public const string K_ENEMY_MIND_FLAYER_CONFUSION_TRAIL_RELEASE = "Enemies/MindFlayer/ConfusionTrailRelease";
    public const string K_ENEMY_MIND_FLAYER_CONFUSION_TRAIL_SELF	= "Enemies/MindFlayer/ConfusionTrailSelf";
    public const string K_ENEMY_MIND_FLAYER_CONFUSION_TRAIL_END 	= "Enemies/MindFlayer/ConfusionTrailEnd";
    public const string K_ENEMY_MIND_FLAYER_RAY_RELEASE  	        = "Enemies/MindFlayer/RayRelease";
    public const string K_ENEMY_MIND_FLAYER_RAY_LOOP  	            = "Enemies/MindFlayer/RayLoop";
    public const string K_ENEMY_MIND_FLAYER_RAY_START_POINT  	    = "Enemies/MindFlayer/RayStartPoint";
    public const string K_ENEMY_MIND_FLAYER_RAY_END_POINT  	        = "Enemies/MindFlayer/RayEndPoint";
    public const string K_ENEMY_MIND_FLAYER_VORTEX_RELEASE  	    = "Enemies/MindFlayer/VortexRelease";
    public const string K_ENEMY_MIND_FLAYER_STAFF_ATTACK            = "Enemies/MindFlayer/Staff";
    public const string K_ENEMY_MIND_FLAYER_JUMP_ATTACK             = "Enemies/MindFlayer/JumpAttack";
    public const string K_ENEMY_MIND_FLAYER_BLURRGHHH_ATTACK        = "Enemies/MindFlayer/BlurrghhhAttack";
    public const string K_ENEMY_MIND_FLAYER_SUMMON                  = "Enemies/MindFlayer/Summon";
    
	//Elder Dragon
	public const string K_ENEMY_ELDER_DRAGON_FIREBREATH 	        = "Enemies/ElderDragon/FireBreath";
	public const string K_ENEMY_ELDER_DRAGON_FIREBREATH_BALL 	    = "Enemies/ElderDragon/FireBreathBall";
	public const string K_ENEMY_ELDER_DRAGON_TAIL_WHIP_START 	    = "Enemies/ElderDragon/TailWhipStart";
	public const string K_ENEMY_ELDER_DRAGON_TAIL_WHIP_HIT 	        = "Enemies/ElderDragon/TailWhipHit";
	public const string K_ENEMY_ELDER_DRAGON_ULTRA_PLATFORM 	    = "Enemies/ElderDragon/UltraPlatform";
	public const string K_ENEMY_ELDER_DRAGON_ULTRA_SPEAK 	        = "Enemies/ElderDragon/UltraSpeak";
	public const string K_ENEMY_ELDER_DRAGON_ULTRA_SPEAK_BERZERK    = "Enemies/ElderDragon/UltraSpeakBerzerk";
	public const string K_ENEMY_ELDER_DRAGON_ULTRA_SPEAK_MOCK 	    = "Enemies/ElderDragon/UltraSpeakMock";
	public const string K_ENEMY_ELDER_DRAGON_ULTRA_RUSH 	        = "Enemies/ElderDragon/UltraRush";
	public const string K_ENEMY_ELDER_DRAGON_ULTRA_RUSH_MOCK 	    = "Enemies/ElderDragon/UltraRushMock";
	public const string K_ENEMY_ELDER_DRAGON_FAKE_DEATH 	        = "Enemies/ElderDragon/FakeDeath";
	public const string K_ENEMY_ELDER_DRAGON_FAKE_DEATH_MOCK 	    = "Enemies/ElderDragon/FakeDeathMock";
	public const string K_ENEMY_ELDER_DRAGON_REAL_DEATH 	        = "Enemies/ElderDragon/RealDeath";
	public const string K_ENEMY_ELDER_DRAGON_STAFF_ATTACK 	        = "Enemies/ElderDragon/StaffAttack";
	public const string K_ENEMY_ELDER_DRAGON_STAFF_ATTACK_HIT 	    = "Enemies/ElderDragon/StaffAttackHit";
	public const string K_ENEMY_ELDER_DRAGON_JUMP_START 	        = "Enemies/ElderDragon/JumpStart";
	public const string K_ENEMY_ELDER_DRAGON_JUMP_END	 	        = "Enemies/ElderDragon/JumpEnd";
	public const string K_ENEMY_ELDER_DRAGON_BUTT_STOMP_START 	    = "Enemies/ElderDragon/ButtStompStart";
	public const string K_ENEMY_ELDER_DRAGON_BUTT_STOMP_END	 	    = "Enemies/ElderDragon/ButtStompEnd";
	public const string K_ENEMY_ELDER_DRAGON_LOCK_THROW		 	    = "Enemies/ElderDragon/LockThrow";
	public const string K_ENEMY_ELDER_DRAGON_WING_ATTACK_IMPACT     = "Enemies/ElderDragon/WingAttackImpact";
	public const string K_ELDER_DRAGON_GREET 				        = "Enemies/ElderDragon/Greet";
    public const string K_ENEMY_ELDER_DRAGON_TAIL_STOMP_GROUND_HIT 	= "Enemies/ElderDragon/TailStompGroundHit";
    public const string K_ENEMY_ELDER_DRAGON_TAIL_STOMP_START 	    = "Enemies/ElderDragon/TailStompStart";
	public const string K_ENEMY_ELDER_DRAGON_HIT_TAKEN				= "Enemies/ElderDragon/HitTaken/";
	public const string K_ENEMY_ELDER_DRAGON_FOOTSTEPS 				= "Enemies/ElderDragon/Footsteps";
	
	//Object Cup
    public const string K_CUP_SPIN 	= "Others/Cup/Spin";
    public const string K_CUP_START 	= "Others/Cup/Start";
    public const string K_CUP_END 		= "Others/Cup/Start";
    public const string K_CUP_IDLE 		= "Others/Cup/Idle";
	public const string K_CUP_BREAK		= "Others/Cup/Break";
	
	//Sheep Turret
	public const string K_SHEEP_TURRET_FIRE	= "Others/SheepTurret/Fire"; 
	
	public const string K_WHITE_SHEEP_GRABBED = "Others/Sheep/WhiteGrabbed";
	public const string K_WHITE_SHEEP_THROWN  = "Others/Sheep/WhiteThrown";
	public const string K_WHITE_SHEEP_DEATH   = "Others/Sheep/WhiteDeath";
	public const string K_BLACK_SHEEP_GRABBED = "Others/Sheep/BlackGrabbed";
	public const string K_BLACK_SHEEP_THROWN  = "Others/Sheep/BlackThrown";
	public const string K_BLACK_SHEEP_DEATH   = "Others/Sheep/BlackDeath";
	
	//Ice Cube
	public const string K_ICE_CUBE_EXPLOSION	= "Others/IceCube/Explosion";
	public const string K_ICE_CUBE_DESTROY		= "Others/IceCube/Destroy";
    public const string K_ICE_CUBE_MELT			= "Others/IceCube/Melt";
    public const string K_ICE_CUBE_TRAIL		= "Others/IceCube/TrailDecal";
    public const string K_ICE_CUBE_HIT_TAKEN	= "Others/IceCube/HitTaken";
    public const string K_ICE_CUBE_CREATE		= "Others/IceCube/Create";
	
    //Drops
    public const string K_DROP_LARGE_HEALTH_DROP = "Others/Drops/DropLargeHealth";
    public const string K_DROP_SMALL_HEALTH_DROP = "Others/Drops/DropSmallHealth";
    public const string K_DROP_TICKET_DROP		 = "Others/Drops/DropTicket";
    public const string K_DROP_TICKET_PICK		 = "Others/Drops/PickTicket";
    public const string K_DROP_SUPER_PICK	     = "Others/Drops/PickSuper";
    public const string K_DROP_SMALL_LIFE_PICK	 = "Others/Drops/PickSmallLife";
    public const string K_DROP_LARGE_LIFE_PICK	 = "Others/Drops/PickLargeLife";
    public const string K_GOLD_DROP_GENERIC	     = "Others/Drops/GenericGoldDrop";

    //Others
    public const string K_BARREL_BREAK      		= "Others/Barrel/Break";
    public const string K_DM_VO      		        = "Others/DM";
    public const string K_DM_SPELLS                 = "Others/DM/Spells/";
    public const string K_KING_FROG_LAUGH    		= "Others/KingFrog/Laugh";
    public const string K_FROG_GRAB    		        = "Others/Frog/Grab";
    public const string K_FROG_THROW    		    = "Others/Frog/Throw";
    public const string K_FROG_FUSE    		        = "Others/Frog/Fuse";
    public const string K_BOSS_FLAME_THROWER_BASE   = "Others/FlameThrowers/flameThrower";
    public const string K_BOSS_FLAME_THROWER_COLLISION = "Others/FlameThrowers/Collision/";
    
    //DM Mode - God Powers
    public const string K_DMM_VO_OUT_OF_CARDS       	= "DMMode/OutOfCards";
    public const string K_DMM_VO_OUT_OF_MANA       	    = "DMMode/OutOfMana";
    public const string K_DMM_VO_NOT_ENOUGH_MANA       = "DMMode/NotEnoughMana";
    public const string K_DMM_VO_CANT_PLACE       	    = "DMMode/CantPlace";
    public const string K_DMM_VO_ELITE_DOWN         	= "DMMode/EliteDown";
    public const string K_DMM_VO_HERO_KILLED         	= "DMMode/HeroKilled";
    public const string K_DMM_VO_HEROES_REVIVED        = "DMMode/HeroesRevived";
    public const string K_DMM_VO_HEROES_GOT_LIFE       = "DMMode/HeroesGotLife";
    public const string K_DMM_VO_HEROES_LIVES_2        = "DMMode/HeroesLives2";
    public const string K_DMM_VO_HEROES_LIVES_1        = "DMMode/HeroesLives1";
    public const string K_DMM_VO_HEROES_LIVES_0        = "DMMode/HeroesLives0";
    public const string K_DMM_VO_CLOSE_TO_BOSS         = "DMMode/CloseToBoss";
    public const string K_DMM_VO_EVIL_50         	   = "DMMode/Evil50";
    public const string K_DMM_VO_EVIL_85         	   = "DMMode/Evil85";
    public const string K_DMM_VO_EVIL_100         	    = "DMMode/Evil100";
    public const string K_DMMODE_LAUGH         	        = "DMMode/Laugh";
    public const string K_DMM_VO_SPELLS_AVAILABLE      = "DMMode/SpellsAvailable";
    
    //Snake Wall
    public const string K_SNAKE_WALL_ON_SUMMON        = "Sounds/Others/SnakeWall/OnSummon";
    /// <summary>
    /// Keys from here on mostly start with "Sounds/". GetEffectPool tries "Fxs/Sounds/..." first
    /// and the bare "Sounds/..." path only after that, so a prefab present at both locations
    /// resolves to the Fxs copy.
    /// </summary>
    public const string K_SNAKE_WALL_ON_DEATH         = "Sounds/Others/SnakeWall/OnDeath";
    public const string K_SNAKE_WALL_ON_HIT         = "Sounds/Others/SnakeWall/OnHit";
    public const string K_SNAKE_WALL_TIER_CHANGED         = "Sounds/Others/SnakeWall/OnTierChanged";
    
    // Enemies
    // -> Berserker
    public const string K_ENEMY_BERSERKER_HIT_TAKEN 			= "Sounds/Enemies/Berserker/HitTaken";
	public const string K_ENEMY_BERSERKER_DEATH 				= "Sounds/Enemies/Berserker/Death";
	public const string K_ENEMY_BERSERKER_TAUNT 				= "Sounds/Enemies/Berserker/Taunt";
    public const string K_ENEMY_BERSERKER_ATTACK 				= "Sounds/Enemies/Berserker/Attack";
    public const string K_ENEMY_BERSERKER_BERSERK_ATTACK 		    = "Sounds/Enemies/Berserker/BerserkAttack";
    public const string K_ENEMY_BERSERKER_BERSERK 				= "Sounds/Enemies/Berserker/Berserk";
    
    //// Minocow
	public const string K_ENEMY_MINOCOW_HIT_TAKEN 		            = "Sounds/Enemies/Minocow/HitTaken";
	public const string K_ENEMY_MINOCOW_DEATH 			            = "Sounds/Enemies/Minocow/Death";
	public const string K_ENEMY_MINOCOW_FOOTSTEPS 		            = "Sounds/Enemies/Minocow/Footsteps";
	public const string K_ENEMY_MINOCOW_TAUNT 			            = "Sounds/Enemies/Minocow/Taunt";
    public const string K_ENEMY_MINOCOW_ATTACK 			            = "Sounds/Enemies/Minocow/Attack";
    public const string K_ENEMY_MINOCOW_GROUP_CHARGE 	            = "Sounds/Enemies/Minocow/GroupCharge";
    public const string K_ENEMY_MINOCOW_MILK_SHOWER 		        = "Sounds/Enemies/Minocow/MilkShower";
    public const string K_ENEMY_MINOCOW_MONSTER_PUSH 	            = "Sounds/Enemies/Minocow/MonsterPush";
    public const string K_ENEMY_MINOCOW_MONSTER_SUMMON 	            = "Sounds/Enemies/Minocow/MonsterSummon";

    //// Ninja Rat
	public const string K_ENEMY_NINJARAT_HIT_TAKEN 		            = "Sounds/Enemies/NinjaRat/HitTaken";
	public const string K_ENEMY_NINJARAT_DEATH 			            = "Sounds/Enemies/NinjaRat/Death";
	public const string K_ENEMY_NINJARAT_ACID_LOOP 		            = "Sounds/Enemies/NinjaRat/AcidLoop";
	public const string K_ENEMY_NINJARAT_ACID_THROW 		        = "Sounds/Enemies/NinjaRat/AcidThrow";
	public const string K_ENEMY_NINJARAT_SHURIKEN_DIVIDE            = "Sounds/Enemies/NinjaRat/ShurikenDivide";
    public const string K_ENEMY_NINJARAT_SHURIKEN_THROW 	        = "Sounds/Enemies/NinjaRat/ShurikenThrow";

    //// SKELETON
    public const string K_ENEMY_SKELETON_HIT_TAKEN 		            = "Sounds/Enemies/Skeleton/HitTaken";
    public const string K_ENEMY_SKELETON_DEATH 			            = "Sounds/Enemies/Skeleton/Death";
    public const string K_ENEMY_SKELETON_ATTACK 			        = "Sounds/Enemies/Skeleton/Attack";
    public const string K_ENEMY_SKELETON_SPECIAL_ATTACK 	        = "Sounds/Enemies/Skeleton/SpecialAttack";
    public const string K_ENEMY_SKELETON_TAUNT 			            = "Sounds/Enemies/Skeleton/Taunt";

    //// phoenix
    public const string K_ENEMY_SMALL_PHOENIX_SOUND_HIT_TAKEN       = "Sounds/Enemies/AK/SmallPhoenix/HitTaken";

    //// Spider
    public const string K_ENEMY_SPIDER_HIT_TAKEN 		            = "Sounds/Enemies/Spider/HitTaken";
    public const string K_ENEMY_SPIDER_DEATH 			            = "Sounds/Enemies/Spider/Death";
    public const string K_ENEMY_SPIDER_ATTACK 			            = "Sounds/Enemies/Spider/Attack";
    public const string K_ENEMY_SPIDER_WEB_ATTACK 		            = "Sounds/Enemies/Spider/WebAttack";
    public const string K_ENEMY_SPIDER_WEB_DESTROY 		            = "Sounds/Enemies/Spider/WebDestroy";
    public const string K_ENEMY_SPIDER_WEB_HIT 			            = "Sounds/Enemies/Spider/WebHit";
    public const string K_ENEMY_SPIDER_JUMP 			            = "Sounds/Enemies/Spider/Jump";
    public const string K_ENEMY_SPIDER_JUMP_IMPACT 		            = "Sounds/Enemies/Spider/JumpImpact";
    public const string K_ENEMY_SPIDER_TAUNT 			            = "Sounds/Enemies/Spider/Taunt";

    //// Troll
    public const string K_ENEMY_TROLL_HIT_TAKEN         		    = "Sounds/Enemies/Troll/HitTaken";
    public const string K_ENEMY_TROLL_DEATH 			            = "Sounds/Enemies/Troll/Death";
    public const string K_ENEMY_TROLL_ATTACK 			            = "Sounds/Enemies/Troll/Attack";
    public const string K_ENEMY_TROLL_GROUND_POUND 		            = "Sounds/Enemies/Troll/GroundPound";
    public const string K_ENEMY_TROLL_TAUNT 			            = "Sounds/Enemies/Troll/Taunt";

    //// DM SPELL
    public const string K_DM_SPELL_BOMB_DROP            		    = "Sounds/DM/Spells/BombDrop";
    public const string K_DM_SPELL_BOMB_TARGET         		        = "Sounds/DM/Spells/BombTarget";
    public const string K_DM_SPELL_CONFUSION           		        = "Sounds/DM/Spells/Confusion";
    public const string K_DM_SPELL_DARKNESS            		        = "Sounds/DM/Spells/Darkness";
    public const string K_DM_SPELL_DROP_FALSE          		        = "Sounds/DM/Spells/DropFalse";
    public const string K_DM_SPELL_FAN_BREAK           		        = "Sounds/DM/Spells/FanBreak";
    public const string K_DM_SPELL_FAN_LOOP            		        = "Sounds/DM/Spells/FanLoop";
    public const string K_DM_SPELL_FAN_START           		        = "Sounds/DM/Spells/FanStart";
    public const string K_DM_SPELL_FREEZE              		        = "Sounds/DM/Spells/Freeze";
    public const string K_DM_SPELL_HEAL_AREA           		        = "Sounds/DM/Spells/HealArea";
    public const string K_DM_SPELL_HEAL_AREA_LOOP      		        = "Sounds/DM/Spells/HealAreaLoop";
    public const string K_DM_SPELL_MINES_BEEP          		        = "Sounds/DM/Spells/MinesBeep";
    public const string K_DM_SPELL_MINES_DROP          		        = "Sounds/DM/Spells/MinesDrop";
    public const string K_DM_SPELL_MINES_EXPLOSION     		        = "Sounds/DM/Spells/MinesExplosion";
    public const string K_DM_SPELL_MINES_TRIGGER       		        = "Sounds/DM/Spells/MinesTrigger";
    public const string K_DM_SPELL_PLAYER_SWAP         		        = "Sounds/DM/Spells/PlayerSwap";
    public const string K_DM_SPELL_RES_TOWER_BREAK     		        = "Sounds/DM/Spells/ResTowerBreak";
    public const string K_DM_SPELL_RES_TOWER_CHARGE    		        = "Sounds/DM/Spells/ResTowerCharge";
    public const string K_DM_SPELL_RES_TOWER_DROP      		        = "Sounds/DM/Spells/ResTowerDrop";
    public const string K_DM_SPELL_TRANS_SHEEP         		        = "Sounds/DM/Spells/TransSheep";

    /// <summary>
    /// Maps each interface sound enum value to a path in the dungeonland/ form rather than the
    /// Resources-style keys above. NONE has an entry of its own, so looking it up returns a string
    /// instead of throwing KeyNotFoundException. The field is readonly, but the dictionary it
    /// refers to can still be modified.
    /// </summary>
    public static readonly Dictionary<EInterfaceSound, string> K_INTERFACE_SOUNDS = new Dictionary<EInterfaceSound, string>()
    {
        { EInterfaceSound.NONE, string.Empty},
        { EInterfaceSound.CLICK_SMALL, "dungeonland/interface/UI_MENU_CLICK_SMALL"},
        { EInterfaceSound.MOUSE_OVER, "dungeonland/interface/UI_MENU_MOUSEOVER"},
        { EInterfaceSound.TAB_CHANGE, "dungeonland/interface/UI_MENU_WOOSH"},
        { EInterfaceSound.HELP_CHECK, "dungeonland/interface/UI_HELP_CHECK"},
        { EInterfaceSound.CLICK_BIG, "dungeonland/interface/UI_MENU_CLICK_BIG"},
        { EInterfaceSound.BUY, "dungeonland/interface/UI_MENU_BUY"},
        { EInterfaceSound.AREA_SELECTION, "dungeonland/interface/UI_MENU_AREA_SELECT"},
        { EInterfaceSound.CHECKBOX, "dungeonland/interface/UI_MENU_CHECKBOX"},
        { EInterfaceSound.CANCEL_notUsed, "dungeonland/interface/UI_MENU_CANCEL"},
        { EInterfaceSound.BACK, "dungeonland/interface/UI_MENU_BACK"},
		{ EInterfaceSound.VOLUME, "dungeonland/interface/UI_MENU_VOLUME"},
        { EInterfaceSound.EQUIP_ARMOR, "dungeonland/interface/UI_LOBBY_ARMOR"},
        { EInterfaceSound.EQUIP_WEAPON, "dungeonland/interface/UI_LOBBY_WEAPON"},
        { EInterfaceSound.EQUIP_POTION, "dungeonland/interface/UI_LOBBY_POTION"},
        { EInterfaceSound.EQUIP_HELMET, "dungeonland/interface/UI_LOBBY_HELMET"},
        { EInterfaceSound.EQUIP_PERK, "dungeonland/interface/UI_LOBBY_PERK"},
        { EInterfaceSound.CARD_SOUND, "dungeonland/DM Mode/Interface/dmm_int_cards_play"},
    };
    
    public const string K_START_BLOCK_FX          = "Sounds/Others/InterfaceFlow/OnBlockStart";
    public const string K_PLAYERS_DEFEAT_FX       = "Sounds/Others/InterfaceFlow/OnPlayersDefeat";
    
    public const string K_LOADING_SCREEN_END      = "dungeonland/Generic Feedback/FB_TRAIN_STOP";
    
    // -----------------------------------------------------
    // NEW SOUNT CONSTS //////////////////////////////////
    // -----------------------------------------------------
    // ENEMIES - Imp
    public const string K_ENEMY_IMP_SOUND_HIT_TAKEN       = "Sounds/Enemies/AK/Imp/HitTaken";
    public const string K_IMP_SOUND_DEATH                 = "Sounds/Enemies/AK/Imp/Death";
    public const string K_IMP_SOUND_WEAPON_SWITCH         = "Sounds/Enemies/AK/Imp/WeaponSwitch";

    // ENEMIES - Mage Melee
    public const string K_ENEMY_MAGE_MELEE_SOUND_HIT_TAKEN    = "Sounds/Enemies/AK/MageMelee/HitTaken";
    public const string K_ENEMY_MAGE_MELEE_SOUND_DEATH        = "Sounds/Enemies/AK/MageMelee/Death";
    public const string K_ENEMY_MAGE_MELEE_SOUND_RAY          = "Sounds/Enemies/AK/MageMelee/Ray";

    // ENEMIES - Dinossaur
    public const string K_ENEMY_DINOSSAUR_BITE        = "Sounds/Enemies/CK/Dinossaur/Bite";
    public const string K_ENEMY_DINOSSAUR_DEATH       = "Sounds/Enemies/CK/Dinossaur/Death";
    public const string K_ENEMY_DINOSSAUR_FIRE_BREATH = "Sounds/Enemies/CK/Dinossaur/FireBreath";
    public const string K_ENEMY_DINOSSAUR_HIT_TAKEN       = "Sounds/Enemies/CK/Dinossaur/HitTaken";
    public const string K_ENEMY_DINOSSAUR_CHARGE      = "Sounds/Enemies/CK/Dinossaur/Charge";
    public const string K_ENEMY_DINOSSAUR_MOUNT       = "Sounds/Enemies/CK/Dinossaur/Mount";
    public const string K_ENEMY_DINOSSAUR_FOOTSTEP    = "Sounds/Enemies/CK/Dinossaur/Footstep";

    // ENEMIES - Treant
    public const string K_ENEMY_TREANT_FOOTSTEP           = "Sounds/Enemies/CK/Treant/Footstep";
    public const string K_ENEMY_TREANT_ROOT_CAST          = "Sounds/Enemies/CK/Treant/RootCast";                
    public const string K_ENEMY_TREANT_AXE_ATTACK         = "Sounds/Enemies/CK/Treant/AxeAttack";               
    public const string K_ENEMY_TREANT_HIT_TAKEN          = "Sounds/Enemies/CK/Treant/HitTaken";               
    public const string K_ENEMY_TREANT_AXE_BREAK          = "Sounds/Enemies/CK/Treant/AxeBreak";                
    public const string K_ENEMY_TREANT_LOG_CAST           = "Sounds/Enemies/CK/Treant/LogCast";                 
    public const string K_ENEMY_TREANT_DEATH              = "Sounds/Enemies/CK/Treant/Death";                    
    public const string K_ENEMY_TREANT_BERSERK_START      = "Sounds/Enemies/CK/Treant/BerserkCast";            
    public const string K_ENEMY_TREANT_BERSERK_LOOP       = "Sounds/Enemies/CK/Treant/BerserkLoop";            
    public const string K_ENEMY_TREANT_ULTRA_LOG_DEATH    = "Sounds/Enemies/CK/Treant/UltraLogDeath";  
    public const string K_ENEMY_TREANT_ULTRA_LOG_LOOP     = "Sounds/Enemies/CK/Treant/UltraLogLoop";            
    public const string K_ENEMY_TREANT_GIANT_LOG_START    = "Sounds/Enemies/CK/Treant/GiantLogStart";
    public const string K_ENEMY_TREANT_GIANT_LOG_SPAWN    = "Sounds/Enemies/CK/Treant/UltraLogSpawn";            
    public const string K_ENEMY_TREANT_LOG_TARGET         = "Sounds/Enemies/CK/Treant/UltraLogHitTaken";             
    public const string K_ENEMY_TREANT_ROOT_ATTACK        = "Sounds/Enemies/CK/Treant/RootAttack";             
    public const string K_ENEMY_TREANT_ROOT_HIT_TAKEN     = "Sounds/Enemies/CK/Treant/RootHitTaken";
    public const string K_ENEMY_TREANT_ROOT_DEATH         = "Sounds/Enemies/CK/Treant/RootDeath";
    //            ---> IDLE LOOP

    public const string K_ENEMY_DINOSSAUR_IDLE         = "Sounds/Enemies/CK/Dinossaur/Idle";

    // MIND FLAYER
    public const string K_MIND_FLAYER_HIT_TAKEN            = "Sounds/Enemies/AK/MindFlayer/HitTaken";
    public const string K_MIND_FLAYER_DEATH                = "Sounds/Enemies/AK/MindFlayer/Death";
    public const string K_MIND_FLAYER_STAFF                = "Sounds/Enemies/AK/MindFlayer/Staff";
    public const string K_MIND_FLAYER_INK                  = "Sounds/Enemies/AK/MindFlayer/Ink";
    public const string K_MIND_FLAYER_JUMP                 = "Sounds/Enemies/AK/MindFlayer/Jump";

    // SPAWNER
    public const string K_SPAWNER_SPAWN_SOUND              = "Sounds/Enemies/Spawner/Ray";
    /// <summary>
    /// These spell keys sit under Players/ and Enemies/ rather than Sounds/DM/Spells, so they
    /// resolve through the same Fxs-then-bare lookup as the player and enemy effects.
    /// </summary>
    public const string K_DM_SPELL_NINJA_MONSTERS         = "Players/DungeonMaster/NinjaMonster/NINJA_MONSTERS";
    public const string K_DM_SPELL_ACE_UP_SLEEVE          ="Players/DungeonMaster/AceUpSleeve/AceUpSleeve";
    public const string K_DM_SPELL_DISCOUNTED_SPAWNER     ="Enemies/Spawner/DISCOUNT_SPELL";

    // Queue That Manages Which Pools Are Instantiated, and Loaded
    private Dictionary<string, CFxPackPool> m_pools = new Dictionary<string, CFxPackPool>();
    

	/// <summary>
	/// Read through the static isDebugging, which gates the pool-size logs in ClearCache, the
	/// missing-prefab errors in GetEffectPool and the per-call logs in Play. Only the registered
	/// instance's value counts.
	/// </summary>
	public bool m_debug;
	/// <summary>
	/// Instantiated over the network for NetworkedWithControl, and in PlayLink also for
	/// NetworkedWithControlBuffered. The prefab must carry a CFxSurrogate component, because the
	/// result of GetComponent is used at once to call SetEffect.
	/// </summary>
	public GameObject m_surrogatePrefab;
	
	/// <summary>
	/// Static, so it is shared by every CFxManager in the process. It is set by the first one to
	/// run Awake and read by StaticPlay, isDebugging and GetInstance.
	/// </summary>
	private static CFxManager	m_instance;
	/// <summary>
	/// The outer key is a type name as produced by GetLinkName and the inner key is a slot name.
	/// The table is static and filled on the first GetFxLink call. ClearCache does not touch it, so
	/// it survives loading screens until LoadFxLinks is called again.
	/// </summary>
	private static SortedDictionary<string, SortedDictionary<string, CFxLink>> m_fxLinkage;
	
	/// <summary>
	/// The first CFxManager to wake claims the static slot and registers ClearCache. A later one
	/// only disables itself, so no further ClearCache handler is registered.
	/// </summary>
	void Awake()
	{
		// Keeps a repeated Awake on the already registered instance from registering the
		// ClearCache handler a second time.
		if( m_instance == this )
			return;
		
		// Disabling stops Unity messages such as Update on the duplicate, but its public methods
		// can still be called directly and it stays in the scene.
		if( m_instance != null )
			enabled = false;
		else
		{
			m_instance = this;
			// The lambda captures this instance, so its pools are the ones cleared each time the
			// loading-screen event fires.
			BackEndEvents.OnLoadingScreenLoaded.Register( () => ClearCache() );
		}
	}
	
	/// <summary>
	/// Type.ToString yields the full name including the namespace, with '+' for nested types. The
	/// JSON keys in the FxLinking asset must match this exactly: a type Game.Hero is looked up as
	/// "Game.Hero", not "Hero".
	/// </summary>
	public static string GetLinkName( Type t ) 
	{
		return t.ToString();
	}
	
	/// <summary>
	/// Always returns a non-null table and also stores it in m_fxLinkage, replacing any earlier
	/// data. The expected JSON shape is an object keyed by type names, each holding an object that
	/// maps slot names to CFxLink values.
	/// </summary>
	public static SortedDictionary<string, SortedDictionary<string, CFxLink>> LoadFxLinks()
	{
		// LoadAll returns every asset under a Resources/FxLinking folder. Only the first
		// TextAsset, in the order Unity returns them, is parsed, so a second file placed there is
		// not merged in.
		var jsons = Resources.LoadAll("FxLinking", typeof(TextAsset));
		
		TextAsset json = null;
		
		foreach( var o in jsons )
		{
			json = o as TextAsset;
			
			if( json != null )
				break;
		}
		
		// Cleared before parsing, so a failed parse cannot leave the previous table in place. In
		// that case the fallback below installs an empty one.
		m_fxLinkage = null;
		
		if( json != null )
		{
			try
			{
				// If the text is the JSON literal null, DeserializeObject returns null and the
				// copy loop throws inside the try. Control then falls through to the empty-table
				// fallback.
				m_fxLinkage = JsonConvert.DeserializeObject<SortedDictionary<string, SortedDictionary<string, CFxLink>>>( json.text );
				
				// The deserialized dictionaries use the default culture-sensitive string comparer.
				// Rebuilding both levels with StringComparer.Ordinal makes key order and lookups
				// byte-wise and culture-independent. If one type maps to null in the JSON, the
				// inner constructor throws ArgumentNullException and m_fxLinkage keeps the
				// deserialized, non-ordinal table rather than the copy.
				var copy	= new SortedDictionary<string, SortedDictionary<string, CFxLink>>( StringComparer.Ordinal );
				
				foreach( var kvp in m_fxLinkage )
					copy.Add( kvp.Key, new SortedDictionary<string, CFxLink>( kvp.Value, StringComparer.Ordinal ) );
				
				m_fxLinkage = copy;
			}
			catch( Exception e )
			{
				// Errors are only logged as warnings and do not reach the caller. When the parse
				// itself failed, the table ends up empty and every GetFxLink lookup returns null.
				Debug.LogWarning( e );
			}
		}
		
		if( m_fxLinkage == null )
			m_fxLinkage = new SortedDictionary<string, SortedDictionary<string, CFxLink>>();
		
		return m_fxLinkage;
	}
	
	/// <summary>
	/// Receiving end of the RPC sent by PlayLink. Calling with LocalOnly plays the effect here
	/// without relaying it again, so peers do not echo it back and forth. The receiver resolves the
	/// slot against its own linkage data, so peers need matching FxLinking assets.
	/// </summary>
	[CriticalRPC]
	protected void PlayLinkRPC( CBaseEffectEngine engine, string slot )
	{
		PlayLink( engine, slot, EFxControl.LocalOnly );
	}
	
	/// <summary>
	/// Returns the spawned CFxOffset or the surrogate's result. It returns null when engine is
	/// null, when no link exists for the slot, or when the linked prefab cannot be loaded. The mode
	/// defaults to Networked, so omitting it also plays the effect on other peers.
	/// </summary>
	public CFxOffset PlayLink( CBaseEffectEngine engine, string slot, EFxControl p_control = EFxControl.Networked )
	{
		if( engine == null )
			return null;

		// The lookup uses the runtime type, so a subclass without its own entry still finds a slot
		// defined for one of its engine base classes.
		var link = GetFxLink( engine.GetType(), slot );
		
		if( link != null )
		{
			// The with-control modes do no local spawn here: the surrogate is created through
			// CNetwork.Instantiate, SetEffect takes over, and its return value goes straight to
			// the caller.
			if( p_control == EFxControl.NetworkedWithControl || p_control == EFxControl.NetworkedWithControlBuffered )
			{
				var sg = CNetwork.Instantiate( m_surrogatePrefab ).GetComponent<CFxSurrogate>();
				return sg.SetEffect( slot, engine );
			}

			// Resolves link.Pivot relative to the engine's GameObject through
			// CUnityUtils.FindGameObject. The result is handed to Spawn together with the link and
			// the engine.
			var go = CUnityUtils.FindGameObject( link.Pivot, engine.gameObject );
			// link.FxPath goes through the same cached loader as the path-based Play overloads, so
			// a link and a direct Play of the same path share one pool.
			var packPool = GetEffectPool( link.FxPath );
			
			// When the prefab is missing, nothing is sent to peers, because the RPC below only
			// runs after a successful local spawn.
			if( packPool == null )
				return null;
			
			var fxOffset = packPool.Spawn( link, go, engine );
			
			// Slot effects always start at intensity 1, since PlayLink takes no intensity
			// argument.
			fxOffset.Play( 1f );

			// Only the engine and slot travel over the network, not the resolved link.
			// NetworkedBuffered uses OthersBuffered, which in Unity's RPC modes also reaches peers
			// that connect later. LocalOnly sends nothing.
			if (p_control == EFxControl.Networked)
				CNetwork.Call( "PlayLinkRPC", this, RPCMode.Others, new object[]{ engine, slot } );
			else if(p_control == EFxControl.NetworkedBuffered)
				CNetwork.Call( "PlayLinkRPC", this, RPCMode.OthersBuffered, new object[]{ engine, slot } );
				
			
			return fxOffset;
		}
		
		return null;
	}
	
	/// <summary>
	/// Walks from t up its base classes, checks the linkage table under each type name, and returns
	/// the first CFxLink found for linkKey, or null. Example: for an engine of type C that derives
	/// from B, which derives from CCriticalComponent, C is checked and then B. After B the next
	/// type is CCriticalComponent, so the loop stops without checking it.
	/// </summary>
	private CFxLink GetFxLink( System.Type t, string linkKey )
	{
		// Lazy load on first use. LoadFxLinks always assigns a non-null table, so the asset is
		// read once unless LoadFxLinks is called explicitly.
		if( m_fxLinkage == null )
			LoadFxLinks();

		SortedDictionary<string, CFxLink> links = null;
		CFxLink link = null;
		
		while( link == null )
		{
			// A type whose name is in the table but lacks this slot falls through to its base
			// type, so derived entries override base entries slot by slot. linkKey must not be
			// null once a type entry is found, because SortedDictionary.TryGetValue throws
			// ArgumentNullException for a null key.
			if( m_fxLinkage != null && m_fxLinkage.TryGetValue( GetLinkName( t ), out links ) )
			{
				links.TryGetValue( linkKey, out link );
			}
				
			// t advances even after a hit. The while condition then ends the loop with the found
			// link kept.
			t = t.BaseType;
			
			// Stopping at CCriticalComponent limits lookups to the types derived from it. The null
			// check ends the walk for a chain that never reaches it, because System.Object's
			// BaseType is null.
			if( t == typeof(CCriticalComponent) || t == null )
				break;
		}
		
		return link;
	}
	
	/// <summary>
	/// Returns null until some CFxManager has run Awake.
	/// </summary>
	public static CFxManager GetInstance() { return m_instance; }

    /// <summary>
    /// Runs from the loading-screen handler registered in Awake. The order matters: pools are
    /// destroyed first, then effect objects still alive in the scene are stopped and destroyed, and
    /// only after the pool map is emptied do garbage collection and asset unloading run, so the
    /// released prefabs can be unloaded.
    /// </summary>
    private void ClearCache()
    {
		
		float time = Time.realtimeSinceStartup;
        // In debug mode, each path is logged with the value GetPoolSize reports, before that pool
        // is destroyed.
        foreach (string key in m_pools.Keys)
        {
            if(isDebugging())
                Debug.Log(key + " -- " + m_pools[key].GetPoolSize());
            m_pools[key].Destroy();
        }
		
		int count = 0;
		
		// FindObjectsOfType returns only active objects, so inactive effect objects are not
		// reached by this sweep or the next.
		foreach( CFxOffset o in FindObjectsOfType( typeof( CFxOffset ) ) )
		{
			// Unity's overloaded null check is true for components whose object was already
			// destroyed, so those are skipped.
			if( o == null )
				continue;
			
			// Destroy only takes effect later in the frame, so Stop is called first to halt the
			// effect immediately.
			o.Stop();
			
			count++;
			Destroy(o.gameObject);
		}

		// Sweeps CFxInstance components the same way. One on an object already scheduled for
		// destruction above is still found here, because Destroy is deferred.
		foreach( CFxInstance o in FindObjectsOfType( typeof( CFxInstance ) ) )
		{
			if( o == null )
				continue;
			
			o.Stop();
			
			count++;
			Destroy( o.gameObject );
		}
		
		// The map is emptied and then replaced. Later GetEffectPool calls therefore start with no
		// pools and reload prefabs from Resources on first use.
		m_pools.Clear();
        m_pools = new Dictionary<string, CFxPackPool>();

		// Collecting before UnloadUnusedAssets drops managed references to the released prefabs,
		// so Unity can treat them as unused. UnloadUnusedAssets starts an asynchronous operation
		// that this method does not wait for.
		System.GC.Collect();
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
    }

    // Obtm uma referncia a um efeito, carregando-a ou instaciando-a caso j n tenha sido feito isso ainda!
    private CFxPackPool GetEffectPool(string path)
    {
        CFxPackPool __pool = null;

        // The pool key is the path exactly as given. "Global/Burn" and "Fxs/Global/Burn" become
        // two pools even though both end up loading the same prefab.
        if (!m_pools.TryGetValue(path, out __pool))
        {
            // For "Global/Burn" this tries Resources/Fxs/Global/Burn first and falls back to
            // Resources/Global/Burn. The typed Load returns either a GameObject or null, so the
            // cast cannot fail.
            GameObject _prefab = (GameObject)Resources.Load("Fxs/" + path, typeof(GameObject));

            if (_prefab == null)
            {
                _prefab = (GameObject)Resources.Load(path, typeof(GameObject));

                if (isDebugging() && _prefab == null)
                    Debug.LogError("Efeito \"" + path + "\" não foi encontrado.");

                // A miss is not cached. Each later call with the same path repeats both
                // Resources.Load attempts and returns null again.
                if (_prefab == null)
                    return null;
            }

            // Only successful loads create and store a pool, one per distinct path string.
            __pool = new CFxPackPool(_prefab);
            m_pools.Add(path, __pool);
        }

        return __pool;
    }
	
	/// <summary>
	/// Returns the surrogate's result for NetworkedWithControl, otherwise the locally spawned
	/// offset, or null if the prefab cannot be loaded.
	/// </summary>
	public CFxOffset Play( string p_name, GameObject p_target, EFxControl p_control)
	{
		if( isDebugging() ) Debug.Log( "Playing " + p_name + " at " + p_target.name + " with " + p_control );
		
		// The with-control branch returns before any local spawn: the surrogate takes the name and
		// target, and the local pool is not touched.
		if( p_control == EFxControl.NetworkedWithControl )
		{
			var sg = CNetwork.Instantiate( m_surrogatePrefab ).GetComponent<CFxSurrogate>();
			return sg.SetEffect( p_name, p_target );
		}
		else if( p_control == EFxControl.Networked )
			CNetwork.Call("_RemotePlayGameObject", this, RPCMode.Others, new object[] {p_name, p_target});
		else if( p_control == EFxControl.NetworkedBuffered )
			CNetwork.Call("_RemotePlayGameObject", this, RPCMode.OthersBuffered, new object[] {p_name, p_target});

        // The RPC above has already been sent at this point, so peers are asked to play the effect
        // even when this machine cannot load it and returns null.
        CFxPackPool __pool = GetEffectPool(p_name);

        if (__pool == null)
            return null;

		// Spawns on p_target rather than at a position, and intensity is fixed at 1.
		var frame = __pool.Spawn(p_target);
		frame.Play(1f);

		return frame;
	}
	
	/// <summary>
	/// Shorthand for the intensity overload with intensity 1.
	/// </summary>
	public CFxOffset Play( string p_name, Vector3 p_pos, EFxControl p_control )
	{
		return Play( p_name, p_pos, 1f, p_control );
	}
	
	/// <summary>
	/// Intensity only affects the local copy. The RPC carries just the name and position, and
	/// _RemotePlayPosition replays through the overload that uses intensity 1. Play(name, pos,
	/// 0.5f, Networked) therefore runs at 0.5 here and at 1 on peers. The surrogate branch receives
	/// no intensity either.
	/// </summary>
	public CFxOffset Play( string p_name, Vector3 p_pos, float p_intensity, EFxControl p_control )
	{
		if( isDebugging() ) Debug.Log( "Playing " + p_name + " at " + p_pos + " with " + p_control  );
		
		if( p_control == EFxControl.NetworkedWithControl )
		{
			var sg = CNetwork.Instantiate( m_surrogatePrefab ).GetComponent<CFxSurrogate>();
			return sg.SetEffect( p_name, p_pos );
		}
		else if( p_control == EFxControl.Networked )
			CNetwork.Call("_RemotePlayPosition", this, RPCMode.Others, new object[] {p_name, p_pos});
		else if( p_control == EFxControl.NetworkedBuffered )
			CNetwork.Call("_RemotePlayPosition", this, RPCMode.OthersBuffered, new object[] {p_name, p_pos});

        // Same ordering as the GameObject overload: any RPC is sent first and the local load
        // happens second.
        CFxPackPool __pool = GetEffectPool(p_name);

        if (__pool == null)
            return null;

        var frame = __pool.Spawn(p_pos);

		frame.Play(p_intensity);
		return frame;
	}
	
	/// <summary>
	/// Handler for the position RPC. LocalOnly keeps the replay from being broadcast again.
	/// </summary>
	[CriticalRPC]
	private void _RemotePlayPosition(string p_name, Vector3 p_pos)
	{
		Play( p_name, p_pos, EFxControl.LocalOnly );
	}
	
	/// <summary>
	/// Counterpart for the GameObject overload. LocalOnly stops the receiving peer from relaying
	/// the effect.
	/// </summary>
	[CriticalRPC]
	private void _RemotePlayGameObject(string p_name, GameObject p_go)
	{
		Play( p_name, p_go, EFxControl.LocalOnly );
	}
	
	/// <summary>
	/// Static entry point that forwards to the registered instance. If there is none, it logs a
	/// warning and returns null instead of throwing.
	/// </summary>
	public static CFxOffset StaticPlay( string p_name, GameObject p_target, EFxControl p_control )
	{
		if( m_instance == null )
		{
			Debug.LogWarning( "Não existe uma instancia do CFxManager na cena." );
			return null;
		}

		return m_instance.Play( p_name, p_target, p_control );
	}
	
	/// <summary>
	/// Same null-instance guard as above, forwarding to the position overload at intensity 1.
	/// </summary>
	public static CFxOffset StaticPlay( string p_name, Vector3 p_pos, EFxControl p_control )
	{
		if( m_instance == null )
		{
			Debug.LogWarning( "Não existe uma instancia do CFxManager na cena." );
			return null;
		}

		return m_instance.Play( p_name, p_pos, p_control );
	}

	/// <summary>
	/// Same guard, forwarding the intensity, which only applies to the local copy as described at
	/// the instance overload.
	/// </summary>
	public static CFxOffset StaticPlay( string p_name, Vector3 p_pos, float p_intensity, EFxControl p_control )
	{
		if( m_instance == null )
		{
			Debug.LogWarning( "Não existe uma instancia do CFxManager na cena." );
			return null;
		}
		return m_instance.Play( p_name, p_pos, p_intensity, p_control );
	}

    /// <summary>
    /// With no mode given the effect is Networked, so a plain StaticPlay call is also sent to other
    /// peers. Pass LocalOnly for an effect that should play only on this machine.
    /// </summary>
    public static CFxOffset StaticPlay(string p_name, GameObject p_target)
    {
		return StaticPlay( p_name, p_target, EFxControl.Networked );
    }

	/// <summary>
	/// Position counterpart, likewise defaulting to Networked.
	/// </summary>
	public static CFxOffset StaticPlay(string p_name, Vector3 p_pos)
	{
		return StaticPlay( p_name, p_pos, EFxControl.Networked );
	}
	
	/// <summary>
	/// Returns false when no instance exists, so debug logging is off before any Awake and after
	/// the registered instance is destroyed.
	/// </summary>
	public static bool isDebugging()
	{
		if( m_instance == null )
			return false;
		return m_instance.m_debug;
	}
	
	/// <summary>
	/// p_instance must not be null. A null m_parentPack is handled by the CFxOffset overload, which
	/// returns null for it.
	/// </summary>
	public static CActor GetPlayingActor( CFxInstance p_instance )
	{
		return GetPlayingActor( p_instance.m_parentPack );
	}
	
	/// <summary>
	/// Tries three sources in order: the effect engine's Actor, a CActor on the link target itself,
	/// then a CActor on the root effect object or its parents. A link target without a CActor falls
	/// through to the third step rather than returning null.
	/// </summary>
	public static CActor GetPlayingActor( CFxOffset p_offset )
	{
		if( p_offset == null )
			return null;
		
		// An offset with an engine returns that engine's Actor directly, even if it is null,
		// without trying the other sources.
		if( p_offset.m_effectEngine != null )
			return p_offset.m_effectEngine.Actor;
		
		if( p_offset.m_linkTarget != null )
		{
			CActor actor = p_offset.m_linkTarget.GetComponent<CActor>();
			
			if( actor != null )
				return actor;
		}
		
		// Nested group effects are climbed to their outermost offset first, so an actor that
		// parents the whole effect tree is found.
		var go = GetRootFxGameObject( p_offset );
		
		return CUnityUtils.GetComponentInParents<CActor>( go );
	}
	
	/// <summary>
	/// While an offset's manager is a CGroupFx, moves to that group's m_parentPack, and returns the
	/// GameObject of the last offset reached. Example: an offset managed by a group whose parent
	/// pack has a non-group manager yields that parent pack's GameObject after one step. p_offset
	/// must not be null.
	/// </summary>
	public static GameObject GetRootFxGameObject( CFxOffset p_offset )
	{
		GameObject go = p_offset.gameObject;
		
		while( true )
		{
			// The 'as' cast turns a manager that is not a CGroupFx, or a null manager, into null,
			// which ends the climb.
			var parent = p_offset.GetManager() as CGroupFx;

			if( parent == null )
				break;
			
			p_offset = parent.m_parentPack;
			go = p_offset.gameObject;
		}
		
		return go;
	}
}
