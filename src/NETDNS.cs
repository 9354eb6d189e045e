using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace EldaRia
{
    // This is a static class for private network functions
    // that are not vendor-specific.
    public static class NETDNS
    {
        #region WIN_I_NET_GET_CONNECTED_STATE
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);
        #endregion

        #region DOT NET DNS FUNCTIONS
        /// <summary>
        /// Returns true with the address when the input is already an IP literal, or when DNS
        /// yields a usable address. A single DNS result is returned whatever its family. With
        /// several results, only an IPv4 address is accepted, so an IPv6-only list returns false
        /// with a null address.
        /// </summary>
        public static bool GetResolvedConnecionIPAddress(string serverNameOrURL, out IPAddress resolvedIPAddress)
        {
            bool retVal = false;
            IPHostEntry retServerIPEntry = null;
            IPAddress retResolvedServerIPAddress = null;

            try
            {
                // If a parse of the IP address for the serverNameOrURL fails,
                // then it is safe to assume that string is a server-name, which
                // has to be resolved through DNS to obtain an IP address.
                if (!IPAddress.TryParse(serverNameOrURL, out retResolvedServerIPAddress))
                {
                    retServerIPEntry = System.Net.Dns.GetHostEntry(serverNameOrURL);

                    if (null != retServerIPEntry && null != retServerIPEntry.AddressList &&
                        0 < retServerIPEntry.AddressList.Length)
                    {
                        if (1 == retServerIPEntry.AddressList.Length)
                        {
                            // Only one address: return it.
                            retResolvedServerIPAddress = retServerIPEntry.AddressList[0];
                            retVal = true;
                        }
                        // Several addresses: take the first IPv4 address.
                        else
                        {
                            foreach (IPAddress ipAddressItem in retServerIPEntry.AddressList)
                            {
                                if (AddressFamily.InterNetwork == ipAddressItem.AddressFamily)
                                {
                                    retResolvedServerIPAddress = ipAddressItem;
                                    retVal = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    retVal = true;
                }
            }
            catch (System.Exception)
            {
                retVal = false;
                retResolvedServerIPAddress = null;
            }
            finally
            {
                // The out value is set in finally, so the caller always gets null on failure.
                resolvedIPAddress = retResolvedServerIPAddress;
            }

            return retVal;
        }
        #endregion

        #region NET CHECK INTERNET CONNECTION
        /// <summary>
        /// Any failure of the native call, such as the DLL being unavailable, is reported as not
        /// connected.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            int Desc;
            try
            {
                return InternetGetConnectedState(out Desc, 0);
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region CONNECTION IP SERVER OPEN
        /// <summary>
        /// True only if the TCP connect completes within 5 seconds. Errors from BeginConnect, such
        /// as an unresolvable name, are thrown to the caller, not returned as false.
        /// </summary>
        public static bool IsServerOpen(string HostName, int Port)
        {
            bool returnVal = false;

            using (Socket testSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                IAsyncResult asyncRes = testSocket.BeginConnect(HostName, Port, null, null);
                returnVal = asyncRes.AsyncWaitHandle.WaitOne(5000, true) && testSocket.Connected;
            }

            return returnVal;
        }
        #endregion

        #region CONNECTION IP STILL OPEN
        /// <summary>
        /// An empty DNSUrl means the host is taken from the first connection-string segment after
        /// its first 12 characters, the length of "Data Source=". A null DNSUrl is not empty, so it
        /// is passed to BeginConnect.
        /// </summary>
        public static bool IsConnectionStillOpen(string ConnectionString, string DNSUrl, int Port)
        {
            bool returnVal = false;
            string ipAddress = "";

            // User cannot always connect to the Database, therefore, use a DNSUrl/IpAddress if they cannot find the database server 
            if (DNSUrl != "")
            {
                ipAddress = DNSUrl;
            }
            else
            {
                // Stripping Data Source
                string[] arrAddress = ConnectionString.Split(';');
                // Assumes "Data Source=" comes first in the connection string. A "host,port" value
                // is passed as-is, so the comma stays in the host name.
                ipAddress = arrAddress[0].Substring(12);
            }

            using (Socket testSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                IAsyncResult asyncRes = testSocket.BeginConnect(ipAddress, Port, null, null);
                returnVal = asyncRes.AsyncWaitHandle.WaitOne(5000, true) && testSocket.Connected;
            }

            return returnVal;
        }
        #endregion

        #region BUILD CONNECTION STRING FOR IP ADDRESS
        public static string BuildConnectionString(string ConnString, IPAddress ip)
        {
            string returnVal = ConnString;
            string ipAddress = ip.ToString();

            // Stripping Data Source
            string[] arrAddress = ConnString.Split(';');
            string serverAddress = arrAddress[0].Substring(12);
            string[] serverParts = serverAddress.Split(',');
            serverAddress = serverParts[0];
            // Requires an explicit ",port" in the data source. Without one this index throws.
            string serverPort = serverParts[1];

            // An ordinal-style comparison of the text, so the same address written differently
            // still counts as a change.
            int res = serverAddress.CompareTo(ipAddress);

            // Changing Data Source if different
            if (res != 0)
            {
                string tmpConString = "Data Source=" + ipAddress + "," + serverPort + ";";

                // Rebuilds the remaining segments with ';' between them. A trailing ';' in the
                // input leaves an empty last segment, so the output also ends in ';'.
                for (int i = 1; i < arrAddress.Length; i++)
                {
                    if (i == arrAddress.Length - 1)
                    {
                        tmpConString = tmpConString + arrAddress[i];
                    }
                    else
                    {
                        tmpConString = tmpConString + arrAddress[i] + ";";
                    }
                }//END for(int i = 1; i < arrAddress.Length; i++)

                returnVal = tmpConString;
            }
            return returnVal;
        }//END public static string BuildConnectionString(string ConnString, IPAddress ip)
        #endregion

        #region Misc Functions


        /// <summary>
        /// Waits at most 2 seconds. The TcpClient is disposed on every path.
        /// </summary>
        public static bool PingHost(string _HostURI, int _PortNumber)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    IAsyncResult result = client.BeginConnect(_HostURI, _PortNumber, null, null);
                    result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(2));
                    if (!client.Connected)
                    {
                        return false;
                    }
                    // we have connected
                    client.EndConnect(result);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
