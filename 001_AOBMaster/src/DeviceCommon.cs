/*
 * Base for the master's links: a subclass supplies byte input and output by overriding the virtual
 * members, and the public request methods build on them. Each request method packs its data with
 * FrameWriter; Request clears the device, sends the built frame, collects bytes up to ETX, shows
 * them in the code view, parses the last frame among them and checks station and lower-case
 * command before handing the data to the method's reader. Each request ends in one line on the
 * main form with the decoded answer, "no answer" or "bad answer". The caller waits until ETX
 * arrives or a second passes with no new byte.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using AOB_Library;
using NetTools;

namespace AOB_Master
{
    /// <summary>
    /// The base of the master's devices. It builds each request of the bus protocol, sends it
    /// through the device, reads the answer and writes one line to the message list. The base
    /// itself stands for no device and is never open.
    /// </summary>
    class DeviceCommon
    {
        public static int nVersionMajor = 1;
        public static int nVersionMinor = 0;
        public static int nVersionBuild = 0;
        public static int nVersionRevision = 0;

        // An answer is given up when no byte has come for this many milliseconds.
        private const int nAnswerTimeOut = 1000;
        /// <summary>
        /// Restarted at the start of each answer and after each byte, so the limit applies to the
        /// gap between bytes, not to the whole answer.
        /// </summary>
        private TimeOutClass answerTimeOut = new TimeOutClass();

        public virtual bool IsOpen { get { return false; } }

        public virtual void UnInit()
        {
        }

        public virtual void Write(byte[] data, int offset, int count)
        {
        }

        public virtual int ReadByte()
        {
            // A negative value makes ReadAnswer stop at once.
            return -1;
        }

        public virtual int BytesToRead()
        {
            // With no bytes waiting, ReadAnswer only sleeps until the time-out, so the base always
            // ends in "no answer".
            return 0;
        }

        protected virtual void ClearDevice()
        {
        }

        public void SendVersion(int station)
        {
            Request(station, "SV", new FrameWriter(), String.Format("SV Station={0}", station),
                answer => String.Format("Version {0}.{1}.{2}.{3}", answer.Read(2), answer.Read(2), answer.Read(2), answer.Read(2)));
        }

        public void ReadBlock(int station, int table, int address, int size, string command)
        {
            // The command's second letter picks the value type, as in ValueSize; e.g. a second
            // letter D reads 4-byte values.
            char type = command[1];
            Request(station, command, BlockData(table, address, size), BlockText(station, table, address, size, command),
                answer =>
                {
                    // The size in the answer's head, not the requested size, sets how many values
                    // are read; data that runs short throws, and Request then reports bad answer.
                    int count = ReadBlockHead(answer);
                    string[] values = new string[count];
                    for (int i = 0; i < count; i++)
                    {
                        // Texts carry their own 2-byte length; other types take ValueSize bytes,
                        // e.g. F reads 4 bytes and shows them as a float.
                        if (type == 'T') values[i] = answer.ReadString();
                        else values[i] = FormatValue(type, answer.Read(AobFrame.ValueSize(type)));
                    }
                    return String.Join(", ", values);
                });
        }

        public void WriteNumericBlock(int station, int table, int address, int size, string[] values, string command)
        {
            char type = command[1];
            FrameWriter data = BlockData(table, address, size);
            // values needs at least size entries; each is packed big-endian at the type's width,
            // e.g. W with "258" adds 01 02.
            for (int i = 0; i < size; i++) data.Add(ToRaw(type, values[i]), AobFrame.ValueSize(type));
            Request(station, command, data, BlockText(station, table, address, size, command), WriteAnswer);
        }

        public void WriteStringBlock(int station, int table, int address, int size, string[] values, string command)
        {
            FrameWriter data = BlockData(table, address, size);
            // Each text goes as a 2-byte length and its UTF-8 bytes; a null slot becomes an empty
            // text.
            for (int i = 0; i < size; i++) data.AddString(values[i]);
            Request(station, command, data, BlockText(station, table, address, size, command), WriteAnswer);
        }

        public void WriteBit(int station, int table, int address, int bitPosition, int bitValue)
        {
            FrameWriter data = new FrameWriter();
            data.AddBit(table, address, bitPosition, bitValue);
            Request(station, "WB", data,
                String.Format("WB Station={0} Table={1} Address={2} Bit={3} Value={4}", station, table, address, bitPosition, bitValue),
                answer =>
                {
                    // The answer echoes table, address, bit position and bit value; reading them
                    // only checks that all five bytes are there, their values are not compared.
                    answer.Read(1);
                    answer.Read(2);
                    answer.Read(1);
                    answer.Read(1);
                    return "OK";
                });
        }

        /// <summary>
        /// Sends one request and writes its line: the request's text, then what readAnswer makes
        /// of the answer's data, or no answer / bad answer.
        /// </summary>
        private void Request(int station, string command, FrameWriter data, string text, Func<FrameReader, string> readAnswer)
        {
            // Runs before the frame is sent, so whatever a device clears here cannot mix into this
            // answer.
            ClearDevice();
            byte[] frame = AobFrame.Build(station, command, data.ToArray());
            Write(frame, 0, frame.Length);

            List<byte> received = ReadAnswer();
            string result = "no answer";
            if (received.Count > 0)
            {
                DialogCommon.FormCodeView.DisplayRecvNextLine();
                DialogCommon.FormCodeView.DisplayRecvCode(received.ToArray(), received.Count);

                int nAnswerStation;
                string sAnswerCommand;
                byte[] answerData;
                // Only the bytes from the last STX on are parsed, so anything before it is
                // skipped; e.g. bytes 41 02 … 03 parse from the 02.
                int nStart = received.LastIndexOf(AobFrame.STX);
                result = "bad answer";
                if (nStart >= 0
                    && AobFrame.Parse(received.GetRange(nStart, received.Count - nStart), out nAnswerStation, out sAnswerCommand, out answerData)
                    && nAnswerStation == station && sAnswerCommand == command.ToLower())
                {
                    try
                    {
                        result = readAnswer(new FrameReader(answerData));
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // The answer's data is shorter than its command needs.
                    }
                }
            }
            // Reached on every path, so each request gives exactly one line.
            FormMainMaster.thisForm.DrawMesage("{0} : {1}", text, result);
        }

        /// <summary>
        /// Reads until ETX, giving up when no byte has come for nAnswerTimeOut.
        /// </summary>
        private List<byte> ReadAnswer()
        {
            List<byte> received = new List<byte>();
            answerTimeOut.Reset();
            while (!answerTimeOut.IsTimeOut(nAnswerTimeOut))
            {
                // Sleeping 1 ms keeps the loop from spinning while no byte is waiting.
                if (BytesToRead() == 0)
                {
                    Thread.Sleep(1);
                    continue;
                }
                int nByte = ReadByte();
                if (nByte < 0) break;
                received.Add((byte)nByte);
                // Stops at the first ETX; any later bytes are left unread.
                if (nByte == AobFrame.ETX) break;
                answerTimeOut.Reset();
            }
            return received;
        }

        private static FrameWriter BlockData(int table, int address, int size)
        {
            FrameWriter data = new FrameWriter();
            data.AddBlockHead(table, address, size);
            return data;
        }

        private static string BlockText(int station, int table, int address, int size, string command)
        {
            return String.Format("{0} Station={1} Table={2} Address={3} Size={4}", command, station, table, address, size);
        }

        /// <summary>
        /// Reads the table, address and size that every block answer starts with; gives the size.
        /// </summary>
        private static int ReadBlockHead(FrameReader answer)
        {
            answer.Read(1);
            answer.Read(2);
            return (int)answer.Read(2);
        }

        private static string WriteAnswer(FrameReader answer)
        {
            // Only the head is read; a write answer with fewer than five data bytes throws, which
            // Request turns into bad answer.
            ReadBlockHead(answer);
            return "OK";
        }

        /// <summary>
        /// The raw bits of a typed value for the command's type letter; text that is no number,
        /// and a null slot, is 0.
        /// </summary>
        private static ulong ToRaw(char type, string value)
        {
            switch (type)
            {
                // Text out of range gives 0 too, e.g. "70000" for W.
                case 'W': return ConvertTool.ToUInt16(value);
                case 'D': return ConvertTool.ToUInt32(value);
                case 'F': return FloatingTool.FloatToUint(ConvertTool.ToSingle(value));
                case 'L': return ConvertTool.ToUInt64(value);
                // Any other letter, U among them, packs a double's 64 raw bits.
                default: return FloatingTool.DoubleToUlong(ConvertTool.ToDouble(value));
            }
        }

        private static string FormatValue(char type, ulong raw)
        {
            // F and U turn raw IEEE bits back into a float or double, e.g. raw 3F800000 for F
            // shows "1"; every other type prints the unsigned number.
            if (type == 'F') return FloatingTool.UintToFloat((uint)raw).ToString();
            if (type == 'U') return FloatingTool.UlongToDouble(raw).ToString();
            return raw.ToString();
        }
    }
}
