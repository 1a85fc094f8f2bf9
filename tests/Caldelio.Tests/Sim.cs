using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Galsavel;

namespace Caldelio.Tests
{
    /// <summary>
    /// The simulated module (stubs/modsim.py) on a loopback port, and a channel window connected to
    /// it as the main window's "Channel / TCP" menu makes one.
    /// </summary>
    sealed class Sim : IDisposable
    {
        static int nextPort = 15200 + new Random().Next(500);
        readonly Process process;
        public readonly int Port;

        public Sim(params string[] stations) : this("127.0.0.1", stations) { }

        public Sim(string host, string[] stations, int port = 0)
        {
            Port = port != 0 ? port : Interlocked.Increment(ref nextPort);
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "modsim.py"))) dir = Path.GetDirectoryName(dir);
            string args = Path.Combine(dir, "stubs", "modsim.py") + " --host " + host + " --port " + Port;
            foreach (string s in stations) args += " --station " + s;
            process = Process.Start(new ProcessStartInfo("python3", args) { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient(host, Port).Close(); return; }
                catch (SocketException) { Thread.Sleep(50); }
            }
            throw new Exception("modsim did not start");
        }

        /// <summary>
        /// Settings as a first start writes them, loaded into FormMain.SAVEDATA.
        /// </summary>
        public static void Settings()
        {
            string path = Path.Combine(Application.StartupPath, "settings.txt");
            if (!File.Exists(path)) Application.Run(new StartForm());
            string[] lines = File.ReadAllLines(path);
            Array.Copy(lines, FormMain.SAVEDATA, Math.Min(lines.Length, FormMain.SAVEDATA.Length));
        }

        /// <summary>
        /// A TCP channel window on this simulated module, connected.
        /// </summary>
        public FormTransferChannel Channel(int channel)
        {
            Settings();
            FormMain.SAVEDATA[31] = Port.ToString();
            FormMain.COMCHANNEL[channel, 0] = "TCP";
            FormMain.COMCHANNEL[channel, 1] = "127.0.0.1";
            FormMain.Blocks[channel] = new ArrayList();
            FormTransferChannel.mTCPChannel[channel] = null;
            FormTransferChannel window = new FormTransferChannel(channel);
            window.Show();
            Ui.Call(window, "BtConnect_Click", window, EventArgs.Empty);
            return window;
        }

        /// <summary>
        /// One holding register of a station over a fresh driver on channel 1's connection: written first when write is given, then read.
        /// </summary>
        public static long Register(int register, long write = -1, int station = 5)
        {
            ModbusUpdateDriver driver = new ModbusUpdateDriver();
            driver.AssociatedChannel = FormTransferChannel.mTCPChannel[1];
            Int64CommunicationVariable v = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite);
            v.CommunicationParameters = new ModbusHWAddress { StationNumber = (byte)station, ReadStartingAddress = register, ReadQuantityInputs = 1, WriteStartingAddress = register };
            UpdaterItem item = new UpdaterItem(v);
            RuntimeValueAttributes a;
            if (write >= 0)
            {
                v.SetInt64Value(ValueSelection.Value, write, RuntimeValueAttributes.AttrDefault);
                driver.WriteItem(item);
            }
            driver.UpdateItem(item);
            return v.GetInt64(ValueSelection.Value, out a) & 0xFFFF;
        }

        /// <summary>
        /// A module window on station 5 of channel 1, opened as showform opens it once its blocks are in the channel's grid.
        /// </summary>
        public static T Open<T>(Func<T> create) where T : Form
        {
            FormTransferChannel.kanal = 1;
            FormTransferChannel.adress = 5;
            T f = create();
            f.Show();
            return f;
        }

        /// <summary>
        /// Closes every window the test left open, so that no timer of it polls on, then stops the module.
        /// </summary>
        public void Dispose()
        {
            foreach (Form form in new System.Collections.Generic.List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms))) form.Close();
            try { process.Kill(); } catch { }
            process.WaitForExit(2000);
        }
    }
}
