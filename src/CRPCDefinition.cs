/*
 * Groups a short index and a reflected MethodInfo with delegates for serializing and deserializing
 * both the call and its return value.
 */
using System.Reflection;

public class CRPCDefinition
{
    public short m_index;
    public MethodInfo m_methodInfo;
    public RPCSerializationFunction m_serialization;
    public RPCDeserializationFunction m_deserialization;
    public RPCReturnSerializationFunction m_retSerialization;
    public RPCReturnDeserializationFunction m_retDeserialization;

    /// <summary>
    /// Parameters share the field names, so each assignment needs "this." to reach the field
    /// instead of assigning the parameter to itself.
    /// </summary>
    public CRPCDefinition(short m_index, MethodInfo m_methodInfo, RPCSerializationFunction m_serialization, RPCDeserializationFunction m_deserialization, RPCReturnSerializationFunction m_retSerialization, RPCReturnDeserializationFunction m_retDeserialization)
    {
        this.m_index = m_index;
        this.m_methodInfo = m_methodInfo;
        this.m_serialization = m_serialization;
        this.m_deserialization = m_deserialization;
        this.m_retSerialization = m_retSerialization;
        this.m_retDeserialization = m_retDeserialization;
    }
}
