/*
 * Shows a deck on 3D card objects. The spell, monster and special dictionaries fill their own slot
 * lists, while the boss, trait and possession textures go onto the material of the first object in
 * each of their adapters.
 */
using System.Collections.Generic;
using UnityEngine;

public class CDMDeckBuildGUI : CCriticalComponent
{
    public CRendererListAdapter m_spellsRenderAdapter;
    public CRendererListAdapter m_monstersRenderAdapter;
    public CRendererListAdapter m_specialsRenderAdapter;
    public CRendererListAdapter m_bossRenderAdapter;
    public CRendererListAdapter m_traitRenderAdapter;
    public CRendererListAdapter m_possessionRenderAdapter;

    public void ShowDeck(IDMLobbyDeckModel deck)
    {
        UpdateCardRenderList(deck.Spells, m_spellsRenderAdapter.m_worldObjects);
        UpdateCardRenderList(deck.Monsters, m_monstersRenderAdapter.m_worldObjects);
        UpdateCardRenderList(deck.Specials, m_specialsRenderAdapter.m_worldObjects);
        m_bossRenderAdapter.m_worldObjects[0].renderer.material.mainTexture = deck.BossTexture;
        m_traitRenderAdapter.m_worldObjects[0].renderer.material.mainTexture = deck.TraitTexture;
        m_possessionRenderAdapter.m_worldObjects[0].renderer.material.mainTexture = deck.PossessTexture;
    }

    /// <summary>
    /// Every slot is first cleared with a null card, so positions missing from the dictionary show
    /// nothing. Each key is then used directly as a slot index and must lie within renderers.
    /// </summary>
    private void UpdateCardRenderList(IDictionary<int, CDMCard> posCard, IList<GameObject> renderers)
    {
        foreach (GameObject item in renderers)
        {
            item.GetComponent<CDMCardView3D>().SetCard(null);
        }

        foreach (KeyValuePair<int, CDMCard> pair in posCard)
        {
            renderers[pair.Key].GetComponent<CDMCardView3D>().SetCard(pair.Value);
        }
    }
}
