/*
 * Activates the widget at Start unless this instance is the network server.
 */
using UnityEngine;

public class CBlackScreenActivator: CBaseWidgetComponent<CWidget> {
    private void Start() {
        if (!CNetwork.IsServer()) {
            Widget.Activate();
        }
    }
}
