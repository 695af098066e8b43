// Stand-in for the Unity engine's LayerMask (UnityEngine): only the members the game calls.
using System;

namespace UnityEngine
{
    public struct LayerMask
    {
        // The 32 layer slots by name. 0-7 are Unity's builtin layers; 8-31 are the project's own
        // user layers, which Unity reads from the project's settings (not part of this tree): the
        // names the game asks for are given slots here so each resolves to its own layer.
        static readonly string[] s_layerNames = new string[32]
        {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "", "", "",
            "Floor", "Player", "Enemy", "IdleEnemy", "EnemyProjectile", "OtherPlayerTargets", "BlockingObstacle", "DoorObstacles",
            "Drops", "AnimatedMeshs", "3D GUI", "", "", "", "", "",
            "", "", "", "", "", "", "", ""
        };

        int m_Mask;

        public int value { get { return m_Mask; } set { m_Mask = value; } }

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }

        public static implicit operator LayerMask(int intVal)
        {
            LayerMask mask;
            mask.m_Mask = intVal;
            return mask;
        }

        // The layer index of the named layer, or -1 when no layer has that name.
        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName))
            {
                return -1;
            }
            return Array.IndexOf(s_layerNames, layerName);
        }
    }
}
