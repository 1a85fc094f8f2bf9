/*
 * Turns edits on the form's controls into writes to the connected module, and keeps the symbol
 * displays and mode controls in step with it. Most handlers assign the shared field m and then
 * call SetMaskValue with a bit mask and a target number, so m must be set right before each such
 * call. Single items are read and written through CreateAndRegisterVariables, then
 * mDriver.UpdateItem, then mStatus, in that order. The register file dump and the EEPROM write
 * switch ReadingTimer off until they finish, and the user pattern check boxes and radio buttons do
 * nothing while readsettings is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Data.OleDb;
using System.Data;
using System.IO;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using Display_V2;

namespace Caldelio
{
    public partial class FormUI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Accepts the typed timeout only on Return. The value moves in steps of 5, so the number
        /// passed on is the text divided by 5. Any parse failure or out-of-range number shows the
        /// range message and restores the text that comboBox6_Enter saved in valueremote1.
        /// </summary>
        private void comboBox6_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Timeout value input handler (keydown)
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The XOR passes only 0 to 180. For 50 the left test is true and the right
                    // false. For -5 both are true, and for 200 both are false, so both of those
                    // fall to the else branch.
                    if (Convert.ToDouble(CbSettingsTimeout.Text) <= 180 ^ Convert.ToDouble(CbSettingsTimeout.Text) < 0)
                    {
                        long value = Convert.ToInt64(CbSettingsTimeout.Text) / 5;
                        m = (ushort)value;
                        // Mask 255 covers the low byte, and the largest accepted timeout of 180
                        // gives 36, well inside it.
                        SetMaskValue(255, mbtimeout);
                        // Writes back the rounded figure, so an entry of 37 is shown as 35, the
                        // value times 5.
                        CbSettingsTimeout.Text = Convert.ToString(value * 5);
                    }
                    else
                    {
                        string text = "Only number (0 -> 180)";
                        string caption = "Only number (0 -> 180)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        CbSettingsTimeout.Text = valueremote1;
                    }
                }
            }
            catch (System.Exception exception)
            {
                string text = "Only number (0 -> 180)";
                string caption = "Only number (0 -> 180)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                CbSettingsTimeout.Text = valueremote1;
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return path of comboBox6_KeyDown, but when focus
        /// leaves the box. Pressing Return and then leaving therefore sends the value twice.
        /// </summary>
        private void comboBox6_Leave(object sender, System.EventArgs e)
        {
            // Timeout value leave handler
            try
            {
                if (Convert.ToDouble(CbSettingsTimeout.Text) <= 180 ^ Convert.ToDouble(CbSettingsTimeout.Text) < 0)
                {
                    long value = Convert.ToInt64(CbSettingsTimeout.Text) / 5;
                    m = (ushort)value;
                    SetMaskValue(255, mbtimeout);
                    CbSettingsTimeout.Text = Convert.ToString(value * 5);
                }
                else
                {
                    string text = "Only number (0 -> 180)";
                    string caption = "Only number (0 -> 180)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    CbSettingsTimeout.Text = valueremote1;
                }
            }
            catch (System.Exception exception)
            {
                string text = "Only number (0 -> 180)";
                string caption = "Only number (0 -> 180)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                CbSettingsTimeout.Text = valueremote1;
            }
        }

        /// <summary>
        /// Saves the text on entry so both timeout handlers can put it back after a rejected entry.
        /// </summary>
        private void comboBox6_Enter(object sender, System.EventArgs e)
        {
            valueremote1 = CbSettingsTimeout.Text;
        }

        /// <summary>
        /// Pumps pending window messages when the form is activated while it is still minimized.
        /// </summary>
        private void FormUI_Activated(object sender, System.EventArgs e)
        {
            if (WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Reloads the six symbol items into Display_Display and Display_Remote when the tab
        /// changes. Tabs 1 and 0 do the same loads, but only tab 1 also repaints both displays. Any
        /// other index does nothing.
        /// </summary>
        private void tabControl2_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            // Refresh local/remote displays on tab change
            RuntimeValueAttributes attr;
            long value;

            if (tabControl2.SelectedIndex == 1)
            {
                // Each value is read from mStatus right after CreateAndRegisterVariables and
                // UpdateItem are called for that symbol field, so the three calls stay together in
                // this order. One read of each remote/local symbol feeds two places: the allow
                // register of Display_Display and the symbol register of Display_Remote.
                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                value = mStatus.GetInt64(ValueSelection.EngineeringValue, out attr);
                Display_Display.SymbolRegisterAllow0 = value;
                // 65535 sets all 16 allow bits on Display_Remote, while Display_Display gets the
                // allow bits read from the module.
                Display_Remote.SymbolRegisterAllow0 = 65535;
                Display_Remote.SymbolRegister0 = value;

                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                value = mStatus.GetInt64(ValueSelection.EngineeringValue, out attr);
                Display_Display.SymbolRegisterAllow1 = value;
                Display_Remote.SymbolRegisterAllow1 = 65535;
                Display_Remote.SymbolRegister1 = value;

                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                value = mStatus.GetInt64(ValueSelection.EngineeringValue, out attr);
                Display_Display.SymbolRegisterAllow2 = value;
                Display_Remote.SymbolRegisterAllow2 = 65535;
                Display_Remote.SymbolRegister2 = value;

                // The display symbols go only to the symbol registers of Display_Display.
                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                value = mStatus.GetInt64(ValueSelection.EngineeringValue, out attr);
                Display_Display.SymbolRegister0 = value;

                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                value = mStatus.GetInt64(ValueSelection.EngineeringValue, out attr);
                Display_Display.SymbolRegister1 = value;

                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                value = mStatus.GetInt64(ValueSelection.EngineeringValue, out attr);
                Display_Display.SymbolRegister2 = value;

                // Refresh repaints at once. The tab 0 branch below sets the same values without
                // calling it.
                Display_Display.Refresh();
                Display_Remote.Refresh();
            }

            if (tabControl2.SelectedIndex == 0)
            {
                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                value = mStatus.GetInt64(ValueSelection.EngineeringValue, out attr);
                Display_Display.SymbolRegisterAllow0 = value;
                Display_Remote.SymbolRegisterAllow0 = 65535;
                Display_Remote.SymbolRegister0 = value;

                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                value = mStatus.GetInt64(ValueSelection.EngineeringValue, out attr);
                Display_Display.SymbolRegisterAllow1 = value;
                Display_Remote.SymbolRegisterAllow1 = 65535;
                Display_Remote.SymbolRegister1 = value;

                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                value = mStatus.GetInt64(ValueSelection.EngineeringValue, out attr);
                Display_Display.SymbolRegisterAllow2 = value;
                Display_Remote.SymbolRegisterAllow2 = 65535;
                Display_Remote.SymbolRegister2 = value;

                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                value = mStatus.GetInt64(ValueSelection.EngineeringValue, out attr);
                Display_Display.SymbolRegister0 = value;

                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                value = mStatus.GetInt64(ValueSelection.EngineeringValue, out attr);
                Display_Display.SymbolRegister1 = value;

                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                value = mStatus.GetInt64(ValueSelection.EngineeringValue, out attr);
                Display_Display.SymbolRegister2 = value;
            }
        }

        /// <summary>
        /// Passes the three symbol registers of Display_Display to SetValue with 73, 74 and 75
        /// whenever that display reports a change.
        /// </summary>
        private void display_V22_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(Display_Display.SymbolRegister0, 73);
            SetValue(Display_Display.SymbolRegister1, 74);
            SetValue(Display_Display.SymbolRegister2, 75);
        }

        /// <summary>
        /// Pairs the registers 0, 1 and 2 of Display_Remote with 70, 71 and 72 in the same order.
        /// </summary>
        private void display_V21_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(Display_Remote.SymbolRegister0, 70);
            SetValue(Display_Remote.SymbolRegister1, 71);
            SetValue(Display_Remote.SymbolRegister2, 72);
        }

        /// <summary>
        /// Each remote display handler passes its three symbol registers with the matching field as
        /// the target, so display_Remote0 uses remote0symbols0 to remote0symbols2 and
        /// display_Remote4 uses remote4symbols0 to remote4symbols2.
        /// </summary>
        private void display_Remote0_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_Remote0.SymbolRegister0, remote0symbols0);
            SetValue(display_Remote0.SymbolRegister1, remote0symbols1);
            SetValue(display_Remote0.SymbolRegister2, remote0symbols2);
        }

        private void display_Remote1_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_Remote1.SymbolRegister0, remote1symbols0);
            SetValue(display_Remote1.SymbolRegister1, remote1symbols1);
            SetValue(display_Remote1.SymbolRegister2, remote1symbols2);
        }

        private void display_Remote2_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_Remote2.SymbolRegister0, remote2symbols0);
            SetValue(display_Remote2.SymbolRegister1, remote2symbols1);
            SetValue(display_Remote2.SymbolRegister2, remote2symbols2);
        }

        private void display_Remote3_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_Remote3.SymbolRegister0, remote3symbols0);
            SetValue(display_Remote3.SymbolRegister1, remote3symbols1);
            SetValue(display_Remote3.SymbolRegister2, remote3symbols2);
        }

        private void display_Remote4_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_Remote4.SymbolRegister0, remote4symbols0);
            SetValue(display_Remote4.SymbolRegister1, remote4symbols1);
            SetValue(display_Remote4.SymbolRegister2, remote4symbols2);
        }

        private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Dumps items 0 to 99 into a semicolon list while ReadingTimer is off. When the module's
        /// .ddf description file can be read, each line of it is added as a // comment. Cancelling
        /// the dialog only switches the timer back on.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Create register list file or text capture
            ReadingTimer.Enabled = false;
            // Clearing FileName makes the dialog open with an empty name rather than the previous
            // choice.
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            System.Windows.Forms.DialogResult result = saveFileDialog1.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // Refresh paints the status text and progress bar now, because the loop below
                    // runs on the UI thread without yielding.
                    toolStripStatusLabel1.Text = "Creating set up...";
                    toolStripProgressBar1.Visible = true;
                    this.Refresh();

                    // The description file sits in the folder held in
                    // Galsavel.FormMain.SAVEDATA[43] and is named after the text of LabelModul.
                    // Its first two lines are read and dropped, so line three lines up with item
                    // 0.
                    StreamReader reader = new StreamReader(Galsavel.FormMain.SAVEDATA[43] + "\\" + LabelModul.Text + ".ddf");
                    string w = reader.ReadLine();
                    w = reader.ReadLine();
                    // SaveFileDialog.OpenFile creates the chosen file, or overwrites it if it
                    // exists.
                    Stream stream = saveFileDialog1.OpenFile();
                    StreamWriter writer = new StreamWriter(stream);
                    for (int i = 0; i < 100; i++)
                    {
                        CreateAndRegisterVariables(i);
                        mDriver.UpdateItem(mStatusItem);
                        long value = mStatus.GetInt64(ValueSelection.EngineeringValue, out RuntimeValueAttributes attr);
                        // For item 5 holding 300, the line is "5;", a tab, "300;", a tab and "//",
                        // followed by that item's description line. Once the .ddf runs out,
                        // ReadLine returns null, which concatenates as nothing.
                        writer.WriteLine(i.ToString() + ";\t" + value.ToString() + ";\t//" + reader.ReadLine());
                        toolStripProgressBar1.Value = i;
                    }
                    writer.Close();
                    reader.Close();
                }
                catch
                {
                    // Any failure in the first pass, such as a missing .ddf, starts again from
                    // item 0 in a newly opened file with empty comments.
                    try
                    {
                        Stream stream = saveFileDialog1.OpenFile();
                        StreamWriter writer = new StreamWriter(stream);
                        for (int i = 0; i < 100; i++)
                        {
                            CreateAndRegisterVariables(i);
                            mDriver.UpdateItem(mStatusItem);
                            long value = mStatus.GetInt64(ValueSelection.EngineeringValue, out RuntimeValueAttributes attr);
                            writer.WriteLine(i.ToString() + ";\t" + value.ToString() + ";\t//");
                            toolStripProgressBar1.Value = i;
                        }
                        writer.Close();
                    }
                    catch
                    {
                        string text = "Creating error!";
                        string caption = "Creating error!";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result2 = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        toolStripProgressBar1.Value = 0;
                    }
                }
                // This is reached after both branches, so the finished box also follows the error
                // box.
                string text2 = "Creating finished!";
                string caption2 = "Ctreating finished";
                System.Windows.Forms.MessageBoxButtons buttons2 = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result3 = System.Windows.Forms.MessageBox.Show(text2, caption2, buttons2);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
                // The timer comes back on only in these two places, so any new exit path must also
                // switch it on again.
                ReadingTimer.Enabled = true;
            }
            else
            {
                ReadingTimer.Enabled = true;
            }
        }

        private void graphToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            graph_demo.FormGraph graphForm = new graph_demo.FormGraph();
            graphForm.Show();
        }

        /// <summary>
        /// Packs br and the new address from CbNewAdress into one item value and writes it, with
        /// ReadingTimer off and the form locked through Monitor.
        /// </summary>
        private void writeAllToEepromToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Write address/baudrate to EEPROM
            ReadingTimer.Enabled = false;
            m = 1;
            SetrozsahValue1(1, statusLSB);
            // Monitor.Exit is called on both the failure path and the success path, so any new
            // return inside the try must also release the lock.
            Monitor.Enter(this);
            try
            {
                CreateAndRegisterVariables(baudrate);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attr;
                // This read only supplies attr for the write; its value is replaced on the next
                // line.
                long value = mStatus.GetInt64(ValueSelection.EngineeringValue, out attr);
                // The value is br shifted left 8 bits plus the address, so br 3 and address 17
                // give 768 + 17 = 785. Text that Convert.ToInt16 rejects throws into the catch,
                // which reports the EEPROM error.
                value = (long)(br << 8) + Convert.ToInt16(CbNewAdress.Text);
                mStatus.SetInt64Value(ValueSelection.RawValue, value, attr);
                mDriver.WriteItem(mStatusItem);
            }
            catch
            {
                Monitor.Exit(this);
                ReadingTimer.Enabled = true;
                System.Windows.Forms.MessageBox.Show("Writing to EEPROM error!", "Writing to EEPROM error!", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            Monitor.Exit(this);
            string text = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Makes the window taller to show the initialization area and swaps which of the two menu
        /// items is visible. closeInitializationToolStripMenuItem_Click reverses both.
        /// </summary>
        private void initializationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // MaximumSize is raised before Size because WinForms clamps Size to MaximumSize. The
            // earlier limit of 465 would otherwise cut the new height back.
            this.MaximumSize = new System.Drawing.Size(780, 578);
            this.Size = new System.Drawing.Size(780, 578);
            closeInitializationToolStripMenuItem.Visible = true;
            initializationToolStripMenuItem.Visible = false;
        }

        private void closeInitializationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.MaximumSize = new System.Drawing.Size(780, 465);
            this.Size = new System.Drawing.Size(780, 465);
            closeInitializationToolStripMenuItem.Visible = false;
            initializationToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// Reads a register list in the format that createRegisterFileToolStripMenuItem_Click
        /// writes, and writes each value to the module item named by its first field.
        /// </summary>
        private void openSettingFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Read .drl and write values into module
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            System.Windows.Forms.DialogResult result = openFileDialog1.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                toolStripStatusLabel1.Text = "Reading block list and writing to memory...";
                toolStripProgressBar1.Visible = true;
                this.Refresh();
                Stream stream = openFileDialog1.OpenFile();
                StreamReader reader = new StreamReader(stream);
                char[] charSeparators = new char[] { ';' };
                // Reads at most 256 lines, up to the end of the file. A malformed line stops the
                // import at that point.
                bool failed = false;
                for (int i = 0; i < 256; i++)
                {
                    try
                    {
                        string line = reader.ReadLine();
                        if (line == null) break;
                        // Field 0 is the item number and field 1 the value; any text after the
                        // second semicolon is ignored. The tab-padded fields of a created file
                        // still parse, because Convert.ToInt64 accepts leading white space.
                        string[] result2 = line.Split(charSeparators);
                        // Convert.ToInt32 throws on a non-numeric first field, and result2[1]
                        // throws on a line without a semicolon. Both end the import through the
                        // catch.
                        CreateAndRegisterVariables(Convert.ToInt32(result2[0]));
                        mDriver.UpdateItem(mStatusItem);
                        // Read only to get attr for SetInt64Value; the value from the file
                        // replaces it.
                        long value = mStatus.GetInt64(ValueSelection.EngineeringValue, out RuntimeValueAttributes attr);
                        value = Convert.ToInt64(result2[1]);
                        mStatus.SetInt64Value(ValueSelection.RawValue, value, attr);
                        // A failed write marks the run as failed, but unlike an exception it lets
                        // the loop go on to the next line.
                        if (!mDriver.WriteItem(mStatusItem)) failed = true;
                        toolStripProgressBar1.Value = i;
                    }
                    catch
                    {
                        failed = true;
                        // Setting i to 256 makes the for test fail after the increment, which ends
                        // the loop.
                        i = 256;
                    }
                }
                reader.Close();
                // The error text is shown if any line failed, even when later lines were written.
                string text = failed ? "Writing error! Restart this window!" : "Writing finished! Restart this window!";
                string caption = failed ? "Writing error" : "Writing finished";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result3 = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
            }
        }

        private void webSettingsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("http://" + Galsavel.FormMain.COMCHANNEL[channel, 1]);
        }

        /// <summary>
        /// 16384 is 0x4000, which puts 0x40 in the upper byte selected by mask 65280. The handler
        /// runs on both checking and unchecking and sends the same value either way.
        /// </summary>
        private void RbModesDayNightVacations_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 16384;
            SetMaskValue(65280, setdaynightmode);
        }

        private void BtModesUserpatternWriteToEeprom_Click(object sender, System.EventArgs e)
        {
            // Passes 21, the same number the pattern selection radio buttons and the reset button
            // use with SetMaskValue.
            SetValuetoeeprom(21);
        }

        private void timeScheduleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            TimeSchedule();
        }

        /// <summary>
        /// Toggles the single bit 8192 (bit 13). The mask equals the set value, so checked sends
        /// 8192 and unchecked sends 0 under the same mask.
        /// </summary>
        private void ChbTPO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChbTPO.Checked)
            {
                m = 8192;
            }
            else
            {
                m = 0;
            }
            SetMaskValue(8192, showmode);
        }

        /// <summary>
        /// 1536 is 0x0600, so under mask 65280 the upper byte is 6. Unlike most handlers here, this
        /// one holds the Monitor lock on the form around the call.
        /// </summary>
        private void radioButton13_CheckedChanged(object sender, System.EventArgs e)
        {
            Monitor.Enter(this);
            m = 1536;
            SetMaskValue(65280, quckeditmodenumber);
            Monitor.Exit(this);
        }

        /// <summary>
        /// Only the exact texts Disabled and Enabled act; any other text sends nothing. Both use
        /// bit 1024 with target 64.
        /// </summary>
        private void CbModesUserPaternEnable_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CbModesUserPaternEnable.Text == "Disabled")
            {
                m = 0;
                SetMaskValue(1024, 64);
            }
            if (CbModesUserPaternEnable.Text == "Enabled")
            {
                m = 1024;
                SetMaskValue(1024, 64);
            }
        }

        /// <summary>
        /// Pattern check boxes 1 to 5 each own one bit of target 68: 1, 2, 4, 8 and 16, used as
        /// both mask and set value. Each also enables or disables the matching selection radio
        /// button. While readsettings is true nothing is sent, and the Enabled state of the radio
        /// button is left alone.
        /// </summary>
        private void CbModesUserPatern1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!readsettings)
            {
                if (CbModesUserPatern1.Checked == true)
                {
                    m = 1;
                    SetMaskValue(1, 68);
                    RbModesUserPaternSet1.Enabled = true;
                }
                if (CbModesUserPatern1.Checked == false)
                {
                    m = 0;
                    SetMaskValue(1, 68);
                    RbModesUserPaternSet1.Enabled = false;
                }
            }
        }

        private void CbModesUserPatern2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!readsettings)
            {
                if (CbModesUserPatern2.Checked == true)
                {
                    m = 2;
                    SetMaskValue(2, 68);
                    RbModesUserPaternSet2.Enabled = true;
                }
                if (CbModesUserPatern2.Checked == false)
                {
                    m = 0;
                    SetMaskValue(2, 68);
                    RbModesUserPaternSet2.Enabled = false;
                }
            }
        }

        private void CbModesUserPatern3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!readsettings)
            {
                if (CbModesUserPatern3.Checked == true)
                {
                    m = 4;
                    SetMaskValue(4, 68);
                    RbModesUserPaternSet3.Enabled = true;
                }
                if (CbModesUserPatern3.Checked == false)
                {
                    m = 0;
                    SetMaskValue(4, 68);
                    RbModesUserPaternSet3.Enabled = false;
                }
            }
        }

        private void CbModesUserPatern4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!readsettings)
            {
                if (CbModesUserPatern4.Checked == true)
                {
                    m = 8;
                    SetMaskValue(8, 68);
                    RbModesUserPaternSet4.Enabled = true;
                }
                if (CbModesUserPatern4.Checked == false)
                {
                    m = 0;
                    SetMaskValue(8, 68);
                    RbModesUserPaternSet4.Enabled = false;
                }
            }
        }

        private void CbModesUserPatern5_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!readsettings)
            {
                if (CbModesUserPatern5.Checked == true)
                {
                    m = 16;
                    SetMaskValue(16, 68);
                    RbModesUserPaternSet5.Enabled = true;
                }
                if (CbModesUserPatern5.Checked == false)
                {
                    m = 0;
                    SetMaskValue(16, 68);
                    RbModesUserPaternSet5.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The selection radio buttons use the same one-hot values as the check boxes, but with
        /// mask 255 over target 21, so the mask spans all five pattern bits rather than one. A
        /// radio button also raises CheckedChanged when it is unchecked, and each handler sends its
        /// value whatever Checked is.
        /// </summary>
        private void RbModesUserPaternSet1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!readsettings)
            {
                m = 1;
                SetMaskValue(255, 21);
            }
        }

        private void RbModesUserPaternSet2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!readsettings)
            {
                m = 2;
                SetMaskValue(255, 21);
            }
        }

        private void RbModesUserPaternSet3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!readsettings)
            {
                m = 4;
                SetMaskValue(255, 21);
            }
        }

        private void RbModesUserPaternSet4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!readsettings)
            {
                m = 8;
                SetMaskValue(255, 21);
            }
        }

        private void RbModesUserPaternSet5_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!readsettings)
            {
                m = 16;
                SetMaskValue(255, 21);
            }
        }

        /// <summary>
        /// The user pattern displays map to consecutive targets from 184, three per pattern.
        /// Pattern n starts at 184 + 3 × (n − 1), so pattern 3 uses 190 to 192 and pattern 5 ends
        /// at 198.
        /// </summary>
        private void display_V2_UserPattern1_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_V2_UserPattern1.SymbolRegister0, 184);
            SetValue(display_V2_UserPattern1.SymbolRegister1, 185);
            SetValue(display_V2_UserPattern1.SymbolRegister2, 186);
        }

        private void display_V2_UserPattern2_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_V2_UserPattern2.SymbolRegister0, 187);
            SetValue(display_V2_UserPattern2.SymbolRegister1, 188);
            SetValue(display_V2_UserPattern2.SymbolRegister2, 189);
        }

        private void display_V2_UserPattern3_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_V2_UserPattern3.SymbolRegister0, 190);
            SetValue(display_V2_UserPattern3.SymbolRegister1, 191);
            SetValue(display_V2_UserPattern3.SymbolRegister2, 192);
        }

        private void display_V2_UserPattern4_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_V2_UserPattern4.SymbolRegister0, 193);
            SetValue(display_V2_UserPattern4.SymbolRegister1, 194);
            SetValue(display_V2_UserPattern4.SymbolRegister2, 195);
        }

        private void display_V2_UserPattern5_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_V2_UserPattern5.SymbolRegister0, 196);
            SetValue(display_V2_UserPattern5.SymbolRegister1, 197);
            SetValue(display_V2_UserPattern5.SymbolRegister2, 198);
        }

        private void BtModesUserPatternReset_Click(object sender, System.EventArgs e)
        {
            // Unchecks the radio buttons, then clears the whole selection byte in register 21 to
            // match.
            RbModesUserPaternSet1.Checked = false;
            RbModesUserPaternSet2.Checked = false;
            RbModesUserPaternSet3.Checked = false;
            RbModesUserPaternSet4.Checked = false;
            RbModesUserPaternSet5.Checked = false;
            // Any radio button above that was checked raises its own handler when unchecked, which
            // sends its value unless readsettings is set. That happens before this final 0 is
            // sent.
            m = 0;
            SetMaskValue(255, 21);
        }

        /// <summary>
        /// Accepts a step of 1 to 255 on Return and puts it in the upper byte of target 55. On
        /// success the text is kept in valueremote2 as the new fallback, so a rejected entry
        /// restores the last accepted or entered text.
        /// </summary>
        private void textBox2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Time step value input handler (keydown)
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The XOR passes values above 0 up to 255. For 0 or less both tests are true,
                    // and above 255 both are false.
                    if (Convert.ToDouble(TPGStepMinutes.Text) <= 255 ^ Convert.ToDouble(TPGStepMinutes.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds a fractional double to the nearest whole number,
                        // so "2.7" becomes 3 and is shifted to 768 (0x0300). An entry of 255 gives
                        // 65280, the largest value that fits both the ushort and the mask.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(TPGStepMinutes.Text)) << 8);
                        m = value;
                        SetMaskValue(65280, 55);
                        valueremote2 = TPGStepMinutes.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        TPGStepMinutes.Text = valueremote2;
                    }
                }
            }
            catch (System.Exception exception)
            {
                string text = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                TPGStepMinutes.Text = valueremote2;
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return path of textBox2_KeyDown when focus leaves
        /// the box.
        /// </summary>
        private void textBox2_Leave(object sender, System.EventArgs e)
        {
            // Time step value leave handler
            try
            {
                if (Convert.ToDouble(TPGStepMinutes.Text) <= 255 ^ Convert.ToDouble(TPGStepMinutes.Text) <= 0)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(TPGStepMinutes.Text)) << 8);
                    m = value;
                    SetMaskValue(65280, 55);
                    valueremote2 = TPGStepMinutes.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    TPGStepMinutes.Text = valueremote2;
                }
            }
            catch (System.Exception exception)
            {
                string text = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                TPGStepMinutes.Text = valueremote2;
            }
        }

        /// <summary>
        /// Stores the text on entry so a rejected edit can be undone.
        /// </summary>
        private void textBox2_Enter(object sender, System.EventArgs e)
        {
            valueremote2 = TPGStepMinutes.Text;
        }
    }

}
