/*
 * Holds an inferno zone's damage type and fills its two command holders from it: heal commands go
 * to the aid holder, and damage and status commands go to the hit holder. SetDamageType must run
 * before the holders are used, because the type is read while the lists are built. The actor
 * itself returns STOP for every command it is asked to execute.
 */
using UnityEngine;
using System.Collections.Generic;

public class CInfernoActor : CActor
{
    public CCommandHolder m_hitCommandHolder;
    public CCommandHolder m_aidCommandHolder;

    private EDamageType m_damageType;
    
    /// <summary>
    /// Stores the type first, because both list builders below read m_damageType.
    /// </summary>
    public void SetDamageType(CActor source, EDamageType type)
    {
        m_damageType = type;
        m_aidCommandHolder.AddCommands(GetAidInfernoCommands(source));
        m_hitCommandHolder.AddCommands(GetHitInfernoCommands(source));
    }
    public EDamageType DamagetType { get { return m_damageType; } }
    public override EExecuteReturn FilterExecute(CBaseCmd command)
    {
        return EExecuteReturn.STOP;
    }
    /// <summary>
    /// Only HOLY yields an aid command, a heal of 30 from the source. Every other type returns an
    /// empty list.
    /// </summary>
    public List<CBaseCmd> GetAidInfernoCommands(CActor source)
    {
        List<CBaseCmd> cmdList = new List<CBaseCmd>();
        if (m_damageType == EDamageType.HOLY)
        {
            cmdList.Add(new CHealCmd(source, 30));
        } 
        return cmdList;
    }

    /// <summary>
    /// Each type maps to a fixed set of commands. FIRE, for example, gives a burn of 10 and 2
    /// followed by a damage of 20. Types with no branch, such as NORMAL, return an empty list.
    /// </summary>
    public List<CBaseCmd> GetHitInfernoCommands(CActor source)
    {
        List<CBaseCmd> cmdList = new List<CBaseCmd>();
        if (m_damageType == EDamageType.FIRE)
        {
            cmdList.Add(new CBurnDamageCmd(source, 10, 2));
			cmdList.Add(new CDamageCmd(source, 20, new CHitInflictInfo(0,0,0,1),m_damageType));
        }
        else if (m_damageType == EDamageType.ICE)
        {
            cmdList.Add(new CStunCmd(source, false, 4.5f, false, EDamageType.ICE));
        }
        else if (m_damageType == EDamageType.BLADES)
        {
			cmdList.Add(new CDamageCmd(source,20,new CHitInflictInfo(0,0,0,1),m_damageType));
        }
        else if (m_damageType == EDamageType.CURSE)
        {
            cmdList.Add(new CCurseStatusCmd(source, 3.0f, 0.3f));
			cmdList.Add(new CDamageCmd(source,10,new CHitInflictInfo(1,0,0,0),m_damageType));
        }
        else if (m_damageType == EDamageType.LIGHTNING)
        {
			cmdList.Add(new CStunCmd(source, false, 2.0f, false, m_damageType));
			cmdList.Add(new CDamageCmd(source,20,new CHitInflictInfo(0,1,0,0),m_damageType));
        }
        else if (m_damageType == EDamageType.HOLY)
        {
			cmdList.Add(new CStunCmd(source, false, 2.0f, false, EDamageType.HOLY));
			cmdList.Add(new CDamageCmd(source,20,new CHitInflictInfo(0,1,0,0),EDamageType.HOLY));
        }
        return cmdList;
    }
}
