using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ActorMouseHelper;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    // Heroes in combat and the AI director, joined to the running program: from the start through the menus a player
    // sits down with a warrior and the lobby starts the match; when the block's level loads, the objects its scene
    // holds are placed (Resources/Level/Arena: director, AI director, rooms, chests, exit) and the engine drives them.
    public class CombatTests
    {
        private readonly List<string> m_faults = new List<string>();

        public CombatTests()
        {
            Session.New();
        }

        // The player's seat once the director has built its hero in the block's level; difficulty is the menu's index
        // (0 casual: five life tickets, 3 suicide: one). The game's network controller takes the log callback when it
        // wakes (Unity holds one), so the faults are listened to after it.
        private CGameSeat EnterLevel(int difficulty)
        {
            Session.StartToMainMenu();
            CNetworkController.GetInstance();
            // A brain's tree that reaches no handler, or a bot's input brain that runs, is a fault too.
            Application.RegisterLogCallback((text, stack, type) =>
            {
                if (type == LogType.Exception || type == LogType.Error || text.StartsWith("Wrong Name!") || text == "Input brain ligado sem profile.")
                {
                    m_faults.Add(text + "\n" + stack);
                }
            });

            IProfile profile = CProfileController.GetInstance().GetAllProfiles().Count == 0 ? CProfileController.GetInstance().CreateProfile("Ann") : CProfileController.GetInstance().GetAllProfiles()[0];
            CGameSeat seat = Session.Seat(profile);
            IInput input = CInputController.GetInstance().GetKeyboardInput(false);
            profile.SetRelatedInput(input);
            CInputController.GetInstance().TakeInput(input);
            BackEndEvents.LocalPlayerActivated.Trigger(seat);
            EngineLoop.Run(10);
            CGameState.ChangeState<CNetworkedLobbyState>();
            EngineLoop.Run(10);
            CMatchController.GetInstance().DifficultyObject = CDifficultySettings.GetInstance().GetAllDifficulties(EPlayMode.ADVENTURE_MODE)[difficulty];
            // On the lobby's class page the player turns to the warrior and confirms: a new profile's warrior is the
            // free two-handed one.
            CWidget frame = GameObject.Find("frame0").GetComponent<CWidget>();
            Session.Click(frame.FindTagged<CGenericList>("buildList").m_leftButton);
            Session.Click(frame.FindTagged("btnHotKeyA"));

            Action<string> placeLevel = level => Object.Instantiate(Resources.Load("Level/Arena"));
            BackEndEvents.OnBackEndLevelLoaded.Register(placeLevel);
            Session.Click(frame.FindTagged("Ready1"));
            for (int i = 0; i < 1200 && seat.GameplayInfo.Hero == null; i++)
            {
                EngineLoop.Step();
            }
            BackEndEvents.OnBackEndLevelLoaded.Unregister(placeLevel);
            Assert.True(seat.GameplayInfo.Hero is CHammerWarriorActor, "no hero built in " + Application.loadedLevelName);
            // The party (the player and two bots, whose brains keep them by the player) gathers; the camera settles on it.
            EngineLoop.Run(120);
            return seat;
        }

        // The bot seats' heroes stand aside (their brains stop), so that only the player's blows count and nobody but
        // the life tickets revives the player.
        private static void StopTheBots()
        {
            foreach (CGameSeat seat in CGameController.GetInstance().GetAllGameSeats())
            {
                if (seat.IsBot)
                {
                    seat.GameplayInfo.Hero.GetComponent<CBaseBotBrain>().Running = false;
                }
            }
        }

        // A brawler as the AI director spawns one: from a horde (awake once its summoning ends), or idle where asked.
        private static GameObject SpawnBrawler(Vector3 at, ESpawnOrigin origin = ESpawnOrigin.HORDE)
        {
            return CDMMain.GetDMModule<CDMMain>().SpawnCreep(origin, (GameObject)Resources.Load("Enemies/Brawler"), at, Quaternion.identity);
        }

        // Where the player's hero turns when it attacks: towards the cursor on the floor.
        private static Vector3 InFrontOf(CHeroActor hero, float distance)
        {
            Vector3 toCursor = hero.GetComponent<CHeroInputBrain>().GetMousePosition() - hero.transform.position;
            toCursor.y = 0f;
            return hero.transform.position + toCursor.normalized * distance;
        }

        [Fact]
        public void HeroAttackAndSlamHitAnEnemyAimedWithTheMouseAndItsDeathDropsGoldForTheSeat()
        {
            CGameSeat seat = EnterLevel(0);
            CHeroActor hero = seat.GameplayInfo.Hero;
            StopTheBots();
            m_faults.Clear();
            // A brawler two steps to the hero's left; the player points the mouse at it.
            Vector3 left = hero.transform.position + Vector3.left * 2f;
            GameObject enemy = SpawnBrawler(left, ESpawnOrigin.IDLE);
            CEnemyActor brawler = enemy.GetComponent<CEnemyActor>();
            CGPLife life = enemy.GetComponent<CGPLife>();
            EngineLoop.Run(2);
            int full = life.GetLife();
            Assert.Equal(0, seat.GameplayInfo.Coins);
            Input.SetMousePosition(Camera.main.WorldToScreenPoint(left));

            // A hammer swing (the attack button): the hero turns to the cursor, steps up to the brawler (its body
            // stops the step) and hits it: a light hit, or a critical one.
            Session.Press(KeyCode.Mouse0, 3);
            EngineLoop.Run(30);
            Assert.True(Vector3.Angle(hero.transform.forward, Vector3.left) < 1f, "facing " + hero.transform.forward);
            Assert.Contains(full - life.GetLife(), new[] { 14, 28 });

            // The ground slam (the skill button) damages, stuns and pushes all around; the stun wears off.
            int before = life.GetLife();
            Session.Press(KeyCode.Q, 3);
            EngineLoop.Run(20);
            Assert.Equal(before - 5, life.GetLife());
            Assert.True(brawler.HasStatus<CStunnedStatus>());
            EngineLoop.Run(90);
            Assert.False(brawler.HasStatus<CStunnedStatus>());

            for (int i = 0; i < 10 && !brawler.IsDead(); i++)
            {
                Input.SetMousePosition(Camera.main.WorldToScreenPoint(enemy.transform.position));
                Session.Press(KeyCode.Mouse0, 3);
                EngineLoop.Run(30);
            }
            Assert.True(brawler.IsDead());

            // The dead brawler drops a coin (its drop class, as the drop system's balance says); it flies to the hero.
            EngineLoop.Run(120);
            Assert.Equal(5, seat.GameplayInfo.Coins);
            Assert.Equal(5, CGameDirector.GetInstance().GetPartySystem().GetTotalGold());
            Assert.Empty(m_faults);
        }

        [Fact]
        public void DeadHeroIsRevivedWithALifeTicketAndWithNoneLeftTheBlockIsLost()
        {
            CGameSeat seat = EnterLevel(3);
            CHeroActor hero = seat.GameplayInfo.Hero;
            StopTheBots();
            CGPLife life = hero.GetComponent<CGPLife>();
            CPartySystem party = CGameDirector.GetInstance().GetPartySystem();
            GameObject enemy = SpawnBrawler(InFrontOf(hero, 2f), ESpawnOrigin.IDLE);
            m_faults.Clear();
            Assert.Equal(1, party.GetActualTickets());

            hero.ExternalExecute(new CDamageCmd(enemy.GetComponent<CActor>(), 1000));
            EngineLoop.Step();
            Assert.True(hero.IsDead());
            Assert.True(hero.OnReviveCountdown);

            // After the 12 s countdown the party spends its ticket: the hero stands again at full life, invincible
            // for 3 s.
            EngineLoop.Run(60 * 12 + 10);
            Assert.False(hero.IsDead());
            Assert.Equal(life.GetMaxLife(), life.GetLife());
            Assert.Equal(0, party.GetActualTickets());
            Assert.True(hero.HasStatus<CStatusInvincible>());
            EngineLoop.Run(60 * 3 + 10);
            Assert.False(hero.HasStatus<CStatusInvincible>());

            // Down again with no ticket left: nobody revives it, the block is lost and the Scoreboard level follows.
            hero.ExternalExecute(new CDamageCmd(enemy.GetComponent<CActor>(), 1000));
            EngineLoop.Run(60 * 12 + 10);
            Assert.True(hero.IsDead());
            Assert.False(party.CanRevive);
            Assert.Empty(m_faults);
            EngineLoop.Run(60 * 7);
            Assert.Equal("Scoreboard", Application.loadedLevelName);
            Assert.IsType<CScoreboardState>(CGameState.ActualState);
            Assert.False(CMatchController.GetInstance().GetLastBlockResult().PlayersWon);
            Assert.Equal(0, CMatchController.GetInstance().GetCurrentBlock());
        }

        [Fact]
        public void ReachingTheLevelExitWinsTheBlockAndTheScoreboardFollows()
        {
            CGameSeat seat = EnterLevel(0);
            m_faults.Clear();

            // The player walks forward into the exit's trigger; the director announces the victory.
            Input.SetKey(KeyCode.W, true);
            for (int i = 0; i < 300 && CGameDirector.GetInstance().GetPartySystem().CanRevive; i++)
            {
                EngineLoop.Step();
            }
            Input.SetKey(KeyCode.W, false);
            Assert.False(CGameDirector.GetInstance().GetPartySystem().CanRevive);
            Assert.Empty(m_faults);

            EngineLoop.Run(60 * 4);
            Assert.Equal("Scoreboard", Application.loadedLevelName);
            Assert.IsType<CScoreboardState>(CGameState.ActualState);
            Assert.True(CMatchController.GetInstance().GetLastBlockResult().PlayersWon);
            Assert.Equal(1, CMatchController.GetInstance().GetCurrentBlock());
        }

        [Fact]
        public void AiDirectorSpawnsARoomsEnemiesWhenHeroesEnterAndKeepsTheChestsItsBalanceSays()
        {
            CGameSeat seat = EnterLevel(0);
            m_faults.Clear();
            Collider room1 = GameObject.Find("Room1").collider, room2 = GameObject.Find("Room2#").collider;

            // At the level's start the brain kept two of the three chests (its chest weights: 2), and no room has
            // spawned yet.
            int chests = 0;
            CChestActor kept = null;
            foreach (CChestActor chest in Object.FindObjectsOfType(typeof(CChestActor)))
            {
                if (chest.gameObject.activeInHierarchy) { chests++; kept = chest; }
            }
            Assert.Equal(2, chests);
            Assert.Empty(Object.FindObjectsOfType(typeof(CEnemyActor)));

            // The player walks right into Room1: its idle brawlers appear (as many as the balance's global maximum,
            // 4), and as the brain marked it for danger, a horde comes from the adjacent Room2.
            Input.SetKey(KeyCode.D, true);
            for (int i = 0; i < 300 && !room1.bounds.Contains(seat.GameplayInfo.Hero.transform.position); i++)
            {
                EngineLoop.Step();
            }
            Input.SetKey(KeyCode.D, false);
            EngineLoop.Run(10);
            int idle = 0, horde = 0;
            foreach (CEnemyActor enemy in Object.FindObjectsOfType(typeof(CEnemyActor)))
            {
                Assert.IsType<CMeleeEnemyActor>(enemy);
                Vector3 at = enemy.transform.position;
                if (enemy.GetOrigin() == ESpawnOrigin.IDLE && room1.bounds.Contains(at)) idle++;
                if (enemy.GetOrigin() == ESpawnOrigin.HORDE && room2.bounds.Contains(at)) horde++;
            }
            Assert.Equal(4, idle);
            Assert.InRange(horde, 1, 6);
            Assert.True(CDMMain.GetDMModule<CDMBrain>().IsHolyShitOn());
            Assert.Empty(m_faults);

            // Standing by a kept chest, the player sees its interact sign with the key to press.
            seat.GameplayInfo.Hero.transform.position = kept.transform.position + Vector3.forward * -2f;
            EngineLoop.Run(10);
            CWidget sign = kept.GetComponentInChildren<CWidget>();
            Assert.True(sign != null && sign.IsActive);
            Assert.Equal("F_KEY", sign.FindTagged<CIcon>("icnWarning").IconCode.ToString());
            Assert.Empty(m_faults);
        }

        [Fact]
        public void TwoHordesOfTheAiDirectorKeepToTheBalancesMaximumOfBrawlers()
        {
            CGameSeat seat = EnterLevel(0);
            StopTheBots();
            m_faults.Clear();

            // Two hordes on a budget of three (a brawler costs 1): the first brings three, the second only the one
            // that the balance's global maximum of four still allows.
            CDMMain director = CDMMain.GetDMModule<CDMMain>();
            Assert.Equal(3, director.SpawnMonsterGroup(ESpawnOrigin.HORDE, InFrontOf(seat.GameplayInfo.Hero, 10f), 3, 0f).Count);
            EngineLoop.Run(5);
            Assert.Single(director.SpawnMonsterGroup(ESpawnOrigin.HORDE, InFrontOf(seat.GameplayInfo.Hero, 10f), 3, 0f));
            EngineLoop.Run(5);
            Assert.Equal(4, Object.FindObjectsOfType(typeof(CEnemyActor)).Length);
            Assert.Empty(m_faults);
        }

        // An enemy may not walk while its timed ranged attack is on course, and may again once it is over.
        [Fact]
        public void ATimedRangedAttackKeepsItsActorFromWalkingWhileItRuns()
        {
            GameObject go = new GameObject("Archer");
            go.AddComponent<CNetworkComponent>();
            CActor archer = go.AddComponent<CActor>();
            CRangedAttackTimed attack = go.AddComponent<CRangedAttackTimed>();
            EngineLoop.Step();
            Assert.True(archer.CanAnd(ERules.WALK));

            attack.Begin();
            EngineLoop.Run(5);
            Assert.False(archer.CanAnd(ERules.WALK));
            attack.Interrupt();
            Assert.True(archer.CanAnd(ERules.WALK));
        }

        // A fat phoenix that starts its morph may not walk, cast or attack; a hit that interrupts the morph before it
        // deploys gives them back.
        [Fact]
        public void AnInterruptedPhoenixMorphGivesBackWalkingCastingAndAttacking()
        {
            GameObject go = new GameObject("FatPhoenix");
            go.SetActive(false);
            go.AddComponent<CNetworkComponent>();
            CActor phoenix = go.AddComponent<CActor>();
            CSkillFatPhoenixMorph morph = go.AddComponent<CSkillFatPhoenixMorph>();
            morph.m_deployDelay = 1f;
            go.SetActive(true);

            morph.Use();
            EngineLoop.Run(10);
            Assert.True(morph.IsOnCourse());
            Assert.False(phoenix.CanAnd(ERules.WALK));
            phoenix.TriggerEvent(EEvents.INTERRUPT_ALL);
            Assert.False(morph.IsOnCourse());
            Assert.True(phoenix.CanAnd(ERules.WALK));
            Assert.True(phoenix.CanAnd(ERules.CAST));
            Assert.True(phoenix.CanAnd(ERules.ATTACK));
        }

        [Fact]
        public void ABrawlerWalksUpToTheHeroAndHitsItThroughItsTree()
        {
            CGameSeat seat = EnterLevel(0);
            CHeroActor hero = seat.GameplayInfo.Hero;
            StopTheBots();
            CGPLife life = hero.GetComponent<CGPLife>();
            m_faults.Clear();

            // A horde's brawler 10 units in front of the hero: its tree walks it over and swings its melee attack.
            GameObject enemy = SpawnBrawler(InFrontOf(hero, 10f));
            for (int i = 0; i < 60 * 10 && life.GetLife() == life.GetMaxLife(); i++)
            {
                EngineLoop.Step();
            }
            Assert.True(life.GetLife() < life.GetMaxLife());
            Assert.True(Vector3.Distance(enemy.transform.position, hero.transform.position) < 3f, "brawler at " + enemy.transform.position);
            Assert.Empty(m_faults);
        }

        [Fact]
        public void TheBotSeatsHeroesKeepUpWithThePlayerAndKillABrawler()
        {
            CGameSeat seat = EnterLevel(0);
            CHeroActor hero = seat.GameplayInfo.Hero;
            CGameSeat[] bots = Array.FindAll(CGameController.GetInstance().GetAllGameSeats(), s => s.IsBot);
            Assert.Equal(2, bots.Length);
            m_faults.Clear();

            // The player walks away to the left; the bots follow and gather by it again.
            Input.SetKey(KeyCode.A, true);
            EngineLoop.Run(150);
            Input.SetKey(KeyCode.A, false);
            EngineLoop.Run(60 * 4);
            foreach (CGameSeat bot in bots)
            {
                Assert.True(Vector3.Distance(bot.GameplayInfo.Hero.transform.position, hero.transform.position) < 12f, bot.GameplayInfo.Hero.name + " at " + bot.GameplayInfo.Hero.transform.position);
            }

            // A brawler comes up behind the party; no key is pressed, so the bots alone kill it.
            Vector3 behind = hero.transform.position + Vector3.right * 8f;
            CEnemyActor brawler = SpawnBrawler(behind).GetComponent<CEnemyActor>();
            for (int i = 0; i < 60 * 20 && !brawler.IsDead(); i++)
            {
                EngineLoop.Step();
            }
            Assert.True(brawler.IsDead());
            Assert.Empty(m_faults);
        }

        [Fact]
        public void TakingABreakHandsTheHeroToItsBotBrainWhichFightsUntilAKeyTakesItBack()
        {
            CGameSeat seat = EnterLevel(0);
            CHeroActor hero = seat.GameplayInfo.Hero;
            CHeroInputBrain input = hero.GetComponent<CHeroInputBrain>();
            CBaseBotBrain bot = hero.GetComponent<CBaseBotBrain>();
            StopTheBots();
            m_faults.Clear();

            // START, down to "Take a break", confirm.
            Session.Press(KeyCode.Escape);
            Session.Press(KeyCode.S);
            Session.Press(KeyCode.Return);
            Assert.True(input.isOnBreak);
            Assert.True(bot.Running);

            // A brawler 8 units away: the hero's bot brain turns it there and hits it with no key pressed.
            CGPLife life = SpawnBrawler(hero.transform.position + Vector3.left * 8f).GetComponent<CGPLife>();
            for (int i = 0; i < 60 * 10 && life.GetLife() == life.GetMaxLife(); i++)
            {
                EngineLoop.Step();
            }
            Assert.True(life.GetLife() < life.GetMaxLife());

            // Any button gives the hero back to the keys.
            Session.Press(KeyCode.Space);
            Assert.False(input.isOnBreak);
            Assert.False(bot.Running);
            Assert.Empty(m_faults);
        }

        [Fact]
        public void AConfusedHeroSwingsItsAttackWithTheSkillButton()
        {
            CGameSeat seat = EnterLevel(0);
            CHeroActor hero = seat.GameplayInfo.Hero;
            StopTheBots();
            GameObject enemy = SpawnBrawler(hero.transform.position + hero.transform.forward * 2f, ESpawnOrigin.IDLE);
            CGPLife life = enemy.GetComponent<CGPLife>();
            EngineLoop.Run(2);
            int full = life.GetLife();

            // Confused (its effect's art is not stored), the buttons are remapped: the skill button swings the hammer
            // at the brawler in front.
            hero.ExternalExecute(new CConfusionStatusCmd(enemy.GetComponent<CActor>(), false, 10f));
            EngineLoop.Step();
            m_faults.Clear();
            Session.Press(KeyCode.Q, 3);
            EngineLoop.Run(30);
            Assert.Contains(full - life.GetLife(), new[] { 14, 28 });
            Assert.Empty(m_faults);
        }

        // An actor's dispatcher holds timed events: one fires once its delay has passed, a repeating one again each
        // interval.
        [Fact]
        public void AnActorsDispatcherFiresItsTimedEventsAfterTheirDelay()
        {
            GameObject go = new GameObject("Actor", typeof(NetworkView), typeof(CNetworkComponent), typeof(CBaseEventEngine));
            go.SetActive(false);
            CActor actor = go.AddComponent<CActor>();
            CEventDispatcher dispatcher = go.AddComponent<CEventDispatcher>();
            dispatcher.m_eventResponses = new CEventDispatcher.SEventWraper[0];
            go.SetActive(true);
            int once = 0, repeated = 0;
            actor.RegisterCallback(EEvents.ON_START_MOVING, (id, data) => once++);
            actor.RegisterCallback(EEvents.ON_STOP_MOVING, (id, data) => repeated++);

            dispatcher.AddEvent(EEvents.ON_START_MOVING, 0.25f, false);
            dispatcher.AddEvent(EEvents.ON_STOP_MOVING, 0.5f, true);
            EngineLoop.Run(10);
            Assert.Equal(0, once);
            EngineLoop.Run(90);
            Assert.Equal(1, once);
            Assert.Equal(3, repeated);
        }

        // A glow flower of the dragon's level lights up with each ultra wave of the level's game events; once the flower
        // is gone, a wave passes it by.
        [Fact]
        public void AGlowFlowerLightsUpWithTheUltraWaveUntilItIsDestroyed()
        {
            new GameObject("GameDirector", typeof(NetworkView), typeof(CGameEventEngine));
            GameObject flower = new GameObject("Flower", typeof(MeshRenderer));
            flower.AddComponent<CGlowFlorUltra>().m_glowRamp = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
            Application.RegisterLogCallback((text, stack, type) => m_faults.Add(type + ": " + text));

            CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.DRAGON_ULTRA_WAVE);
            EngineLoop.Run(90);
            Assert.True(flower.renderer.material.HasProperty("_GlowStrength"));
            Object.Destroy(flower);
            EngineLoop.Step();
            CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.DRAGON_ULTRA_WAVE);
            EngineLoop.Step();
            Assert.Empty(m_faults);
        }

        [Fact]
        public void ADamageOverTimeTakesLifeFromABrawlerEveryQuarterSecond()
        {
            CGameSeat seat = EnterLevel(0);
            CHeroActor hero = seat.GameplayInfo.Hero;
            StopTheBots();
            GameObject enemy = SpawnBrawler(hero.transform.position + Vector3.left * 8f, ESpawnOrigin.IDLE);
            CGPLife life = enemy.GetComponent<CGPLife>();
            EngineLoop.Run(2);
            m_faults.Clear();

            // 20 a second for two seconds, dealt a quarter at a time: a second takes three blows of 5 off the brawler.
            enemy.GetComponent<CActor>().ExternalExecute(new CDamageOverTimeCmd(hero, 20, 2f, false));
            EngineLoop.Run(60);
            Assert.Equal(life.GetMaxLife() - 15, life.GetLife());
            Assert.Empty(m_faults);

            // Once the damage has run its course the brawler lets go of its status: no hook of it is left on the
            // brawler's events.
            EngineLoop.Run(90);
            Assert.False(enemy.GetComponent<CActor>().HasStatus<CStatusChangeLifeOverTime>());
            var callbacks = (Dictionary<EEvents, List<DActorSystemEvent>>)typeof(CBaseEventEngine).GetField("m_eventCallbacks", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(enemy.GetComponent<CBaseEventEngine>());
            Assert.DoesNotContain(callbacks.Values.SelectMany(list => list), hook => hook.Target is CBaseStatus);
        }
    }
}
