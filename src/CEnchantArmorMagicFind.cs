/*
 * Sends m_magicFind to the server as a critical RPC, and ChangeMagicFind applies it there to the
 * drop system's magic find.
 */
using UnityEngine;

public class CEnchantArmorMagicFind : CArmorEnchantmentDefinition
{
	public float m_magicFind = 0;

	override public void Enchant(CHeroActor actor)
	{
		CNetwork.Call("ChangeMagicFind", this, RPCMode.Server, m_magicFind);
	} 

	[CriticalRPC]
	void ChangeMagicFind(float magicFind)
	{
		CDMMain.GetDMModule<CDMDropSystem>().AffectMagicFind(magicFind);
	}
}
