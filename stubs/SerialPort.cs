// Stand-in for the serial link and the evaluation board behind it. Mono's SerialPort cannot open
// a pseudo-terminal here and never raises DataReceived, and no board is attached, so this type
// takes the place of System.dll's SerialPort (warning CS0436) with the members that Form1 calls.
// One board sits on COM3. Its LPDDR SDRAM lasts as long as the program, and it answers Form1's
// protocol from what was written to it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort : Component
    {
        private static readonly object portLock = new object();
        private static SerialPort holder;
        private readonly Queue<byte> input = new Queue<byte>();
        private readonly Queue<byte> line = new Queue<byte>();
        private readonly object eventLock = new object();
        private SerialDataReceivedEventHandler dataReceived;

        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public static string[] GetPortNames()
        {
            return new[] { EvaluationBoard.PortName };
        }

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public Parity Parity { get; set; }
        public StopBits StopBits { get; set; }
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }

        public bool IsOpen
        {
            get { lock (portLock) return holder == this; }
        }

        public void Open()
        {
            lock (portLock)
            {
                // Windows gives a COM port to one handle at a time.
                if (holder != null)
                    throw new UnauthorizedAccessException("Access to the port '" + PortName + "' is denied.");
                holder = this;
            }
        }

        public void Close()
        {
            lock (portLock)
            {
                if (holder == this) holder = null;
            }
            lock (input) line.Clear();
            DiscardInBuffer();
        }

        protected override void Dispose(bool disposing)
        {
            Close();
            base.Dispose(disposing);
        }

        public int BytesToRead
        {
            get { lock (input) return input.Count; }
        }

        public void DiscardInBuffer()
        {
            lock (input) input.Clear();
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            lock (input)
            {
                for (int i = offset; i < offset + count; i++)
                    foreach (byte b in EvaluationBoard.Receive(buffer[i])) line.Enqueue(b);
            }
            ThreadPool.QueueUserWorkItem(delegate { Arrive(); });
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (input)
            {
                while (input.Count == 0)
                {
                    if (!Monitor.Wait(input, ReadTimeout)) throw new TimeoutException("The operation has timed out.");
                }
                int n = Math.Min(count, input.Count);
                for (int i = 0; i < n; i++) buffer[offset + i] = input.Dequeue();
                return n;
            }
        }

        public int ReadByte()
        {
            byte[] one = new byte[1];
            Read(one, 0, 1);
            return one[0];
        }

        public event SerialDataReceivedEventHandler DataReceived
        {
            add { lock (input) dataReceived += value; }
            remove { lock (input) dataReceived -= value; }
        }

        // The board's reply comes down the line one byte at a time. As in .NET, DataReceived is
        // raised on another thread, one call at a time, as each byte arrives, to the handlers
        // attached by then. The event arguments are null: System.dll's have no public
        // constructor, and Form1's handler does not read them.
        private void Arrive()
        {
            lock (eventLock)
            {
                while (true)
                {
                    SerialDataReceivedEventHandler handler;
                    lock (input)
                    {
                        if (line.Count == 0) return;
                        input.Enqueue(line.Dequeue());
                        Monitor.PulseAll(input);
                        handler = dataReceived;
                    }
                    if (handler != null) handler(this, null);
                }
            }
        }
    }

    // The evaluation board and its LPDDR SDRAM, held as 64-bit words by address. A word never
    // written reads as zero.
    internal static class EvaluationBoard
    {
        public const string PortName = "COM3";
        private const int BurstWords = 256;
        private static readonly Dictionary<uint, ulong> memory = new Dictionary<uint, ulong>();
        private static readonly List<byte> operands = new List<byte>();
        private static byte command;

        // Takes one byte from the host and returns what the board sends back. 0x31 single write
        // and 0x33 burst write: 'a', 4 address bytes, 'd', 8 data bytes. 0x32 single read and 0x34
        // burst read: 'a', 4 address bytes, then the reply. Numbers are most significant byte
        // first. Any other command byte gets no answer.
        public static byte[] Receive(byte b)
        {
            lock (memory)
            {
                List<byte> reply = new List<byte>();
                if (command == 0)
                {
                    if (b < 0x31 || b > 0x34) return reply.ToArray();
                    command = b;
                    operands.Clear();
                    reply.Add((byte)'a');
                    return reply.ToArray();
                }
                operands.Add(b);
                uint address = (uint)Number(0, 4);
                int words = command == 0x33 || command == 0x34 ? BurstWords : 1;
                bool write = command == 0x31 || command == 0x33;
                if (write && operands.Count == 4)
                {
                    reply.Add((byte)'d');
                }
                else if (write && operands.Count == 12)
                {
                    for (int i = 0; i < words; i++) memory[address + (uint)(8 * i)] = Number(4, 8);
                    command = 0;
                }
                else if (!write && operands.Count == 4)
                {
                    // Single: 1 leading byte, then the word most significant byte first. Burst: 2
                    // leading bytes, then each word least significant byte first, as the memory
                    // holds it.
                    reply.AddRange(new byte[words == 1 ? 1 : 2]);
                    for (int i = 0; i < words; i++)
                    {
                        ulong word;
                        memory.TryGetValue(address + (uint)(8 * i), out word);
                        for (int k = 0; k < 8; k++) reply.Add((byte)(word >> (words == 1 ? 56 - 8 * k : 8 * k)));
                    }
                    command = 0;
                }
                return reply.ToArray();
            }
        }

        private static ulong Number(int start, int length)
        {
            ulong value = 0;
            for (int i = start; i < start + length && i < operands.Count; i++) value = value << 8 | operands[i];
            return value;
        }
    }
}
