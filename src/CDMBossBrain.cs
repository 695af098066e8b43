using UnityEngine;
using Pathfinding;
using Behave.Runtime;
using Semaphored;

// cérebro vazio... mas term o bixo bossZ
public class CDMBossBrain : CBaseBrain  {
}
