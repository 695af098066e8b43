public static partial class CRPCSerializer {
    /// <summary>
    /// Rebuilds the one argument of MoveToGameObject. The GameObject comes from p_stack, not p_bs,
    /// so this reader takes no bits from the stream. p_stack must still hold the view ID entries
    /// that the sending side placed there for this call.
    /// </summary>
    private static object[] CMoveToTarget__MoveToGameObject_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // The array length sets how many arguments the call gets back, one here. Every reader in
        // this class sizes its array to the number of values it reads.
        object[] args = new object[1];
        args[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        return args;
    }
    /// <summary>
    /// The return value is not sent. This writer emits nothing, and its partner below reads
    /// nothing, so the two must be changed together if a result is ever carried.
    /// </summary>
    private static void CMoveToTarget__MoveToGameObject_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    /// <summary>
    /// Returns null without touching p_bs or p_stack. The result seen by the caller is therefore
    /// null whatever the remote method produced.
    /// </summary>
    private static object CMoveToTarget__MoveToGameObject_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// Writes a Vector3 and then two floats, all into p_bs and in that order. Nothing here writes a
    /// field marker or count, so the reader can only find each value by its position. Swapping any
    /// two writes would shift every later value on the receiving side.
    /// </summary>
    private static void CQuadraticMovement__SetValues_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        // The casts on p_obj are unboxing conversions. p_obj[0] must be a boxed Vector3, and
        // p_obj[1] and p_obj[2] must be boxed floats exactly. A boxed double or int throws
        // InvalidCastException rather than being converted.
        CStaticSerializer.SerializeVector3((UnityEngine.Vector3)p_obj[0], p_bs);
        p_bs.WriteSingle((float)p_obj[1]);
        p_bs.WriteSingle((float)p_obj[2]);
    }
    /// <summary>
    /// Mirrors the writer above: one Vector3, then two ReadSingle calls. The first float read lands
    /// in args[1] and the second in args[2], matching p_obj[1] and p_obj[2] on the sending side.
    /// </summary>
    private static object[] CQuadraticMovement__SetValues_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[3];
        args[0] = CStaticSerializer.DeserializeVector3(p_bs);
        args[1] = p_bs.ReadSingle();
        args[2] = p_bs.ReadSingle();
        return args;
    }
    private static void CQuadraticMovement__SetValues_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CQuadraticMovement__SetValues_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// SetParent carries its GameObject only through p_stack. p_bs is unused here, though the
    /// parameter list matches the other serializers in this class.
    /// </summary>
    private static void CQuadraticMovement__SetParent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[0], p_stack);
    }
    /// <summary>
    /// Takes the GameObject back from p_stack, the same source the writer used. No bits are read
    /// from p_bs.
    /// </summary>
    private static object[] CQuadraticMovement__SetParent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[1];
        args[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        return args;
    }
    /// <summary>
    /// Nothing is written for the result, matching the null-returning reader below.
    /// </summary>
    private static void CQuadraticMovement__SetParent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CQuadraticMovement__SetParent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// SetTarget sends only a Vector3 in p_bs, and nothing goes onto p_stack.
    /// </summary>
    private static void CQuadraticMovement__SetTarget_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeVector3((UnityEngine.Vector3)p_obj[0], p_bs);
    }
    /// <summary>
    /// Reads exactly one Vector3, the same amount the writer above put into p_bs.
    /// </summary>
    private static object[] CQuadraticMovement__SetTarget_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[1];
        args[0] = CStaticSerializer.DeserializeVector3(p_bs);
        return args;
    }
    private static void CQuadraticMovement__SetTarget_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CQuadraticMovement__SetTarget_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// StopMovement has no arguments, so no bits and no stack entries are produced.
    /// </summary>
    private static void CQuadraticMovement__StopMovement_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    /// <summary>
    /// Returns an empty array rather than null, so the receiving side gets a zero-length argument
    /// list.
    /// </summary>
    private static object[] CQuadraticMovement__StopMovement_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[0];
        return args;
    }
    private static void CQuadraticMovement__StopMovement_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CQuadraticMovement__StopMovement_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// RPCStop carries one Vector3 in p_bs. The reader below takes exactly one Vector3 back,
    /// keeping the stream aligned for anything that follows.
    /// </summary>
    private static void CQuadraticMovement_RPCStop_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeVector3((UnityEngine.Vector3)p_obj[0], p_bs);
    }
    private static object[] CQuadraticMovement_RPCStop_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[1];
        args[0] = CStaticSerializer.DeserializeVector3(p_bs);
        return args;
    }
    private static void CQuadraticMovement_RPCStop_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CQuadraticMovement_RPCStop_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// RotateLocal_Y has the same layout as RPCStop: a single Vector3 in p_bs and nothing on
    /// p_stack.
    /// </summary>
    private static void CStraightLineMovement_RotateLocal_Y_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeVector3((UnityEngine.Vector3)p_obj[0], p_bs);
    }
    private static object[] CStraightLineMovement_RotateLocal_Y_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[1];
        args[0] = CStaticSerializer.DeserializeVector3(p_bs);
        return args;
    }
    private static void CStraightLineMovement_RotateLocal_Y_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CStraightLineMovement_RotateLocal_Y_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// Writes two floats, p_obj[0] first and then p_obj[1]. The reader assigns the first read to
    /// args[0], so the order must change on both sides together or the two values arrive swapped.
    /// </summary>
    private static void CStraightLineMovement_RPCSetSpeedAndDistance_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        p_bs.WriteSingle((float)p_obj[0]);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    /// <summary>
    /// Two ReadSingle calls fill args[0] and args[1] in write order. Both are stored as boxed
    /// floats.
    /// </summary>
    private static object[] CStraightLineMovement_RPCSetSpeedAndDistance_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[2];
        args[0] = p_bs.ReadSingle();
        args[1] = p_bs.ReadSingle();
        return args;
    }
    private static void CStraightLineMovement_RPCSetSpeedAndDistance_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CStraightLineMovement_RPCSetSpeedAndDistance_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// Same stream layout as CStraightLineMovement_RPCSetSpeedAndDistance: two floats with no
    /// marker. Nothing in the data itself shows which of the two methods wrote it.
    /// </summary>
    private static void CZigZagLinearMovement_RPCSetSpeedAndDistance_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        p_bs.WriteSingle((float)p_obj[0]);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    /// <summary>
    /// Reads the two floats back in the order the writer above wrote them.
    /// </summary>
    private static object[] CZigZagLinearMovement_RPCSetSpeedAndDistance_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[2];
        args[0] = p_bs.ReadSingle();
        args[1] = p_bs.ReadSingle();
        return args;
    }
    private static void CZigZagLinearMovement_RPCSetSpeedAndDistance_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CZigZagLinearMovement_RPCSetSpeedAndDistance_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// The inner cast checks p_obj[0] as a CGrabbableActor and throws InvalidCastException for any
    /// other type; a null passes through as null. The outer cast then gives
    /// SerializeCCriticalComponent the CCriticalComponent it takes. That call is handed both p_bs
    /// and p_stack.
    /// </summary>
    private static void CGPCanGrab_SyncGrab_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CGrabbableActor)p_obj[0], p_bs, p_stack);
    }
    private static object[] CGPCanGrab_SyncGrab_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[1];
        // Casting through object lets the compiler accept the conversion whatever
        // DeserializeCCriticalComponent's static return type is. At run time, a component that is
        // not a CGrabbableActor throws InvalidCastException, while null stays null.
        args[0] = (CGrabbableActor)(object)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
        return args;
    }
    private static void CGPCanGrab_SyncGrab_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CGPCanGrab_SyncGrab_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// SyncThrow sends the grabbed component first and then a float. The float is written to p_bs
    /// after whatever SerializeCCriticalComponent put there, so the reader must decode the
    /// component before reading the float.
    /// </summary>
    private static void CGPCanGrab_SyncThrow_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CGrabbableActor)p_obj[0], p_bs, p_stack);
        p_bs.WriteSingle((float)p_obj[1]);
    }
    /// <summary>
    /// Follows the writer's order. The component is decoded first, so ReadSingle starts exactly
    /// where that decoding stopped in p_bs.
    /// </summary>
    private static object[] CGPCanGrab_SyncThrow_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[2];
        args[0] = (CGrabbableActor)(object)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
        args[1] = p_bs.ReadSingle();
        return args;
    }
    private static void CGPCanGrab_SyncThrow_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CGPCanGrab_SyncThrow_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// A single bool is the whole argument list for RPCAmmoEvent.
    /// </summary>
    private static void CSheepTurretRangedAttack_RPCAmmoEvent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        p_bs.WriteBool((bool)p_obj[0]);
    }
    /// <summary>
    /// Reads the one bool back into args[0] as a boxed bool.
    /// </summary>
    private static object[] CSheepTurretRangedAttack_RPCAmmoEvent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[1];
        args[0] = p_bs.ReadBool();
        return args;
    }
    private static void CSheepTurretRangedAttack_RPCAmmoEvent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CSheepTurretRangedAttack_RPCAmmoEvent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// The CBaseCmd argument is passed to SerializeCBaseDTO as a CBaseDTO. The inner cast throws
    /// InvalidCastException if p_obj[0] is some other type.
    /// </summary>
    private static void CItemDropActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
    }
    private static object[] CItemDropActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[1];
        // The decoded DTO is cast back to CBaseCmd. A DTO of another type throws
        // InvalidCastException, and null stays null.
        args[0] = (CBaseCmd)(object)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack);
        return args;
    }
    /// <summary>
    /// Unlike the other return writers here, this one emits data: the bool result of
    /// ExternalExecute. (bool)p_obj unboxes, so p_obj must be a boxed bool, and a null p_obj throws
    /// NullReferenceException.
    /// </summary>
    private static void CItemDropActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        p_bs.WriteBool((bool)p_obj);
    }
    /// <summary>
    /// Reads the single bool written above and returns it boxed. This read must line up with that
    /// one WriteBool, or later reads from p_bs would be misaligned.
    /// </summary>
    private static object CItemDropActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = p_bs.ReadBool();
        return result;
    }
    /// <summary>
    /// RPCMultiplyScale sends one float and nothing on p_stack.
    /// </summary>
    private static void CItemDropActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    private static object[] CItemDropActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[1];
        args[0] = p_bs.ReadSingle();
        return args;
    }
    private static void CItemDropActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CItemDropActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// Sends an int array as a length prefix followed by the values. For {7, 12, 3} it writes short
    /// 3, then the Int32 values 7, 12 and 3. An empty array writes only a 0 count. A null p_obj[0]
    /// throws NullReferenceException at values.Length.
    /// </summary>
    private static void CDMChallengesManager_ShowAnnoucementRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        int[] values = (int[])p_obj[0];
        int count = values.Length;
        // The count is stored as a short, so the cast carries lengths from 0 to 32767 unchanged.
        p_bs.WriteShort((short)count);
        // Each element is written as a full Int32, in index order, so the reader can fill the
        // array front to back.
        for (int index = 0; index < count; index++) {
            p_bs.WriteInt32(values[index]);
        }
    }
    /// <summary>
    /// Reads the count first, allocates exactly that many slots, and then fills them. A count of 3
    /// reads three Int32 values into indices 0, 1 and 2. A count of 0 yields an empty, non-null
    /// array.
    /// </summary>
    private static object[] CDMChallengesManager_ShowAnnoucementRPC_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[1];
        int count = p_bs.ReadShort();
        int[] values = new int[count];
        // args[0] holds the same array reference that the loop below fills. Storing it before the
        // loop still hands back the filled values.
        args[0] = values;
        for (int index = 0; index < count; index++) {
            values[index] = p_bs.ReadInt32();
        }
        return args;
    }
    private static void CDMChallengesManager_ShowAnnoucementRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CDMChallengesManager_ShowAnnoucementRPC_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// SetChosenPly passes only a GameObject, and only through p_stack.
    /// </summary>
    private static void CDMChallengeChosenOne_SetChosenPly_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[0], p_stack);
    }
    /// <summary>
    /// Takes the GameObject back from p_stack. p_bs is left untouched.
    /// </summary>
    private static object[] CDMChallengeChosenOne_SetChosenPly_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[1];
        args[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        return args;
    }
    private static void CDMChallengeChosenOne_SetChosenPly_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CDMChallengeChosenOne_SetChosenPly_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// RPCSetReviveTime carries one float in p_bs.
    /// </summary>
    private static void CDMChallengeCursedGround_RPCSetReviveTime_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        p_bs.WriteSingle((float)p_obj[0]);
    }
    private static object[] CDMChallengeCursedGround_RPCSetReviveTime_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[1];
        args[0] = p_bs.ReadSingle();
        return args;
    }
    private static void CDMChallengeCursedGround_RPCSetReviveTime_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CDMChallengeCursedGround_RPCSetReviveTime_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// The argument is unboxed as an int, so p_obj[0] must be a boxed int, and it is written as a
    /// full Int32.
    /// </summary>
    private static void CDMChallengeHeavyBurden_RPCCDMChallengeHeavyBurden_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        p_bs.WriteInt32((int)p_obj[0]);
    }
    /// <summary>
    /// Reads one Int32 back into args[0].
    /// </summary>
    private static object[] CDMChallengeHeavyBurden_RPCCDMChallengeHeavyBurden_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[1];
        args[0] = p_bs.ReadInt32();
        return args;
    }
    private static void CDMChallengeHeavyBurden_RPCCDMChallengeHeavyBurden_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CDMChallengeHeavyBurden_RPCCDMChallengeHeavyBurden_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// SetupAreaRPC sends its GameObject through p_stack alone.
    /// </summary>
    private static void CDMChallengeLoyalty_SetupAreaRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[0], p_stack);
    }
    private static object[] CDMChallengeLoyalty_SetupAreaRPC_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[1];
        args[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        return args;
    }
    private static void CDMChallengeLoyalty_SetupAreaRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CDMChallengeLoyalty_SetupAreaRPC_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// Two GameObjects go onto the shared p_stack, p_obj[0] first and then p_obj[1]. No bits are
    /// written to p_bs.
    /// </summary>
    private static void CDMChallengeLoyalty_RPCParent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[0], p_stack);
        CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[1], p_stack);
    }
    /// <summary>
    /// Reads in the same call order as the writer. Both values come from one shared p_stack, so
    /// which one lands in args[0] depends on the order of the entries on that stack. The two calls
    /// must not be reordered here without also reordering the writer.
    /// </summary>
    private static object[] CDMChallengeLoyalty_RPCParent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[2];
        args[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        args[1] = CStaticSerializer.DeserializeGameObject(p_stack);
        return args;
    }
    private static void CDMChallengeLoyalty_RPCParent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CDMChallengeLoyalty_RPCParent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// Sends the actor component and then the elite type as an Int32. (int)p_obj[1] is an unboxing
    /// conversion. The runtime allows it for a boxed int and for a boxed enum whose underlying type
    /// is int.
    /// </summary>
    private static void CEliteArmored_RPC_ElitificateView_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CActor)p_obj[0], p_bs, p_stack);
        p_bs.WriteInt32((int)p_obj[1]);
    }
    /// <summary>
    /// The component is decoded first, so the Int32 is read from where that decoding left p_bs.
    /// </summary>
    private static object[] CEliteArmored_RPC_ElitificateView_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[2];
        args[0] = (CActor)(object)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
        // The Int32 is cast back to EEliteType so args holds an enum value rather than an int. No
        // range check is made, so any integer read becomes an EEliteType even if no named member
        // has that value.
        args[1] = (EEliteType)p_bs.ReadInt32();
        return args;
    }
    private static void CEliteArmored_RPC_ElitificateView_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CEliteArmored_RPC_ElitificateView_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// Same two-GameObject layout as CDMChallengeLoyalty_RPCParent: both go through p_stack in
    /// argument order.
    /// </summary>
    private static void CEliteArmored_SetParent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[0], p_stack);
        CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[1], p_stack);
    }
    /// <summary>
    /// Reads the two GameObjects in the writer's order, both from p_stack.
    /// </summary>
    private static object[] CEliteArmored_SetParent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[2];
        args[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        args[1] = CStaticSerializer.DeserializeGameObject(p_stack);
        return args;
    }
    private static void CEliteArmored_SetParent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CEliteArmored_SetParent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// Same layout as CEliteArmored_RPC_ElitificateView: the actor component, then the elite type
    /// as an Int32.
    /// </summary>
    private static void CEliteChargedBolt_RPC_ElitificateView_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CActor)p_obj[0], p_bs, p_stack);
        p_bs.WriteInt32((int)p_obj[1]);
    }
    /// <summary>
    /// Decodes the component, then casts the following Int32 to EEliteType without a range check.
    /// </summary>
    private static object[] CEliteChargedBolt_RPC_ElitificateView_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[2];
        args[0] = (CActor)(object)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
        args[1] = (EEliteType)p_bs.ReadInt32();
        return args;
    }
    private static void CEliteChargedBolt_RPC_ElitificateView_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CEliteChargedBolt_RPC_ElitificateView_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// Two GameObjects through p_stack. The first call here must stay paired with args[0] in the
    /// reader below.
    /// </summary>
    private static void CEliteChargedBolt_SetParent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[0], p_stack);
        CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[1], p_stack);
    }
    private static object[] CEliteChargedBolt_SetParent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[2];
        args[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        args[1] = CStaticSerializer.DeserializeGameObject(p_stack);
        return args;
    }
    private static void CEliteChargedBolt_SetParent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CEliteChargedBolt_SetParent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// Actor component followed by the elite type as an Int32, matching the other
    /// RPC_ElitificateView writers in this class.
    /// </summary>
    private static void CEliteCommander_RPC_ElitificateView_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CActor)p_obj[0], p_bs, p_stack);
        p_bs.WriteInt32((int)p_obj[1]);
    }
    /// <summary>
    /// Reads in write order. The component comes first so that ReadInt32 starts after it in p_bs.
    /// </summary>
    private static object[] CEliteCommander_RPC_ElitificateView_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[2];
        args[0] = (CActor)(object)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
        args[1] = (EEliteType)p_bs.ReadInt32();
        return args;
    }
    private static void CEliteCommander_RPC_ElitificateView_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CEliteCommander_RPC_ElitificateView_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// Both GameObjects go onto p_stack in argument order, and p_bs is untouched.
    /// </summary>
    private static void CEliteCommander_SetParent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[0], p_stack);
        CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[1], p_stack);
    }
    private static object[] CEliteCommander_SetParent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[2];
        args[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        args[1] = CStaticSerializer.DeserializeGameObject(p_stack);
        return args;
    }
    private static void CEliteCommander_SetParent_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CEliteCommander_SetParent_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// Component and then the Int32 elite type, the same layout as the other RPC_ElitificateView
    /// pairs.
    /// </summary>
    private static void CEliteDescription_RPC_ElitificateView_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CActor)p_obj[0], p_bs, p_stack);
        p_bs.WriteInt32((int)p_obj[1]);
    }
    /// <summary>
    /// The Int32 is converted back to EEliteType after the component has been decoded from p_bs.
    /// </summary>
    private static object[] CEliteDescription_RPC_ElitificateView_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[2];
        args[0] = (CActor)(object)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack);
        args[1] = (EEliteType)p_bs.ReadInt32();
        return args;
    }
    private static void CEliteDescription_RPC_ElitificateView_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
    }
    private static object CEliteDescription_RPC_ElitificateView_ReturnDeserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object result = null;
        return result;
    }
    /// <summary>
    /// Two GameObjects through p_stack, written in the same order the reader below takes them.
    /// </summary>
    private static void CEliteDescription_SetParent_Serialization(object[] p_obj, CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[0], p_stack);
        CStaticSerializer.SerializeGameObject((UnityEngine.GameObject)p_obj[1], p_stack);
    }
    /// <summary>
    /// Fills args[0] and then args[1] from p_stack, mirroring the writer's call order.
    /// </summary>
    private static object[] CEliteDescription_SetParent_Deserialization(CCriticalBitStream p_bs, System.Collections.Generic.Stack<UnityEngine.NetworkViewID> p_stack) {
        object[] args = new object[2];
        args[0] = CStaticSerializer.DeserializeGameObject(p_stack);
        args[1] = CStaticSerializer.DeserializeGameObject(p_stack);
        return args;
    }
}
