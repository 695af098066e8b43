/*
 * Inherits all summon and death effect handling from CSheepAreaEffectEngine unchanged.
 */
using UnityEngine;

public class CSheepFireAreaEffectEngine : CSheepAreaEffectEngine
{

}
