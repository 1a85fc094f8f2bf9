/*
 * Menu and button handlers for a Modbus module window. They cover running the initialization
 * sequence, saving 15 registers to a register-list file and loading them back, writing a new
 * address and baud code, and resizing the form to show or hide the initialization area. Each
 * driver operation picks a register with CreateAndRegisterVariables or
 * CreateAndRegisterVariables100, refreshes it with UpdateItem, and then reads mStatus or writes
 * mStatusItem. Most handlers turn ReadingTimer off while they talk to the driver and back on
 * afterwards. The baud code in br is set by the baud combo box and used by the EEPROM write
 * handler.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FormMiniMulti : Form
    {
        /// <summary>
        /// Runs the initialization sequence on one status register, then calls kalibruj and
        /// readrozsahy. Polling by ReadingTimer and Galsavel.FormMain.readdata is paused for the
        /// whole run so nothing else uses the driver in between. The steps run on the UI thread, so
        /// the window does not respond until they finish.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.ReadingTimer.Enabled = false;
            Galsavel.FormMain.readdata = 0;
            this.BtInitialization.Visible = false;
            this.textBox1.Text = "";
            ((ModbusDriverParameters) this.mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(200.0);
            // The current status value is read first, so SetMaskValue works on the register as the
            // module reports it.
            this.CreateAndRegisterVariables(this.statusLSB);
            this.mDriver.UpdateItem(this.mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            this.value = this.mStatus.GetInt64(ValueSelection.CURRENT_SIGNAL, out attributes, ValueTransformation.ANALOGUE_ENG_SCALED);
            bool flag = (((int) attributes.Quality) & 2) == 2;
            this.SetMaskValue(0x10L, 0x10, 2);
            // flag is true when a write fails; each of the two retry blocks below reports the
            // failure and writes again. After a third failure only the message is shown and the
            // sequence goes on.
            flag = !this.mDriver.WriteItem(this.mStatusItem);
            if (flag)
            {
                this.textBox1.AppendText("Com error 1... write once more!(write inic. eeprom)\r\n");
                this.mDriver.WriteItem(this.mStatusItem);
                flag = !this.mDriver.WriteItem(this.mStatusItem);
            }
            if (flag)
            {
                this.textBox1.AppendText("Com error 2... write once more!(write inic. eeprom)\r\n");
                this.mDriver.WriteItem(this.mStatusItem);
                flag = !this.mDriver.WriteItem(this.mStatusItem);
            }
            if (flag)
            {
                this.textBox1.AppendText("Com error 3... write once more!(write inic. eeprom)\r\n");
            }
            // The register is read again after the write, and bit 0x400 of the new value picks the
            // message. kalibruj runs in both branches.
            this.CreateAndRegisterVariables(this.statusLSB);
            this.mDriver.UpdateItem(this.mStatusItem);
            this.value = this.mStatus.GetInt64(ValueSelection.CURRENT_SIGNAL, out attributes, ValueTransformation.ANALOGUE_ENG_SCALED);
            flag = (((int) attributes.Quality) & 2) == 2;
            if ((Convert.ToInt32(this.value) & 0x400) > 0)
            {
                this.textBox1.AppendText("Initialization eeprom: OK!\r\n");
                this.kalibruj();
            }
            else
            {
                this.textBox1.AppendText("Must set init mode!\r\n");
                this.textBox1.AppendText("Calibration break!\r\n");
                this.kalibruj();
            }
            this.ReadingTimer.Enabled = true;
            // playrozsah is held at 0 while readrozsahy runs and set to 1 afterwards.
            playrozsah = 0;
            this.readrozsahy();
            playrozsah = 1;
            // Lets pending UI messages run so the text box is repainted before the final lines are
            // added.
            Application.DoEvents();
            this.textBox1.AppendText("Finish!\r\n");
            this.BtInitialization.Visible = true;
            ((ModbusDriverParameters) this.mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(100.0);
            Galsavel.FormMain.readdata = 1;
        }

        /// <summary>
        /// Setting MinimumSize and MaximumSize to the same 640×480 locks the window at the smaller
        /// height, which hides the initialization area. initializationToolStripMenuItem_Click
        /// undoes this.
        /// </summary>
        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MinimumSize = new Size(640, 480);
            this.MaximumSize = new Size(640, 480);
            this.Size = new Size(640, 480);
            this.closeInitializationToolStripMenuItem.Visible = false;
            this.initializationToolStripMenuItem.Visible = true;
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves 15 registers to a file chosen by the user, one line per register in the form
        /// "index;\tvalue;\t//comment". If anything fails, the save is tried again without
        /// comments. If that also fails, an error box is shown, followed by the finished box.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ReadingTimer.Enabled = false;
            this.saveFileDialog1.FileName = "";
            this.saveFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    this.toolStripStatusLabel1.Text = "Creating set up...";
                    this.toolStripProgressBar1.Visible = true;
                    base.Refresh();
                    // The comment text comes from a .ddf file named after LbModul.Text, in the
                    // folder stored in SAVEDATA[43]. If that file can't be opened, the catch block
                    // runs and writes the lines without comments.
                    StreamReader reader = new StreamReader(Galsavel.FormMain.SAVEDATA[43] + @"\" + this.LbModul.Text + ".ddf");
                    // The first two lines of the .ddf are skipped, so line n+3 of the file gives
                    // the comment for register n. When the file runs out, ReadLine returns null
                    // and the comment is left empty.
                    string cesta = reader.ReadLine();
                    cesta = reader.ReadLine();
                    Stream stream = this.saveFileDialog1.OpenFile();
                    StreamWriter writer = new StreamWriter(stream);
                    for (int i = 0; i < 15; i++)
                    {
                        this.y = i;
                        this.CreateAndRegisterVariables100(i, 1);
                        this.mDriver.UpdateItem(this.mStatusItem);
                        RuntimeValueAttributes attributes;
                        long num2 = this.mStatus.GetInt64(ValueSelection.CURRENT_SIGNAL, out attributes, ValueTransformation.ANALOGUE_ENG_SCALED);
                        // Example: register 3 with value 1234 gives "3;\t1234;\t//" followed by
                        // the comment text.
                        writer.WriteLine(i.ToString() + ";\t" + num2.ToString() + ";\t//" + reader.ReadLine());
                        this.toolStripProgressBar1.Value = i;
                    }
                    writer.Close();
                    reader.Close();
                }
                catch
                {
                    // The file is opened again from the dialog for the fallback pass. Registers
                    // are read again rather than reused from the first pass.
                    try
                    {
                        Stream stream3 = this.saveFileDialog1.OpenFile();
                        StreamWriter writer3 = new StreamWriter(stream3);
                        for (int j = 0; j < 15; j++)
                        {
                            this.y = j;
                            this.CreateAndRegisterVariables100(j, 1);
                            this.mDriver.UpdateItem(this.mStatusItem);
                            RuntimeValueAttributes attributes3;
                            long num4 = this.mStatus.GetInt64(ValueSelection.CURRENT_SIGNAL, out attributes3, ValueTransformation.ANALOGUE_ENG_SCALED);
                            writer3.WriteLine(j.ToString() + ";\t" + num4.ToString() + ";\t//");
                            this.toolStripProgressBar1.Value = j;
                        }
                        writer3.Close();
                    }
                    catch
                    {
                        MessageBox.Show("Creating error!", "Creating error!", MessageBoxButtons.OK);
                        this.toolStripProgressBar1.Value = 0;
                    }
                }
                MessageBox.Show("Creating finished!", "Ctreating finished", MessageBoxButtons.OK);
                this.toolStripProgressBar1.Value = 0;
                this.toolStripProgressBar1.Visible = false;
            }
            this.ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Opens a new, non-modal graph window each time it is clicked.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph graph = new graph_demo.FormGraph();
            graph.Show();
        }

        /// <summary>
        /// Locks the window at 640×650, the taller size that shows the initialization area, and
        /// swaps which of the two menu items is visible.
        /// </summary>
        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MinimumSize = new Size(640, 650);
            this.MaximumSize = new Size(640, 650);
            this.Size = new Size(640, 650);
            this.closeInitializationToolStripMenuItem.Visible = true;
            this.initializationToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// Loads a register-list file and writes each value to the module. The register index is
        /// taken from the first field of each line, not from the loop counter, so lines may come in
        /// any order. At most 15 lines are read.
        /// </summary>
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.toolStripStatusLabel1.Text = "Reading block list and writing to memory...";
                this.toolStripProgressBar1.Visible = true;
                base.Refresh();
                Stream stream = this.openFileDialog1.OpenFile();
                StreamReader reader = new StreamReader(stream);
                char[] separator = new char[] { ';' };
                bool failed = false;
                for (int i = 0; i < 15; i++)
                {
                    try
                    {
                        string line = reader.ReadLine();
                        // A file shorter than 15 lines simply ends the loop without counting as an
                        // error.
                        if (line == null) break;
                        string[] strArray = line.Split(separator);
                        this.y = Convert.ToInt32(strArray[0]);
                        this.CreateAndRegisterVariables100(this.y, 1);
                        this.mDriver.UpdateItem(this.mStatusItem);
                        RuntimeValueAttributes attributes;
                        // This read gets the current attributes, which are passed unchanged to
                        // SetInt64Value. The value read here is replaced by the one from the file.
                        long num2 = this.mStatus.GetInt64(ValueSelection.CURRENT_SIGNAL, out attributes, ValueTransformation.ANALOGUE_ENG_SCALED);
                        // Split on ';' leaves the value field as "\t1234". Convert.ToInt64 accepts
                        // leading whitespace, so files written by the save handler load back
                        // unchanged.
                        num2 = Convert.ToInt64(strArray[1]);
                        this.mStatus.SetInt64Value(ValueSelection.NEW_SIGNAL, num2, attributes, ValueTransformation.ANALOGUE_ENG_SCALED);
                        if (!this.mDriver.WriteItem(this.mStatusItem)) failed = true;
                        this.toolStripProgressBar1.Value = i;
                        continue;
                    }
                    catch
                    {
                        // Any parse error ends the loop. Lines already written
                        // stay in the module.
                        failed = true;
                        // Setting i to 15 makes the loop's i++ condition false, so no further
                        // lines are processed.
                        i = 15;
                        continue;
                    }
                }
                reader.Close();
                // The failed flag is set by any failed WriteItem as well as by parse errors, and
                // it chooses which message is shown.
                MessageBox.Show(failed ? "Writing error! Restart this window!" : "Writing finished! Restart this window!", failed ? "Writing error" : "Writing finished", MessageBoxButtons.OK);
                this.toolStripProgressBar1.Value = 0;
                this.toolStripProgressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Writes the address and baud code to the controller. The finally block turns ReadingTimer
        /// back on even if parsing or writing throws.
        /// </summary>
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ReadingTimer.Enabled = false;
            try
            {
            this.SetMaskValue(1L, 1, 2);
            // The baud code goes in the high byte and the address in the low byte. Example: 9600
            // gives br 13 and address "5", so (13 << 8) + 5 = 3333 = 0x0D05.
            this.value = (br << 8) + Convert.ToInt16(this.CbNewAdress.Text);
            this.SetMaskValue(0xffffL, Convert.ToUInt16(this.value), this.adress);
            string text = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result2 = MessageBox.Show(text, caption, buttons);
            }
            finally
            {
            this.ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Maps the chosen baud rate to a code from 10 (1200) to 0x11 = 17 (115200). Text that
        /// matches none of these leaves br as it was.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CbBaudrate.Text == "1200")
            {
                br = 10;
            }
            if (this.CbBaudrate.Text == "2400")
            {
                br = 11;
            }
            if (this.CbBaudrate.Text == "4800")
            {
                br = 12;
            }
            if (this.CbBaudrate.Text == "9600")
            {
                br = 13;
            }
            if (this.CbBaudrate.Text == "19200")
            {
                br = 14;
            }
            if (this.CbBaudrate.Text == "38400")
            {
                br = 15;
            }
            if (this.CbBaudrate.Text == "57600")
            {
                br = 16;
            }
            if (this.CbBaudrate.Text == "115200")
            {
                br = 0x11;
            }
        }

        /// <summary>
        /// Disposes the designer's component container, when there is one, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Starts kalibruj directly, without the EEPROM initialization steps of button2_Click.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            this.kalibruj();
        }
    }
}
