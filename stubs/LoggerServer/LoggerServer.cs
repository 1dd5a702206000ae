// STAND-IN for a ReXgen logger on TCP/IP, a device this machine doesn't have. Serves the protocol of the program's
// own code (src/EllaNor/RexSocket: RexSocket, SocketInterface, s1.cs RexCmds) on 127.0.0.1 only: commands on port
// 5053, live data on 5054. The simulated logger behind it is the USB stand-in's (stubs/USBDll/USBDllComm.cs, compiled
// in), so it keeps its state in a folder the same way (see the top of that file).
//
// START:  mono stubs/LoggerServer/bin/Debug/net48/LoggerServer.exe <state folder (created if missing)>
//         It prints "Listening on 127.0.0.1:5053" when ready; the program connects through Interface > TCP/IP.
//
// Frames as SocketInterface sends them: int16 tx_len, int16 rx_len, uint16 command, then the parameters: tx_len-2
// bytes, except START_SEND_DATA (8: first and last sector), GET_PARTITION_LOGCOUNT (5: partition and an int) and
// SD_FORMAT (2, then the partition count and sizes when sent). Each reply is rx_len bytes in one send: int16 rx_len,
// uint16 command, status 0, then the payload from byte 5. START_SEND_DATA is answered with the raw sectors; REFLASH_FINISH
// gets no reply: the logger restarts (the connection closes). GET_ACTIVE_CONFIG serves the active configuration in
// order from its start, which GET_ACTIVE_CONFIG_INFO resets. Transfers pass through transfer.bin in the state folder.
// Live data: after LIVE_DATA_START, until LIVE_DATA_STOP, every client of the live port gets the blocks of live.bin in
// the state folder (USBDllComm.LiveBlock), one 512-byte block every 100 ms; without live.bin nothing is sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using USBDll;

namespace LoggerServer
{
    static class Program
    {
        const int PortCmd = 5053, PortLive = 5054, FlashSize = 524288;
        static readonly object Sync = new object();
        static readonly List<TcpClient> LiveClients = new List<TcpClient>();
        static string Transfer;
        static byte[] config = new byte[0], flash, active = new byte[0];
        static int activePos;
        static volatile int liveRun;

        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: LoggerServer <state folder>");
                return 2;
            }
            Environment.SetEnvironmentVariable(USBDllComm.SettingName, Directory.CreateDirectory(args[0]).FullName);
            Transfer = Path.Combine(USBDllComm.Folder, "transfer.bin");
            // The listeners reuse the address (a restarted logger finds its port in TIME_WAIT), and under Mono that
            // also lets a second listener share the port: refuse to start beside another logger.
            using (var probe = new TcpClient())
                if (probe.ConnectAsync(IPAddress.Loopback, PortCmd).ContinueWith(t => !t.IsFaulted).Result)
                {
                    Console.Error.WriteLine("Port " + PortCmd + " is in use");
                    return 1;
                }
            TcpListener live = Listen(PortLive), cmd = Listen(PortCmd);
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = live.AcceptTcpClient();
                    client.SendTimeout = 1000; // a client that doesn't read is dropped
                    lock (LiveClients) LiveClients.Add(client);
                }
            }) { IsBackground = true }.Start();
            Console.WriteLine("Listening on 127.0.0.1:" + PortCmd + " (live data " + PortLive + "), state in " + USBDllComm.Folder);
            while (true)
            {
                TcpClient client = cmd.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static TcpListener Listen(int port)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            return listener;
        }

        static bool Read(Stream net, byte[] buf)
        {
            int at = 0, got;
            while (at < buf.Length && (got = net.Read(buf, at, buf.Length - at)) > 0)
                at += got;
            return at == buf.Length;
        }

        static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (NetworkStream net = client.GetStream())
                {
                    var header = new byte[6];
                    while (Read(net, header))
                    {
                        short tx = BitConverter.ToInt16(header, 0), rx = BitConverter.ToInt16(header, 2);
                        ushort cmd = BitConverter.ToUInt16(header, 4);
                        var param = new byte[Math.Max(0, cmd == 0x13 ? 8 : cmd == 0x25 ? 5 : cmd == 0x0E ? 2 : tx - 2)];
                        if (!Read(net, param))
                            return;
                        if (cmd == 0x0E && net.DataAvailable)
                        {
                            var sizes = new byte[net.ReadByte()];
                            Read(net, sizes);
                            param = param.Concat(new[] { (byte)sizes.Length }).Concat(sizes).ToArray();
                        }
                        var p = new BinaryReader(new MemoryStream(param));
                        lock (Sync)
                        {
                            if (cmd == 0x13) // START_SEND_DATA
                            {
                                if (USBDllComm.SDRequestSendData(Transfer, p.ReadUInt32(), p.ReadUInt32()) == 0)
                                    using (var fs = File.OpenRead(Transfer))
                                        fs.CopyTo(net);
                                continue;
                            }
                            if (cmd == 0x09) // REFLASH_FINISH: byte sum, then the new firmware; the logger restarts
                            {
                                if (flash != null && p.ReadInt16() == (short)flash.Sum(b => b))
                                {
                                    File.WriteAllBytes(Transfer, flash);
                                    USBDllComm.ReflashFile(Transfer, out _);
                                }
                                flash = null;
                                return;
                            }
                            var reply = new byte[Math.Max((int)rx, 5)];
                            var w = new BinaryWriter(new MemoryStream(reply));
                            w.Write(rx);
                            w.Write(cmd);
                            w.Write((byte)0);
                            Answer(cmd, p, w);
                            net.Write(reply, 0, reply.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
            }
        }

        static byte Part(string[] parts, int i)
        {
            return i < parts.Length && byte.TryParse(parts[i], out byte b) ? b : (byte)0;
        }

        /// <summary>
        /// Writes the payload of the reply to cmd; commands not listed (STOP_SEND_DATA, live data start and stop,
        /// MMC info) get the bare reply. Live data start and stop start and stop sending live data.
        /// </summary>
        static void Answer(ushort cmd, BinaryReader p, BinaryWriter w)
        {
            switch (cmd)
            {
                case 0x02: // GET_FIRMWARE: "major.minor.patch state"
                    string[] fw = USBDllComm.GetFirmware().Split(' '), v = fw[0].Split('.');
                    w.Write((ushort)Part(v, 0));
                    w.Write(Part(v, 1));
                    w.Write(Part(v, 2));
                    w.Write((byte)Array.IndexOf(new[] { "", "A", "B", "RC" }, fw.Length > 1 ? fw[1] : ""));
                    break;
                case 0x07: // REFLASH_INIT
                    flash = new byte[FlashSize];
                    break;
                case 0x08: // REFLASH_SEND
                {
                    uint at = p.ReadUInt32();
                    byte[] data = p.ReadBytes(p.ReadUInt16());
                    Array.Copy(data, 0, flash, at, Math.Min(data.Length, FlashSize - at));
                    break;
                }
                case 0x0A: // GET_ACTIVE_CONFIG_INFO
                    USBDllComm.GetActiveConfigurationInfo(out _, out Guid guid, out uint size);
                    w.Write(guid.ToByteArray());
                    w.Write(size);
                    active = USBDllComm.GetActiveConfiguration(Transfer) == 0 ? File.ReadAllBytes(Transfer) : new byte[0];
                    activePos = 0;
                    break;
                case 0x0B: // INIT_SEND_CONFIG: length and GUID
                    config = new byte[p.ReadInt32()];
                    break;
                case 0x0C: // SEND_CONFIG
                {
                    uint at = p.ReadUInt32();
                    byte[] data = p.ReadBytes(p.ReadUInt16());
                    Array.Copy(data, 0, config, at, data.Length);
                    break;
                }
                case 0x0D: // FINISH_SEND_CONFIG: byte sum, then the logger takes the configuration
                    bool ok = p.ReadUInt16() == (ushort)config.Sum(b => b);
                    if (ok)
                        File.WriteAllBytes(Transfer, config);
                    w.Write((byte)(ok && USBDllComm.Reconfigure(Transfer) == ConfigureResult.Ok ? 0 : 1));
                    break;
                case 0x0E: // SD_FORMAT
                {
                    ushort type = p.ReadUInt16();
                    byte count = p.BaseStream.Length > 2 ? p.ReadByte() : (byte)0;
                    USBDllComm.SDFormat(type, count, p.ReadBytes(count), out short status);
                    w.Write((byte)status);
                    break;
                }
                case 0x0F: // GET_LOGCOUNT
                    w.Write(USBDllComm.SDLogCount(0));
                    break;
                case 0x25: // GET_PARTITION_LOGCOUNT
                    w.Write(USBDllComm.SDLogCount(p.ReadByte()));
                    break;
                case 0x10: // GET_LOG_INFO
                    LogInfo(w, 0, p.ReadUInt16());
                    break;
                case 0x26: // GET_PARTITION_LOG_INFO
                    LogInfo(w, p.ReadByte(), p.ReadUInt16());
                    break;
                case 0x11: // GET_TIME
                    USBDllComm.GetDateTime(out uint time);
                    w.Write(time);
                    break;
                case 0x12: // SET_TIME
                    USBDllComm.SetDateTime(p.ReadUInt32());
                    break;
                case 0x15: // GET_SERIAL_NUMBER
                    USBDllComm.DPGetSerialNumber(out byte[] serialText);
                    w.Write(serialText);
                    break;
                case 0x1C: // GET_ACTIVE_CONFIG: the next n bytes
                {
                    int n = Math.Max(0, Math.Min(p.ReadUInt16(), active.Length - activePos));
                    w.Write(active, activePos, n);
                    activePos += n;
                    break;
                }
                case 0x23: // GET_EEPROM_PAGE
                    USBDllComm.GetEEPROMPageFormat(p.ReadByte(), out byte[] page);
                    w.Write(page);
                    break;
                case 0x27: // GET_REXGEN_INFO
                    USBDllComm.GetRexgenInfo(out byte partitions, out uint serial);
                    w.Write(partitions);
                    w.Write(serial);
                    break;
                case 0x29: // GET_ENCRYPTED_KEY
                    w.Write(USBDllComm.GetEncryptedKey());
                    break;
                case 0x2A: // CONFIRM_ENCRYPTED_KEY
                    w.Write((byte)(USBDllComm.ConfirmDecrytpedKey(p.ReadBytes((int)p.BaseStream.Length)) ? 0 : 1));
                    break;
                case 0x2B: // IS_DEVICE_LOCKED
                    w.Write((byte)USBDllComm.IsDeviceLocked());
                    break;
                case 0x2E: // GET_MICRO_TYPE
                    w.Write(USBDllComm.GetMicroType());
                    break;
                case 0x19: // LIVE_DATA_START
                    int run = ++liveRun;
                    new Thread(() => SendLiveData(run)) { IsBackground = true }.Start();
                    break;
                case 0x1A: // LIVE_DATA_STOP
                    liveRun++;
                    break;
            }
        }

        static void SendLiveData(int run)
        {
            for (int n = 0; run == liveRun; n++)
            {
                byte[] block = USBDllComm.LiveBlock(n);
                lock (LiveClients)
                    foreach (TcpClient client in LiveClients.ToList())
                        try
                        {
                            if (block != null)
                                client.GetStream().Write(block, 0, block.Length);
                        }
                        catch (Exception)
                        {
                            LiveClients.Remove(client);
                            client.Close();
                        }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Log info from byte 5: dates, logging times, data size, sectors, GUID, 255-byte file name, encrypted flag.
        /// </summary>
        static void LogInfo(BinaryWriter w, byte partition, ushort number)
        {
            USBDllComm.SDLogInfo(partition, number, out uint startDate, out uint endDate, out uint logStart, out uint logEnd,
                out uint startSector, out uint endSector, out uint size, out Guid guid, out string name, out bool encrypted);
            foreach (uint x in new[] { startDate, endDate, logStart, logEnd, size, startSector, endSector })
                w.Write(x);
            w.Write(guid.ToByteArray());
            var text = new byte[255];
            byte[] utf8 = Encoding.UTF8.GetBytes(name);
            Array.Copy(utf8, text, Math.Min(utf8.Length, text.Length));
            w.Write(text);
            w.Write(encrypted);
        }
    }
}
