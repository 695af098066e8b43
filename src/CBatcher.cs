/*
 * Walks a transform hierarchy depth-first and appends every descendant game object marked static
 * to the given list. Awake does nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class CBatcher : MonoBehaviour
{
    void Awake()
    {
    }

    List<GameObject> GetAllStatics(Transform root, ref List<GameObject> go)
    {
        foreach(Transform child in root)
        {
            if (child.gameObject.isStatic)
            {
                go.Add(child.gameObject);
            }
            GetAllStatics(child, ref go);
        }

        return go;
    }
}
