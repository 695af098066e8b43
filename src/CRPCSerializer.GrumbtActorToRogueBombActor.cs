/*
 * Converts the arguments and results of networked actor calls to and from a CCriticalBitStream,
 * with one group of methods for each actor and call. For each call, the _Serialization method
 * writes the entries of an object[] argument list in index order, and the matching
 * _Deserialization reads them back in that same order into a new object[], so the two must change
 * together. The _ReturnSerialization and _ReturnDeserialization pair does the same for the call's
 * single result, or writes and reads nothing when there is no result. Commands, actors and game
 * objects go through CStaticSerializer, which also receives the Stack<NetworkViewID> that is
 * passed to every method.
 */
using System.Collections.Generic;
using UnityEngine;
using Ionic.Zlib;
using Ionic.Zip;
using System.Xml.Serialization;



public static partial class CRPCSerializer
{

   /// <summary>
   /// Reads one bool and returns it boxed as the ExternalExecute result. The ExternalExecute return
   /// writers below emit exactly one bool with WriteBool, so this read consumes the same number of
   /// bits that such a writer produces and leaves the stream at the next value.
   /// </summary>
   private static object CGrumbtActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = p_bs.ReadBool();
      return returnValue;

   }
   /// <summary>
   /// Writes the scale factor as one 32-bit float with nothing before or after it. The unboxing
   /// cast requires p_obj[0] to be a boxed float. A boxed double or int throws
   /// InvalidCastException, and null throws NullReferenceException, so callers must pass 2f rather
   /// than 2.
   /// </summary>
   private static void CGrumbtActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteSingle((float)p_obj[0]);
   }
   /// <summary>
   /// Reads that one float back into a one-element array, the same shape the writer received. For
   /// example, a written 1.5f comes back as object[]{1.5f}.
   /// </summary>
   private static object[] CGrumbtActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{p_bs.ReadSingle()};
   }
   /// <summary>
   /// Empty because the call has no result. Nothing is written, and the reader below reads nothing,
   /// so both sides stay at the same stream position.
   /// </summary>
   private static void CGrumbtActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   /// <summary>
   /// Returns null without reading from p_bs. This matches the empty return writer above, so no
   /// bits are consumed for a call with no result.
   /// </summary>
   private static object CGrumbtActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = null;
      return returnValue;

   }

   /// <summary>
   /// Writes the command argument through the shared DTO serializer. The inner cast to CBaseCmd
   /// makes an argument of the wrong type fail here with InvalidCastException before anything is
   /// written. A null passes both casts and reaches SerializeCBaseDTO as null.
   /// </summary>
   private static void CHotPotatoBombActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
   }
   /// <summary>
   /// Casting through object forces a runtime check that the DTO read back is a CBaseCmd. If the
   /// stream held some other CBaseDTO type, this throws InvalidCastException instead of handing a
   /// wrong object to the call.
   /// </summary>
   private static object[] CHotPotatoBombActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{(CBaseCmd)(object)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)};
   }
   /// <summary>
   /// Unboxes the call's result as bool. A null or non-bool result throws before any bit is
   /// written, so a failed call leaves the stream untouched.
   /// </summary>
   private static void CHotPotatoBombActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteBool((bool)p_obj);
   }
   private static object CHotPotatoBombActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = p_bs.ReadBool();
      return returnValue;

   }
   /// <summary>
   /// Uses the same one-float layout as every RPCMultiplyScale writer in this class, so the bits
   /// are identical whichever actor type sends them.
   /// </summary>
   private static void CHotPotatoBombActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteSingle((float)p_obj[0]);
   }
   private static object[] CHotPotatoBombActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{p_bs.ReadSingle()};
   }
   /// <summary>
   /// No result for this call, so nothing is written.
   /// </summary>
   private static void CHotPotatoBombActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   /// <summary>
   /// Reads nothing and yields null, matching the empty writer just above.
   /// </summary>
   private static object CHotPotatoBombActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = null;
      return returnValue;

   }

   /// <summary>
   /// Same command layout as the other ExternalExecute writers: a single CBaseDTO written by
   /// CStaticSerializer, which also gets p_stack.
   /// </summary>
   private static void CIceCubeActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
   }
   /// <summary>
   /// Returns a one-element array holding the command, with the same CBaseCmd runtime check as the
   /// other ExternalExecute readers.
   /// </summary>
   private static object[] CIceCubeActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{(CBaseCmd)(object)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)};
   }
   /// <summary>
   /// Writes exactly one bool, which the reader below consumes with ReadBool.
   /// </summary>
   private static void CIceCubeActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteBool((bool)p_obj);
   }
   private static object CIceCubeActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = p_bs.ReadBool();
      return returnValue;

   }
   /// <summary>
   /// One float, unboxed from p_obj[0]; a boxed double here throws InvalidCastException.
   /// </summary>
   private static void CIceCubeActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteSingle((float)p_obj[0]);
   }
   private static object[] CIceCubeActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{p_bs.ReadSingle()};
   }
   /// <summary>
   /// Empty: the scale call on this actor returns nothing.
   /// </summary>
   private static void CIceCubeActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   private static object CIceCubeActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = null;
      return returnValue;

   }

   /// <summary>
   /// Writes the command for this actor's ExternalExecute. Any argument list entries past index 0
   /// are ignored.
   /// </summary>
   private static void CIcewallActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
   }
   /// <summary>
   /// Only one DTO is read, so the resulting array always has exactly one entry.
   /// </summary>
   private static object[] CIcewallActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{(CBaseCmd)(object)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)};
   }
   /// <summary>
   /// The bool result is the only value written for the return.
   /// </summary>
   private static void CIcewallActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteBool((bool)p_obj);
   }
   private static object CIcewallActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = p_bs.ReadBool();
      return returnValue;

   }
   /// <summary>
   /// Scale factor, one float; entries after p_obj[0] are ignored.
   /// </summary>
   private static void CIcewallActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteSingle((float)p_obj[0]);
   }
   private static object[] CIcewallActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{p_bs.ReadSingle()};
   }
   /// <summary>
   /// Writes nothing because there is no result.
   /// </summary>
   private static void CIcewallActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   private static object CIcewallActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = null;
      return returnValue;

   }

   /// <summary>
   /// The command is written through SerializeCBaseDTO. Both p_bs and p_stack are passed, so that
   /// serializer may use either one.
   /// </summary>
   private static void CInteractiveActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
   }
   /// <summary>
   /// The same DTO reader paired with the writer above, followed by the CBaseCmd check.
   /// </summary>
   private static object[] CInteractiveActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{(CBaseCmd)(object)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)};
   }
   /// <summary>
   /// Unboxes and writes the bool result; null throws NullReferenceException.
   /// </summary>
   private static void CInteractiveActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteBool((bool)p_obj);
   }
   private static object CInteractiveActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = p_bs.ReadBool();
      return returnValue;

   }
   /// <summary>
   /// One float for the scale factor.
   /// </summary>
   private static void CInteractiveActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteSingle((float)p_obj[0]);
   }
   private static object[] CInteractiveActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{p_bs.ReadSingle()};
   }
   /// <summary>
   /// Empty because the call returns nothing.
   /// </summary>
   private static void CInteractiveActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   private static object CInteractiveActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = null;
      return returnValue;

   }

   /// <summary>
   /// The call takes no arguments, so nothing is written and p_obj is not read; an empty or null
   /// array both work.
   /// </summary>
   private static void CLifeChestActor_RPCDeactivateChest_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   /// <summary>
   /// Returns an empty array rather than null, so the result is still an argument list that simply
   /// has zero entries.
   /// </summary>
   private static object[] CLifeChestActor_RPCDeactivateChest_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{};
   }
   /// <summary>
   /// Deactivation has no result, so nothing goes on the stream.
   /// </summary>
   private static void CLifeChestActor_RPCDeactivateChest_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   private static object CLifeChestActor_RPCDeactivateChest_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = null;
      return returnValue;

   }
   /// <summary>
   /// Writes the rotation as a Vector3 through CStaticSerializer, which receives only the bit
   /// stream here and not p_stack. The entry must be a boxed Vector3; any other type throws on the
   /// cast.
   /// </summary>
   private static void CLifeChestActor_RPCSetRotation_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      CStaticSerializer.SerializeVector3((Vector3)p_obj[0], p_bs);
   }
   /// <summary>
   /// Reads one Vector3 back into a one-element array, in the same position the writer used.
   /// </summary>
   private static object[] CLifeChestActor_RPCSetRotation_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{CStaticSerializer.DeserializeVector3(p_bs)};
   }
   private static void CLifeChestActor_RPCSetRotation_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   /// <summary>
   /// Null result, with no bits read.
   /// </summary>
   private static object CLifeChestActor_RPCSetRotation_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = null;
      return returnValue;

   }

   /// <summary>
   /// Command argument for this actor, in the shared DTO layout.
   /// </summary>
   private static void CLifeChestActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
   }
   /// <summary>
   /// One CBaseCmd read back, checked at run time through the object cast.
   /// </summary>
   private static object[] CLifeChestActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{(CBaseCmd)(object)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)};
   }
   /// <summary>
   /// Writes the call's bool result.
   /// </summary>
   private static void CLifeChestActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteBool((bool)p_obj);
   }
   private static object CLifeChestActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = p_bs.ReadBool();
      return returnValue;

   }
   /// <summary>
   /// Scale factor, written as one float.
   /// </summary>
   private static void CLifeChestActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteSingle((float)p_obj[0]);
   }
   private static object[] CLifeChestActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{p_bs.ReadSingle()};
   }
   /// <summary>
   /// Empty: no result to send.
   /// </summary>
   private static void CLifeChestActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   private static object CLifeChestActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = null;
      return returnValue;

   }

   /// <summary>
   /// Writes the command through the shared DTO serializer. A non-CBaseCmd entry throws on the
   /// inner cast.
   /// </summary>
   private static void CLoyaltyAreaActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
   }
   /// <summary>
   /// Reads the command back and checks its type before it is put into the array.
   /// </summary>
   private static object[] CLoyaltyAreaActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{(CBaseCmd)(object)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)};
   }
   /// <summary>
   /// One bool for the result.
   /// </summary>
   private static void CLoyaltyAreaActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteBool((bool)p_obj);
   }
   private static object CLoyaltyAreaActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = p_bs.ReadBool();
      return returnValue;

   }
   /// <summary>
   /// One float, unboxed from the first argument.
   /// </summary>
   private static void CLoyaltyAreaActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteSingle((float)p_obj[0]);
   }
   private static object[] CLoyaltyAreaActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{p_bs.ReadSingle()};
   }
   /// <summary>
   /// Empty because the call returns nothing.
   /// </summary>
   private static void CLoyaltyAreaActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   private static object CLoyaltyAreaActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = null;
      return returnValue;

   }

   /// <summary>
   /// Command argument written in the same DTO layout used by every ExternalExecute writer in this
   /// class.
   /// </summary>
   private static void CManaBallActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
   }
   /// <summary>
   /// The command comes back as the only array entry.
   /// </summary>
   private static object[] CManaBallActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{(CBaseCmd)(object)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)};
   }
   /// <summary>
   /// Unboxes the bool result and writes it; no other bits follow.
   /// </summary>
   private static void CManaBallActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteBool((bool)p_obj);
   }
   private static object CManaBallActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = p_bs.ReadBool();
      return returnValue;

   }
   /// <summary>
   /// Scale factor as one float.
   /// </summary>
   private static void CManaBallActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteSingle((float)p_obj[0]);
   }
   private static object[] CManaBallActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{p_bs.ReadSingle()};
   }
   /// <summary>
   /// No result, so nothing is written.
   /// </summary>
   private static void CManaBallActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   private static object CManaBallActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = null;
      return returnValue;

   }

   /// <summary>
   /// Writes this actor's command argument through the shared DTO serializer.
   /// </summary>
   private static void CManaBaneEggActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
   }
   /// <summary>
   /// Reads the DTO and casts it to CBaseCmd through object, throwing if it is some other type.
   /// </summary>
   private static object[] CManaBaneEggActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{(CBaseCmd)(object)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)};
   }
   /// <summary>
   /// One bool for the result.
   /// </summary>
   private static void CManaBaneEggActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteBool((bool)p_obj);
   }
   private static object CManaBaneEggActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = p_bs.ReadBool();
      return returnValue;

   }
   /// <summary>
   /// One float, which must be a boxed float.
   /// </summary>
   private static void CManaBaneEggActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteSingle((float)p_obj[0]);
   }
   private static object[] CManaBaneEggActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{p_bs.ReadSingle()};
   }
   /// <summary>
   /// Empty: the scale call has no result.
   /// </summary>
   private static void CManaBaneEggActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   private static object CManaBaneEggActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = null;
      return returnValue;

   }

   /// <summary>
   /// Writes the power flag as one bool; p_obj[0] must be a boxed bool.
   /// </summary>
   private static void CMindFlayerDeflectiveShieldActor_RPCTogglePower_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteBool((bool)p_obj[0]);
   }
   /// <summary>
   /// Reads the flag back into a one-element array, e.g. a written true comes back as
   /// object[]{true}.
   /// </summary>
   private static object[] CMindFlayerDeflectiveShieldActor_RPCTogglePower_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{p_bs.ReadBool()};
   }
   /// <summary>
   /// Toggling has no result, so nothing is written.
   /// </summary>
   private static void CMindFlayerDeflectiveShieldActor_RPCTogglePower_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   private static object CMindFlayerDeflectiveShieldActor_RPCTogglePower_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = null;
      return returnValue;

   }
   /// <summary>
   /// The GameObject is passed only to p_stack and never to p_bs, so the bit stream carries just
   /// the float written next. The reader therefore takes the object from the stack and the float
   /// from the stream, and the two channels must be handed over together.
   /// </summary>
   private static void CMindFlayerDeflectiveShieldActor_RPCFixStraightLineMovement_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      CStaticSerializer.SerializeGameObject((GameObject)p_obj[0], p_stack);
      p_bs.WriteSingle((float)p_obj[1]);
   }
   /// <summary>
   /// C# evaluates array initializer elements left to right. The GameObject is therefore taken from
   /// the stack before the float is read, which gives {GameObject, float} in the writer's index
   /// order.
   /// </summary>
   private static object[] CMindFlayerDeflectiveShieldActor_RPCFixStraightLineMovement_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{CStaticSerializer.DeserializeGameObject(p_stack), p_bs.ReadSingle()};
   }
   /// <summary>
   /// No result for this call, so nothing is written.
   /// </summary>
   private static void CMindFlayerDeflectiveShieldActor_RPCFixStraightLineMovement_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   /// <summary>
   /// Returns null and leaves both the stream and the stack untouched.
   /// </summary>
   private static object CMindFlayerDeflectiveShieldActor_RPCFixStraightLineMovement_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = null;
      return returnValue;

   }

   /// <summary>
   /// Command argument in the shared DTO layout.
   /// </summary>
   private static void CMindFlayerDeflectiveShieldActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
   }
   /// <summary>
   /// One CBaseCmd back, with a runtime type check.
   /// </summary>
   private static object[] CMindFlayerDeflectiveShieldActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{(CBaseCmd)(object)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)};
   }
   /// <summary>
   /// Writes the bool result.
   /// </summary>
   private static void CMindFlayerDeflectiveShieldActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteBool((bool)p_obj);
   }
   private static object CMindFlayerDeflectiveShieldActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = p_bs.ReadBool();
      return returnValue;

   }
   /// <summary>
   /// Scale factor, one float.
   /// </summary>
   private static void CMindFlayerDeflectiveShieldActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteSingle((float)p_obj[0]);
   }
   private static object[] CMindFlayerDeflectiveShieldActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{p_bs.ReadSingle()};
   }
   /// <summary>
   /// Empty because there is no result.
   /// </summary>
   private static void CMindFlayerDeflectiveShieldActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   private static object CMindFlayerDeflectiveShieldActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = null;
      return returnValue;

   }

   /// <summary>
   /// Writes the actor through the CCriticalComponent serializer. The cast to CActor checks the
   /// entry's type before it is upcast, so a component that is not a CActor fails here.
   /// </summary>
   private static void CRideActor_SitActorRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CActor)p_obj[0], p_bs, p_stack);
   }
   /// <summary>
   /// The component read back is cast to CActor through object, so one of any other type throws
   /// InvalidCastException instead of reaching the call.
   /// </summary>
   private static object[] CRideActor_SitActorRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{(CActor)(object)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack)};
   }
   private static void CRideActor_SitActorRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   /// <summary>
   /// Returns null, since seating an actor has no result.
   /// </summary>
   private static object CRideActor_SitActorRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = null;
      return returnValue;

   }
   /// <summary>
   /// Writes three values in a fixed order: the actor, then p_obj[1] and p_obj[2] as Vector3s. The
   /// two vectors have the same type, so swapping these lines would not fail. It would silently
   /// swap their values on the reading side.
   /// </summary>
   private static void CRideActor_UnsitActorRPC_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      CStaticSerializer.SerializeCCriticalComponent((CCriticalComponent)(CActor)p_obj[0], p_bs, p_stack);
      CStaticSerializer.SerializeVector3((Vector3)p_obj[1], p_bs);
      CStaticSerializer.SerializeVector3((Vector3)p_obj[2], p_bs);
   }
   /// <summary>
   /// Left-to-right evaluation of the initializer reads the actor first and then the two vectors.
   /// The first vector read lands in index 1 and the second in index 2, matching the writer.
   /// </summary>
   private static object[] CRideActor_UnsitActorRPC_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{(CActor)(object)CStaticSerializer.DeserializeCCriticalComponent(p_bs, p_stack), CStaticSerializer.DeserializeVector3(p_bs), CStaticSerializer.DeserializeVector3(p_bs)};
   }
   /// <summary>
   /// Nothing is written because the call has no result.
   /// </summary>
   private static void CRideActor_UnsitActorRPC_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   private static object CRideActor_UnsitActorRPC_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = null;
      return returnValue;

   }
   /// <summary>
   /// Writes the command for this actor's ExternalExecute through the shared DTO serializer.
   /// </summary>
   private static void CRideActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
   }
   /// <summary>
   /// Reads the DTO back and checks that it is a CBaseCmd.
   /// </summary>
   private static object[] CRideActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{(CBaseCmd)(object)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)};
   }
   /// <summary>
   /// One bool for the result.
   /// </summary>
   private static void CRideActor_ExternalExecute_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteBool((bool)p_obj);
   }
   private static object CRideActor_ExternalExecute_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = p_bs.ReadBool();
      return returnValue;

   }
   /// <summary>
   /// Scale factor, one float.
   /// </summary>
   private static void CRideActor_RPCMultiplyScale_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      p_bs.WriteSingle((float)p_obj[0]);
   }
   private static object[] CRideActor_RPCMultiplyScale_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{p_bs.ReadSingle()};
   }
   /// <summary>
   /// Empty: no result.
   /// </summary>
   private static void CRideActor_RPCMultiplyScale_ReturnSerialization(object p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {

   }
   private static object CRideActor_RPCMultiplyScale_ReturnDeserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      object returnValue = null;
      return returnValue;

   }

   /// <summary>
   /// Writes the command argument in the same DTO layout as every other ExternalExecute writer
   /// here, so one CBaseCmd and the shared stack are all it needs.
   /// </summary>
   private static void CRogueBombActor_ExternalExecute_Serialization(object[] p_obj, CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      CStaticSerializer.SerializeCBaseDTO((CBaseDTO)(CBaseCmd)p_obj[0], p_bs, p_stack);
   }
   /// <summary>
   /// Reads one DTO and returns it as a one-element array after the CBaseCmd runtime check. A
   /// mismatched type throws InvalidCastException.
   /// </summary>
   private static object[] CRogueBombActor_ExternalExecute_Deserialization(CCriticalBitStream p_bs, Stack<NetworkViewID> p_stack)
   {
      return new object[]{(CBaseCmd)(object)CStaticSerializer.DeserializeCBaseDTO(p_bs, p_stack)};
   }
}
