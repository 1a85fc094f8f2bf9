/*
 * Reads device registers through mDriver, exports them to a text file, imports such a file back,
 * and turns checkbox and radio-button changes into masked register writes. Two helper classes copy
 * one register's value out of the shared block table Galsavel.FormMain.Blocks and edit or remove
 * status text rows in Galsavel.FormMain.FormResume. Export and import both work one register index
 * at a time: CreateAndRegisterVariables(index) prepares mStatusItem, then mDriver reads or writes
 * it and mStatus carries the value. The bit handlers only act when playregulatorset or outputsplay
 * equals 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class FormUC220 : Form
    {
        /// <summary>
        /// Static, so one array of 138 zero-initialised entries is shared by every instance of the
        /// form.
        /// </summary>
        public static long[] SCHEDULE = new long[138]; 


        /// <summary>
        /// This holds a snapshot of one register's value and text, taken from Galsavel.FormMain.Blocks
        /// when built or updated.
        /// </summary>
        private class Register
        {
            /// <summary>
            /// Only the constructor reads this field, as the channel index into
            /// Galsavel.FormMain.Blocks.
            /// </summary>
            int channel;
            int adress;
            int register;
            /// <summary>
            /// Row 1 value of the matched block column, or 0 if no block matched.
            /// </summary>
            Int64 longvalue;
            /// <summary>
            /// Row 2 value of the matched column as text, or null if no block matched.
            /// </summary>
            string stringvalue;


            /// <summary>
            /// Takes the first block on the channel whose address matches and whose range covers
            /// the register. If none does, the value stays 0 and the text stays null.
            /// </summary>
            public Register(int kanal, int adress, int register) 
            {
                this.adress = adress;
                this.register = register;
                this.channel = kanal;

                // Uses the field channel, so it must be assigned above before this loop runs.
                foreach (long[,] bl in Galsavel.FormMain.Blocks[channel])
                {
                    if (bl[0, 0] == System.Convert.ToInt64(adress))
                    {
                        // Row 0 of a block holds the address, start register and last offset, so the
                        // index into rows 1 and 2 is register minus start. For example, start 100
                        // and register 105 give column 5. The upper bound includes start plus
                        // last offset.
                        if (bl[0, 1] <= register & register <= bl[0, 2] + bl[0, 1])
                        {
                            longvalue = bl[1, register - bl[0, 1]];
                            stringvalue = System.Convert.ToString(bl[2, register - bl[0, 1]]);
                            return;
                        }
                    }
                }
            }


            /// <summary>
            /// Does the same lookup as the constructor but takes channel only as a parameter and
            /// does not store it. If no block matches, the values from the previous lookup stay
            /// unchanged instead of being reset.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] bl in Galsavel.FormMain.Blocks[channel])
                {
                    if (bl[0, 0] == System.Convert.ToInt64(adress))
                    {
                        if (bl[0, 1] <= register & register <= bl[0, 2] + bl[0, 1])
                        {
                            longvalue = bl[1, register - bl[0, 1]];
                            stringvalue = System.Convert.ToString(bl[2, register - bl[0, 1]]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Value from the last successful lookup, or 0 if none has matched yet.
            /// </summary>
            public Int64 LongValue
            {
                get
                {
                    return longvalue;
                }
            }

            public string StringValue
            {
                get
                {
                    return stringvalue;
                }
            }

        }



        /// <summary>
        /// This edits or removes status text entries in Galsavel.FormMain.FormResume, keyed by channel
        /// and address.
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

            /// <summary>
            /// Rows are matched by comparing text: row 0 column 0 with the channel and row 0 column
            /// 1 with the address, so channel 2 matches "2" but not "02". Only the first matching
            /// entry gets the text, in row 2 at column statusindex.
            /// </summary>
            public void Update(int kanal, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = kanal;

                // If no entry matches, nothing is changed; the stored statusvalue still holds the
                // new text.
                foreach (string[,] bl in Galsavel.FormMain.FormResume)
                {

                    if (bl[0, 0] == kanal.ToString())
                    {
                        if (bl[0, 1] == adress.ToString())
                        {
                            bl[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Removes only the first entry whose channel and address text match; if none matches,
            /// the list stays as it is.
            /// </summary>
            public void Remove(int kanal, int adress)
            {
                this.adress = adress;
                this.channel = kanal;

                foreach (string[,] bl in Galsavel.FormMain.FormResume)
                {

                    if (bl[0, 0] == kanal.ToString())
                    {
                        if (bl[0, 1] == adress.ToString())
                        {
                            Galsavel.FormMain.FormResume.Remove(bl);
                            // Leaves the loop straight after Remove, so enumeration does not go on
                            // over the changed collection.
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Last status text passed to Update, or null before any call.
            /// </summary>
            public string StringValue
            {
                get
                {
                    return statusvalue;
                }
            }
        }


        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Periodic reading stays off while the registers are exported. It is turned back on
            // at the end of the OK branch, or at once if the dialog is cancelled.
            ReadingTimer.Enabled = false;
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                RuntimeValueAttributes plcserttime;
                try
                {
                    toolStripStatusLabel1.Text = "Creating set up...";
                    toolStripProgressBar1.Visible = true;
                    this.Refresh();
                    StreamReader srd = new System.IO.StreamReader(Galsavel.FormMain.SAVEDATA[43] + @"\" + LbModul.Text + ".ddf");
                    string dummy = srd.ReadLine();
                    dummy = srd.ReadLine();

                    Stream s = saveFileDialog1.OpenFile();
                    StreamWriter rs = new System.IO.StreamWriter(s);
                    // Exports registers 0 to 136, 137 in all.
                    for (int reg = 0; reg < 137; reg++)
                    {
                        CreateAndRegisterVariables(reg);
                        mDriver.UpdateItem(mStatusItem);
                        long priposert = mStatus.GetInt64(ValueSelection.Value, out plcserttime, ValueTransformation.Plc);
                        // Writes "index;<tab>value;<tab>//description". For example, register 5
                        // with value 300 and description line "Temp" gives "5;\t300;\t//Temp".
                        // Once the description file runs out, ReadLine returns null and the text
                        // after // is empty.
                        rs.WriteLine(reg.ToString() + ";\t" + priposert.ToString() + ";\t//" + srd.ReadLine());
                        toolStripProgressBar1.Value = reg;
                    }
                    rs.Close();
                    srd.Close();
                }
                catch
                {
                    // Any failure in the first pass, such as a missing description file, restarts
                    // the export from register 0 with the same lines but no descriptions.
                    try
                    {
                        Stream s = saveFileDialog1.OpenFile();
                        StreamWriter rs = new System.IO.StreamWriter(s);
                            for (int reg = 0; reg < 137; reg++)
                            {
                                CreateAndRegisterVariables(reg);
                                mDriver.UpdateItem(mStatusItem);
                                long priposert = mStatus.GetInt64(ValueSelection.Value, out plcserttime, ValueTransformation.Plc);
                                rs.WriteLine(reg.ToString() + ";\t" + priposert.ToString() + ";\t//");
                                toolStripProgressBar1.Value = reg;
                            }
                        rs.Close();
                    }
                    catch
                    {
                        // Shown only if the second pass fails too; the "finished" box below still
                        // follows in every case.
                        string dummy = "Creating error!";
                        string caption = "Creating error!";
                        MessageBoxButtons bntns = MessageBoxButtons.OK;
                        DialogResult rslt = MessageBox.Show(dummy, caption, bntns);
                        toolStripProgressBar1.Value = 0;
                    }
                }
                string dummy1 = "Creating finished!";
                string caption1 = "Ctreating finished";
                MessageBoxButtons bntns1 = MessageBoxButtons.OK;
                DialogResult rslt1 = MessageBox.Show(dummy1, caption1, bntns1);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
                // Turns periodic reading back on after both success and error.
                ReadingTimer.Enabled = true;
            }
            else
            {
                ReadingTimer.Enabled = true;
            }

        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                toolStripStatusLabel1.Text = "Reading block list and writing to memory...";
                toolStripProgressBar1.Visible = true;
                this.Refresh();
                // Expects the export format: field 0 is the register index and field 1 the value.
                // Any further fields are ignored.
                Stream s = openFileDialog1.OpenFile();

                StreamReader rs = new System.IO.StreamReader(s);
                RuntimeValueAttributes plcserttime;
                char[] d = { ';' };
                bool failed = false;
                // Reads at most 137 lines; a shorter file ends the loop at its end without being
                // counted as an error.
                for (int reg = 0; reg < 137; reg++)
                {
                    
                    try
                    {
                        string line = rs.ReadLine();
                        if (line == null) break;
                        // For "5;\t300;\t//Temp" the split gives "5", "\t300" and "\t//Temp".
                        string[] b = line.Split(d);
                        
                        CreateAndRegisterVariables(Convert.ToInt32(b[0]));
                        mDriver.UpdateItem(mStatusItem);
                        // The read is needed for its attributes in plcserttime, which go with the
                        // new value below; the value it returns is overwritten at once.
                        long priposert = mStatus.GetInt64(ValueSelection.Value, out plcserttime, ValueTransformation.Plc);
                        // Convert.ToInt64 allows leading and trailing whitespace, so "\t300" from
                        // an exported line parses as 300.
                        priposert = Convert.ToInt64(b[1]);
                        mStatus.SetInt64Value(ValueSelection.PlcValue, priposert, plcserttime, ValueTransformation.Plc);
                        // A rejected write marks the import as failed but does not stop it; later
                        // lines are still written.
                        if (!mDriver.WriteItem(mStatusItem)) failed = true;
                        toolStripProgressBar1.Value = reg;
                    }

                    catch
                    {
                        // A bad line or number stops the import and is reported, and so is a failed
                        // write. Registers written before it keep their new values.
                        failed = true;
                        reg = 137;
                    }
                }
                rs.Close();

                // Both texts ask for a restart of the window, whether or not the import failed.
                string dummy = failed ? "Writing error! Restart this window!" : "Writing finished! Restart this window!";
                string caption = failed ? "Writing error" : "Writing finished";
                MessageBoxButtons bntns = MessageBoxButtons.OK;
                DialogResult rslt = MessageBox.Show(dummy, caption, bntns);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
            }

        }

        private void AutoResetFanEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Changes made while playregulatorset is not 1 are not passed on.
            if (playregulatorset == 1)
            {
                if (AutoResetFanEnable.Checked == true)
                {
                    // Checked sends 1 as the second argument and unchecked sends 0; the first and
                    // third arguments stay 1 and 28.
                    SetMaskValue(1, 1, 28);
                }
                else
                {
                    SetMaskValue(1, 0, 28);
                }
            }
        }

        /// <summary>
        /// Sends the same call as AutoResetFanEnable_CheckedChanged, chosen by AutoResetFanEnable's
        /// state and not by this radio button's own.
        /// </summary>
        private void radioButton8_CheckedChanged_1(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (AutoResetFanEnable.Checked == true)
                {
                    SetMaskValue(1, 1, 28);
                }
                else
                {
                    SetMaskValue(1, 0, 28);
                }
            }
        }

        private void ChbManualoverfan_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when outputsplay equals 1.
            if (outputsplay == 1)
            {
                if (ChbManualoverfan.Checked == true)
                {
                    SetMaskValue(1, 1, 9);
                    // Checking also presets the stage box to "Stage 1"; unchecking leaves its text
                    // as it is.
                    CbManualoverfan.Text = "Stage 1";
                }
                else
                {
                    SetMaskValue(1, 0, 9);
                }
            }
        }

        private void CbManualoverfan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (outputsplay == 1)
            {
                // The stage number goes into the upper byte under mask 0xFF00: "Stage 2" sends
                // 0x0200, that is 2 times 256. Any other text sends nothing.
                if (CbManualoverfan.Text == "Off") SetMaskValue(0xFF00, 0x0000, 9);
                if (CbManualoverfan.Text == "Stage 1") SetMaskValue(0xFF00, 0x0100, 9);
                if (CbManualoverfan.Text == "Stage 2") SetMaskValue(0xFF00, 0x0200, 9);
                if (CbManualoverfan.Text == "Stage 3") SetMaskValue(0xFF00, 0x0300, 9);
            }
        }

        private void RbSymbolStateMediaState_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (RbSymbolStateMediaState.Checked == true)
                {
                    // Second argument 4 when checked, 0 when not, with 4 and 25 as the other
                    // arguments.
                    SetMaskValue(4, 4, 25);
                }
                else
                {
                    SetMaskValue(4, 0, 25);
                }
            }
        }

        private void RbVeOn_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {

                if (RbVeOn.Checked == true)
                {
                    // Second argument 16 when checked, 0 when not, with 16 and 25 as the other
                    // arguments.
                    SetMaskValue(16, 16, 25);
                }
                else
                {
                    SetMaskValue(16, 0, 25);
                }
            }
        }

        private void RbRegTypeOnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (RbRegTypeOnOff.Checked == true)
                {
                    // Second argument 128 when checked, 0 when not, with 128 and 25 as the other
                    // arguments.
                    SetMaskValue(128, 128, 25);
                }
                else
                {
                    SetMaskValue(128, 0, 25);
                }
            }
        }

        private void DI1FuncPresence_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                // Chosen by DI1FuncWindow's state, not by DI1FuncPresence's; sends 8 or 0 as the
                // second argument, with 8 and 28 as the other arguments.
                if (DI1FuncWindow.Checked == true)
                {
                    SetMaskValue(8, 8, 28);
                }
                else
                {
                    SetMaskValue(8, 0, 28);
                }
            }
        }

    }
}
