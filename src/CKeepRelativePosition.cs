/*
 * Each frame moves this object to keep a fixed offset from another object, optionally also turning
 * it around that object along one locked axis.
 */
using UnityEngine;

/// <summary>
/// 相対位置を保つ
/// </summary>
public class CKeepRelativePosition : CCriticalComponent
{
	/// <summary>
	/// 対象
	/// </summary>
	private GameObject m_relative;
	/// <summary>
	/// 差分
	/// </summary>
	private Vector3 m_diff;
	/// <summary>
	/// ロックかどうか
	/// </summary>
	private bool[] m_locks = new bool[3];
	
	/// <summary>
	/// 相対物とその距離を指定
	/// </summary>
	/// <param name="relative"></param>
	/// <param name="offset"></param>
	public void Init(GameObject relative, Vector3 offset)
	{
		m_relative = relative;
		m_diff = offset;
	}

	/// <summary>
	/// 回転も追唱出来るもの
	/// </summary>
	/// <param name="relative"></param>
	/// <param name="offset"></param>
	/// <param name="lockx"></param>
	/// <param name="locky"></param>
	/// <param name="lockz"></param>
	public void Init(GameObject relative, Vector3 offset, bool lockx, bool locky, bool lockz)
	{
		m_relative = relative;
		m_diff = offset;
		m_locks[0] = lockx;
		m_locks[1] = locky;
		m_locks[2] = lockz;
	}

	/// <summary>
	/// 毎フレーム位置更新
	/// </summary>
	private void Update()
	{
		if(m_relative != null)
		{
			//ロックがかかってたら回転を追唱する
			if(m_locks[0])
			{
				// Only the first lock in x, y, z order is used: the object goes to m_diff in the
				// target's local space, then rotates about the target's position by the signed
				// difference of the two Euler angles on that axis, e.g. 350 and 10 degrees give
				// 20.
				float angle = Mathf.DeltaAngle(transform.eulerAngles.x, m_relative.transform.rotation.eulerAngles.x);
				Vector3 pos = m_relative.transform.TransformPoint(m_diff);
				transform.position = pos;
				transform.RotateAround(m_relative.transform.position, transform.right, angle);
			}
			else if(m_locks[1])
			{
				float angle = Mathf.DeltaAngle(transform.eulerAngles.y, m_relative.transform.rotation.eulerAngles.y);
				Vector3 pos = m_relative.transform.TransformPoint(m_diff);
				transform.position = pos;
				transform.RotateAround(m_relative.transform.position, transform.up, angle);
			}
			else if(m_locks[2])
			{
				float angle = Mathf.DeltaAngle(transform.eulerAngles.z, m_relative.transform.rotation.eulerAngles.z);
				Vector3 pos = m_relative.transform.TransformPoint(m_diff);
				transform.position = pos;
				transform.RotateAround(m_relative.transform.position, transform.forward, angle);
			}
			else
			{
				// Without locks the offset is in world space: target at (0,0,5) and m_diff (1,0,0)
				// give (1,0,5), whatever the target's rotation.
				transform.position = m_relative.transform.position + m_diff;
			}
		}
	}
}
