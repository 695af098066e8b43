using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
// Careful when naming, this is a quick dynamic building tool that will destroy everything on revert
public class CLevelSyncher : CCriticalComponent {
    [HideInInspector]
    public RevertObject m_revert;

    public string m_level;
    public string m_tag;

    // Use this for initialization
    void Awake() {

    }

    /// <summary>
    /// Reverting only outside play mode keeps the runtime destruction of this component from
    /// deleting scene objects.
    /// </summary>
    void OnDestroy() {
        if (m_revert != null && !Application.isPlaying) {
            m_revert.Revert();
            m_revert = null;
        }
    }

    [System.Serializable]
    public class RevertObject {
        public List<GameObject> m_diff = new List<GameObject>();

        /// <summary>
        /// The diff holds only objects in newGos that were absent from oldGos, so a revert removes
        /// just what the build added.
        /// </summary>
        public RevertObject(List<GameObject> oldGos, List<GameObject> newGos) {
            // create the diff subset to revert back
            foreach (GameObject go in newGos) {
                if (!oldGos.Contains(go)) {
                    m_diff.Add(go);
                }
            }
        }

        public void Revert() {
            // destroy the subset to revert back
            foreach (GameObject go in m_diff) {
                // Entries may already be destroyed, which Unity reports as null.
                if (go != null) {
                    DestroyImmediate(go);
                }
            }
            m_diff = new List<GameObject>();
        }

        public List<GameObject> GetDiffList() {
            return m_diff;
        }
    }
}
