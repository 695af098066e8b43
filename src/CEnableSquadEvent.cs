using UnityEngine;

//Habilita squads e começa a spawnar eles como se fosse a partida inicial
public class CEnableSquadEvent : CDesignChanger
{
    /// <summary>
    /// Turns squad spawning on and enables its component.
    /// </summary>
    protected override void Apply(GameObject caller)
    {
        EnableSquadSpawning();
    }
}
