using UnityEngine;

//Apenas desabilita os spawns especiais
public class CDisableSpecialSpawning : CDesignChanger
{
    /// <summary>
    /// Only turns off the specials spawner.
    /// </summary>
    protected override void Apply(GameObject caller)
    {
        DisableSpecialSpawner();
    }
}
