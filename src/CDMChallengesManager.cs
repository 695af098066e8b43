/*
 * Picks a random set of challenges on the server, tells every peer which ones were chosen, and
 * shows them on screen. Awake gathers the enabled CDMChallenge components on m_challengesObj into
 * m_challenges. The server then accepts some of them, and forfeits them when a BLOCK_END event
 * arrives or the object is destroyed. A second after Start, the server turns the accepted
 * challenges into indices into m_challenges and sends them by RPC. Every peer must therefore build
 * m_challenges in the same order, or an index will name a different challenge. The RPC fills an
 * in-game HUD list and, after m_startTime, plays the announcer for one challenge at a time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class CDMChallengesManager : CDMModule
{
    private List<CDMChallenge> m_challenges = new List<CDMChallenge>();
    private List<CDMChallenge> m_acceptedChallenges = new List<CDMChallenge>();
    public GameObject m_challengesObj;
    public GameObject m_challengeAnnoucerPrefab;

    /// <summary>
    /// The server accepts this many challenges in Awake. The match's Challenges value replaces it
    /// when a match is running.
    /// </summary>
    public int m_challengesOnAwake;

    public float m_fadeInTime;
    public float m_onScreenTime;
    public float m_fadeOutTime;
    public float m_startTime = 2.0f;

    static string s_challengeHUD     = "ChallengeInGameHUD";
    static string s_challengeItemHUD = "ChallengeInGameItemHUD";
   

    /// <summary>
    /// Returns a fixed count that does not depend on how many challenges m_challenges holds.
    /// </summary>
    static public int GetTotalChallenges()
    {
        return 12;
    }

	void Awake()
    {
        m_challenges = new List<CDMChallenge>();
        if (m_challengesObj)
        {
            var challenges = m_challengesObj.GetComponents<CDMChallenge>();
            foreach (var i in challenges)
                if (i.enabled)
                    m_challenges.Add(i);
        }
        // Only the server accepts challenges and listens for BLOCK_END; other peers learn the
        // choice through ShowAnnoucementRPC.
        if (CNetwork.IsServer())
        {
            if (CMatchController.GetInstance().IsInMatch())
            {
                m_challengesOnAwake = CMatchController.GetInstance().Challenges;
            }
            Accept(m_challengesOnAwake);
            CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.BLOCK_END, delegate(EGameEvent id, object[] data)
            {
                Forfeit();
            });
        }
    }

    void OnDestroy()
    {
        Forfeit();
    }

	void Start()
    {
        if (CNetwork.IsServer())
        {
            CallAsync(1.0f, delegate ()
            {
                List<int> toAnnoucement = new List<int>();
                for (int i = 0; i < m_acceptedChallenges.Count; ++i)
                    toAnnoucement.Add(m_challenges.FindIndex(obj => obj.ToString() == m_acceptedChallenges[i].ToString()));
                // AllBuffered sends the call to every peer, this one included, and keeps it for
                // peers that join later.
                CNetwork.Call("ShowAnnoucementRPC", this, RPCMode.AllBuffered, new object[] { toAnnoucement.ToArray() });
            });
        }
	}

    void Forfeit()
    {
        foreach (var i in m_acceptedChallenges)
            i.Forfeit();
        // Clearing the list makes a second Forfeit, such as OnDestroy after BLOCK_END, do nothing.
        m_acceptedChallenges.Clear();
    }

    public void Accept(int count)
    {
        if(count == 0)
        {
            return;
        }

        // Example: with 5 challenges, a request for 8 takes all 5 in permuted order. A negative
        // count makes Take return nothing, and the array overload ignores an empty array.
        if (count > m_challenges.Count)
            count = m_challenges.Count;

        int[] permutation = CCriticalMath.BasicPermutation(m_challenges.Count);

        Accept(permutation.Take(count).ToArray());
    }

    public void Accept(int[] challenges)
    {
        if(challenges.Length == 0)
        {
            return;
        }
        challenges = challenges.Distinct().ToArray(); //Remove duplicates

        // The list is replaced, not extended, so Forfeit only reaches the challenges accepted by
        // the latest call.
        m_acceptedChallenges = new List<CDMChallenge>();

        for (int i = 0; i < challenges.Length; ++i)
        {            
            m_challenges[challenges[i]].Accepted();
            m_acceptedChallenges.Add(m_challenges[challenges[i]]);
        }
    }

    public List<CDMChallenge> GetAcceptedChallenges()
    {
        if (m_acceptedChallenges == null)
            return new List<CDMChallenge>();

        return m_acceptedChallenges;
    }
    
    [CriticalRPC]
    protected void ShowAnnoucementRPC(int[] challenges)
    {
        // Only the announcer waits m_startTime; the HUD list below is built at once.
        CallAsync(m_startTime, delegate ()
        {
            StartCoroutine(ShowAnnoucement(challenges));
        });

        // Names are stored in the same order as the received indices.
        CMatchController.GetInstance().ChallengeNames = challenges.Select(c => m_challenges[c].ToString()).ToArray();

        GameObject go = CUnityUtils.InstantiateFromResources(s_challengeHUD);
        CWidget list = go.GetComponentInChildren<CWidget>();
        for(int i = 0; i < challenges.Length; ++i)
        {
            GameObject challengeItem = CUnityUtils.InstantiateFromResources(s_challengeItemHUD);
            CWidget challenge = challengeItem.GetComponent<CWidget>();
            challenge.ExecuteOnTagged<CLabel>("lblName", delegate (CLabel lbl)
            {
                lbl.TextCode = "CHALLENGE_" + m_challenges[challenges[i]].ToString();
            });
            list.AddChild(challenge);
        }
        
    }

    private IEnumerator ShowAnnoucement(int[] challenges)
    {
        CWidget challegeAnnoucer = null;
        if (m_challengeAnnoucerPrefab)
        {
            GameObject go = (GameObject)Instantiate(m_challengeAnnoucerPrefab);
            challegeAnnoucer = go.GetComponentInChildren<CWidget>();
        }

        if (challegeAnnoucer)
            challegeAnnoucer.FadeOut(0.0001f);

        for (int i = 0; i < challenges.Length; ++i)
        {
            challegeAnnoucer.FindTagged<CLabel>("nameLbl").TextCode = "CHALLENGE_" + m_challenges[challenges[i]].ToString();
            challegeAnnoucer.FindTagged<CLabel>("descLbl").TextCode = "CHALLENGE_" + m_challenges[challenges[i]].ToString() + "_DESCRIPTION";
            challegeAnnoucer.FadeIn(m_fadeInTime);
            yield return new WaitForSeconds(m_onScreenTime);
            // With no fade-out time, the next challenge's text replaces the current one while it
            // is still on screen.
            if (m_fadeOutTime > 0.0f)
            {
                challegeAnnoucer.FadeOut(m_fadeOutTime);
                yield return new WaitForSeconds(m_fadeOutTime);
            }
        }
        Destroy(challegeAnnoucer.gameObject);
    }


}
