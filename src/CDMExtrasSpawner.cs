/*
 * Declares a module class with no members of its own.
 */
using UnityEngine;

public class CDMExtrasSpawner : CDMModule
{

}
