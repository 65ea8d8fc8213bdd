/*
 * A subclass supplies Read and Write and calls StartReading; the background ReadLoop passes each
 * byte to Receive, which cuts frames at ETX, calls Answer, and writes and records its reply.
 * Answer checks the frame and station with AobFrame and dispatches to ReadBlock, WriteBlock or
 * WriteBit, which read and change the main form's tables.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using AOB_Library;
using DialogCommon;
using NetTools;

namespace AOB_Slave
{
    /// <summary>
    /// The base of the slave's devices. Each device reads its bytes on a thread of its own,
    /// collects frames from STX to ETX and answers each request for FormMainSlave.nStation. The
    /// frames received and sent are kept until ViewCommCode hands them to the code view on the UI
    /// thread.
    /// </summary>
    class DeviceCommon
    {
        /// <summary>
        /// The SV command answers with these four numbers, two bytes each, which the tests read as
        /// version 1.0.0.0.
        /// </summary>
        public static int nVersionMajor = 1;
        public static int nVersionMinor = 0;
        public static int nVersionBuild = 0;
        public static int nVersionRevision = 0;

        /// <summary>
        /// Raised by UnInit before the link is closed, so the exception that closing causes in Read
        /// is not reported.
        /// </summary>
        private volatile bool bUnInit = false;
        // Set when the read loop has ended: the device has closed and only waits to be released.
        public volatile bool bClosed = false;
        private List<byte> frame = new List<byte>();
        /// <summary>
        /// Both lists are guarded by the lock on recvCodes, in Keep as in ViewCommCode.
        /// </summary>
        private List<byte[]> recvCodes = new List<byte[]>();
        private List<byte[]> sendCodes = new List<byte[]>();

        public virtual void UnInit()
        {
            bUnInit = true;
        }

        /// <summary>
        /// Waits for bytes and gives how many came; 0 when the device has closed.
        /// </summary>
        protected virtual int Read(byte[] buffer)
        {
            return 0;
        }

        protected virtual void Write(byte[] data)
        {
        }

        protected void StartReading()
        {
            Thread thread = new Thread(ReadLoop);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// All kept received frames are shown before all sent ones, and both lists are emptied
        /// inside the same lock, so each frame is shown once.
        /// </summary>
        public void ViewCommCode()
        {
            lock (recvCodes)
            {
                foreach (byte[] code in recvCodes)
                {
                    FormCodeView.DisplayRecvNextLine();
                    FormCodeView.DisplayRecvCode(code, code.Length);
                }
                foreach (byte[] code in sendCodes)
                {
                    FormCodeView.DisplaySendNextLine();
                    FormCodeView.DisplaySendCode(code, code.Length);
                }
                recvCodes.Clear();
                sendCodes.Clear();
            }
        }

        private void ReadLoop()
        {
            byte[] buffer = new byte[1024];
            try
            {
                int count;
                while ((count = Read(buffer)) > 0)
                {
                    for (int i = 0; i < count; i++) Receive(buffer[i]);
                }
            }
            catch (Exception e)
            {
                if (!bUnInit) FormMainSlave.thisForm.DrawMesage("{0}", e.Message);
            }
            bClosed = true;
        }

        private void Receive(byte b)
        {
            // An STX drops any partial frame; bytes that come without a leading STX are still
            // gathered up to ETX and left for Parse to refuse.
            if (b == AobFrame.STX) frame.Clear();
            frame.Add(b);
            if (b != AobFrame.ETX) return;

            byte[] request = frame.ToArray();
            frame.Clear();
            // Every ETX-ended frame is logged, even one that Answer ignores.
            Keep(recvCodes, request);

            byte[] answer = Answer(request);
            // A null answer means silence: nothing is written and nothing is logged as sent.
            if (answer == null) return;
            Write(answer);
            Keep(sendCodes, answer);
        }

        private void Keep(List<byte[]> codes, byte[] code)
        {
            lock (recvCodes)
            {
                codes.Add(code);
            }
        }

        /// <summary>
        /// The answer frame to a request, or null where the slave must keep silent: a wrong frame,
        /// another station, an unknown command or too little data.
        /// </summary>
        private static byte[] Answer(byte[] request)
        {
            int station;
            string command;
            byte[] data;
            if (!AobFrame.Parse(request, out station, out command, out data) || station != FormMainSlave.nStation)
                return null;

            FrameReader reader = new FrameReader(data);
            FrameWriter answer = new FrameWriter();
            try
            {
                switch (command)
                {
                    case "SV":
                        answer.Add((ulong)nVersionMajor, 2);
                        answer.Add((ulong)nVersionMinor, 2);
                        answer.Add((ulong)nVersionBuild, 2);
                        answer.Add((ulong)nVersionRevision, 2);
                        break;
                    case "RW": case "RD": case "RF": case "RL": case "RU": case "RT":
                        // command[1] is the type letter W, D, F, L, U or T.
                        ReadBlock(command[1], reader, answer);
                        break;
                    case "WW": case "WD": case "WF": case "WL": case "WU": case "WT":
                        WriteBlock(command[1], reader, answer);
                        break;
                    case "WB":
                        WriteBit(reader, answer);
                        break;
                    default:
                        return null;
                }
            }
            catch (IndexOutOfRangeException)
            {
                // FrameReader throws this when the data is shorter than its fields; values a write
                // command stored before that point stay stored.
                return null;
            }
            // The reply keeps the station and lowers the command, so SV is answered as sv.
            return AobFrame.Build(station, command.ToLower(), answer.ToArray());
        }

        private static void ReadBlock(char type, FrameReader request, FrameWriter answer)
        {
            FormMainSlave tables = FormMainSlave.thisForm;
            // Request data is a one-byte table, two-byte address and two-byte size; table 0,
            // address 5, size 3 reads addresses 5, 6 and 7.
            int table = (int)request.Read(1);
            int address = (int)request.Read(2);
            int size = (int)request.Read(2);
            answer.AddBlockHead(table, address, size);
            for (int i = address; i < address + size; i++)
            {
                // T and L skip the double value: T sends the string, L the 8-byte unsigned value;
                // other types go through ToRaw.
                if (type == 'T') answer.AddString(tables.GetValueString(table, i));
                else if (type == 'L') answer.Add(tables.GetValueUint64(table, i), 8);
                else answer.Add(ToRaw(type, tables.GetValue(table, i)), AobFrame.ValueSize(type));
            }
        }

        private static void WriteBlock(char type, FrameReader request, FrameWriter answer)
        {
            FormMainSlave tables = FormMainSlave.thisForm;
            int table = (int)request.Read(1);
            int address = (int)request.Read(2);
            int size = (int)request.Read(2);
            // Values follow the header one per address, each in the size its type letter gives.
            for (int i = address; i < address + size; i++)
            {
                if (type == 'T') tables.SetValueString(table, i, request.ReadString());
                else if (type == 'L') tables.SetValueUint64(table, i, request.Read(8));
                else tables.SetValue(table, i, ToDouble(type, request.Read(AobFrame.ValueSize(type))));
            }
            // The answer echoes only the header, added after every value is stored.
            answer.AddBlockHead(table, address, size);
        }

        private static void WriteBit(FrameReader request, FrameWriter answer)
        {
            FormMainSlave tables = FormMainSlave.thisForm;
            int table = (int)request.Read(1);
            int address = (int)request.Read(2);
            int bitPosition = (int)request.Read(1);
            int bitValue = (int)request.Read(1);

            ulong value = tables.GetValueUint64(table, address);
            // Read-modify-write on the 64-bit value; e.g. 265 with bit 1 set becomes 267, and
            // clearing bit 0 then gives 266.
            if (bitValue != 0) value |= 1UL << bitPosition;
            else value &= ~(1UL << bitPosition);
            tables.SetValueUint64(table, address, value);

            answer.AddBit(table, address, bitPosition, bitValue);
        }

        /// <summary>
        /// The raw bits of a table's value in the form of the command's type letter.
        /// </summary>
        private static ulong ToRaw(char type, double value)
        {
            switch (type)
            {
                // W and D cast the double to a 16- or 32-bit unsigned number; F sends the float's
                // IEEE bits, and the default, reached by U, the double's.
                case 'W': return (ushort)value;
                case 'D': return (uint)value;
                case 'F': return FloatingTool.FloatToUint((float)value);
                default: return FloatingTool.DoubleToUlong(value);
            }
        }

        private static double ToDouble(char type, ulong raw)
        {
            // F and U raw values are IEEE bit patterns; W and D raw values are plain numbers.
            if (type == 'F') return FloatingTool.UintToFloat((uint)raw);
            if (type == 'U') return FloatingTool.UlongToDouble(raw);
            return raw;
        }
    }
}
