// Stand-in for the Windows Runtime: host names, this machine's interfaces and addresses read through
// System.Net.NetworkInformation, and name look-up through System.Net.Dns.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Windows.Networking.Connectivity;

namespace Windows.Networking
{
    public enum HostNameType
    {
        DomainName,
        Ipv4,
        Ipv6
    }

    public class HostName
    {
        public HostName(string hostName)
        {
            CanonicalName = hostName;
            IPAddress address;
            if (IPAddress.TryParse(hostName, out address))
            {
                Type = address.AddressFamily == AddressFamily.InterNetwork ? HostNameType.Ipv4 : HostNameType.Ipv6;
            }
        }

        public string CanonicalName { get; }
        public HostNameType Type { get; }
        public IPInformation IPInformation { get; internal set; }
    }

    public class EndpointPair
    {
        public HostName RemoteHostName { get; internal set; }
    }
}

namespace Windows.Networking.Connectivity
{
    public class NetworkAdapter
    {
        internal NetworkAdapter(NetworkInterface networkInterface)
        {
            // The same interface always gives the same id.
            NetworkAdapterId = new Guid(MD5.HashData(Encoding.UTF8.GetBytes(networkInterface.Id)));
        }

        /// <summary>
        /// Windows reports the adapter's own GUID; this stub hashes the interface id string with
        /// MD5 instead, so ids agree between calls here but not with the system's.
        /// </summary>
        public Guid NetworkAdapterId { get; }
    }

    public class IPInformation
    {
        public NetworkAdapter NetworkAdapter { get; internal set; }
    }

    public class ConnectionProfile
    {
        public NetworkAdapter NetworkAdapter { get; internal set; }
    }

    public static class NetworkInformation
    {
        public static ConnectionProfile GetInternetConnectionProfile()
        {
            NetworkInterface found = Array.Find(NetworkInterface.GetAllNetworkInterfaces(),
                n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                    && n.GetIPProperties().GatewayAddresses.Count > 0);
            return found == null ? null : new ConnectionProfile { NetworkAdapter = new NetworkAdapter(found) };
        }

        public static IReadOnlyList<HostName> GetHostNames()
        {
            var hostNames = new List<HostName>();
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (networkInterface.OperationalStatus != OperationalStatus.Up)
                {
                    continue;
                }
                var information = new IPInformation { NetworkAdapter = new NetworkAdapter(networkInterface) };
                foreach (UnicastIPAddressInformation unicast in networkInterface.GetIPProperties().UnicastAddresses)
                {
                    hostNames.Add(new HostName(unicast.Address.ToString()) { IPInformation = information });
                }
            }
            return hostNames;
        }
    }
}

namespace Windows.Networking.Sockets
{
    public class DatagramSocket
    {
        /// <summary>
        /// The stub ignores remoteServiceName and fills only RemoteHostName. Windows uses the
        /// service name or port for the remote endpoint.
        /// </summary>
        public static async Task<IReadOnlyList<EndpointPair>> GetEndpointPairsAsync(HostName remoteHostName, string remoteServiceName)
        {
            IPAddress[] addresses = await Dns.GetHostAddressesAsync(remoteHostName.CanonicalName);
            return Array.ConvertAll(addresses, address => new EndpointPair { RemoteHostName = new HostName(address.ToString()) });
        }
    }
}
