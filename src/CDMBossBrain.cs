using UnityEngine;
using Pathfinding;

// cérebro vazio... mas term o bixo bossZ
public class CDMBossBrain : CBaseBrain  {
}
