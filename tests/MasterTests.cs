/*
 * Integration tests that drive the master's form against the slave form held by SlaveFixture, over
 * TCP and once over a serial pair. Each test sets master controls by name, clicks a button on the
 * UI thread and checks the returned text, the code view lists or the slave's tables read directly.
 * The config test checks that the dialog's choice takes effect and is reloaded by a new master.
 * MasterAnswerCheckTests replaces the slave with a thread that answers with a broken checksum. The
 * Slave collection keeps the tests sharing one slave from running in parallel.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using AOB_Master;
using AOB_Slave;
using Xunit;
using static AOB_Tests.TestTools;

namespace AOB_Tests
{
    /// <summary>
    /// The master's buttons against the real slave over TCP on a free loopback port.
    /// </summary>
    [Collection("Slave")]
    public class MasterTests : IDisposable
    {
        private FormMainSlave slave;
        private FormMainMaster master;

        public MasterTests(SlaveFixture fixture)
        {
            slave = fixture.Slave;
            // Type 1 selects TCP to the fixture slave's port; the serial name passed is one that
            // does not exist.
            OnUi(() => master = StartMaster(1, NoSuchPort, FormMainSlave.nTcpPort));
        }

        public void Dispose()
        {
            OnUi(() => master.Close());
        }

        private void Set(int table, int address, int size = 1)
        {
            // Set fills the three block fields that the read and write buttons send.
            Find<NumericUpDown>(master, "numericUpDownTableNumber").Value = table;
            Find<NumericUpDown>(master, "numericUpDownAddress").Value = address;
            Find<NumericUpDown>(master, "numericUpDownSize").Value = size;
        }

        [Fact]
        public void GetVersionShowsTheSlaveVersionAndBothFramesInTheCodeView()
        {
            OnUi(() =>
            {
                Assert.EndsWith("SV Station=0 : Version 1.0.0.0", Click(master, "buttonSendGetVersion"));
                // The request in hex: STX, station 00, SV, checksum digits 09, ETX.
                Assert.Equal("02 30 30 53 56 30 39 03 ", Find<ListBox>(master, "listBoxSend").Items[0]);
                // The answer repeats the station, lowers the command and starts with 0001, the
                // major version.
                Assert.StartsWith("02 30 30 73 76 30 30 30 31 ", (string)Find<ListBox>(master, "listBoxRecv").Items[0]);
            });
        }

        /// <summary>
        /// Table numbers follow the type letters W, D, F, L, U, T, one table per button.
        /// </summary>
        [Theory]
        [InlineData("buttonReadWordBlock", 0, 3, "RW Station=0 Table=0 Address=5 Size=3 : 5, 6, 7")]
        [InlineData("buttonRD", 1, 1, "RD Station=0 Table=1 Address=5 Size=1 : 261")]
        [InlineData("buttonRF", 2, 1, "RF Station=0 Table=2 Address=5 Size=1 : 517.12")]
        [InlineData("buttonRL", 3, 1, "RL Station=0 Table=3 Address=5 Size=1 : 773")]
        [InlineData("buttonRU", 4, 1, "RU Station=0 Table=4 Address=5 Size=1 : 1029.3456")]
        [InlineData("buttonRT", 5, 1, "RT Station=0 Table=5 Address=5 Size=1 : ABC가나다5")]
        public void ReadBlockListsTheSlaveSampleValues(string button, int table, int size, string expected)
        {
            OnUi(() =>
            {
                Set(table, 5, size);
                Assert.EndsWith(expected, Click(master, button));
            });
        }

        [Theory]
        [InlineData("buttonWriteWordBlock", 0, "1234")]
        [InlineData("buttonWD", 1, "70000")]
        [InlineData("buttonWF", 2, "1.5")]
        [InlineData("buttonWL", 3, "18446744073709551615")]
        [InlineData("buttonWU", 4, "2.25")]
        [InlineData("buttonWT", 5, "가나AB韓國")]
        public void WriteBlockChangesTheSlaveTable(string button, int table, string value)
        {
            OnUi(() =>
            {
                // Address 20 lies outside addresses 5 to 9 and 21 to 22 that the other tests read
                // or change.
                Set(table, 20);
                // WT sends the text box of strings, which holds this Korean text from the start.
                Find<TextBox>(master, "textBoxValue").Text = value;

                Assert.EndsWith(" Table=" + table + " Address=20 Size=1 : OK", Click(master, button));
                // The slave's value read back as text must match the typed text exactly.
                Assert.Equal(value, slave.GetValueString(table, 20));
            });
        }

        [Fact]
        public void WriteBlockSendsTextThatIsNoNumberAndEmptySlotsAsZero()
        {
            OnUi(() =>
            {
                Set(1, 21, 2);
                Find<TextBox>(master, "textBoxValue").Text = "no number";

                // The text converts to 0, and the second slot, with no text of its own, is sent as
                // 0 too.
                Assert.EndsWith(" : OK", Click(master, "buttonWD"));
                Assert.Equal(0, slave.GetValue(1, 21));
                Assert.Equal(0, slave.GetValue(1, 22));
            });
        }

        [Fact]
        public void WriteBitSetsAndClearsOneBit()
        {
            OnUi(() =>
            {
                Set(1, 9);
                Find<NumericUpDown>(master, "numericUpDownBitPosition").Value = 1;
                Assert.EndsWith("WB Station=0 Table=1 Address=9 Bit=1 Value=1 : OK", Click(master, "buttonWriteBit"));
                // Sample 265 with bit 1 set is 267; clearing bit 0 then gives 266.
                Assert.Equal(267, slave.GetValue(1, 9));

                Find<NumericUpDown>(master, "numericUpDownBitPosition").Value = 0;
                Find<RadioButton>(master, "radioButtonBitOFF").Checked = true;
                Assert.EndsWith(" Value=0 : OK", Click(master, "buttonWriteBit"));
                Assert.Equal(266, slave.GetValue(1, 9));
            });
        }

        [Fact]
        public void StationTheSlaveIsNotGetsNoAnswer()
        {
            OnUi(() =>
            {
                Find<NumericUpDown>(master, "numericUpDownStation").Value = 1;
                // The slave stays silent for station 1, so the master reports no answer.
                Assert.EndsWith("SV Station=1 : no answer", Click(master, "buttonSendGetVersion"));
            });
        }

        [Fact]
        public void ConfigChangesTheLinkAndKeepsItForTheNextStart()
        {
            // The fixture slave's port, taken before the dialog is opened, is what the dialog
            // sets.
            int port = FormMainSlave.nTcpPort;
            OnUi(() => KeepingSettings("AOB_Master", () =>
            {
                // Cleared so that the values checked later can only come from the dialog.
                FormMainMaster.nDeviceType = 0;
                FormMainMaster.nTcpPort = 0;
                AnswerDialog<Config>(() => Find<Button>(master, "buttonConfig").PerformClick(), dialog =>
                {
                    Find<RadioButton>(dialog, "radioButtonTcp").Checked = true;
                    Find<NumericUpDown>(dialog, "numericUpDownTcpPort").Value = port;
                    Find<Button>(dialog, "buttonOK").PerformClick();
                });

                Assert.Equal("TCP/IP: 127.0.0.1:" + port, Find<Label>(master, "labelConfig").Text);
                Assert.EndsWith(" : Version 1.0.0.0", Click(master, "buttonSendGetVersion"));
                // Cleared again; a new master must bring them back from what OK saved.
                FormMainMaster.nDeviceType = 0;
                FormMainMaster.nTcpPort = 0;
                using (new FormMainMaster())
                {
                    Assert.Equal(1, FormMainMaster.nDeviceType);
                    Assert.Equal(port, FormMainMaster.nTcpPort);
                }
            }));
        }

        [Fact]
        public void MasterAndSlaveTalkOverTheSerialPair()
        {
            // Fails with a hint unless the COMA pair file exists and LD_PRELOAD names the ptyioctl
            // helper.
            Assert.True(System.IO.File.Exists(SerialPair("COMA")) && (Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("ptyioctl"),
                "run the tests through stubs/serial/nullmodem.sh");
            OnUi(() =>
            {
                // Type 0 selects the serial side of the pair.
                FormMainMaster serialMaster = StartMaster(0, SerialPair("COMA"), 0);
                try
                {
                    Assert.EndsWith("SV Station=0 : Version 1.0.0.0", Click(serialMaster, "buttonSendGetVersion"));
                }
                finally
                {
                    serialMaster.Close();
                }
            });
        }
    }

    public class MasterAnswerCheckTests
    {
        [Fact]
        public void AnswerWithAWrongChecksumIsABadAnswer()
        {
            // Port 0 lets the system pick a free port, read back from LocalEndpoint below.
            TcpListener fakeSlave = new TcpListener(IPAddress.Loopback, 0);
            fakeSlave.Start();
            Thread fake = new Thread(() =>
            {
                using (Socket socket = fakeSlave.AcceptSocket())
                {
                    Receive(socket, 2000);
                    byte[] answer = Frame("00sv0001000000000000");
                    // One bit flipped in a checksum digit of an otherwise well-formed version
                    // answer.
                    answer[answer.Length - 2] ^= 1;
                    socket.Send(answer);
                    // A second Receive keeps the socket open after the answer is sent.
                    Receive(socket, 2000);
                }
            });
            fake.Start();

            OnUi(() =>
            {
                FormMainMaster master = StartMaster(1, NoSuchPort, ((IPEndPoint)fakeSlave.LocalEndpoint).Port);
                try
                {
                    Assert.EndsWith("SV Station=0 : bad answer", Click(master, "buttonSendGetVersion"));
                }
                finally
                {
                    master.Close();
                }
            });
            // The fake slave's thread is joined before the listener stops.
            fake.Join();
            fakeSlave.Stop();
        }
    }
}
