/*
 * A chest that, once opened, waits the deploy delay and then drops a random number of tickets.
 */
using UnityEngine;

public class CLifeChestActor : CChestActor
{
	public float[] m_chanceToDrop;

	public override void Open()
	{
		if(!m_opened)
		{
			TriggerEvent(EEvents.OPEN_CHEST);
			m_opened = true;
			CallAsync(m_openDeployFrame, () => {
				float rand = Random.value;
				float acc = 0;
				// The roll is cumulative. With chances 0.5, 0.3, 0.2 and a roll of 0.6, the sum
				// first exceeds the roll at index 1, so one ticket drops. A roll below 0.5 drops
				// none.
				for(int i = 0; i < m_chanceToDrop.Length; i++)
				{
					acc += m_chanceToDrop[i];
					if(rand < acc)
					{
						GameObject ticketPref = CDMMain.GetDMModule<CDMDropSystem>().GetDropPrefab(EDropType.TICKET);
						for(int j = 0; j < i; j++)
						{
							CNetwork.Instantiate(ticketPref, CUnityUtils.ProjectOnFloor(transform.position+transform.forward*3+Random.onUnitSphere*3), Quaternion.identity);
						}
						break;
					}
				}
			});
		}
	}
}
