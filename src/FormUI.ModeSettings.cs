/*
 * Form event handlers that turn edits on the mode and settings pages into 16-bit register writes.
 * Numeric boxes parse their text and range-check it with an XOR of two comparisons. They scale the
 * value, usually by 100, and pass it whole to SetValue, or shifted into one byte to SetMaskValue.
 * On a failed check or a parse error they show a message and, in most cases, put back the text
 * saved in valueremote1 or valueremote2. Radio buttons and check boxes set the shared field m to
 * their bit, or to zero, and call SetMaskValue with a mask for the byte or bit they own, so
 * several settings share one register. Most numeric writes run with the form's monitor held, and
 * two handlers do nothing while readsettings or readtype is true.
 */
using System;

namespace Caldelio
{
    public partial class FormUI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Checks the Remote 4 step when focus leaves the box and stores it as hundredths in the
        /// high byte of step4. A rejected or unparsable entry puts back the text kept in
        /// valueremote2.
        /// </summary>
        private void TbRemote4Step_Leave(object sender, System.EventArgs e)  // Remote 4 Step
        {
            ushort savevalue;
            const string message = "Only number (0 -> 2,55)";
            const string caption = "Only number (0 -> 2,55)";
            var buttons = System.Windows.Forms.MessageBoxButtons.OK;
            try
            {
                // The XOR is true only when exactly one comparison holds, so values above 0 up to
                // 2.55 pass. For 0 both sides are true and the test fails, and anything over 2.55
                // makes both sides false.
                if (System.Convert.ToDouble(TbRemote4Step.Text) <= 2.55 ^ System.Convert.ToDouble(TbRemote4Step.Text) <= 0)
                {
                    // The form's monitor is held while m is set and handed to SetMaskValue, so
                    // code that locks the same object cannot change m between those two steps.
                    System.Threading.Monitor.Enter(this);
                    // The value is scaled to hundredths and moved to the high byte: 1.25 gives
                    // 125, and 125 << 8 = 32000 (0x7D00). Convert.ToInt64 rounds to the nearest
                    // whole number, so 2.55 * 100 coming out just under 255 in floating point
                    // still gives 255, which becomes 0xFF00.
                    savevalue = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbRemote4Step.Text) * 100) << 8);
                    m = savevalue;
                    // The 0xFF00 mask covers exactly the byte that the shifted value occupies.
                    SetMaskValue(0xff00, step4);
                    // This is kept as the last accepted text, and both error paths below copy it
                    // back into the box.
                    valueremote2 = TbRemote4Step.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    TbRemote4Step.Text = valueremote2;
                }
            }
            catch (System.Exception)
            {
                var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbRemote4Step.Text = valueremote2;
            }
        }

        /// <summary>
        /// Converts the Remote 4 minimum to signed hundredths and writes the whole word to
        /// minremote4 with SetValue. Unlike the step box, a rejected entry only shows the message
        /// and leaves the typed text in place.
        /// </summary>
        private void TbRemote4Min_Leave(object sender, System.EventArgs e)  // Remote 4 Min
        {
            long savevalue;
            const string message = "Only number (-199,99 -> +199,99)";
            const string caption = "Only number (-199,99 -> +199,99)";
            var buttons = System.Windows.Forms.MessageBoxButtons.OK;
            try
            {
                // Values above -200 up to 199.99 pass. At -200 and below both comparisons are
                // true, so the XOR is false.
                if (System.Convert.ToDouble(TbRemote4Min.Text) <= 199.99 ^ System.Convert.ToDouble(TbRemote4Min.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    // For example, -12.34 becomes -1234 and 199.99 becomes 19999, so accepted
                    // values stay within a signed 16-bit range.
                    savevalue = System.Convert.ToInt64(System.Convert.ToDouble(TbRemote4Min.Text) * 100);
                    SetValue(savevalue, minremote4);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);

                }
            }
            catch (System.Exception)
            {
                // No text is restored on this path, so an unparsable entry stays in the box.
                var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Same check and scaling as the minimum handler, but the result goes to maxremote4.
        /// </summary>
        private void TbRemote4Max_Leave(object sender, System.EventArgs e)  // Remote 4 Max
        {
            long savevalue;
            const string message = "Only number (-199,99 -> +199,99)";
            const string caption = "Only number (-199,99 -> +199,99)";
            var buttons = System.Windows.Forms.MessageBoxButtons.OK;
            try
            {
                if (System.Convert.ToDouble(TbRemote4Max.Text) <= 199.99 ^ System.Convert.ToDouble(TbRemote4Max.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    // For example, 50.5 becomes 5050 before it is written.
                    savevalue = System.Convert.ToInt64(System.Convert.ToDouble(TbRemote4Max.Text) * 100);
                    SetValue(savevalue, maxremote4);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);

                }
            }
            catch (System.Exception)
            {
                var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Packs the shown and set decimal-place counts for Remote 4 into one word for decplaces7.
        /// The word is rebuilt from both boxes, whichever box changed. Only this box's own text is
        /// range-checked; the set-places box is just parsed.
        /// </summary>
        private void TbShowPlacesRemote4_Leave(object sender, System.EventArgs e)
        {
            var shownplaces = System.Convert.ToInt16(0);
            var setplaces = System.Convert.ToInt16(0);
            long savevalue;
            const string message = "Only number (0 -> 2)";
            const string caption = "Only number (0 -> 2)";
            var buttons = System.Windows.Forms.MessageBoxButtons.OK;
            try
            {
                // Only 0 to 2 passes this test.
                if (System.Convert.ToDouble(TbShowPlacesRemote4.Text) <= 2 ^ System.Convert.ToDouble(TbShowPlacesRemote4.Text) < 0)
                {
                    // Convert.ToInt64 rounds, so an entry such as 1.6 is stored as 2 places.
                    shownplaces = System.Convert.ToInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbShowPlacesRemote4.Text)));
                    setplaces = System.Convert.ToInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbSetPlacesRemote4.Text)));
                    // Set places go in the high byte and shown places in the low byte: set 2 and
                    // shown 1 give (2 << 8) + 1 = 513 (0x0201). A set-places value above 127 makes
                    // the shifted value too large for Int16, so the conversion throws and control
                    // goes to the catch.
                    savevalue = System.Convert.ToInt16(setplaces << 8) + System.Convert.ToInt16(shownplaces);
                    System.Threading.Monitor.Enter(this);
                    // SetValue writes the whole word rather than a masked part, because both bytes
                    // are recomputed here.
                    SetValue(savevalue, decplaces7);
                    // valueremote2 is also written by the Remote 4 step box, the set-places box
                    // and the TPG time step box, so it holds whatever any of them last accepted.
                    valueremote2 = TbShowPlacesRemote4.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    TbShowPlacesRemote4.Text = valueremote2;

                }
            }
            catch (System.Exception)
            {
                var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbShowPlacesRemote4.Text = valueremote2;
            }
        }

        /// <summary>
        /// Set-places counterpart of the shown-places handler. It builds the same word from both
        /// boxes and checks only its own box against the 0 to 2 range.
        /// </summary>
        private void TbSetPlacesRemote4_Leave(object sender, System.EventArgs e)
        {
            var shownplaces = System.Convert.ToInt16(0);
            var setplaces = System.Convert.ToInt16(0);
            long savevalue;
            const string message = "Only number (0 -> 2)";
            const string caption = "Only number (0 -> 2)";
            var buttons = System.Windows.Forms.MessageBoxButtons.OK;
            try
            {
                // 0, 1, 2 and values between them pass. Negatives make both sides true and values
                // over 2 make both false, so both fail.
                if (System.Convert.ToDouble(TbSetPlacesRemote4.Text) <= 2 ^ System.Convert.ToDouble(TbSetPlacesRemote4.Text) < 0)
                {
                    shownplaces = System.Convert.ToInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbShowPlacesRemote4.Text)));
                    setplaces = System.Convert.ToInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbSetPlacesRemote4.Text)));
                    savevalue = System.Convert.ToInt16(setplaces << 8) + System.Convert.ToInt16(shownplaces);
                    System.Threading.Monitor.Enter(this);
                    SetValue(savevalue, decplaces7);
                    valueremote2 = TbSetPlacesRemote4.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    TbSetPlacesRemote4.Text = valueremote2;

                }
            }
            catch (System.Exception)
            {
                var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbSetPlacesRemote4.Text = valueremote2;
            }
        }

        /// <summary>
        /// Stores the Remote 2 value as signed hundredths in remote2, for example 25.5 becomes
        /// 2550, and uses valueremote1 as the text to restore.
        /// </summary>
        private void TbRemote2Value_Leave(object sender, System.EventArgs e)  // Remote 2 value
        {
            long savevalue;
            const string message = "Only number (-199,99 -> +199,99)";
            const string caption = "Only number (-199,99 -> +199,99)";
            var buttons = System.Windows.Forms.MessageBoxButtons.OK;
            try
            {
                // Same range as the Remote 4 limits: above -200 up to 199.99.
                if (System.Convert.ToDouble(TbRemote2Value.Text) <= 199.99 ^ System.Convert.ToDouble(TbRemote2Value.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    savevalue = System.Convert.ToInt64(System.Convert.ToDouble(TbRemote2Value.Text) * 100);
                    SetValue(savevalue, remote2);
                    valueremote1 = TbRemote2Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    TbRemote2Value.Text = valueremote1;
                }
            }
            catch (System.Exception)
            {
                var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbRemote2Value.Text = valueremote1;
            }
        }

        private void textBox57_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Remote 2 step, stored without a shift. 1.25 becomes 125 and goes into the low byte of
        /// step2 under mask 255, so the high byte of step2 is outside the mask.
        /// </summary>
        private void textBox58_Leave(object sender, System.EventArgs e)  // Remote 2 Step
        {
            ushort savevalue;
            const string message = "Only number (0 -> 2,55)";
            const string caption = "Only number (0 -> 2,55)";
            var buttons = System.Windows.Forms.MessageBoxButtons.OK;
            try
            {
                // Same XOR test as the Remote 4 step: the value must be above 0 and at most 2.55.
                if (System.Convert.ToDouble(textBox58.Text) <= 2.55 ^ System.Convert.ToDouble(textBox58.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    savevalue = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(textBox58.Text) * 100));
                    m = savevalue;
                    SetMaskValue(255, step2);
                    valueremote1 = textBox58.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    textBox58.Text = valueremote1;
                }
            }
            catch (System.Exception)
            {
                var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                textBox58.Text = valueremote1;
            }
        }

        /// <summary>
        /// Clears the presence selection. Unchecking a radio fires its CheckedChanged handler,
        /// which writes that button's bit, so the zero write to the low byte of setpresencemode
        /// comes last. Only the Comfort, Standby, Off and Party radios are unchecked here.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            RbModesPresenceSetComfort.Checked = false;
            RbModesPresenceSetStandby.Checked = false;
            RbModesPresenceSetOff.Checked = false;
            RbModesPresenceSetParty.Checked = false;
            m = 0;
            SetMaskValue(255, setpresencemode);

        }

        /// <summary>
        /// Sets or clears bit 0x2000 of daynightmodeeditmask, the same bit that radioButton12
        /// writes into setdaynightmode, and enables or disables radioButton12 to match. Because the
        /// mask is the bit itself, every other bit of the edit mask is left alone.
        /// </summary>
        private void checkBox34_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox34.Checked == true)
            {
                m = 0x2000;
                SetMaskValue(0x2000, daynightmodeeditmask);
                radioButton12.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(0x2000, daynightmodeeditmask);
                radioButton12.Enabled = false;
            }

        }

        private void button6_Click_1(object sender, System.EventArgs e)
        {
            // The radio buttons are unchecked first, then zero is written to the high byte, so
            // no day/night mode bit that an unchecked button writes stays set.
            radioButton7.Checked = false;
            radioButton8.Checked = false;
            radioButton9.Checked = false;
            radioButton10.Checked = false;
            radioButton11.Checked = false;
            radioButton12.Checked = false;
            m = 0;
            SetMaskValue(0xff00, setdaynightmode);
        }

        /// <summary>
        /// Each day/night radio puts one bit in the high byte of setdaynightmode: 0x100 here, then
        /// 0x200, 0x400, 0x800, 0x1000 and 0x2000 for radioButton8 through radioButton12. The
        /// handler does not test Checked, so it also writes its bit when the button is being
        /// unchecked.
        /// </summary>
        private void radioButton7_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x100;
            // Mask 0xFF00 replaces the whole high byte, so the low byte of setdaynightmode is not
            // touched.
            SetMaskValue(0xff00, setdaynightmode);
        }

        private void radioButton8_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x200;
            SetMaskValue(0xff00, setdaynightmode);
        }

        private void radioButton9_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x400;
            SetMaskValue(0xff00, setdaynightmode);
        }

        private void radioButton10_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x800;
            SetMaskValue(0xff00, setdaynightmode);
        }

        private void radioButton11_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x1000;
            SetMaskValue(0xff00, setdaynightmode);
        }

        private void radioButton12_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x2000;
            SetMaskValue(0xff00, setdaynightmode);
        }

        /// <summary>
        /// Presence radios write one-hot values into the low byte of setpresencemode: Comfort 0x01,
        /// Standby 0x02, Off 0x04, Party 0x08, and further down Auto 0x10 and Vacation 0x20. Each
        /// write covers the whole low byte with mask 255, so the value written last is the one that
        /// remains.
        /// </summary>
        private void RbModesPresenceSetComfort_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x01;
            SetMaskValue(255, setpresencemode);
        }

        private void RbModesPresenceSetStandby_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x02;
            SetMaskValue(255, setpresencemode);
        }

        private void RbModesPresenceSetOff_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x04;
            SetMaskValue(255, setpresencemode);
        }

        private void RbModesPresenceSetParty_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x08;
            SetMaskValue(255, setpresencemode);
        }

        /// <summary>
        /// Fan radios write one-hot values into the low byte of setfanmode: Auto 0x01, Off 0x02,
        /// Man1 0x04, Man2 0x08, Man3 0x10. Like the other radios, they write on both check and
        /// uncheck.
        /// </summary>
        private void RbModesFanSetAuto_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x01;
            SetMaskValue(255, setfanmode);
        }

        private void RbModesFanSetOff_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x02;
            SetMaskValue(255, setfanmode);
        }

        private void RbModesFanSetMan1_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x04;
            SetMaskValue(255, setfanmode);
        }

        private void RbModesFanSetMan2_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x08;
            SetMaskValue(255, setfanmode);
        }

        private void RbModesFanSetMan3_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x10;
            SetMaskValue(255, setfanmode);
        }

        private void button7_Click(object sender, System.EventArgs e)
        {
            // Only the low byte is cleared, so the heat/cool bits in the high byte of the same
            // register are kept. The radio buttons are unchecked before the write.
            RbModesFanSetAuto.Checked = false;
            RbModesFanSetOff.Checked = false;
            RbModesFanSetMan1.Checked = false;
            RbModesFanSetMan2.Checked = false;
            RbModesFanSetMan3.Checked = false;
            m = 0;
            SetMaskValue(255, setfanmode);
        }

        private void button15_Click(object sender, System.EventArgs e)
        {
            // Heat/cool modes live in the high byte of setfanmode. Clearing with 0xFF00 leaves the
            // fan bits in the low byte intact. The radio buttons are unchecked before the write.
            RbModesHeatCoolSetOff.Checked = false;
            RbModesHeatCoolSetHeatonly.Checked = false;
            RbModesHeatCoolSetCoolonly.Checked = false;
            RbModesHeatCoolSetFanonly.Checked = false;
            RbModesHeatCoolSetAuto.Checked = false;
            m = 0;
            SetMaskValue(0xff00, setfanmode);
        }

        /// <summary>
        /// Heat/cool radios write 0x100 for Off, 0x200 for Heat only, 0x400 for Cool only, 0x800
        /// for Fan only and 0x1000 for Auto.
        /// </summary>
        private void RbModesHeatCoolSetOff_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x100;
            SetMaskValue(0xff00, setfanmode);
        }

        private void RbModesHeatCoolSetHeatonly_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x200;
            SetMaskValue(0xff00, setfanmode);
        }

        private void RbModesHeatCoolSetCoolonly_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x400;
            SetMaskValue(0xff00, setfanmode);
        }

        private void RbModesHeatCoolSetFanonly_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x800;
            SetMaskValue(0xff00, setfanmode);
        }

        private void RbModesHeatCoolSetAuto_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x1000;
            SetMaskValue(0xff00, setfanmode);
        }

        /// <summary>
        /// Sets or clears only bit 0x2 of settings. The mask equals the bit, so the rest of the
        /// register is untouched.
        /// </summary>
        private void checkBox7_CheckedChanged_1(object sender, System.EventArgs e)
        {
            if (checkBox7.Checked == true)
            {
                m = 0x2;
                SetMaskValue(0x2, settings);

            }
            else
            {
                m = 0;
                SetMaskValue(0x2, settings);

            }
        }

        /// <summary>
        /// Writes the answer delay when an entry is picked from the list, and does nothing while
        /// readsettings is true. The delay is kept in steps of 5 in the high byte of mbtimeout, and
        /// the box is then rewritten with the value that was actually stored.
        /// </summary>
        private void comboBox5_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            if (readsettings == false)
            {
                // Integer division rounds down to a multiple of 5. For 47 the result is 9, shifted
                // to 0x0900 (2304), and the box then shows (2304 * 5) >> 8 = 45. Convert.ToInt64
                // on a string needs a whole number, so text such as 12.5 throws.
                var aux = System.Convert.ToInt64(CbSettingsAnswerDelay.Text) / 5;
                aux = aux << 8;
                m = System.Convert.ToUInt16(aux);
                SetMaskValue(0xff00, mbtimeout);
                CbSettingsAnswerDelay.Text = System.Convert.ToString((aux * 5) >> 8);
            }
        }

        /// <summary>
        /// Applies a typed answer delay when Return is pressed, using the same divide-by-5 encoding
        /// as the selection handler. Any other key does nothing.
        /// </summary>
        private void comboBox5_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            const string message = "Only number (0 -> 180)";
            const string caption = "Only number (0 -> 180)";
            var buttons = System.Windows.Forms.MessageBoxButtons.OK;
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Accepts 0 to 180. Negatives fail because both comparisons are true, and
                    // values over 180 fail because both are false. 180 / 5 = 36 fits the byte as
                    // 0x2400.
                    if (System.Convert.ToDouble(CbSettingsAnswerDelay.Text) <= 180 ^ System.Convert.ToDouble(CbSettingsAnswerDelay.Text) < 0)
                    {
                        // The range test parses as double but this line parses as Int64, so a
                        // fractional entry that passes the test still throws here and takes the
                        // catch path.
                        var aux = System.Convert.ToInt64(CbSettingsAnswerDelay.Text) / 5;
                        aux = aux << 8;
                        m = System.Convert.ToUInt16(aux);
                        SetMaskValue(0xff00, mbtimeout);
                        CbSettingsAnswerDelay.Text = System.Convert.ToString((aux * 5) >> 8);
                    }
                    else
                    {
                        var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        CbSettingsAnswerDelay.Text = valueremote1;
                    }
                }
            }
            catch (System.Exception)
            {
                var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                CbSettingsAnswerDelay.Text = valueremote1;
            }
        }

        /// <summary>
        /// Captures the text when the box gets focus, so the KeyDown and Leave handlers can restore
        /// it after a rejected entry.
        /// </summary>
        private void comboBox5_Enter(object sender, System.EventArgs e)
        {
            valueremote1 = CbSettingsAnswerDelay.Text;
        }

        /// <summary>
        /// Same check and encoding as the Return key path, run when focus leaves the combo box.
        /// </summary>
        private void comboBox5_Leave(object sender, System.EventArgs e)
        {
            const string message = "Only number (0 -> 180)";
            const string caption = "Only number (0 -> 180)";
            var buttons = System.Windows.Forms.MessageBoxButtons.OK;
            try
            {
                if (System.Convert.ToDouble(CbSettingsAnswerDelay.Text) <= 180 ^ System.Convert.ToDouble(CbSettingsAnswerDelay.Text) < 0)
                {
                    var aux = System.Convert.ToInt64(CbSettingsAnswerDelay.Text) / 5;
                    aux = aux << 8;
                    m = System.Convert.ToUInt16(aux);
                    SetMaskValue(0xff00, mbtimeout);
                    CbSettingsAnswerDelay.Text = System.Convert.ToString((aux * 5) >> 8);
                }
                else
                {
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    CbSettingsAnswerDelay.Text = valueremote1;
                }
            }
            catch (System.Exception)
            {
                var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                CbSettingsAnswerDelay.Text = valueremote1;
            }
        }

        /// <summary>
        /// Sets or clears bit 0x10 of presencemodeeditmask, the bit that RbModesPresenceSetAuto
        /// writes into setpresencemode, and enables that radio only while the check box is checked.
        /// </summary>
        private void ChbModesPresenceAuto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChbModesPresenceAuto.Checked == true)
            {
                m = 0x10;
                SetMaskValue(0x10, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(0x10, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern for bit 0x20, which RbModesPresenceSetVacation writes into setpresencemode.
        /// </summary>
        private void ChbModesPresenceVacation_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChbModesPresenceVacation.Checked == true)
            {
                m = 0x20;
                SetMaskValue(0x20, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(0x20, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = false;
            }
        }

        private void RbModesPresenceSetAuto_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x10;
            SetMaskValue(255, setpresencemode);
        }

        private void RbModesPresenceSetVacation_CheckedChanged(object sender, System.EventArgs e)
        {
            m = 0x20;
            SetMaskValue(255, setpresencemode);
        }

        /// <summary>
        /// Same pattern for bit 0x4000 of daynightmodeeditmask, which controls whether
        /// RbModesDayNightVacations is enabled.
        /// </summary>
        private void ChbModesDayNightVacations_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChbModesDayNightVacations.Checked == true)
            {
                m = 0x4000;
                SetMaskValue(0x4000, daynightmodeeditmask);
                RbModesDayNightVacations.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(0x4000, daynightmodeeditmask);
                RbModesDayNightVacations.Enabled = false;
            }
        }

        /// <summary>
        /// Saves the text so the KeyDown or Leave handler can restore it after a rejected entry.
        /// </summary>
        private void TbDelayTime_Enter(object sender, System.EventArgs e)
        {
            valueremote1 = TbDelayTime.Text;
        }

        /// <summary>
        /// On Return, writes the delay time into the high byte of register 21, which is given as a
        /// number rather than a named field.
        /// </summary>
        private void TbDelayTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) // Modbus delay time
        {
            const string message = "Only number (1 -> 255)";
            const string caption = "Only number (1 -> 255)";
            var buttons = System.Windows.Forms.MessageBoxButtons.OK;
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Values above 0 up to 255 pass. For 0 both comparisons are true, so it fails.
                    if (System.Convert.ToDouble(TbDelayTime.Text) <= 255 ^ System.Convert.ToDouble(TbDelayTime.Text) <= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The value is rounded to the nearest whole number and then shifted: 3
                        // gives 0x0300 (768). An entry below 0.5, such as 0.3, passes the test but
                        // rounds to 0.
                        m = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbDelayTime.Text)) << 8);
                        SetMaskValue(0xff00, 21);
                        valueremote1 = TbDelayTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        TbDelayTime.Text = valueremote1;
                    }
                }
            }
            catch (System.Exception)
            {
                var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbDelayTime.Text = valueremote1;
            }
        }

        /// <summary>
        /// Same check and encoding as the Return path, run when focus leaves the box.
        /// </summary>
        private void TbDelayTime_Leave(object sender, System.EventArgs e)
        {
            const string message = "Only number (1 -> 255)";
            const string caption = "Only number (1 -> 255)";
            var buttons = System.Windows.Forms.MessageBoxButtons.OK;
            try
            {
                if (System.Convert.ToDouble(TbDelayTime.Text) <= 255 ^ System.Convert.ToDouble(TbDelayTime.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    m = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbDelayTime.Text)) << 8);
                    SetMaskValue(0xff00, 21);
                    valueremote1 = TbDelayTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    TbDelayTime.Text = valueremote1;
                }
            }
            catch (System.Exception)
            {
                var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbDelayTime.Text = valueremote1;
            }

        }

        /// <summary>
        /// Maps the selected TPG type radio to bits 0x4 and 0x8 of register 22. OnOff clears both,
        /// Presence sets only 0x4, DayNight sets only 0x8, and Analog sets both as 0x0C. The
        /// handler reads the Checked state of every radio in the group rather than looking at the
        /// sender, and does nothing while readtype is true.
        /// </summary>
        private void TPGTypePresenceDay_CheckedChanged(object sender, System.EventArgs e)
        {
            if (readtype == false)
            {
                if (TPGTypeOnOff.Checked == true)
                {
                    // Two single-bit writes, each with its own mask, so the other bits of register
                    // 22 stay as they were.
                    m = 0x0;
                    SetMaskValue(0x0004, 22);
                    m = 0x0;
                    SetMaskValue(0x0008, 22);
                }
                else if (TPGTypePresence.Checked == true)
                {
                    m = 0x0004;
                    SetMaskValue(0x0004, 22);
                    m = 0x0;
                    SetMaskValue(0x0008, 22);
                }
                else if (TPGTypeDayNight.Checked == true)
                {
                    m = 0x0;
                    SetMaskValue(0x0004, 22);
                    m = 0x0008;
                    SetMaskValue(0x0008, 22);
                }
                else if (TPGTypeAnalog.Checked == true)          // Analog
                {
                    // One write covers both bits because the 0x000C mask spans them.
                    m = 0x000C;
                    SetMaskValue(0x000C, 22);
                }
            }
        }

        /// <summary>
        /// On Return, writes the minimum time as hundredths to register 46 with SetValue. 12.5
        /// becomes 1250, and the top value 655 becomes 65500, just inside the unsigned 16-bit
        /// range.
        /// </summary>
        private void TbTPGMinTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            const string message = "Only number (0 -> 655)";
            const string caption = "Only number (0 -> 655)";
            var buttons = System.Windows.Forms.MessageBoxButtons.OK;
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Values above 0 up to 655 pass; 0 fails because both comparisons are true.
                    if (System.Convert.ToDouble(TbTPGMinTime.Text) <= 655 ^ System.Convert.ToDouble(TbTPGMinTime.Text) <= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        SetValue(System.Convert.ToInt64(System.Convert.ToDouble(TbTPGMinTime.Text) * 100), 46);
                        valueremote1 = TbTPGMinTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        TbTPGMinTime.Text = valueremote1;
                    }
                }
            }
            catch (System.Exception)
            {
                var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbTPGMinTime.Text = valueremote1;
            }
        }

        /// <summary>
        /// Same check and write to register 46 as the Return path, run when focus leaves the box.
        /// </summary>
        private void TbTPGMinTime_Leave(object sender, System.EventArgs e)
        {
            const string message = "Only number (0 -> 655)";
            const string caption = "Only number (0 -> 655)";
            var buttons = System.Windows.Forms.MessageBoxButtons.OK;
            try
            {
                if (System.Convert.ToDouble(TbTPGMinTime.Text) <= 655 ^ System.Convert.ToDouble(TbTPGMinTime.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    SetValue(System.Convert.ToInt64(System.Convert.ToDouble(TbTPGMinTime.Text) * 100), 46);
                    valueremote1 = TbTPGMinTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    TbTPGMinTime.Text = valueremote1;
                }
            }
            catch (System.Exception)
            {
                var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbTPGMinTime.Text = valueremote1;
            }
        }

        /// <summary>
        /// Captures the text to restore after a rejected entry.
        /// </summary>
        private void TbTPGMinTime_Enter(object sender, System.EventArgs e)
        {
            valueremote1 = TbTPGMinTime.Text;
        }

        /// <summary>
        /// Same as the minimum time handler, but the hundredths value goes to register 47.
        /// </summary>
        private void TbTPGMaxTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            const string message = "Only number (0 -> 655)";
            const string caption = "Only number (0 -> 655)";
            var buttons = System.Windows.Forms.MessageBoxButtons.OK;
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (System.Convert.ToDouble(TbTPGMaxTime.Text) <= 655 ^ System.Convert.ToDouble(TbTPGMaxTime.Text) <= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        SetValue(System.Convert.ToInt64(System.Convert.ToDouble(TbTPGMaxTime.Text) * 100), 47);
                        valueremote1 = TbTPGMaxTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        TbTPGMaxTime.Text = valueremote1;
                    }
                }
            }
            catch (System.Exception)
            {
                var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbTPGMaxTime.Text = valueremote1;
            }
        }

        /// <summary>
        /// Runs the Return path's check and write to register 47 when focus leaves the box.
        /// </summary>
        private void TbTPGMaxTime_Leave(object sender, System.EventArgs e)
        {
            const string message = "Only number (0 -> 655)";
            const string caption = "Only number (0 -> 655)";
            var buttons = System.Windows.Forms.MessageBoxButtons.OK;
            try
            {
                if (System.Convert.ToDouble(TbTPGMaxTime.Text) <= 655 ^ System.Convert.ToDouble(TbTPGMaxTime.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    SetValue(System.Convert.ToInt64(System.Convert.ToDouble(TbTPGMaxTime.Text) * 100), 47);
                    valueremote1 = TbTPGMinTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    TbTPGMaxTime.Text = valueremote1;
                }
            }
            catch (System.Exception)
            {
                var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbTPGMaxTime.Text = valueremote1;
            }
        }

        private void TbTPGMaxTime_Enter(object sender, System.EventArgs e)
        {
            valueremote1 = TbTPGMaxTime.Text;
        }

        /// <summary>
        /// On Return, writes the time step as hundredths into the high byte of register 59. For
        /// example, 0.5 gives 50 and then 0x3200 (12800). valueremote2 is the text restored on
        /// failure.
        /// </summary>
        private void TbTPGTimeStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            ushort savevalue;
            const string message = "Only number (0 -> 2,55)";
            const string caption = "Only number (0 -> 2,55)";
            var buttons = System.Windows.Forms.MessageBoxButtons.OK;
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Same rule as the Remote 4 step: the value must be above 0 and at most 2.55.
                    if (System.Convert.ToDouble(TbTPGTimeStep.Text) <= 2.55 ^ System.Convert.ToDouble(TbTPGTimeStep.Text) <= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt64 rounds before the shift, so 2.55 still gives 255 and the
                        // top value 0xFF00.
                        savevalue = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbTPGTimeStep.Text) * 100) << 8);
                        m = savevalue;
                        SetMaskValue(0xff00, 59);
                        valueremote2 = TbTPGTimeStep.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        TbTPGTimeStep.Text = valueremote2;
                    }
                }
            }
            catch (System.Exception)
            {
                var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbTPGTimeStep.Text = valueremote2;
            }
        }

        /// <summary>
        /// Same encoding and check as the Return path, run when focus leaves the box.
        /// </summary>
        private void TbTPGTimeStep_Leave(object sender, System.EventArgs e)
        {
            ushort savevalue;
            const string message = "Only number (0 -> 2,55)";
            const string caption = "Only number (0 -> 2,55)";
            var buttons = System.Windows.Forms.MessageBoxButtons.OK;
            try
            {
                if (System.Convert.ToDouble(TbTPGTimeStep.Text) <= 2.55 ^ System.Convert.ToDouble(TbTPGTimeStep.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    savevalue = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbTPGTimeStep.Text) * 100) << 8);
                    m = savevalue;
                    SetMaskValue(0xff00, 59);
                    valueremote2 = TbTPGTimeStep.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    TbTPGTimeStep.Text = valueremote2;
                }
            }
            catch (System.Exception)
            {
                var result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                TbTPGTimeStep.Text = valueremote2;
            }
        }
    }
}
