/*
 * Holds the commands an object runs. m_command is the primary one, reported by GetCommand and
 * IsInitialized, and m_commandList holds all of them. Awake builds the list from the CBaseCmdUnity
 * components on m_commandInfo, using the environment actor from CGameDirector as source when none
 * is assigned. The SetCommand overloads replace the list and the Add methods append to it.
 * SetCommandSource and SetCommandOrigin push one value into every held command.
 */
using System.Collections.Generic;
using UnityEngine;

public sealed class CCommandHolder : CActorComponent
{
    public GameObject m_commandInfo;
    public CActor m_commandSource;

    private CBaseCmd m_command;
    private List<CBaseCmd> m_commandList = new List<CBaseCmd>();

    void Awake()
    {
        if (!m_commandSource)
        {
            m_commandSource = CGameDirector.GetInstance().GetEnviromentActor();
        }
        if (m_commandInfo != null)
        {
            CBaseCmdUnity[] cmds = m_commandInfo.GetComponents<CBaseCmdUnity>();
            for (int i = 0; i < cmds.Length; i++)
            {
                AddCommand(cmds[i].GetCommand(m_commandSource));
            }
        }
    }

    public void SetCommand(CBaseCmd c)
    {
        // A null command is ignored and leaves the current list untouched. The list is cleared
        // before the source call, so that call touches only the new command.
        if (c == null) return;
        m_command = c;
        m_commandList.Clear();
        SetCommandSource(c.Source);
        m_commandList.Add(m_command);
    }

    public void SetCommand(GameObject commandObject)
    {
        // Builds one command per CBaseCmdUnity using the current m_commandSource, and m_command
        // ends up as the last one built. With no components, the list is empty while m_command
        // keeps its old value.
        CBaseCmdUnity[] commands = commandObject.GetComponents<CBaseCmdUnity>();
        m_commandList.Clear();
        foreach (CBaseCmdUnity u in commands)
        {
            m_command = u.GetCommand(m_commandSource);
            m_commandList.Add(m_command);
        }
    }
    public void SetCommand(CActor actor, GameObject commandObject)
    {
        CBaseCmdUnity[] commands = commandObject.GetComponents<CBaseCmdUnity>();
        m_commandList.Clear();
        m_commandSource = actor;
        foreach (CBaseCmdUnity u in commands)
        {
            m_command = u.GetCommand(actor);
            m_commandList.Add(m_command);
        }
    }

    public void SetCommand(CActor actor, CBaseCmd command)
    {
        m_command = command;
        m_command.Source = actor;
        m_commandSource = actor;
        m_commandList.Clear();
        m_commandList.Add(m_command);
    }

    public void AddCommand(CBaseCmd command)
    {
        if (command != null)
        {
            // The first command added becomes the primary one, but every add overwrites
            // m_commandSource with that command's Source.
            if (m_command == null)
            {
                m_command = command;
            }
            m_commandSource = command.Source;
            m_commandList.Add(command);
        }
    }

    public void SetCommands(List<CBaseCmd> list)
    {
        m_command = null;
        m_commandList.Clear();
        AddCommands(list);
    }

    public void AddCommands(List<CBaseCmd> list)
    {
        // An empty list changes nothing, so SetCommands with an empty list leaves IsInitialized
        // false.
        if (list.Count <= 0) return;
        if (m_command == null)
        {
            m_command = list[0];
        }
        m_commandSource = list[0].Source;
        for (int i = 0; i < list.Count; i++)
        {
            m_commandList.Add(list[i]);
        }
    }

    public CBaseCmd GetCommand()
    {
        return m_command;
    }

    public List<CBaseCmd> GetCommandList()
    {
        return m_commandList;
    }

    public void SetCommandSource(CActor source)
    {
        m_commandSource = source;
        if (m_command != null)
        {
            m_command.Source = source;
        }
        for (int i = 0; i < m_commandList.Count; i++)
        {
            m_commandList[i].Source = source;
        }
    }

    /// <summary>
    /// Needs a primary command, because m_command is written without a null check.
    /// </summary>
    public void SetCommandOrigin(Vector3 origin)
    {
        m_command.Origin = origin;
        for (int i = 0; i < m_commandList.Count; i++)
        {
            m_commandList[i].Origin = origin;
        }
    }

    public bool IsInitialized()
    {
        return m_command != null;
    }
}
