/*
 * Exports and imports a device's register list for this window, and keeps two nested helpers that
 * read values from, or edit, the shared tables in Galsavel.FormMain. Export pauses ReadingTimer
 * and walks registers 0 to 136. For each one, CreateAndRegisterVariables sets up mStatusItem and
 * mStatus, mDriver.UpdateItem refreshes it, and the value is written as
 * "index;\tvalue;\t//description". Import reads those lines back and writes the second field to
 * the register named in the first. A radio handler sets one bit of register 25 while
 * playregulatorset is 1.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

 

namespace Caldelio
{
    public partial class FormUC250 : Form
    {
        public static long[] SCHEDULE = new long[138];

        /// <summary>
        /// Looks up one register's value in the blocks stored for a channel. In each long[,] block,
        /// row 0 holds the address at [0,0], the first register at [0,1] and a count at [0,2]. Row
        /// 1 holds the values and row 2 is read as their text.
        /// </summary>
        private class Register
        {
            int channel;

            int adress;

            int register;

            long longvalue;

            string stringvalue;

            public Register(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                channel = kanal;
                // The first block whose address matches and whose range holds the register wins.
                // For example, start 100 and count 10 accept registers 100 to 110 inclusive, and
                // register 105 reads column 5. If nothing matches, longvalue stays 0 and
                // stringvalue stays null.
                foreach (long[,] block in Galsavel.FormMain.Blocks[channel])
                {
                    if (block[0, 0] == Convert.ToInt64(adress))
                    {
                        if (block[0, 1] <= register & register <= (block[0, 2] + block[0, 1]))
                        {
                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Uses the same lookup as the constructor, but the channel argument is used only for
            /// the search, so the stored channel field keeps its earlier value. With no match, the
            /// previous values remain.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] block in Galsavel.FormMain.Blocks[channel])
                {
                    if (block[0, 0] == Convert.ToInt64(adress))
                    {
                        if (block[0, 1] <= register & register <= (block[0, 2] + block[0, 1]))
                        {
                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            return;
                        }
                    }
                }
            }

            public long LongValue { get { return longvalue; } }
            public string StringValue { get { return stringvalue; } }
        }
        /// <summary>
        /// Edits the string[,] tables in FormResume. Each table is keyed by channel text at [0,0]
        /// and address text at [0,1], and row 2 holds status strings by index.
        /// </summary>
        private class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;
            public Popis()
            {

            }
            public void Update(int kanal, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                channel = kanal;
                // Only the first table whose channel and address match is changed. statusindex
                // must be a valid column of row 2.
                foreach (string[,] desc in Galsavel.FormMain.FormResume)
                {
                    if (desc[0, 0] == kanal.ToString())
                    {
                        if (desc[0, 1] == adress.ToString())
                        {
                            desc[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            public void Remove(int kanal, int adress)
            {
                this.adress = adress;
                channel = kanal;
                foreach (string[,] desc in Galsavel.FormMain.FormResume)
                {
                    if (desc[0, 0] == kanal.ToString())
                    {
                        if (desc[0, 1] == adress.ToString())
                        {
                            // Returning right after the removal means the loop never goes on over
                            // the changed collection. Only the first matching table is removed.
                            Galsavel.FormMain.FormResume.Remove(desc);
                            return;
                        }
                    }
                }
            }

            public string StringValue { get { return statusvalue; } }
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Polling is turned off while the registers are read one by one. Both branches below
            // turn it back on.
            ReadingTimer.Enabled = false;
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    toolStripStatusLabel1.Text = "Creating set up...";
                    toolStripProgressBar1.Visible = true;
                    this.Refresh();
                    // The description file sits in the folder held in SAVEDATA[43] and is named
                    // after LbModul.Text with ".ddf". If it cannot be opened, or anything below
                    // throws, the catch writes the list again without descriptions.
                    StreamReader sr = new StreamReader(Galsavel.FormMain.SAVEDATA[43] + "\\" + LbModul.Text + ".ddf");
                    string line = sr.ReadLine();
                    // The first two lines are skipped, so the third line of the file describes
                    // register 0.
                    line = sr.ReadLine();

                    System.IO.Stream stream;

                    stream = saveFileDialog1.OpenFile();
                    StreamWriter sw = new StreamWriter(stream);
                    for (int i = 0; i < 137; i++)// vypis registru
                    {
                        CreateAndRegisterVariables(i);
                        mDriver.UpdateItem(mStatusItem);
                        RuntimeValueAttributes runtimeValueAttributes;
                        // Reads the Current value after the refresh. Once the description file
                        // runs out, ReadLine gives null and the line ends with "//" alone.
                        long ss = mStatus.GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.First);

                        sw.WriteLine((i.ToString() + ";\t" + ss.ToString() + ";\t//" + sr.ReadLine()));
                        toolStripProgressBar1.Value = i;
                    }
                    sw.Close();
                    sr.Close();
                }
                catch
                {
                    System.IO.Stream stream;

                    try
                    {
                        // The fallback reopens the chosen file and rewrites all 137 registers from
                        // the start, so a partial first pass is replaced.
                        stream = saveFileDialog1.OpenFile();
                        StreamWriter sw = new StreamWriter(stream);

                        for (int i = 0; i < 137; i++)// vypis registru
                        {
                            CreateAndRegisterVariables(i);
                            mDriver.UpdateItem(mStatusItem);
                            RuntimeValueAttributes runtimeValueAttributes;
                            long ss = mStatus.GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.First);

                            sw.WriteLine(i.ToString() + ";\t" + ss.ToString() + ";\t//");
                            toolStripProgressBar1.Value = i;
                        }
                        sw.Close();
                    }
                    catch
                    {
                        string messageBoxText = "Creating error!";
                        string caption = "Creating error!";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result1;

                        result1 = MessageBox.Show(messageBoxText, caption, button);
                        toolStripProgressBar1.Value = 0;
                    }
                }
                // This box appears even after the "Creating error!" message above.
                string messageBoxText2 = "Creating finished!";
                string caption2 = "Ctreating finished";
                MessageBoxButtons button2 = MessageBoxButtons.OK;
                DialogResult result2;

                result2 = MessageBox.Show(messageBoxText2, caption2, button2);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
                ReadingTimer.Enabled = true;
            }
            else
            {
                ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Unlike the export, this handler leaves ReadingTimer running.
        /// </summary>
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                toolStripStatusLabel1.Text = "Reading block list and writing to memory...";
                toolStripProgressBar1.Visible = true;
                this.Refresh();
                System.IO.Stream stream;
                stream = openFileDialog1.OpenFile();
                StreamReader sr = new StreamReader(stream);
                char[] delimiterChars = { ';' };
                string[] words;
                bool failed = false;
                for (int i = 0; i < 137; i++)
                {
                    try
                    {
                        string line = sr.ReadLine();
                        // A file shorter than 137 lines simply ends the load. That is not counted
                        // as a failure.
                        if (line == null) break;
                        words = line.Split(delimiterChars);
                        // The register index comes from the file, not from i, so lines may appear
                        // in any order. Text after the second ';' is ignored.
                        CreateAndRegisterVariables(Convert.ToInt32(words[0]));
                        mDriver.UpdateItem(mStatusItem);
                        RuntimeValueAttributes runtimeValueAttributes;
                        // The read only supplies the attributes. The value is replaced by the
                        // file's number and stored as the Effective value before the write.
                        long lValue = mStatus.GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.First);
                        lValue = Convert.ToInt64(words[1]);
                        mStatus.SetInt64Value(ValueSelection.Effective, lValue, runtimeValueAttributes, ValueTransformation.First);
                        // A rejected write marks the run as failed but the loop goes on with the
                        // next line.
                        if (!mDriver.WriteItem(mStatusItem)) failed = true;
                        toolStripProgressBar1.Value = i;
                    }
                    catch
                    {
                        failed = true;
                        // A bad line, such as a non-number or a missing field, ends the loop at
                        // once. Registers already written keep their new values.
                        i = 137;
                    }
                }
                sr.Close();

                string messageBoxText = failed ? "Writing error! Restart this window!" : "Writing finished! Restart this window!";
                string caption = failed ? "Writing error" : "Writing finished";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result1;
                result1 = MessageBox.Show(messageBoxText, caption, button);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
            }
        }

        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            // Register 25, mask 128: the checked state sends 128 and the unchecked state sends 0.
            // Nothing is written unless playregulatorset is 1.
            if (playregulatorset == 1)////////////////////////vypnuti, zapnuti
            {
                if (RbRegTypeOnOff.Checked)
                {
                    SetMaskValue(128, 128, 25);
                }
                else
                {
                    SetMaskValue(128, 0, 25);
                }
            }
        }
    }
}
