using UnityEngine;

/// <summary>
/// パーティクル組み合わせリソースの実体
/// </summary>
public class CFxPackInstance : MonoBehaviour
{
}
