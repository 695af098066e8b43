/*
 * Data holder describing how an effect is attached: parenting style, pivot name, effect path,
 * offset, rotation, rotation style and one optional axis lock. The float-array properties expose
 * the offset and rotation as three-element arrays.
 */
using UnityEngine;

public class CFxLink {
	#region Variable
	private EFxPareintingStyle 	m_paretingStyle;
	private string m_pivot = string.Empty;
	private string m_fxPath = string.Empty;
	private Vector3 m_offset;
	/// <summary>
	/// Stored as a quaternion; the Rotation property converts to and from Euler angles.
	/// </summary>
	private Quaternion m_rotation = Quaternion.identity;
	
	private EFxRotationStyle m_rotationStyle;
	
	#endregion
	#region Functions	
	public CFxLink(){
	}
	public void SetOffset(Vector3 v){
		m_offset = v;
	}
	
	public void SetRotation(Quaternion r){
		m_rotation = r;
	}
	
	public Vector3 GetOffset(){
		return m_offset;
	}
	
	public Quaternion GetRotation(){
		return m_rotation;
	}
	

	#endregion
	
	#region ShowProperties

	public EFxPareintingStyle ParetingStyle{
		get{
			return m_paretingStyle;
		}
		set{
			m_paretingStyle = value;
		}
		
	}
	public string Pivot{
		get{
			return m_pivot;
		}
		set{
			m_pivot = value;
		}
	}
	
	public string FxPath{
		get{
			return m_fxPath;
		}
		set{
			m_fxPath = value;
		}	
	}
	
	public EFxRotationStyle RotationStyle{
		get{
			return m_rotationStyle;
		}
		set{
			m_rotationStyle = value;
		}
	}
	
	/// <summary>
	/// Returns a new array on each read, so editing it does not change the offset. Setting reads
	/// elements 0 to 2 as x, y and z, and an array shorter than three throws.
	/// </summary>
	public float[] Offset{
		get{
			float[] v = new float[3];
			v[0] = m_offset.x;
			v[1] = m_offset.y;
			v[2] = m_offset.z;
			return v;
		}
		set{
			m_offset = new Vector3(value[0], value[1], value[2]);
		}
	}
	
	/// <summary>
	/// Read back as Unity eulerAngles, which lie in 0 to 360, so setting -90 on an axis reads back
	/// as 270.
	/// </summary>
	public float[] Rotation{
		get{
			Vector3 euler = m_rotation.eulerAngles;
			float[] v = new float[3];
			v[0] = euler.x;
			v[1] = euler.y;
			v[2] = euler.z;
			return v;
		}
		set{
			Vector3 v = new Vector3(value[0], value[1], value[2]);
			m_rotation = Quaternion.Euler(v);
		}
	}
	
	/// <summary>
	/// Index 0, 1 and 2 are X, Y and Z; the setters below keep at most one of them true.
	/// </summary>
	private bool[] m_locks = new bool[3];
	
	public bool LockX{
		get{
			return m_locks[0];
		}
		set{
			m_locks[0] = value;
			// Setting LockX true clears Y and Z; setting it false clears only X, leaving all three
			// false.
			if (value){
				m_locks[1] = m_locks[2] = false;
			}
		}
	}
	
	public bool LockY{
		get{
			return m_locks[1];
		}
		set{
			m_locks[1] = value;
			if (value){
				m_locks[0] = m_locks[2] = false;
			}
		}
	}
	
	public bool LockZ{
		get{
			return m_locks[2];
		}
		set{
			m_locks[2] = value;
			if (value){
				m_locks[0] = m_locks[1] = false;
			}
		}
	}
	
	#endregion
}
