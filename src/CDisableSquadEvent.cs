using UnityEngine;

//Desabilita squads e para de spawnar eles
public class CDisableSquadEvent : CDesignChanger
{
    /// <summary>
    /// Stops squad spawning and leaves the component enabled.
    /// </summary>
    protected override void Apply(GameObject caller)
    {
        DisableSquadSpawning();
    }
}
