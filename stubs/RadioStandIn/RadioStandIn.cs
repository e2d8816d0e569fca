// A stand-in for the radio (a device), used because no radio can be had. It speaks the
// program's programming protocol over TCP on this machine: it answers connect, read, write and
// effect frames, and everything it returns comes from what was written to it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RadioStandIn
{
    public class RadioStandIn
    {
        const ushort MsgConnect = 0x1140, MsgWrite = 0x1144, MsgRead = 0x1145, MsgEffect = 0x1158;
        const ushort CnfConnect = 0x1150, CnfSetData = 0x1154, CnfUpload = 0x1155;
        const int AddrSysInfo = 1, AddrSysSet = 2, AddrChannel = 11;
        const byte SwVersion = 1, HwVersion = 1;

        static readonly ushort[] crcTable = MakeCrcTable();

        readonly string address;
        int port;
        readonly object sync = new object();
        readonly Dictionary<int, byte[]> committed = new Dictionary<int, byte[]>();
        readonly Dictionary<int, byte[]> staged = new Dictionary<int, byte[]>();
        TcpListener listener;
        volatile TcpClient client;
        Thread thread;
        volatile bool running;

        public RadioStandIn(string address, int port)
        {
            this.address = address;
            this.port = port;
        }

        /// <summary>If set before Start: committed blocks are loaded from it and saved to it on each commit.</summary>
        public string StoreFile { get; set; }

        // The radio's own model code, reported on connect while no written SYSINFO names one.
        public string Model { get; set; }

        /// <summary>The port listened on (the one chosen by the system after Start when 0 was given).</summary>
        public int Port { get { return port; } }

        public void Start()
        {
            Load();
            IPAddress ip;
            if (!IPAddress.TryParse(address, out ip))
            {
                ip = Array.Find(Dns.GetHostAddresses(address), a => a.AddressFamily == AddressFamily.InterNetwork);
            }
            listener = new TcpListener(ip, port);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            running = true;
            thread = new Thread(AcceptLoop);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            running = false;
            listener.Stop();
            TcpClient c = client;
            if (c != null)
            {
                c.Close();
            }
            thread.Join(2000);
        }

        /// <summary>The committed bytes for (dataAddr, block), or null. block is the channel block for DataAddr 11, else 0.</summary>
        public byte[] Stored(int dataAddr, int block)
        {
            lock (sync)
            {
                byte[] data;
                return committed.TryGetValue(Key(dataAddr, block), out data) ? (byte[])data.Clone() : null;
            }
        }

        /// <summary>Puts bytes straight into the committed store, as if written and committed.</summary>
        public void Seed(int dataAddr, int block, byte[] data)
        {
            lock (sync)
            {
                committed[Key(dataAddr, block)] = (byte[])data.Clone();
            }
        }

        /// <summary>CRC-16 (reflected table, poly 0x8408, init 0xFFFF, no final xor) over count bytes from offset.</summary>
        public static ushort Crc(byte[] data, int offset, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = offset; i < offset + count; i++)
            {
                crc = (ushort)((crc >> 8) ^ crcTable[(crc ^ data[i]) & 0xFF]);
            }
            return crc;
        }

        static ushort[] MakeCrcTable()
        {
            ushort[] table = new ushort[256];
            for (int i = 0; i < 256; i++)
            {
                int value = i;
                for (int bit = 0; bit < 8; bit++)
                {
                    value = (value & 1) != 0 ? (value >> 1) ^ 0x8408 : value >> 1;
                }
                table[i] = (ushort)value;
            }
            return table;
        }

        static int Key(int dataAddr, int block)
        {
            return (dataAddr << 16) | (block & 0xFFFF);
        }

        void AcceptLoop()
        {
            while (running)
            {
                TcpClient c;
                try
                {
                    c = listener.AcceptTcpClient();
                }
                catch (Exception e)
                {
                    if (running)
                    {
                        Console.WriteLine("accept failed: " + e.Message);
                    }
                    break;
                }
                c.NoDelay = true;
                client = c;
                Console.WriteLine("connection from " + c.Client.RemoteEndPoint);
                lock (sync)
                {
                    staged.Clear();
                }
                try
                {
                    Serve(c.GetStream());
                }
                catch (Exception e)
                {
                    if (running)
                    {
                        Console.WriteLine("connection error: " + e.Message);
                    }
                }
                c.Close();
                client = null;
                Console.WriteLine("connection closed");
            }
        }

        // Reads until the peer closes; never closes first and sends nothing unasked.
        void Serve(NetworkStream stream)
        {
            List<byte> pending = new List<byte>();
            byte[] chunk = new byte[20000];
            bool dataAsked = false;
            int n;
            while ((n = stream.Read(chunk, 0, chunk.Length)) > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    pending.Add(chunk[i]);
                }
                byte[] frame;
                while ((frame = NextFrame(pending)) != null)
                {
                    byte[] reply = Handle(frame, ref dataAsked);
                    if (reply != null)
                    {
                        stream.Write(reply, 0, reply.Length);
                    }
                }
            }
        }

        // Takes one whole frame (5F 5F, len at [2..3], total len+6, ending 55 AA) off the front of pending.
        static byte[] NextFrame(List<byte> pending)
        {
            while (true)
            {
                int start = 0;
                while (start + 1 < pending.Count && !(pending[start] == 0x5F && pending[start + 1] == 0x5F))
                {
                    start++;
                }
                if (start > 0)
                {
                    Console.WriteLine("skipped " + start + " byte(s) before a frame head");
                    pending.RemoveRange(0, start);
                }
                if (pending.Count < 4)
                {
                    return null;
                }
                int total = (pending[2] | pending[3] << 8) + 6;
                if (total >= 18 && pending.Count < total)
                {
                    return null;
                }
                if (total < 18 || pending[total - 2] != 0x55 || pending[total - 1] != 0xAA)
                {
                    Console.WriteLine("5F 5F without a valid length or 55 AA tail: skipped");
                    pending.RemoveAt(0);
                    continue;
                }
                byte[] frame = pending.GetRange(0, total).ToArray();
                pending.RemoveRange(0, total);
                return frame;
            }
        }

        byte[] Handle(byte[] f, ref bool dataAsked)
        {
            ushort crc = Crc(f, 4, f.Length - 8);
            if (crc != U16(f, f.Length - 4))
            {
                Console.WriteLine(string.Format("bad CRC: frame has {0:X4}, computed {1:X4} (not rejected)", U16(f, f.Length - 4), crc));
            }
            ushort msgId = U16(f, 10);
            if (msgId == MsgConnect && f.Length >= 40)
            {
                return Connect(f, dataAsked);
            }
            if (msgId == MsgRead && f.Length >= 30)
            {
                dataAsked = true;
                return Read(f);
            }
            if (msgId == MsgWrite && f.Length >= 26)
            {
                dataAsked = true;
                return Write(f);
            }
            if (msgId == MsgEffect && f.Length >= 24)
            {
                Effect(f[18]);
                return null;
            }
            Console.WriteLine(string.Format("msgID {0:X4}, {1} bytes: ignored", msgId, f.Length));
            return null;
        }

        byte[] Connect(byte[] f, bool dataAsked)
        {
            uint readKey = U32(f, 27);
            if (dataAsked)
            {
                // A late duplicate of the first connect: an answer could land next to a data reply and hide it.
                Console.WriteLine("connect after data requests on this connection: not answered");
                return null;
            }
            byte[] payload = new byte[12];
            payload[0] = 0x00;
            payload[1] = 0xFF;
            Array.Copy(f, 19, payload, 2, 8);
            if (!string.IsNullOrEmpty(Model))
            {
                Array.Clear(payload, 2, 8);
                Encoding.ASCII.GetBytes(Model, 0, Math.Min(8, Model.Length), payload, 2);
            }
            lock (sync)
            {
                byte[] sysSet;
                if (committed.TryGetValue(Key(AddrSysSet, 0), out sysSet) && sysSet.Length >= 5
                    && sysSet[0] == 1 && U32(sysSet, 1) != readKey)
                {
                    payload[0] = 0xFF;
                    payload[1] = 0x01;
                }
                byte[] sysInfo;
                if (committed.TryGetValue(Key(AddrSysInfo, 0), out sysInfo))
                {
                    int len = Math.Min(8, sysInfo.Length);
                    bool hasModel = false;
                    for (int i = 0; i < len; i++)
                    {
                        hasModel |= sysInfo[i] != 0;
                    }
                    if (hasModel)
                    {
                        Array.Clear(payload, 2, 8);
                        Array.Copy(sysInfo, 0, payload, 2, len);
                    }
                }
            }
            payload[10] = SwVersion;
            payload[11] = HwVersion;
            Console.WriteLine(string.Format("connect type {0} readKey {1:X8}: status {2:X2} {3:X2}, model \"{4}\"",
                f[18], readKey, payload[0], payload[1], Encoding.ASCII.GetString(payload, 2, 8).TrimEnd('\0')));
            return MakeFrame(CnfConnect, payload);
        }

        byte[] Read(byte[] f)
        {
            int items = U16(f, 14), addr = U16(f, 16), length = U16(f, 18);
            int block = addr == AddrChannel ? U16(f, 24) : 0;
            if (items * length + 22 > 0xFFFF)
            {
                Console.WriteLine(string.Format("read addr {0}: {1} x {2} bytes is too long for a frame: ignored", addr, items, length));
                return null;
            }
            byte[] payload = new byte[10 + items * length];
            Put16(payload, 2, items);
            Put16(payload, 4, addr);
            Put16(payload, 6, length);
            Put16(payload, 8, block);
            byte[] data;
            lock (sync)
            {
                committed.TryGetValue(Key(addr, block), out data);
                if (data != null)
                {
                    Array.Copy(data, 0, payload, 10, Math.Min(data.Length, items * length));
                }
            }
            Console.WriteLine(string.Format("read  addr {0} block {1}: {2} x {3} bytes, {4}", addr, block, items, length,
                data == null ? "nothing stored (zeros)" : data.Length + " bytes stored"));
            return MakeFrame(CnfUpload, payload);
        }

        byte[] Write(byte[] f)
        {
            int addr = U16(f, 16), chArr = U16(f, 20);
            int block = addr == AddrChannel ? chArr : 0;
            byte[] data = new byte[f.Length - 26];
            Array.Copy(f, 22, data, 0, data.Length);
            lock (sync)
            {
                staged[Key(addr, block)] = data;
            }
            byte[] payload = new byte[6];
            Put16(payload, 2, addr);
            Put16(payload, 4, chArr);
            Console.WriteLine(string.Format("write addr {0} block {1}: {2} bytes staged", addr, block, data.Length));
            return MakeFrame(CnfSetData, payload);
        }

        void Effect(int opt)
        {
            lock (sync)
            {
                int count = staged.Count;
                if (opt == 2)
                {
                    foreach (KeyValuePair<int, byte[]> kv in staged)
                    {
                        committed[kv.Key] = kv.Value;
                    }
                    staged.Clear();
                    Save();
                    Console.WriteLine("effect 2 (write done): " + count + " block(s) committed");
                }
                else if (opt == 3)
                {
                    staged.Clear();
                    Console.WriteLine("effect 3 (cancel): " + count + " staged block(s) discarded");
                }
                else
                {
                    Console.WriteLine("effect " + opt + ": nothing to do");
                }
            }
        }

        static byte[] MakeFrame(ushort msgId, byte[] payload)
        {
            int total = payload.Length + 18;
            byte[] f = new byte[total];
            Put16(f, 0, 0x5F5F);
            Put16(f, 2, total - 6);
            Put16(f, 4, 0x2B00);
            Put16(f, 6, 0x0300);
            Put16(f, 8, 2);
            Put16(f, 10, msgId);
            Put16(f, 12, payload.Length);
            Array.Copy(payload, 0, f, 14, payload.Length);
            Put16(f, total - 4, Crc(f, 4, total - 8));
            f[total - 2] = 0x55;
            f[total - 1] = 0xAA;
            return f;
        }

        void Load()
        {
            if (StoreFile == null || !File.Exists(StoreFile))
            {
                return;
            }
            using (BinaryReader r = new BinaryReader(File.OpenRead(StoreFile)))
            {
                int count = r.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    int key = r.ReadInt32();
                    committed[key] = r.ReadBytes(r.ReadInt32());
                }
            }
            Console.WriteLine(committed.Count + " block(s) loaded from " + StoreFile);
        }

        void Save()
        {
            if (StoreFile == null)
            {
                return;
            }
            using (BinaryWriter w = new BinaryWriter(File.Create(StoreFile)))
            {
                w.Write(committed.Count);
                foreach (KeyValuePair<int, byte[]> kv in committed)
                {
                    w.Write(kv.Key);
                    w.Write(kv.Value.Length);
                    w.Write(kv.Value);
                }
            }
        }

        static ushort U16(byte[] b, int i)
        {
            return (ushort)(b[i] | b[i + 1] << 8);
        }

        static uint U32(byte[] b, int i)
        {
            return (uint)(b[i] | b[i + 1] << 8 | b[i + 2] << 16 | b[i + 3] << 24);
        }

        static void Put16(byte[] b, int i, int value)
        {
            b[i] = (byte)value;
            b[i + 1] = (byte)(value >> 8);
        }
    }
}
