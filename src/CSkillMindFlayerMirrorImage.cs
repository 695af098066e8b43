/*
 * Scatters the mind flayer and m_numberOfCopies decoys over spots at m_centerDistance from the
 * world origin along the X and Z axes. The real actor is moved to one spot chosen at random, and
 * networked copies are spawned at the others with their shield skill disabled.
 */
using UnityEngine;

public class CSkillMindFlayerMirrorImage : CClockedBrainTool
{
	public GameObject m_copyPrefab = null;
	
	public float m_centerDistance = 30.0f;
	public int m_numberOfCopies = 3;

	protected override void OnBegin()
	{
		base.OnBegin();
		CGameEventEngine.StaticTriggerEvent(EGameEvent.MINI_BOSS_ULTRA_DEPLOY);
	}

	protected override void OnDeploy()
	{
		base.OnDeploy();

		// Each entry is the chance that the real actor takes slot i. With 3 copies the array is
		// 0.5, 0.75, 1, 1, so the actor always moves by the third slot at the latest.
		float[] probArray = new float[m_numberOfCopies+1];
		for(int i = probArray.Length-1; i >= 0; --i)
		{
			probArray[i] = 1-Mathf.Max(0,((float)(probArray.Length-2-i))/(float)(m_numberOfCopies+1));
		}

		bool spawned = false;
		int actualCount = 0;

		// The starting side is random; slots then cycle through +Z, -Z, +X and -X, repeating when
		// there are more than three copies.
		int positionIndex = UnityEngine.Random.Range(0,4);
		while(actualCount < m_numberOfCopies+1)
		{
			Vector3 moveVector = Vector3.zero;

			if(positionIndex%4 == 0){
				moveVector+=Vector3.forward*m_centerDistance;
			}
			if(positionIndex%4 == 1){
				moveVector-=Vector3.forward*m_centerDistance;
			}
			if(positionIndex%4 == 2){
				moveVector+=Vector3.right*m_centerDistance;
			}
			if(positionIndex%4 == 3){
				moveVector-=Vector3.right*m_centerDistance;
			}
			
			RaycastHit hit;
			Physics.Raycast(transform.position,(moveVector-transform.position).normalized,out hit,
			                m_centerDistance,
			                CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue());
			
			// A non-zero hit point means a wall was hit, and the spot is moved to 5 units before
			// it.
			if(hit.point != Vector3.zero)
			{
				moveVector = hit.point - (moveVector-transform.position).normalized*5;
			}

			// Once the actor has moved, every remaining slot becomes a copy.
			if(!spawned && UnityEngine.Random.value <= probArray[actualCount])
			{
				transform.position = moveVector;
				spawned = true;
			}
			else
			{
				GameObject copy = (GameObject)CNetwork.Instantiate(m_copyPrefab, 
				                                                   CUnityUtils.ProjectOnFloor(moveVector), Quaternion.identity);
				
				copy.GetComponent<CSkillMindFlayerShield>().m_cooldown = 9999; //never up
				copy.GetComponent<CSkillMindFlayerShield>().m_shield.TogglePower(false);
				
			}

			++actualCount;
			positionIndex = (positionIndex+1)%4;
		}
	}
}
