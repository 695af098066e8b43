// Stand-in for the Unity engine's BitStream (UnityEngine): only the members the game calls.
// Values are written into an in-memory buffer and read back in the same order; isWriting says which way Serialize goes.
using System;
using System.IO;

namespace UnityEngine
{
    public class BitStream
    {
        private readonly MemoryStream m_buffer;
        private readonly BinaryWriter m_writer;
        private readonly BinaryReader m_reader;

        // Stand-in only (Unity makes these itself): a new stream for writing.
        public BitStream()
        {
            m_buffer = new MemoryStream();
            m_writer = new BinaryWriter(m_buffer);
        }

        private BitStream(byte[] p_bytes)
        {
            m_buffer = new MemoryStream(p_bytes, false);
            m_reader = new BinaryReader(m_buffer);
        }

        // Stand-in only: a reading stream over what this stream has written so far.
        public BitStream AsReading()
        {
            return new BitStream(m_buffer.ToArray());
        }

        public bool isWriting { get { return m_writer != null; } }
        public bool isReading { get { return m_reader != null; } }

        public void Serialize(ref bool value)
        {
            if (isWriting) m_writer.Write(value); else value = m_reader.ReadBoolean();
        }

        public void Serialize(ref char value)
        {
            if (isWriting) m_writer.Write((ushort)value); else value = (char)m_reader.ReadUInt16();
        }

        public void Serialize(ref short value)
        {
            if (isWriting) m_writer.Write(value); else value = m_reader.ReadInt16();
        }

        public void Serialize(ref int value)
        {
            if (isWriting) m_writer.Write(value); else value = m_reader.ReadInt32();
        }

        public void Serialize(ref float value)
        {
            if (isWriting) m_writer.Write(value); else value = m_reader.ReadSingle();
        }

        public void Serialize(ref Vector3 value)
        {
            Serialize(ref value.x); Serialize(ref value.y); Serialize(ref value.z);
        }
    }
}
