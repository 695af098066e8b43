/*
 * Sends the hero to the server as a critical RPC, and RPCEnchant registers a global enemy hit
 * listener there that heals this hero for part of the damage it deals.
 */
using UnityEngine;

public class CEnchantWeaponVampire : CWeaponEnchantmentDefinition
{
	public float m_lifeStealRate = 0.4f;

	override public void Enchant(CHeroActor actor)
	{
        CNetwork.Call("RPCEnchant", this, RPCMode.Server, actor);
	}

    [CriticalRPC]
    protected void RPCEnchant(CHeroActor actor)
    {
        CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.ENEMY_HIT_TAKEN,
            delegate(EInteractiveGameEvent id, CActor source, CActor target, object[] data)
            {
                if (source != null && source == actor)
                {
                    // The code expects the event's first data entry to be the damage command.
                    CDamageCmd cmd = (CDamageCmd)data[0];
                    // The heal is cast to int, which truncates: rate 0.4 on 37 damage gives 14.8,
                    // so the heal is 14.
                    int healValue = (int)(m_lifeStealRate * cmd.m_damage);
                    source.ExternalExecute(new CHealCmd(CGameDirector.GetInstance().GetEnviromentActor(), healValue));
                }
            }
        );
    }
}
