/*
 * Packs positions and rotations into few bytes at 0.01 resolution and reads them back from a Unity
 * BitStream. Each Deserialize method must read in exactly the order its Serialize partner wrote,
 * since nothing on the stream marks field boundaries.
 */
using UnityEngine;

public class CLossyStaticSerializer
{
    public static void SerializeVector3_7bytes(Vector3 p_out, BitStream bs)
    {
        // 65536 = 2^16 = 0x010000
        int p1 = Mathf.FloorToInt(Mathf.Abs(p_out.x) * 100f);
        int p2 = Mathf.FloorToInt(Mathf.Abs(p_out.y) * 100f);
        int p3 = Mathf.FloorToInt(Mathf.Abs(p_out.z) * 100f);

        // Each magnitude is in hundredths, floored, and uses 17 bits. The low 16 bits go out as
        // two bytes. In byte7, bit 16 and the sign sit side by side for each axis (bits 0/1 x, 2/3
        // y, 4/5 z). Example: x = -700.5 gives p1 = 70050 = 0x111A2, written as 0xA2 then 0x11,
        // with byte7 bits 0 and 1 set.
        char byte7 = (char)0;
        byte7 |= (char)(Sign(p_out.x) << 1);
        byte7 |= (char)(Sign(p_out.y) << 3);
        byte7 |= (char)(Sign(p_out.z) << 5);

        byte7 |= (char)((p1 & 0x010000) >> 16);
        byte7 |= (char)((p2 & 0x010000) >> 14);
        byte7 |= (char)((p3 & 0x010000) >> 12);

        SerializeUShort(p1, bs);
        SerializeUShort(p2, bs);
        SerializeUShort(p3, bs);
        bs.Serialize(ref byte7);
    }

    public static Vector3 DeserializeVector3_7bytes(BitStream bs)
    {
        int p1, p2, p3;
        char byte7 = (char)0;

        p1 = DeserializeUShort(bs);
        p2 = DeserializeUShort(bs);
        p3 = DeserializeUShort(bs);
        bs.Serialize(ref byte7);

        // Bit 16 is restored before the sign, so 0x11A2 | 0x10000 = 70050, negated and divided by
        // 100, is -700.5; magnitudes round-trip only below 1310.72.
        p1 |= (byte7 & 0x01) << 16;
        p2 |= (byte7 & 0x04) << 14;
        p3 |= (byte7 & 0x10) << 12;

        if ((byte7 & 0x02) != 0)
            p1 *= -1;

        if ((byte7 & 0x08) != 0)
            p2 *= -1;

        if ((byte7 & 0x20) != 0)
            p3 *= -1;

        return new Vector3(p1 / 100f, p2 / 100f, p3 / 100f);
    }

    public static void SerializeQuaternion_6bytes(Quaternion rotation, BitStream stream)
    {
		// The Euler angles are sent instead of the quaternion, as three 2-byte angles.
		Vector3 euler = rotation.eulerAngles;
		
		SerializeAngle_2bytes(euler.x, stream);
		SerializeAngle_2bytes(euler.y, stream);
		SerializeAngle_2bytes(euler.z, stream);
    }

    public static Quaternion DeserializeQuaternion_6bytes(BitStream stream)
    {
		Vector3 euler = Vector3.zero;
		
		euler.x = DeserializeAngle_2bytes(stream);
		euler.y = DeserializeAngle_2bytes(stream);
		euler.z = DeserializeAngle_2bytes(stream);
		
        return Quaternion.Euler(euler);
    }
	
	public static float DeserializeAngle_2bytes(BitStream bs)
	{
        short val = 0;
        bs.Serialize(ref val);
        return ShortToAngle(val);
	}
		
	public static void SerializeAngle_2bytes(float p_angle, BitStream bs)
	{
		short val = AngleToShort(p_angle);
		bs.Serialize(ref val);
	}
	
    private static short AngleToShort(float p_angle)
    {
        // Shifting the 0..360 eulerAngles range down by 180 makes the hundredths fit a short: 90°
        // becomes -9000, and ShortToAngle adds 180 back.
        return (short)Mathf.FloorToInt((p_angle - 180f) * 100f); // -180 * 100 ... +180 * 100 = -18000 to +18000
    }
    private static float ShortToAngle(short p_short)
    {
        return (p_short / 100f) + 180f;
    }

    // ######## AUX ########
    private static void SerializeUShort(int p_out, BitStream bs)
    {
        // The low byte goes first; DeserializeUShort reads in the same order.
        char ch = (char)(p_out & 0x00FF);
        bs.Serialize(ref ch);
        ch = (char)((p_out & 0xFF00) >> 8);
        bs.Serialize(ref ch);
    }

    private static int DeserializeUShort(BitStream bs)
    {
        int p;
        char ch = (char)0;

        bs.Serialize(ref ch);
        p = ch;
        bs.Serialize(ref ch);
        p |= ch << 8;

        return p;
    }

    private static int Sign(float p_in)
    {
        // Only negative values give 1, so -0 counts as positive.
        return p_in >= 0f ? 0 : 1;
    }
}
