/*
 * Empty common base for DM card definitions, adding nothing to equipment definitions.
 */
using UnityEngine;

public abstract class CDMItemDefinition : CBaseEquipmentDefinition
{
}
