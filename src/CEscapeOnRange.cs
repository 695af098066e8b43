using UnityEngine;

/// <summary>
/// While m_escaping is set, fires m_escaped and destroys this object as soon as no hero is within
/// m_range.
/// </summary>
public class CEscapeOnRange : CCriticalComponent {

	public Escaped m_escaped;
	public bool m_escaping;
	public float m_range;

	void Update () 
	{
		if (m_escaping)
		{
			Collider[] allInSphere = Physics.OverlapSphere(transform.position, m_range);
			foreach (var colNear in allInSphere)
			{
				CHeroActor heroActor = colNear.GetComponent<CHeroActor>();
				if (heroActor != null)
				{
					// Stop the validation; at least one hero has been found within the range;
					return;
				}
			}

			// OK, no hero has been found;
			if (m_escaped != null)
			{
				m_escaped();
			}

			Destroy(this.gameObject);
		}

	}
}
