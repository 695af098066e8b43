/*
 * Replaces this placeholder object with an instance of m_gameObject, copying its parent, local
 * scale and position, CVanishGeometry settings and, optionally, child transforms and materials,
 * and then destroys the placeholder. Activate is the runtime path, where prefabs carrying
 * CNetworkComponent are spawned only on the server through CNetwork; ActivateEditor always
 * instantiates directly and removes the placeholder at once. A spawned copy that carries its own
 * CPrefabHolder gets DontSpawn called on it, so its own Activate does nothing and the spawning
 * does not repeat.
 */
using UnityEngine;

public class CPrefabHolder : CCriticalComponent {
    public GameObject m_gameObject;

    private bool m_dontSpawn = false;

    // Use this for initialization
	void Start () {
	
	}

    void Activate() {
        if(m_gameObject && !m_dontSpawn) {
            // Whether spawning goes through the network layer depends only on the prefab having a
            // CNetworkComponent.
            bool isNetworked = m_gameObject.GetComponent<CNetworkComponent>() != null;

            //only server can spawn networked elements, remember that this will spam turd things
            //but can get failsafe VERY hard. 
            if (isNetworked && !CNetwork.IsServer()) {
                return;
            }
            GameObject instance;
            if (isNetworked) {
                instance = CNetwork.Instantiate(m_gameObject, transform.position, transform.rotation) as GameObject;
            } else {
                instance = Instantiate(m_gameObject, transform.position, transform.rotation) as GameObject;
            }

            // If no instance comes back, the placeholder is left in place.
            if (instance == null) {
                return;
            }

            CPrefabHolder holder = instance.GetComponent<CPrefabHolder>();
            if (holder) {
                holder.DontSpawn();
            }
            // Reparenting and then setting localPosition makes the copy sit at the placeholder's
            // local position under the same parent.
            instance.transform.parent = transform.parent;
            instance.transform.localScale = transform.localScale;
            instance.transform.localPosition = transform.localPosition;

            // At runtime settings are only copied onto a CVanishGeometry the prefab already has;
            // the editor path adds one when missing.
            CVanishGeometry vanish = GetComponent<CVanishGeometry>();
            if (vanish) {
                CVanishGeometry vanishInstance = instance.GetComponent<CVanishGeometry>();
                if (vanishInstance) {
                    vanishInstance.m_fadeTime = vanish.m_fadeTime;
                    vanishInstance.m_isRecursive = vanish.m_isRecursive;
                    vanishInstance.m_findEnemies = vanish.m_findEnemies;
                    vanishInstance.m_findPlayers = vanish.m_findPlayers;
                }
            }

            DFSLocalPos(instance.transform, transform);

            // The placeholder is removed the same way the instance was created, through CNetwork
            // for networked prefabs.
            if (isNetworked) {
                CNetwork.Destroy(gameObject);
            } else {
                Destroy(gameObject);
            }
        }
    }

    /// <summary>
    /// local decides whether child transforms and materials are copied from the placeholder onto
    /// the new instance.
    /// </summary>
    public void ActivateEditor(bool local) {
        if (m_gameObject) {
            GameObject instance = (GameObject)Instantiate(m_gameObject, transform.position, transform.rotation);

            CPrefabHolder holder = instance.GetComponent<CPrefabHolder>();
            if (holder) {
                holder.DontSpawn();
            }
            else {
                // Every editor instance ends up holding a CPrefabHolder that points at the same
                // prefab and is marked not to spawn.
                holder = instance.AddComponent<CPrefabHolder>();
                holder.DontSpawn();
            }

            holder.m_gameObject = m_gameObject;

            // The instance takes the placeholder's name, so the scene keeps that name.
            instance.name = name;
            instance.transform.parent = transform.parent;
            instance.transform.localScale = transform.localScale;
            instance.transform.localPosition = transform.localPosition;

            CVanishGeometry vanish = GetComponent<CVanishGeometry>();
            if (vanish) {
                CVanishGeometry vanishInstance = instance.GetComponent<CVanishGeometry>();
                if (!vanishInstance) {
                    vanishInstance = instance.AddComponent<CVanishGeometry>();
                }
                vanishInstance.m_fadeTime = vanish.m_fadeTime;
                vanishInstance.m_isRecursive = vanish.m_isRecursive;
                vanishInstance.m_findEnemies = vanish.m_findEnemies;
                vanishInstance.m_findPlayers = vanish.m_findPlayers;
            }

            if (instance.renderer && renderer) {
                instance.renderer.sharedMaterial = renderer.sharedMaterial;
            }

            if(local) DFSLocalPos(instance.transform, transform);

            // DestroyImmediate removes the placeholder at once instead of at the end of the frame.
            DestroyImmediate(gameObject);
        }
    }

    //Slow DFS to find and replace basement local post if fonud same name conponent
    void DFSLocalPos(Transform t, Transform tOld) {
        // Children are paired by index, and values are copied and the walk descends only where
        // names match. Example: new children A, B, C and old children A, X: A is copied and
        // recursed into, B is skipped because its name differs from X, and the loop stops at C
        // because the old object has only two children.
        for(int i = 0; i < t.GetChildCount(); i++) {
            if (tOld.GetChildCount() <= i) break;
            Transform c = t.GetChild(i);
            Transform cOld = tOld.GetChild(i);
            if(c.name == cOld.name) {
                c.localPosition = cOld.localPosition;
                c.localRotation = cOld.localRotation;
                c.localScale = cOld.localScale;
                
                if (cOld.renderer && c.renderer) {
                    c.renderer.sharedMaterial = cOld.renderer.sharedMaterial;
                }

                DFSLocalPos(c, cOld);
            }
        }
    }

    // During the awake of this instance it should mark itself as spawned
    // So it don't repeat within the cascade
    public void DontSpawn() {
        m_dontSpawn = true;
    }
}
