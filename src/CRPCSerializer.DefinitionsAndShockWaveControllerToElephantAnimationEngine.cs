/*
 * Maps each remote procedure call to a numbered definition that holds four delegates, which write
 * and read its arguments and its return value on a CCriticalBitStream. The static constructor
 * finds every non-public static method of the class whose name ends in _Serialization and sorts
 * the prefixes. It resolves each prefix to an instance method on a game type through
 * FindRPCMethod, then binds the matching _Deserialization, _ReturnSerialization and
 * _ReturnDeserialization methods by name. Callers then reach a definition by name or by its short
 * index through the two tables. Each per-RPC reader below takes exactly the values, in the same
 * order and widths, that its writer produced, and GameObject arguments travel on the separate
 * NetworkViewID stack rather than in the bit stream.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
public static partial class CRPCSerializer
{
    /// <summary>
    /// Keys are names such as "CShockWaveController_SetHitPoint", and each value is its
    /// CRPCDefinition. The table is filled once by the static constructor, and only for RPCs whose
    /// target method was found.
    /// </summary>
    public static Hashtable m_RPCNameToDef;
	
	/// <summary>
	/// Keys are boxed short values, so a lookup must pass a short: a boxed int with the same number
	/// is not equal to them and finds nothing.
	/// </summary>
	public static Hashtable m_RPCIndexToDef;

    #region Managment
    /// <summary>
    /// Hashtable yields null for a name it does not hold and throws ArgumentNullException for a
    /// null name.
    /// </summary>
    public static CRPCDefinition GetDefinitionByName(string p_name)
    {
        return (CRPCDefinition)m_RPCNameToDef[p_name];
    }
	
    /// <summary>
    /// An index that lies inside the numbered range can still find nothing here, because the
    /// constructor skips registering names whose method could not be resolved.
    /// </summary>
    public static CRPCDefinition GetDefinitionByIndex(short p_index)
    {
        return (CRPCDefinition)m_RPCIndexToDef[p_index];
    }

    /// <summary>
    /// Fills both tables the first time the class is used. Each generated <Class>_<Method>_Serialization
    /// names one RPC; the RPCs are numbered in ordinal order of those names, so every peer running the
    /// same code gives each RPC the same index. An RPC whose method is not in this build keeps its
    /// number but is not registered.
    /// </summary>
    static CRPCSerializer()
    {
        m_RPCNameToDef = new Hashtable();
        m_RPCIndexToDef = new Hashtable();
        // Collects RPC names, each a generated method name with the _Serialization suffix cut off.
        // Requiring the underscore keeps _ReturnSerialization methods out, since their
        // "Serialization" is preceded by "Return" and not by an underscore.
        List<string> names = new List<string>();
        foreach (MethodInfo m in typeof(CRPCSerializer).GetMethods(BindingFlags.Static | BindingFlags.NonPublic))
            if (m.Name.EndsWith("_Serialization"))
                names.Add(m.Name.Substring(0, m.Name.Length - "_Serialization".Length));
        // Ordinal order compares raw character codes, so the numbering does not depend on the
        // machine's culture. For example '2' (0x32) sorts before '_' (0x5F), so
        // CRayOfAwesomeEffect2_RPC_SetTargets gets a lower index than
        // CRayOfAwesomeEffect_RPC_SetTargets. Adding or removing an RPC shifts the index of every
        // name that sorts after it.
        names.Sort(System.StringComparer.Ordinal);
        for (short i = 0; i < names.Count; i++)
        {
            MethodInfo rpc = FindRPCMethod(names[i]);
            // The continue leaves no key i in m_RPCIndexToDef and no name entry, yet i still
            // advances, so the indices of the later RPCs are unaffected.
            if (rpc == null)
                continue;
            // CreateDelegate binds each companion method by name. If any of the three other
            // methods is missing or its signature does not fit its delegate type, it throws, and
            // because this runs in the static constructor the first use of CRPCSerializer then
            // fails with TypeInitializationException.
            CRPCDefinition def = new CRPCDefinition(i, rpc,
                (RPCSerializationFunction)System.Delegate.CreateDelegate(typeof(RPCSerializationFunction), typeof(CRPCSerializer), names[i] + "_Serialization"),
                (RPCDeserializationFunction)System.Delegate.CreateDelegate(typeof(RPCDeserializationFunction), typeof(CRPCSerializer), names[i] + "_Deserialization"),
                (RPCReturnSerializationFunction)System.Delegate.CreateDelegate(typeof(RPCReturnSerializationFunction), typeof(CRPCSerializer), names[i] + "_ReturnSerialization"),
                (RPCReturnDeserializationFunction)System.Delegate.CreateDelegate(typeof(RPCReturnDeserializationFunction), typeof(CRPCSerializer), names[i] + "_ReturnDeserialization"));
            // Name and index are registered together, so a definition found through one table can
            // always be found through the other.
            m_RPCNameToDef[names[i]] = def;
            m_RPCIndexToDef[i] = def;
        }
    }

    /// <summary>
    /// "<Class>_<Method>": the method of that name on the class or one of its bases.
    /// </summary>
    static MethodInfo FindRPCMethod(string p_name)
    {
        // Tries each underscore after the first character as the split between type name and
        // method name, from left to right. For "CRayOfAwesomeEffect_RPC_SetTargets" it first looks
        // for type CRayOfAwesomeEffect with method RPC_SetTargets, and only if that fails does it
        // try type CRayOfAwesomeEffect_RPC with method SetTargets. Assembly.GetType gives null for
        // a name absent from this assembly, which ends the inner loop at once. Walking BaseType
        // with DeclaredOnly also reaches private methods declared on base classes. The first
        // instance method with the right name is taken, whatever its parameters.
        for (int i = p_name.IndexOf('_', 1); i > 0; i = p_name.IndexOf('_', i + 1))
            for (System.Type t = typeof(CRPCSerializer).Assembly.GetType(p_name.Substring(0, i)); t != null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == p_name.Substring(i + 1))
                        return m;
        // Reached when no split yields a type that has a matching instance method, including a
        // name with no underscore after its first character.
        return null;
    }
	#endregion
#region Serialization Methods
 /// <summary>
 /// Writes the hit point into the bit stream as a Vector3. p_stack is untouched because no argument
 /// is a GameObject.
 /// </summary>
 private static void CShockWaveController_SetHitPoint_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
CStaticSerializer.SerializeVector3(((UnityEngine.Vector3)p_obj[0]), p_bs);
}
 /// <summary>
 /// Reads the Vector3 back into a one-element argument array, mirroring the single write above.
 /// </summary>
 private static object[] CShockWaveController_SetHitPoint_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[1];
objs[0] = CStaticSerializer.DeserializeVector3(p_bs);
return objs;
}
 /// <summary>
 /// The target returns nothing, so no reply value is written; the paired reader below matches this
 /// by reading nothing and giving null.
 /// </summary>
 private static void CShockWaveController_SetHitPoint_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CShockWaveController_SetHitPoint_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// Sends the two Transform arguments as their GameObjects on p_stack, so nothing goes into p_bs.
 /// Each target must be non-null, because reading .gameObject through a null Transform reference
 /// throws.
 /// </summary>
 private static void CRayOfAwesomeEffect_RPC_SetTargets_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
CStaticSerializer.SerializeGameObject(((UnityEngine.Transform)p_obj[0]).gameObject, p_stack);
CStaticSerializer.SerializeGameObject(((UnityEngine.Transform)p_obj[1]).gameObject, p_stack);
}
 /// <summary>
 /// Turns each received GameObject back into its Transform, so the invoked method gets the
 /// parameter types it was called with. The reads come in the same order as the two writes.
 /// </summary>
 private static object[] CRayOfAwesomeEffect_RPC_SetTargets_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[2];
objs[0] = CStaticSerializer.DeserializeGameObject(p_stack).transform;
objs[1] = CStaticSerializer.DeserializeGameObject(p_stack).transform;
return objs;
}
 private static void CRayOfAwesomeEffect_RPC_SetTargets_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CRayOfAwesomeEffect_RPC_SetTargets_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// Same layout as CRayOfAwesomeEffect_RPC_SetTargets; ordinal sorting numbers this name just
 /// before that one.
 /// </summary>
 private static void CRayOfAwesomeEffect2_RPC_SetTargets_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
CStaticSerializer.SerializeGameObject(((UnityEngine.Transform)p_obj[0]).gameObject, p_stack);
CStaticSerializer.SerializeGameObject(((UnityEngine.Transform)p_obj[1]).gameObject, p_stack);
}
 private static object[] CRayOfAwesomeEffect2_RPC_SetTargets_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[2];
objs[0] = CStaticSerializer.DeserializeGameObject(p_stack).transform;
objs[1] = CStaticSerializer.DeserializeGameObject(p_stack).transform;
return objs;
}
 private static void CRayOfAwesomeEffect2_RPC_SetTargets_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CRayOfAwesomeEffect2_RPC_SetTargets_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// Layout is the string through CStaticSerializer followed by a 32-bit float. The reader must take
 /// them in this order, or the float would be read from the string's bytes.
 /// </summary>
 private static void CIceFrogAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
CStaticSerializer.SerializeString(((System.String)p_obj[0]), p_bs);

p_bs.WriteSingle(((System.Single)p_obj[1]));
}
 /// <summary>
 /// Rebuilds the two arguments in write order: the string first, then the float.
 /// </summary>
 private static object[] CIceFrogAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[2];
objs[0] = CStaticSerializer.DeserializeString(p_bs);
objs[1] = p_bs.ReadSingle();
return objs;
}
 private static void CIceFrogAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CIceFrogAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// Layout is string, Int32, float, float. The second argument goes out as a 32-bit integer.
 /// </summary>
 private static void CIceFrogAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
CStaticSerializer.SerializeString(((System.String)p_obj[0]), p_bs);

p_bs.WriteInt32(((System.Int32)p_obj[1]));

p_bs.WriteSingle(((System.Single)p_obj[2]));

p_bs.WriteSingle(((System.Single)p_obj[3]));
}
 private static object[] CIceFrogAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[4];
objs[0] = CStaticSerializer.DeserializeString(p_bs);
// Casting the integer back to PlayMode gives the target method an argument of its enum type. A
// number outside the enum's named values is still cast and passed on unchanged.
objs[1] = (PlayMode)p_bs.ReadInt32();
objs[2] = p_bs.ReadSingle();
objs[3] = p_bs.ReadSingle();
return objs;
}
 private static void CIceFrogAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CIceFrogAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// No arguments: nothing is written, and the reader returns an empty array, so the invocation
 /// passes zero parameters.
 /// </summary>
 private static void CIceFrogEffectEngine_RPCEnemyBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object[] CIceFrogEffectEngine_RPCEnemyBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[0];
return objs;
}
 private static void CIceFrogEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CIceFrogEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// Same empty payload and empty reply as RPCEnemyBecameVisible.
 /// </summary>
 private static void CIceFrogEffectEngine_RPCEnemyBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object[] CIceFrogEffectEngine_RPCEnemyBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[0];
return objs;
}
 private static void CIceFrogEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CIceFrogEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// No arguments to write and none to read back.
 /// </summary>
 private static void CIceFrogEffectEngine_RPCFlyWeapon_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object[] CIceFrogEffectEngine_RPCFlyWeapon_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[0];
return objs;
}
 private static void CIceFrogEffectEngine_RPCFlyWeapon_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CIceFrogEffectEngine_RPCFlyWeapon_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// One bool is the whole payload, and the reader below reads exactly one bool.
 /// </summary>
 private static void CIceFrogEffectEngine_ToggleHUD_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
p_bs.WriteBool(((System.Boolean)p_obj[0]));
}
 private static object[] CIceFrogEffectEngine_ToggleHUD_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[1];
objs[0] = p_bs.ReadBool();
return objs;
}
 private static void CIceFrogEffectEngine_ToggleHUD_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CIceFrogEffectEngine_ToggleHUD_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// One bool out, one bool back, as with ToggleHUD.
 /// </summary>
 private static void CIceFrogEffectEngine_DMHatToggle_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
p_bs.WriteBool(((System.Boolean)p_obj[0]));
}
 private static object[] CIceFrogEffectEngine_DMHatToggle_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[1];
objs[0] = p_bs.ReadBool();
return objs;
}
 private static void CIceFrogEffectEngine_DMHatToggle_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CIceFrogEffectEngine_DMHatToggle_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// The only argument is a GameObject, so it goes onto p_stack and p_bs stays empty for this call.
 /// </summary>
 private static void CIceFrogEffectEngine_RPCSetProjectorVariable_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
CStaticSerializer.SerializeGameObject(((UnityEngine.GameObject)p_obj[0]), p_stack);
}
 /// <summary>
 /// Takes the GameObject from p_stack, not from the bit stream, to match the writer above.
 /// </summary>
 private static object[] CIceFrogEffectEngine_RPCSetProjectorVariable_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[1];
objs[0] = CStaticSerializer.DeserializeGameObject(p_stack);
return objs;
}
 private static void CIceFrogEffectEngine_RPCSetProjectorVariable_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CIceFrogEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// Single bool payload, read back as the only argument.
 /// </summary>
 private static void CIceFrogEffectEngine_ToggleDMProjector_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
p_bs.WriteBool(((System.Boolean)p_obj[0]));
}
 private static object[] CIceFrogEffectEngine_ToggleDMProjector_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[1];
objs[0] = p_bs.ReadBool();
return objs;
}
 private static void CIceFrogEffectEngine_ToggleDMProjector_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CIceFrogEffectEngine_ToggleDMProjector_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// The Color is written through Unity's implicit Color-to-Vector4 conversion, with r, g, b and a
 /// in x, y, z and w, followed by a float. Color(1, 0.5, 0, 1) goes out as Vector4(1, 0.5, 0, 1).
 /// </summary>
 private static void CIceFrogEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
CStaticSerializer.SerializeVector4(((UnityEngine.Color)p_obj[0]), p_bs);

p_bs.WriteSingle(((System.Single)p_obj[1]));
}
 private static object[] CIceFrogEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[2];
// The cast converts the Vector4 back to a Color component by component, so the example above
// arrives as Color(1, 0.5, 0, 1) before the float is read.
objs[0] = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);
objs[1] = p_bs.ReadSingle();
return objs;
}
 private static void CIceFrogEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CIceFrogEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// One bool payload, written and read in the same single step.
 /// </summary>
 private static void CIceFrogEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
p_bs.WriteBool(((System.Boolean)p_obj[0]));
}
 private static object[] CIceFrogEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[1];
objs[0] = p_bs.ReadBool();
return objs;
}
 private static void CIceFrogEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CIceFrogEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// Same one-bool layout as RPCVanishMesh.
 /// </summary>
 private static void CIceFrogEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
p_bs.WriteBool(((System.Boolean)p_obj[0]));
}
 private static object[] CIceFrogEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[1];
objs[0] = p_bs.ReadBool();
return objs;
}
 private static void CIceFrogEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CIceFrogEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// No argument data in either direction, and no reply.
 /// </summary>
 private static void CIceFrogEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object[] CIceFrogEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[0];
return objs;
}
 private static void CIceFrogEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CIceFrogEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// Empty payload and null reply, like RPCBecameVisible.
 /// </summary>
 private static void CIceFrogEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object[] CIceFrogEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[0];
return objs;
}
 private static void CIceFrogEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CIceFrogEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// Same layout as CIceFrogEffectEngine_RPCSetBackgroundColor: the color as a Vector4, then a
 /// float.
 /// </summary>
 private static void CYettinStoneEffectEngine_RPCSetBackgroundColor_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
CStaticSerializer.SerializeVector4(((UnityEngine.Color)p_obj[0]), p_bs);

p_bs.WriteSingle(((System.Single)p_obj[1]));
}
 private static object[] CYettinStoneEffectEngine_RPCSetBackgroundColor_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[2];
// Converts the Vector4 back to Color before reading the trailing float, keeping the write order.
objs[0] = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);
objs[1] = p_bs.ReadSingle();
return objs;
}
 private static void CYettinStoneEffectEngine_RPCSetBackgroundColor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CYettinStoneEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// One bool payload.
 /// </summary>
 private static void CYettinStoneEffectEngine_RPCVanishMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
p_bs.WriteBool(((System.Boolean)p_obj[0]));
}
 private static object[] CYettinStoneEffectEngine_RPCVanishMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[1];
objs[0] = p_bs.ReadBool();
return objs;
}
 private static void CYettinStoneEffectEngine_RPCVanishMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CYettinStoneEffectEngine_RPCVanishMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// One bool payload, mirrored by the single ReadBool below.
 /// </summary>
 private static void CYettinStoneEffectEngine_RPCReapearMesh_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
p_bs.WriteBool(((System.Boolean)p_obj[0]));
}
 private static object[] CYettinStoneEffectEngine_RPCReapearMesh_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[1];
objs[0] = p_bs.ReadBool();
return objs;
}
 private static void CYettinStoneEffectEngine_RPCReapearMesh_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CYettinStoneEffectEngine_RPCReapearMesh_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// No arguments and no reply value.
 /// </summary>
 private static void CYettinStoneEffectEngine_RPCBecameVisible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object[] CYettinStoneEffectEngine_RPCBecameVisible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[0];
return objs;
}
 private static void CYettinStoneEffectEngine_RPCBecameVisible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CYettinStoneEffectEngine_RPCBecameVisible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// No arguments and no reply value.
 /// </summary>
 private static void CYettinStoneEffectEngine_RPCBecameInvinsible_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object[] CYettinStoneEffectEngine_RPCBecameInvinsible_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[0];
return objs;
}
 private static void CYettinStoneEffectEngine_RPCBecameInvinsible_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CYettinStoneEffectEngine_RPCBecameInvinsible_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// Same string-then-float layout as CIceFrogAnimationEngine_StopRPC.
 /// </summary>
 private static void CDinoAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
CStaticSerializer.SerializeString(((System.String)p_obj[0]), p_bs);

p_bs.WriteSingle(((System.Single)p_obj[1]));
}
 private static object[] CDinoAnimationEngine_StopRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[2];
objs[0] = CStaticSerializer.DeserializeString(p_bs);
objs[1] = p_bs.ReadSingle();
return objs;
}
 private static void CDinoAnimationEngine_StopRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CDinoAnimationEngine_StopRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// Same string, Int32, float, float layout as CIceFrogAnimationEngine_PlayRpc, with the integer
 /// rebuilt as PlayMode on the reading side.
 /// </summary>
 private static void CDinoAnimationEngine_PlayRpc_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
CStaticSerializer.SerializeString(((System.String)p_obj[0]), p_bs);

p_bs.WriteInt32(((System.Int32)p_obj[1]));

p_bs.WriteSingle(((System.Single)p_obj[2]));

p_bs.WriteSingle(((System.Single)p_obj[3]));
}
 private static object[] CDinoAnimationEngine_PlayRpc_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[4];
objs[0] = CStaticSerializer.DeserializeString(p_bs);
objs[1] = (PlayMode)p_bs.ReadInt32();
objs[2] = p_bs.ReadSingle();
objs[3] = p_bs.ReadSingle();
return objs;
}
 private static void CDinoAnimationEngine_PlayRpc_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CDinoAnimationEngine_PlayRpc_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// Nothing is written, and the reader yields an empty argument array.
 /// </summary>
 private static void CElephantActor_RPCRaiseInPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object[] CElephantActor_RPCRaiseInPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[0];
return objs;
}
 private static void CElephantActor_RPCRaiseInPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CElephantActor_RPCRaiseInPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// Nothing is written, and the reader yields an empty argument array.
 /// </summary>
 private static void CElephantActor_RPCRaiseOutPossessedEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object[] CElephantActor_RPCRaiseOutPossessedEvent_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[0];
return objs;
}
 private static void CElephantActor_RPCRaiseOutPossessedEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CElephantActor_RPCRaiseOutPossessedEvent_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// Writes the command through the CBaseDTO serializer, which receives both the bit stream and
 /// p_stack, so the command's fields may use either one.
 /// </summary>
 private static void CElephantActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
CStaticSerializer.SerializeCBaseDTO(((CBaseDTO)p_obj[0]), p_bs, p_stack);
}
 private static object[] CElephantActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[1];
// The decoded object is cast to CBaseCmd. If the stream yields a CBaseDTO that is not a CBaseCmd,
// the cast throws InvalidCastException.
objs[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
return objs;
}
 /// <summary>
 /// Unlike the other RPCs here, this one has a result: the bool returned by the invoked method is
 /// written as the reply payload.
 /// </summary>
 private static void CElephantActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
p_bs.WriteBool(((System.Boolean)p_obj));
}
 /// <summary>
 /// Reads the reply bool back, boxed as object to fit the return-deserialization delegate.
 /// </summary>
 private static object CElephantActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = p_bs.ReadBool();
return obj;
}

 /// <summary>
 /// A single float scale factor is the whole payload.
 /// </summary>
 private static void CElephantActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
p_bs.WriteSingle(((System.Single)p_obj[0]));
}
 /// <summary>
 /// Reads back the one float as the only argument.
 /// </summary>
 private static object[] CElephantActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object[] objs = new object[1];
objs[0] = p_bs.ReadSingle();
return objs;
}
 private static void CElephantActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
}
 private static object CElephantActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
object obj = null;
return obj;
}

 /// <summary>
 /// Same string-then-float layout as the other StopRPC serializers.
 /// </summary>
 private static void CElephantAnimationEngine_StopRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID>  p_stack)
{
CStaticSerializer.SerializeString(((System.String)p_obj[0]), p_bs);

p_bs.WriteSingle(((System.Single)p_obj[1]));
}
#endregion
}
