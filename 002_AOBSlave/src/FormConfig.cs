/*
 * Edits the four link settings in a dialog: the constructor fills the controls from
 * FormMainSlave's static fields plus the serial ports the system lists, and OK writes them back
 * and saves them.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using NetTools;

namespace AOB_Slave
{
    /// <summary>
    /// Sets the slave's station, serial port and TCP port. OK keeps them in FormMainSlave's static
    /// fields and in the registry.
    /// </summary>
    public partial class FormConfig : Form
    {
        public FormConfig()
        {
            InitializeComponent();

            numericUpDownStation.Value = FormMainSlave.nStation;
            comboBoxComPort.Items.AddRange(SerialPort.GetPortNames());
            // Text is set rather than a selection, so a saved port not present now still shows and
            // can be kept.
            comboBoxComPort.Text = FormMainSlave.sComPort;
            numericUpDownComBaud.Value = FormMainSlave.nComBaud;
            numericUpDownTcpPort.Value = FormMainSlave.nTcpPort;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            FormMainSlave.nStation = ConvertTool.ToInt32(numericUpDownStation.Value);
            FormMainSlave.sComPort = comboBoxComPort.Text;
            FormMainSlave.nComBaud = ConvertTool.ToInt32(numericUpDownComBaud.Value);
            FormMainSlave.nTcpPort = ConvertTool.ToInt32(numericUpDownTcpPort.Value);

            RegistryTool.SaveConfig("AOB_Slave", "Config", "Station", FormMainSlave.nStation);
            RegistryTool.SaveConfig("AOB_Slave", "Config", "ComPort", FormMainSlave.sComPort);
            RegistryTool.SaveConfig("AOB_Slave", "Config", "ComBaud", FormMainSlave.nComBaud);
            RegistryTool.SaveConfig("AOB_Slave", "Config", "TcpPort", FormMainSlave.nTcpPort);

            // Setting DialogResult closes the modal dialog; Cancel closes through its designer
            // DialogResult without running this handler, so nothing changes.
            DialogResult = DialogResult.OK;
        }
    }
}
