/*
 * Component on the deck-list prefab that CDMCardSystem copies to collect child cards.
 */
using UnityEngine;

public class CDMGrimoire : CCriticalComponent
{
}
