using System;
using System.Net;
using System.Net.Sockets;
using System.Timers;
using SnmpSharpNet;



namespace TalraVio.Snmp.ServerDataTool
{
    public class TrapListener
    {
        #region Event handler declaration
        /// <summary>
        /// delegate for receiving of a SNMPv1 Trap
        /// Parameters:
        /// - source IP
        /// - Trap data structure		
        /// </summary>
        public delegate void TrapV1Receive(object sender, EndPoint ipSource, TrapPdu pdu);

        /// <summary>
        /// delegate for receiving of a SNMPv2 Trap
        /// Parameters:
        /// - source IP
        /// - Trap data structure		
        /// </summary>
        public delegate void TrapV2Receive(object sender, EndPoint ipSource, Pdu pdu);

        /// <summary>
        /// if an error occurs support library may call this function
        /// Parameters:
        /// - Error description
        /// </summary>
        public delegate void ErrorDetected(object sender, string info);

        /// <summary>
        ///  SNMPv1 Trap event
        /// </summary>
        public event TrapV1Receive OnTrapV1Receive = null;

        ///<summary>
        /// SNMPv2 Trap event
        /// </summary>
        public event TrapV2Receive OnTrapV2Receive = null;

        /// <summary>
        /// Error event
        /// </summary>
        public event ErrorDetected OnErrorDetected = null;
        #endregion

        volatile bool  run;
        Socket socket;


        ///<summary>
        /// Initializes TrapListener
        /// </summary>
        public TrapListener()
        {
        }

        ///<summary>
        /// This function stops listening thread, if any exists
        /// </summary>
        public void Stop()
        {
            run = false;
            if (socket != null)
                socket.Close(); // ends the blocking receive
        }

        public bool IsRunning()
        {
            return run;
        }

        ///<summary>
        /// This function starts listening thread
        ///</summary>
        public void Start()
        {
           socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

           EndPoint ep = new IPEndPoint(IPAddress.Any, 162);
           socket.Bind(ep);

            //
            // Disable timeout processing. Just block until packet is received or Stop closes the socket
            //
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 0);
            run = true;

            int inlen = -1;
            while (run)
            {
                byte[] indata = new byte[16 * 1024];
                // 16KB receive buffer
                EndPoint inep = new IPEndPoint(IPAddress.Any, 0);

                // Exceptions are thrown for errors
                try
                {
                    inlen = socket.ReceiveFrom(indata, ref inep);  // Blocks until a message returns on this socket from a remote host. 
                }
                catch (Exception e)
                {
                    if (run && OnErrorDetected != null)                   
                    {

                        Console.WriteLine("Exception {0}", e.Message);
                       OnErrorDetected(this, e.Message);
                          
                    }

                    inlen = -1;

                }
                if (inlen > 0)
                {
                    try
                    {
                        // Check protocol version
                        int ver = SnmpPacket.GetProtocolVersion(indata, inlen);
                        if (ver == (int)SnmpVersion.Ver1)
                        {

                            // Parse SNMP Version 1 TRAP packet 
                            SnmpV1TrapPacket pkt = new SnmpV1TrapPacket();
                            pkt.decode(indata, inlen);
                            if (OnTrapV1Receive != null)
                                    OnTrapV1Receive(this, inep, pkt.Pdu);
                        
                             System.Console.WriteLine("** SNMP Version 1 TRAP received from {0}:", inep.ToString());
                        }
                        else
                        {
                            // Parse SNMP Version 2 TRAP packet 
                            SnmpV2Packet pkt = new SnmpV2Packet();
                            pkt.decode(indata, inlen);
                            System.Console.WriteLine("** SNMP Version 2 TRAP received from {0}:", inep.ToString());
                            if (pkt.Pdu.Type != PduType.V2Trap)
                            {
                                if (OnErrorDetected != null)
                                    OnErrorDetected(this, "NOT an SNMPv2 trap");
                           
                            }
                            else
                            {
                                if (OnTrapV2Receive != null)
                                        OnTrapV2Receive(this, inep, pkt.Pdu);                                                          

                            }
                        }
                    }
                    catch (Exception e)
                    {
                        if (OnErrorDetected != null)
                            OnErrorDetected(this, e.Message);
                    }
                }
                else
                {
                    if (OnErrorDetected != null)               
                        if (inlen == 0)
                            OnErrorDetected(this, "Zero length packet received.");                        
                        
                }
            } // while 
            socket.Close();
        }  // Listener 
    }
}
