/*
 * Turns game events into voice lines spoken by heroes or by the DM, and decides which FMOD effects
 * may play over one another. Start registers this object as CFMODManager's regulator and starts a
 * 0.2 s coroutine. Only on the server with m_canPlay does it subscribe the event callbacks that
 * map events to EVORealType lines. Hero lines become CVoiceEvents sent by RPC into m_eventQueue.
 * The coroutine plays the queue head once its actor is free, tracks it as a CVoiceInfo with a
 * speech balloon, and ducks the mix while voice is pending. DM lines skip the queue and play from
 * the camera once the previous DM line ends. Play and ReportStopped let an effect interrupt its
 * actor's current one only when it is more important.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

public class CVoiceDirector : CCriticalComponent, IRegulator {
    /// <summary>
    /// Seconds of cooldown started each time an event is queued. While it is above zero, hero lines
    /// are refused; DM lines ignore it.
    /// </summary>
    public float m_systemCooldown = 20;
    public int m_maxMonstersToDowntime = 4;
    /// <summary>
    /// Gates event subscription and every speak method; with it false, only RPC-delivered and
    /// AddEvent events reach the queue.
    /// </summary>
    public bool m_canPlay = false;

    private float m_systemTimer;
    private EPlayThru m_area = EPlayThru.DM_MODE;
    private bool m_DMMode;
    /// <summary>
    /// Set just before a queued event plays, so the next regulator Play call passes without
    /// arbitration; that call clears it.
    /// </summary>
    private bool m_ignoreNextFx;
    /// <summary>
    /// Last FMOD effect accepted for each non-hero actor's GameObject; entries are dropped by
    /// ReportStopped.
    /// </summary>
    private Dictionary<GameObject, CFMODFx> m_goToFxTable;
    /// <summary>
    /// Tracks whether the "VO DUCK" sub-snapshot is loaded, so each load is matched by exactly one
    /// removal.
    /// </summary>
    private bool m_ducked;
    /// <summary>
    /// Last DM line started; DMCanSpeak blocks new DM lines while it plays.
    /// </summary>
    private CFxOffset m_dmPack;
    private Queue<CVoiceEvent> m_eventQueue = new Queue<CVoiceEvent>();
    private List<CVoiceInfo> m_actualSpeakers = new List<CVoiceInfo>();

    void Start() {
        m_DMMode = CMatchController.GetInstance().PlayMode == EPlayMode.DM_MODE;
        m_area = CMatchController.GetInstance().PlayThru;
        // Registered on every peer, before the server-only early return, so clients also arbitrate
        // effects through Play.
        CFMODManager.m_regulator = this;
        m_goToFxTable = new Dictionary<GameObject, CFMODFx>();
        // Also runs on clients, because RPC-delivered events are queued and played there too.
        StartCoroutine("MyUpdate");
        // Everything below subscribes only on the server with m_canPlay set; hero lines reach
        // other peers through the RPC in AddEvent.
        if (!CNetwork.IsServer() || !m_canPlay) return;

        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.BLOCK_START, BlockStartVoice);
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.START_HOLY_SHIT, (id, data) =>
        {
            PlayVO(EVORealType.START_HOLY_SHIT, RandomHeroSpeak, data);
        });
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.ITEM_COLLECTED, ItemDrop);
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.AVENGER_BARREL_BORN, (id, data) =>
        {
            PlayVO(EVORealType.AVENGER_BARREL_BORN, RandomHeroSpeak, data);
        });
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.CK_DINORIDE_MOMENT, (id, data) =>
        {
            // The event payload is an int that is cast to the ride-moment enum; only
            // SecondPartFinish produces a line.
            EDinoRideMoments m = (EDinoRideMoments)((int)data[0]);
            if (m == EDinoRideMoments.SecondPartFinish)
                PlayVO(EVORealType.LOG_SIMULATOR_END, DMSpeak);
        });
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.BOSS_BERSERK, (id, data) =>
        {
            EVORealType boss = EVORealType.PVP_BOSS_BERSERK;
            // Areas without a case, including the default DM_MODE, keep the PVP variant. The same
            // mapping is repeated for berserk, ultra and death.
            switch (m_area)
            {
                case EPlayThru.ARCANE_KINGDOM: boss = EVORealType.PVE_AK_BOSS_BERSERK; break;
                case EPlayThru.CANNIBAL_KINGDOM: boss = EVORealType.PVE_CK_BOSS_BERSERK; break;
                case EPlayThru.DMT: boss = EVORealType.PVE_DMT_BOSS_BERSERK; break;
            }
            PlayVO(boss, DMSpeak);
        });
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.BOSS_ULTRA_DEPLOY, (id, data) =>
        {
            EVORealType boss = EVORealType.PVP_BOSS_ULTRA;
            switch (m_area)
            {
                case EPlayThru.ARCANE_KINGDOM: boss = EVORealType.PVE_AK_BOSS_ULTRA; break;
                case EPlayThru.CANNIBAL_KINGDOM: boss = EVORealType.PVE_CK_BOSS_ULTRA; break;
                case EPlayThru.DMT: boss = EVORealType.PVE_DMT_BOSS_ULTRA; break;
            }
            PlayVO(boss, DMSpeak);
        });
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.BOSS_DEATH, (id, data) =>
        {
            EVORealType boss = EVORealType.PVP_BOSS_DEATH;
            switch (m_area)
            {
                case EPlayThru.ARCANE_KINGDOM: boss = EVORealType.PVE_AK_BOSS_DEATH; break;
                case EPlayThru.CANNIBAL_KINGDOM: boss = EVORealType.PVE_CK_BOSS_DEATH; break;
                case EPlayThru.DMT: boss = EVORealType.PVE_DMT_BOSS_DEATH; break;
            }
            PlayVO(boss, DMSpeak);
        });
        // These three lines exist only when the match mode is DM_MODE.
        if (m_DMMode) {
            CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.MINI_BOSS_DEATH, (id, data) =>
            {
                // The payload must be a CMiniBossActor; only a DM-possessed mini boss triggers the
                // DM death line.
                bool isDMPossessed = ((CMiniBossActor)data[0]).IsDMPossessed();
                if (isDMPossessed) PlayVO(EVORealType.PVP_BOSS_DEATH, DMSpeak);
            });
            CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.NO_LIFE_LEFT, (id, data) =>
            {
                PlayVO(EVORealType.PVP_DM_VICTORY, DMSpeak); 
            });
            CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.MINI_BOSS_ULTRA_DEPLOY, (id, data) =>
            {
                PlayVO(EVORealType.PVP_BOSS_ULTRA, DMSpeak);
            });
        }
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.RIDE_START, (id, data) =>
        {
            // Ride events with no payload are ignored; a null ride produces no line.
            if (data.Length < 1) return;
            CJezzBallRide ride = (CJezzBallRide)data[0];
            if (ride != null)
                PlayVO(EVORealType.EXPEDITION_DIE_START, DMSpeak);
        });
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.RIDE_END, (id, data) =>
        {
            if (data.Length < 1) return;
            CJezzBallRide ride = (CJezzBallRide)data[0];
            if (ride != null)
            {
                Debug.LogWarning("RIDE_END JezBallRide");
                PlayVO(EVORealType.EXPEDITION_DIE_END, DMSpeak);
            }
            else
            {
                Debug.LogError("RIDE_END not from JezBallRide");
            }
        });
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.AK_KISS_MY_FROG_START, (id, data) =>
        {
            PlayVO(EVORealType.KISS_MY_FROG_START, DMSpeak);
        });
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.AK_KISS_MY_FROG_END, (id, data) =>
        {
            PlayVO(EVORealType.KISS_MY_FROG_END, DMSpeak);
        });
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.AK_CUP_CUP_START, (id, data) =>
        {
            PlayVO(EVORealType.CUP_CUP_START, DMSpeak);
        });
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.AK_CUP_CUP_BEGIN, (id, data) =>
        {
            PlayVO(EVORealType.CUP_CUP_BEGIN, DMSpeak);
        });
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.AK_CUP_CUP_END, (id, data) =>
        {
            PlayVO(EVORealType.CUP_CUP_END, DMSpeak);
        });
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.AK_CUP_CUP_OUT_OF_AMMO, (id, data) =>
        {
            PlayVO(EVORealType.CUP_OUT_OF_AMMO, RandomHeroSpeak);
        });

        // Interactive events pass a source s and a target t; each handler chooses which of them
        // speaks.
        CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.PLAYER_DEATH, PlayerDeath);
        CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.PLAYER_RAISE, PlayerRaise);
        CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.PLAYER_REVIVE, (id, s, t, data) =>
        {
            // The revived hero (the target) speaks, whereas on a sheep grab the grabbing hero (the
            // source) speaks.
            PlayVO(EVORealType.PLAYER_REVIVED, Speak, (CHeroActor)t, data);
        });
        CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.PLAYER_GRAB, (id, s, t, data) =>
        {
            if (t is CSheepActor)
                PlayVO(EVORealType.SHEEP_GRAB, Speak, (CHeroActor)s);
        });
        CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.PLAYER_LOW_LIFE, (id, s, t, data) =>
        {
            PlayVO(EVORealType.PLAYER_LOW_LIFE, Speak, (CHeroActor)t, data);
        });
        CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.PLAYER_CRITICAL_KILL, (id, s, t, data) =>
        {
            PlayVO(EVORealType.CRITICAL_KILL, Speak, (CHeroActor)s, data);
        });
        CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.SPECIAL_ENEMY_DEATH, (id, s, t, data) =>
        {
            if (s is CHeroActor)
                PlayVO(EVORealType.SPECIAL_KILL, Speak, (CHeroActor)s, data);
        });
    }

    private IEnumerator MyUpdate() {
        while (true) {
            // Counted down by a fixed 0.2 per tick, matching the wait, so a 20 s cooldown lasts
            // 100 ticks.
            if (m_systemTimer > 0) m_systemTimer -= .2f;
            // Finished speakers are cleared first, so their actors are free before the queue head
            // is checked.
            UpdateCurrent();
            UpdateQueue();
            yield return new WaitForSeconds(0.2f);
        }
    }

    private void UpdateCurrent() {
        // Iterates backwards because RemoveSpeaker deletes from the list.
        for (int i = m_actualSpeakers.Count - 1; i >= 0; --i) {
            // A destroyed or dead actor is stopped; Stop nulls the pack, so IsSpeaking turns false
            // and the speaker is removed in the same pass.
            if (!m_actualSpeakers[i].m_actor || m_actualSpeakers[i].m_actor.IsDead()) {
                m_actualSpeakers[i].Stop();
            }
            if (!m_actualSpeakers[i].IsSpeaking()) {
                RemoveSpeaker(m_actualSpeakers[i]);
            }
        }
    }

    /// <summary>
    /// Handles only the queue head, so at most one line starts per 0.2 s tick. The mix is ducked
    /// while anything is queued and un-ducked only once the queue and the speakers are both empty.
    /// </summary>
    private void UpdateQueue() {
        if (m_eventQueue.Count == 0) {
            if (m_actualSpeakers.Count == 0 && m_ducked) {
                CMixDirector.RemoveSubSnapshot("VO DUCK");
                m_ducked = false;
            }
            return;
        }
        if (!m_ducked) {
            CMixDirector.LoadSubSnapshot("VO DUCK");
            m_ducked = true;            
        }
        CVoiceEvent ve = m_eventQueue.Peek();
        // CanPlay is false while the head's actor is still speaking. Such a head stays put and
        // blocks the queue until its actor is free or the event is 8 s old.
        if (ve.CanPlay(m_actualSpeakers)) {
            m_ignoreNextFx = true;
            CVoiceInfo speaker = ve.Play();
            // Only lines that actually produced an effect instance are tracked and given a
            // balloon. The event is dequeued either way.
            if (speaker != null && speaker.m_packInstance != null) {
                m_actualSpeakers.Add(speaker);
                if (ve.m_actor is CHeroActor) ToggleSpeechBalloon(ve.m_actor.gameObject, true);
            }
            m_eventQueue.Dequeue();
        }
        else {
            if (ve.IsWasted()) {
                m_eventQueue.Dequeue();
            }
        }
    }

    protected void ToggleSpeechBalloon(GameObject p_go, bool p_toggle) {
        CAnimationFrame an = p_go.GetComponentInChildren<CAnimationFrame>();
        if (an != null) {
            an.enabled = p_toggle;
        }
    }


    public void AddEvent(string p_effect, CActor p_actor) {
        AddEvent(new CVoiceEvent(p_effect, p_actor));
    }

    /// <summary>
    /// Hero events go out by RPC. In DM mode, CallOthers skips the local peer, so the sender does
    /// not queue its own hero lines. Non-hero events are queued only locally.
    /// </summary>
    private void AddEvent(CVoiceEvent ve) {
        if (ve.m_actor is CHeroActor) {
            if (m_DMMode)
                this.CallOthers<CVoiceEvent>(RemoteAddEvent, ve);
            else
                this.CallAll<CVoiceEvent>(RemoteAddEvent, ve);
        }
        else {
            m_eventQueue.Enqueue(ve);
            m_systemTimer = m_systemCooldown;
        }
    }

    [CriticalRPC]
    protected void RemoteAddEvent(CVoiceEvent ve) {
        m_eventQueue.Enqueue(ve);
        // Restarting the cooldown on every receiving peer keeps their OnCooldown in step with the
        // sender's.
        m_systemTimer = m_systemCooldown;
    }

    /// <summary>
    /// Chance that a line is attempted: SHEEP_GRAB 10%, CRITICAL_KILL 30%, everything else always,
    /// since Random.value never exceeds 1.
    /// </summary>
    private float GetVoiceRatio(EVORealType type)
    {
        if (type == EVORealType.SHEEP_GRAB) return 0.1f;
        if (type == EVORealType.CRITICAL_KILL) return 0.3f;
        return 1f;
    }

    private bool OnCooldown {
        get { return m_systemTimer > 0; }
    }

    
    /// <summary>
    /// The block index comes from a CStartBlockInfo payload; without one it stays -1 and plays
    /// BLOCK_START_RANDOM. Index 0 and 1 pick fixed starts, 2 picks the area's boss start, and 3
    /// changes the line only in CANNIBAL_KINGDOM. Any other index plays the random start.
    /// </summary>
    private void BlockStartVoice(EGameEvent id, params object[] data) {
        int block = -1;
        if (data != null && data.Length > 0) {
            CStartBlockInfo info = data[0] as CStartBlockInfo;
            if (info != null) {//Evento lanzado por el arranque del block
                block = info.m_blockCont;
            }
        }
        EVORealType audioRealName = EVORealType.BLOCK_START_RANDOM;
        if (block == 0) 
            audioRealName = EVORealType.BLOCK_01_START;
        else if (block == 1)
            audioRealName = EVORealType.BLOCK_02_START;
        else if (block == 2) {
            switch (m_area) {
                case EPlayThru.ARCANE_KINGDOM:
                    audioRealName = EVORealType.PVE_AK_BOSS_START;
                    break;
                case EPlayThru.CANNIBAL_KINGDOM:
                    audioRealName = EVORealType.LOG_SIMULATOR_START;
                    break;
                case EPlayThru.DMT:
                    audioRealName = EVORealType.PVE_DMT_BOSS_START;
                    break;
                default:
                    audioRealName = EVORealType.PVP_BOSS_START;
                    break;
            }
        }
        else if (block == 3) {
            if (m_area == EPlayThru.CANNIBAL_KINGDOM) audioRealName = EVORealType.PVE_CK_BOSS_START;
        }
        PlayVO(audioRealName, DMSpeak, block);
    }

    /// <summary>
    /// Each overload wraps the speaker call in a closure, so the probability roll in PlayVOdata
    /// decides whether the speaker runs at all.
    /// </summary>
    private void PlayVO(EVORealType vo, Func<EVORealType, bool> Speaker, params object[] data)
    {
        PlayVOdata(vo, () => { Speaker(vo); });
    }

    private void PlayVO(EVORealType vo, Func<EVORealType, CActor, bool> Speaker, CActor actor, params object[] data)
    {
        PlayVOdata(vo, () => { Speaker(vo, actor); });
    }

    private void PlayVO(EVORealType vo, Func<EVORealType, CHeroActor, bool> Speaker, CHeroActor actor, params object[] data)
    {
        PlayVOdata(vo, () => { Speaker(vo, actor); });
    }

    private void PlayVOdata(EVORealType vo, Action play)
    {
        float voiceRatio = GetVoiceRatio(vo);
        if (UnityEngine.Random.value <= voiceRatio)
        {
            play();
        }
    }
    
    private void ItemDrop(EGameEvent id, params object[] data) {
        if (data.Length > 0 && data[0] != null) {
            PlayVO(EVORealType.ITEM_COLLECTED, Speak, (CHeroActor)data[0], data);
        }
    }

    private void PlayerDeath(EInteractiveGameEvent id, CActor s, CActor t, params object[] data) {
        CHeroActor heroDead = t as CHeroActor;
        if (heroDead != null)
            PlayVO(heroDead.GetTeamDownVo(), RandomHeroSpeak, t);
    }

    /// <summary>
    /// Either the raiser (source) or the raised hero (target) speaks, 50/50.
    /// </summary>
    private void PlayerRaise(EInteractiveGameEvent id, CActor s, CActor t, params object[] data) {
        CHeroActor heroRaise = t as CHeroActor;
        if (heroRaise != null) {
            EVORealType voRaise = heroRaise.GetRaiseVO();
            if (UnityEngine.Random.value < 0.5f) {
                PlayVO(voRaise, Speak, (CHeroActor)s, t);
            }
            else {
                PlayVO(voRaise, Speak, (CHeroActor)t, data);
            }
        }
    }

    private T RandomSpeaker<T>() where T : CHeroActor {
        // Keeps party players that have a T component and are not dead.
        IEnumerable<T> heros = CGameDirector.GetInstance().GetPartySystem().GetPlayers().Where(col => {
            T hero = col.GetComponent<T>();
            return hero != null && !hero.IsDead();
        }).Select(col => col.GetComponent<T>());
        // Random.Range with ints excludes the maximum, so the index is in [0, count). With no
        // living heroes, ElementAtOrDefault returns null.
        return heros.ElementAtOrDefault(UnityEngine.Random.Range(0, heros.Count()));
    }

    private bool RandomHeroSpeak(EVORealType type) {
        // Respects m_canPlay and the cooldown, and fails when no living hero exists.
        if (!m_canPlay || OnCooldown) return false;
        CHeroActor speakerActor = RandomSpeaker<CHeroActor>();
        if (speakerActor == null) return false;
        AddEvent(new CVoiceEvent(type, speakerActor));
        return true;
    }

    private bool Speak(EVORealType type, CHeroActor speakerActor) {
        if (!m_canPlay || OnCooldown) return false;
        if (speakerActor == null || speakerActor.IsDead()) return false;
        AddEvent(new CVoiceEvent(type, speakerActor));
        return false;
    }

    /// <summary>
    /// Does not wait for the cooldown.
    /// </summary>
    private bool DMSpeak(EVORealType type) {//No tiene en cuenta el cooldown
        if (!m_canPlay) return false;
        if (!DMCanSpeak) return false;
        // DM lines skip the queue and play directly on the camera from the "Others/DM/" path plus
        // the enum name; they only wait for the previous DM line to end.
        m_dmPack = CFxManager.StaticPlay("Others/DM/" + type, Camera.main.gameObject);
        return true;
    }

    private bool DMCanSpeak {
        get {
            return m_dmPack == null || !m_dmPack.isPlaying();
        }
    }


    public void SetParent(IRegulator p_parent) {
    }

    /// <summary>
    /// Regulator hook: returns whether the effect was started. Effects with no playing actor always
    /// play.
    /// </summary>
    public bool Play(CFxInstance p_inst, GameObject p_parentGO, float p_intensity) {
        // Consumes the flag set in UpdateQueue, so the line just started by a queued event is not
        // arbitrated against itself.
        if (m_ignoreNextFx) { //Caso especial en el que generamos un FX sin control
            p_inst.Play(p_intensity); 
            m_ignoreNextFx = false; return true;
        }
        CActor parentActor = CFxManager.GetPlayingActor(p_inst);
        if (parentActor != null) {
            if (parentActor is CHeroActor) {
                CVoiceInfo alreadySpeaking = FindIfIsActualSpeaker(parentActor);
                if (alreadySpeaking != null) {
                    // A hero already speaking is interrupted only by a strictly higher-importance
                    // effect. A tie or a lower importance refuses the new one. This reads the
                    // first component of the current pack as a CFMODFx.
                    if (((CFMODFx)alreadySpeaking.m_packInstance.m_components[0]).m_importance < ((CFMODFx)p_inst).m_importance) {
                        alreadySpeaking.Stop();
                    } else { return false; }
                }
            } else {
                CFMODFx lastFX;
                CFMODFx fmodFX = (CFMODFx)p_inst;
                if (m_goToFxTable.TryGetValue(parentActor.gameObject, out lastFX)) {
                    if (lastFX != null) {
                        // A non-null entry is replaced only when the new effect is more important,
                        // is a different FMOD event, and the old one is still playing. In every
                        // other case the new effect is refused until ReportStopped clears the
                        // entry.
                        if (lastFX.m_importance < fmodFX.m_importance && lastFX.m_FMODEventName != fmodFX.m_FMODEventName && lastFX.isPlaying()) {
                            lastFX.Stop();
                        } 
                        else { return false; }                        
                    }
                    m_goToFxTable[parentActor.gameObject] = fmodFX;                    
                }
                else {
                    m_goToFxTable.Add(parentActor.gameObject, fmodFX);
                }
            }
        }
        p_inst.Play(p_intensity);
        return true;
    }

    /// <summary>
    /// Counterpart to Play. A hero loses its speaker record and balloon, while a non-hero's table
    /// entry is dropped so its next effect is accepted.
    /// </summary>
    public void ReportStopped(CFxInstance p_inst) {
        CActor parentActor = CFxManager.GetPlayingActor(p_inst);
        if (parentActor != null) {
            if (parentActor is CHeroActor) {
                CVoiceInfo oldSpeaker = FindIfIsActualSpeaker(parentActor);
                if (oldSpeaker == null) return;
                RemoveSpeaker(oldSpeaker);
            } else {
                if (m_goToFxTable.ContainsKey(parentActor.gameObject)) {
                    m_goToFxTable.Remove(parentActor.gameObject);
                }
            }
        }
    }

    private void RemoveSpeaker(CVoiceInfo p_info) {
        // Unity's bool conversion skips the balloon for a destroyed actor but still removes the
        // record.
        if (p_info.m_actor) ToggleSpeechBalloon(p_info.m_actor.gameObject, false);
        m_actualSpeakers.Remove(p_info);
    }

    private CVoiceInfo FindIfIsActualSpeaker(CActor p_actor) {
        foreach (CVoiceInfo info in m_actualSpeakers) {
            // Records that have stopped playing are ignored, so an actor counts as speaking only
            // while its effect plays.
            if (!info.IsSpeaking()) continue;
            if (info.m_actor == p_actor) return info;
        }
        return null;
    }
}
