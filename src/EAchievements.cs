/// <summary>
/// Members carry no explicit values, so each one's integer is its position from 0. Inserting or
/// reordering shifts every later value and breaks any achievement stored or sent as an integer.
/// Append new ones at the end.
/// </summary>
public enum EAchievements
{
	/// <summary>
	/// K_TEST is 0, so a default or unset value reads as this test entry rather than a real
	/// achievement.
	/// </summary>
	K_TEST,               // short name: TEST    // [wip]
	
	K_PARK_REGULAR,            // short name: REG     // One Session
	K_ELDER_ABUSE,             // short name: ELD     // One Session
	K_HE_STILL_GOT_SOME_TRICKS_ON_HIM,// short name: TRICK     // One Session
	K_OLD_SCHOOLED,            // short name: OLD     // One Session
	K_DRUNKEN_HAZE,            // short name: DRUNK   // One Session
	K_BAR_FIGHT,               // short name: BAR     // One Session
		
	K_WATCH_THIS,              // short name: THIS    // One Session
	K_DONT_STEP_ON_THE_GRASS,  // short name: GRASS   // One Session
	K_HE_SAW_WE_CONQUERED,     // short name: SAW     // One Session
		
	K_KNOCK_ON_WOOD,           // short name: WOOD    // One Game
	K_FIRST_OF_MANY,           // short name: MANY    // One Game
	K_ITEM_HUNTER,             // short name: HUNT    // One Game
		
	K_CHALLENGE_ACCEPTED,      // short name: ACCEPT  // One Session
	K_WINDOW_SHOPPER,          // short name: SHOP    // One Session
	K_MY_FIRST_LOOT,           // short name: MINE    // One Session
	K_GOLD_FEVER,              // short name: FEVER   // One Session
		
	K_CAKE_MADE_OF_PAIN,       // short name: CAKE    // On Cloud
	K_CAREER_ADVENTURER,       // short name:ARM     // On Cloud
	K_RISING_STAR,             // short name: STAR    // On Cloud
	K_THE_LEVEL_CAP,           // short name: LVL     // On Cloud
	
	K_THE_POWER_OF_FRIENDSHIP, // short name: POWER   // One Session
	K_THE_POWER_OF_EVIL,       // short name: EVIL    // One Session
	K_A_TASTE_OF_THE_DARK_SIDE,// short name: TASTE   // On Cloud
	K_WARLOCK,                 // short name: LOCK    // On Cloud
	K_MONSTER_BREEDER,         // short name: BREED   // On Cloud	
	K_MONSTER_MASTER,          // short name: MASTER  // On Cloud
	K_VERSED_IN_EVIL,          // short name: VERSED  // On Cloud
	K_BOARD_OF_DIRECTORS,      // short name: BOARD   // On Cloud

	K_WITH_MY_OWN_HANDS,       // short name: HANDS   // One Game
	K_THE_COMPLETE_PLAYER,     // short name: PLAY    // One Game
	
	K_COMMANDER_SHEPHERD,      // short name: COMM    // One Game
	K_FRIEND_SHEEP,            // short name: FRIEND  // One Game
	K_TOUGH_LOVE,              // short name: TOUGH   // One Game
	K_GLORY_AND_JUSTICE,       // short name: GLORY   // On Cloud	

	K_SOMEONE_GOT_STABBED,     // short name: STAB    // One Game
	K_PHENOMENAL_COSMIC_POWERS,// short name: COSMIC  // One Session	
	K_YOU_WANT_SOMETHING_DONE_RIGHT, // short name: DONE  // One Game
	K_FIRST_BLOOD,             // short name: FIRST   // One Game
	K_A_MATTER_OF_HYGIENE,     // short name: HYG     // One Game
	K_HEROCIDE,                // short name: DEAD    // One Session
	K_WHO_SPILLED_THESE_HEROES_ALL_OVER_MY_FLOOR, // short name: SPILL // One Game
	K_CROWDED_CONTROL,         // short name: CROWD   // One Game
	K_HERE_IS_YOUR_REWARD,     // short name: REWARD  // One Game
	K_FROZEN_FOOL,             // short name: FOOL    // One Game
	K_CARD_ADVANTAGE,          // short name: CARD    // One Game
	K_WATCH_YOUR_STEP,         // short name: WATCH   // One Game
	K_HEART,                   // short name: HEART   // One Game
	K_COURAGE,                 // short name: COURAGE // One Game
	K_A_CONJURER_OF_CHEAP_TRICKS, // short name: TRICKS // One Game

	////////// new based on Shootout (In use)

	K_GO_THERE_AND_COME_BACK_HERE_AGAIN,  // goty: moneyCollected~(Round)
	K_SHUT_UP_AND_GET_ON_MY_HORSE, // Shutup: revivesPerformed~(Round)
	K_SWEET_LEMONADE,  // Sweetlemonade: healthCollected~(Match)
	K_HARD_BOILED,  // hardboiled: damagePreventedByArmor~(Match)
	K_SPREAD_THE_COOL, // cool: spellsUsed~(Match)
	K_STAB_STUFF_SENSELESS, // stabstuff: playerTotalDamageDone~(Match)
	K_THE_PERFECT_SHOT, // perfectshot: playerExpMonstersKilled~(Match)
	K_FULL_TANK,  // fulltank: damagePreventedByArmor~(Match)
	K_SPARTAN_PHALANX // spartan: playerMaxLifetimeTotalDamageCausedThanks(Match)	
}
