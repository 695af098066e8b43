using UnityEngine;

public class CShowChallengesValue : MonoBehaviour {
	private CLabel m_label;
	void Start () {
		m_label = GetComponent<CLabel>();
	}
	
	// Update is called once per frame
	void Update () {
		// The null check guards a body that does nothing yet.
		if(m_label != null)
		{
		}
	}
}
