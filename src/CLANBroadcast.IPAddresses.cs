using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;

public partial class CLANBroadcast
{
    /// <summary>
    /// This machine's IPv4 addresses, read from its network interfaces without any lookup, each
    /// as an int with the first octet in the top byte (the order FindMyIp compares).
    /// </summary>
    protected List<int> GetIPAddresses()
    {
        List<int> addresses = new List<int>();
        foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
        {
            foreach (UnicastIPAddressInformation unicast in networkInterface.GetIPProperties().UnicastAddresses)
            {
                if (unicast.Address.AddressFamily == AddressFamily.InterNetwork)
                {
                    addresses.Add(ByteArrayToInt(unicast.Address.GetAddressBytes()));
                }
            }
        }
        return addresses;
    }
}
