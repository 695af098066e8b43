public static partial class CRPCSerializer {

    /// <summary>
    /// Writes nothing to p_bs, so a reply to this RPC carries zero bits for its return value. The
    /// paired ReturnDeserialization below must read nothing as well, or the two ends of the stream
    /// fall out of step.
    /// </summary>
    private static void CFatPhoenixEffectEngine_RPCSetBackgroundColor_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Mirrors the empty return writer above. Since no bits were written for the return value, none
    /// are read, and null is handed back. Reading anything from p_bs here would consume bits that
    /// belong to whatever comes next in the stream.
    /// </summary>
    private static object CFatPhoenixEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        // null stands for "no return value"; callers get null rather than a boxed default such as
        // false or 0.
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// Writes the one argument of this call as a single bool. p_obj needs at least one element, and
    /// element 0 must be a boxed bool: unboxing throws InvalidCastException for any other boxed
    /// type and NullReferenceException for null. Any elements after index 0 are ignored.
    /// </summary>
    private static void CFatPhoenixEffectEngine_RPCVanishMesh_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // The bool is the whole payload. The matching Deserialization reads exactly one bool back,
        // so any write added, removed or reordered here needs the same change there.
        p_bs.WriteBool((bool)p_obj[0]);
        
        }

    /// <summary>
    /// Rebuilds the argument array on the receiving side. Its length is 1 because the serializer
    /// wrote one value, and element 0 is the boxed bool read from p_bs. For example, a sender
    /// passing {true} yields {true} here.
    /// </summary>
    private static object[] CFatPhoenixEffectEngine_RPCVanishMesh_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // The array length must equal the number of values the serializer wrote; a longer array
        // would leave trailing nulls as extra arguments.
        object[] l_return = new object[1];
        l_return[0] = p_bs.ReadBool();
        return l_return;
        }

    /// <summary>
    /// No return value is sent for this call, so the bit stream is left exactly as it was.
    /// </summary>
    private static void CFatPhoenixEffectEngine_RPCVanishMesh_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Reads nothing, matching the empty return writer, and yields null as the call's result.
    /// </summary>
    private static object CFatPhoenixEffectEngine_RPCVanishMesh_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// Uses the same wire layout as the vanish call above: one bool. The payload itself does not
    /// say which of the two calls it belongs to.
    /// </summary>
    private static void CFatPhoenixEffectEngine_RPCReapearMesh_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // As with the vanish call, element 0 must be a boxed bool or the unboxing throws before
        // anything reaches p_bs.
        p_bs.WriteBool((bool)p_obj[0]);
        
        }

    /// <summary>
    /// Reads the single bool written by the serializer above and wraps it in a one-element array,
    /// so {false} sent becomes {false} received.
    /// </summary>
    private static object[] CFatPhoenixEffectEngine_RPCReapearMesh_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[1];
        l_return[0] = p_bs.ReadBool();
        return l_return;
        }

    /// <summary>
    /// No reply bits for this call; p_obj and p_stack are not examined.
    /// </summary>
    private static void CFatPhoenixEffectEngine_RPCReapearMesh_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Consumes nothing from p_bs and reports a null return value.
    /// </summary>
    private static object CFatPhoenixEffectEngine_RPCReapearMesh_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// This call has no arguments. The serializer never looks at p_obj and writes zero bits, so an
    /// empty array, a longer array or null all produce the same empty payload.
    /// </summary>
    private static void CFatPhoenixEffectEngine_RPCBecameVisible_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {}
    

    /// <summary>
    /// Returns a fresh zero-length array rather than null, so the result can be read by its Length
    /// without a null check.
    /// </summary>
    private static object[] CFatPhoenixEffectEngine_RPCBecameVisible_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // Zero elements mirror the zero values written above; a new array is created on each call.
        object[] l_return = new object[0];
        return l_return;
        }

    /// <summary>
    /// Empty return writer: nothing follows the (already empty) argument payload for this call.
    /// </summary>
    private static void CFatPhoenixEffectEngine_RPCBecameVisible_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Nothing to read for the return value; the result is null.
    /// </summary>
    private static object CFatPhoenixEffectEngine_RPCBecameVisible_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// Another argument-less call. Like BecameVisible it writes nothing, so its payload is
    /// identical to that one.
    /// </summary>
    private static void CFatPhoenixEffectEngine_RPCBecameInvinsible_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {}
    

    /// <summary>
    /// A zero-length argument array matches the empty serializer above and leaves p_bs untouched.
    /// </summary>
    private static object[] CFatPhoenixEffectEngine_RPCBecameInvinsible_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[0];
        return l_return;
        }

    /// <summary>
    /// No return bits are written.
    /// </summary>
    private static void CFatPhoenixEffectEngine_RPCBecameInvinsible_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Returns null without reading from p_bs.
    /// </summary>
    private static object CFatPhoenixEffectEngine_RPCBecameInvinsible_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// Writes two arguments in a fixed order: first the colour, as a Vector4 through
    /// SerializeVector4, then a float. The Deserialization below reads them in the same order, and
    /// any reordering must be made on both sides.
    /// </summary>
    private static void CFrogEffectEngine_RPCSetBackgroundColor_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // The double cast first unboxes a Color, so a boxed Vector4 in p_obj[0] throws here. It
        // then converts the Color to a Vector4 with Unity's conversion, mapping r, g, b, a to x,
        // y, z, w: for example, Color(1, 0.5, 0, 1) becomes Vector4(1, 0.5, 0, 1).
        CStaticSerializer.SerializeVector4((UnityEngine.Vector4)(UnityEngine.Color)p_obj[0], p_bs);
        // The second argument must be a boxed float exactly. A boxed double or int throws
        // InvalidCastException on unboxing, even though C# would convert those types implicitly
        // without boxing.
        p_bs.WriteSingle((float)p_obj[1]);
        }

    /// <summary>
    /// Reads the colour and then the float, in the order they were written, and returns them as a
    /// two-element array.
    /// </summary>
    private static object[] CFrogEffectEngine_RPCSetBackgroundColor_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[2];
        // Converts the Vector4 back to Color, so the receiver gets a boxed Color, the same type
        // the sender passed; Vector4(1, 0.5, 0, 1) comes back as Color(1, 0.5, 0, 1).
        l_return[0] = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);
        // The float is read only after the four colour components; reading it first would take the
        // colour's first component as this value.
        l_return[1] = p_bs.ReadSingle();
        return l_return;
        }

    /// <summary>
    /// No return payload for this two-argument call.
    /// </summary>
    private static void CFrogEffectEngine_RPCSetBackgroundColor_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Nothing is read for the reply; the result is null.
    /// </summary>
    private static object CFrogEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// One bool argument, with the same rules as the other vanish serializers: element 0 must be a
    /// boxed bool.
    /// </summary>
    private static void CFrogEffectEngine_RPCVanishMesh_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // A single bool is written; the reader below expects exactly this one value.
        p_bs.WriteBool((bool)p_obj[0]);
        
        }

    /// <summary>
    /// Reads back the single bool and returns it as the only argument.
    /// </summary>
    private static object[] CFrogEffectEngine_RPCVanishMesh_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[1];
        l_return[0] = p_bs.ReadBool();
        return l_return;
        }

    /// <summary>
    /// Empty reply writer.
    /// </summary>
    private static void CFrogEffectEngine_RPCVanishMesh_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Empty reply reader returning null.
    /// </summary>
    private static object CFrogEffectEngine_RPCVanishMesh_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// Writes one bool, a layout identical to the vanish call just above.
    /// </summary>
    private static void CFrogEffectEngine_RPCReapearMesh_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        p_bs.WriteBool((bool)p_obj[0]);
        
        }

    /// <summary>
    /// Rebuilds a one-element argument array from the single bool in p_bs.
    /// </summary>
    private static object[] CFrogEffectEngine_RPCReapearMesh_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[1];
        l_return[0] = p_bs.ReadBool();
        return l_return;
        }

    /// <summary>
    /// No bits for the return value.
    /// </summary>
    private static void CFrogEffectEngine_RPCReapearMesh_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Null result, with nothing consumed from the stream.
    /// </summary>
    private static object CFrogEffectEngine_RPCReapearMesh_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// Argument-less call: nothing is written, whatever p_obj holds.
    /// </summary>
    private static void CFrogEffectEngine_RPCBecameVisible_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {}
    

    /// <summary>
    /// Always returns an empty array, so the receiving call gets no arguments.
    /// </summary>
    private static object[] CFrogEffectEngine_RPCBecameVisible_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[0];
        return l_return;
        }

    /// <summary>
    /// The reply is empty as well.
    /// </summary>
    private static void CFrogEffectEngine_RPCBecameVisible_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Returns null; p_bs is left where it was.
    /// </summary>
    private static object CFrogEffectEngine_RPCBecameVisible_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// No arguments to write; the payload is empty.
    /// </summary>
    private static void CFrogEffectEngine_RPCBecameInvinsible_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {}
    

    /// <summary>
    /// Returns a zero-length array to match the empty payload.
    /// </summary>
    private static object[] CFrogEffectEngine_RPCBecameInvinsible_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[0];
        return l_return;
        }

    /// <summary>
    /// No return payload.
    /// </summary>
    private static void CFrogEffectEngine_RPCBecameInvinsible_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Reads nothing and returns null.
    /// </summary>
    private static object CFrogEffectEngine_RPCBecameInvinsible_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// Argument-less call: p_obj is ignored and no bits are produced.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCEnemyBecameVisible_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {}
    

    /// <summary>
    /// Returns an empty argument array, consistent with the zero writes above.
    /// </summary>
    private static object[] CGnollCommanderEffectEngine_RPCEnemyBecameVisible_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[0];
        return l_return;
        }

    /// <summary>
    /// Nothing is written for the reply.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Null return value, with no stream access.
    /// </summary>
    private static object CGnollCommanderEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// Another call without arguments; its serializer writes nothing to p_bs.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCEnemyBecameInvinsible_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {}
    

    /// <summary>
    /// A zero-length result mirrors the empty payload.
    /// </summary>
    private static object[] CGnollCommanderEffectEngine_RPCEnemyBecameInvinsible_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[0];
        return l_return;
        }

    /// <summary>
    /// Empty reply writer.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Empty reply reader; the result is null.
    /// </summary>
    private static object CGnollCommanderEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// This call carries no arguments, so nothing is written, even if p_obj is null.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCFlyWeapon_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {}
    

    /// <summary>
    /// Returns a fresh empty array so the receiver invokes the call with no arguments.
    /// </summary>
    private static object[] CGnollCommanderEffectEngine_RPCFlyWeapon_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[0];
        return l_return;
        }

    /// <summary>
    /// No reply bits.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCFlyWeapon_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Returns null without reading.
    /// </summary>
    private static object CGnollCommanderEffectEngine_RPCFlyWeapon_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// One bool argument. Element 0 must be a boxed bool or the cast throws before anything is
    /// written.
    /// </summary>
    private static void CGnollCommanderEffectEngine_ToggleHUD_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // This single bool is the whole argument payload for this call.
        p_bs.WriteBool((bool)p_obj[0]);
        
        }

    /// <summary>
    /// Reads one bool and returns it as a one-element array: true in, {true} out.
    /// </summary>
    private static object[] CGnollCommanderEffectEngine_ToggleHUD_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[1];
        l_return[0] = p_bs.ReadBool();
        return l_return;
        }

    /// <summary>
    /// No return value is written for this call.
    /// </summary>
    private static void CGnollCommanderEffectEngine_ToggleHUD_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Nothing to read; null is returned.
    /// </summary>
    private static object CGnollCommanderEffectEngine_ToggleHUD_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// One bool argument, with the same unboxing rule as the other single-bool calls.
    /// </summary>
    private static void CGnollCommanderEffectEngine_DMHatToggle_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        p_bs.WriteBool((bool)p_obj[0]);
        
        }

    /// <summary>
    /// Rebuilds the single bool argument in the order it was written.
    /// </summary>
    private static object[] CGnollCommanderEffectEngine_DMHatToggle_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[1];
        l_return[0] = p_bs.ReadBool();
        return l_return;
        }

    /// <summary>
    /// Empty reply writer.
    /// </summary>
    private static void CGnollCommanderEffectEngine_DMHatToggle_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Empty reply reader returning null.
    /// </summary>
    private static object CGnollCommanderEffectEngine_DMHatToggle_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// Unlike the other calls here, this one does not put its argument on the bit stream. The
    /// GameObject is handed to SerializeGameObject together with p_stack, so p_bs gets nothing from
    /// this method. The Deserialization below takes the value from p_stack in the same way.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCSetProjectorVariable_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // This is a reference cast, not an unboxing: a null element passes through to
        // SerializeGameObject, while an object that is not a GameObject throws
        // InvalidCastException.
        CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[0], p_stack);
        }

    /// <summary>
    /// Takes the GameObject from p_stack through DeserializeGameObject and does not read p_bs,
    /// matching the serializer above, which wrote nothing there.
    /// </summary>
    private static object[] CGnollCommanderEffectEngine_RPCSetProjectorVariable_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[1];
        // The result is stored as the only argument, so the array length of 1 matches the one
        // value passed on the sending side.
        l_return[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        return l_return;
        }

    /// <summary>
    /// No return value is written to either p_bs or p_stack.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCSetProjectorVariable_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Returns null without touching p_bs or p_stack.
    /// </summary>
    private static object CGnollCommanderEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// One bool argument written to p_bs, using the same layout as the toggle calls above.
    /// </summary>
    private static void CGnollCommanderEffectEngine_ToggleDMProjector_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // Element 0 must be a boxed bool; null or any other type throws here.
        p_bs.WriteBool((bool)p_obj[0]);
        
        }

    /// <summary>
    /// Reads one bool and wraps it as the only argument.
    /// </summary>
    private static object[] CGnollCommanderEffectEngine_ToggleDMProjector_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[1];
        l_return[0] = p_bs.ReadBool();
        return l_return;
        }

    /// <summary>
    /// Empty reply writer.
    /// </summary>
    private static void CGnollCommanderEffectEngine_ToggleDMProjector_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Returns null; nothing is consumed.
    /// </summary>
    private static object CGnollCommanderEffectEngine_ToggleDMProjector_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// Same two-value layout as the Frog background-colour call: the colour as a Vector4 through
    /// SerializeVector4, then a float, in that order.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCSetBackgroundColor_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // p_obj[0] must be a boxed Color, which is converted component by component to a Vector4
        // (r, g, b, a to x, y, z, w) before writing.
        CStaticSerializer.SerializeVector4((UnityEngine.Vector4)(UnityEngine.Color)p_obj[0], p_bs);
        // p_obj[1] must be a boxed float; values boxed as any other numeric type fail to unbox.
        p_bs.WriteSingle((float)p_obj[1]);
        }

    /// <summary>
    /// Reads the Vector4 and then the float, matching the write order above.
    /// </summary>
    private static object[] CGnollCommanderEffectEngine_RPCSetBackgroundColor_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[2];
        // Turns the Vector4 back into a Color so the receiver sees the same type the sender
        // passed.
        l_return[0] = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);
        // The float comes after the colour's four components in the stream, so it is read last.
        l_return[1] = p_bs.ReadSingle();
        return l_return;
        }

    /// <summary>
    /// No return bits for this call.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCSetBackgroundColor_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Reads nothing and returns null.
    /// </summary>
    private static object CGnollCommanderEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// One bool argument; element 0 must be a boxed bool.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCVanishMesh_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // Writes that single bool and nothing else.
        p_bs.WriteBool((bool)p_obj[0]);
        
        }

    /// <summary>
    /// Reads back the one bool into a one-element array.
    /// </summary>
    private static object[] CGnollCommanderEffectEngine_RPCVanishMesh_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[1];
        l_return[0] = p_bs.ReadBool();
        return l_return;
        }

    /// <summary>
    /// Empty reply writer.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCVanishMesh_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Null result; p_bs is untouched.
    /// </summary>
    private static object CGnollCommanderEffectEngine_RPCVanishMesh_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// Same single-bool layout as the vanish call above.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCReapearMesh_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        p_bs.WriteBool((bool)p_obj[0]);
        
        }

    /// <summary>
    /// Reads the bool written by the serializer above.
    /// </summary>
    private static object[] CGnollCommanderEffectEngine_RPCReapearMesh_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[1];
        l_return[0] = p_bs.ReadBool();
        return l_return;
        }

    /// <summary>
    /// No return payload.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCReapearMesh_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Returns null without reading.
    /// </summary>
    private static object CGnollCommanderEffectEngine_RPCReapearMesh_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// Argument-less call: zero bits are written.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCBecameVisible_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {}
    

    /// <summary>
    /// Returns an empty argument array.
    /// </summary>
    private static object[] CGnollCommanderEffectEngine_RPCBecameVisible_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[0];
        return l_return;
        }

    /// <summary>
    /// Empty reply writer.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCBecameVisible_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Returns null; nothing is read.
    /// </summary>
    private static object CGnollCommanderEffectEngine_RPCBecameVisible_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// Argument-less call, with a payload identical to BecameVisible.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCBecameInvinsible_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {}
    

    /// <summary>
    /// Zero-length result, matching the empty serializer.
    /// </summary>
    private static object[] CGnollCommanderEffectEngine_RPCBecameInvinsible_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[0];
        return l_return;
        }

    /// <summary>
    /// No reply bits.
    /// </summary>
    private static void CGnollCommanderEffectEngine_RPCBecameInvinsible_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CGnollCommanderEffectEngine_RPCBecameInvinsible_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// Argument-less call: p_obj is not read and nothing is written.
    /// </summary>
    private static void CGnollEffectEngine_RPCEnemyBecameVisible_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {}
    

    /// <summary>
    /// Returns a new empty array for the receiver's call.
    /// </summary>
    private static object[] CGnollEffectEngine_RPCEnemyBecameVisible_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[0];
        return l_return;
        }

    /// <summary>
    /// No return value is sent.
    /// </summary>
    private static void CGnollEffectEngine_RPCEnemyBecameVisible_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Reads nothing and returns null.
    /// </summary>
    private static object CGnollEffectEngine_RPCEnemyBecameVisible_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// Writes nothing, since this call takes no arguments.
    /// </summary>
    private static void CGnollEffectEngine_RPCEnemyBecameInvinsible_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {}
    

    /// <summary>
    /// An empty array mirrors the empty payload.
    /// </summary>
    private static object[] CGnollEffectEngine_RPCEnemyBecameInvinsible_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[0];
        return l_return;
        }

    /// <summary>
    /// Empty reply writer.
    /// </summary>
    private static void CGnollEffectEngine_RPCEnemyBecameInvinsible_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Null return value, with no stream access.
    /// </summary>
    private static object CGnollEffectEngine_RPCEnemyBecameInvinsible_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// No arguments for this call, so the payload is empty regardless of p_obj.
    /// </summary>
    private static void CGnollEffectEngine_RPCFlyWeapon_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {}
    

    /// <summary>
    /// Returns a zero-length argument array.
    /// </summary>
    private static object[] CGnollEffectEngine_RPCFlyWeapon_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[0];
        return l_return;
        }

    /// <summary>
    /// No return bits.
    /// </summary>
    private static void CGnollEffectEngine_RPCFlyWeapon_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Returns null.
    /// </summary>
    private static object CGnollEffectEngine_RPCFlyWeapon_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// One bool argument; element 0 must be a boxed bool.
    /// </summary>
    private static void CGnollEffectEngine_ToggleHUD_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // The single bool is the entire argument payload.
        p_bs.WriteBool((bool)p_obj[0]);
        
        }

    /// <summary>
    /// Reads the bool back as the only argument, so false sent gives {false}.
    /// </summary>
    private static object[] CGnollEffectEngine_ToggleHUD_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[1];
        l_return[0] = p_bs.ReadBool();
        return l_return;
        }

    /// <summary>
    /// Empty reply writer.
    /// </summary>
    private static void CGnollEffectEngine_ToggleHUD_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Empty reply reader returning null.
    /// </summary>
    private static object CGnollEffectEngine_ToggleHUD_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// One bool argument, with the same rules as the toggle above.
    /// </summary>
    private static void CGnollEffectEngine_DMHatToggle_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        p_bs.WriteBool((bool)p_obj[0]);
        
        }

    /// <summary>
    /// Rebuilds the one-element argument array from p_bs.
    /// </summary>
    private static object[] CGnollEffectEngine_DMHatToggle_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[1];
        l_return[0] = p_bs.ReadBool();
        return l_return;
        }

    /// <summary>
    /// No return payload.
    /// </summary>
    private static void CGnollEffectEngine_DMHatToggle_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Null result; nothing is consumed.
    /// </summary>
    private static object CGnollEffectEngine_DMHatToggle_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// Sends the GameObject argument through p_stack rather than p_bs, as the GnollCommander
    /// projector call does. The bit stream gets no bits from this method.
    /// </summary>
    private static void CGnollEffectEngine_RPCSetProjectorVariable_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // A null element passes the reference cast and is handed on; an object that is not a
        // GameObject throws InvalidCastException.
        CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[0], p_stack);
        }

    /// <summary>
    /// Takes the GameObject from p_stack through DeserializeGameObject; p_bs is not read, which
    /// keeps it in step with the serializer above.
    /// </summary>
    private static object[] CGnollEffectEngine_RPCSetProjectorVariable_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[1];
        // Stored as the sole argument, matching the one value on the sending side.
        l_return[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        return l_return;
        }

    /// <summary>
    /// No return value on either channel.
    /// </summary>
    private static void CGnollEffectEngine_RPCSetProjectorVariable_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Returns null without touching p_bs or p_stack.
    /// </summary>
    private static object CGnollEffectEngine_RPCSetProjectorVariable_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// One bool argument written to p_bs.
    /// </summary>
    private static void CGnollEffectEngine_ToggleDMProjector_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // Element 0 must be a boxed bool or unboxing throws.
        p_bs.WriteBool((bool)p_obj[0]);
        
        }

    /// <summary>
    /// Reads the single bool and returns it as the only argument.
    /// </summary>
    private static object[] CGnollEffectEngine_ToggleDMProjector_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[1];
        l_return[0] = p_bs.ReadBool();
        return l_return;
        }

    /// <summary>
    /// Empty reply writer.
    /// </summary>
    private static void CGnollEffectEngine_ToggleDMProjector_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Returns null; nothing is read.
    /// </summary>
    private static object CGnollEffectEngine_ToggleDMProjector_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// Writes the colour as a Vector4 and then a float, the same order used by the other
    /// background-colour serializers in this class.
    /// </summary>
    private static void CGnollEffectEngine_RPCSetBackgroundColor_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // Unboxes a Color and converts it to a Vector4 component by component, so Color(0, 0, 0,
        // 1) is written as Vector4(0, 0, 0, 1).
        CStaticSerializer.SerializeVector4((UnityEngine.Vector4)(UnityEngine.Color)p_obj[0], p_bs);
        // The second element must be a boxed float for the unboxing cast to succeed.
        p_bs.WriteSingle((float)p_obj[1]);
        }

    /// <summary>
    /// Reads back the Vector4 and then the float, and returns them as two arguments.
    /// </summary>
    private static object[] CGnollEffectEngine_RPCSetBackgroundColor_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[2];
        // The Vector4 is converted back to a Color so the receiver gets the original argument
        // type.
        l_return[0] = (UnityEngine.Color)CStaticSerializer.DeserializeVector4(p_bs);
        // Read after the colour, matching the write order.
        l_return[1] = p_bs.ReadSingle();
        return l_return;
        }

    /// <summary>
    /// No return bits for this call.
    /// </summary>
    private static void CGnollEffectEngine_RPCSetBackgroundColor_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
    

    /// <summary>
    /// Reads nothing and returns null.
    /// </summary>
    private static object CGnollEffectEngine_RPCSetBackgroundColor_ReturnDeserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { 
        
    
        object l_return = null;

        return l_return;

        }

    
    /// <summary>
    /// One bool argument; element 0 must be a boxed bool.
    /// </summary>
    private static void CGnollEffectEngine_RPCVanishMesh_Serialization(
        object[] p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // Writes that single bool, which is the whole payload.
        p_bs.WriteBool((bool)p_obj[0]);
        
        }

    /// <summary>
    /// Reads one bool into a one-element argument array; the length of 1 matches the single write
    /// above.
    /// </summary>
    private static object[] CGnollEffectEngine_RPCVanishMesh_Deserialization(
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] l_return = new object[1];
        l_return[0] = p_bs.ReadBool();
        return l_return;
        }

    /// <summary>
    /// No return value is written for this call, so p_bs is left unchanged.
    /// </summary>
    private static void CGnollEffectEngine_RPCVanishMesh_ReturnSerialization(
        object p_obj,
        CCriticalBitStream p_bs,
        System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) { }
}
