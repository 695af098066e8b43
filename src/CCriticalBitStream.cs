/*
 * Serializes values into a MemoryStream or reads them back. The stream is in write mode from the
 * empty constructor, which starts with 384 bytes of capacity, or in read mode from a byte array or
 * a read-mode Unity BitStream. A writer calls the Write methods and then Flush. Flush either
 * returns the bytes or sends them into a write-mode BitStream as a length followed by one char per
 * byte, which is what the BitStream constructor reads back. No type tags are stored, so reads must
 * mirror the write order and types exactly. Shorts and chars are little-endian by construction,
 * while Int32 and Single follow BitConverter's machine byte order.
 */
using System.IO;

using UnityEngine;

public class CCriticalBitStream
{
	protected MemoryStream	m_stream;
	protected bool			m_isReading;
	
	public CCriticalBitStream()
	{
		m_isReading = false;
		m_stream = new MemoryStream( 384 );		
	}
	
	public CCriticalBitStream( byte[] p_buffer )
	{
		m_isReading = true;
		// The last argument makes the buffer publicly visible, which ReadInt32 and ReadSingle need
		// for GetBuffer.
		m_stream = new MemoryStream( p_buffer, 0, p_buffer.Length, true, true );
	}
	
	public CCriticalBitStream( BitStream bs )
	{
		if( bs.isReading == false )
		{
			throw new UnityException( "CriticalBitStream can only be instantiated with a read-mode Bitstream." );
		}
		
		// A CriticalBitStream will always be a character array (bytes are stored at unicode char size).
		int lenght = 0;
		char temp = (char)0;
		byte[] buffer;
		
		bs.Serialize( ref lenght );
		// A negative count would make the array allocation fail, so it is rejected with a clearer
		// message.
		if( lenght < 0 )
		{
			throw new UnityException( "CriticalBitStream received an invalid length." );
		}
		buffer = new byte[ lenght ];
		for( int i = 0; i < lenght; i++ )
		{
			bs.Serialize( ref temp );
			// Flush writes each byte as a char in the range 0 to 255, so this cast gets the byte
			// back.
			buffer[i] = (byte)temp;	
		}
		
		m_isReading = true;
		m_stream = new MemoryStream( buffer, 0, buffer.Length, true, true );
	}
	
	public virtual byte[] Flush()
	{ 
		// Closing ends further writes, but ToArray still returns the contents of a closed
		// MemoryStream.
		m_stream.Close();
		return m_stream.ToArray();
	}
	
	public virtual void Flush( BitStream bs )
	{ 
		if( bs.isWriting == false )
		{
			throw new UnityException( "CriticalBitStream can only flush to a write-mode Bitstream." );
		}
		// A CriticalBitStream will always be a character array (bytes are stored at unicode char size).
		int lenght = 0;
		char temp;
		byte[] buffer = Flush();
		lenght = buffer.Length;
		bs.Serialize( ref lenght );
		for( int i = 0; i < lenght; i++ )
		{
			temp = (char)buffer[i];
			bs.Serialize( ref temp );
		}
	}
	
	public bool isReading
	{
		get{ return m_isReading; }
	}
	
	public bool isWriting
	{
		get{ return m_isReading == false; }
	}
	
	public bool ReadBool()
	{
		// Only a byte equal to 1 reads as true. Any other value, including -1 at the end of the
		// stream, gives false.
		return ( m_stream.ReadByte() == 1 ) ? true : false;
	}
	
	public void WriteBool( bool p_value )
	{
		m_stream.WriteByte( p_value ? (byte)1 : (byte)0 );
	}
	
	public byte ReadByte()
	{
		// At the end of the stream ReadByte returns -1, which this cast turns into 255.
		return (byte)m_stream.ReadByte();
	}
	
	public void WriteByte( byte p_value )
	{
		m_stream.WriteByte( p_value );
	}
	
	public char ReadChar()
	{
		return (char)ReadShort();
	}
	
	public void WriteChar( char p_value )
	{
		WriteShort( (short)p_value );
	}
	
	public short ReadShort()
	{
		// C# evaluates the operands left to right, so the first byte is the low one. Example:
		// bytes 0x34 then 0x12 give 0x1234.
		return (short)( m_stream.ReadByte()|m_stream.ReadByte()<<8 );
	}
	
	public void WriteShort( short p_value )
	{
		m_stream.WriteByte( (byte)(p_value&0xff) );
		m_stream.WriteByte( (byte)((p_value>>8)&0xff) );
	}
	
	public void WriteInt32( int p_value )
	{
		byte[] buffer = System.BitConverter.GetBytes( p_value );
		m_stream.Write( buffer, 0, 4 );
	}
	
	public int ReadInt32()
	{
		// Reads straight from the underlying buffer at Position, then moves Position by hand.
		// BitConverter throws if fewer than four bytes of the buffer remain.
		int temp = System.BitConverter.ToInt32( m_stream.GetBuffer (), (int)m_stream.Position );
		m_stream.Position += 4;
		return temp;
	}
	
	public void WriteSingle( float p_value )
	{
		byte[] buffer = System.BitConverter.GetBytes( p_value );
		m_stream.Write( buffer, 0, 4 );
	}
	
	public float ReadSingle()
	{
		float temp = System.BitConverter.ToSingle( m_stream.GetBuffer (), (int)m_stream.Position );
		m_stream.Position += 4;
		return temp;
	}

}
