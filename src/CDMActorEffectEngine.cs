/*
 * Routes this actor's events to voice lines and effect slots, and picks a spell effect for card
 * use. In Start, each DMM_VO event is bound to a closure that queues a named voice event with the
 * game director's voice director. The three possession events are bound to the effect slots
 * declared on the class. CardUsed and CardUseFail are public entry points that choose a fixed
 * effect path by the card's runtime type and play it at the given position.
 */
using UnityEngine;

[CEffectSlot("OnPossession")]
[CEffectSlot("OnUnpossession")]
[CEffectSlot("OnForcedUnpossession")]
public class CDMActorEffectEngine : CBaseEffectEngine
{
	public override void Start()
	{
		base.Start ();

		// Non-server instances return here, so on them none of the voice or possession callbacks
		// are registered and only the server's instance reacts to these events.
		if (!CNetwork.IsServer ())
			return;

		Actor.RegisterCallback (EEvents.DMM_VO_CANT_PLACE, Play ("DMMode/CantPlace"));
		Actor.RegisterCallback (EEvents.DMM_VO_CLOSE_TO_BOSS, Play ("DMMode/CloseToBoss"));
		Actor.RegisterCallback (EEvents.DMM_VO_ELITE_DOWN, Play ("DMMode/EliteDown"));
		Actor.RegisterCallback (EEvents.DMM_VO_EVIL_50, Play ("DMMode/Evil50"));
		Actor.RegisterCallback (EEvents.DMM_VO_EVIL_85, Play ("DMMode/Evil85"));
		Actor.RegisterCallback (EEvents.DMM_VO_EVIL_100, Play ("DMMode/Evil100"));
		Actor.RegisterCallback (EEvents.DMM_VO_HEROES_LIVES_0, Play ("DMMode/HeroesLives0"));
		Actor.RegisterCallback (EEvents.DMM_VO_HEROES_LIVES_1, Play ("DMMode/HeroesLives1"));
		Actor.RegisterCallback (EEvents.DMM_VO_HEROES_LIVES_2, Play ("DMMode/HeroesLives2"));
		Actor.RegisterCallback (EEvents.DMM_VO_HEROES_GOT_LIFE, Play ("DMMode/HeroesGotLife"));
		Actor.RegisterCallback (EEvents.DMM_VO_HEROES_REVIVED, Play ("DMMode/HeroesRevived"));
		Actor.RegisterCallback (EEvents.DMM_VO_HERO_KILLED, Play ("DMMode/HeroKilled"));
		Actor.RegisterCallback (EEvents.DMM_VO_NOT_ENOUGH_MANA, Play ("DMMode/NotEnoughMana"));
		Actor.RegisterCallback (EEvents.DMM_VO_OUT_OF_CARDS, Play ("DMMode/OutOfCards"));
		Actor.RegisterCallback (EEvents.DMM_VO_OUT_OF_MANA, Play ("DMMode/OutOfMana"));
		Actor.RegisterCallback (EEvents.DMM_VO_SPELLS_AVAILABLE, Play ("DMMode/SpellsAvailable"));
		Actor.RegisterCallback(EEvents.DMM_POSSESSION,new DActorSystemEvent((x,y)=>{	PlayLink("OnPossession");}));
		Actor.RegisterCallback(EEvents.DMM_UNPOSSESS,new DActorSystemEvent((x,y)=>{	PlayLink("OnUnpossession");}));
		Actor.RegisterCallback(EEvents.DMM_FORCE_UNPOSSESS, new DActorSystemEvent((x,y)=>{ PlayLink("OnForcedUnpossession");}));
	}

	/// <summary>
	/// Builds a new closure per call that captures the effect name, so each registration keeps its
	/// own name. The event id and data passed to the callback are ignored, and the voice event is
	/// queued with this actor as its source rather than played directly.
	/// </summary>
	DActorSystemEvent Play(string effect)
	{
		return (x, y) => {
			CGameDirector.GetInstance().VoiceDirector.AddEvent(effect, Actor);
		};
	}

	/// <summary>
	/// Only the bully-push card has a failure effect; any other card type fails with no effect.
	/// </summary>
	public void CardUseFail(CDMCard card, Vector3 position)
	{
		if (card is CDMSpellBullyPush)
		{
			CFxManager.StaticPlay("Others/DM/Spells/DM_BULLY_PUSH_FAILED", position, EFxControl.Networked);
		}
	}

	/// <summary>
	/// The type tests run top to bottom and the first match wins, so a more specific card type must
	/// be tested before any type it derives from. A card matching none of them plays nothing.
	/// </summary>
	public void CardUsed(CDMCard card, Vector3 position)
	{
		if (card is CDMSpawnHorde)
			CFxManager.StaticPlay(@"Others/DM/Spells/DM_SPAWN_HORDE", position, EFxControl.Networked);
		else if (card is CDMSpawnElite)
			CFxManager.StaticPlay(@"Others/DM/Spells/DM_SPAWN_ELITE", position, EFxControl.Networked);
		else if (card is CDMSquadSpawnCard)
			CFxManager.StaticPlay(@"Others/DM/Spells/DM_GENERIC_SPAWN_SQUAD", position, EFxControl.Networked);
		else if (card is CDMSpellCard)
		{
			// Spell subtypes are only checked once the card has matched CDMSpellCard. Aces-up
			// plays LocalOnly while the rest are Networked, and an unmatched spell card plays
			// nothing.
			if (card is CDMSpellBullyPush)
				CFxManager.StaticPlay("Others/DM/Spells/DM_BULLY_PUSH", position, EFxControl.Networked);
			else if (card is CDMSpellAcesUpTheSleeve)
				CFxManager.StaticPlay(@"Others/DM/Spells/DM_ACES_UP", position, EFxControl.LocalOnly);
			else if (card is CDMSpellMonsterCircle)
				CFxManager.StaticPlay(@"Others/DM/Spells/DM_MONSTER_CIRCLE", position, EFxControl.Networked);
			else if (card is CDMSpellBlockWall)
				CFxManager.StaticPlay(@"Others/DM/Spells/DM_BLOCK_WALL", position, EFxControl.Networked);
			else if (card is CDMSpellTrappingWalls)
				CFxManager.StaticPlay(@"Others/DM/Spells/DM_TRAP_WALL", position, EFxControl.Networked);
			else if (card is CDMSpellNinjaMonsters)
				CFxManager.StaticPlay(@"Others/DM/Spells/DM_NINJA_MONSTERS", position, EFxControl.Networked);
			else if (card is CDMSpellTeleportMonster)
				CFxManager.StaticPlay(@"Others/DM/Spells/DM_TELEPORT_MONSTERS", position, EFxControl.Networked);
			else if (card is CDMSpellFireCircle)
				CFxManager.StaticPlay(@"Others/DM/Spells/DM_FIRE_CIRCLE", position, EFxControl.Networked);	
		}
	}
}
