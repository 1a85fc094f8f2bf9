/*
 * Steps a serial-connected source through resistance, voltage and current outputs, reads the
 * scaled value the driver reports for the selected input after each step, and logs one
 * semicolon-separated row per step to textBox1, which the save handler then writes to a file. The
 * sweep, the relay pass and several apply-to-all handlers change device state through SetMaskValue
 * or SetAO. The field allowwrite is set to false around ReadAIRange and around the bulk AO update,
 * and is set back to true afterward. The nested Popis class edits or removes string[,] entries in
 * Galsavel.FormMain.FormResume, matched on channel and address. Register reads one long and its
 * string form from the long[,] blocks in Galsavel.FormMain.Blocks for a channel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormMaxiMulti : Form
    {
        #region BtTest_Click

        /// <summary>
        /// The bt test_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void BtTest_Click(object sender, EventArgs e)
        {
            // The first dialog is modal, so nothing is sent on the serial port until the user
            // confirms with OK.
            string message = "Connect calibrator on selected clip";
            string caption = "Connect calibrator";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, caption, buttons);

            // Open is outside the try, so if it throws, the finally block below never runs and
            // nothing is sent.
            serialPort1.Open();
            try
            {
            // Waits half a second after opening before the first command, then sends REM before
            // any RANGE_OUT or OUT command.
            Thread.Sleep(500);
            serialPort1.Write("REM\n");

            textBox1.AppendText("Calibrator connected\r\n");
            textBox1.AppendText("Calibrating... " + DateTime.Now.ToString() + " \r\n");
            // Header row for the semicolon-separated log; each sweep step below appends one row in
            // this column order.
            textBox1.AppendText("Input;Set value;Unit;Measured value\r\n");
            RuntimeValueAttributes attributes;
            #region Resistance-AI1

            // Each checked box runs its own sweep in the fixed order below, so checking several
            // boxes runs them one after another in a single click.
            if (checkBox1.Checked == true)
            {
                // SetMaskValue is called with the full mask 65535 and one pattern for both numbers
                // 6 and 7; the sweeps for checkBox2 and the cleanup after the try use other
                // patterns on the same pair.
                SetMaskValue(65535, 0x3333, 6);
                SetMaskValue(65535, 0x3333, 7);
                serialPort1.Write("RANGE_OUT OHM5000\n");
                // The step is 10 below 100 and 20 from there on. The values are 0, 10, …, 90, 100,
                // then 120, 140, …, 1600, which is 86 points. At 3 s each, that is about 4.3
                // minutes.
                for (int x = 0; x < 1601; )
                {
                    // The "e" format gives one mantissa digit, four decimals and a three-digit
                    // exponent: 0 becomes 0.0000e+000 and 1600 becomes 1.6000e+003.
                    string s1 = string.Format("{0:e4}", x);
                    // Index 9 lies inside the three exponent digits because the value is never
                    // negative. Inserting a 0 there widens the exponent to four digits:
                    // 1.6000e+003 becomes 1.6000e+0003, the same shape as the zero command sent
                    // after the sweeps.
                    s1 = s1.Insert(9, "0");
                    // The "e" format uses the current culture's decimal separator, so on a comma
                    // culture 1,6000e+0003 is turned into 1.6000e+0003 before it is sent.
                    string s2 = s1.Replace(",", ".");
                    serialPort1.Write("OUT " + s2 + "\n");
                    // Thread.Sleep blocks the calling thread for 3 s after every OUT command
                    // before the reading is taken.
                    System.Threading.Thread.Sleep(3000);
                    // y follows the selected combo entry: index 0 gives 37, index 8 gives 45. It
                    // is set again before every CreateAndRegisterVariables call.
                    y = 37 + comboBox17.SelectedIndex;
                    CreateAndRegisterVariables();
                    mDriver.UpdateItem(mStatusItem);

                    // The reading goes into the field value as the current, scaled Int64; the
                    // attributes returned through the out parameter are not used.
                    value = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);

                    // Row format is input name;set value;Ohm;reading, for example "<combo
                    // text>;120;Ohm;<value>".
                    textBox1.AppendText(comboBox17.Text + ";" + x + ";Ohm;" + value + "\r\n");
                    // With this rule x passes through exactly 100, since 90 + 10 = 100; after that
                    // it grows by 20.
                    if (x < 100)
                    {
                        x = x + 10;
                    }
                    else
                        x = x + 20;
                }
            }
            #endregion
            #region Resistance-AI4

            // Same sweep as checkBox1 but with pattern 0x5555 on 6 and 7.
            if (checkBox2.Checked == true)
            {
                SetMaskValue(65535, 0x5555, 6);
                SetMaskValue(65535, 0x5555, 7);
                serialPort1.Write("RANGE_OUT OHM5000\n");
                // Same stepping with a 5001 bound: 11 points from 0 to 100 and 245 points from 120
                // to 5000, 256 in all, which is about 12.8 minutes at 3 s each.
                for (int x = 0; x < 5001; )
                {
                    string s1 = string.Format("{0:e4}", x);
                    s1 = s1.Insert(9, "0");
                    string s2 = s1.Replace(",", ".");
                    serialPort1.Write("OUT " + s2 + "\n");
                    System.Threading.Thread.Sleep(3000);
                    y = 37 + comboBox17.SelectedIndex;
                    CreateAndRegisterVariables();
                    mDriver.UpdateItem(mStatusItem);

                    value = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
                    textBox1.AppendText(comboBox17.Text + ";" + x + ";Ohm;" + value + "\r\n");
                    if (x < 100)
                    {
                        x = x + 10;
                    }
                    else
                        x = x + 20;
                }
            }
            #endregion
            #region Voltage-AIO1-4

            // This sweep and the ones below use numbers 8 and 9, which comboBox17 enables only for
            // index 8 and above.
            if (checkBox3.Checked == true)
            {
                SetMaskValue(65535, 0x2222, 8);
                SetMaskValue(65535, 0x2222, 9);
                serialPort1.Write("RANGE_OUT V50\n");
                // d counts tenths: 0 to 100 in steps of 1 sends 0.0 to 10.0 in 0.1 steps, 101
                // points.
                for (double d = 0; d < 101; )
                {
                    // For d = 1 the sent text is 1.0000e-0001; values below 1 get a negative
                    // exponent that is widened the same way.
                    string s1 = string.Format("{0:e4}", d / 10);
                    s1 = s1.Insert(9, "0");
                    string s2 = s1.Replace(",", ".");
                    serialPort1.Write("OUT " + s2 + "\n");
                    System.Threading.Thread.Sleep(3000);
                    y = 37 + comboBox17.SelectedIndex;
                    CreateAndRegisterVariables();
                    mDriver.UpdateItem(mStatusItem);

                    value = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
                    // Convert.ToString uses the current culture, so the logged set value may read
                    // 0,1 while the command sent 0.1.
                    textBox1.AppendText(comboBox17.Text + ";" + System.Convert.ToString(d / 10) + ";V;" + value + "\r\n");
                    d++;
                }
            }
            #endregion
            #region Amperage-AIO1-4
            // A second modal prompt makes the user confirm before the current range is selected.
            if (checkBox4.Checked == true)
            {
                message = "Plug current range!";
                caption = "Plug current range!";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);

                SetMaskValue(65535, 0x4444, 8);
                SetMaskValue(65535, 0x4444, 9);
                serialPort1.Write("RANGE_OUT MA24\n");
                // Steps of 2 tenths give 0.0 to 20.0 in 0.2 steps, 101 points.
                for (double d = 0; d < 201; )
                {
                    string s1 = string.Format("{0:e4}", d / 10);
                    s1 = s1.Insert(9, "0");
                    string s2 = s1.Replace(",", ".");
                    serialPort1.Write("OUT " + s2 + "\n");
                    System.Threading.Thread.Sleep(3000);
                    y = 37 + comboBox17.SelectedIndex;
                    CreateAndRegisterVariables();
                    mDriver.UpdateItem(mStatusItem);

                    value = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
                    textBox1.AppendText(comboBox17.Text + ";" + System.Convert.ToString(d / 10) + ";mA;" + value + "\r\n");
                    d = d + 2;
                }
            }
            #endregion
            #region Resistance-AI3

            // Uses the same 0x3333 pattern and stepping as checkBox1, but on 8 and 9.
            if (checkBox5.Checked == true)
            {
                SetMaskValue(65535, 0x3333, 8);
                SetMaskValue(65535, 0x3333, 9);
                serialPort1.Write("RANGE_OUT OHM5000\n");
                for (int x = 0; x < 1601; )
                {
                    string s1 = string.Format("{0:e4}", x);
                    s1 = s1.Insert(9, "0");
                    string s2 = s1.Replace(",", ".");
                    serialPort1.Write("OUT " + s2 + "\n");

                    System.Threading.Thread.Sleep(3000);
                    y = 37 + comboBox17.SelectedIndex;
                    CreateAndRegisterVariables();
                    mDriver.UpdateItem(mStatusItem);

                    value = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
                    textBox1.AppendText(comboBox17.Text + ";" + x + ";Ohm;" + value + "\r\n");
                    if (x < 100)
                    {
                        x = x + 10;
                    }
                    else
                        x = x + 20;
                }

            }

            #endregion

            #region Resistance-AI8

            // Uses the same 0x5555 pattern and 5000 bound as checkBox2, but on 8 and 9.
            if (checkBox6.Checked == true)
            {
                SetMaskValue(65535, 0x5555, 8);
                SetMaskValue(65535, 0x5555, 9);
                serialPort1.Write("RANGE_OUT OHM5000\n");
                for (int x = 0; x < 5001; )
                {
                    string s1 = string.Format("{0:e4}", x);
                    s1 = s1.Insert(9, "0");
                    string s2 = s1.Replace(",", ".");
                    serialPort1.Write("OUT " + s2 + "\n");
           
                    System.Threading.Thread.Sleep(3000);
                    y = 37 + comboBox17.SelectedIndex;
                    CreateAndRegisterVariables();
                    mDriver.UpdateItem(mStatusItem);

                    value = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
                    textBox1.AppendText(comboBox17.Text + ";" + x + ";Ohm;" + value + "\r\n");
                    if (x < 100)
                    {
                        x = x + 10;
                    }
                    else
                        x = x + 20;
                }

            }
            #endregion
            #region Relay
            // Sets the 16 bits of 23 one at a time, then those of 24. It then clears 23 bit by bit
            // and 24 bit by bit, so every bit goes high in turn and then low in the same order.
            // 0101 is the decimal 101 in C#, so there are 63 pauses of 101 ms, about 6.4 s in all.
            // The last clear has no pause.
            if (CbRelays.Checked == true)
            {
         
                // on all 16 relays
                //Slot a1
                SetMaskValue(0x0001, 0x0001, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0002, 0x0002, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0004, 0x0004, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0008, 0x0008, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0010, 0x0010, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0020, 0x0020, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0040, 0x0040, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0080, 0x0080, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0100, 0x0100, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0200, 0x0200, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0400, 0x0400, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0800, 0x0800, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x1000, 0x1000, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x2000, 0x2000, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x4000, 0x4000, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x8000, 0x8000, 23); System.Threading.Thread.Sleep(0101);
                //Slot a2
                SetMaskValue(0x0001, 0x0001, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0002, 0x0002, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0004, 0x0004, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0008, 0x0008, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0010, 0x0010, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0020, 0x0020, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0040, 0x0040, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0080, 0x0080, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0100, 0x0100, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0200, 0x0200, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0400, 0x0400, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0800, 0x0800, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x1000, 0x1000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x2000, 0x2000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x4000, 0x4000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x8000, 0x8000, 24); System.Threading.Thread.Sleep(0101);


                //Slot A1
                SetMaskValue(0x0001, 0x0000, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0002, 0x0000, 23); System.Threading.Thread.Sleep(0101); 
                SetMaskValue(0x0004, 0x0000, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0008, 0x0000, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0010, 0x0000, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0020, 0x0000, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0040, 0x0000, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0080, 0x0000, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0100, 0x0000, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0200, 0x0000, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0400, 0x0000, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0800, 0x0000, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x1000, 0x0000, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x2000, 0x0000, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x4000, 0x0000, 23); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x8000, 0x0000, 23); System.Threading.Thread.Sleep(0101);
                //Slot A2
                SetMaskValue(0x0001, 0x0000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0002, 0x0000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0004, 0x0000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0008, 0x0000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0010, 0x0000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0020, 0x0000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0040, 0x0000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0080, 0x0000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0100, 0x0000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0200, 0x0000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0400, 0x0000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x0800, 0x0000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x1000, 0x0000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x2000, 0x0000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x4000, 0x0000, 24); System.Threading.Thread.Sleep(0101);
                SetMaskValue(0x8000, 0x0000, 24);
            }
            #endregion
            // After all sweeps the output range goes back to V5 and the output to zero. LOC is
            // then sent last before the port is closed.
            serialPort1.Write("RANGE_OUT V5\n");
            serialPort1.Write("OUT 0.0000e+0000\n");

            serialPort1.Write("LOC\n");
            serialPort1.Close();
            }
            finally
            {
                // After normal completion the port is already closed. This branch only acts when
                // an exception left it open: it sends LOC, ignores any error from that write so
                // Close still runs, and lets the original exception continue.
                if (serialPort1.IsOpen)
                {
                    try { serialPort1.Write("LOC\n"); }
                    catch (Exception) { }
                    serialPort1.Close();
                }
            }
            // Runs only when the try block finished without an exception. It sets 6 and 7 to
            // 0x5555 and 8 and 9 to 0x2222, the patterns the checkBox2 and checkBox3 sweeps use.
            // It then calls ReadAIRange with allowwrite false.
            SetMaskValue(65535, 0x5555, 6);
            SetMaskValue(65535, 0x5555, 7);
            SetMaskValue(65535, 0x2222, 8);
            SetMaskValue(65535, 0x2222, 9);
            allowwrite =false;
            ReadAIRange();
            allowwrite = true;

        }
        #endregion
    #region comboBox17_SelectedIndexChanged
        /// <summary>
        /// Keeps only the sweeps that belong to the selected input group checkable: indexes 0 to 7
        /// allow checkBox1 and checkBox2 (numbers 6/7), and indexes 8 and above allow checkBox3 to
        /// checkBox6 (numbers 8/9).
        /// </summary>
        private void comboBox17_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection gives index -1, which also takes this branch.
            if (comboBox17.SelectedIndex < 8)
            {
               checkBox3.Checked = false; checkBox3.Enabled = false;
               checkBox4.Checked = false; checkBox4.Enabled = false;
               checkBox5.Checked = false; checkBox5.Enabled = false;
               checkBox6.Checked = false; checkBox6.Enabled = false;
               checkBox1.Enabled = true;  checkBox2.Enabled = true; 
            }
            else
            {
               // Boxes are unchecked as well as disabled, so a sweep checked for the other group
               // cannot run.
               checkBox1.Checked = false; checkBox1.Enabled = false;
               checkBox2.Checked = false; checkBox2.Enabled = false;
               checkBox3.Enabled = true; checkBox4.Enabled = true; 
               checkBox5.Enabled = true; checkBox6.Enabled = true; 
            
            }
        }
        #endregion
        #region saveAsToolStripMenuItem_Click
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            // Clearing FileName stops the dialog from offering the name used last time.
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "CSV file (*.csv)|*.csv|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = saveFileDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                try
                {
                    // Writes the log text exactly as shown, including the CRLF row ends added by
                    // the sweep.
                    Stream myStream = saveFileDialog1.OpenFile();
                    StreamWriter myWriter = new StreamWriter(myStream);
                    myWriter.Write(textBox1.Text);
                    myWriter.Close();
                }
                catch
                {
                    // Any exception from opening or writing ends here with a message, and the
                    // handler goes on to restart the timer.
                    MessageBox.Show("Saving error!", "Saving error!", MessageBoxButtons.OK);
                }
            }
            ReadingTimer.Enabled = true;
        }
        #endregion
        #region AOApllyToAll_SelectedIndexChanged
        /// <summary>
        /// Sends the chosen AO setting to 26 through 33 in order and mirrors the text into CbAO1 to
        /// CbAO8, with allowwrite false until all eight are done.
        /// </summary>
        private void AOApllyToAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empty text, as when the selection is cleared, sends nothing.
            if (AOApllyToAll.Text == "")
            { }
            else
            {
            allowwrite=false;
            SetAO(AOApllyToAll, 26);
            this.CbAO1.Text = this.AOApllyToAll.Text;
            SetAO(AOApllyToAll, 27);
            this.CbAO2.Text = this.AOApllyToAll.Text;
            SetAO(AOApllyToAll, 28);
            this.CbAO3.Text = this.AOApllyToAll.Text;
            SetAO(AOApllyToAll, 29);
            this.CbAO4.Text = this.AOApllyToAll.Text;
            SetAO(AOApllyToAll, 30);
            this.CbAO5.Text = this.AOApllyToAll.Text;
            SetAO(AOApllyToAll, 31);
            this.CbAO6.Text = this.AOApllyToAll.Text;
            SetAO(AOApllyToAll, 32);
            this.CbAO7.Text = this.AOApllyToAll.Text;
            SetAO(AOApllyToAll, 33);
            this.CbAO8.Text = this.AOApllyToAll.Text;
            allowwrite = true;
            }
        }
        #endregion
        #region AOApllyToAll_KeyDown
        /// <summary>
        /// Does the same eight SetAO calls and text copies when Return is pressed, but has no
        /// empty-text check. Pressing Return on an empty box still calls SetAO eight times.
        /// </summary>
        private void AOApllyToAll_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                allowwrite = false;
                SetAO(AOApllyToAll, 26);
                this.CbAO1.Text = this.AOApllyToAll.Text;
                SetAO(AOApllyToAll, 27);
                this.CbAO2.Text = this.AOApllyToAll.Text;
                SetAO(AOApllyToAll, 28);
                this.CbAO3.Text = this.AOApllyToAll.Text;
                SetAO(AOApllyToAll, 29);
                this.CbAO4.Text = this.AOApllyToAll.Text;
                SetAO(AOApllyToAll, 30);
                this.CbAO5.Text = this.AOApllyToAll.Text;
                SetAO(AOApllyToAll, 31);
                this.CbAO6.Text = this.AOApllyToAll.Text;
                SetAO(AOApllyToAll, 32);
                this.CbAO7.Text = this.AOApllyToAll.Text;
                SetAO(AOApllyToAll, 33);
                this.CbAO8.Text = this.AOApllyToAll.Text;
                allowwrite = true;
            }
        }
        #endregion
        #region AI2ApllyToAll_SelectedIndexChanged
        /// <summary>
        /// Copies the chosen text into CbAIRange9 to CbAIRange16. Unlike the AO handler, it does
        /// not change allowwrite.
        /// </summary>
        private void AI2ApllyToAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            CbAIRange9.Text = AI2ApllyToAll.Text;
            CbAIRange10.Text = AI2ApllyToAll.Text;
            CbAIRange11.Text = AI2ApllyToAll.Text;
            CbAIRange12.Text = AI2ApllyToAll.Text;
            CbAIRange13.Text = AI2ApllyToAll.Text;
            CbAIRange14.Text = AI2ApllyToAll.Text;
            CbAIRange15.Text = AI2ApllyToAll.Text;
            CbAIRange16.Text = AI2ApllyToAll.Text;
            
        }
        #endregion
        #region AI1ApllyToAll_SelectedIndexChanged
        /// <summary>
        /// Copies the chosen text into CbAIRange1 to CbAIRange8, leaving allowwrite as it is.
        /// </summary>
        private void AI1ApllyToAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            CbAIRange1.Text = AI1ApllyToAll.Text;
            CbAIRange2.Text = AI1ApllyToAll.Text;
            CbAIRange3.Text = AI1ApllyToAll.Text;
            CbAIRange4.Text = AI1ApllyToAll.Text;
            CbAIRange5.Text = AI1ApllyToAll.Text;
            CbAIRange6.Text = AI1ApllyToAll.Text;
            CbAIRange7.Text = AI1ApllyToAll.Text;
            CbAIRange8.Text = AI1ApllyToAll.Text;

        }
        #endregion

        #region CbApplyToAllRelay_SelectedIndexChanged
        /// <summary>
        /// Sets 23 and 24 together: all 16 bits on, or all off.
        /// </summary>
        private void CbApplyToAllRelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the exact text "Relay ON" turns bits on; any other text, including an empty
            // one, clears both.
            if (CbApplyToAllRelay.Text == "Relay ON")
            {
                SetMaskValue(65535, 0xFFFF, 23);
                SetMaskValue(65535, 0xFFFF, 24);
            }
            else
            {
                SetMaskValue(65535, 0, 23);
                SetMaskValue(65535, 0, 24);          
            }
        }
        #endregion
        #region Popis
        
        /// <summary>
        /// Edits or removes the first string[,] in Galsavel.FormMain.FormResume whose [0,0] and
        /// [0,1] hold the channel and address as decimal strings.
        /// </summary>
        class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;
            public Popis() { }
            /// <summary>
            /// Stores the arguments, then writes statusvalue into row 2 at column statusindex of
            /// the first matching array. The fields are set even when no array matches, and
            /// FormResume is then left unchanged.
            /// </summary>
            public void Update(int kanal, int adress, string statusvalue, int statusindex)
            {

                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                channel = kanal;


                foreach (string[,] o in Galsavel.FormMain.FormResume)
                {
                    if (o[0, 0] == kanal.ToString())
                    {
                        // Both the channel and the address must match. The return stops at the
                        // first match, so a duplicate entry later in the list is not updated.
                        if (o[0, 1] == adress.ToString())
                        { o[2, statusindex] = statusvalue; return; }
                    }

                }



            }

            /// <summary>
            /// Removes only the first entry matching the channel and address. Calling it with no
            /// match does nothing to FormResume.
            /// </summary>
            public void Remove(int kanal, int adress)
            {

                this.adress = adress;
                channel = kanal;


                foreach (string[,] o in Galsavel.FormMain.FormResume)
                {
                    if (o[0, 0] == kanal.ToString())
                    {
                        // The return right after Remove ends the loop before it enumerates the
                        // collection that was just changed.
                        if (o[0, 1] == adress.ToString())
                        { Galsavel.FormMain.FormResume.Remove(o); return; }
                    }

                }



            }

            /// <summary>
            /// Holds the status text from the last Update call on this instance, or null if Update
            /// was never called.
            /// </summary>
            public string StringValue
            {
                get
                {
                    return (statusvalue);
                }
            }
        }
        #endregion
        #region Register
        /// <summary>
        /// Looks up one register of one address in the long[,] blocks of a channel and keeps the
        /// raw long and its string form.
        /// </summary>
        class Register
        {
               int channel;
               int adress;
               int register;
               /// <summary>
               /// Row 1 of the matched block gives longvalue and row 2 gives stringvalue, both at
               /// the register's offset column.
               /// </summary>
               long longvalue;
               string stringvalue;
               public Register(int kanal, int adress, int register)
               {
                   this.adress = adress;
                   this.register = register;
                   channel = kanal;
                   // Row 0 of each block holds the address, the start register and the last offset. A
                   // register maps to its offset from the start: start 100 and register 105 read
                   // column 5. Without a match, longvalue stays 0 and stringvalue stays null.
                   foreach (long[,] o in Galsavel.FormMain.Blocks[channel])
                   {
                       if (o[0, 0] == Convert.ToInt64(adress))
                       {
                           if (o[0, 1] <= register & register <= o[0, 2] + o[0, 1])
                           {
                               longvalue = o[1, register - o[0, 1]];
                               stringvalue = Convert.ToString(o[2, register - o[0, 1]]);
                               return;
                           }
                           
                       }
                       
                   }
               }

               /// <summary>
               /// Lets one instance be reused for another address and register. The address and
               /// register fields change even when no block matches.
               /// </summary>
               public void Update(int channel, int adress, int register)
               {
                   this.adress = adress;
                   this.register = register;

                   // Looks in Blocks of the channel argument and leaves the stored channel unchanged.
                   // Without a match, the previous values stay.
                   foreach (long[,] o in Galsavel.FormMain.Blocks[channel])
                   {
                       if (o[0, 0] == Convert.ToInt64(adress))
                       {
                           if (o[0, 1] <= register & register <= o[0, 2] + o[0, 1])
                           {
                               longvalue = o[1, register - o[0, 1]];
                               stringvalue = Convert.ToString(o[2, register - o[0, 1]]);
                               return;
                           }

                       }
                   }
               }
               /// <summary>
               /// Both properties return the values from the last successful lookup: 0 and null if
               /// none ever matched.
               /// </summary>
               public long LongValue { get { return (longvalue); } }
               public string StringValue { get { return (stringvalue); } }
        }
        #endregion
    }
}
