/*
 * Sends the hero to the server as a critical RPC, and RPCEnchant registers the callback there.
 */
using UnityEngine;

public class CEnchantWeaponHealing : CWeaponEnchantmentDefinition
{
	public int m_healValue = 12;

	override public void Enchant(CHeroActor actor)
	{
        CNetwork.Call("RPCEnchant", this, RPCMode.Server, actor);
	}

    [CriticalRPC]
    protected void RPCEnchant(CHeroActor actor)
    {
        // The event is global, so only criticals whose source is this hero heal. Every player gets
        // m_healValue, with the environment actor as the heal source.
        CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.PLAYER_CRITICAL,
            (EInteractiveGameEvent id, CActor source, CActor target, object[] data) =>
            {
                if (source == actor)
                {
                    CGameplayUtilities.ExecuteOnEveryPlayer(new CHealCmd(CGameDirector.GetInstance().GetEnviromentActor(), m_healValue), true);
                }
            }
        );
    }
}
