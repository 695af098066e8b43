/*
 * Actor subclass with an empty body; it keeps all base behaviour.
 */
using UnityEngine;

public class CGrumbtActor : CActor 
{

}
