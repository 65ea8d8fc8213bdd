/*
 * Exercises one shared FormMainSlave, made by SlaveFixture, through plain loopback TCP sockets and
 * through its controls on the UI thread. Network tests send frames built by Frame and compare the
 * reply text read up to ETX. UI tests set controls inside OnUi, pump messages so the form reacts,
 * and read its lists back. Tests in this collection never run in parallel, so a changed table
 * value or listener port stays for the tests that follow.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using AOB_Slave;
using Xunit;
using static AOB_Tests.TestTools;

namespace AOB_Tests
{
    /// <summary>
    /// FormMainSlave as its Load sets it up, asked by plain TCP clients.
    /// </summary>
    [Collection("Slave")]
    public class SlaveTests
    {
        /// <summary>
        /// Every test in the "Slave" collection gets this same form from the fixture.
        /// </summary>
        private FormMainSlave slave;

        public SlaveTests(SlaveFixture fixture)
        {
            slave = fixture.Slave;
        }

        private static Socket Connect()
        {
            Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Reads the static port on each call, so connections follow the listener after the
            // config test moves it.
            client.Connect(IPAddress.Loopback, FormMainSlave.nTcpPort);
            return client;
        }

        private static string Text(byte[] frame)
        {
            // ASCII gives one char per byte, matching Receive, which appends each received byte as
            // a char.
            return Encoding.ASCII.GetString(frame);
        }

        [Fact]
        public void ReadRequestsOfSeveralClientsGetTheAnswerAndShowInTheCodeView()
        {
            using (Socket first = Connect())
            using (Socket second = Connect())
            {
                // Both requests go out before either reply is read, so the slave must serve two
                // open connections at once.
                first.Send(Frame("00RD0100050001"));
                second.Send(Frame("00RD0100050001"));

                Assert.Equal(Text(Frame("00rd010005000100000105")), Receive(first, 2000));
                Assert.Equal(Text(Frame("00rd010005000100000105")), Receive(second, 2000));
            }
            OnUi(() =>
            {
                // Lets the form handle queued updates from the network side before its lists are
                // read.
                Pump(200);
                // The send list shows frame bytes as hex, so it starts with STX and the reply's
                // "00rd".
                Assert.StartsWith("02 30 30 72 64 ", (string)Find<ListBox>(slave, "listBoxSend").Items[0]);
                Assert.StartsWith("02 30 30 52 44 ", (string)Find<ListBox>(slave, "listBoxRecv").Items[0]);
                Assert.StartsWith("TCP client 127.0.0.1:", Find<TextBox>(slave, "textBoxMsg").Text);
            });
        }

        [Fact]
        public void WriteRequestChangesTheTable()
        {
            using (Socket client = Connect())
            {
                client.Send(Frame("00WD010006000100ABCDEF"));

                // A write reply only echoes the request fields, with the command in lower case.
                Assert.Equal(Text(Frame("00wd0100060001")), Receive(client, 2000));
                Assert.Equal(0xABCDEF, slave.GetValue(1, 6));
            }
        }

        [Fact]
        public void AnotherStationOrAWrongChecksumGetsNoAnswer()
        {
            using (Socket client = Connect())
            {
                // The fixture set station 0, so station 01 is ignored, and Receive returns empty
                // after its 500 ms timeout.
                client.Send(Frame("01SV"));
                Assert.Equal("", Receive(client, 500));

                byte[] wrongSum = Frame("00SV");
                // Flips the low bit of one checksum digit, so the sum no longer matches.
                wrongSum[wrongSum.Length - 2] ^= 1;
                client.Send(wrongSum);
                Assert.Equal("", Receive(client, 500));

                // A correct frame on the same socket is still answered after the ignored ones.
                client.Send(Frame("00SV"));
                Assert.Equal(Text(Frame("00sv0001000000000000")), Receive(client, 2000));
            }
        }

        [Fact]
        public void TablesShowWithTheirHexAndSwitchWithTheTableNumber()
        {
            OnUi(() =>
            {
                ListView list = Find<ListView>(slave, "listView1");
                // The list refills for the chosen table only after messages are pumped.
                Find<NumericUpDown>(slave, "numericUpDownTableNumber").Value = 0;
                Pump(200);
                Assert.Equal("5", list.Items[5].SubItems[1].Text);
                Assert.Equal("0005", list.Items[5].SubItems[2].Text);

                Find<NumericUpDown>(slave, "numericUpDownTableNumber").Value = 2;
                Pump(200);
                Assert.Equal("517.12", list.Items[5].SubItems[1].Text);
                Assert.Equal("440147AE", list.Items[5].SubItems[2].Text);
            });
        }

        [Fact]
        public void SetChangesTheSelectedValue()
        {
            OnUi(() =>
            {
                Find<NumericUpDown>(slave, "numericUpDownTableNumber").Value = 0;
                Find<ListView>(slave, "listView1").Items[9].Selected = true;
                string shown = null;
                // Set opens a modal dialog that blocks the click, so a timer fills it in and
                // presses OK.
                AnswerDialog<FormSetValue>(() => Find<Button>(slave, "buttonSet").PerformClick(), dialog =>
                {
                    shown = Find<TextBox>(dialog, "textBoxValue").Text;
                    Find<TextBox>(dialog, "textBoxValue").Text = "4321";
                    Find<Button>(dialog, "buttonOK").PerformClick();
                });

                Assert.Equal("9", shown);
                Assert.Equal(4321, slave.GetValue(0, 9));
            });
        }

        [Fact]
        public void ConfigMovesTheListenerAndKeepsItForTheNextStart()
        {
            int newPort = FreePort();
            // The dialog saves the port to the registry, and KeepingSettings puts the old values
            // back.
            OnUi(() => KeepingSettings("AOB_Slave", () =>
            {
                AnswerDialog<FormConfig>(() => Find<Button>(slave, "buttonConfig").PerformClick(), dialog =>
                {
                    Find<NumericUpDown>(dialog, "numericUpDownTcpPort").Value = newPort;
                    Find<Button>(dialog, "buttonOK").PerformClick();
                });
                Assert.EndsWith(" TcpPort:" + newPort, Find<Label>(slave, "labelConfig").Text);
                // Cleared so the assertion proves a new form loads the saved port itself.
                FormMainSlave.nTcpPort = 0;
                using (new FormMainSlave()) Assert.Equal(newPort, FormMainSlave.nTcpPort);
                // Making a form replaced the static form reference, so it goes back to the shared
                // slave.
                FormMainSlave.thisForm = slave;
            }));

            WaitForListener(newPort);
            using (Socket client = Connect())
            {
                client.Send(Frame("00SV"));
                Assert.Equal(Text(Frame("00sv0001000000000000")), Receive(client, 2000));
            }
        }
    }
}
