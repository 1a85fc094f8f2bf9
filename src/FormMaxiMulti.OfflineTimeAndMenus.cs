/*
 * Turns the offline-behaviour, communication-setting and window-size controls of FormMaxiMulti
 * into register reads and writes through SetMaskValue and the mDriver/mStatus pair. Direct
 * register access always follows one order: set the shared field y to pick a register, call
 * CreateAndRegisterVariables, refresh mStatusItem with UpdateItem, read mStatus for its
 * attributes, then for writes set a Requested value and call WriteItem. Because y is shared, that
 * order must complete before y changes again. The allowwrite flag gates every offline handler that
 * writes, and LastValue keeps the last accepted offline time so invalid input can be rolled back.
 * The register-file menu items dump registers 0 to 51 to a semicolon-separated text file and write
 * such a file back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormMaxiMulti : System.Windows.Forms.Form
    {
        /// <summary>
        /// Maps the three choices onto bit 0x200 in two SetMaskValue targets, 13 and 15. "None"
        /// clears the bit under 13 and leaves 15 untouched. "Relay On" and "Relay Off" both set it
        /// under 13 and differ only in setting or clearing it under 15. Any other text writes
        /// nothing.
        /// </summary>
        private void CbOfflineDO26_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOfflineDO26.Text == "None") SetMaskValue(0x200, 0, 13);
                if (CbOfflineDO26.Text == "Relay On")
                {
                    SetMaskValue(0x200, 0x200, 13);
                    SetMaskValue(0x200, 0x200, 15);
                }
                if (CbOfflineDO26.Text == "Relay Off")
                {
                    SetMaskValue(0x200, 0x200, 13);
                    SetMaskValue(0x200, 0, 15);
                }
            }
        }

        /// <summary>
        /// Same scheme as DO26, one bit higher. Outputs DO26 to DO32 use bits 0x200 to 0x8000, so
        /// output n uses bit n − 17; for example, DO27 → bit 10 = 0x400.
        /// </summary>
        private void CbOfflineDO27_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOfflineDO27.Text == "None") SetMaskValue(0x400, 0, 13);
                if (CbOfflineDO27.Text == "Relay On")
                {
                    SetMaskValue(0x400, 0x400, 13);
                    SetMaskValue(0x400, 0x400, 15);
                }
                if (CbOfflineDO27.Text == "Relay Off")
                {
                    SetMaskValue(0x400, 0x400, 13);
                    SetMaskValue(0x400, 0, 15);
                }
            }
        }

        /// <summary>
        /// DO28 → bit 11, 0x800, in targets 13 and 15.
        /// </summary>
        private void CbOfflineDO28_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOfflineDO28.Text == "None") SetMaskValue(0x800, 0, 13);
                if (CbOfflineDO28.Text == "Relay On")
                {
                    SetMaskValue(0x800, 0x800, 13);
                    SetMaskValue(0x800, 0x800, 15);
                }
                if (CbOfflineDO28.Text == "Relay Off")
                {
                    SetMaskValue(0x800, 0x800, 13);
                    SetMaskValue(0x800, 0, 15);
                }
            }
        }

        /// <summary>
        /// DO29 → bit 12, 0x1000.
        /// </summary>
        private void CbOfflineDO29_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOfflineDO29.Text == "None") SetMaskValue(0x1000, 0, 13);
                if (CbOfflineDO29.Text == "Relay On")
                {
                    SetMaskValue(0x1000, 0x1000, 13);
                    SetMaskValue(0x1000, 0x1000, 15);
                }
                if (CbOfflineDO29.Text == "Relay Off")
                {
                    SetMaskValue(0x1000, 0x1000, 13);
                    SetMaskValue(0x1000, 0, 15);
                }
            }
        }

        /// <summary>
        /// DO30 → bit 13, 0x2000.
        /// </summary>
        private void CbOfflineDO30_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOfflineDO30.Text == "None") SetMaskValue(0x2000, 0, 13);
                if (CbOfflineDO30.Text == "Relay On")
                {
                    SetMaskValue(0x2000, 0x2000, 13);
                    SetMaskValue(0x2000, 0x2000, 15);
                }
                if (CbOfflineDO30.Text == "Relay Off")
                {
                    SetMaskValue(0x2000, 0x2000, 13);
                    SetMaskValue(0x2000, 0, 15);
                }
            }
        }

         /// <summary>
         /// DO31 → bit 14, 0x4000.
         /// </summary>
         private void CbOfflineDO31_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOfflineDO31.Text == "None") SetMaskValue(0x4000, 0, 13);
                if (CbOfflineDO31.Text == "Relay On")
                {
                    SetMaskValue(0x4000, 0x4000, 13);
                    SetMaskValue(0x4000, 0x4000, 15);
                }
                if (CbOfflineDO31.Text == "Relay Off")
                {
                    SetMaskValue(0x4000, 0x4000, 13);
                    SetMaskValue(0x4000, 0, 15);
                }
            }
        }

        /// <summary>
        /// DO32 → bit 15, 0x8000, the top bit of a 16-bit word.
        /// </summary>
        private void CbOfflineDO32_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOfflineDO32.Text == "None") SetMaskValue(0x8000, 0, 13);
                if (CbOfflineDO32.Text == "Relay On")
                {
                    SetMaskValue(0x8000, 0x8000, 13);
                    SetMaskValue(0x8000, 0x8000, 15);
                }
                if (CbOfflineDO32.Text == "Relay Off")
                {
                    SetMaskValue(0x8000, 0x8000, 13);
                    SetMaskValue(0x8000, 0, 15);
                }
            }
        }

        /// <summary>
        /// Validates the offline time and writes it into the low byte of target 16. The same body
        /// runs from SelectedIndexChanged, Leave and TextChanged, so a change to the rule must be
        /// made in all three.
        /// </summary>
        private void CbOfflinetime_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // An empty box is ignored rather than rolled back, so the user can clear the field
                // while typing.
                if (CbOfflinetime.Text == "")
                {
                }
                else
                {
                    try
                    {
                        // The range check parses as double, so a text such as "12.5" passes it.
                        // Convert.ToUInt16 then throws on the fraction, and the catch restores
                        // LastValue.
                        if ((Convert.ToDouble(CbOfflinetime.Text) <= 255) && (Convert.ToDouble(CbOfflinetime.Text) >= 0))
                        {
                            UInt16 k = Convert.ToUInt16(CbOfflinetime.Text);
                            // Mask 0xFF limits the write to the low 8 bits, which is why the
                            // accepted range stops at 255.
                            SetMaskValue(0xFF, k, 16);
                            // Only a value that was written becomes the new rollback point.
                            LastValue = CbOfflinetime.Text;
                        }
                        else CbOfflinetime.Text = LastValue;
                    }
                    catch (Exception) { CbOfflinetime.Text = LastValue; }
                }
            }
        }

        /// <summary>
        /// Re-runs the validation when focus leaves the box, so a value typed but not yet committed
        /// is still checked and written.
        /// </summary>
        private void CbOfflinetime_Leave(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOfflinetime.Text == "")
                {
                }
                else
                {
                    try
                    {
                        if ((Convert.ToDouble(CbOfflinetime.Text) <= 255) && (Convert.ToDouble(CbOfflinetime.Text) >= 0))
                        {
                            UInt16 k = Convert.ToUInt16(CbOfflinetime.Text);
                            SetMaskValue(0xFF, k, 16);
                            LastValue = CbOfflinetime.Text;
                        }
                        else CbOfflinetime.Text = LastValue;
                    }
                    catch (Exception) { CbOfflinetime.Text = LastValue; }
                }
            }
        }

        /// <summary>
        /// Runs on every keystroke. For example, typing "300" writes 3, then 30. The third key
        /// fails the range check, the text is reset to "30", and that reset raises TextChanged
        /// again, which writes 30 a second time.
        /// </summary>
        private void CbOfflinetime_TextChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOfflinetime.Text == "")
                {
                }
                else
                {
                    try
                    {
                        if ((Convert.ToDouble(CbOfflinetime.Text) <= 255) && (Convert.ToDouble(CbOfflinetime.Text) >= 0))
                        {
                            UInt16 k = Convert.ToUInt16(CbOfflinetime.Text);
                            SetMaskValue(0xFF, k, 16);
                            LastValue = CbOfflinetime.Text;
                        }
                        else CbOfflinetime.Text = LastValue;
                    }
                    catch (Exception) { CbOfflinetime.Text = LastValue; }
                }
            }
        }

        /// <summary>
        /// Not gated by allowwrite. It records the text on entry so the first invalid edit has a
        /// value to fall back to.
        /// </summary>
        private void CbOfflinetime_Enter(object sender, System.EventArgs e)
        {
            LastValue = CbOfflinetime.Text;
        }

        /// <summary>
        /// Sets bit 0x01 under target 2, then writes the new baud code and address into register 3.
        /// The steps are identical to writeAllToEepromToolStripMenuItem_Click, so both must change
        /// together.
        /// </summary>
        private void BtWriteAllEeprom_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x01, 1, 2);
            y = 3;
            // The lock on this covers the whole y-select, read and write sequence. The finally
            // releases it even when parsing CbNewadress throws, and that exception still
            // propagates without showing the message box.
            System.Threading.Monitor.Enter(this);
            try
            {
                CreateAndRegisterVariables();
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attribs;
                // The read matters only for attribs, which the following write reuses. The value
                // read is discarded.
                long mask = mStatus.GetInt64(ValueSelection.Original, out attribs);
                // High byte holds the baud code and low byte the address. For example, 9600 (br =
                // 13) and address 5 give 13 × 256 + 5 = 3333. A non-numeric address makes
                // Convert.ToInt16 throw.
                mask = ((br << 8) + Convert.ToInt16(CbNewadress.Text));
                mStatus.SetInt64Value(ValueSelection.Requested, mask, attribs);
                mDriver.WriteItem(mStatusItem);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
        }

        /// <summary>
        /// Converts the selected baud rate into the code stored by the EEPROM write, 10 for 1200 up
        /// to 17 for 115200. Any other text leaves br at its previous value.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CbBaudrate.Text == "1200") br = 10;
            if (CbBaudrate.Text == "2400") br = 11;
            if (CbBaudrate.Text == "4800") br = 12;
            if (CbBaudrate.Text == "9600") br = 13;
            if (CbBaudrate.Text == "19200") br = 14;
            if (CbBaudrate.Text == "38400") br = 15;
            if (CbBaudrate.Text == "57600") br = 16;
            if (CbBaudrate.Text == "115200") br = 17;
        }

        /// <summary>
        /// Widens the window to 800 × 470. MaximumSize is set before Size so the new size is not
        /// clipped by an older, smaller limit.
        /// </summary>
        private void BtMaxSize_Click(object sender, System.EventArgs e)
        {
            BtMaxSize.Visible = false;
            BtMinSize.Visible = true;
            this.MaximumSize = new System.Drawing.Size(800, 470);
            this.Size = new System.Drawing.Size(800, 470);
        }

        /// <summary>
        /// Shrinks back to 465 px wide. The initialization menu item is offered again only when
        /// Galsavel.FormMain.heslo equals 1.
        /// </summary>
        private void BtMinSize_Click(object sender, System.EventArgs e)
        {
            BtMaxSize.Visible = true;
            BtMinSize.Visible = false;
            this.MaximumSize = new System.Drawing.Size(465, 470);
            this.Size = new System.Drawing.Size(465, 470);
            if (Galsavel.FormMain.heslo == 1)
            {
                closeInitializationToolStripMenuItem.Visible = false;
                initializationToolStripMenuItem.Visible = true;
            }
        }

        /// <summary>
        /// Opens the taller 800 × 600 layout and swaps which of the two initialization menu items
        /// is visible.
        /// </summary>
        private void initializationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            initializationToolStripMenuItem.Visible = false;
            closeInitializationToolStripMenuItem.Visible = true;
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.Size = new System.Drawing.Size(800, 600);
        }

        /// <summary>
        /// Returns to the wide 800 × 470 layout, leaving the minimize button as the visible size
        /// toggle.
        /// </summary>
        private void closeInitializationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            closeInitializationToolStripMenuItem.Visible = false;
            initializationToolStripMenuItem.Visible = true;
            BtMaxSize.Visible = false;
            BtMinSize.Visible = true;
            this.MaximumSize = new System.Drawing.Size(800, 470);
            this.Size = new System.Drawing.Size(800, 470);
        }

        /// <summary>
        /// Dumps registers 0 to 51 into one line each, in the form "index;\tvalue;\t//description".
        /// For example, register 3 holding 3333 becomes "3;\t3333;\t//" plus its description.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The timer stays off for the whole dump and is re-enabled at the end whether or not a
            // file was chosen.
            ReadingTimer.Enabled = false;
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)// Test result.
            {
                try
                {
                    System.IO.StreamReader mStreamreader;
                    String mLine;
                    toolStripStatusLabel1.Text = "Creating set up...";
                    toolStripProgressBar1.Visible = true;
                    this.Refresh();
                    // Descriptions come from a .ddf file named after LbModul.Text, in the
                    // directory held in SAVEDATA[43].
                    mStreamreader = new System.IO.StreamReader(Galsavel.FormMain.SAVEDATA[43] + "\\" + LbModul.Text + ".ddf");
                    // Two ReadLine calls skip the first two .ddf lines, so its third line
                    // describes register 0.
                    mLine = mStreamreader.ReadLine();
                    mLine = mStreamreader.ReadLine();

                    System.IO.Stream mFile = saveFileDialog1.OpenFile();
                    System.IO.StreamWriter mStreamWriter = new System.IO.StreamWriter(mFile);

                    for (int i = 0; i <52; i++)
                    {
                        y = i;
                        CreateAndRegisterVariables();
                        mDriver.UpdateItem(mStatusItem);
                        RuntimeValueAttributes attribs;
                        long mask = mStatus.GetInt64(ValueSelection.Original, out attribs);
                        // Once the .ddf runs out, ReadLine returns null, which concatenates as
                        // empty and leaves a bare "//".
                        mStreamWriter.WriteLine(i.ToString() + ";\t" + mask.ToString() + ";\t//" + mStreamreader.ReadLine());
                        toolStripProgressBar1.Value = i;
                    }
                    mStreamWriter.Close();
                    mStreamreader.Close();
                }
                catch 
                {
                    // Reached when anything in the first attempt throws, such as a missing .ddf.
                    // The file is reopened and written again with no descriptions.
                    try
                    {
                        System.IO.Stream mFile = saveFileDialog1.OpenFile();
                        System.IO.StreamWriter mStreamWriter = new System.IO.StreamWriter(mFile);

                        for (int i = 0; i < 52; i++)
                        {
                            y = i;
                            CreateAndRegisterVariables();
                            mDriver.UpdateItem(mStatusItem);
                            RuntimeValueAttributes attribs;
                            long mask = mStatus.GetInt64(ValueSelection.Original, out attribs);
                            mStreamWriter.WriteLine(i.ToString() + ";\t" + mask.ToString() + ";\t//");
                            toolStripProgressBar1.Value = i;
                        }
                        mStreamWriter.Close();
                    }
                    catch
                    {
                        String message = "Creating error!";
                        String caption = "Creating error!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult myresult;
                        myresult = MessageBox.Show(message, caption, buttons);
                        toolStripProgressBar1.Value = 0;
                    }
                }
                finally
                {
                    // Runs after either path, so "Creating finished!" follows even the error box.
                    String message = "Creating finished!";
                    String caption = "Ctreating finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult myresult;
                    myresult = MessageBox.Show(message, caption, buttons);
                    toolStripProgressBar1.Value = 0;
                    toolStripProgressBar1.Visible = false;
                }
            }

            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Reads lines written by createRegisterFile and writes each value to the register named on
        /// its line. Input stops at the end of the file or after 52 lines, whichever comes first.
        /// </summary>
        private void openSettingFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)// Test result.
            {
                toolStripStatusLabel1.Text = "Reading block list and writing to memory...";
                toolStripProgressBar1.Visible = true;
                this.Refresh();
                System.IO.Stream mFile = openFileDialog1.OpenFile();
                System.IO.StreamReader mStreamreader = new System.IO.StreamReader(mFile);
                char[] delimiter = new char[] { ';' };
                string[] parts;

                bool failed = false;
                for (int i = 0; i < 52; i++)
                {
                    try
                    {
                        string line = mStreamreader.ReadLine();
                        // A file shorter than 52 lines ends the import without marking it failed.
                        if (line == null) break;
                        parts = line.Split(delimiter);
                        // The register comes from the first field, not from the line's position,
                        // so lines may be reordered or skipped.
                        y = Convert.ToInt32(parts[0]);
                        CreateAndRegisterVariables();
                        mDriver.UpdateItem(mStatusItem);
                        RuntimeValueAttributes attribs;
                        long mask = mStatus.GetInt64(ValueSelection.Original, out attribs);
                        // Convert.ToInt64 allows leading whitespace, so the tab that the dump
                        // writes after each semicolon parses. Any "//description" field after the
                        // second semicolon is ignored.
                        mask = Convert.ToInt64(parts[1]);
                        mStatus.SetInt64Value(ValueSelection.Requested, mask, attribs);
                        // A rejected write is remembered but does not stop the loop; only an
                        // exception does.
                        if (!mDriver.WriteItem(mStatusItem)) failed = true;
                        toolStripProgressBar1.Value = i;
                    }
                    catch
                    {
                        // The first unreadable line stops the import.
                        // Registers written before it keep their new values.
                        failed = true;
                        i = 52;
                    }
                }
                mStreamreader.Close();
                // The message asks the user to restart the window in both the success and the
                // failure case.
                String message = failed ? "Writing error! Restart this window!" : "Writing finished! Restart this window!";
                String caption = failed ? "Writing error" : "Writing finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult myresult;
                myresult = MessageBox.Show(message, caption, buttons);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Same sequence as BtWriteAllEeprom_Click, reachable from the menu.
        /// </summary>
        private void writeAllToEepromToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x01, 1, 2);
            y = 3;
            System.Threading.Monitor.Enter(this);
            try
            {
                CreateAndRegisterVariables();
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attribs;
                long mask = mStatus.GetInt64(ValueSelection.Original, out attribs);
                mask = ((br << 8) + Convert.ToInt16(CbNewadress.Text));
                mStatus.SetInt64Value(ValueSelection.Requested, mask, attribs);
                mDriver.WriteItem(mStatusItem);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
        }

        /// <summary>
        /// Each click creates and shows a new, non-modal FormGraph, so several can be open at once.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            graph_demo.FormGraph mForm = new graph_demo.FormGraph();
            mForm.Show();
        }

        /// <summary>
        /// Closes this form only.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
