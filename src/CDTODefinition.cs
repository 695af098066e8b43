/// <summary>
/// Pairs a short index with one serialization and one deserialization delegate; the constructor
/// sets all three public fields, which stay writable afterwards.
/// </summary>
public class CDTODefinition
{
    public short m_index;
    public DTOSerializationFunction m_serialization;
    public DTODeserializationFunction m_deserialization;

    public CDTODefinition(short p_index, DTOSerializationFunction p_serialization, DTODeserializationFunction p_deserialization)
    {
        m_index = p_index;
        m_deserialization = p_deserialization;
        m_serialization = p_serialization;
    }
}
