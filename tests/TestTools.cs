using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AOB_Master;
using AOB_Slave;
using Microsoft.Win32;
using Xunit;

// The programs keep their settings and their open form in static fields.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AOB_Tests
{
    /// <summary>
    /// One slave for all tests, as a slave under Mono takes seconds to fill its list. It listens
    /// on FormMainSlave.nTcpPort and on the serial pair's COMB, where the pair is there.
    /// </summary>
    public class SlaveFixture : IDisposable
    {
        public FormMainSlave Slave;

        public SlaveFixture()
        {
            TestTools.OnUi(() => Slave = TestTools.StartSlave(TestTools.FreePort(), TestTools.SerialPair("COMB")));
        }

        public void Dispose()
        {
            TestTools.OnUi(() => Slave.Close());
        }
    }

    [CollectionDefinition("Slave")]
    public class SlaveCollection : ICollectionFixture<SlaveFixture>
    {
    }

    static class TestTools
    {
        public static readonly string NoSuchPort = Path.Combine(Path.GetTempPath(), "aob-no-such-port");

        private static BlockingCollection<Action> uiWork = StartUi();

        public static string SerialPair(string end)
        {
            return Path.Combine(Path.GetTempPath(), "aob-serial", end);
        }

        private static BlockingCollection<Action> StartUi()
        {
            BlockingCollection<Action> work = new BlockingCollection<Action>();
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable()) action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        /// <summary>
        /// Runs act on the one thread that owns every form of the tests, and throws what it threw.
        /// </summary>
        public static void OnUi(Action act)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                uiWork.Add(() =>
                {
                    try
                    {
                        act();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// FormMainSlave as its Load sets it up, listening on tcpPort and comPort.
        /// </summary>
        public static FormMainSlave StartSlave(int tcpPort, string comPort)
        {
            FormMainSlave slave = new FormMainSlave();
            FormMainSlave.nStation = 0;
            FormMainSlave.sComPort = comPort;
            FormMainSlave.nTcpPort = tcpPort;
            slave.Show();
            WaitForListener(tcpPort);
            return slave;
        }

        public static void WaitForListener(int port)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Any(e => e.Port == port))
            {
                Assert.True(watch.ElapsedMilliseconds < 5000, "nothing listens on port " + port);
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// FormMainMaster with the link set in its static fields instead of the registry.
        /// </summary>
        public static FormMainMaster StartMaster(int deviceType, string comPort, int tcpPort)
        {
            FormMainMaster master = new FormMainMaster();
            FormMainMaster.nDeviceType = deviceType;
            FormMainMaster.sComPort = comPort;
            FormMainMaster.nComBaud = 9600;
            FormMainMaster.sTcpIP = "127.0.0.1";
            FormMainMaster.nTcpPort = tcpPort;
            master.Show();
            return master;
        }

        /// <summary>
        /// Clicks a button of the master and gives the line it wrote to its message list.
        /// </summary>
        public static string Click(FormMainMaster master, string button)
        {
            Find<Button>(master, button).PerformClick();
            return (string)Find<ListBox>(master, "listBoxMsg").Items[0];
        }

        /// <summary>
        /// Runs answer on the dialog of type T once it is open, then shows it with open.
        /// </summary>
        public static void AnswerDialog<T>(Action open, Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            open();
            timer.Dispose();
        }

        /// <summary>
        /// Runs act and puts the program's registry settings back as they were.
        /// </summary>
        public static void KeepingSettings(string app, Action act)
        {
            string keyName = "Software\\" + app + "\\Config";
            Dictionary<string, object> old = new Dictionary<string, object>();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyName))
            {
                if (key != null) foreach (string name in key.GetValueNames()) old[name] = key.GetValue(name);
            }
            try
            {
                act();
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(keyName, false);
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName))
                {
                    foreach (KeyValuePair<string, object> value in old) key.SetValue(value.Key, value.Value);
                }
            }
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// A frame of the protocol, written out here apart from the library's code.
        /// </summary>
        public static byte[] Frame(string body)
        {
            int sum = body.Sum(c => (int)c) & 0xFF;
            return Encoding.ASCII.GetBytes("\x02" + body + sum.ToString("X2") + "\x03");
        }

        /// <summary>
        /// What arrives on a socket within the time, up to the first ETX.
        /// </summary>
        public static string Receive(Socket socket, int milliseconds)
        {
            StringBuilder text = new StringBuilder();
            socket.ReceiveTimeout = milliseconds;
            byte[] one = new byte[1];
            try
            {
                while (!text.ToString().EndsWith("\x03") && socket.Receive(one) == 1) text.Append((char)one[0]);
            }
            catch (SocketException)
            {
            }
            return text.ToString();
        }
    }
}
