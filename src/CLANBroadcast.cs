using UnityEngine;
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Text;

public partial class CLANBroadcast : MonoBehaviour
{
    /// <summary>
    /// Wire protocol: 4 magic bytes, then this type byte at index 4; a request adds the room number
    /// at index 5, an answer adds the server's IPv4 address at indices 5 to 8.
    /// </summary>
    private enum EMessageByte
    {
        Request = 1,
        Answer = 2,
    }
	private UdpClient objUDPClient;
    /// <summary>
    /// Also used as the mode flag: Update only invokes it while Searching, which is only set by
    /// StartBroadcasting.
    /// </summary>
    private DServerFoundCallback m_userCallback; // NULL means answer mode
    private byte m_roomNumber;
    private float m_nextMessageTime;
    private float m_timeout;
    private byte[] m_magicBytes;
    private bool m_ipAvailable;
    /// <summary>
    /// Written on the socket callback thread before m_ipAvailable is set, so Update must check the
    /// flag before reading this.
    /// </summary>
    private byte[] m_serverIp; // always valid, iff m_ipAvailable == True

    private string m_goName;

    public int m_udpRequestPort = 21666;
    public int m_udpAnswerPort = 21667;
    public string m_requestAddress = "255.255.255.255"; // where requests go: the LAN's broadcast address, or one host
    public float m_messageBroadcastInterval = 1f;
    public string m_magicNumber = "CSDG";

    private EBroadcastState currentState = EBroadcastState.NotActive;

    // ############ UNITY CALLBACKS ############
    private void Start()
    {
        // Only the first 4 bytes are copied into outgoing packets, so m_magicNumber needs at least
        // 4 ASCII characters; incoming headers are compared against the whole string, so a longer
        // one would never match.
        m_magicBytes = Encoding.ASCII.GetBytes(m_magicNumber);

        m_goName = gameObject.name;
        m_nextMessageTime = Time.time;
        m_serverIp = new byte[4];
    }

    private void OnDisable()
    {
        Stop();
    }

    private void Update()
    {
        if (currentState == EBroadcastState.Searching)
        {
            // Check if an answer is in...
            if (m_ipAvailable)
            {
                // The callback fires once, then Stop closes the socket, so one search yields at
                // most one server.
                m_userCallback(m_serverIp);
                Stop();
                return;
            }

            // Check for timeout and broadcast new messages if we wait
            if (Time.time > m_timeout)
            {
                // A null argument tells the callback no server answered before the timeout.
                m_userCallback(null); // null is NoServer
                Stop();
                return;
            }

            if (Time.time > m_nextMessageTime)
            {
                // The request is resent every interval until an answer arrives or the timeout
                // passes, which covers lost UDP packets.
                Send(BuildRequest(), new IPEndPoint(IPAddress.Parse(m_requestAddress), m_udpRequestPort));
                m_nextMessageTime = Time.time + m_messageBroadcastInterval;
            }
        }
    }

    public void StartAnswering(byte p_roomNumber)
    {
        m_userCallback = null;
        m_roomNumber = p_roomNumber;

        // Setting up reception
        objUDPClient = new UdpClient(m_udpRequestPort);
        // Binding to the request port lets this host hear requests broadcast by searchers.
        objUDPClient.MulticastLoopback = false;

        currentState = EBroadcastState.Answering;
        objUDPClient.BeginReceive(new AsyncCallback(DefaultReceiver), m_udpRequestPort);
    }

    public void StartBroadcasting(DServerFoundCallback p_userCallback, byte p_roomNumber, float p_timeOut)
    {
        m_userCallback = p_userCallback;
        m_roomNumber = p_roomNumber;
        m_serverIp = new byte[4]; // 4 bytes in an IPv4 IP
        m_ipAvailable = false;
        m_timeout = Time.time + p_timeOut;

        // Setting up reception
        objUDPClient = new UdpClient();
        objUDPClient.EnableBroadcast = true;
        // ReuseAddress lets several searchers on one machine bind the same answer port.
        objUDPClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        objUDPClient.Client.Bind(new IPEndPoint(IPAddress.Any, m_udpAnswerPort));

        objUDPClient.BeginReceive(new AsyncCallback(DefaultReceiver), m_udpAnswerPort);

        currentState = EBroadcastState.Searching;
    }

    public void Stop()
    {
        if (objUDPClient != null)
        {
            objUDPClient.Close();
            objUDPClient = null;
        }

        // A receive still pending on the closed socket completes in DefaultReceiver, where
        // EndReceive then throws instead of running ProcessMessage, and the receiver ends quietly.
        currentState = EBroadcastState.NotActive;
    }

    // ############ SOCKET HANDLERS ############
    private void DefaultReceiver(IAsyncResult objResult)
    {
        // The port travels as AsyncState so the same receiver serves both modes.
        IPEndPoint ReceiveIpGroup = new IPEndPoint(IPAddress.Any, (int)objResult.AsyncState);

        try
        {
            Byte[] objBuffer = objUDPClient.EndReceive(objResult, ref ReceiveIpGroup);

            // Only re-arms the receive when ProcessMessage wants more messages; otherwise listening
            // ends here.
            if (ProcessMessage(objBuffer, ReceiveIpGroup))
                objUDPClient.BeginReceive(new AsyncCallback(DefaultReceiver), (int)objResult.AsyncState);
        }
        catch (Exception)
        {
            // Stop closed (and dropped) the socket under this receive: listening ends here, and the
            // socket's thread must not take the program down with it.
        }
    }

    // Returns TRUE iff wants to get another message
    private bool ProcessMessage(byte[] message, IPEndPoint p_sender)
    {
        if (message.Length < 5) // MagicNumber+MessageID
            return true; // The length of the message ...


        // Verify the answer header
        if (Encoding.ASCII.GetString(message, 0, 4) != m_magicNumber)
            return true; // The message header is... Foreign

        // The header's valid, so get down to serious work, m8 !
        EMessageByte msg = (EMessageByte)message[4];

        if (msg == EMessageByte.Request)
        {
            if (message.Length < 6) // MagicNumber+MessageID+RoomNo
                return true;

            if (message[5] != m_roomNumber)
                return true; // Bad roomNo.. But correct protocol so keep listening

            // The answer goes to the sender's address but on the answer port, where the searcher
            // is bound.
            p_sender.Port = m_udpAnswerPort;
            // Assembled big-endian, so the first octet ends up in the top byte as FindMyIp
            // expects.
            int senderIp = ByteArrayToInt(p_sender.Address.GetAddressBytes());
            Send(BuildAnswer(senderIp), p_sender);
            return true; // Keep listening 'bout answers!
        }
        else if (msg == EMessageByte.Answer)
        {
            if (message.Length < 9) // MagicNumber+MessageID+IP
                return true;

            m_serverIp = ExtractIp(message);
            // The barrier keeps the m_serverIp write ordered before the flag, so Update never sees
            // the flag with an old address.
            System.Threading.Thread.MemoryBarrier();
            m_ipAvailable = true;
            // Returning false stops receiving, so later answers from other hosts are ignored.
            return false; // It's the last message we'll get in this Search.
        }

        return false; // It's not a broadcast, but we use the standard port !
    }

    private byte[] ExtractIp(byte[] p_message)
    {   // byte[5] thru byte[8] are IP
        byte[] returnIp = new byte[4];

        returnIp[0] = p_message[5];
        returnIp[1] = p_message[6];
        returnIp[2] = p_message[7];
        returnIp[3] = p_message[8];

        return returnIp;
    }

    // ############ Utils ############
    private byte[] BuildAnswer(int p_senderIp)
    {
        // Magic Number + Message Type + IP = 4+1+4 = 9
        byte[] msg = new byte[9];

        // Flushing Magic Number to msg
        Array.Copy(m_magicBytes, 0, msg, 0, 4);

        // Writing packet type
        msg[4] = (byte)EMessageByte.Answer;

        // Writing server's IP
        int myRawIp = FindMyIp(p_senderIp);
        // Casting to byte[4] and converting to Network order        	
        Array.Copy(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(myRawIp)), 0, msg, 5, 4);

        return msg;
    }

    private byte[] BuildRequest()
    {
        // Magic Number + Message Type + RoomNo = 4+1+1 = 6
        byte[] msg = new byte[6];

        // Flushing Magic Number to msg
        Array.Copy(m_magicBytes, 0, msg, 0, 4);

        // Writing packet type
        msg[4] = (byte)EMessageByte.Request;

        // Writing target room number
        msg[5] = (byte)(m_roomNumber & 0xFF);

        return msg;
    }

    private void Send(byte[] p_message, IPEndPoint p_endPoint)
    {
        objUDPClient.Send(p_message, p_message.Length, p_endPoint);
    }

    // ############ Backbone Finding ############
    protected int FindMyIp(int p_senderIp)
    {
        // CRITERIA ORDER (IP = 123.45.67.xxx/mask)
        // 1) Same physical network 		(123.45.67.xxx)
        // 2) Same group of physical networks 	(123.45.xxx.xxx)
        // 3) Same huge physical network 	(123.xxx.xxx.xxx)

        // Flow Selector
        int bestMatchSoFar = 0;
        // 2 marks a /16 match and 1 a /8 match; a /8 match never replaces a /16 one, while a later
        // /16 match replaces any earlier one.
        int tieOfSameClass = 0;
        List<int> ipAddresslist = GetIPAddresses();
        foreach (int element in ipAddresslist)
        {
            if ((element & 0xFFFFFF00) == (p_senderIp & 0xFFFFFF00))
                return element; // We're in the same '/24' network - perfect match !

            if ((element & 0xFFFF0000) == (p_senderIp & 0xFFFF0000))
            {
                // We're in the same /16 network...
                bestMatchSoFar = element;
                tieOfSameClass = 2;
            } else if ((element & 0xFF000000) == (p_senderIp & 0xFF000000)) {
                // We're in the same /8 network...
                if (tieOfSameClass == 0)
                { // If we didn't find a better match.... break the tie!
                    bestMatchSoFar = element;
                    tieOfSameClass = 1;
                }	
            } else {
                // We are of a different /8 network - discarding...
            }
        }

        // Stays 0 when no local address shares even the first octet with the sender.
        return bestMatchSoFar;
    }

    protected int ByteArrayToInt(byte[] p_bytes)
    {
        int ret = p_bytes[0] << 24;
        ret |= p_bytes[1] << 16;
        ret |= p_bytes[2] << 8;
        ret |= p_bytes[3];

        return ret;
    }
}
