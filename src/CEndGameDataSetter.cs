/*
 * Pairs six end-game statistic labels with six integer counts, all exposed as public fields for
 * the inspector or other code to set.
 */
using UnityEngine;


public class CEndGameDataSetter : MonoBehaviour
{
    public CLabel m_killsLabel;
    public CLabel m_deathsLabel;
    public CLabel m_assistsLabel;
    public CLabel m_savesLabel;
    public CLabel m_specialMontersLabel;
    public CLabel m_eliteMonstersLabel;

    public int m_kills;
    public int m_deaths;
    public int m_assists;
    public int m_saves;
    public int m_specialMonters;
    public int m_eliteMonsters;

    public void SetHeroInfo()
    {
    }

}
