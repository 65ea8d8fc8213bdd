/*
 * Two transports for the slave: a serial port and one accepted TCP socket. Each opens or takes its
 * link, announces it on the main form, starts the base class's read thread, and supplies the
 * blocking Read and Write that DeviceCommon's frame handling calls.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;

namespace AOB_Slave
{
    class DeviceSerial : DeviceCommon
    {
        // Reads wake up this often to see whether the port was closed.
        private const int nReadTimeout = 100;
        private SerialPort port;

        public void Init(string portName)
        {
            port = new SerialPort(portName, FormMainSlave.nComBaud);
            port.ReadTimeout = nReadTimeout;
            try
            {
                port.Open();
            }
            catch (Exception e)
            {
                // The port stays closed; TCP goes on serving.
                FormMainSlave.thisForm.DrawMesage("{0}: {1}", portName, e.Message);
                return;
            }
            FormMainSlave.thisForm.DrawMesage("{0} ready.", portName);
            // Reached only when Open succeeded, so a closed port never gets a read thread.
            StartReading();
        }

        public override void UnInit()
        {
            // Setting the base flag first means the read error caused by closing is not reported.
            base.UnInit();
            port.Close();
        }

        protected override int Read(byte[] buffer)
        {
            // A timeout just loops again; once the port is closed the 0 returned ends the read
            // loop.
            while (port.IsOpen)
            {
                try
                {
                    return port.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                }
            }
            return 0;
        }

        protected override void Write(byte[] data)
        {
            port.Write(data, 0, data.Length);
        }
    }

    class DeviceTcpServer : DeviceCommon
    {
        private Socket socket;
        private string sClient;

        public void Init(Socket socket)
        {
            this.socket = socket;
            sClient = socket.RemoteEndPoint.ToString();
            FormMainSlave.thisForm.DrawMesage("TCP client {0} connected.", sClient);
            StartReading();
        }

        public override void UnInit()
        {
            base.UnInit();
            socket.Close();
        }

        protected override int Read(byte[] buffer)
        {
            // Receive gives 0 when the client shuts its side, which ends the read loop.
            int count = socket.Receive(buffer);
            if (count == 0) FormMainSlave.thisForm.DrawMesage("TCP client {0} closed.", sClient);
            return count;
        }

        protected override void Write(byte[] data)
        {
            socket.Send(data);
        }
    }
}
