/*
 * Declares an input map that adds nothing to what it inherits from CWidgetsInputMap.
 */
using UnityEngine;

public class CBasicSinglplayerInputMap : CWidgetsInputMap {

}
