/*
 * Network helpers with no shared state: resolving a host to one address, asking Windows whether
 * the machine is online, and testing whether a TCP port answers. BuildConnectionString rewrites a
 * connection string's data source to an IP. GetResolvedConnecionIPAddress can supply the address
 * that BuildConnectionString writes in.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace EldaRia
{
    public static class NETDNS
    {
        /// <summary>
        /// Returns a boolean value to indicate if the IP is a valid IP based on the serverNameOrURL
        /// Returns the resolved IP address in resolvedIPAddress
        /// LAN hosts must be resolved with serverNameOrURL as input and resolvedIPAddress will provide the resolved IP address
        /// Internet URLs to be resolved with serverNameOrURL and resolvedIPAddress will provide the resolved IP address
        /// </summary>
        /// <param name="serverNameOrURL"></param>
        /// <returns></returns>
        public static bool GetResolvedConnecionIPAddress(string serverNameOrURL, out IPAddress resolvedIPAddress)
        {
            //create bool variable to hold result
            bool isValidIP = false;
            //Check first if this is an IP address or hostname
            //create IP variable to hold IP from server
            //Set to null so if there's an error
            //It will be passed back as null
            IPHostEntry IPHost = null;
            IPAddress ip = null;

            try
            {
                // An address literal is accepted as is, with no DNS lookup. TryParse returns false
                // for null, so null goes on to the lookup, whose exception is caught below.
                if (!IPAddress.TryParse(serverNameOrURL, out ip))
                {
                    IPHost = Dns.GetHostEntry(serverNameOrURL);

                    //ensure you can resolve it to the IP address
                    if ((IPHost != null) && (IPHost.AddressList != null) && (IPHost.AddressList.Length != 0))
                    {
                        //a single address is used as is
                        if (IPHost.AddressList.Length == 1)
                        {
                            //alls good, we have the our IP address
                            ip = IPHost.AddressList[0];
                            //set our result to true, so we know that a required LAN IP was provided
                            isValidIP = true;
                        }
                        else //there's multiple address lists and bindings
                        {
                            foreach (IPAddress hostIP in IPHost.AddressList)
                            {
                                if (hostIP.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                {
                                    ip = hostIP;
                                    //set our result to true, so we know that a required LAN IP was provided
                                    isValidIP = true;
                                    break; //exit the loop in case of multiple IPv4 addresses
                                }
                            }
                        }
                    }
                }
                else //it's an IP address
                {
                    isValidIP = true;
                }
            }
            catch (Exception)
            {
                // Any failure, such as an unknown host, reports false with a null address instead
                // of throwing.
                isValidIP = false;
                ip = null;
            }
            finally
            {
                //ensure out provides the Local IP address
                resolvedIPAddress = ip;
            }

            return isValidIP;
        }

        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        public static bool CheckInternetConnection()
        {
            try
            {
                int Desc;
                // The flags written to Desc are ignored; only the return value counts.
                return InternetGetConnectedState(out Desc, 0);
            }
            catch
            {
                // Also reached when wininet.dll or its entry point can't be loaded.
                return false;
            }
        }

        /// <summary>
        /// Returns true if the specified Host and Port are responding
        /// </summary>
        /// <param name="HostName"></param>
        /// <param name="Port"></param>
        /// <returns></returns>
        public static bool IsServerOpen(string HostName, int Port)
        {
            bool success = false;
            using (Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                // The IPv4 connection attempt is given up to 5 seconds. Disposing the socket at
                // the end of the using closes whatever was opened, and exceptions from
                // BeginConnect are not caught here.
                success = s.BeginConnect(HostName, Port, null, null).AsyncWaitHandle.WaitOne(5000, true) && s.Connected;
            }

            return success;
        }

        /// <summary>
        /// This function checks the incomming connection string data source with the connecton string
        /// if they differ then the connection string will be up dated with the IP through the IP parameter passed in
        /// </summary>
        /// <param name="ConnString"></param>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static string BuildConnectionString(string ConnString, IPAddress ip)
        {
            //create a string to hold our new connection string
            string _ConnString = ConnString;
            //create temp string to hold input IP address
            string _IPString = ip.ToString();
            // The first segment must read exactly Data Source=host,port: the 12 characters of
            // "Data Source=" are cut off and the rest is split at the comma. A first segment
            // without a port therefore throws IndexOutOfRangeException.
            string[] sArray = ConnString.Split(';'); //split the connection string into array
            //capture our data source from the connection string and split it
            string _cstData = sArray[0].Substring(12);
            string[] _csData = _cstData.Split(',');
            _cstData = _csData[0];
            //split the connection string by the "," so we get the Data Source and the port
            string _Port = _csData[1];

            //check if the IP providedatches the connection string 
            //if they matches the there is no need to update it with the same IP
            if (_cstData.CompareTo(_IPString) != 0)
            {
                //formulate the updated connection string
                string updatedConnectionString = "Data Source=" + _IPString + "," + _Port + ";";
                //break the parameters of the connection string 
                for (int i = 1; i < sArray.Length; i++)
                {
                    //start building our string
                    if (i == (sArray.Length - 1))
                    {
                        updatedConnectionString += sArray[i].ToString();
                    }
                    else
                    {
                        updatedConnectionString = updatedConnectionString + sArray[i].ToString() + ";";
                    }
                }

                _ConnString = updatedConnectionString;
            }
            // When the host text already equals the IP text, the input string is returned
            // unchanged.
            return _ConnString;
        }

        public static bool PingHost(string _HostURI, int _PortNumber)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                IAsyncResult result = client.BeginConnect(_HostURI, _PortNumber, null, null);
                result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(2));
                // The wait lasts at most 2 seconds; whether or not the attempt has finished,
                // Connected alone decides the result.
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
                // Covers bad host names, refused connections and errors raised by EndConnect
                // alike.
                return false;
            }
        }
    }
}
