/*
 * Supplies the list of GameObjects that may be selected.
 */
using System.Collections.Generic;
using UnityEngine;

public delegate List<GameObject> SelectionCandidadtesProvider();
