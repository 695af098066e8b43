using UnityEngine;

public class CDMSpellObfuscationArea : CDMSpellCard, IRangedFeedbackCard
{
	public GameObject m_obfuscationArea;
	public float m_duration;

    public CDMSpellObfuscationArea()
    {
    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        GameObject ocAreaInstance = (GameObject)CNetwork.Instantiate(m_obfuscationArea, cursor.transform.position, Quaternion.identity);
        ocAreaInstance.GetComponent<CDelayedDestroy>().m_time = m_duration;
        ocAreaInstance.GetComponent<CDelayedDestroy>().Active();
        return true;
    }

    public float GetRadius()
    {
        return m_obfuscationArea.transform.lossyScale.x / 2f;
    }
}
