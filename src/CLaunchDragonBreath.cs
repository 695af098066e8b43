using UnityEngine;

public class CLaunchDragonBreath : CCriticalComponent {

    public GameObject m_dragonBreathPrefab;
    public GameObject m_dragonBallPrefab;

    public float m_delayTime;
    public float m_cooldown;

    private GameObject m_dragonBreath;
    private float m_timer;

	// Use this for initialization
	void Start () {
        m_timer = 0;
	}
	
	// Update is called once per frame
	void Update () {
        if(m_timer > m_cooldown) {
            Activate();

        }
	}

    private void Activate() {

    }
}
