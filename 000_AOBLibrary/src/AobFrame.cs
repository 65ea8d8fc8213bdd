using System.Collections.Generic;
using System.Text;

namespace AOB_Library
{
    /// <summary>
    /// The frame both ends of the bus speak (shared/protocol.md): STX, station, two command
    /// letters, each data byte as two hex digits, the checksum, ETX.
    /// </summary>
    public static class AobFrame
    {
        public const byte STX = 0x02;
        public const byte ETX = 0x03;

        public static byte[] Build(int station, string command, byte[] data)
        {
            List<byte> frame = new List<byte>();
            frame.Add(STX);
            AddHex(frame, station);
            frame.AddRange(Encoding.ASCII.GetBytes(command));
            foreach (byte b in data) AddHex(frame, b);
            AddHex(frame, CheckSum(frame, frame.Count));
            frame.Add(ETX);
            return frame.ToArray();
        }

        /// <summary>
        /// Takes a frame from STX to ETX apart. False when its form or checksum is wrong.
        /// </summary>
        public static bool Parse(IList<byte> frame, out int station, out string command, out byte[] data)
        {
            station = 0;
            command = null;
            data = null;
            // STX, station (2), command (2), 2 digits a data byte, checksum (2), ETX
            int count = frame.Count;
            if (count < 8 || count % 2 != 0 || frame[0] != STX || frame[count - 1] != ETX) return false;
            if (ReadHex(frame, count - 3) != CheckSum(frame, count - 3)) return false;

            station = ReadHex(frame, 1);
            command = Encoding.ASCII.GetString(new byte[] { frame[3], frame[4] });
            data = new byte[(count - 8) / 2];
            for (int i = 0; i < data.Length; i++)
            {
                int value = ReadHex(frame, 5 + i * 2);
                if (value < 0) return false;
                data[i] = (byte)value;
            }
            return station >= 0;
        }

        /// <summary>
        /// The bytes a value of the command's type letter takes: W 2, D and F 4, L and U 8; T none,
        /// as a text carries its own length.
        /// </summary>
        public static int ValueSize(char type)
        {
            switch (type)
            {
                case 'W': return 2;
                case 'D': case 'F': return 4;
                case 'L': case 'U': return 8;
                default: return 0;
            }
        }

        private static int CheckSum(IList<byte> frame, int end)
        {
            int sum = 0;
            for (int i = 1; i < end; i++) sum += frame[i];
            return sum & 0xFF;
        }

        private static void AddHex(List<byte> frame, int value)
        {
            frame.AddRange(Encoding.ASCII.GetBytes(string.Format("{0:X2}", value & 0xFF)));
        }

        /// <summary>
        /// The byte that the two hex digits at index stand for, or -1 where they are none.
        /// </summary>
        private static int ReadHex(IList<byte> frame, int index)
        {
            int high = HexDigit(frame[index]);
            int low = HexDigit(frame[index + 1]);
            return high < 0 || low < 0 ? -1 : high * 16 + low;
        }

        private static int HexDigit(byte c)
        {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'A' && c <= 'F') return c - 'A' + 10;
            return -1;
        }
    }

    /// <summary>
    /// Packs a frame's data: big-endian numbers, and texts as 2 bytes of length and UTF-8.
    /// </summary>
    public class FrameWriter
    {
        private List<byte> data = new List<byte>();

        public void Add(ulong value, int size)
        {
            for (int shift = (size - 1) * 8; shift >= 0; shift -= 8) data.Add((byte)(value >> shift));
        }

        /// <summary>
        /// The head of a block request and of its answer: table (1 byte), address (2), size (2).
        /// </summary>
        public void AddBlockHead(int table, int address, int size)
        {
            Add((ulong)table, 1);
            Add((ulong)address, 2);
            Add((ulong)size, 2);
        }

        /// <summary>
        /// The data of a WB request and of its answer: table (1 byte), address (2), bit position (1),
        /// bit value (1).
        /// </summary>
        public void AddBit(int table, int address, int bitPosition, int bitValue)
        {
            Add((ulong)table, 1);
            Add((ulong)address, 2);
            Add((ulong)bitPosition, 1);
            Add((ulong)bitValue, 1);
        }

        public void AddString(string value)
        {
            byte[] text = Encoding.UTF8.GetBytes(value ?? "");
            Add((ulong)text.Length, 2);
            data.AddRange(text);
        }

        public byte[] ToArray()
        {
            return data.ToArray();
        }
    }

    /// <summary>
    /// Reads what FrameWriter packed; reading past the end throws IndexOutOfRangeException.
    /// </summary>
    public class FrameReader
    {
        private byte[] data;
        private int position = 0;

        public FrameReader(byte[] data)
        {
            this.data = data;
        }

        public ulong Read(int size)
        {
            ulong value = 0;
            for (int i = 0; i < size; i++) value = (value << 8) | data[position++];
            return value;
        }

        public string ReadString()
        {
            int length = (int)Read(2);
            if (position + length > data.Length) throw new System.IndexOutOfRangeException();
            string value = Encoding.UTF8.GetString(data, position, length);
            position += length;
            return value;
        }
    }
}
