/*
 * Recolors labels and replaces their shadow lists when the widget's selection changes. With tags,
 * only labels under each tag in m_tags are changed; without tags, every CLabel the widget's
 * ExecuteOn reaches is changed. Awake registers the OnSelection and OnUnselection handlers, and
 * Start applies the unselected look once. Start skips this if a handler already ran, so it does
 * not overwrite a state set between Awake and Start.
 */
using System.Collections.Generic;

/// <summary>
/// Change text color for all labels in the widget when it is (un)selected.
/// </summary>
public class CChangeLabelsColorOnSelection : CBaseWidgetComponent<CWidget> {
    #region Atributos/Propiedades (protegidas/privadas)
    /// <summary>
    /// This is set by either handler and read only by Start to skip the initial unselected pass.
    /// </summary>
    private bool m_setted;
    #endregion

    #region Atributos/Propiedades (públicas/internas)
    public List<string> m_tags;
    public List<CTextShadowInfo> m_selectedShadows = new List<CTextShadowInfo> {
        new CTextShadowInfo(0.15f, 50, UnityEngine.Color.white),
        new CTextShadowInfo(0.08f, 50, new UnityEngine.Color(.09803922f, .27450982f, .25490198f, 1f))
    };
    public List<CTextShadowInfo> m_unselectedShadows = new List<CTextShadowInfo> {
        new CTextShadowInfo(0.08f, 50, new UnityEngine.Color(.09803922f, .27450982f, .25490198f, 1f))
    };
    public UnityEngine.Color m_selectedColor = new UnityEngine.Color(.98039216f, .78431374f, .3137255f, 1f);
    public UnityEngine.Color m_unselectedColor = new UnityEngine.Color(.9607843f, .9607843f, .9607843f, 1f);
    #endregion

    #region Métodos (protegidos/internos)

    #region Monobehaviour
    protected void Awake() {
        Widget.OnSelection += () => {
            m_setted = true;
            // A non-empty m_tags narrows the targets to tagged labels. An empty list falls back to
            // all labels.
            if(m_tags.Count > 0) {
                for(int i = 0; i < m_tags.Count; i++ ) {
                    Widget.ExecuteOnTagged<CLabel>(m_tags[i], (CLabel w) => {
                        w.m_label.m_color = m_selectedColor;
                        // The shadow list is cleared before adding, so it ends up holding exactly
                        // the configured shadows and repeated events do not accumulate entries.
                        w.m_label.m_shadows.Clear();
                        w.m_label.m_shadows.AddRange(m_selectedShadows);
                    });
                }

            } else {
                Widget.ExecuteOn<CLabel>((CLabel w) => {
                    w.m_label.m_color = m_selectedColor;
                    w.m_label.m_shadows.Clear();
                    w.m_label.m_shadows.AddRange(m_selectedShadows);
                });
            }
        };

        // Mirrors the selection handler, using the unselected color and shadows.
        Widget.OnUnselection += () => {
            m_setted = true;
            if(m_tags.Count > 0) {
                for(int i = 0; i < m_tags.Count; i++ ) {
                    Widget.ExecuteOnTagged<CLabel>(m_tags[i], (CLabel w) => {
                        w.m_label.m_color = m_unselectedColor;
                        w.m_label.m_shadows.Clear();
                        w.m_label.m_shadows.AddRange(m_unselectedShadows);
                    });
                }
            } else {
                Widget.ExecuteOn<CLabel>((CLabel w) => {
                    w.m_label.m_color = m_unselectedColor;
                    w.m_label.m_shadows.Clear();
                    w.m_label.m_shadows.AddRange(m_unselectedShadows);
                });
            }
        };
    }

    /// <summary>
    /// Applies the unselected look once at startup. It is skipped if a selection event already set
    /// the labels between Awake and Start.
    /// </summary>
    private void Start() {
        if(m_setted) {
            return;
        }
        if(m_tags.Count > 0) {
            for(int i = 0; i < m_tags.Count; i++ ) {
                Widget.ExecuteOnTagged<CLabel>(m_tags[i], (CLabel w) => {
                    w.m_label.m_color = m_unselectedColor;
                    w.m_label.m_shadows.Clear();
                    w.m_label.m_shadows.AddRange(m_unselectedShadows);
                });
            }
        } else {
            // The generic argument is inferred from the lambda's CLabel parameter, so this reaches
            // the same labels as the explicit form.
            Widget.ExecuteOn((CLabel w) => {
                w.m_label.m_color = m_unselectedColor;
                w.m_label.m_shadows.Clear();
                w.m_label.m_shadows.AddRange(m_unselectedShadows);
            });
        }
    }
    #endregion
    #endregion
}
