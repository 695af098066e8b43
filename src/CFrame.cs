/*
 * Serializable rectangle with an origin point and four integer margins. The anchor constructors
 * turn an anchor value into an origin given as fractions of the rectangle's width and height.
 */
using UnityEngine;

[System.Serializable]
public class CFrame 
{
	public Rect m_area;
	public Vector2 m_origin;
	public int m_left;
	public int m_right;
	public int m_up;
	public int m_bottom;
	public System.Text.StringBuilder m_sb = new System.Text.StringBuilder();

	public CFrame (Rect frame, Vector2 origin)
		:this(frame, origin, 0, 0, 0, 0)
	{
	}
	
	public CFrame (Rect frame, EAnchor anchor)
		:this(frame, anchor, 0, 0, 0, 0)
	{
	}
	
	public CFrame (Rect frame, EAnchor anchor, int left, int right, int up, int bottom)
		:this(frame, new Vector2(getXByAnchor(anchor)*frame.width,getYByAnchor(anchor)*frame.height), left, right, up, bottom)
	{
	}
	public CFrame (Rect frame, Vector2 origin, int left, int right, int up, int bottom)
	{
		m_area = frame;
		m_origin = origin;
		m_left = left;
		m_right = right;
		m_up = up;
		m_bottom = bottom;
	}
	public static float getXByAnchor(EAnchor anchor)
	{
		// The anchor's integer value packs x as value/32 and y as value%32, in steps of 0.05: a
		// value of 330 gives x = 10*0.05 = 0.5 and y = 10*0.05 = 0.5.
		return (float) ((int) anchor / 32)*0.05f;
	}
	public static float getYByAnchor(EAnchor anchor)
	{
		return (float) ((int) anchor % 32)*0.05f;
	}
	
	public override string ToString()
	{
		// The builder is reused for each call, so it is cleared first to keep earlier output out
		// of the result.
		m_sb.Remove(0, m_sb.Length);
		m_sb.Append("CFrame - ");
		m_sb.Append(m_area.ToString());
		m_sb.Append(" ");
		m_sb.Append(m_origin.ToString());
		m_sb.Append(" (");
		m_sb.Append(m_left.ToString());
		m_sb.Append(",");
		m_sb.Append(m_right.ToString());
		m_sb.Append(",");
		m_sb.Append(m_up.ToString());
		m_sb.Append(",");
		m_sb.Append(m_bottom.ToString());
		m_sb.Append(")");
		return m_sb.ToString();
	}
}
