using UnityEngine;

/*
 * Designer Change for Hot Potato
 * Position: Initial stage
 */
public class CHotPotatoBeginChanger : CDesignChanger
{
    public float m_cameraPlanarAngle;

    /// <summary>
    /// Clears the field first, then turns off specials, starts squads and turns the camera.
    /// </summary>
    protected override void Apply(GameObject caller)
    {
        KillAllEnemies();
        DisableSpecialSpawner();
        EnableSquadSpawning();
        SetCameraPlanarAngle(m_cameraPlanarAngle);
    }
}
