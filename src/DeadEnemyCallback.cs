/// <summary>
/// Called with the type of the enemy actor that died.
/// </summary>
public delegate void DeadEnemyCallback(System.Type actorType);
