/*
 * Scans a run of consecutive IPv4 addresses for Modbus TCP devices, one background thread per
 * address, and lists what each one answers. button1_Click reads the start address and count, adds
 * a "Connecting..." row per address and starts scanip for it. Each thread copies the shared static
 * index v and the instance field IPadress, reads one register over port 502 and passes a label
 * back through Invoke to WriteLineToReport, which rewrites that row and counts down the status
 * bar. When the number of reports reaches the length box value, the button is re-enabled and the
 * counters reset.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Threading;

namespace Caldelio
{
    public partial class IPscanner : Form
    {
        public IPscanner()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rewritten at every step of the scan loop and read by each new scan thread as its target,
        /// so it holds a given thread's address only until the next step.
        /// </summary>
        public string IPadress;
        public string startIPadress;
        public static int lenght;
        public static int adresa;
        /// <summary>
        /// Loop index shared with the scan threads; each thread copies it on entry and uses it as
        /// its row index in listBox1.
        /// </summary>
        public static int v;
        /// <summary>
        /// Number of finished scans, counted on the UI thread in WriteLineToReport and set back to
        /// zero once it reaches the length.
        /// </summary>
        public static int pocetpripojeni;
        /// <summary>
        /// One slot per address in the current scan, kept so IPscanner_FormClosing can abort the
        /// threads.
        /// </summary>
        public static Thread[] ipscans = null;
        
        private void button1_Click(object sender, EventArgs e)
        {
            // Stays disabled for the whole scan; WriteLineToReport re-enables it after the last
            // report, and the catch block does so on bad input.
            button1.Enabled = false;
            try
            {
                // The bar starts full at the address count and loses one step per finished
                // address.
                toolStripProgressBar1.Maximum = Convert.ToInt32(TbIPlenght.Text);
                toolStripProgressBar1.Value = Convert.ToInt32(TbIPlenght.Text);
                listBox1.Items.Clear();
                // The remaining count is kept as label text; WriteLineToReport parses it and
                // subtracts one per report.
                toolStripStatusLabel1.Text = TbIPlenght.Text;
                char[] delimiterChars = {'.'};
                IPadress = TbTCPIP.Text;
                // An address with fewer than four parts makes words[3] throw, which lands in the
                // catch with the format message.
                string[] words = IPadress.Split(delimiterChars);
                this.startIPadress = words[0] + words[1] + words[2] + words[3];
                lenght = Convert.ToInt32(TbIPlenght.Text);
                adresa = Convert.ToInt32(TbIPAdress.Text);
                ipscans = new Thread[lenght];
                // The loop runs on the UI thread, so with the 200 ms pause a length of 100 keeps
                // the form busy for about 20 seconds.
                for ( v = 0; v < lenght; v++)
                {
                    string ipa = Convert.ToString(Convert.ToInt32( words[3]) + v);
                    IPadress = words[0] + "." + words[1] + "." + words[2] + "." + ipa;
                    // Rollover into the next third octet: with words[3] = "250", v = 5 scans
                    // x.x.c.255, then words[3] becomes -6 and words[2] becomes c+1, so v = 6 gives
                    // -6 + 6 = 0 and scans x.x.(c+1).0.
                    if (ipa == "255")
                    {
                        words[2] = Convert.ToString(Convert.ToInt32(words[2])+1);
                        words[3] = Convert.ToString(-1 - v);
                    }
                    // The list was just cleared and gets one row per step, so row index equals v,
                    // which is what lets each thread address its own row.
                    listBox1.Items.Add(IPadress + "   Connecting...");
                    // Started only after IPadress and v hold this step's values, since the new
                    // thread reads both.
                    ipscans[v] = new Thread(new ThreadStart(this.scanip));
                    ipscans[v].Start();
                    ipscans[v].IsBackground = true;
                    // The pause gives the new thread time to copy v and IPadress before the next
                    // step overwrites them.
                    System.Threading.Thread.Sleep(200);
                }
                // A trailing empty row after the address rows.
                listBox1.Items.Add("");
            }
            catch
            {
                // This catch takes any exception from the try, including a non-numeric length or
                // address ID, not only a malformed IP.
                string messageBoxText = "Bad format of IP adress!";
                string caption = "Bad format of IP adress!";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(messageBoxText, caption, button);
                // The address box is reset, while the length and ID boxes keep whatever was typed.
                TbTCPIP.Text = "0.0.0.0";
                button1.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on a scan thread: opens a Modbus TCP connection to its address, reads one value and
        /// reports a label with image index 1 for a listed value, 0 for any other value and 2 when
        /// anything throws.
        /// </summary>
        void scanip()
        {
            // Both shared values are copied first, before the UI loop moves on to the next
            // address.
            int m = IPscanner.v;
            string TCPIP = IPadress;
            int v = m;
            string n = TCPIP;
            ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels.TcpClientUpdateChannel channel = null;
            try
            {
                channel = new ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels.TcpClientUpdateChannel();
                // The address and port 502 are given twice, for both endpoints of the open
                // parameters.
                channel.OpenParameters = new ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels.TcpClientOpenParameters(TCPIP, 502, TCPIP, 502);
                var driver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                driver.AssociatedChannel = channel;
                // The driver is initialised and bound to the channel before the channel is opened.
                driver.InitDriver(null);
                driver.AssociatedChannel.Open();

                var varL = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("M200 Stavy", "", ESG.RcWare.SCADA.Runtime.Shared.Data.ValueAccess.Read, 0, Guid.Empty);
                // Reads one value with the read-multiple-registers function code from starting
                // address 0 on station 1, as an integer.
                varL.CommunicationParameters = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress() { ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadMultipleRegisters, ReadQuantityInputs = 1, ReadStartingAddress = 0, WriteFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.WriteMultipleRegisters, WriteStartingAddress = 0, StationNumber = Convert.ToByte(1), AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.Integer };
                var itemL = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(varL);
                var itemsL = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList();
                itemsL.Add(itemL);
                driver.RegisterData(itemsL);
                ((driver.DriverParameters as ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusDriverParameters) as ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(1000);
                // The read runs under the 1000 ms telegram limit set just above; any exception
                // from the connection or the read goes to the catch and the row shows Fail!.
                driver.UpdateItem(itemL);
                // Raw selects the untransformed value, which is what the comparisons below expect.
                long valL = varL.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Unset, out ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes outAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);

                // Each listed value maps to its own UI label with image index 1; the label also
                // shows the value in hexadecimal through the {0:X} format.
                if (valL == 1537)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[]{ n + "   UI511 (" + String.Format("{0:X}", valL) + ")", v, 1});
                }
                else if (valL == 1538)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n+"   UI512 (" + String.Format("{0:X}", valL) + ")", v, 1});
                }
                else if (valL == 1568)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI520 (" + String.Format("{0:X}", valL) + ")", v, 1});
                }
                else if (valL == 1601)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI541 (" + String.Format("{0:X}", valL) + ")", v, 1});
                }
                else if (valL == 1602)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI542 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1605)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI545 (" + String.Format("{0:X}", valL) + ")", v, 1});
                }
                else if (valL == 1617)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI551 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1618)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI552 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1621)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI555(" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1633)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI561 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1634)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI562 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1637)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI565 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1649)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI571 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1650)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI572 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1653)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI575 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1665)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI581 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1666)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI582 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1669)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI585 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1793)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI611 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1794)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI612 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1824)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI620 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1857)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI641 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1858)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI642 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1861)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI645 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1873)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI651 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1874)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI652 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1877)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI655(" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1889)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI661 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1890)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI662 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1893)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI665 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1905)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI671 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1906)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI672 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1909)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI675 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1921)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI681 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1922)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI682 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else if (valL == 1925)
                {
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   UI685 (" + String.Format("{0:X}", valL) + ")", v, 1 });
                }
                else
                {
                    // Any value not in the chain is still a reply, so the row shows it in
                    // hexadecimal with image index 0.
                    Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   Unknown modul (" + String.Format("{0:X}", valL) + ")", v, 0 });
                }
            }
            catch
            {
                // Every exception in the try reports Fail! with image index 2, so each thread
                // still sends exactly one report and the completion count can reach the length.
                Invoke(new WriteLineToReportDelegate(this.WriteLineToReport), new object[] { n + "   Fail!", v, 2 });
            }
            finally
            {
                // channel is still null if its constructor threw, so there is nothing to close.
                if (channel != null) channel.Close();
            }
            
        }

        private delegate void WriteLineToReportDelegate(string dataToShow, int index, int pic);
        /// <summary>
        /// Called on the UI thread through Invoke, so updates to the controls and to pocetpripojeni
        /// happen one at a time.
        /// </summary>
        private void WriteLineToReport(string dataToShow, int index, int pic)
        {
            // index is the row the scan loop added for this address.
            listBox1.Items[index].Text = dataToShow;
            // Parses the remaining count from the label and writes it back one lower.
            toolStripStatusLabel1.Text = Convert.ToString(Convert.ToInt32(toolStripStatusLabel1.Text) - 1);
            listBox1.Refresh();
            statusStrip1.Refresh();
            pocetpripojeni++;
            toolStripProgressBar1.Value = toolStripProgressBar1.Value -1;
            // Indices 0, 1 and 2 match the imageList1 keys "unknown modul.ico", "UI.ico" and
            // "None.ico".
            listBox1.Items[index].ImageIndex = pic;
            // Compares with the length box text as it reads now, at each report.
            if (pocetpripojeni == Convert.ToInt32(TbIPlenght.Text))
            {
                button1.Enabled = true;
                toolStripProgressBar1.Value = 0;
                toolStripStatusLabel1.Text = "0";
                pocetpripojeni = 0;
            }
        }

        /// <summary>
        /// Limits the number of addresses in one scan to 100; non-numeric text is left for
        /// button1_Click to reject.
        /// </summary>
        private void TbIPlenght_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(TbIPlenght.Text) > 100)
                {
                    // Setting Text raises TextChanged again; that pass reads 100, so it changes
                    // nothing and does not recurse further.
                    TbIPlenght.Text = "100";
                }
            }
            catch {}
        }

        private void IPscanner_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ipscans stays null until the first scan starts.
            if (ipscans != null)
            {
                foreach (Thread hb in ipscans)
                {
                    // Slots are null when the loop stopped early through the catch, before a
                    // thread was made for them.
                    if (hb != null)
                    {
                        hb.Abort();
                    }
                }
            }
        }
    }
}
