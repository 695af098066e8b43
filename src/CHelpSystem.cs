using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
#if UNITY_EDITOR
#endif

/// <summary>
/// This class will manage the execution of the help systems
/// it will handle the context-sensitive help information
/// to make it easier for human players
/// to completely understand the gameplay
/// </summary>
public class CHelpSystem : CCriticalComponent
{
    public const string K_GROUP_BASIC = "Basic";
    public const string K_GROUP_CLASS_SKILL = "ClassSkill";
    public const string K_GROUP_OTHER_SKILLS = "OtherSkills";
    public const string K_GROUP_GRAB_THROW = "GrabThrow";
    public const string K_GROUP_SPAWNER = "Spawner";
    public const string K_GROUP_LEVEL_UP = "LevelUp";
    public const string K_GROUP_REVIVE = "Revive";
    public const string K_GROUP_CHEST = "Chest";
    public const string K_GROUP_SYNERGY = "Synergy";
    public const string K_GROUP_COMPLETION = "Completion";

    private CWidget m_popUpInstance;
    public GameObject m_questListGUIPrefab;
    private CVerticalOrganizer m_questListGUI;
    public GameObject m_questEntryGUIPrefab;
    public bool m_shouldHelp;
    private CHelpGroupAnalyzer m_analyzer;

    public const float K_POP_UP_GRACE_PERIOD = 0.4f;
    public const float K_GROUP_GRACE_PERIOD = 5f;
    private float m_popUpGracePeriod;
    private float m_groupGracePeriod;
    public float m_initDelay = 5f;
    private bool m_gamePaused;
    private List<IProfile> m_registeredProfiles = new List<IProfile>();

    /// <summary>
    /// This is the interface of the function that the helpsystem will use to trigger help popups
    /// </summary>
    public interface ICompletionInfomer
    {
        /// <summary>
        /// Is the task done?
        /// </summary>
        /// <returns></returns>
        bool IsComplete();
    }

    public static List<CHelpPopUpInfo> s_helpPopUpContents = new List<CHelpPopUpInfo>()
    {
        new CHelpPopUpInfo("Basic_0"),
        new CHelpPopUpInfo("Basic_1"),

        new CHelpPopUpInfo("ClassSkill_0"),
        new CHelpPopUpInfo("OtherSkills_0"),
        new CHelpPopUpInfo("OtherSkills_1"),
        new CHelpPopUpInfo("GrabThrow_0"),
        
        new CHelpPopUpInfo("Spawner_0"),

        new CHelpPopUpInfo("Revive_0"),

        new CHelpPopUpInfo("Chest_0"),
        
        new CHelpPopUpInfo("Synergy_0"),

        new CHelpPopUpInfo("Completion_0")
    };

    private static string s_helpPopUpPath = "HelpPopUp";

    public static List<string> GetHelpGroupIds()
    {
        return new List<string>(new string[] 
        { 
            K_GROUP_BASIC,
            K_GROUP_CLASS_SKILL,
            K_GROUP_OTHER_SKILLS,
            K_GROUP_GRAB_THROW,
            K_GROUP_SPAWNER,
            K_GROUP_REVIVE,
            K_GROUP_CHEST,
            K_GROUP_SYNERGY,
            K_GROUP_COMPLETION
        });
    }

    // Use this for initialization
    void Awake()
    {
        if (CMatchController.GetInstance().IsInMatch())
        {
            m_shouldHelp = CGameOptionController.HelpHint;
        }

        if (CNetwork.IsConnected() || CMatchController.GetInstance().IsDMMachine() || !m_shouldHelp)
        {
            Destroy(this);
            return;
        }

        if (CMatchController.GetInstance().IsInMatch())
        {
            m_analyzer = new CHelpGroupAnalyzer(CProfileController.GetInstance().GetAllActiveProfiles().ToArray(),CGameEventEngine.GetInstance());
        }
        else
        {
            m_analyzer = new CHelpGroupAnalyzer(null, CGameEventEngine.GetInstance());
        }

        Init();

        StartCoroutine(HelpUpdate());
        StartCoroutine(QuestUpdate());
    }

    private void Init()
    {
        GameObject popup = ((GameObject)Instantiate(Resources.Load(s_helpPopUpPath)));
        m_popUpInstance = popup.GetComponent<CWidget>();
        m_popUpInstance.Deactivate();
        m_popUpInstance.AddEventListener(this);

        if (m_questListGUIPrefab)
        {
            GameObject qlGUI = (GameObject)Instantiate(m_questListGUIPrefab);
            m_questListGUI = qlGUI.GetComponent<CWidget>().FindTagged<CVerticalOrganizer>("questVo");
            m_questListGUI.Deactivate();
        }

        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.GAME_PAUSE, (id, data) => m_gamePaused = (bool)data[0]);
    }

    private List<CHelpPopUpInfo> m_currentPopUpInfo = new List<CHelpPopUpInfo>();
    private List<CHelpGroup> m_helpGroups = new List<CHelpGroup>();
    private List<CHelpGroup> m_triggeredHelpGroups = new List<CHelpGroup>();
    private List<CHelpQuest> m_activeQuests = new List<CHelpQuest>();
    private List<CHelpQuest> m_completedQuests = new List<CHelpQuest>();

    // Update is called once per frame
    void Update()
    {
        if (m_gamePaused)
        {
            return;
        }

        if (m_currentPopUpInfo.Count == 0)
        {
            SetFreeze(false);
            return;
        }

        if (m_popUpInstance.IsActive)
        {
            m_popUpGracePeriod -= CCriticalTime.RealDeltaTime;
        }
        else
        {
            CHelpPopUpInfo info = m_currentPopUpInfo[0];
            FillHelpContent(m_popUpInstance, info);

            m_popUpInstance.Activate();
            m_popUpGracePeriod = K_POP_UP_GRACE_PERIOD;
        }
    }

    public void ClosePopUp()
    {
        m_popUpInstance.Deactivate();
        m_popUpInstance.ExecuteOnTagged<CWidget>("contentArea", (obj) => { obj.ClearChilds(true); });
        m_currentPopUpInfo.RemoveAt(0);
        CWidgetDrawer.ChangeWidgetLayer(m_popUpInstance, 0);

        CInterfaceCursorProvider.DestroyCursor(CInterfaceCursorProvider.GetRelatedCursor(m_popUpInstance));
    }

    protected void CButtonEvent_btnContinue(CButtonEvent ev)
    {
        if (m_popUpGracePeriod > 0)
        {
            return;
        }

        if (m_currentPopUpInfo[0].GetWidgetPath() == "Completion_0")
        {
            FinishHelpSystem();
        }
        else
        {
            ClosePopUp();
        }

        ev.Skip();
    }

    protected void CButtonEvent_btnDontShow(CButtonEvent ev)
    {
        if (m_popUpGracePeriod > 0)
        {
            return;
        }

        FinishHelpSystem();
        ev.Skip();
    }

    private void FinishHelpSystem()
    {
        m_shouldHelp = CGameOptionController.HelpHint = false;
        ClosePopUp();

        if (m_questListGUI)
        {
            CWidget.DestroyWidget(m_questListGUI.Parent.FindTagged<CLabel>("lblQuestTitle"), true);
            CWidget.DestroyWidget(m_questListGUI, true);
        }

        CWidget.DestroyWidget(m_popUpInstance, true);

        CAchievement.GetAchievement(EAchievements.K_CAKE_MADE_OF_PAIN).Unlock(true);

        SetFreeze(false);
        Destroy(this);
    }

    private bool m_frezee;
    private void SetFreeze(bool freeze)
    {
        if (m_gamePaused)
        {
            return;
        }

        if (m_frezee == freeze)
        {
            return;
        }
        m_frezee = freeze;
        
        if (!CNetwork.IsConnected())Time.timeScale = freeze ? 0 : 1;
    }

    public static void FillHelpContent(CWidget helpPopUp, CHelpPopUpInfo info)
    {
        helpPopUp.ExecuteOnTagged<CWidget>("contentArea", (w) =>
        {
            GameObject content = (GameObject)Instantiate(Resources.Load("Content/" + info.GetWidgetPath()));
            CWidget contentWidget = content.GetComponent<CWidget>();
            w.AddChild(contentWidget, true);
        });
        helpPopUp.ExecuteOnTagged<CLabel>("lblTitle", (label) => { label.TextCode = "HelpScreen_Title_" + info.GetWidgetPath(); });

        CInterfaceCursorProvider.CreateCursor(helpPopUp);
        CWidgetDrawer.PromoteWidgetToTopLayer(helpPopUp);
    }

    #region STATIC UTILITIES

    public class CCompletionInformerFactory
    {
        private class CBasicCompletionInformer : ICompletionInfomer
        {
            public CBasicCompletionInformer()
            {
            }

            private bool m_completed = true;
            public bool IsComplete()
            {
                bool retVal = m_completed;
                m_completed = false;
                return retVal;
            }
        }

        private class CHelpGroupBasedInformer : ICompletionInfomer
        {
            public CHelpGroupBasedInformer(IProfile[] profiles, string groupId)
            {
                m_helpGroupId = groupId;
                m_profiles = profiles;
            }
            private string m_helpGroupId;
            private IProfile[] m_profiles;

            public bool IsComplete()
            {
                for (int i = 0; i < m_profiles.Length; i++)
                {
                    if (m_profiles[i].ToCompleteHelpGroup(m_helpGroupId))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        private class CCloseToChestInformer : ICompletionInfomer
        {
            public CCloseToChestInformer(IProfile[] p_profiles)
            {
                m_profiles = p_profiles;
            }

            private IProfile[] m_profiles;

            private bool m_triggered;

            public bool IsComplete()
            {
                if (m_triggered)
                {
                    return m_triggered;
                }

                CGameSeat gameSeat;
                List<Collider> radiusCollision = new List<Collider>();

                foreach (IProfile keyValuePair in m_profiles)
                {
                    gameSeat = CGameController.GetInstance().GetSeatByProfile(keyValuePair);
                    radiusCollision.AddRange(Physics.OverlapSphere(gameSeat.GameplayInfo.Hero.transform.position, 30f, 1 << LayerMask.NameToLayer("OtherPlayerTargets")));
                }

                foreach (Collider c in radiusCollision)
                {
                    if (c.GetComponent<CChestActor>() != null)
                    {
                        m_triggered = true;
                        return true;
                    }
                }
                return false;
            }
        }

        private class CNumberOfGroupsCompletedInformer : ICompletionInfomer
        {
            public CNumberOfGroupsCompletedInformer(IProfile[] profiles, int count)
            {
                m_count = count;
                m_profiles = profiles;
            }

            private int m_count;
            private IProfile[] m_profiles;
            public bool IsComplete()
            {
                for (int i = 0; i < m_profiles.Length; i++)
                {
                    if (m_profiles[i].NumberOfHelpGroupsLeft() > m_count)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public class CEventCompletion : ICompletionInfomer
        {
            public CEventCompletion(IGameEventEngine eventEngine, EInteractiveGameEvent e)
            {
                eventEngine.RegisterCallback(e, Callback);
            }

            public CEventCompletion(IGameEventEngine eventEngine, EGameEvent e)
            {
                eventEngine.RegisterCallback(e, GameCallback);
            }

            private void Callback(EInteractiveGameEvent id, CActor source, CActor target, object[] data)
            {
                m_complete = true;
            }

            private void GameCallback(EGameEvent id, object[] data)
            {
                m_complete = true;
            }

            private bool m_complete;
            public bool IsComplete()
            {
                return m_complete;
            }
        }

        public CCompletionInformerFactory(IGameEventEngine eventEngine)
        {
            m_eventEngine = eventEngine;
        }

        private IGameEventEngine m_eventEngine;

        public ICompletionInfomer GetBasicInformer(IProfile[] p)
        {
            return new CBasicCompletionInformer();
        }

        public ICompletionInfomer GetCompletionInformer(IProfile[] p, string g)
        {
            return new CHelpGroupBasedInformer(p, g);
        }

        public ICompletionInfomer GetCompletionInformer(EInteractiveGameEvent e)
        {
            return new CEventCompletion(m_eventEngine, e);
        }

        public ICompletionInfomer GetCompletionInformer(EGameEvent e)
        {
            return new CEventCompletion(m_eventEngine, e);
        }

        public ICompletionInfomer GetCloseToChestInformer(IProfile[] profiles)
        {
            return new CCloseToChestInformer(profiles);
        }

        public ICompletionInfomer GetNumberOfGroupsCompletedInformer(IProfile[] profiles, int count)
        {
            return new CNumberOfGroupsCompletedInformer(profiles, count);
        }
    }

    public class CHelpGroup
    {
        private List<CHelpQuest> m_quests = new List<CHelpQuest>();
        private List<CHelpPopUpInfo> m_popUps = new List<CHelpPopUpInfo>();

        private ICompletionInfomer m_trigger;

        private IProfile[] m_relatedProfiles;

        private string m_id;
        private Func<List<CHelpQuest>> m_questGenerator;
        private bool m_done;

        public CHelpGroup(string id, IProfile[] relatedProfiles, ICompletionInfomer trigger, Func<List<CHelpQuest>> questGenerator)
        {
            m_trigger = trigger;
            m_id = id;
            m_popUps = CHelpSystem.s_helpPopUpContents.Where(arg => arg.GetWidgetPath().Contains(id)).ToList();

            if (relatedProfiles != null)
            {
                m_relatedProfiles = relatedProfiles;
            }
            else
            {
                m_relatedProfiles = new IProfile[0];
            }

            m_questGenerator = questGenerator;
        }

        public List<IProfile> GetRelatedProfiles()
        {
            return new List<IProfile>(m_relatedProfiles);
        }

        public List<CHelpPopUpInfo> GetPopUps()
        {
            return m_popUps;
        }

        public List<CHelpQuest> GetQuest()
        {
            return m_quests;
        }

        public string Id
        {
            get { return m_id; }
        }

        public void AddToProfiles()
        {
            for (int i = 0; i < m_relatedProfiles.Length; i++)
            {
                m_relatedProfiles[i].AddCompletedHelpGroup(Id);
            }
        }

        public bool ShouldTrigger()
        {
            if (m_done)
            {
                return false;
            }
            
            bool state = m_trigger.IsComplete();

            if (state)
            {
                GenerateQuests();
                m_done = true;
            }

            return state;
        }

        private void GenerateQuests()
        {
            if (m_questGenerator != null)
            {
                m_quests = m_questGenerator();
            }
        }


        public bool HasFinished()
        {
            for (int i = 0; i < m_quests.Count; i++)
            {
                if (!m_quests[i].IsComplete())
                {
                    return false;
                }
            }
            return true;
        }
    }
    [Serializable]
    public class CHelpPopUpInfo
    {
        public CHelpPopUpInfo(string widgetPath)
        {
            m_path = widgetPath;
        }
        [SerializeField]
        private string m_path;

        public string GetWidgetPath()
        {
            return m_path;
        }
    }

    public class CHelpQuest
    {
        public string GetName()
        {
            return m_name;
        }

        private string m_name;
        private ICompletionInfomer m_informer;

        public CHelpQuest(string name, ICompletionInfomer informer)
        {
            m_name = name;
            m_informer = informer;
        }

        public bool IsComplete()
        {
            return m_informer.IsComplete();
        }

        private string m_inputHint;

        public string InputHint
        {
            get { return m_inputHint; }
            set { m_inputHint = value; }
        }
    }

    public class CHelpGroupAnalyzer
    {
        public CHelpGroupAnalyzer(IProfile[] profileList, IGameEventEngine eventEngine)
        {
            if (profileList == null)
            {
                m_profileList = new IProfile[0];
            }
            else
            {
                m_profileList = profileList;
            }
            m_helpGroups = CreateHelpGroups(new CCompletionInformerFactory(eventEngine));
        }

        private IInput GetDominantInput()
        {
            if (m_profileList.Length == 0)
            {
                return null;
            }
            return m_profileList[0].GetRelatedInput();
        }

        private string GetInputHint(EInputButtons btn)
        {
            IInput input = GetDominantInput();
            var button = input.GetGameplayMapping().GetButton(btn);
            if (button == null)
            {
                button = input.GetGameplayMapping().GetButton(btn);
                if (button == null)
                    return string.Empty;
                else
                    return " (\"" + button.Name + "\")";
            }
            return " (\"" + button.Name + "\")";
        }

        private List<CHelpGroup> CreateHelpGroups(CCompletionInformerFactory factory)
        {
            List<CHelpGroup> retVal = new List<CHelpGroup>();

            Func<List<CHelpQuest>> questFunc;
            
            // Generic core skills
            questFunc = () =>
            {
                List<CHelpQuest> quests = new List<CHelpQuest>();

                CHelpQuest basicAttack = new CHelpQuest("PlayerAttack", factory.GetCompletionInformer(EInteractiveGameEvent.PLAYER_ATTACK));
                CHelpQuest evade = new CHelpQuest("PlayerEvade", factory.GetCompletionInformer(EInteractiveGameEvent.PLAYER_EVADE));

                basicAttack.InputHint = GetInputHint(EInputButtons.ATTACK_BTN);
                evade.InputHint = GetInputHint(EInputButtons.ROLL_BTN);

                quests.Add(basicAttack);
                quests.Add(evade);

                return quests;
            };

            retVal.Add(new CHelpGroup(K_GROUP_BASIC, GetGroupRelatedProfiles(K_GROUP_BASIC), factory.GetBasicInformer(m_profileList), questFunc));
            
            // Class Skill
            questFunc = () =>
            {
                List<CHelpQuest> quests = new List<CHelpQuest>();
                CHelpQuest classSkill = new CHelpQuest("UseClassSkill", factory.GetCompletionInformer(EGameEvent.HERO_USED_CLASS_SKILL));

                classSkill.InputHint = GetInputHint(EInputButtons.TRIGGER_SKILL);

                quests.Add(classSkill);
                return quests;
            };
            retVal.Add(new CHelpGroup(K_GROUP_CLASS_SKILL, GetGroupRelatedProfiles(K_GROUP_CLASS_SKILL), factory.GetCompletionInformer(GetGroupRelatedProfiles(K_GROUP_CLASS_SKILL),K_GROUP_BASIC), questFunc));

            // Other Skills
            questFunc = () =>
            {
                List<CHelpQuest> quests = new List<CHelpQuest>();
                CHelpQuest weaponSkill = new CHelpQuest("UseWeaponSkill", factory.GetCompletionInformer(EGameEvent.HERO_USED_WEAPON_SKILL));
                CHelpQuest potionSkill =new CHelpQuest("UsePotionSkill", factory.GetCompletionInformer(EGameEvent.HERO_USED_POTION_SKILL));

                weaponSkill.InputHint = GetInputHint(EInputButtons.COOLDOWN_SKILL_BTN);
                potionSkill.InputHint = GetInputHint(EInputButtons.SUPER_SKILL_BTN);

                quests.Add(weaponSkill);
                quests.Add(potionSkill);

               return quests;
            };
            retVal.Add(new CHelpGroup(K_GROUP_OTHER_SKILLS, GetGroupRelatedProfiles(K_GROUP_OTHER_SKILLS), factory.GetCompletionInformer(GetGroupRelatedProfiles(K_GROUP_OTHER_SKILLS), K_GROUP_CLASS_SKILL), questFunc));

            // Grab and Throw
            questFunc = () =>
            {
                List<CHelpQuest> quests = new List<CHelpQuest>();
                CHelpQuest throwSomething = new CHelpQuest("ThrowSomething", factory.GetCompletionInformer(EInteractiveGameEvent.PLAYER_THROW));
                throwSomething.InputHint = GetInputHint(EInputButtons.ACTION_BTN);
                quests.Add(throwSomething);
                return quests;
            };
            retVal.Add(new CHelpGroup(K_GROUP_GRAB_THROW, GetGroupRelatedProfiles(K_GROUP_GRAB_THROW), factory.GetCompletionInformer(GetGroupRelatedProfiles(K_GROUP_GRAB_THROW), K_GROUP_OTHER_SKILLS), questFunc));

            // Spawners
            questFunc = () =>
            {
                return new List<CHelpQuest>()
                    {
                        new CHelpQuest("SpawnerDeath", factory.GetCompletionInformer(EInteractiveGameEvent.SPAWNER_DEATH))
                    };
            };
            retVal.Add(new CHelpGroup(K_GROUP_SPAWNER, GetGroupRelatedProfiles(K_GROUP_SPAWNER), factory.GetCompletionInformer(EGameEvent.SPAWNER_SPAWNED), questFunc));
            
            // Revive a player
            questFunc = () =>
            {
                List<CHelpQuest> quests = new List<CHelpQuest>();
                CHelpQuest raiseFriend = new CHelpQuest("ReviveAFriend", factory.GetCompletionInformer(EInteractiveGameEvent.PLAYER_RAISE));
                raiseFriend.InputHint = GetInputHint(EInputButtons.ACTION_BTN);
                quests.Add(raiseFriend);
                return quests;
            };
            retVal.Add(new CHelpGroup(K_GROUP_REVIVE, GetGroupRelatedProfiles(K_GROUP_REVIVE), factory.GetCompletionInformer(EInteractiveGameEvent.PLAYER_DEATH), questFunc));

            // Open a chest
            questFunc = () =>
            {
                List<CHelpQuest> quests = new List<CHelpQuest>();
                CHelpQuest openAChest = new CHelpQuest("OpenAChest", factory.GetCompletionInformer(EGameEvent.OPEN_CHEST));

                openAChest.InputHint = GetInputHint(EInputButtons.ACTION_BTN);

                quests.Add(openAChest);
                return quests;
            };
            retVal.Add(new CHelpGroup(K_GROUP_CHEST, GetGroupRelatedProfiles(K_GROUP_CHEST),
                factory.GetCloseToChestInformer(GetGroupRelatedProfiles(K_GROUP_CHEST)), questFunc));

            // Synergy
            questFunc = () =>
            {
                return new List<CHelpQuest>()
                    {
                        new CHelpQuest("DiscoverASkillSynergy", factory.GetCompletionInformer(EGameEvent.SYNERGY_TRIGGERED))
                    };
            };
            retVal.Add(new CHelpGroup(K_GROUP_SYNERGY, GetGroupRelatedProfiles(K_GROUP_SYNERGY), factory.GetNumberOfGroupsCompletedInformer(GetGroupRelatedProfiles(K_GROUP_SYNERGY),3), questFunc));

            // Completion
            retVal.Add(new CHelpGroup(K_GROUP_COMPLETION, GetGroupRelatedProfiles(K_GROUP_COMPLETION), factory.GetNumberOfGroupsCompletedInformer(GetGroupRelatedProfiles(K_GROUP_COMPLETION), 1), null));

            return retVal;
        }

        private IProfile[] GetGroupRelatedProfiles(string id)
        {
            List<IProfile> retVal = new List<IProfile>();
            foreach (IProfile element in m_profileList)
            {
                if (element.ToCompleteHelpGroup(id))
                {
                    retVal.Add(element);
                }
            }
            return retVal.ToArray();
        }

        public CHelpGroup[] GetHelpGroups()
        {
            List<CHelpGroup> retVal = new List<CHelpGroup>();
            foreach (CHelpGroup element in m_helpGroups)
            {
                if (element.GetRelatedProfiles().Count > 0)
                {
                    retVal.Add(element);
                }
            }
            return retVal.ToArray();
        }
        
        private IProfile[] m_profileList;
        
        private List<CHelpGroup> m_helpGroups;
    }
    #endregion

    IEnumerator HelpUpdate()
    {
        yield return new WaitForSeconds(m_initDelay);

        m_helpGroups = new List<CHelpGroup>(m_analyzer.GetHelpGroups());

        while (true)
        {
            if (m_gamePaused)
            {
                yield return new WaitForSeconds(0.5f);
                continue;
            }
            
            m_groupGracePeriod -= 0.5f;

            if (m_groupGracePeriod < 0)
            {
                for (int i = 0; i < m_helpGroups.Count; i++)
                {
                    if (m_helpGroups[i].ShouldTrigger())
                    {
                        List<CHelpPopUpInfo> popUpInfo = m_helpGroups[i].GetPopUps();
                        m_currentPopUpInfo.AddRange(popUpInfo);
                        m_activeQuests.AddRange(m_helpGroups[i].GetQuest());
                        UpdateQuestGUI();

                        m_triggeredHelpGroups.Add(m_helpGroups[i]);

                        SetFreeze(true);
                        m_groupGracePeriod = CHelpSystem.K_GROUP_GRACE_PERIOD;
                    }
                }

                for (int i = m_triggeredHelpGroups.Count - 1; i >= 0; --i)
                {
                    if (m_triggeredHelpGroups[i].HasFinished())
                    {
                        m_triggeredHelpGroups[i].AddToProfiles();
                        m_triggeredHelpGroups.RemoveAt(i);
                    }
                }
            }

            yield return new WaitForSeconds(0.5f);
        }
    }

    IEnumerator QuestUpdate()
    {
        while (true)
        {
            if (m_gamePaused)
            {
                yield return new WaitForSeconds(0.05f);
                continue;
            }

            for (int i = m_activeQuests.Count - 1; i >= 0; --i)
            {
                if (m_activeQuests[i].IsComplete())
                {
                    m_completedQuests.Add(m_activeQuests[i]);
                    m_activeQuests.RemoveAt(i);
                    UpdateQuestGUI();
                    CFMODManager.PlayEvent(CFxManager.K_INTERFACE_SOUNDS[EInterfaceSound.HELP_CHECK]);
                }
            }
            yield return new WaitForSeconds(0.05f);
        }
    }

    void UpdateQuestGUI()
    {
        if (!m_questListGUI || !m_questEntryGUIPrefab)
        {
            return;
        }

        if (!m_questListGUI.IsActive)
        {
            m_questListGUI.Activate();
        }

        m_questListGUI.ClearChilds(true);

        List<CHelpQuest> quests = new List<CHelpQuest>(m_activeQuests); 
        quests.Reverse();

        int _max = Mathf.Min(m_completedQuests.Count, 5 - quests.Count);

        for (int i = 0; i < _max; i++)
        {
            quests.Add(m_completedQuests[m_completedQuests.Count - 1 - i]);
        }

        m_questListGUI.Parent.ExecuteOnTagged<CLabel>("lblQuestTitle", obj => obj.SetActivity(quests.Count > 0 ? true : false));

        for (int i = 0; i < quests.Count; i++)
        {
            GameObject newQuest = (GameObject)Instantiate(m_questEntryGUIPrefab);
            CWidget q = newQuest.GetComponent<CWidget>();

            q.ExecuteOnTagged<CLabel>("lblQuestName", (obj) => { obj.TextCode = "HelpQuest_" + quests[i].GetName() + "<" + quests[i].InputHint; });
            q.ExecuteOnTagged<CImageFrame>("lblQuestImage", (obj) =>
                {
                    obj.image = (Texture)(quests[i].IsComplete() ? Resources.Load("QUEST_COMPLETED") : Resources.Load("QUEST_UNCOMPLETED"));
                    obj.m_desiredColor = quests[i].IsComplete() ? Color.green : Color.yellow;
                });


            q.ExecuteOnTagged<CWidget>("questBkg", (obj) =>
            {
                float _alpha = obj.m_backgroud.m_desiredColor.a;
                obj.m_backgroud.m_desiredColor = quests[i].IsComplete() ? new Color(0.3f, 0.3f, 0.3f, 1f) : Color.yellow;
                obj.m_backgroud.m_desiredColor.a = _alpha;
            });

            m_questListGUI.AddChild(q);
            q.transform.parent = m_questListGUI.transform;
            q.PriorityFloat = (20) - i;
        }
    }
}
