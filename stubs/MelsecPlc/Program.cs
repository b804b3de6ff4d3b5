// Stands in for the MELSEC PLC: a plain device on loopback that keeps X and Y bit memory and
// answers MC protocol (3E frame, binary) batch reads and writes in bit units. Typed lines such
// as "X3 1" set an input; each bit that a client writes is printed.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace MelsecPlc
{
    static class Program
    {
        const int Points = 64;
        static readonly bool[] X = new bool[Points], Y = new bool[Points];

        static void Main(string[] args)
        {
            var listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 5000);
            listener.Start();
            Console.WriteLine($"PLC stand-in on {listener.LocalEndpoint}, X0-X{Points - 1} and Y0-Y{Points - 1}; type e.g. 'X3 1'");
            new Thread(() =>
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var parts = line.Trim().Split(' ');
                if (parts.Length == 2 && parts[0].StartsWith("X") && int.TryParse(parts[0].Substring(1), out int i) && i >= 0 && i < Points)
                {
                    lock (X) X[i] = parts[1] == "1";
                }
                else Console.WriteLine("usage: X<index> 1|0");
            }
            // Without a console the stand-in keeps serving.
            Thread.Sleep(Timeout.Infinite);
        }

        static void Serve(TcpClient client)
        {
            Console.WriteLine($"{client.Client.RemoteEndPoint} connected");
            try
            {
                using (var stream = client.GetStream())
                {
                    while (true)
                    {
                        var header = Read(stream, 9);
                        var answer = Answer(Read(stream, header[7] | header[8] << 8));
                        var response = new byte[] { 0xD0, 0x00, header[2], header[3], header[4], header[5], header[6],
                            (byte)answer.Length, (byte)(answer.Length >> 8) }.Concat(answer).ToArray();
                        stream.Write(response, 0, response.Length);
                    }
                }
            }
            catch (Exception)
            {
                Console.WriteLine("link closed");
            }
        }

        static byte[] Read(NetworkStream stream, int count)
        {
            var buffer = new byte[count];
            for (int got = 0; got < count;)
            {
                int n = stream.Read(buffer, got, count - got);
                if (n == 0) throw new System.IO.EndOfStreamException();
                got += n;
            }
            return buffer;
        }

        // The end code (and read data) for one request: timer, command, subcommand, head, device, points, data.
        static byte[] Answer(byte[] body)
        {
            // An error answer here is the end code alone, while a real MELSEC PLC that answers
            // with a nonzero end code also sends nine bytes of error information after it.
            if (body.Length < 12) return End(0xC059);
            int command = body[2] | body[3] << 8, subcommand = body[4] | body[5] << 8;
            int head = body[6] | body[7] << 8 | body[8] << 16, count = body[10] | body[11] << 8;
            // Only these two device codes are served here, while a real MELSEC CPU also accepts
            // the codes of its other devices.
            var bits = body[9] == 0x9C ? X : body[9] == 0x9D ? Y : null;
            if (bits is null || subcommand != 0x0001 || (command != 0x0401 && command != 0x1401)) return End(0xC059);
            if (head + count > Points) return End(0xC056);
            lock (bits)
            {
                var answer = End(0);
                if (command == 0x0401)
                {
                    answer = new byte[2 + (count + 1) / 2];
                    for (int i = 0; i < count; i++)
                    {
                        if (bits[head + i]) answer[2 + i / 2] |= (byte)(i % 2 == 0 ? 0x10 : 0x01);
                    }
                }
                else if (body.Length < 12 + (count + 1) / 2) return End(0xC059);
                else
                {
                    for (int i = 0; i < count; i++)
                    {
                        bits[head + i] = (body[12 + i / 2] & (i % 2 == 0 ? 0x10 : 0x01)) != 0;
                        Console.WriteLine($"{(bits == X ? "X" : "Y")}{head + i} = {(bits[head + i] ? 1 : 0)}");
                    }
                }
                return answer;
            }
        }

        static byte[] End(int code) => new byte[] { (byte)code, (byte)(code >> 8) };
    }
}
