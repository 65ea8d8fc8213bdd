/*
 * Dialog that shows the link settings held in FormMainMaster's static fields and, on OK, copies
 * the edited values back and saves each under Software\AOB_Master\Config. DeviceType 1 selects
 * TCP/IP and any other value serial. Cancel leaves both the fields and the registry untouched.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using NetTools;

namespace AOB_Master
{
    /// <summary>
    /// Chooses the link to the slave: a serial port or TCP/IP. OK keeps the settings in
    /// FormMainMaster's static fields and in the registry.
    /// </summary>
    public partial class Config : Form
    {
        public Config()
        {
            InitializeComponent();

            // Any value other than 1 shows as serial, so exactly one radio button starts checked.
            radioButtonTcp.Checked = FormMainMaster.nDeviceType == 1;
            radioButtonSerial.Checked = !radioButtonTcp.Checked;
            // Only the ports present now are offered, but the saved port is still put in the text
            // even when it is not among them.
            comboBoxComPort.Items.AddRange(SerialPort.GetPortNames());
            comboBoxComPort.Text = FormMainMaster.sComPort;
            // Setting Value throws when the stored number lies outside the designer's range, 0 to
            // 4000000 here and 0 to 65535 for the port.
            numericUpDownComBaud.Value = FormMainMaster.nComBaud;
            textBoxTcpIP.Text = FormMainMaster.sTcpIP;
            numericUpDownTcpPort.Value = FormMainMaster.nTcpPort;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            FormMainMaster.nDeviceType = radioButtonTcp.Checked ? 1 : 0;
            FormMainMaster.sComPort = comboBoxComPort.Text;
            FormMainMaster.nComBaud = ConvertTool.ToInt32(numericUpDownComBaud.Value);
            FormMainMaster.sTcpIP = textBoxTcpIP.Text;
            FormMainMaster.nTcpPort = ConvertTool.ToInt32(numericUpDownTcpPort.Value);

            RegistryTool.SaveConfig("AOB_Master", "Config", "DeviceType", FormMainMaster.nDeviceType);
            RegistryTool.SaveConfig("AOB_Master", "Config", "ComPort", FormMainMaster.sComPort);
            RegistryTool.SaveConfig("AOB_Master", "Config", "ComBaud", FormMainMaster.nComBaud);
            RegistryTool.SaveConfig("AOB_Master", "Config", "TcpIP", FormMainMaster.sTcpIP);
            RegistryTool.SaveConfig("AOB_Master", "Config", "TcpPort", FormMainMaster.nTcpPort);

            // Setting DialogResult closes the modal dialog with OK, after the values are stored.
            DialogResult = DialogResult.OK;
        }
    }
}
