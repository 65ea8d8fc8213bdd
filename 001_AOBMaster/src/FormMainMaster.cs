/*
 * Acts as a test console that sends block reads, block writes, bit writes and version requests to
 * a device over either TCP or serial. The connection type and settings are held in static fields
 * that the constructor loads from the registry. On load, DeviceInit builds the device object, the
 * code view form is embedded in the bottom panel, and the config label and window title are filled
 * in. Each button handler first calls IsPortReady, then reads station, table, address and size
 * from the numeric controls and passes them, with a two-letter command code, to the current
 * deviceCommon instance. After the Config dialog returns OK, and when the form closes, the current
 * device is shut down with UnInit.
 */
using System;
using System.Windows.Forms;
using NetTools;
using DialogCommon;


namespace AOB_Master
{
    public partial class FormMainMaster : Form
    {
        /// <summary>
        /// Selects the transport: 1 means TCP in both DeviceInit and GetDeviceInfoString, and any
        /// other value means serial.
        /// </summary>
        public static int nDeviceType = 0;

        /// <summary>
        /// Only sComPort reaches the serial device's Init; nComBaud appears here only in the label
        /// text.
        /// </summary>
        public static string sComPort;
        public static int nComBaud;

        /// <summary>
        /// Passed to DeviceTcp.Init when nDeviceType is 1.
        /// </summary>
        public static string sTcpIP;
        public static int nTcpPort;

        /// <summary>
        /// Static handle to the form, set in the constructor; if more than one form were
        /// constructed, it would point at the last one.
        /// </summary>
        public static FormMainMaster thisForm = null;

        /// <summary>
        /// Starts as a plain DeviceCommon and is replaced by DeviceInit; the handlers and
        /// FormMain_FormClosed always use whichever instance is current at the time of the call.
        /// </summary>
        DeviceCommon deviceCommon = new DeviceCommon();
        /// <summary>
        /// Created along with the form and embedded in panelCommunication during Load.
        /// </summary>
        FormCodeView childCodeView = new FormCodeView();

        public FormMainMaster()
        {
            InitializeComponent();

            FormMainMaster.thisForm = this;

            // Settings are read here, before Load runs DeviceInit, so the first device is built
            // from these values.
            FormMainMaster.nDeviceType = RegistryTool.LoadConfig("AOB_Master", "Config", "DeviceType", 0);

            FormMainMaster.sComPort = RegistryTool.LoadConfig("AOB_Master", "Config", "ComPort", "COM3");
            FormMainMaster.nComBaud = RegistryTool.LoadConfig("AOB_Master", "Config", "ComBaud", 9600);

            FormMainMaster.sTcpIP = RegistryTool.LoadConfig("AOB_Master", "Config", "TcpIP", "127.0.0.1");
            FormMainMaster.nTcpPort = RegistryTool.LoadConfig("AOB_Master", "Config", "TcpPort", 6700);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds a fresh device object from the static settings and swaps it into deviceCommon. It
        /// does not close the previous device, so buttonConfig_Click calls UnInit before calling
        /// this method.
        /// </summary>
        private void DeviceInit()
        {
            if (nDeviceType == 1)
            {
                DeviceTcp tcpDevice = new DeviceTcp();
                tcpDevice.Init(sTcpIP, nTcpPort);
                deviceCommon = tcpDevice;
            }
            else
            {
                DeviceSerial serialDevice = new DeviceSerial();
                serialDevice.Init(sComPort);
                deviceCommon = serialDevice;
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            DeviceInit();

            // A Form can only be added to another control's Controls collection when TopLevel is
            // false; WinForms throws otherwise. Removing the border and docking with Fill make it
            // fill the panel.
            childCodeView.TopLevel = false;
            childCodeView.FormBorderStyle = FormBorderStyle.None;
            childCodeView.Dock = DockStyle.Fill;
            panelCommunication.Controls.Add(childCodeView);
            childCodeView.Show();

            DrawConfigLabel();

            this.Text = this.Text + string.Format(" {0}.{1}.{2}.{3}",
                DeviceCommon.nVersionMajor, DeviceCommon.nVersionMinor, DeviceCommon.nVersionBuild, DeviceCommon.nVersionRevision);
        }

        /// <summary>
        /// Shuts down whichever device DeviceInit last created.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            deviceCommon.UnInit();
        }

        private string GetDeviceInfoString()
        {
            string s;
            if (nDeviceType == 1) s = String.Format("TCP/IP: {0}:{1}", sTcpIP, nTcpPort);
            else s = String.Format("Serial:{0},{1}", sComPort, nComBaud);
            return s;
        }

        private void DrawConfigLabel()
        {
            this.labelConfig.Text = GetDeviceInfoString();
        }

        /// <summary>
        /// After OK, the old device is shut down before the new one is built, so it is released
        /// first; the label is redrawn from the static fields before DeviceInit runs.
        /// </summary>
        private void buttonConfig_Click(object sender, EventArgs e)
        {
            Config dlg = new Config();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                deviceCommon.UnInit();
                DrawConfigLabel();
                DeviceInit();
            }
        }

        /// <summary>
        /// Inserts at index 0, so the newest message is on top. When the count exceeds 100, the
        /// last (oldest) item is removed first, so the list holds at most 101 entries: at a count
        /// of 101, one item is removed and one inserted. The prefix is 24-hour time, so 9:05:07 PM
        /// gives "21:05:07 ".
        /// </summary>
        public void DrawMesage(string format, params object[] args)
        {
            if (listBoxMsg.Items.Count > 100) listBoxMsg.Items.RemoveAt(listBoxMsg.Items.Count - 1);

            DateTime curTime = DateTime.Now;
            string sTime = String.Format("{0:00}:{1:00}:{2:00} ", curTime.Hour, curTime.Minute, curTime.Second);
            listBoxMsg.Items.Insert(0, sTime + string.Format(format, args));
        }

        /// <summary>
        /// When the device is not open, shows a message box captioned with the connection
        /// description and returns false, and the calling handler stops without sending anything.
        /// </summary>
        bool IsPortReady()
        {
            if (deviceCommon.IsOpen) return true;
            else
            {
                MessageBox.Show("디바이스가 닫혀 있습니다.", GetDeviceInfoString());
                return false;
            }
        }

        /// <summary>
        /// The six read handlers are identical except for the command code ("RW", "RD", "RF", "RL",
        /// "RU", "RT") passed to ReadBlock.
        /// </summary>
        private void buttonReadWordBlock_Click(object sender, EventArgs e)
        {
            if (!IsPortReady()) return;

            int nStationNumber;
            int nTableNumber;
            int nAddress;
            int nSize;
            // The designer limits these ranges: station 0–255, table 0–255, address 0–65535 and
            // size 1–65535, so size is never zero.
            nStationNumber = ConvertTool.ToInt32(numericUpDownStation.Value);
            nTableNumber = ConvertTool.ToInt32(numericUpDownTableNumber.Value);
            nAddress = ConvertTool.ToInt32(numericUpDownAddress.Value);
            nSize = ConvertTool.ToInt32(numericUpDownSize.Value);

            deviceCommon.ReadBlock(nStationNumber, nTableNumber, nAddress, nSize, "RW");
        }

        /// <summary>
        /// Same as buttonReadWordBlock_Click, with code "RD".
        /// </summary>
        private void buttonRD_Click(object sender, EventArgs e)
        {
            if (!IsPortReady()) return;

            int nStationNumber;
            int nTableNumber;
            int nAddress;
            int nSize;
            nStationNumber = ConvertTool.ToInt32(numericUpDownStation.Value);
            nTableNumber = ConvertTool.ToInt32(numericUpDownTableNumber.Value);
            nAddress = ConvertTool.ToInt32(numericUpDownAddress.Value);
            nSize = ConvertTool.ToInt32(numericUpDownSize.Value);

            deviceCommon.ReadBlock(nStationNumber, nTableNumber, nAddress, nSize, "RD");
        }

        /// <summary>
        /// Same read sequence, with code "RF".
        /// </summary>
        private void buttonRF_Click(object sender, EventArgs e)
        {
            if (!IsPortReady()) return;

            int nStationNumber;
            int nTableNumber;
            int nAddress;
            int nSize;
            nStationNumber = ConvertTool.ToInt32(numericUpDownStation.Value);
            nTableNumber = ConvertTool.ToInt32(numericUpDownTableNumber.Value);
            nAddress = ConvertTool.ToInt32(numericUpDownAddress.Value);
            nSize = ConvertTool.ToInt32(numericUpDownSize.Value);

            deviceCommon.ReadBlock(nStationNumber, nTableNumber, nAddress, nSize, "RF");
        }

        /// <summary>
        /// Same read sequence, with code "RL".
        /// </summary>
        private void buttonRL_Click(object sender, EventArgs e)
        {
            if (!IsPortReady()) return;

            int nStationNumber;
            int nTableNumber;
            int nAddress;
            int nSize;
            nStationNumber = ConvertTool.ToInt32(numericUpDownStation.Value);
            nTableNumber = ConvertTool.ToInt32(numericUpDownTableNumber.Value);
            nAddress = ConvertTool.ToInt32(numericUpDownAddress.Value);
            nSize = ConvertTool.ToInt32(numericUpDownSize.Value);

            deviceCommon.ReadBlock(nStationNumber, nTableNumber, nAddress, nSize, "RL");
        }

        /// <summary>
        /// Same read sequence, with code "RU".
        /// </summary>
        private void buttonRU_Click(object sender, EventArgs e)
        {
            if (!IsPortReady()) return;

            int nStationNumber;
            int nTableNumber;
            int nAddress;
            int nSize;
            nStationNumber = ConvertTool.ToInt32(numericUpDownStation.Value);
            nTableNumber = ConvertTool.ToInt32(numericUpDownTableNumber.Value);
            nAddress = ConvertTool.ToInt32(numericUpDownAddress.Value);
            nSize = ConvertTool.ToInt32(numericUpDownSize.Value);

            deviceCommon.ReadBlock(nStationNumber, nTableNumber, nAddress, nSize, "RU");
        }

        /// <summary>
        /// Same read sequence, with code "RT".
        /// </summary>
        private void buttonRT_Click(object sender, EventArgs e)
        {
            if (!IsPortReady()) return;

            int nStationNumber;
            int nTableNumber;
            int nAddress;
            int nSize;
            nStationNumber = ConvertTool.ToInt32(numericUpDownStation.Value);
            nTableNumber = ConvertTool.ToInt32(numericUpDownTableNumber.Value);
            nAddress = ConvertTool.ToInt32(numericUpDownAddress.Value);
            nSize = ConvertTool.ToInt32(numericUpDownSize.Value);

            deviceCommon.ReadBlock(nStationNumber, nTableNumber, nAddress, nSize, "RT");
        }

        /// <summary>
        /// The numeric write handlers differ only in the code passed to WriteNumericBlock ("WW",
        /// "WD", "WF", "WL", "WU").
        /// </summary>
        private void buttonWriteWordBlock_Click(object sender, EventArgs e)
        {
            if (!IsPortReady()) return;

            int nStationNumber;
            int nTableNumber;
            int nAddress;
            int nSize;
            nStationNumber = ConvertTool.ToInt32(numericUpDownStation.Value);
            nTableNumber = ConvertTool.ToInt32(numericUpDownTableNumber.Value);
            nAddress = ConvertTool.ToInt32(numericUpDownAddress.Value);
            nSize = ConvertTool.ToInt32(numericUpDownSize.Value);

            // The array has nSize slots, but only the first slot is filled from textBoxValue; a
            // size of 3 with text "100" gives {"100", null, null}.
            string[] asValues = new string[nSize];
            asValues[0] = this.textBoxValue.Text;

            deviceCommon.WriteNumericBlock(nStationNumber, nTableNumber, nAddress, nSize, asValues, "WW");
        }

        /// <summary>
        /// Same as buttonWriteWordBlock_Click, with code "WD".
        /// </summary>
        private void buttonWD_Click(object sender, EventArgs e)
        {
            if (!IsPortReady()) return;

            int nStationNumber;
            int nTableNumber;
            int nAddress;
            int nSize;
            nStationNumber = ConvertTool.ToInt32(numericUpDownStation.Value);
            nTableNumber = ConvertTool.ToInt32(numericUpDownTableNumber.Value);
            nAddress = ConvertTool.ToInt32(numericUpDownAddress.Value);
            nSize = ConvertTool.ToInt32(numericUpDownSize.Value);

            string[] asValues = new string[nSize];
            asValues[0] = this.textBoxValue.Text;

            deviceCommon.WriteNumericBlock(nStationNumber, nTableNumber, nAddress, nSize, asValues, "WD");
        }

        /// <summary>
        /// Same numeric write sequence, with code "WF".
        /// </summary>
        private void buttonWF_Click(object sender, EventArgs e)
        {
            if (!IsPortReady()) return;

            int nStationNumber;
            int nTableNumber;
            int nAddress;
            int nSize;
            nStationNumber = ConvertTool.ToInt32(numericUpDownStation.Value);
            nTableNumber = ConvertTool.ToInt32(numericUpDownTableNumber.Value);
            nAddress = ConvertTool.ToInt32(numericUpDownAddress.Value);
            nSize = ConvertTool.ToInt32(numericUpDownSize.Value);

            string[] asValues = new string[nSize];
            asValues[0] = this.textBoxValue.Text;

            deviceCommon.WriteNumericBlock(nStationNumber, nTableNumber, nAddress, nSize, asValues, "WF");
        }

        /// <summary>
        /// Same numeric write sequence, with code "WL".
        /// </summary>
        private void buttonWL_Click(object sender, EventArgs e)
        {
            if (!IsPortReady()) return;

            int nStationNumber;
            int nTableNumber;
            int nAddress;
            int nSize;
            nStationNumber = ConvertTool.ToInt32(numericUpDownStation.Value);
            nTableNumber = ConvertTool.ToInt32(numericUpDownTableNumber.Value);
            nAddress = ConvertTool.ToInt32(numericUpDownAddress.Value);
            nSize = ConvertTool.ToInt32(numericUpDownSize.Value);

            string[] asValues = new string[nSize];
            asValues[0] = this.textBoxValue.Text;

            deviceCommon.WriteNumericBlock(nStationNumber, nTableNumber, nAddress, nSize, asValues, "WL");
        }

        /// <summary>
        /// Same numeric write sequence, with code "WU".
        /// </summary>
        private void buttonWU_Click(object sender, EventArgs e)
        {
            if (!IsPortReady()) return;

            int nStationNumber;
            int nTableNumber;
            int nAddress;
            int nSize;
            nStationNumber = ConvertTool.ToInt32(numericUpDownStation.Value);
            nTableNumber = ConvertTool.ToInt32(numericUpDownTableNumber.Value);
            nAddress = ConvertTool.ToInt32(numericUpDownAddress.Value);
            nSize = ConvertTool.ToInt32(numericUpDownSize.Value);

            string[] asValues = new string[nSize];
            asValues[0] = this.textBoxValue.Text;

            deviceCommon.WriteNumericBlock(nStationNumber, nTableNumber, nAddress, nSize, asValues, "WU");
        }

        /// <summary>
        /// Writes text from textBoxValueString rather than textBoxValue, through WriteStringBlock
        /// with code "WT".
        /// </summary>
        private void buttonWT_Click(object sender, EventArgs e)
        {
            if (!IsPortReady()) return;

            int nStationNumber;
            int nTableNumber;
            int nAddress;
            int nSize;
            nStationNumber = ConvertTool.ToInt32(numericUpDownStation.Value);
            nTableNumber = ConvertTool.ToInt32(numericUpDownTableNumber.Value);
            nAddress = ConvertTool.ToInt32(numericUpDownAddress.Value);
            nSize = ConvertTool.ToInt32(numericUpDownSize.Value);

            string[] asValues = new string[nSize];
            asValues[0] = this.textBoxValueString.Text;
            // Unlike the numeric writes, the remaining slots are set to empty strings, so a size
            // of 3 gives {text, "", ""} with no null entries.
            for (int nIndex = 1; nIndex < nSize; nIndex++) asValues[nIndex] = "";

            deviceCommon.WriteStringBlock(nStationNumber, nTableNumber, nAddress, nSize, asValues, "WT");
        }

        /// <summary>
        /// Sends a single bit write instead of a block; nSize is not read, and the bit position
        /// comes from its own control.
        /// </summary>
        private void buttonWriteBit_Click(object sender, EventArgs e)
        {
            if (!IsPortReady()) return;

            int nStationNumber;
            int nTableNumber;
            int nAddress;
            int nBitPosition;
            int nBitValue;
            nStationNumber = ConvertTool.ToInt32(numericUpDownStation.Value);
            nTableNumber = ConvertTool.ToInt32(numericUpDownTableNumber.Value);
            nAddress = ConvertTool.ToInt32(numericUpDownAddress.Value);
            // The bit position control allows values from 0 to 255.
            nBitPosition = ConvertTool.ToInt32(numericUpDownBitPosition.Value);
            // The two radio buttons share groupBox1, so exactly one is checked, and ON is checked
            // by default; ON maps to 1 and OFF maps to 0.
            if (this.radioButtonBitON.Checked) nBitValue = 0x01;
            else nBitValue = 0x00;

            deviceCommon.WriteBit(nStationNumber, nTableNumber, nAddress, nBitPosition, nBitValue);
        }

        /// <summary>
        /// Wired to the "SV - Get System Version" button; only the station number is needed for
        /// this request.
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            if (!IsPortReady()) return;

            int nStationNumber;
            nStationNumber = ConvertTool.ToInt32(this.numericUpDownStation.Value);
            deviceCommon.SendVersion(nStationNumber);
        }
    }
}
