public static partial class CRPCSerializer
{
    
        /// <summary>
        /// Rebuilds the one argument of RPCMultiplyScale from the stream by reading a single float
        /// and returning it boxed in a one-element array. For example, a stream holding 1.5f yields
        /// object[] { 1.5f }. A receiver must unbox that element with (float); unboxing it as
        /// (double) or (int) throws InvalidCastException. The stack parameter is not used here.
        /// </summary>
        private static object[] CIceMageActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            // The array length must match the number of values the paired writer put on the
            // stream. Here one ReadSingle pairs with one WriteSingle, so the array has one slot.
            object[] obj = new object[1];
            
            obj[0] = p_bs.ReadSingle();
            
            return obj;
            
        }
        
        /// <summary>
        /// RPCMultiplyScale returns nothing, so no bits are written and the stream position does
        /// not move. The matching ReturnDeserialization below relies on this by reading nothing.
        /// </summary>
        private static void CIceMageActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
        }
        
        /// <summary>
        /// Mirrors the empty ReturnSerialization above by reading nothing from the stream. Any read
        /// here would take bits that belong to whatever comes next in the same stream.
        /// </summary>
        private static object CIceMageActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            // Null is the only result, because no value was written on the other side.
            object obj = null;
            
            return obj;
            
        }
    
        /// <summary>
        /// Writes the raise-progress argument as a single-precision float. The unboxing cast needs
        /// p_obj[0] to be a boxed float exactly. A boxed double such as 0.5, or a boxed int such as
        /// 1, throws InvalidCastException. A null array throws NullReferenceException and an empty
        /// one throws IndexOutOfRangeException, both before anything is written.
        /// </summary>
        private static void CLanceWarriorActor_RPCSetRaiseProgress_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteSingle((float)p_obj[0]);
        }
        
        /// <summary>
        /// Inverse of the writer directly above. The one float written there is read back into slot
        /// 0, so WriteSingle(0.75f) on the sender gives object[] { 0.75f } here.
        /// </summary>
        private static object[] CLanceWarriorActor_RPCSetRaiseProgress_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            // The result of ReadSingle is boxed on assignment into the object array, so the
            // element's runtime type is System.Single.
            obj[0] = p_bs.ReadSingle();
            
            return obj;
            
        }
        
        /// <summary>
        /// RPCSetRaiseProgress has no return value, so this writes nothing, and p_obj is never
        /// touched, so null is accepted.
        /// </summary>
        private static void CLanceWarriorActor_RPCSetRaiseProgress_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
        }
        
        /// <summary>
        /// Returns null without consuming bits, keeping the read side in step with the empty writer
        /// above.
        /// </summary>
        private static object CLanceWarriorActor_RPCSetRaiseProgress_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
        
        
        /// <summary>
        /// RPCHeroPassKillDoor carries no arguments, so nothing goes onto the stream. p_obj is
        /// never read, so a null or empty array both pass through without error.
        /// </summary>
        private static void CLanceWarriorActor_RPCHeroPassKillDoor_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
        }
        
        /// <summary>
        /// Produces the argument list for a call that has no parameters.
        /// </summary>
        private static object[] CLanceWarriorActor_RPCHeroPassKillDoor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            // Returns a zero-length array rather than null, so a caller that indexes or iterates
            // the arguments gets an empty set without a null check. A fresh array is created on
            // each call.
            object[] obj = new object[0];
            
            return obj;
            
        }
        
        /// <summary>
        /// No return value is sent for this call, so the stream is left untouched.
        /// </summary>
        private static void CLanceWarriorActor_RPCHeroPassKillDoor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
        }
        
        /// <summary>
        /// Reads nothing, to match the empty ReturnSerialization just above.
        /// </summary>
        private static object CLanceWarriorActor_RPCHeroPassKillDoor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            // Null stands for the absent return value; the stream position is unchanged after this
            // method.
            object obj = null;
            
            return obj;
            
        }
        
        
        /// <summary>
        /// The single argument is a command object, handed whole to
        /// CStaticSerializer.SerializeCBaseDTO together with the stream and the stack. The bit
        /// layout of the command is decided inside that call, not here.
        /// </summary>
        private static void CLanceWarriorActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            // The cast throws InvalidCastException if p_obj[0] is of a type that is not CBaseCmd
            // or derived from it. A null element passes the cast and reaches SerializeCBaseDTO as
            // null.
            CStaticSerializer.SerializeCBaseDTO(((CBaseCmd)p_obj[0]), p_bs, p_stack);
        }
        
        /// <summary>
        /// Reads the command back through CStaticSerializer.DeserializeCBaseDTO, passing along the
        /// same kind of stream and stack that the writer used. It is the counterpart of the
        /// Serialization method above.
        /// </summary>
        private static object[] CLanceWarriorActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            // The explicit cast throws InvalidCastException if DeserializeCBaseDTO returns an
            // object that is not a CBaseCmd. A null result passes the cast and is stored as null.
            obj[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
            
            return obj;
            
        }
        
        /// <summary>
        /// ExternalExecute returns a bool, so exactly one boolean is written. Unboxing with (bool)
        /// throws NullReferenceException on a null p_obj and InvalidCastException on any other
        /// boxed type, such as an int 1.
        /// </summary>
        private static void CLanceWarriorActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteBool((bool)p_obj);
        }
        
        /// <summary>
        /// Reads the one boolean written by the ReturnSerialization above and returns it boxed. For
        /// example, WriteBool(true) on the sending side comes back here as a boxed true.
        /// </summary>
        private static object CLanceWarriorActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            // Assigning the bool to an object variable boxes it, so the caller must unbox with
            // (bool) to use it.
            object obj = p_bs.ReadBool();
            
            return obj;
            
        }
        
        
        /// <summary>
        /// Uses the same wire layout as RPCSetRaiseProgress above, one float and nothing else. For
        /// example, a value of 2f is written as a single and read back as 2f by the Deserialization
        /// method below.
        /// </summary>
        private static void CLanceWarriorActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            // The unboxing rule holds here as well: only a boxed float is accepted, so a double
            // such as 2.0 must be converted to float before it is placed in the argument array.
            p_bs.WriteSingle((float)p_obj[0]);
        }
        
        /// <summary>
        /// Reads one float into slot 0. The read count must stay equal to the write count in the
        /// method above, or every later read from the same stream would start at the wrong bit.
        /// </summary>
        private static object[] CLanceWarriorActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = p_bs.ReadSingle();
            
            return obj;
            
        }
        
        /// <summary>
        /// No return value, so no bits are written.
        /// </summary>
        private static void CLanceWarriorActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
        }
        
        /// <summary>
        /// Null is returned without reading, matching the empty writer above.
        /// </summary>
        private static object CLanceWarriorActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
    

        /// <summary>
        /// The four calls for CMageActor below use the same layouts as the CLanceWarriorActor calls
        /// above. RPCSetRaiseProgress writes a single float from a boxed float in p_obj[0].
        /// </summary>
        private static void CMageActor_RPCSetRaiseProgress_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteSingle((float)p_obj[0]);
        }
        
        /// <summary>
        /// Reads back the one float, so 0.25f written becomes object[] { 0.25f }.
        /// </summary>
        private static object[] CMageActor_RPCSetRaiseProgress_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = p_bs.ReadSingle();
            
            return obj;
            
        }
        
        /// <summary>
        /// No return value, so no bits are written.
        /// </summary>
        private static void CMageActor_RPCSetRaiseProgress_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
        }
        
        /// <summary>
        /// Returns null and leaves the stream position where it was.
        /// </summary>
        private static object CMageActor_RPCSetRaiseProgress_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
        
        
        /// <summary>
        /// No arguments, so no bits are written. An argument array of any length, including null,
        /// is ignored.
        /// </summary>
        private static void CMageActor_RPCHeroPassKillDoor_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
        }
        
        /// <summary>
        /// Returns an empty argument array, not null, for this parameterless call.
        /// </summary>
        private static object[] CMageActor_RPCHeroPassKillDoor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[0];
            
            return obj;
            
        }
        
        /// <summary>
        /// No return value, so nothing is written.
        /// </summary>
        private static void CMageActor_RPCHeroPassKillDoor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
        }
        
        /// <summary>
        /// Returns null without reading.
        /// </summary>
        private static object CMageActor_RPCHeroPassKillDoor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
        
        
        /// <summary>
        /// Delegates the command argument to CStaticSerializer.SerializeCBaseDTO and passes p_stack
        /// through unchanged. Of the calls in this document, only ExternalExecute hands the stack
        /// to another method.
        /// </summary>
        private static void CMageActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            CStaticSerializer.SerializeCBaseDTO(((CBaseCmd)p_obj[0]), p_bs, p_stack);
        }
        
        /// <summary>
        /// Counterpart of the method above. The command is rebuilt by DeserializeCBaseDTO and then
        /// cast to CBaseCmd.
        /// </summary>
        private static object[] CMageActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            // Throws InvalidCastException if the rebuilt object is not a CBaseCmd; a null result
            // is stored as null.
            obj[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
            
            return obj;
            
        }
        
        /// <summary>
        /// Writes the bool result of ExternalExecute. A null or non-bool p_obj throws before any
        /// bit is written.
        /// </summary>
        private static void CMageActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteBool((bool)p_obj);
        }
        
        /// <summary>
        /// Reads the bool result back and returns it boxed, so false written gives a boxed false.
        /// </summary>
        private static object CMageActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = p_bs.ReadBool();
            
            return obj;
            
        }
        
        
        /// <summary>
        /// Writes one float taken from a boxed float in p_obj[0].
        /// </summary>
        private static void CMageActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteSingle((float)p_obj[0]);
        }
        
        /// <summary>
        /// Reads one float into a new one-element array.
        /// </summary>
        private static object[] CMageActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = p_bs.ReadSingle();
            
            return obj;
            
        }
        
        /// <summary>
        /// No return value, so nothing is written.
        /// </summary>
        private static void CMageActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
        }
        
        /// <summary>
        /// Returns null without reading.
        /// </summary>
        private static object CMageActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
    
        /// <summary>
        /// CRogueActor's RPCSetRaiseProgress uses the same one-float layout as the earlier actors.
        /// For example, 1f is written and read back as object[] { 1f }.
        /// </summary>
        private static void CRogueActor_RPCSetRaiseProgress_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteSingle((float)p_obj[0]);
        }
        
        /// <summary>
        /// Rebuilds the one float argument written by the method directly above.
        /// </summary>
        private static object[] CRogueActor_RPCSetRaiseProgress_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = p_bs.ReadSingle();
            
            return obj;
            
        }
        
        /// <summary>
        /// No return value, so nothing is written.
        /// </summary>
        private static void CRogueActor_RPCSetRaiseProgress_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
        }
        
        /// <summary>
        /// Returns null without reading, so the stream stays aligned with the writer.
        /// </summary>
        private static object CRogueActor_RPCSetRaiseProgress_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
        
        
        /// <summary>
        /// No arguments, so no bits are written.
        /// </summary>
        private static void CRogueActor_RPCHeroPassKillDoor_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
        }
        
        /// <summary>
        /// Gives a zero-length argument array.
        /// </summary>
        private static object[] CRogueActor_RPCHeroPassKillDoor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[0];
            
            return obj;
            
        }
        
        /// <summary>
        /// Nothing is written for the absent return value.
        /// </summary>
        private static void CRogueActor_RPCHeroPassKillDoor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
        }
        
        /// <summary>
        /// Returns null without reading.
        /// </summary>
        private static object CRogueActor_RPCHeroPassKillDoor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
        
        
        /// <summary>
        /// Serializes the command argument through CStaticSerializer with the shared stack. The
        /// cast fails with InvalidCastException for any element that is not a CBaseCmd.
        /// </summary>
        private static void CRogueActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            CStaticSerializer.SerializeCBaseDTO(((CBaseCmd)p_obj[0]), p_bs, p_stack);
        }
        
        /// <summary>
        /// Rebuilds the command via DeserializeCBaseDTO in the same position the writer put it.
        /// </summary>
        private static object[] CRogueActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
            
            return obj;
            
        }
        
        /// <summary>
        /// Writes the bool result. Unboxing needs a boxed bool exactly.
        /// </summary>
        private static void CRogueActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteBool((bool)p_obj);
        }
        
        /// <summary>
        /// Reads the bool result and returns it boxed.
        /// </summary>
        private static object CRogueActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = p_bs.ReadBool();
            
            return obj;
            
        }
        
        
        /// <summary>
        /// Writes one float from p_obj[0]. A boxed int such as 3 is rejected by the unboxing cast,
        /// even though its value would fit.
        /// </summary>
        private static void CRogueActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteSingle((float)p_obj[0]);
        }
        
        /// <summary>
        /// Reads the float back into slot 0 of a new array.
        /// </summary>
        private static object[] CRogueActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = p_bs.ReadSingle();
            
            return obj;
            
        }
        
        /// <summary>
        /// No return value, so nothing is written.
        /// </summary>
        private static void CRogueActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
        }
        
        /// <summary>
        /// Returns null without reading.
        /// </summary>
        private static object CRogueActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
    
        /// <summary>
        /// CRogueBowActor's raise-progress argument is one float, written the same way as for the
        /// other actors.
        /// </summary>
        private static void CRogueBowActor_RPCSetRaiseProgress_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteSingle((float)p_obj[0]);
        }
        
        /// <summary>
        /// Reads that float back, so 0.5f written gives object[] { 0.5f }.
        /// </summary>
        private static object[] CRogueBowActor_RPCSetRaiseProgress_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = p_bs.ReadSingle();
            
            return obj;
            
        }
        
        /// <summary>
        /// No return value, so no bits are written.
        /// </summary>
        private static void CRogueBowActor_RPCSetRaiseProgress_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
        }
        
        /// <summary>
        /// Returns null without reading.
        /// </summary>
        private static object CRogueBowActor_RPCSetRaiseProgress_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
        
        
        /// <summary>
        /// No arguments, so nothing is written.
        /// </summary>
        private static void CRogueBowActor_RPCHeroPassKillDoor_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
        }
        
        /// <summary>
        /// Returns a zero-length array for the parameterless call.
        /// </summary>
        private static object[] CRogueBowActor_RPCHeroPassKillDoor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[0];
            
            return obj;
            
        }
        
        /// <summary>
        /// No return value, so nothing is written.
        /// </summary>
        private static void CRogueBowActor_RPCHeroPassKillDoor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
        }
        
        /// <summary>
        /// Returns null without reading.
        /// </summary>
        private static object CRogueBowActor_RPCHeroPassKillDoor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
        
        
        /// <summary>
        /// Passes the command argument and the stack to CStaticSerializer.SerializeCBaseDTO.
        /// </summary>
        private static void CRogueBowActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            CStaticSerializer.SerializeCBaseDTO(((CBaseCmd)p_obj[0]), p_bs, p_stack);
        }
        
        /// <summary>
        /// Rebuilds the command with DeserializeCBaseDTO and casts it to CBaseCmd; the cast throws
        /// if the object is of another type.
        /// </summary>
        private static object[] CRogueBowActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
            
            return obj;
            
        }
        
        /// <summary>
        /// Writes the bool result. Null throws NullReferenceException during unboxing.
        /// </summary>
        private static void CRogueBowActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteBool((bool)p_obj);
        }
        
        /// <summary>
        /// Reads the bool result and returns it boxed.
        /// </summary>
        private static object CRogueBowActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = p_bs.ReadBool();
            
            return obj;
            
        }
        
        
        /// <summary>
        /// Writes the multiply-scale argument as one float from a boxed float.
        /// </summary>
        private static void CRogueBowActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteSingle((float)p_obj[0]);
        }
        
        /// <summary>
        /// Reads the float back into a one-element array.
        /// </summary>
        private static object[] CRogueBowActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = p_bs.ReadSingle();
            
            return obj;
            
        }
        
        /// <summary>
        /// Nothing is written, because there is no return value.
        /// </summary>
        private static void CRogueBowActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
        }
        
        /// <summary>
        /// Returns null without reading.
        /// </summary>
        private static object CRogueBowActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
    
        /// <summary>
        /// CRogueClawsActor's raise-progress argument is one float, with the same unboxing rule as
        /// above.
        /// </summary>
        private static void CRogueClawsActor_RPCSetRaiseProgress_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteSingle((float)p_obj[0]);
        }
        
        /// <summary>
        /// Reads the float back into slot 0.
        /// </summary>
        private static object[] CRogueClawsActor_RPCSetRaiseProgress_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = p_bs.ReadSingle();
            
            return obj;
            
        }
        
        /// <summary>
        /// No return value, so no bits are written.
        /// </summary>
        private static void CRogueClawsActor_RPCSetRaiseProgress_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
        }
        
        /// <summary>
        /// Returns null without reading.
        /// </summary>
        private static object CRogueClawsActor_RPCSetRaiseProgress_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
        
        
        /// <summary>
        /// No arguments, so nothing is written.
        /// </summary>
        private static void CRogueClawsActor_RPCHeroPassKillDoor_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
        }
        
        /// <summary>
        /// Returns an empty argument array rather than null.
        /// </summary>
        private static object[] CRogueClawsActor_RPCHeroPassKillDoor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[0];
            
            return obj;
            
        }
        
        /// <summary>
        /// Nothing is written for the absent return value.
        /// </summary>
        private static void CRogueClawsActor_RPCHeroPassKillDoor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
        }
        
        /// <summary>
        /// Returns null without reading.
        /// </summary>
        private static object CRogueClawsActor_RPCHeroPassKillDoor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
        
        
        /// <summary>
        /// Serializes the command argument through CStaticSerializer, passing the stack along.
        /// </summary>
        private static void CRogueClawsActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            CStaticSerializer.SerializeCBaseDTO(((CBaseCmd)p_obj[0]), p_bs, p_stack);
        }
        
        /// <summary>
        /// Rebuilds the command from the stream and casts it to CBaseCmd.
        /// </summary>
        private static object[] CRogueClawsActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
            
            return obj;
            
        }
        
        /// <summary>
        /// Writes the bool result of ExternalExecute.
        /// </summary>
        private static void CRogueClawsActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteBool((bool)p_obj);
        }
        
        /// <summary>
        /// Reads that bool and returns it boxed.
        /// </summary>
        private static object CRogueClawsActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = p_bs.ReadBool();
            
            return obj;
            
        }
        
        
        /// <summary>
        /// Writes one float taken from p_obj[0].
        /// </summary>
        private static void CRogueClawsActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteSingle((float)p_obj[0]);
        }
        
        /// <summary>
        /// Reads it back, so 4f written gives object[] { 4f }.
        /// </summary>
        private static object[] CRogueClawsActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = p_bs.ReadSingle();
            
            return obj;
            
        }
        
        /// <summary>
        /// No return value, so nothing is written.
        /// </summary>
        private static void CRogueClawsActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
        }
        
        /// <summary>
        /// Returns null without reading.
        /// </summary>
        private static object CRogueClawsActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
    
        /// <summary>
        /// CRogueDaggersActor's raise-progress argument is one float.
        /// </summary>
        private static void CRogueDaggersActor_RPCSetRaiseProgress_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteSingle((float)p_obj[0]);
        }
        
        /// <summary>
        /// Reads the float back into a new one-element array.
        /// </summary>
        private static object[] CRogueDaggersActor_RPCSetRaiseProgress_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = p_bs.ReadSingle();
            
            return obj;
            
        }
        
        /// <summary>
        /// Nothing is written.
        /// </summary>
        private static void CRogueDaggersActor_RPCSetRaiseProgress_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
        }
        
        /// <summary>
        /// Returns null without reading.
        /// </summary>
        private static object CRogueDaggersActor_RPCSetRaiseProgress_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
        
        
        /// <summary>
        /// No arguments, so no bits are written.
        /// </summary>
        private static void CRogueDaggersActor_RPCHeroPassKillDoor_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
        }
        
        /// <summary>
        /// Returns a zero-length array.
        /// </summary>
        private static object[] CRogueDaggersActor_RPCHeroPassKillDoor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[0];
            
            return obj;
            
        }
        
        /// <summary>
        /// No return value, so nothing is written.
        /// </summary>
        private static void CRogueDaggersActor_RPCHeroPassKillDoor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
        }
        
        /// <summary>
        /// Returns null without reading.
        /// </summary>
        private static object CRogueDaggersActor_RPCHeroPassKillDoor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
        
        
        /// <summary>
        /// Delegates the command argument to SerializeCBaseDTO along with the stack.
        /// </summary>
        private static void CRogueDaggersActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            CStaticSerializer.SerializeCBaseDTO(((CBaseCmd)p_obj[0]), p_bs, p_stack);
        }
        
        /// <summary>
        /// Rebuilds the command and casts it to CBaseCmd.
        /// </summary>
        private static object[] CRogueDaggersActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
            
            return obj;
            
        }
        
        /// <summary>
        /// Writes the bool result.
        /// </summary>
        private static void CRogueDaggersActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteBool((bool)p_obj);
        }
        
        /// <summary>
        /// Reads the bool and returns it boxed.
        /// </summary>
        private static object CRogueDaggersActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = p_bs.ReadBool();
            
            return obj;
            
        }
        
        
        /// <summary>
        /// Writes one float from p_obj[0].
        /// </summary>
        private static void CRogueDaggersActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteSingle((float)p_obj[0]);
        }
        
        /// <summary>
        /// Reads the float into slot 0.
        /// </summary>
        private static object[] CRogueDaggersActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = p_bs.ReadSingle();
            
            return obj;
            
        }
        
        /// <summary>
        /// No return value, so nothing is written.
        /// </summary>
        private static void CRogueDaggersActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
        }
        
        /// <summary>
        /// Returns null without reading.
        /// </summary>
        private static object CRogueDaggersActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
    
        /// <summary>
        /// CRogueMatchlockActor's raise-progress argument is one float.
        /// </summary>
        private static void CRogueMatchlockActor_RPCSetRaiseProgress_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteSingle((float)p_obj[0]);
        }
        
        /// <summary>
        /// Reads that float back into a one-element array.
        /// </summary>
        private static object[] CRogueMatchlockActor_RPCSetRaiseProgress_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = p_bs.ReadSingle();
            
            return obj;
            
        }
        
        /// <summary>
        /// Nothing is written.
        /// </summary>
        private static void CRogueMatchlockActor_RPCSetRaiseProgress_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
        }
        
        /// <summary>
        /// Returns null without reading.
        /// </summary>
        private static object CRogueMatchlockActor_RPCSetRaiseProgress_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
        
        
        /// <summary>
        /// No arguments, so no bits are written.
        /// </summary>
        private static void CRogueMatchlockActor_RPCHeroPassKillDoor_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
        }
        
        /// <summary>
        /// Returns an empty argument array.
        /// </summary>
        private static object[] CRogueMatchlockActor_RPCHeroPassKillDoor_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[0];
            
            return obj;
            
        }
        
        /// <summary>
        /// No return value, so nothing is written.
        /// </summary>
        private static void CRogueMatchlockActor_RPCHeroPassKillDoor_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
        }
        
        /// <summary>
        /// Returns null without reading.
        /// </summary>
        private static object CRogueMatchlockActor_RPCHeroPassKillDoor_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
        
        
        /// <summary>
        /// Serializes the command with the stack through CStaticSerializer.
        /// </summary>
        private static void CRogueMatchlockActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            CStaticSerializer.SerializeCBaseDTO(((CBaseCmd)p_obj[0]), p_bs, p_stack);
        }
        
        /// <summary>
        /// Rebuilds the command and casts it to CBaseCmd.
        /// </summary>
        private static object[] CRogueMatchlockActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = (CBaseCmd)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
            
            return obj;
            
        }
        
        /// <summary>
        /// Writes the bool result.
        /// </summary>
        private static void CRogueMatchlockActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteBool((bool)p_obj);
        }
        
        /// <summary>
        /// Reads the bool result and returns it boxed.
        /// </summary>
        private static object CRogueMatchlockActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = p_bs.ReadBool();
            
            return obj;
            
        }
        
        
        /// <summary>
        /// Writes one float from p_obj[0].
        /// </summary>
        private static void CRogueMatchlockActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteSingle((float)p_obj[0]);
        }
        
        /// <summary>
        /// Reads the float back into a one-element array.
        /// </summary>
        private static object[] CRogueMatchlockActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = p_bs.ReadSingle();
            
            return obj;
            
        }
        
        /// <summary>
        /// No return value, so no bits are written.
        /// </summary>
        private static void CRogueMatchlockActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
        }
        
        /// <summary>
        /// Returns null without reading.
        /// </summary>
        private static object CRogueMatchlockActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
    
        /// <summary>
        /// CSwordAndShieldWarriorActor's raise-progress argument is written as one float from a
        /// boxed float.
        /// </summary>
        private static void CSwordAndShieldWarriorActor_RPCSetRaiseProgress_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            p_bs.WriteSingle((float)p_obj[0]);
        }
        
        /// <summary>
        /// Reads that float back, so 0.1f written gives object[] { 0.1f }.
        /// </summary>
        private static object[] CSwordAndShieldWarriorActor_RPCSetRaiseProgress_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object[] obj = new object[1];
            
            obj[0] = p_bs.ReadSingle();
            
            return obj;
            
        }
        
        /// <summary>
        /// No return value, so nothing is written.
        /// </summary>
        private static void CSwordAndShieldWarriorActor_RPCSetRaiseProgress_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
        }
        
        /// <summary>
        /// Returns null and leaves the stream position unchanged.
        /// </summary>
        private static object CSwordAndShieldWarriorActor_RPCSetRaiseProgress_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
            
            object obj = null;
            
            return obj;
            
        }
        
        
        /// <summary>
        /// RPCHeroPassKillDoor for this actor carries no arguments, so nothing is written and p_obj
        /// is ignored.
        /// </summary>
        private static void CSwordAndShieldWarriorActor_RPCHeroPassKillDoor_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack)
        {
        }
        
}
