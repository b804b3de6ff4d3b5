// Replaces the MELSEC PLC driver of the LotusAPI library, which can't be had: an MC protocol
// client (3E frame, binary, bit units) that batch-reads and batch-writes X and Y bits.
using LotusAPI.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

namespace LotusAPI.HW.PLC
{
    public class MelsecSetting : SettingObject
    {
        public Property_<string> IP { get; } =
            new Property_<string>("IP", "127.0.0.1", default(WriteProtectionType), "IP address", "Connection", "", true, false);

        public Property_<int> Port { get; } =
            new Property_<int>("Port", 5000, default(WriteProtectionType), "Port", "Connection", "", true, false);

        public Property_<int> PollInterval { get; } =
            new Property_<int>("PollInterval", 100, default(WriteProtectionType), "Poll interval (ms)", "Connection", "", true, false);

        public MelsecSetting(string path)
        {
            Serializer = new RegistrySerializer(path);
        }
    }

    public class PlcMelsec
    {
        const byte DeviceX = 0x9C, DeviceY = 0x9D;
        const ushort BatchRead = 0x0401, BatchWrite = 0x1401;
        readonly object sync = new object();
        TcpClient client;
        NetworkStream stream;
        volatile bool polling;
        bool[] xbits = new bool[0];

        public PlcMelsec(string name)
        {
            Name = name;
            Setting = new MelsecSetting(name);
            DObits = new Bits(this);
        }

        public string Name { get; }
        public MelsecSetting Setting { get; }
        public PinMap PinMap { get; set; }
        public bool IsConnected { get; private set; }
        public Bits DObits { get; }
        public event Action<string> ConnectedEvent;
        public event Action DisconnectedEvent;
        public event Action<PinInfo, bool, bool> BitChangedEvent;

        public class Bits
        {
            readonly PlcMelsec plc;
            internal bool[] values = new bool[0];

            internal Bits(PlcMelsec plc)
            {
                this.plc = plc;
            }

            // Get gives the last-read Y bit; a set is written to the PLC and read back by the next poll.
            public bool this[int index]
            {
                get => index < values.Length && values[index];
                set => plc.Request(BatchWrite, DeviceY, index, 1, new byte[] { (byte)(value ? 0x10 : 0x00) });
            }
        }

        public void Connect()
        {
            string address = $"{Setting.IP}:{Setting.Port}";
            client = new TcpClient();
            try
            {
                client.Connect(Setting.IP, Setting.Port);
            }
            catch (SocketException ex)
            {
                client.Close();
                // Tells the form that the link is still down, so a checked Connect button is reset.
                DisconnectedEvent?.Invoke();
                throw new Exception($"Plc[{Name}] no answer at {address}: {ex.Message}");
            }
            client.ReceiveTimeout = client.SendTimeout = 3000;
            stream = client.GetStream();
            // The first poll compares with all OFF.
            xbits = DObits.values = new bool[0];
            IsConnected = true;
            Logger.Info($"Plc[{Name}] connected to {address}");
            ConnectedEvent?.Invoke(address);
        }

        public void Start()
        {
            polling = true;
            new Thread(Poll) { IsBackground = true }.Start();
        }

        public void Disconnect()
        {
            polling = false;
            client?.Close();
            if (!IsConnected) return;
            IsConnected = false;
            Logger.Info($"Plc[{Name}] disconnected");
            DisconnectedEvent?.Invoke();
        }

        void Poll()
        {
            while (polling)
            {
                try
                {
                    xbits = Update(PinFunc.DI, DeviceX, xbits);
                    DObits.values = Update(PinFunc.DO, DeviceY, DObits.values);
                }
                catch (Exception ex)
                {
                    // A socket closed by Disconnect ends polling quietly.
                    if (!polling) return;
                    Logger.Error($"Plc[{Name}] {ex.Message}");
                    Disconnect();
                    return;
                }
                Thread.Sleep(Setting.PollInterval);
            }
        }

        // Reads the bits from 0 to the map's highest index of that function and raises
        // BitChangedEvent for each one that changed.
        bool[] Update(PinFunc function, byte device, bool[] old)
        {
            var map = PinMap;
            var indexes = map?.Pins.Where(p => p.Function == function).Select(p => p.Index).ToList();
            if (indexes is null || indexes.Count == 0) return old;
            int count = indexes.Max() + 1;
            var data = Request(BatchRead, device, 0, count, new byte[0]);
            var bits = new bool[count];
            for (int i = 0; i < count; i++)
            {
                bits[i] = (data[i / 2] & (i % 2 == 0 ? 0x10 : 0x01)) != 0;
                bool was = i < old.Length && old[i];
                if (bits[i] == was) continue;
                var bare = new PinInfo { Function = function, Index = i };
                BitChangedEvent?.Invoke(map[bare] ?? bare, was, bits[i]);
            }
            return bits;
        }

        byte[] Request(ushort command, byte device, int head, int count, byte[] data)
        {
            // The request data length counts from the monitoring timer to the end.
            int length = 12 + data.Length;
            var frame = new List<byte> { 0x50, 0x00, 0x00, 0xFF, 0xFF, 0x03, 0x00, (byte)length, (byte)(length >> 8), 0x10, 0x00,
                (byte)command, (byte)(command >> 8), 0x01, 0x00, (byte)head, (byte)(head >> 8), (byte)(head >> 16), device,
                (byte)count, (byte)(count >> 8) };
            frame.AddRange(data);
            lock (sync)
            {
                stream.Write(frame.ToArray(), 0, frame.Count);
                var header = ReadExactly(9);
                if (header[0] != 0xD0 || header[1] != 0x00) throw new Exception("not an MC 3E response");
                var body = ReadExactly(header[7] | header[8] << 8);
                int end = body[0] | body[1] << 8;
                if (end != 0) throw new Exception($"Plc[{Name}] end code 0x{end:X4}");
                return body.Skip(2).ToArray();
            }
        }

        byte[] ReadExactly(int count)
        {
            var buffer = new byte[count];
            for (int got = 0; got < count;)
            {
                int n = stream.Read(buffer, got, count - got);
                if (n == 0) throw new Exception("connection closed by the PLC");
                got += n;
            }
            return buffer;
        }
    }
}
