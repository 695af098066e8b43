/*
 * Carries remote method calls between peers over Unity's legacy NetworkView RPC system by packing
 * each call into a byte payload plus a list of NetworkViewIDs. The sending methods (Call,
 * CallToOwner, RSVP and the delegate variants) either run the target method directly, when offline
 * or addressed to this peer, or build a payload tagged with a MessageType and pass it to one of
 * the Send overloads. Send delivers the payload as an RPCReceiver_N call, where N is the number of
 * view IDs that travel with it. On arrival, _RPCReceiver reads the type byte, rebuilds the target
 * and arguments, and invokes the method through reflection. RSVP requests are answered with a
 * SUCCESSFUL_RETURN or FAILED_RETURN message keyed by a one-byte ticket, which resolves the
 * caller's future. The static m_nvidStack is shared scratch space that each serializer clears, so
 * a payload must be sent before the next one is built.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class CNetwork : CCriticalComponent
{
    /// <summary>
    /// The first byte of every payload; _RPCReceiver uses it to pick how to read the rest of the
    /// stream.
    /// </summary>
    enum MessageType : byte
    {
        RPC = 1,
        DELEGATE = 2,
        STANDALONE_DELEGATE = 3,
        RSVP = 4,
        SUCCESSFUL_RETURN = 5,
        FAILED_RETURN = 6
    }

    /// <summary>
    /// Group numbers are assigned to NetworkView.group before sending; GROUP_INSTANTIATE is the
    /// group used for Network.Instantiate below.
    /// </summary>
    public const int GROUP_GAMEPLAY = 0;
    public const int GROUP_BACKEND = 1;
    public const int GROUP_INSTANTIATE = 5;

    /// <summary>
    /// The slot tables hold K_MAX_CONNECTIONS + 1 entries: slot 0 is the server and slots 1 to 16
    /// are handed to clients by FindFreeId.
    /// </summary>
    public const int K_MAX_CONNECTIONS = 16;

    const string m_networkSurrogate = "_NetworkControllerSurrogate";

    /// <summary>
    /// Shared by every serializer. Each one clears it, pushes the target's view ID, and lets the
    /// generated serializers push any further IDs. Send then turns the stack into RPC arguments, so
    /// building a second payload before sending the first would overwrite the first payload's IDs.
    /// </summary>
    public static Stack<NetworkViewID> m_nvidStack = new Stack<NetworkViewID>();

    public bool m_debug = false;
    public static CNetwork m_singleton;
    /// <summary>
    /// Slot index to player mapping, kept the same on every peer by the SetNetworkPlayerSlot and
    /// ClearNetworkPlayerSlot RPCs, so a single byte can name a caller inside an RSVP payload.
    /// </summary>
    public static NetworkPlayer[] m_idToNetworkPlayer;
    /// <summary>
    /// True means the slot is free. Slots are only marked free here; the stale player entry stays
    /// in m_idToNetworkPlayer.
    /// </summary>
    public static bool[] m_freeId;

    /// <summary>
    /// Records, per ticket, the definition of the RSVP this peer sent, so the reply's return value
    /// can be read with that definition's m_retDeserialization. A reused ticket byte replaces the
    /// older entry.
    /// </summary>
    public static Dictionary<byte, CRPCDefinition> m_rpcDefMap = new Dictionary<byte, CRPCDefinition>();
    /// <summary>
    /// RSVPs currently being served on this peer, innermost on top. An entry is pushed before the
    /// handler runs and popped afterwards unless GetPendingRSVP has already taken it.
    /// </summary>
    static Stack<CBasePendingRSVP> m_pendingRsvps = new Stack<CBasePendingRSVP>();


    public static NetworkPlayer ServerPlayer
    {
        get
        {
            // Offline, the local player stands in as the server.
            if (!IsConnected())
                return Network.player;

            // Slot 0 is set to the server by OnServerInitialized on the host and by
            // OnConnectedToServer on clients.
            return m_idToNetworkPlayer[0];
        }
    }

    /// <summary>
    /// The first instance becomes the singleton and allocates the slot tables. Later instances
    /// leave the singleton in place.
    /// </summary>
    public void Awake()
    {
        if (m_singleton == null)
        {
            m_singleton = this;
            m_idToNetworkPlayer = new NetworkPlayer[K_MAX_CONNECTIONS+1];
            m_freeId = new bool[K_MAX_CONNECTIONS+1];

            // Deletes a report file in the working directory, but only when the singleton is first
            // set.
            System.IO.File.Delete("./Relatorio.txt");
        }

        // This runs for every instance, not only the singleton. On each back-end level load,
        // buffered RPCs sent through this instance's view are dropped so they are not replayed.
        BackEndEvents.OnBackEndLevelLoaded.Register(
            (lvl) =>
            {
                Network.RemoveRPCs(networkView.viewID);
            }
        );
    }

    public static void Call__ServerUseOnly(string p_func, CCriticalComponent p_targetComponent, NetworkPlayer p_player, params object[] p_parms)
    {
        // Reuses the target view's current group, so the message goes out in the same group as the
        // target.
        Call_WithGroup(p_func, p_targetComponent, p_player, p_targetComponent.networkView.group, p_parms);
    }

	/// <summary>
	/// A null target is logged and ignored. A call addressed to this peer, or made while offline,
	/// runs synchronously through LocalCall and is never serialized.
	/// </summary>
	private static void Call_WithGroup(string p_func, CCriticalComponent p_targetComponent, NetworkPlayer p_player, int p_group, params object[] p_parms)
    {
        if(p_targetComponent == null)
        {
            Debug.LogError("Attempt to call a RPC on a null target.");
            return;
        }
        if (m_singleton != null && m_singleton.m_debug)
            Debug.Log("RPC " + p_func + " no componente " + p_targetComponent.GetType().Name + " enviado para " + p_player);

        if(p_player == Network.player || !IsConnected())
        {
            LocalCall(p_func, p_targetComponent, p_parms);
            return;
        }

        byte[] l_serializedPayload;
        string fullFuncName = BuildFuncFullName(p_func, p_targetComponent.GetType());

        // The function name is qualified with the runtime type of the target, so the RPC must be
        // baked for that concrete type.
        l_serializedPayload = SerializeRPCParameters(fullFuncName, p_targetComponent, MessageType.RPC, p_parms);

        Send(p_targetComponent.networkView, p_player, l_serializedPayload, m_nvidStack, p_group);
    }

    /// <summary>
    /// Sends a delegate to one player. On the receiving side, only anonymous methods are invoked.
    /// </summary>
    public static void Call__ServerUseOnly(NetworkPlayer p_player, CCriticalComponent p_targetComponent, int p_group, DNetworkedDelegate p_delegate)
    {
        byte[] l_serializedPayload;
        // Every C# delegate derives from MulticastDelegate, so this cast gives access to Target
        // and Method for serialization.
        MulticastDelegate l_multicastDelegate = p_delegate as MulticastDelegate;

        if (m_singleton != null && m_singleton.m_debug)
            Debug.Log("Delegate enviado para " + p_player);

        // Addressed to this peer or offline, the delegate simply runs here.
        if (p_player == Network.player || !IsConnected())
        {
            p_delegate();
            return;
        }

        l_serializedPayload = SerializeDelegateParameters(l_multicastDelegate);

        Send(p_targetComponent.networkView, p_player, l_serializedPayload, m_nvidStack, p_group);
    }

    /// <summary>
    /// Routes a call to whichever peer owns the target's NetworkView, which the sender may not know
    /// itself.
    /// </summary>
    public static void CallToOwner(string p_func, CCriticalComponent p_targetComponent, params object[] p_parms)
    {
        if(p_targetComponent == null)
        {
            Debug.LogError("Attempt to call a RPC on a null target.");
            return;
        }
        if (m_singleton != null && m_singleton.m_debug)
            Debug.Log("RPC " + p_func + " no componente " + p_targetComponent.GetType().Name + " enviado para o owner");

        byte[] l_serializedPayload; 
        string fullFuncName;

        // When this peer owns the view, or when offline, the call runs locally right away.
        NetworkPlayer owner = p_targetComponent.networkView.owner;
        if (owner == Network.player || !IsConnected())
        {
            LocalCall(p_func, p_targetComponent, p_parms);
            return;
        }

        fullFuncName = BuildFuncFullName(p_func, p_targetComponent.GetType());
        l_serializedPayload = SerializeRPCParameters(fullFuncName, p_targetComponent, MessageType.RPC, p_parms);
        
        // This Send overload goes through the server, whose RPCReceiver_ToOwner_N handler looks up
        // the view's owner and forwards the payload to it.
        Send(p_targetComponent.networkView, l_serializedPayload, m_nvidStack);
    }

    public static void Call_WithGroup(RPCMode p_mode, CCriticalComponent p_targetComponent, int p_group, DNetworkedDelegate p_delegate)
    {
        byte[] l_serializedPayload;
        MulticastDelegate l_multicastDelegate = p_delegate as MulticastDelegate;

        if (m_singleton != null && m_singleton.m_debug)
            Debug.Log("Delegate por modo " + p_mode + " enviado");

        // Runs locally only when this peer is the server and the mode is Server, or when offline.
        // Any other mode is handed to Unity's RPC delivery.
        if ((IsServer() && p_mode == RPCMode.Server) || !IsConnected())
        {
            p_delegate();
            return;
        }

        l_serializedPayload = SerializeDelegateParameters(l_multicastDelegate);

        Send(p_targetComponent.networkView, p_mode, l_serializedPayload, m_nvidStack, p_group);
    }

    /// <summary>
    /// Called from inside a method that is serving an RSVP, to defer its answer. It pops that
    /// RSVP's entry and sets Used, so _RPCReceiver neither answers nor pops it again. Stack.Pop
    /// throws InvalidOperationException when no RSVP is being served.
    /// </summary>
    public static CPendingRSVP<T> GetPendingRSVP<T>()
    {
        CBasePendingRSVP l_rsvp =  m_pendingRsvps.Pop();
        if (isDebugging())
            Debug.Log("Ticket " + l_rsvp.m_ticket + " is pending");
        l_rsvp.Used = true;
        return new CPendingRSVP<T>(l_rsvp);
    }

    public static CTypedFuture<T> RSVP<T>(string p_func, CCriticalComponent p_targetComponent, NetworkPlayer p_player, params object[] p_parms)
    {
        return RSVP_WithGroup<T>(p_func, p_targetComponent, p_player, p_targetComponent.networkView.group, p_parms);
    }

    /// <summary>
    /// The promise from CAsyncController supplies the byte ticket, and the returned future
    /// completes when __TriggerNetwork receives the reply carrying that ticket. The request always
    /// goes through the singleton's view, because the receiving handlers are on CNetwork. There is
    /// no offline shortcut here: Send then calls the receiver locally, so even local calls take the
    /// full serialize and deserialize path.
    /// </summary>
    public static CTypedFuture<T> RSVP_WithGroup<T>(string p_func, CCriticalComponent p_targetComponent, NetworkPlayer p_player, int p_group, params object[] p_parms)
    {
        byte[] l_serializedPayload;
        string fullFuncName;
        CAsyncController l_ctrl = CAsyncController.GetInstance();
        IPromise l_promise = l_ctrl.StartAsync();

        if (m_singleton != null && m_singleton.m_debug)
            Debug.Log("RPC com retorno " + p_func + " no componente " + p_targetComponent.GetType().Name + " enviado para " + p_player);

        byte l_currentTicket = l_promise.GetTicket(); //Pega o ticket atual dessa promisse

        fullFuncName = BuildFuncFullName(p_func, p_targetComponent.GetType());
        // The group is narrowed to a byte and the reply is sent on the group read back from it, so
        // only groups 0 to 255 come back unchanged; for example, 300 would come back as 44.
        l_serializedPayload = SerializeRSVPParameters(fullFuncName, p_targetComponent, l_currentTicket, (byte)p_group, p_parms);

        //Ponto de referencia 1
        Send(m_singleton.networkView, p_player, l_serializedPayload, m_nvidStack, p_group);

        return new CTypedFuture<T>(l_promise.GetFuture());
    }

    public static void Call(string p_func, CCriticalComponent p_targetComponent, RPCMode p_mode, params object[] p_parms)
    {
        // Uses the target view's current group, as the per-player overload does.
        Call_WithGroup(p_func, p_targetComponent, p_mode, p_targetComponent.networkView.group, p_parms);
    }
    public static void Call_WithGroup(string p_func, CCriticalComponent p_targetComponent, RPCMode p_mode, int p_group, params object[] p_parms)
    {
        if(p_targetComponent == null)
        {
            Debug.LogError("Attempt to call a RPC on a null target.");
            return;
        }
        if (m_singleton != null && m_singleton.m_debug)
            Debug.Log("RPC " + p_func + " no componente " + p_targetComponent.GetType().Name + " enviado para " + p_mode);

        if(!IsConnected())
        {
            // Offline, only modes that would include this peer (Server, All, AllBuffered) run the
            // method locally; Others and OthersBuffered do nothing.
            if(p_mode == RPCMode.Server || p_mode == RPCMode.All || p_mode == RPCMode.AllBuffered)
                LocalCall(p_func, p_targetComponent, p_parms);
            return;
        }

        // The server calling itself in Server mode skips the network.
        if (p_mode == RPCMode.Server && IsServer())
        {
            LocalCall(p_func, p_targetComponent, p_parms);
            return;
        }

        byte[] l_serializedPayload;
        string fullFuncName;

        fullFuncName = BuildFuncFullName(p_func, p_targetComponent.GetType());
        l_serializedPayload = SerializeRPCParameters(fullFuncName, p_targetComponent, MessageType.RPC, p_parms);

        // Broadcasts through the target's own view, so Unity's buffering and group rules apply to
        // that view.
        Send(p_targetComponent.networkView, p_mode, l_serializedPayload, m_nvidStack, p_group);
    }

    /// <summary>
    /// Payload layout: type byte, component index (short), RPC index (short), then the arguments.
    /// The target's view ID is pushed first onto m_nvidStack, so the receiver pops it before any
    /// argument IDs.
    /// </summary>
    private static byte[] SerializeRPCParameters(string p_funcFullName, CCriticalComponent p_targetComponent, MessageType p_mtype, object[] p_parms)
    {
        // The key is the "<TypeName>_<method>" string from BuildFuncFullName.
        CRPCDefinition rpcDef = (CRPCDefinition)CRPCSerializer.m_RPCNameToDef[p_funcFullName];
        if(rpcDef == null)
        {
            Debug.LogError("Attempt to send a non-existant RPC (" + p_funcFullName + ") - did you forget to bake the RPCs?");
            return null;
        }

        CCriticalBitStream bits = new CCriticalBitStream();
        m_nvidStack.Clear();

        bits.WriteByte((byte)p_mtype);

        // The receiver uses this index to pick the component out of
        // CNetworkComponent.AllComponents on the object with the matching view.
        bits.WriteShort((short)p_targetComponent.ComponentIndex);

        bits.WriteShort(rpcDef.m_index);
        m_nvidStack.Push(p_targetComponent.networkView.viewID);

        rpcDef.m_serialization.Invoke(p_parms, bits, m_nvidStack);

        return bits.Flush();
    }

    /// <summary>
    /// Payload layout: type byte, caller slot, ticket, group, component index, RPC index, then the
    /// arguments. The caller slot and group are read back by the receiver to address the reply.
    /// </summary>
    private static byte[] SerializeRSVPParameters(string p_funcFullName, CCriticalComponent p_targetComponent, byte p_ticket, byte p_group, object[] p_parms)
    {
        CRPCDefinition rpcDef = (CRPCDefinition)CRPCSerializer.m_RPCNameToDef[p_funcFullName];
        if (rpcDef == null)
        {
            Debug.LogError("Attempt to send a non-existant RPC (" + p_funcFullName + ") - did you forget to bake the RPCs?");
            return null;
        }

        CCriticalBitStream bits = new CCriticalBitStream();
        m_nvidStack.Clear();

        bits.WriteByte((byte)MessageType.RSVP);

        // If this player is not in the slot table, GetNetworkPlayerIndex returns byte.MaxValue,
        // and GetNetworkPlayer maps that value back to the local player.
        bits.WriteByte(GetNetworkPlayerIndex(Network.player));
        bits.WriteByte(p_ticket);
        bits.WriteByte(p_group);
        
        Debug.Log("RSVP Target component: " + p_targetComponent.GetType().Name);
        foreach(object o in p_parms)
        {
            Debug.Log("RSVP param: " + (o == null ? "null" : o.GetType().Name));
        }
        bits.WriteShort((short)p_targetComponent.ComponentIndex);

        bits.WriteShort(rpcDef.m_index);
        m_nvidStack.Push(p_targetComponent.networkView.viewID);

        rpcDef.m_serialization.Invoke(p_parms, bits, m_nvidStack);

        if(isDebugging())
        {
            Debug.Log("Sent RSVP " + rpcDef.m_index + " to " + p_targetComponent.ComponentIndex
            + ". The definition is " + rpcDef.m_methodInfo.Name + " on class " + rpcDef.m_methodInfo.DeclaringType.Name
            + ". The target is  " + p_targetComponent.gameObject.name + " of type " + p_targetComponent.GetType().Name
            + " at " + Network.time + "");

            Debug.Log("RSVP ticket " + p_ticket);
        }

        // The ticket's entry is added or replaced so that the SUCCESSFUL_RETURN branch can find
        // the matching return deserializer.
        CRPCDefinition oldrpcdef = null;
        if (m_rpcDefMap.TryGetValue(p_ticket, out oldrpcdef))
        {
            m_rpcDefMap[p_ticket] = rpcDef;
        }
        else
        {
            m_rpcDefMap.Add(p_ticket, rpcDef);
        }

        return bits.Flush();
    }

    /// <summary>
    /// A delegate whose target is a CCriticalComponent is sent as a reference: its component index,
    /// its view ID and the method name. Any other target, such as a closure object, is sent by
    /// value: its DTO definition index, the method name, and the object's fields, written by the
    /// baked DTO serializer.
    /// </summary>
    private static byte[] SerializeDelegateParameters(MulticastDelegate p_delegate)
    {
        CCriticalBitStream bits = new CCriticalBitStream();
        m_nvidStack.Clear();

        if (p_delegate.Target is CCriticalComponent)
        {
            CCriticalComponent component = (CCriticalComponent)(p_delegate.Target);

            bits.WriteByte((byte)MessageType.STANDALONE_DELEGATE);
            bits.WriteShort((short)component.ComponentIndex);
            m_nvidStack.Push(component.networkView.viewID);

            CStaticSerializer.SerializeString(p_delegate.Method.Name, bits);
        }
        else
        {
            // The DTO definition is found by the runtime type of the delegate's target, so that
            // type must have been baked.
            CDTODefinition DTODef = CDTOSerializer.GetDefinitionByType(p_delegate.Target.GetType());
            if (DTODef == null)
            {
                Debug.LogError("Attempt to send a non-existant delegate (" + p_delegate.Target.GetType() + ") - did you forget to bake the RPCs?");
                return null;
            }

            bits.WriteByte((byte)MessageType.DELEGATE);
            bits.WriteShort(DTODef.m_index);

            CStaticSerializer.SerializeString(p_delegate.Method.Name, bits);
            DTODef.m_serialization.Invoke(p_delegate.Target, bits, m_nvidStack);
        }

        return bits.Flush();
    }

    /// <summary>
    /// Reply layout: SUCCESSFUL_RETURN, ticket, then the value written by the RPC's return
    /// serializer. It is sent through the singleton's view to the player in the caller's slot, on
    /// the same group as the request.
    /// </summary>
    public static void AnswerRSVP(byte caller, byte p_ticket, int p_group, CRPCDefinition p_rpcDef, object ret)
    {
        CCriticalBitStream bits = new CCriticalBitStream();
        m_nvidStack.Clear();
        if (isDebugging())
            Debug.Log("Answering RSVP to " + GetNetworkPlayer(caller) + " Method " + p_rpcDef.m_methodInfo.Name);

        bits.WriteByte((byte)MessageType.SUCCESSFUL_RETURN);
        bits.WriteByte(p_ticket);

        p_rpcDef.m_retSerialization.Invoke(ret, bits, m_nvidStack);

        //Envia de volta para o caller
        Send(m_singleton.networkView, GetNetworkPlayer(caller), bits.Flush(), m_nvidStack, p_group);
    }
    /// <summary>
    /// Reply layout: FAILED_RETURN, ticket, error text. The caller turns it into a
    /// CGenericAsyncError for that ticket.
    /// </summary>
    private static void AnswerFailedRSVP(byte caller, byte p_ticket, int p_group, string p_errorMessage)
    {
        CCriticalBitStream bits = new CCriticalBitStream();
        m_nvidStack.Clear();
        bits.WriteByte((byte)MessageType.FAILED_RETURN);
        bits.WriteByte(p_ticket);
        CStaticSerializer.SerializeString(p_errorMessage, bits);

        //Envia de volta para o caller
        Send(m_singleton.networkView, GetNetworkPlayer(caller), bits.Flush(), m_nvidStack, p_group);
    }

    /// <summary>
    /// The group is set on the view before the RPC so the message travels in that group; the view
    /// keeps that group afterwards. The receiver name encodes the ID count; for example, a payload
    /// with 2 view IDs makes 3 arguments and targets "RPCReceiver_2".
    /// </summary>
    private static void Send(NetworkView p_source, RPCMode p_mode, byte[] p_payload, Stack<NetworkViewID> p_stack, int p_group)
    {
        object[] outputParms;

        outputParms = BuildOutputParms(p_payload, p_stack);
        
        p_source.group = p_group;
        p_source.RPC("RPCReceiver_" + (outputParms.Length - 1), p_mode, outputParms);
    }

    /// <summary>
    /// Addressed to this peer, or offline, the receiver is called directly on the singleton. The
    /// server sends straight to the target. A client always sends to the server whatever p_target
    /// is, so its messages are handled on the server.
    /// </summary>
    private static void Send(NetworkView p_source, NetworkPlayer p_target, byte[] p_payload, Stack<NetworkViewID> p_stack, int p_group)
    {
        object[] outputParms;

        outputParms = BuildOutputParms(p_payload, p_stack);
        p_source.group = p_group;
        if (p_target == Network.player || !IsConnected())
        {
            LocalCall("RPCReceiver_" + (outputParms.Length - 1), m_singleton, outputParms);
        }
        else if(IsServer())
        {
            if(p_group == 99)
            {
                Debug.Log("Sou o server no send");
            }
            p_source.RPC("RPCReceiver_" + (outputParms.Length - 1), p_target, outputParms);
        }
        else
        {
            if (p_group == 99)
            {
                Debug.Log("O alvo é o server no send");
            }
            p_source.RPC("RPCReceiver_" + (outputParms.Length - 1), RPCMode.Server, outputParms);
        }
    }

    /// <summary>
    /// The target view's ID is put in front of the arguments so the ToOwner handler knows whose
    /// owner to look up. The server runs that handler itself; a client sends it to the server.
    /// </summary>
    private static void Send(NetworkView p_target, byte[] p_payload, Stack<NetworkViewID> p_stack)
    {
        object[] outputParms;

        outputParms = BuildOutputParms(p_payload, p_stack);

        if (IsServer())
            LocalCall("RPCReceiver_ToOwner_" + (outputParms.Length - 1), m_singleton, AddBefore(outputParms, new object[] { p_target.viewID }));
        else
            m_singleton.networkView.RPC("RPCReceiver_ToOwner_" + (outputParms.Length - 1), RPCMode.Server, AddBefore(outputParms, new object[] { p_target.viewID }));
    }

    /// <summary>
    /// Stack.ToArray lists the top first. After pushes of T, then A, then B, the result is
    /// [payload, B, A, T]. BuildStack on the receiver pushes B, A, T in that order, so T, the
    /// target, is popped first there.
    /// </summary>
    private static object[] BuildOutputParms(byte[] p_payload, Stack<NetworkViewID> p_stack)
    {
        NetworkViewID[] nvids = p_stack.ToArray();
        object[] l_parms = new object[nvids.Length + 1];
        l_parms[0] = p_payload;
        Array.Copy(nvids, 0, l_parms, 1, nvids.Length);
        return l_parms;
    }

    /// <summary>
    /// Each branch reads the stream in exactly the order its serializer wrote it. The checks are
    /// separate ifs, but since the type byte matches at most one of them, only that branch runs,
    /// and an unknown type does nothing.
    /// </summary>
    public static void _RPCReceiver(byte[] p_payload, Stack<NetworkViewID> p_stack)
    {
        MessageType l_msgType;
        CCriticalComponent targetComponent;
        CRPCDefinition rpcDef;
        object[] parameters;
        short rpcIndex;
        short targetComponentIndex;
        NetworkViewID targetNvid;
        CCriticalBitStream l_bits = new CCriticalBitStream(p_payload);

        l_msgType = (MessageType)l_bits.ReadByte();

        if (l_msgType == MessageType.RPC){
            targetComponentIndex = l_bits.ReadShort();
            rpcIndex = l_bits.ReadShort();
            // The target's view ID was pushed first by the sender, and the reordering in
            // BuildOutputParms and BuildStack makes it the first one popped here.
            targetNvid = p_stack.Pop();

            if (isDebugging())
                Debug.Log("Received RPC " + rpcIndex + " to " + targetNvid + " component " + targetComponentIndex);

            rpcDef = CRPCSerializer.GetDefinitionByIndex(rpcIndex);

            if (isDebugging())
                Debug.Log("The RPC is " + rpcDef.m_methodInfo.Name + " at " + rpcDef.m_methodInfo.DeclaringType.Name);

            targetComponent = CNetwork.FindComponent(targetNvid, targetComponentIndex);

            if (isDebugging() && targetComponent != null)
                Debug.Log("The target is " + targetComponent.GetType().Name + " at " + targetComponent.gameObject.name);

            // Arguments are read before the target check, so any argument view IDs are taken off
            // p_stack in either case.
            parameters = rpcDef.m_deserialization.Invoke(l_bits, p_stack);
            
            if (targetComponent == null) {
                Debug.Log("Got RPC " + rpcIndex + " to nvid " + targetNvid + " index " + targetComponentIndex
                          + ". The definition is " + rpcDef.m_methodInfo.Name + " on class " + rpcDef.m_methodInfo.DeclaringType.Name + ", but could not find this NVID!");
            } else {
                // The method is looked up by name alone, so that name must resolve to a single
                // method on the target type.
                LocalCall(rpcDef.m_methodInfo.Name, targetComponent, parameters);
            }

        } if (l_msgType == MessageType.DELEGATE){
            short DTOIndex = l_bits.ReadShort();
            string methodName = CStaticSerializer.DeserializeString(l_bits);

            CDTODefinition DTODef = CDTOSerializer.GetDefinitionByIndex(DTOIndex);
            // Rebuilds a new instance of the delegate's target, for example a closure, from the
            // stream, and the method then runs on that copy.
            object instance = DTODef.m_deserialization.Invoke(l_bits, p_stack);
            // Only an anonymous delegate's body, whose name the compiler starts with '<', is called.
            if (!methodName.StartsWith("<", StringComparison.Ordinal))
                throw new UnityException("Got delegate " + methodName + ", which is no anonymous method.");
            LocalCall(methodName, instance);
        } if (l_msgType == MessageType.STANDALONE_DELEGATE){
            // The component, not a copy, is located through its view, and the named method is run
            // on it.
            targetComponentIndex = l_bits.ReadShort();
            targetNvid = p_stack.Pop();
            string methodName = CStaticSerializer.DeserializeString(l_bits);

            if (!methodName.StartsWith("<", StringComparison.Ordinal))
                throw new UnityException("Got delegate " + methodName + ", which is no anonymous method.");
            // LocalCallPrivate walks the base types because GetMethod on a derived type does not
            // return private methods declared in a base class.
            LocalCallPrivate(methodName, FindComponent(targetNvid, targetComponentIndex));

        } if (l_msgType == MessageType.RSVP){
            // Caller slot, ticket and group identify where the answer must go.
            byte rsvpcaller = l_bits.ReadByte();
            byte rsvpticket = l_bits.ReadByte();
            byte rsvpgroup = l_bits.ReadByte();

            targetComponentIndex = l_bits.ReadShort();
            rpcIndex = l_bits.ReadShort();
            targetNvid = p_stack.Pop();

            rpcDef = CRPCSerializer.GetDefinitionByIndex(rpcIndex);
            parameters = rpcDef.m_deserialization.Invoke(l_bits, p_stack);
            targetComponent = CNetwork.FindComponent(targetNvid, targetComponentIndex);
            if (isDebugging())
            {
                Debug.Log("Got RPC " + rpcIndex + " to nvid " + targetNvid + " index " + targetComponentIndex
                       + ". The definition is " + rpcDef.m_methodInfo.Name + " on class " + rpcDef.m_methodInfo.DeclaringType.Name);
                if (targetComponent != null)
                    Debug.Log("The real bastard is " + targetComponent.gameObject.name
                              + ", class " + targetComponent.GetType().Name);
            }
            // A missing target still gets an answer, so the caller's future resolves with an error
            // instead of waiting.
            if (targetComponent == null) {
                string l_errorMessage = "Got RPC " + rpcIndex + " to nvid " + targetNvid + " index " + targetComponentIndex
                       + ". The definition is " + rpcDef.m_methodInfo.Name + " on class " + rpcDef.m_methodInfo.DeclaringType.Name + ", but could not find this NVID!";
                Debug.LogError(l_errorMessage);

                AnswerFailedRSVP(rsvpcaller, rsvpticket, rsvpgroup, l_errorMessage);
            }
            else 
            {
                // It is important to set this before making the RPC, because the RPC might call RSVP() that sets
                // these again. 
                CBasePendingRSVP l_rsvp = new CBasePendingRSVP(rsvpcaller, rsvpticket, rsvpgroup, rpcDef);
                m_pendingRsvps.Push(l_rsvp);
                //Ponto de referencia 1
                try
                {
                    if (isDebugging())
                        Debug.Log("Calling " + rpcDef.m_methodInfo.Name);
                    object ret = LocalCall(rpcDef.m_methodInfo.Name, targetComponent, parameters);
                    if (isDebugging())
                        Debug.Log("No exceptions! " + (ret == null ? "null" : ret.ToString()));
                    // Used is set by GetPendingRSVP when the method chose to answer later;
                    // otherwise its return value is sent back at once.
                    if (!l_rsvp.Used)
                    {
                        Debug.Log("m_currentRSVPisPending == false, answering now ticket " + rsvpticket);
                        AnswerRSVP(rsvpcaller, rsvpticket, rsvpgroup, rpcDef, ret);
                    }
                   

                }catch(System.Reflection.TargetInvocationException e){

                    
                    // MethodInfo.Invoke wraps the method's own exception in
                    // TargetInvocationException, so the inner exception's text is what the caller
                    // receives. The exception is rethrown after the failure reply.
                    AnswerFailedRSVP(rsvpcaller, rsvpticket, rsvpgroup, e.InnerException.ToString());
                    throw e;
                }catch(Exception e){
                    Debug.LogError("Fuck " + e.ToString());
                    AnswerFailedRSVP(rsvpcaller, rsvpticket, rsvpgroup, e.ToString());
                    throw e;
                }
                finally{
                    // ao inves de popar o pending rsvp aqui, tem que ver se no codigo dele ele chamou o Right()
                    // ai precisa poder comparar ele tbm, ja que se for um if lá ele dava pop duas vezes aqui, uma
                    // que é o normal e outra quando tinha chamado right()
                    if (!l_rsvp.Used)
                    {
                        // Any RSVP served synchronously inside the call, such as one addressed to
                        // this peer, has pushed and popped its own entry, so the top of the stack
                        // here is l_rsvp.
                        m_pendingRsvps.Pop();
                        //Ponto de referencia 1
                    }
                }                
            }
        }

        if (l_msgType == MessageType.FAILED_RETURN)
        {
            // The failure text becomes a CGenericAsyncError on the future with this ticket.
            byte l_ticket = l_bits.ReadByte();
            string l_errorMessage = CStaticSerializer.DeserializeString(l_bits);

            if (isDebugging())
                Debug.Log("Received a valid ticket to a failed return: " + l_ticket);

            CAsyncController.GetInstance().__TriggerNetwork(l_ticket, new CGenericAsyncError(l_errorMessage));
        }

        // Chamadas por retorno RSVP
        if (l_msgType == MessageType.SUCCESSFUL_RETURN){
            byte l_ticket = l_bits.ReadByte();

            if (isDebugging())
                Debug.Log("Received a valid ticket in a successful RSVP return: " + l_ticket);

            // The Dictionary indexer throws KeyNotFoundException for a ticket this peer never
            // recorded in SerializeRSVPParameters.
            CRPCDefinition rpc = m_rpcDefMap[l_ticket];
            object ret = rpc.m_retDeserialization.Invoke(l_bits, p_stack);

            if (isDebugging())
                Debug.Log("The returned value is " + (ret == null ? "null" : ret.ToString()));

            // Completes the future created in RSVP_WithGroup for this ticket.
            CAsyncController.GetInstance().__TriggerNetwork(l_ticket, new CAsyncObjectResponse(ret));
        }
    }

    public static NetworkPlayer GetNetworkPlayer(byte p_index)
    {
        if(isDebugging())
            Debug.Log("Looking for NetworkPlayer with index " + p_index);

        // byte.MaxValue is the "not found" result of GetNetworkPlayerIndex and means the local
        // player.
        if (p_index == byte.MaxValue)
            return Network.player;

        return m_idToNetworkPlayer[p_index];
    }

    public static byte GetNetworkPlayerIndex(NetworkPlayer p_player)
    {
        // A linear scan over the 17 slots; the first matching slot wins.
        for (int i = 0; i < m_idToNetworkPlayer.Length; i++)
            if (p_player == m_idToNetworkPlayer[i])
                return (byte)i;

        Debug.LogError("Network Player not found!");
        return byte.MaxValue;
    }

    private void InitializeNetworkPlayerSlots()
    {
        // Replaces the tables on every connect, dropping any mapping kept from a previous session.
        m_idToNetworkPlayer = new NetworkPlayer[K_MAX_CONNECTIONS + 1];
        m_freeId = new bool[K_MAX_CONNECTIONS + 1];
        for (int i = 0; i < K_MAX_CONNECTIONS+1; i++)
            m_freeId[i] = true;
    }

    private void OnServerInitialized()
    {
        InitializeNetworkPlayerSlots();
        // The host takes slot 0 for itself.
        SetNetworkPlayerSlot(0, Network.player);
    }

    private void OnConnectedToServer()
    {
        InitializeNetworkPlayerSlots();
        // On a client, the first connection is the server, which takes slot 0.
        SetNetworkPlayerSlot(0, Network.connections[0]);
    }

    /// <summary>
    /// Runs on the server. The departing player's slot is freed on every peer.
    /// </summary>
    private void OnPlayerDisconnected(NetworkPlayer p_player)
    {
        int index = GetNetworkPlayerIndex(p_player);
        networkView.RPC("ClearNetworkPlayerSlot", RPCMode.All, index);
    }

    /// <summary>
    /// Runs on the server. The new slot is broadcast to every peer, the newcomer included, and then
    /// each other occupied client slot is sent to the newcomer alone. Slot 0 is skipped because the
    /// newcomer fills it in OnConnectedToServer.
    /// </summary>
    private void OnPlayerConnected( NetworkPlayer p_player )
    {
        int newSlot = FindFreeId();
        networkView.RPC("SetNetworkPlayerSlot", RPCMode.All, newSlot, p_player);

        for(int i = 1; i < K_MAX_CONNECTIONS+1; i++)
        {
            if(m_freeId[i])
                continue;

            if(i == newSlot)
                continue;

            networkView.RPC("SetNetworkPlayerSlot", p_player, i, m_idToNetworkPlayer[i]);
        }
        BackEndEvents.OnPlayerConnected.Trigger(p_player);
    }

    
    private int FindFreeId()
    {
        // Starts at 1 because slot 0 belongs to the server; a 17th client gets an exception.
        for(int i = 1; i < K_MAX_CONNECTIONS+1; i++)
            if(m_freeId[i])
                return i;

        throw new UnityException("No more free connection slots :-(");
    }

    [RPC]
    protected void ClearNetworkPlayerSlot(int p_index)
    {
        m_freeId[p_index] = true;
    }

    [RPC]
    protected void SetNetworkPlayerSlot(int p_index, NetworkPlayer p_player)
    {
        m_idToNetworkPlayer[p_index] = p_player;
        m_freeId[p_index] = false;
    }

    //Funções estáticas utilitárias

    public static Stack<NetworkViewID> BuildStack(params NetworkViewID[] p_nvids)
    {
        // Pushes in argument order, so the last argument ends on top and is popped first.
        Stack<NetworkViewID> stack = new Stack<NetworkViewID>();
        for (int i = 0; i < p_nvids.Length; i++)
            stack.Push(p_nvids[i]);
        return stack;
    }

    /// <summary>
    /// Returns null, after logging an error, when no view has this ID or the view's object has no
    /// CNetworkComponent.
    /// </summary>
    public static CCriticalComponent FindComponent(NetworkViewID p_nvid, int p_componentIndex) {
		NetworkView networkView = NetworkView.Find(p_nvid); //uma buscada ineficiente
		if (networkView == null){
			Debug.LogError("Unable to find a NetworkView with id " + p_nvid);
			return null;
		}
		
        CNetworkComponent component = networkView.gameObject.GetComponent<CNetworkComponent>();
		if (component == null) {
			Debug.LogError("The gameObject with the supplied NetworkViewID does not have a CNetworkComponent.");
			return null;
		}

		return component.AllComponents[p_componentIndex] as CCriticalComponent;
	}

    private static string BuildFuncFullName(string p_rpcName, Type p_targetType)
    {
        // For example, type Foo and RPC "Bar" give "Foo_Bar", the key format used by
        // CRPCSerializer.m_RPCNameToDef.
        return p_targetType.Name + "_" + p_rpcName;
    }


	/// <summary>
	/// Copiado do Network.cs.
	/// Usado pra chamar os RPCs quando em modo server-only ou quando for mandado para o próprio jogador.
	/// </summary>
    public static object LocalCall( string p_functionName, object p_target, params object[] p_list ) {
		if (p_functionName == null || p_functionName.Length == 0)
			throw new UnityException( "LocalCall called with an empty functionName." );

		if (p_target == null)
			throw new UnityException( "LocalCall called with a null target." );

		Type type = p_target.GetType();

		// FlattenHierarchy only affects static members, so private instance methods declared in a
		// base class are not found here; LocalCallPrivate handles that case.
		MethodInfo method = type.GetMethod( p_functionName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy );

		if (method == null)
			throw new UnityException( "No method named " + p_functionName + " found in " + type );

		// MethodInfo.Invoke wraps any exception thrown by the method in TargetInvocationException;
		// the RSVP branch relies on this.
		return method.Invoke( p_target, p_list );
	}

    public static object LocalCallPrivate(string p_functionName, object p_target, params object[] p_list)
    {
        MethodInfo method = null;

        if (p_functionName == null || p_functionName.Length == 0)
            throw new UnityException("LocalCall called with an empty functionName.");

        if (p_target == null)
            throw new UnityException("LocalCall called with a null target.");

        Type type = p_target.GetType();

        // Searches the type and then each base type up to, but not including, object, stopping at
        // the first match.
        while (method == null)
        {
            if (type == typeof(object))
                break;

            method = type.GetMethod(p_functionName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);

            type = type.BaseType;
        }

        if (method == null)
            throw new UnityException("No method named " + p_functionName + " found in " + p_target.GetType());

        return method.Invoke(p_target, p_list);
    }

    /// <summary>
    /// Dada uma array e um conjunto de parametros, retorna uma array concatenando os parametros no inicio da array.
    /// </summary>
	private static object[] AddBefore(object[] p_after, params object[] p_before) {
		// If p_after is empty, p_before itself is returned. Otherwise, for example, p_before [id]
		// and p_after [payload, n1] give [id, payload, n1].
		if (p_after == null || p_after.Length == 0)
			return p_before;
		
		object[] result = new object[p_before.Length + p_after.Length];
		Array.Copy(p_before, 0, result, 0, p_before.Length);
		Array.Copy(p_after, 0, result, p_before.Length, p_after.Length);
		return result;
	}

	///<summary>
	///  Limpa os dados buferizados para aquele jogador que estao associados com algum objeto instanciado por aquele jogador.
	///  
	///  Por exemplo, em caso de desconexao.
	///</summary>
    public static void ClearRPCBuffer(NetworkPlayer ply) {
		Network.RemoveRPCs( ply );
	}

	///<summary>
	///  Limpa os RPCs relacionados aquela NetworkVie. Isso inclui as chamadas de Instantiate, caso ela o tenha feito, mas não inclui as variáveis salvas buferizadas.
	///
	///  Chamar isso no destroy de uma peça garante que quando alguém entrar, as peças que já foram destruídas não serão criadas novamente.
	///</summary>
	public static void ClearRPCBuffer(NetworkViewID id) {
		Network.RemoveRPCs( id );
	}

	///<summary>
	///  Sobreposição do Instatiate do Unity.
	///</summary>
	public static GameObject Instantiate(GameObject prefab) {
		return Instantiate( prefab, Vector3.zero, Quaternion.identity ) as GameObject;
	}

	///<summary>
	///  Sobreposição do Instatiate do Unity.
	///</summary>
	public static UnityEngine.Object Instantiate(GameObject prefab, Vector3 pos, Quaternion rot) {
		UnityEngine.Object instance;
		// Offline, the plain Unity copy is made. Online, the object is network-instantiated in
		// GROUP_INSTANTIATE and flagged for Network.Destroy.
		if (!IsConnected()) 	//  modo off line
			instance = UnityEngine.Object.Instantiate( prefab, pos, rot );
		else {
			instance = Network.Instantiate( prefab, pos, rot, GROUP_INSTANTIATE );		
			MarkNetworkInstantiation( instance as GameObject );

		}
		return instance;
	}

	///<summary>
	///  Marca aquele GameObject como destruível por Network.Destroy().
	///</summary>
	public static void MarkNetworkInstantiation(GameObject go) {
		// Objects without a CNetworkComponent are only logged and left unflagged.
		CNetworkComponent netComp = go.GetComponent<CNetworkComponent>();
		if (netComp != null) {
			netComp.NetworkedInstatiated = true;
		} else {
			Debug.Log("Network destroy não terá como destruir " + go.name);
		}
	}

    ///<summary>
    ///  Pergunta se um component já foi destruido. Não funciona caso o component nao seja um filho de CNetworkComponent.
    ///</summary>
    public static bool IsDestroyed(Component p_component)
    {
        CNetworkComponent networkComponent = p_component.GetComponent<CNetworkComponent>();
        return networkComponent.IsDestroyed();
    }

	///<summary>
	///  Destroi o GameObject onde na pior das hipoteses irá deixar o objeto como instatiavel, ao se mandar Destroy().
	///</summary>
	public static void BufferedDestroy(GameObject p_go) {
		// Online, the destroy is sent as an AllBuffered RPC so that players who join later also
		// destroy the object.
		if (!IsConnected()) {
			UnityEngine.Object.Destroy( p_go );
			return;
		}

		Call("_BufferedDestroy", m_singleton, RPCMode.AllBuffered, p_go);
	}

	[CriticalRPC]
	protected void _BufferedDestroy(GameObject go) {
		UnityEngine.Object.Destroy(go);
	}

	///<summary>
	///  Destroi o GameObject e seus filhos da forma que melhor dê para se otimizar a rede.
	///</summary>
	public static void Destroy(GameObject go) {
		if (!IsConnected() || go.networkView == null) {
			UnityEngine.Object.Destroy( go );
			return;
		}

		CNetworkComponent netComp = go.GetComponent<CNetworkComponent>();
		
		// The destroyed flag stops a second Destroy on the same object from sending another
		// message.
		if( netComp.IsDestroyed() ){
			return;
		}
		
		netComp.MarkAsDestroyed();

		// Objects with scene-allocated view IDs go through the buffered destroy RPC; all others go
		// through Network.Destroy.
		if (CNetworkViewIDExtensionMethods.IsSceneId( go.networkView.viewID ) ) {
			BufferedDestroy( go );
		} else {
			Network.Destroy( go );
		}
	}

	///<summary>
	///  Retorna o Ping dos jogadores conectados
	///</summary>
	public static float GetAveragePing() {
		// Players whose ping reads -1 are left out. For example, pings of 40, -1 and 60 give (40 +
		// 60) / 2 = 50, and with no counted players the result is 0.
		float l_pingsSum = 0;
		int l_totalConnected = 0;
		foreach (NetworkPlayer l_player in Network.connections) {
			float l_player_ping = Network.GetAveragePing(l_player);
			if (l_player_ping != -1) {
				l_pingsSum += l_player_ping;
				l_totalConnected++;
			}
		}
		return ((l_totalConnected == 0) ? 0 : l_pingsSum/l_totalConnected);
	}

	public static bool isDebugging()
	{
		if (m_singleton != null && m_singleton.m_debug)
			return true;
		return false;
	}

	///<summary>
	///  O jogador está conectado a outra instância?
	///</summary>
	public static bool IsConnected() {
		// A peer that is still connecting counts as not connected, so calls made during that time
		// run locally.
		return ( Network.isClient || Network.isServer ) && Network.peerType != NetworkPeerType.Disconnected && Network.peerType != NetworkPeerType.Connecting;
	}

	///<summary>
	///  Este jogador está no modo off line ou é o server?
	///</summary>
	public static bool IsServer() {
		// Offline play counts as being the server, which is why offline calls in Server mode run
		// locally.
		if (!IsConnected())
			return true;
		return Network.isServer;
	}

	///<summary>
	///  O jogador informado é o server?
	///</summary>
	public static bool IsServer(NetworkPlayer p_player) {
		// The server compares the player with itself; a client compares it with its first
		// connection, which is the server.
		if (IsServer())
			return Network.player == p_player;
		return Network.connections[0] == p_player;
	}
	

	///<summary>
	///  Retorna se a network view deste GameObject é deste jogador, ou deste jogador no caso de jogo offline.
	///</summary>
	public static bool IsMine(MonoBehaviour p_behaviour) {
		if (p_behaviour == null)
			return false;
		return IsMine( p_behaviour.networkView );
	}

	///<summary>
	///  Retorna se a network view deste GameObject é deste jogador, ou deste jogador no caso de jogo offline.
	///</summary>
	public static bool IsMine(GameObject p_go) {
		if (p_go == null) {
			Debug.LogError( "Tentativa de chamar isMine com parâmetro GameObject nulo." );
			return false;
		}
		
		// A GameObject with no NetworkView is logged but treated as owned.
		if (p_go.networkView == null) {
			Debug.LogError( "Tentativa de chamar isMine em um GameObject (" +CUnityUtils.GetFullGameObjectName( p_go )  + ") sem NetworkView!" );
			return true;
		}
		
		return IsMine( p_go.networkView );

	}
	
	///<summary>
	///  Retorna se a network view é deste jogador, ou deste jogador no caso de jogo offline.
	///</summary>
	public static bool IsMine(NetworkView nv) {
		// Offline, every view counts as owned by this player.
		if (!IsConnected())
			return true;
		return nv.isMine;
	}


	/// <summary>
	/// Unity RPC handlers need fixed signatures, so there is one receiver for each count of view
	/// IDs from 0 to 8. A payload carrying more than 8 IDs has no handler to reach.
	/// </summary>
	[RPC] private void RPCReceiver_0(byte[] p_payload) { _RPCReceiver(p_payload, new Stack<NetworkViewID>());}
	[RPC] private void RPCReceiver_1(byte[] p_payload, NetworkViewID p_nvid1) { _RPCReceiver(p_payload, BuildStack(p_nvid1)); }
	[RPC] private void RPCReceiver_2(byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2) { _RPCReceiver(p_payload, BuildStack(p_nvid1, p_nvid2)); }
	[RPC] private void RPCReceiver_3(byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3) { _RPCReceiver(p_payload, BuildStack(p_nvid1, p_nvid2, p_nvid3)); }
	[RPC] private void RPCReceiver_4(byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4) { _RPCReceiver(p_payload, BuildStack(p_nvid1, p_nvid2, p_nvid3, p_nvid4)); }
	[RPC] private void RPCReceiver_5(byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4, NetworkViewID p_nvid5) { _RPCReceiver(p_payload, BuildStack(p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5)); }
	[RPC] private void RPCReceiver_6(byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4, NetworkViewID p_nvid5, NetworkViewID p_nvid6) { _RPCReceiver(p_payload, BuildStack(p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5, p_nvid6)); }
	[RPC] private void RPCReceiver_7(byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4, NetworkViewID p_nvid5, NetworkViewID p_nvid6, NetworkViewID p_nvid7) { _RPCReceiver(p_payload, BuildStack(p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5, p_nvid6, p_nvid7)); }
	[RPC] private void RPCReceiver_8(byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4, NetworkViewID p_nvid5, NetworkViewID p_nvid6, NetworkViewID p_nvid7, NetworkViewID p_nvid8) { _RPCReceiver(p_payload, BuildStack(p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5, p_nvid6, p_nvid7, p_nvid8)); }
	
	
	/// <summary>
	/// Runs on the server. It looks up the target view, runs the matching RPCReceiver_N locally if
	/// the view's owner is the server, and otherwise forwards the same payload and IDs to the
	/// owner. An unknown view ID is logged and the message is dropped.
	/// </summary>
	[RPC] private void RPCReceiver_ToOwner_0(NetworkViewID p_target, byte[] p_payload)  { NetworkView target = NetworkView.Find(p_target); if (target == null) { Debug.LogError("Não existe o NVID " + p_target); return; } if (IsServer(target.owner)) RPCReceiver_0(p_payload); else networkView.RPC("RPCReceiver_0", target.owner, p_payload); }
	[RPC] private void RPCReceiver_ToOwner_1(NetworkViewID p_target, byte[] p_payload, NetworkViewID p_nvid1)  { NetworkView target = NetworkView.Find(p_target); if (target == null) { Debug.LogError("Não existe o NVID " + p_target); return; } if (IsServer(target.owner)) RPCReceiver_1(p_payload, p_nvid1); else networkView.RPC("RPCReceiver_1", target.owner, p_payload, p_nvid1); }
	[RPC] private void RPCReceiver_ToOwner_2(NetworkViewID p_target, byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2)  { NetworkView target = NetworkView.Find(p_target); if (target == null) { Debug.LogError("Não existe o NVID " + p_target); return; } if (IsServer(target.owner)) RPCReceiver_2(p_payload, p_nvid1, p_nvid2); else networkView.RPC("RPCReceiver_2", target.owner, p_payload, p_nvid1, p_nvid2); }
	[RPC] private void RPCReceiver_ToOwner_3(NetworkViewID p_target, byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3)  { NetworkView target = NetworkView.Find(p_target); if (target == null) { Debug.LogError("Não existe o NVID " + p_target); return; } if (IsServer(target.owner)) RPCReceiver_3(p_payload, p_nvid1, p_nvid2, p_nvid3); else networkView.RPC("RPCReceiver_3", target.owner, p_payload, p_nvid1, p_nvid2, p_nvid3); }
	[RPC] private void RPCReceiver_ToOwner_4(NetworkViewID p_target, byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4)  { NetworkView target = NetworkView.Find(p_target); if (target == null) { Debug.LogError("Não existe o NVID " + p_target); return; } if (IsServer(target.owner)) RPCReceiver_4(p_payload, p_nvid1, p_nvid2, p_nvid3, p_nvid4); else networkView.RPC("RPCReceiver_4", target.owner, p_payload, p_nvid1, p_nvid2, p_nvid3, p_nvid4); }
	[RPC] private void RPCReceiver_ToOwner_5(NetworkViewID p_target, byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4, NetworkViewID p_nvid5)  { NetworkView target = NetworkView.Find(p_target); if (target == null) { Debug.LogError("Não existe o NVID " + p_target); return; } if (IsServer(target.owner)) RPCReceiver_5(p_payload, p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5); else networkView.RPC("RPCReceiver_5", target.owner, p_payload, p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5); }
	[RPC] private void RPCReceiver_ToOwner_6(NetworkViewID p_target, byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4, NetworkViewID p_nvid5, NetworkViewID p_nvid6)  { NetworkView target = NetworkView.Find(p_target); if (target == null) { Debug.LogError("Não existe o NVID " + p_target); return; } if (IsServer(target.owner)) RPCReceiver_6(p_payload, p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5, p_nvid6); else networkView.RPC("RPCReceiver_6", target.owner, p_payload, p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5, p_nvid6); }
	[RPC] private void RPCReceiver_ToOwner_7(NetworkViewID p_target, byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4, NetworkViewID p_nvid5, NetworkViewID p_nvid6, NetworkViewID p_nvid7)  { NetworkView target = NetworkView.Find(p_target); if (target == null) { Debug.LogError("Não existe o NVID " + p_target); return; } if (IsServer(target.owner)) RPCReceiver_7(p_payload, p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5, p_nvid6, p_nvid7); else networkView.RPC("RPCReceiver_7", target.owner, p_payload, p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5, p_nvid6, p_nvid7); }
	[RPC] private void RPCReceiver_ToOwner_8(NetworkViewID p_target, byte[] p_payload, NetworkViewID p_nvid1, NetworkViewID p_nvid2, NetworkViewID p_nvid3, NetworkViewID p_nvid4, NetworkViewID p_nvid5, NetworkViewID p_nvid6, NetworkViewID p_nvid7, NetworkViewID p_nvid8)  { NetworkView target = NetworkView.Find(p_target); if (target == null) { Debug.LogError("Não existe o NVID " + p_target); return; } if (IsServer(target.owner)) RPCReceiver_8(p_payload, p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5, p_nvid6, p_nvid7, p_nvid8); else networkView.RPC("RPCReceiver_8", target.owner, p_payload, p_nvid1, p_nvid2, p_nvid3, p_nvid4, p_nvid5, p_nvid6, p_nvid7, p_nvid8); }


}
