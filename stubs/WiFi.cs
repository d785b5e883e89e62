// Stand-in for the device's wireless network adapter: Interface is this machine's first network
// interface that is up and not the loopback, null when there is none.
using System.Net.NetworkInformation;

namespace MSIS
{
    public class WiFi
    {
        public NetworkInterface Interface
        {
            get
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    {
                        return nic;
                    }
                }

                return null;
            }
        }
    }
}
