/*
 * Event handlers of FormUI450 that turn operator input into register writes on a Modbus device,
 * and that handle window layout, EEPROM commands, and register-file export and import. Combo box
 * and text box handlers check the input, put back the last accepted text kept in zaloha when it is
 * bad, and pass values to SetMaskValue or SetValue with a bit mask or scaling. The selection
 * handlers write nothing while readingsettings is set. The EEPROM, initialization and file
 * handlers share the mStatus datapoint and mStatusItem. They call CreateAndRegisterVariables with
 * a register number before each read through mDriver.UpdateItem or write through
 * mDriver.WriteItem.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Threading;
using System.IO;


namespace Caldelio
{
    public partial class FormUI450 : Form
    {
        /// <summary>
        /// Accepts the typed wait time only below 256, in line with the 255 mask passed to
        /// SetMaskValue. For example "300" fails the check and "abc" throws in Convert.ToInt64, and
        /// both put back the text from zaloha. A negative number passes the check but makes
        /// Convert.ToUInt16 throw, which lands in the same catch.
        /// </summary>
        private void CbWaitTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt64(CbWaitTime.Text) < 256)
                {
                    SetMaskValue(255, relaytime, Convert.ToUInt16(CbWaitTime.Text));
                    // zaloha is updated only after SetMaskValue returns, so it keeps the last
                    // value that was written.
                    zaloha = CbWaitTime.Text;
                }
                else
                {
                    CbWaitTime.Text = zaloha;
                }
            }
            catch (Exception)
            {
                CbWaitTime.Text = zaloha;
            }
        }
        /// <summary>
        /// Maps the first start action to two writes: bit 0x0100 (mask 256) of relaystartenable
        /// switches the action on or off, and bit 0x0001 of relaystart gets 1 for "Relay On" and 0
        /// for "Relay Off". "None" clears only the enable bit and leaves relaystart as it was. Text
        /// matching no option writes nothing, and nothing is written while readingsettings is true.
        /// </summary>
        private void CbStartAction1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!readingsettings)
            {
                if (CbStartAction1.Text == "None")
                {
                    SetMaskValue(256, relaystartenable, 0x0000);
                }
                if (CbStartAction1.Text == "Relay On")
                {
                    SetMaskValue(256, relaystartenable, 0x0100);
                    SetMaskValue(0x00000001, relaystart, 0x00000001);
                }
                if (CbStartAction1.Text == "Relay Off")
                {
                    SetMaskValue(256, relaystartenable, 0x0100);
                    SetMaskValue(0x00000001, relaystart, 0x00000000);
                }
            }
        }
        /// <summary>
        /// Same scheme as CbStartAction1, one bit higher: enable bit 0x0200 (mask 512) and
        /// relaystart bit 0x0002.
        /// </summary>
        private void CbStartAction2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!readingsettings)
            {
                if (CbStartAction2.Text == "None")
                {
                    SetMaskValue(512, relaystartenable, 0x0000);
                }
                if (CbStartAction2.Text == "Relay On")
                {
                    SetMaskValue(512, relaystartenable, 0x0200);
                    SetMaskValue(0x00000002, relaystart, 0x00000002);
                }
                if (CbStartAction2.Text == "Relay Off")
                {
                    SetMaskValue(512, relaystartenable, 0x0200);
                    SetMaskValue(0x00000002, relaystart, 0x00000000);
                }
            }
        }
        /// <summary>
        /// ReadingTimer stays disabled for the whole handler, including while the message box is
        /// open, and is enabled again at the end.
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(0x0001, statusLSB, 0x0001);        //Starts writing address and butrate to EEePROM module
            try
            {
                // The wait time is sent again together with the EEPROM command. A text that cannot
                // be converted only restores zaloha, and the handler goes on.
                SetMaskValue(255, relaytime, Convert.ToUInt16(CbWaitTime.Text));
            }
            catch (Exception)
            {
                CbWaitTime.Text = zaloha;
            }
            // The message is shown whatever the outcome of the writes above, since no result is
            // checked here.
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller."; 
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Commits the humidity correction on Enter only; other keys are ignored. The XOR test is
        /// true only for values above -10 and at most 10. For example, 10 passes (true ^ false),
        /// -10 fails (true ^ true) and 11 fails (false ^ false).
        /// </summary>
        private void TbCorrRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(TbCorrRH.Text) <= 10 ^ Convert.ToDouble(TbCorrRH.Text) <= -10)
                    {
                        // The write and the zaloha update run under a lock on the form itself.
                        Monitor.Enter(this);
                        SetValue(Convert.ToInt64(Convert.ToDouble(TbCorrRH.Text) * 100), corrh);
                        zaloha = TbCorrRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-10 -> + 10)";
                        string caption = "Only number (-10 -> + 10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        TbCorrRH.Text = zaloha;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-10 -> + 10)";
                string caption = "Only number (-10 -> + 10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbCorrRH.Text = zaloha;
            }
        }
        /// <summary>
        /// Same check, scaling and restore as the Enter key path, run when focus leaves the box. A
        /// value is therefore written even if Enter was never pressed, and written a second time
        /// after Enter.
        /// </summary>
        private void TbCorrRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbCorrRH.Text) <= 10 ^ Convert.ToDouble(TbCorrRH.Text) <= -10)
                {
                    Monitor.Enter(this);
                    SetValue(Convert.ToInt64(Convert.ToDouble(TbCorrRH.Text) * 100), corrh);
                    zaloha = TbCorrRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-10 -> + 10)";
                    string caption = "Only number (-10 -> + 10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    TbCorrRH.Text = zaloha;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-10 -> + 10)";
                string caption = "Only number (-10 -> + 10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbCorrRH.Text = zaloha;
            }
        }
        /// <summary>
        /// Saves the text on entry so that an invalid edit can be put back to what was shown before
        /// it.
        /// </summary>
        private void TbCorrRH_Enter(object sender, EventArgs e)
        {
            zaloha = TbCorrRH.Text;
        }
        /// <summary>
        /// Temperature decimal places go in the low nibble (mask 0x000F), so "2" writes 0x0002. Any
        /// other text writes nothing.
        /// </summary>
        private void CbDecShowPlacesTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!readingsettings)
            {
                if (CbDecShowPlacesTemp.Text == "0")
                {
                    SetMaskValue(0x000F, decplacestemp, 0x0000);
                }
                if (CbDecShowPlacesTemp.Text == "1")
                {
                    SetMaskValue(0x000F, decplacestemp, 0x0001);
                }
                if (CbDecShowPlacesTemp.Text == "2")
                {
                    SetMaskValue(0x000F, decplacestemp, 0x0002);
                }
            }
        }
        /// <summary>
        /// Humidity uses the third nibble (mask 0x0F00), so the same choice is shifted left by 8
        /// bits: "1" writes 0x0100 and "2" writes 0x0200.
        /// </summary>
        private void CbDecShowPlacesHumidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!readingsettings)
            {
                if (CbDecShowPlacesHumidity.Text == "0")
                {
                    SetMaskValue(0x0F00, decplacesrh, 0x0000);
                }
                if (CbDecShowPlacesHumidity.Text == "1")
                {
                    SetMaskValue(0x0F00, decplacesrh, 0x0100);
                }
                if (CbDecShowPlacesHumidity.Text == "2")
                {
                    SetMaskValue(0x0F00, decplacesrh, 0x0200);
                }
            }
        }

        // Initialization
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("\r\n");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // statusLSB is selected for the command write and statusMSB for the result read, both
            // through the same mStatus datapoint.
            CreateAndRegisterVariables(statusLSB);
            RuntimeValueAttributes RuntimeValueAttributes;
            Int64 int64Value = mStatus.GetInt64(ValueSelection.RawValue, out RuntimeValueAttributes, ValueTransformation.TwoBytesSwap); // Reading status byte value
            int64Value = 0x10;       // Setting 5. bit for initializaion
            mStatus.SetInt64Value(ValueSelection.WritePrimaryValue, int64Value, RuntimeValueAttributes, ValueTransformation.TwoBytesSwap);  // Status byte writing back in datapoint
            mDriver.WriteItem(mStatusItem);                     // Sending all attached datapoints to devices
            // The UI thread blocks for 2 seconds here before the result is read, and the window
            // does not repaint meanwhile.
            Thread.Sleep(2000);
            CreateAndRegisterVariables(statusMSB);
            mDriver.UpdateItem(mStatusItem);                    // Update all 
            // The result is read without the byte swap used for the write. Bit 0x0400 of the raw
            // value being set counts as success, and clear counts as failure.
            int64Value = mStatus.GetInt64(ValueSelection.RawValue, out RuntimeValueAttributes, ValueTransformation.NoTransformation);
            if ((int64Value & 0x0400) > 0)
            {
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }

        // Buttons for minimalize/maximalize window
        private void BtMinimalize_Click(object sender, EventArgs e)
        {
            // The handlers below switch between three sizes: 320x410 compact, 670x410 normal, and
            // 670x520 with the initialization area.
            this.Size = new System.Drawing.Size(320, 410);
            BtMinimalize.Visible = false;
            BtMaximalize.Visible = true;
        }
        private void BtMaximalize_Click(object sender, EventArgs e)
        {
            // When heslo is 1 and the close item is showing, the menu pair is reset to the closed
            // state, matching the 670x410 size set below. Otherwise the menu items keep their
            // state.
            if (Galsavel.FormMain.heslo == 1)
            {
                if (closeInitializationToolStripMenuItem.Visible == true)
                {
                    closeInitializationToolStripMenuItem.Visible = false;
                    initializationToolStripMenuItem.Visible = true;
                }
            }
            this.Size = new System.Drawing.Size(670, 410);
            BtMinimalize.Visible = true;
            BtMaximalize.Visible = false;
        }

        private void BtOpenInitialization_Click(object sender, EventArgs e)
        {
            // Has the same effect as initializationToolStripMenuItem_Click. Each handler here
            // shows one of the two menu items and hides the other.
            this.Size = new System.Drawing.Size(670, 520);
            initializationToolStripMenuItem.Visible = false;
            closeInitializationToolStripMenuItem.Visible = true;
        }

        private void BtCloseInitialization_Click(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(670, 410);
            initializationToolStripMenuItem.Visible = true;
            closeInitializationToolStripMenuItem.Visible = false;
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new, non-modal graph window, and earlier ones stay open.
            graph_demo.FormGraph test = new graph_demo.FormGraph();
            test.Show();
        }

        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(670, 520);
            initializationToolStripMenuItem.Visible = false;
            closeInitializationToolStripMenuItem.Visible = true;
        }

        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(670, 410);
            initializationToolStripMenuItem.Visible = true;
            closeInitializationToolStripMenuItem.Visible = false;
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Polling is suspended during the export and enabled again at the end, after the save
            // dialog is confirmed or cancelled.
            ReadingTimer.Enabled = false;
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult userClickedOK = saveFileDialog1.ShowDialog();
            if (userClickedOK == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    toolStripStatusLabel1.Text = "Creating set up...";
                    toolStripProgressBar1.Visible = true;
                    this.Refresh();

                    // Labels come from a .ddf file named after the text in LbModul, in the folder
                    // held in SAVEDATA[43]. Its first two lines are read and discarded, and each
                    // further line labels one register.
                    StreamReader mark = new StreamReader(Galsavel.FormMain.SAVEDATA[43] +"\\" + LbModul.Text + ".ddf");
                    string tmparray = mark.ReadLine();
                    tmparray = mark.ReadLine();

                    System.IO.Stream fileStream = saveFileDialog1.OpenFile();
                    System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(fileStream);

                    RuntimeValueAttributes RuntimeValueAttributes;
                    Int64 int64Value;
                    // Registers 0 to 26 are read in order. Each output line looks like
                    // "3;\t1200;\t//label", the form that openSettingFileToolStripMenuItem_Click
                    // parses back.
                    for (int i = 0; i < 27; i++)
                    {
                        CreateAndRegisterVariables(i);
                        mDriver.UpdateItem(mStatusItem);
                        int64Value = mStatus.GetInt64(ValueSelection.RawValue, out RuntimeValueAttributes, ValueTransformation.TwoBytesSwap); // Storing datapoint value to block
                        streamWriter.WriteLine(i + ";\t" + int64Value + ";\t//" + mark.ReadLine());
                        // The progress bar goes up to 26 during the loop and is reset to 0 after
                        // the finished message.
                        toolStripProgressBar1.Value = i;
                    }
                    streamWriter.Close();
                    mark.Close();
                }
                catch
                {
                    // Any exception in the labelled export, such as a missing .ddf file, reopens
                    // the chosen file and writes the same 27 lines with nothing after //.
                    try
                    {
                        System.IO.Stream fileStream = saveFileDialog1.OpenFile();
                        System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(fileStream);

                        RuntimeValueAttributes RuntimeValueAttributes;
                        Int64 int64Value;
                        for (int i = 0; i < 27; i++)
                        {
                            CreateAndRegisterVariables(i);
                            mDriver.UpdateItem(mStatusItem);
                            int64Value = mStatus.GetInt64(ValueSelection.RawValue, out RuntimeValueAttributes, ValueTransformation.TwoBytesSwap); // Storing datapoint value to block
                            streamWriter.WriteLine(i + ";\t" + int64Value + ";\t//");
                            toolStripProgressBar1.Value = i;
                        }
                        streamWriter.Close();
                    }
                    catch
                    {
                        // Reached only when the unlabelled retry also throws.
                        string message = "Creating error!";
                        string caption = "Creating error!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        toolStripProgressBar1.Value = 0;
                    }
                }
                // This message is also shown after the error message above.
                string message2 = "Creating finished!";
                string caption2 = "Ctreating finished";
                MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                DialogResult result2 = MessageBox.Show(message2, caption2, buttons2);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;

            }
            ReadingTimer.Enabled = true;
        }


        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Importing new block by file
            openFileDialog1.FileName = "";
            // Unlike the export, this import leaves ReadingTimer enabled.
            openFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult userClickedOK = openFileDialog1.ShowDialog();
            if (userClickedOK == System.Windows.Forms.DialogResult.OK)
            {
                toolStripStatusLabel1.Text = "Reading block list and writing to memory...";
                toolStripProgressBar1.Visible = true;
                this.Refresh();
                System.IO.Stream fileStream = openFileDialog1.OpenFile();
                System.IO.StreamReader fileReader = new System.IO.StreamReader(fileStream);
                char[] delimiterChars = { ';' };
                string[] affectedLineParts;
                bool failed = false;
                for (int i = 0; i < 27; i++)
                {
                    try
                    {
                        // A missing field or a non-numeric field throws, and the catch ends the
                        // loop.
                        string line = fileReader.ReadLine();
                        // A file with fewer than 27 lines ends the import early without counting
                        // as a failure.
                        if (line == null) break;
                        affectedLineParts = line.Split(delimiterChars);
                        // Field 0 is the register number and field 1 the value. A line
                        // "3;\t1200;\t//label" gives "3" and "\t1200", which Convert.ToInt64
                        // accepts because leading white space is allowed. Anything after the
                        // second semicolon is ignored, and a line without a semicolon throws.
                        CreateAndRegisterVariables(Convert.ToInt32(affectedLineParts[0]));
                        mDriver.UpdateItem(mStatusItem);
                        RuntimeValueAttributes RuntimeValueAttributes;
                        // The register is read first so that its RuntimeValueAttributes come from
                        // a fresh read and can be passed to the write.
                        Int64 int64Value2 = mStatus.GetInt64(ValueSelection.RawValue, out RuntimeValueAttributes, ValueTransformation.TwoBytesSwap); // Reading versus variable
                        long int64Value = Convert.ToInt64(affectedLineParts[1]);          // Transforming into Int64
                        mStatus.SetInt64Value(ValueSelection.WritePrimaryValue, int64Value, RuntimeValueAttributes, ValueTransformation.TwoBytesSwap); // Writing versus variable
                        // A false result from WriteItem marks the import as failed, but the loop
                        // goes on with the next line.
                        if (!mDriver.WriteItem(mStatusItem)) failed = true;  // Uploads register into device
                        toolStripProgressBar1.Value = i;
                    }
                    catch
                    {
                        failed = true;
                        // Setting i to 27 ends the loop, so later lines are not written. Registers
                        // written before the bad line keep their new values.
                        i = 27;
                    }
                }
                fileReader.Close();
                // failed covers both a false WriteItem result and an exception.
                string message = failed ? "Writing error! Restart this window!" : "Writing finished! Restart this window!";
                string caption = failed ? "Writing error" : "Writing finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Disposes the components container only when called with disposing true, then lets the
        /// Form base class release the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
