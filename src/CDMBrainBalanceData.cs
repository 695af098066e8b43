/*
 * Scene component whose weight tables override the brain's base balance.
 */
using UnityEngine;

public class CDMBrainBalanceData : MonoBehaviour {

    public int[] m_holyShitCountWeights;

    public int[] m_chestCountWeights;
}
