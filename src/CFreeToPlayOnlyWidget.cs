using UnityEngine;

/// <summary>
/// Esta clase activa o desactiva un widget según si es Free To Play.
/// </summary>
public class CFreeToPlayOnlyWidget: CBaseWidgetComponent<CWidget> {
    private void Update() {
        // Checked every frame, so the widget follows the free-to-play state as it changes.
        if(CGameController.GetInstance().IsFreeToPlay() && !Widget.IsActive) {
            Widget.Activate();
        } else if(!CGameController.GetInstance().IsFreeToPlay() && Widget.IsActive) {
            Widget.Deactivate();
        }
    }
}
