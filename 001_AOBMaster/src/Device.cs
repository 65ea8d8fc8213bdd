/*
 * Wraps a serial port and a TCP client behind DeviceCommon's members, so the same byte reads,
 * writes, pending counts and clears work over either link. Init creates the port or socket that
 * every other member uses. A failed open or connect is stored in sErrorMessage rather than thrown.
 * Each successful write is echoed to the code view after the bytes are sent.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using AOB_Library;

namespace AOB_Master
{
    class DeviceSerial : DeviceCommon
    {
        private SerialPort port = null;
        private string sPortName;

        public string sErrorMessage = null;
        // 缓冲区
        private byte[] recv_buffer = new byte[1000];
        // 消息
        private string sMessage = "";

        // 初始化
        public void Init(string name)
        {
            sPortName = name;
            // Only the port name and the baud rate from FormMainMaster.nComBaud are set; every
            // other serial setting keeps the SerialPort default.
            port = new SerialPort(sPortName, FormMainMaster.nComBaud);
            try
            {
                port.Open();
                sMessage = "Port Ready.";
            }
            catch(Exception e)
            {
                // On failure the port object stays unopened, so IsOpen reports false afterwards.
                sErrorMessage = e.Message;
                sMessage = sErrorMessage;
                MessageBox.Show(e.Message, name);
            }
        }

        public override bool IsOpen { get { return port.IsOpen; } }

        // 关闭串口
        public override void UnInit()
        {
            port.Close();
        }

        public override void Write(byte[] data, int offset, int count)
        {
            port.Write(data, offset, count);
            DialogCommon.FormCodeView.DisplaySendNextLine();
            // Skip(offset) yields every byte from offset to the end of the array, and count goes
            // alongside it. For example, offset 2 and count 3 on a 10-byte array give 8 bytes with
            // a count of 3.
            DialogCommon.FormCodeView.DisplaySendCode(data.Skip(offset).ToArray(), count);
        }

        public override int ReadByte()
        {
            // Blocks until a byte arrives or the port's read timeout expires.
            return port.ReadByte();
        }

        public override int BytesToRead()
        {
            return port.BytesToRead;
        }

        protected override void ClearDevice()
        {
            // Under Mono ReadExisting waits for data when none is pending, so return early then.
            if (port.BytesToRead == 0) return;
            port.ReadExisting();
        }

    }

    class DeviceTcp : DeviceCommon
    {
        private TcpClient socket;
        public string sErrorMessage = null;     // 错误消息
        private string sMessage = "";           // 消息
        private TimeOutClass timeout = new TimeOutClass();

        // 初始化
        public void Init(string ip, int port)
        {
            socket = new TcpClient();
            try
            {
                socket.Connect(ip, port);
                sMessage = "Port Ready.";
            }
            catch (Exception e)
            {
                sErrorMessage = e.Message;
                // Unlike the serial path, no message box is shown here.
                sMessage = sErrorMessage;
            }
        }

        public override bool IsOpen { get { return socket.Connected; } }

        // 关闭端口
        public override void UnInit()
        {
            socket.Close();
        }

        public override void Write(byte[] data, int offset, int count)
        {
            try
            {
                socket.Client.Send(data, offset, count, SocketFlags.None);
            }
            catch (Exception e)
            {
                // Returning here skips the echo, so a failed send never appears in the code view.
                MessageBox.Show(e.Message, "Socket Error");
                return;
            }
            DialogCommon.FormCodeView.DisplaySendNextLine();
            DialogCommon.FormCodeView.DisplaySendCode(data.Skip(offset).ToArray(), count);
        }

        public override int ReadByte()
        {
            byte[] rxb = new byte[1];
            var actual = socket.Client.Receive(rxb, 0, 1, SocketFlags.None);
            // Receive returns 0 once the peer has closed the connection, and that case maps to -1.
            return actual == 0 ? -1 : rxb[0];
        }

        public override int BytesToRead()
        {
            return socket.Available;
        }

        protected override void ClearDevice()
        {
            if (socket.Available == 0) return;
            // The buffer is sized to the pending count, so all waiting bytes are read and
            // discarded.
            var temp = new byte[socket.Available];
            socket.Client.Receive(temp);
        }

    }
}
