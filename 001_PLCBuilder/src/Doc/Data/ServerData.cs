/*
 * Holds a server name, IP text and port. The IP defaults to the first IPv4 address of this host
 * that is not loopback, and the port defaults to 2000.
 */
using System.Net;
using System.Net.Sockets;

namespace PLCBuilder.Doc.Data
{
    public class ServerData
    {
        private string name;
        private string ip;
        private int port;
        public ServerData()
        {
            name = "";
            try
            {
                IPAddress[] ips = Dns.GetHostAddresses(Dns.GetHostName());
                // The loop runs backwards without stopping, so the last assignment wins and the
                // earliest qualifying entry in the array is kept. With none, ip stays null; only a
                // lookup exception sets the loopback text.
                for (int i = ips.Length - 1; i >= 0; i--)
                {
                    if (ips[i].Equals(IPAddress.Loopback))
                        continue;
                    if (ips[i].AddressFamily != AddressFamily.InterNetwork)
                        continue;
                    ip = ips[i].ToString();
                }
            }
            catch
            {
                ip = "127.0.0.1";
            }

            port = 2000;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Ip
        {
            get { return ip; }
            set { ip = value; }
        }

        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        public override string ToString()
        {
            return name;
        }
    }
}
