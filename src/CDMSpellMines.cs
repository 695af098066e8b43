/*
 * Scatters m_minesCount mines around the cursor, one in each equal angular sector. Each mine gets
 * a random radius between a third of m_radius and m_radius. Every mine is owned by the caster and
 * gets the caster's trait. Each mine's timed area interaction starts disabled.
 */
using UnityEngine;

public class CDMSpellMines : CDMSpellCard, IRangedFeedbackCard
{
    public GameObject m_minePrefab;
    public int m_minesCount;
    public float m_radius;

    public CDMSpellMines() {}

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        float splitAngle = 360.0f / (float)m_minesCount;
        float currentAngle = 0.0f;
        for (int mi = 0; mi < m_minesCount; mi++)
        {
            // The random angle stays inside a narrowed part of the sector. Example with 4 mines,
            // split 90: mine 0 falls in 0 to 81 degrees and mine 1 in 99 to 162.
            float effectiveCurrentAngle = UnityEngine.Random.Range(currentAngle * 1.1f, (currentAngle + splitAngle) * 0.9f);
            currentAngle += splitAngle;

            float effectiveRadius = UnityEngine.Random.Range(m_radius / 3.0f, m_radius);

			// The offset lies on the horizontal XZ plane around the cursor.
			Vector3 offset = new Vector3(effectiveRadius * Mathf.Cos(effectiveCurrentAngle * Mathf.Deg2Rad), 0.0f, effectiveRadius * Mathf.Sin(effectiveCurrentAngle * Mathf.Deg2Rad));
            offset += cursor.transform.position;
            GameObject mine = (GameObject)CNetwork.Instantiate(m_minePrefab, offset, Quaternion.identity);
            // The loop index is appended to the name, so each mine in one cast has a different
            // name.
            mine.name += mi;

            source.ModifyWithTrait(mine);

			mine.GetComponent<CCommandHolder>().SetCommandSource(source);

            mine.GetComponent<CTimedAreaInteraction>().enabled = false;
        }
        return true;
    }

    public float GetRadius()
    {
        return m_radius;
    }
}
