/*
 * Talks to a device over TCP at one IP address, using a command port and a live-data port, each
 * held in a SocketObj. Every send connects the command socket on demand, so callers need not call
 * Connect first. Replies go into one 5 MB buffer that is shared by the command reply path, the
 * file transfer and the live reads, and each path copies its bytes out before returning. The file
 * transfer uses its own TcpClient on the command port and drops the held sockets first, then
 * reconnects the command socket afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Timers;
using System.Data;
using Font = System.Drawing.Font;
using System.Net.Http;
using System.Diagnostics.Eventing.Reader;
using System.ComponentModel.Design;

namespace EllaNor.RexSocket
{
    class RexSocket
    {

        // buffer size: 1024 bytes x 1024 ( bytes per 1MB ) x 5 ( MB )
        // adjust this arbitrary value as needed
        private const int MaxBufferSize = 1024 * 1024 * 5; // 5242880 bytes = 5MB( 1 MB = 1,048,576 bytes )
        /// <summary>
        /// Every receive path in the class reads into this one buffer, so its contents are only
        /// valid until the next receive.
        /// </summary>
        private byte[] buffer = new byte[MaxBufferSize];

        private static int PortCmd = 5053;
        private static int PortLive = 5054;
        private IPAddress _serverIp;

        public bool CancelData = false;

        public class SocketObj
        {
            public IPEndPoint endpoint;
            public Socket socket;

            public SocketObj()
            {

            }
        }
        /// <summary>
        /// Both sockets stay null until Connect runs for them; the constructor only fills in the
        /// endpoints.
        /// </summary>
        public SocketObj objCmd = new SocketObj();
        public SocketObj objLive = new SocketObj();

        public RexSocket(IPAddress serverIp)
        {
            _serverIp = serverIp;

            objCmd.endpoint = new IPEndPoint(_serverIp, PortCmd); ;
            objLive.endpoint = new IPEndPoint(_serverIp, PortLive); ;
        }

        /// <summary>
        /// Returns true once SendAsync reports at least one byte sent and never reads a reply; if
        /// Connect failed, the send throws and false is returned.
        /// </summary>
        public async Task<bool> OnlySendCmd(byte[] cmd, bool TryToReconnect = true)
        {
            await Connect(objCmd);
            try
            {
                if (await objCmd.socket.SendAsync(new ArraySegment<byte>(cmd), SocketFlags.None) > 0)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                return false;
            }

            return false;
        }


        /// <summary>
        /// Counts consecutive failed SendCmd attempts and is reset only when a reply arrives, so
        /// the count carries over between calls.
        /// </summary>
        int timeoutCounter = 0;

        /// <summary>
        /// A null obj means the command connection, and a connected socket is reused unless
        /// forceConnect is set. Otherwise a new socket replaces the old one, connect errors are
        /// swallowed, and the result is the new socket's Connected state.
        /// </summary>
        public async Task<bool> Connect(SocketObj obj = null, bool forceConnect = false)
        {
            if (obj is null)
            {
                obj = objCmd;
            }

            if (obj.socket != null && obj.socket.Connected && !forceConnect)
                return true;

            // new socket instance
            obj.socket = new Socket(obj.endpoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

            try
            {
                await obj.socket.ConnectAsync(obj.endpoint);
            }
            catch (Exception e)
            {
            }

            return obj.socket.Connected;
        }

        /// <summary>
        /// Does nothing for a null socket or one that is not connected.
        /// </summary>
        public void SocketDisconnect(Socket sock)
        {
            if (sock == null || !sock.Connected)
                return;

            sock.Disconnect(false);
            sock.Dispose();
        }

        public void Disconnect()
        {
            SocketDisconnect(objCmd.socket);
            SocketDisconnect(objLive.socket);
        }

        /// <summary>
        /// The receive is started before the send and raced against a 5 s delay. With no reply, the
        /// socket is closed, reconnected and the call recurses: starting from 0, failures raise the
        /// counter to 1, 2, 3 and then 4, which is above 3 and yields an empty array, so four
        /// attempts in all.
        /// </summary>
        public async Task<byte[]> SendCmd(byte[] cmd, bool TryToReconnect = true)
        {
            int received = 0;

            await Connect(objCmd);

            try
            {
                Task timeoutTask = Task.Delay(5000);

                Task<int> receiveTask = objCmd.socket.ReceiveAsync(new ArraySegment<byte>(buffer), SocketFlags.None);

                if (await objCmd.socket.SendAsync(new ArraySegment<byte>(cmd), SocketFlags.None) > 0)
                {
                    if (await Task.WhenAny(timeoutTask, receiveTask) == receiveTask)
                    {
                        timeoutCounter = 0;
                        received = receiveTask.Result;
                    }
                }

                if (received == 0)
                {
                    timeoutCounter++;
                    // The old socket is closed so its pending receive cannot write into the
                    // shared buffer later.
                    objCmd.socket.Close();
                    await Connect(objCmd, true);

                    if (timeoutCounter > 3)
                        return new byte[0];

                    return await SendCmd(cmd, true);
                }

                // Copies only the received bytes out of the shared buffer.
                return buffer.Take(received).ToArray();
            }
            catch (Exception e)
            {
                timeoutCounter++;
                // An exception reconnects and retries once with TryToReconnect false, so the retry
                // cannot recurse again through this path.
                if ((!objCmd.socket.Connected) & TryToReconnect)
                {
                    await Connect(objCmd, true);
                    return await SendCmd(cmd, false);
                }

                return new byte[0];
            }
        }

        /// <summary>
        /// Blocks until the stop command's reply arrives and discards it.
        /// </summary>
        void StopSendData(RexSocket socket)
        {
            Task.Run(async () =>
            {
                return await socket.SendCmd(RexCmds.STOP_SEND_DATA.ToBytes());
            }).Result.ToArray();
        }

        /// <summary>
        /// TargetSize arrives in 512-byte units, for example 10 becomes 5120 bytes. Returns true
        /// when at least that many bytes reached DestFileName; the file is created or truncated
        /// first.
        /// </summary>
        public async Task<bool> SendCmd(byte[] cmd, long TargetSize, string DestFileName)
        {
            Disconnect();

            int totalRecd = 0;
            TargetSize *= 512;

            DateTime lastSend = DateTime.Now;

            // Make a new TCPClient and Connect it to Server
            using (var tcpClient = new TcpClient())
            {
                tcpClient.Connect(_serverIp, PortCmd);

                using (var stream = tcpClient.GetStream())
                {
                    stream.Write(cmd, 0, cmd.Length);
                    using (FileStream fs = new FileStream(DestFileName, FileMode.Create, FileAccess.Write))
                    {
                        // The loop ends once at least TargetSize bytes are written, on CancelData,
                        // when the device closes the connection, or after 5 s without data. It
                        // polls DataAvailable without a delay, so it spins while waiting. Up to one
                        // buffer's worth beyond TargetSize can be written.
                        while (TargetSize > totalRecd)
                        {
                            if (stream.DataAvailable)
                            {
                                int recd = stream.Read(buffer, 0, buffer.Length);
                                lastSend = DateTime.Now;
                                fs.Write(buffer, 0, recd);
                                totalRecd += recd;

                                if (CancelData)
                                    break;
                            }
                            else if (CancelData || (tcpClient.Client.Poll(0, SelectMode.SelectRead) && tcpClient.Client.Available == 0) || (DateTime.Now - lastSend).TotalMilliseconds > 5000)
                                break;
                        }
                    }
                }
            }

            // Restores the command socket that Disconnect dropped, so the stop command below can
            // use it.
            await Connect(objCmd);

            // After a cancelled transfer, tells the device to stop sending, then clears the flag
            // for the next transfer.
            if (CancelData)
            {
                StopSendData(this);
                CancelData = false;
            }

            return totalRecd >= TargetSize;
        }

        /// <summary>
        /// Returns the byte count of one receive from the live socket, or -1 on timeout or error.
        /// If the live socket was never connected, the receive throws and the catch path connects
        /// it and reads again.
        /// </summary>
        public int ReadLiveStream(byte Channel, IntPtr liveBuffer, bool TryReconnect = true)
        {
            int recd = -1;

            try
            {
                recd = ReceiveWithTimeout(objLive.socket, buffer, 5000).GetAwaiter().GetResult();

                if (recd <= 0 && TryReconnect)
                {
                    Connect(objLive, true).GetAwaiter().GetResult();
                    // The retry's result becomes the returned count.
                    recd = ReadLiveStream(Channel, liveBuffer, false);
                }
                else if (recd > 0)
                {
                    // At most 512 bytes are copied, so liveBuffer must hold 512 bytes, while the
                    // returned count may be larger.
                    Marshal.Copy(buffer, 0, liveBuffer, Math.Min(512, recd));
                }

            }
            catch (Exception e)
            {
                // An exception during the receive leaves recd at -1, so this path reconnects
                // once when TryReconnect is set.
                if (recd <= 0 && TryReconnect)
                {
                    Connect(objLive, true).GetAwaiter().GetResult();
                    recd = ReadLiveStream(Channel, liveBuffer, false);
                }
            }


            return recd;
        }

        /// <summary>
        /// Receives data with timeout
        /// </summary>
        /// <returns>number of bytes read or -1 if timeout</returns>
        private static async Task<int> ReceiveWithTimeout(Socket socket, byte[] buffer, int timeoutMs)
        {
            // On timeout the socket is closed so the pending receive cannot write into the shared
            // buffer later.
            var receiveTask = socket.ReceiveAsync(new ArraySegment<byte>(buffer), SocketFlags.None);
            var timeoutTask = Task.Delay(timeoutMs);

            // Whichever task finishes first decides the result; a receive that completes with 0
            // bytes is returned as 0, not -1.
            if (await Task.WhenAny(receiveTask, timeoutTask) == receiveTask)
            {
                return receiveTask.Result;
            }
            else
            {
                socket.Close();
                return -1;
            }
        }
    }
}
