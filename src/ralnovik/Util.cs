/*
 * Generates compact GUID strings and finds an IPv4 address of the local machine.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace ralnovik
{
    public class Util
    {

        public static string generateUUID()
        {
            // The "N" format gives 32 hex digits with no hyphens.
            return Guid.NewGuid().ToString("N");
        }
    }

    public class IPUtil
    {
        public static string GetLocalIPAddress()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var ip in host.AddressList)
            {
                // IPv6 entries are skipped and the first IPv4 address in DNS order is returned. If
                // there is none, it throws.
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            throw new Exception("No network adapters with an IPv4 address in the system!");
        }
    }
}
