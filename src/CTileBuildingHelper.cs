using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs in the editor as well.
/// </summary>
[ExecuteInEditMode]
public class CTileBuildingHelper : CCriticalComponent
{
    public List<GameObject> m_toAdd = new List<GameObject>();

    public bool m_selectingToAdd;

    public bool m_keepLocalChanges;                                     // Mantém as mudanças já feitas na hora de sincronizar

    public bool m_working = true;

    public GameObject[] m_watcherObjects;                               // Objetos que serão Percorridos sincronizando


    /// <summary>
    /// Appends only objects that have at least one direct child with CPrefabHolder. Null entries
    /// are skipped, duplicates are not filtered, and m_watcherObjects must not be null.
    /// </summary>
    public void AddToList(GameObject[] toAdd)
    {
        // Percorre todos os objetos selecionados para adicionar
        List<GameObject> newWatcherObjs = new List<GameObject>(m_watcherObjects);
        foreach (GameObject go in toAdd)
        {
            if (!go)
                continue;

            bool shouldBeAddedToWatcherObj = false;

            for (int i= 0; i < go.transform.GetChildCount(); i++)
            {
                Transform child = go.transform.GetChild(i);

                if (child.GetComponent<CPrefabHolder>())
                {
                    shouldBeAddedToWatcherObj = true;
                    break;
                }
            }

            // Só adiciona da lista em que algum dos filhos possui o componente CPrefabHolder
            if (shouldBeAddedToWatcherObj)
                newWatcherObjs.Add(go);
            else
                Debug.LogWarning("NAO ADICIONEI " + go.name + ". NAO TEM NENHUM PREFAB HOLDER.");
        }

        m_watcherObjects = newWatcherObjs.ToArray();
    }

    // Coloca os objetos da gameObject referenciados por m_watcherObjects para spawnar os prefabs abaixo deles.
    public void Sync()
    {
        for (int i = 0; i < m_watcherObjects.Length; i++)
        {
            // Null watcher entries are skipped.
            if (!m_watcherObjects[i])
                continue;

            DFSSync(m_watcherObjects[i].transform);
        }
    }

    /// <summary>
    /// Depth-first. Recursion stops at a holder, so holders nested below another holder are never
    /// activated.
    /// </summary>
    private void DFSSync(Transform t)
    {
        for (int i = 0; i < t.GetChildCount(); i++)
        {
            Transform child = t.GetChild(i);

            CPrefabHolder prefabHolder = child.GetComponent<CPrefabHolder>();

            if (prefabHolder)
                prefabHolder.ActivateEditor(m_keepLocalChanges);
            else
                DFSSync(child);
        }
    }

    
}
