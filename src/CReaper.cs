/*
 * On the owning instance, destroys this object over the network 0.05 s after its life reaches
 * zero.
 */
using UnityEngine;

public class CReaper : CActorComponent 
{	
	private void Awake () 
	{
        if (CNetwork.IsMine(this))
        {
            EventEngine.RegisterCallback(EEvents.ON_ZERO_LIFE, Die);
		}
	}

    public void Die(EEvents id, object data)
    {
        CallAsync(0.05f, () =>
        {
            CNetwork.Destroy(gameObject);
        });
    }
	
}
