using System;
using System.Windows.Forms;
namespace Caldelio
{
    public partial class FormUC220
    {
        /// <summary>
        /// Handles focus loss (Leave) event, validates and applies min DND temperature input to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox72_Leave(object sender, EventArgs e)
        {
            long u;
            string str1, str2;
            MessageBoxButtons buttons;
            DialogResult dialogresult;
            try
            {
                if ((Convert.ToDouble(TbMinUserSettingsTemp.Text) > 199.99) || (Convert.ToDouble(TbMinUserSettingsTemp.Text) <= -200))
                {
                    str1 = "Only number (-199,99 -> +199,99)";
                    str2 = "Only number (-199,99 -> +199,99)";
                    buttons = MessageBoxButtons.OK;
                    dialogresult = MessageBox.Show(str1, str2, buttons);
                    TbMinUserSettingsTemp.Text = valuemindndtemp;
                }
                else
                {
                    // Holding the form's lock makes the conversion, the write and the update of
                    // the saved text one step for any other code that also locks on this form
                    // instance.
                    lock (this)
                    {
                        // The temperature is sent as signed hundredths: 21.5 becomes 2150 and -5.25
                        // becomes -525. Digits past the second decimal are rounded by Convert.ToInt64
                        // (to nearest, ties to even), not truncated.
                        u = Convert.ToInt64(Convert.ToDouble(TbMinUserSettingsTemp.Text) * 100);
                        SetValue(u, 34);
                        // The accepted text becomes the new fallback, so a later invalid entry reverts
                        // to this value rather than to the one present when focus arrived.
                        valuemindndtemp = TbMinUserSettingsTemp.Text;
                    }
                }
            }
            catch (Exception)
            {
                str1 = "Only number (-199,99 -> +199,99)";
                str2 = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                dialogresult = MessageBox.Show(str1, str2, buttons);
                TbMinUserSettingsTemp.Text = valuemindndtemp;
            }
        }

        /// <summary>
        /// Handles focus enter (Enter) event, stores current min DND temperature value
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox72_Enter(object sender, EventArgs e)
        {
            // Remembers the text when focus arrives, so Leave can restore it if the new entry is
            // rejected.
            valuemindndtemp = TbMinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Handles key down event in max DND temperature textbox, processes Return key to write value
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox71_KeyDown(object sender, KeyEventArgs e)
        {
            long u;
            string str1, str2;
            MessageBoxButtons buttons;
            DialogResult dialogresult;
            try
            {
                // Only the Return key triggers a write, and other keys pass through untouched.
                // Leave repeats the same check and write when focus moves on, so a value confirmed
                // with Return is sent again.
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(TbMaxUserSettingsTemp.Text) > 199.99) || (Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= -200))
                    {
                        str1 = "Only number (-199,99 -> +199,99)";
                        str2 = "Only number (-199,99 -> +199,99)";
                        buttons = MessageBoxButtons.OK;
                        dialogresult = MessageBox.Show(str1, str2, buttons);
                        TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
                    }
                    else
                    {
                        lock (this)
                        {
                            u = Convert.ToInt64(Convert.ToDouble(TbMaxUserSettingsTemp.Text) * 100);
                            // The maximum goes to register 35 in the same signed-hundredths form as
                            // the minimum in register 34.
                            SetValue(u, 35);
                            valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
                        }
                    }
                }
            }
            catch (Exception)
            {
                str1 = "Only number (-199,99 -> +199,99)";
                str2 = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                dialogresult = MessageBox.Show(str1, str2, buttons);
                TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
            }

        }

        /// <summary>
        /// Handles focus loss (Leave) event, validates and applies max DND temperature input to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox71_Leave(object sender, EventArgs e)
        {
            long u;
            string str1, str2;
            MessageBoxButtons buttons;
            DialogResult dialogresult;
            try
            {
                // Same check and write as the Return path. It runs on every focus loss, even when
                // the text was not edited, so leaving the box resends the current value.
                if ((Convert.ToDouble(TbMaxUserSettingsTemp.Text) > 199.99) || (Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= -200))
                {
                    str1 = "Only number (-199,99 -> +199,99)";
                    str2 = "Only number (-199,99 -> +199,99)";
                    buttons = MessageBoxButtons.OK;
                    dialogresult = MessageBox.Show(str1, str2, buttons);
                    TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
                }
                else
                {
                    lock (this)
                    {
                        u = Convert.ToInt64(Convert.ToDouble(TbMaxUserSettingsTemp.Text) * 100);
                        SetValue(u, 35);
                        valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
                    }
                }
            }
            catch (Exception)
            {
                str1 = "Only number (-199,99 -> +199,99)";
                str2 = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                dialogresult = MessageBox.Show(str1, str2, buttons);
                TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
            }
        }

        /// <summary>
        /// Handles focus enter (Enter) event, stores current max DND temperature value
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox71_Enter(object sender, EventArgs e)
        {
            // Saved so an invalid entry on Return or Leave can be reverted.
            valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Handles key down event in temperature sensor correction textbox, processes Return key to write value
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox37_KeyDown(object sender, KeyEventArgs e)
        {
            long u;
            string str1, str2;
            MessageBoxButtons buttons;
            DialogResult dialogresult;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(TbTempSensCorr.Text) > 199.99) || (Convert.ToDouble(TbTempSensCorr.Text) <= -200))
                    {
                        str1 = "Only number (-199,99 -> +199,99)";
                        str2 = "Temp sensor corr.";
                        buttons = MessageBoxButtons.OK;
                        dialogresult = MessageBox.Show(str1, str2, buttons);
                        TbTempSensCorr.Text = valuetempsensorcorr;
                    }
                    else
                    {
                        lock (this)
                        {
                            u = Convert.ToInt64(Convert.ToDouble(TbTempSensCorr.Text) * 100);
                            // The sensor correction uses register 36 with the same scaling and range
                            // as the temperature limits: -1.5 becomes -150.
                            SetValue(u, 36);
                            valuetempsensorcorr = TbTempSensCorr.Text;
                        }
                    }
                }
            }
            catch (Exception)
            {
                str1 = "Only number (-199,99 -> +199,99)";
                str2 = "Temp sensor corr.";
                buttons = MessageBoxButtons.OK;
                dialogresult = MessageBox.Show(str1, str2, buttons);
                TbTempSensCorr.Text = valuetempsensorcorr;
            }

        }

        /// <summary>
        /// Handles focus loss (Leave) event, validates and applies temperature sensor correction input to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox37_Leave(object sender, EventArgs e)
        {
            long u;
            string str1, str2;
            MessageBoxButtons buttons;
            DialogResult dialogresult;
            try
            {
                if ((Convert.ToDouble(TbTempSensCorr.Text) > 199.99) || (Convert.ToDouble(TbTempSensCorr.Text) <= -200))
                {
                    str1 = "Only number (-199,99 -> +199,99)";
                    str2 = "Temp sensor corr.";
                    buttons = MessageBoxButtons.OK;
                    dialogresult = MessageBox.Show(str1, str2, buttons);
                    TbTempSensCorr.Text = valuetempsensorcorr;
                }
                else
                {
                    lock (this)
                    {
                        u = Convert.ToInt64(Convert.ToDouble(TbTempSensCorr.Text) * 100);
                        SetValue(u, 36);
                        valuetempsensorcorr = TbTempSensCorr.Text;
                    }
                }
            }
            catch (Exception)
            {
                str1 = "Only number (-199,99 -> +199,99)";
                str2 = "Temp sensor corr.";
                buttons = MessageBoxButtons.OK;
                dialogresult = MessageBox.Show(str1, str2, buttons);
                TbTempSensCorr.Text = valuetempsensorcorr;
            }
        }

        /// <summary>
        /// Handles focus enter (Enter) event, stores current temperature sensor correction value
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox37_Enter(object sender, EventArgs e)
        {
            // Saved so an invalid correction can be reverted.
            valuetempsensorcorr = TbTempSensCorr.Text;
        }

        /// <summary>
        /// Handles key down event in temperature step textbox, processes Return key to write value
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox39_KeyDown(object sender, KeyEventArgs e)
        {

            ushort u;
            string str1, str2;
            MessageBoxButtons buttons;
            DialogResult dialogresult;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The step is accepted from 0 to 2.55 inclusive, which scales to 0..255
                    // hundredths; 0.5 becomes 50.
                    if ((Convert.ToDouble(TbTempStep.Text) <= 2.55) & (Convert.ToDouble(TbTempStep.Text) >= 0))
                    {
                        lock (this)
                        {
                            // The range check keeps the product within 0..255, so the cast to ushort
                            // keeps the full value. 2.55 * 100 evaluates slightly under 255 in binary
                            // floating point, and the rounding in Convert.ToInt64 still gives 255.
                            u = (ushort)(Convert.ToInt64(Convert.ToDouble(TbTempStep.Text) * 100));
                            // The 0xff mask changes only the low byte of register 38.
                            SetMaskValue(0xff, u, 38);
                            valuesteptemp = TbTempStep.Text;
                        }
                    }
                    else
                    {
                        str1 = "Only number (0 -> 2,55)";
                        str2 = "Temperature step";
                        buttons = MessageBoxButtons.OK;
                        dialogresult = MessageBox.Show(str1, str2, buttons);
                        TbTempStep.Text = valuesteptemp;
                    }
                }
            }
            catch (Exception)
            {
                str1 = "Only number (0 -> 2,55)";
                str2 = "Temperature step";
                buttons = MessageBoxButtons.OK;
                dialogresult = MessageBox.Show(str1, str2, buttons);
                TbTempStep.Text = valuesteptemp;
            }


        }

        /// <summary>
        /// Handles focus loss (Leave) event, validates and applies temperature step input to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox39_Leave(object sender, EventArgs e)
        {
            ushort u;
            string str1, str2;
            MessageBoxButtons buttons;
            DialogResult dialogresult;
            try
            {
                // Same range and scaling as the Return path, applied again on every focus loss.
                if ((Convert.ToDouble(TbTempStep.Text) <= 2.55) & (Convert.ToDouble(TbTempStep.Text) >= 0))
                {
                    lock (this)
                    {
                        u = (ushort)(Convert.ToInt64(Convert.ToDouble(TbTempStep.Text) * 100));
                        SetMaskValue(0xff, u, 38);
                        valuesteptemp = TbTempStep.Text;
                    }
                }
                else
                {
                    str1 = "Only number (0 -> 2,55)";
                    str2 = "Temperature step";
                    buttons = MessageBoxButtons.OK;
                    dialogresult = MessageBox.Show(str1, str2, buttons);
                    TbTempStep.Text = valuesteptemp;
                }
            }
            catch (Exception)
            {
                str1 = "Only number (0 -> 2,55)";
                str2 = "Temperature step";
                buttons = MessageBoxButtons.OK;
                dialogresult = MessageBox.Show(str1, str2, buttons);
                TbTempStep.Text = valuesteptemp;
            }
        }

        /// <summary>
        /// Handles focus enter (Enter) event, stores current temperature step value
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox39_Enter(object sender, EventArgs e)
        {
            // Saved so an invalid step can be reverted.
            valuesteptemp = TbTempStep.Text;
        }

        /// <summary>
        /// Handles checkbox CheckedChanged event, toggles manual heating output mode
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void checkBox20_CheckedChanged(object sender, EventArgs e)
        {

            // Nothing happens unless outputsplay is 1. With any other value, checking the box
            // neither writes to the device nor overwrites the output text.
            if (outputsplay == 1)
            {

                if (checkBox20.Checked)
                {
                    // Setting bit 0x02 of register 9 switches manual heating on before its level
                    // is forced to 100. Unchecking only clears this bit and leaves the level
                    // stored in register 10 unchanged.
                    SetMaskValue(0x02, 0x02, 9);
                    textBox38.Text = "100";
                    lock (this)
                    {
                        ushort u = (ushort)(Convert.ToInt64(Convert.ToDouble(textBox38.Text)));
                        // Writes 100 into the low byte of register 10 only, leaving the cooling value
                        // in the high byte as it was.
                        SetMaskValue(0xff, u, 10);
                        valuemanualheatout = textBox38.Text;
                    }
                }
                else
                {
                    SetMaskValue(0x02, 0x00, 9);
                }
            }
        }

        /// <summary>
        /// Handles checkbox CheckedChanged event, toggles manual cooling output mode
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void checkBox21_CheckedChanged(object sender, EventArgs e)
        {
            // Guarded by outputsplay like the heating box. With any other value, the device and
            // the text box are left as they are.
            if (outputsplay == 1)
            {
                if (ChbManualovercool.Checked)
                {
                    // Bit 0x04 of register 9 switches manual cooling on, and the level is then
                    // forced to 100. Unchecking only clears the bit.
                    SetMaskValue(0x04, 0x04, 9);
                    TbManualovercool.Text = "100";
                    lock (this)
                    {
                        // Same packing as the cooling text box: the forced 100 becomes 25600 in the
                        // high byte of register 10, and the heating byte below it is kept by the
                        // 0xff00 mask.
                        ushort u = (ushort)(Convert.ToInt64(Convert.ToDouble(TbManualovercool.Text)) * 256);
                        SetMaskValue(0xff00, u, 10);
                        valuemanualcoolout = TbManualovercool.Text;
                    }
                }
                else
                {
                    SetMaskValue(0x04, 0x00, 9);
                }
            }
        }

        /// <summary>
        /// Handles key down event in manual heating output textbox, processes Return key to write value
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox38_KeyDown(object sender, KeyEventArgs e)
        {
            ushort u;
            string str1, str2;
            MessageBoxButtons buttons;
            DialogResult dialogresult;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The exclusive-or is true only when the value is above -0.1 and at most 100.
                    // For 150 it is false ^ false, and for -5 it is true ^ true, so both are
                    // rejected. 0, 42.6 and 100 pass.
                    if ((Convert.ToDouble(textBox38.Text) <= 100) ^ (Convert.ToDouble(textBox38.Text) <= -0.1))
                    {
                        lock (this)
                        {
                            // The value is rounded to a whole percent by Convert.ToInt64, so 42.6 is
                            // written as 43. Only the low byte of register 10 changes, through the
                            // 0xff mask.
                            u = (ushort)(Convert.ToInt64(Convert.ToDouble(textBox38.Text)));
                            SetMaskValue(0xff, u, 10);
                            valuemanualheatout = textBox38.Text;
                        }
                    }
                    else
                    {
                        str1 = "Only number (0 -> 100)";
                        str2 = "Only number (0 -> 100)";
                        buttons = MessageBoxButtons.OK;
                        dialogresult = MessageBox.Show(str1, str2, buttons);
                        textBox38.Text = valuemanualheatout;
                    }
                }
            }
            catch (Exception)
            {
                str1 = "Only number (0 -> 100)";
                str2 = "Only number (0 -> 100)";
                buttons = MessageBoxButtons.OK;
                dialogresult = MessageBox.Show(str1, str2, buttons);
                textBox38.Text = valuemanualheatout;
            }
        }

        /// <summary>
        /// Handles focus loss (Leave) event, validates and applies manual heating output input to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox38_Leave(object sender, EventArgs e)
        {
            ushort u;
            string str1, str2;
            MessageBoxButtons buttons;
            DialogResult dialogresult;
            try
            {
                // Same window as the Return path: above -0.1 up to 100.
                if ((Convert.ToDouble(textBox38.Text) <= 100) ^ (Convert.ToDouble(textBox38.Text) <= -0.1))
                {
                    lock (this)
                    {
                        u = (ushort)(Convert.ToInt64(Convert.ToDouble(textBox38.Text)));
                        SetMaskValue(0xff, u, 10);
                        valuemanualheatout = textBox38.Text;
                    }
                }
                else
                {
                    str1 = "Only number (0 -> 100)";
                    str2 = "Only number (0 -> 100)";
                    buttons = MessageBoxButtons.OK;
                    dialogresult = MessageBox.Show(str1, str2, buttons);
                    textBox38.Text = valuemanualheatout;
                }
            }
            catch (Exception)
            {
                str1 = "Only number (0 -> 100)";
                str2 = "Only number (0 -> 100)";
                buttons = MessageBoxButtons.OK;
                dialogresult = MessageBox.Show(str1, str2, buttons);
                textBox38.Text = valuemanualheatout;
            }
        }

        /// <summary>
        /// Handles focus enter (Enter) event, stores current manual heating output value
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox38_Enter(object sender, EventArgs e)
        {
            // Saved so an invalid heating output can be reverted.
            valuemanualheatout = textBox38.Text;
        }
        /// <summary>
        /// Handles key down event in manual cooling output textbox, processes Return key to write value
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox40_KeyDown(object sender, KeyEventArgs e)
        {
            ushort u;
            string str1, str2;
            MessageBoxButtons buttons;
            DialogResult dialogresult;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -0.1 up to 100. Anything else, or text that is not a
                    // number, restores the saved text.
                    if ((Convert.ToDouble(TbManualovercool.Text) <= 100) ^ (Convert.ToDouble(TbManualovercool.Text) <= -0.1))
                    {
                        lock (this)
                        {
                            // The cooling percentage goes into the high byte of register 10, whose low
                            // byte holds the manual heating value. 100 becomes 100 * 256 = 25600
                            // (0x6400), and the 0xff00 mask leaves the heating byte untouched.
                            u = (ushort)((Convert.ToInt64(Convert.ToDouble(TbManualovercool.Text))) * 256);
                            SetMaskValue(0xff00, u, 10);
                            valuemanualcoolout = TbManualovercool.Text;
                        }
                    }
                    else
                    {
                        str1 = "Only number (0 -> 100)";
                        str2 = "Only number (0 -> 100)";
                        buttons = MessageBoxButtons.OK;
                        dialogresult = MessageBox.Show(str1, str2, buttons);
                        TbManualovercool.Text = valuemanualcoolout;
                    }
                }
            }

            catch (Exception)
            {
                str1 = "Only number (0 -> 100)";
                str2 = "Only number (0 -> 100)";
                buttons = MessageBoxButtons.OK;
                dialogresult = MessageBox.Show(str1, str2, buttons);
                TbManualovercool.Text = valuemanualcoolout;
            }

        }

        /// <summary>
        /// Handles focus loss (Leave) event, validates and applies manual cooling output input to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox40_Leave(object sender, EventArgs e)
        {
            ushort u;
            string str1, str2;
            MessageBoxButtons buttons;
            DialogResult dialogresult;
            try
            {
                // Same window as the Return path: above -0.1 up to 100, written to the high byte.
                if ((Convert.ToDouble(TbManualovercool.Text) <= 100) ^ (Convert.ToDouble(TbManualovercool.Text) <= -0.1))
                {
                    lock (this)
                    {
                        u = (ushort)(Convert.ToInt64(Convert.ToDouble(TbManualovercool.Text)) * 256);
                        SetMaskValue(0xff00, u, 10);
                        valuemanualcoolout = TbManualovercool.Text;
                    }
                }
                else
                {
                    str1 = "Only number (0 -> 100)";
                    str2 = "Only number (0 -> 100)";
                    buttons = MessageBoxButtons.OK;
                    dialogresult = MessageBox.Show(str1, str2, buttons);
                    TbManualovercool.Text = valuemanualcoolout;
                }
            }
            catch (Exception)
            {
                str1 = "Only number (0 -> 100)";
                str2 = "Only number (0 -> 100)";
                buttons = MessageBoxButtons.OK;
                dialogresult = MessageBox.Show(str1, str2, buttons);
                TbManualovercool.Text = valuemanualcoolout;
            }
        }

        /// <summary>
        /// Handles focus enter (Enter) event, stores current manual cooling output value
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox40_Enter(object sender, EventArgs e)
        {
            // Saved so an invalid cooling output can be reverted.
            valuemanualcoolout = TbManualovercool.Text;
        }

        /// <summary>
        /// Handles input mode change, sets regulation enable input mode and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is written unless playinputs is 1. The choice is matched by its displayed
            // text, so any other text leaves register 25 unchanged.
            if (playinputs == 1)
            {
                if (comboBox6.Text == "Regulation enable")
                {
                    // "Regulation enable" sets bit 0x100 of register 25, and "Regulation disable"
                    // clears it. The other bits are kept by the mask.
                    SetMaskValue(0x100, 0x100, 25);
                }
                if (comboBox6.Text == "Regulation disable")
                {
                    SetMaskValue(0x100, 0x00, 25);
                }
            }
        }

        /// <summary>
        /// Handles input mode change, sets input contact type (normally open / normally close) and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void comboBox8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playinputs == 1)
            {
                // "Normally close" clears bit 0x400 of register 25, and "Normally open" sets it.
                // Unmatched text writes nothing.
                if (comboBox8.Text == "Normally close")
                {
                    SetMaskValue(0x400, 0x00, 25);
                }
                if (comboBox8.Text == "Normally open")
                {
                    SetMaskValue(0x400, 0x400, 25);
                }
            }
        }

        /// <summary>
        /// Handles state change of radiobutton, sets following of room temperature setpoint or manual entering and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            // The branch depends only on RbPmHotel.Checked, not on sender, so the result is the
            // same whichever radio button raised the event.
            if (playregulatorset == 1)
            {
                if (RbPmHotel.Checked)
                {
                    // RbPmHotel clears bit 0x01 of register 25 and enables only groupBox9. The
                    // other choice sets the bit and enables only groupBox10, so one of the two
                    // groups is always disabled afterwards. The group boxes change only while
                    // playregulatorset is 1.
                    SetMaskValue(0x01, 0x00, 25);
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(0x01, 0x01, 25);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Handles state change of radiobutton, sets operating mode of temperature controller to absolute and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                // Absolute sets bit 0x02 of register 25, and any other choice clears it. Bit 0x01,
                // used by the setpoint choice, is not touched.
                if (RbTcAbsolute.Checked)
                {
                    SetMaskValue(0x02, 0x02, 25);
                }
                else
                {
                    SetMaskValue(0x02, 0x00, 25);
                }
            }
        }

        /// <summary>
        /// Handles state change of checkbox, sets allowed operating mode Automatic and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            // Register 44 holds one allowed-mode bit per checkbox, from 0x01 up to 0x400. Each
            // handler masks only its own bit, so toggling one mode leaves the others as they are.
            // Nothing is written unless playallowedopmodes is 1.
            if (playallowedopmodes == 1)
            {
                if (checkBox5.Checked)
                {
                    SetMaskValue(0x01, 0x01, 44);
                }
                else
                {
                    SetMaskValue(0x01, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Handles state change of checkbox, sets allowed operating mode Off and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (checkBox6.Checked)
                {
                    SetMaskValue(0x02, 0x02, 44);
                }
                else
                {
                    SetMaskValue(0x02, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Handles state change of checkbox, sets allowed operating mode Preheat and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (checkBox7.Checked)
                {
                    SetMaskValue(0x04, 0x04, 44);
                }
                else
                {
                    SetMaskValue(0x04, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Handles state change of checkbox, sets allowed operating mode ComfortHeating and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void checkBox8_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (checkBox8.Checked)
                {
                    SetMaskValue(0x08, 0x08, 44);
                }
                else
                {
                    SetMaskValue(0x08, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Handles state change of checkbox, sets allowed operating mode StandByHeating and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (checkBox9.Checked)
                {
                    SetMaskValue(0x10, 0x10, 44);
                }
                else
                {
                    SetMaskValue(0x10, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Handles state change of checkbox, sets allowed operating mode Economy and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void checkBox10_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (checkBox10.Checked)
                {
                    SetMaskValue(0x20, 0x20, 44);
                }
                else
                {
                    SetMaskValue(0x20, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Handles state change of checkbox, sets allowed operating mode StandByCooling and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void checkBox11_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (checkBox11.Checked)
                {
                    SetMaskValue(0x40, 0x40, 44);
                }
                else
                {
                    SetMaskValue(0x40, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Handles state change of checkbox, sets allowed operating mode ComfortCooling and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void checkBox12_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (checkBox12.Checked)
                {
                    SetMaskValue(0x80, 0x80, 44);
                }
                else
                {
                    SetMaskValue(0x80, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Handles state change of checkbox, sets allowed operating mode Frost and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void checkBox13_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (checkBox13.Checked)
                {
                    SetMaskValue(0x100, 0x100, 44);
                }
                else
                {
                    SetMaskValue(0x100, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Handles state change of checkbox, sets allowed operating mode flag 0x200 and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x200 of register 44 follows this box, the same way as the named modes.
            if (playallowedopmodes == 1)
            {
                if (checkBox1.Checked)
                {
                    SetMaskValue(0x200, 0x200, 44);
                }
                else
                {
                    SetMaskValue(0x200, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Handles state change of checkbox, sets allowed operating mode flag 0x400 and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x400 of register 44 follows this box, the same way as the named modes.
            if (playallowedopmodes == 1)
            {
                if (checkBox2.Checked)
                {
                    SetMaskValue(0x400, 0x400, 44);
                }
                else
                {
                    SetMaskValue(0x400, 0x00, 44);
                }
            }
        }

        /// <summary>
        /// Handles state change of checkbox, sets allowed state sync temperature algorithm and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void checkBox32_CheckedChanged(object sender, EventArgs e)
        {
            // Register 40 bits 0x01, 0x02 and 0x04 belong to ChbSmTemp, ChbSmOutTemp and
            // ChbSmTime, and each handler changes only its own bit. Nothing is written unless
            // playregulatorset is 1.
            if (playregulatorset == 1)
            {
                if (ChbSmTemp.Checked)
                {
                    SetMaskValue(0x01, 0x01, 40);
                }
                else
                {
                    SetMaskValue(0x01, 0x00, 40);
                }
            }
        }

        /// <summary>
        /// Handles state change of checkbox, sets allowed output sync temperature algorithm and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void checkBox33_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (ChbSmOutTemp.Checked)
                {
                    SetMaskValue(0x02, 0x02, 40);
                }
                else
                {
                    SetMaskValue(0x02, 0x00, 40);
                }
            }
        }

        /// <summary>
        /// Handles state change of checkbox, sets allowed time sync temperature algorithm and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void checkBox34_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (ChbSmTime.Checked)
                {
                    SetMaskValue(0x04, 0x04, 40);
                }
                else
                {
                    SetMaskValue(0x04, 0x00, 40);
                }
            }
        }

        /// <summary>
        /// Handles quick edit mode select change, sets selected mode and writes to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void comboBox10_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The low byte of register 42 holds the quick edit mode: "None" is 0, "Presence" is 1
            // and "Fan mode" is 2. Any other text writes nothing.
            if (playregulatorset == 1)
            {
                if (CbQuickEditMode.Text == "None")
                {
                    SetMaskValue(0xff, 0x00, 42);
                }
                if (CbQuickEditMode.Text == "Presence")
                {
                    SetMaskValue(0xff, 0x01, 42);
                }
                if (CbQuickEditMode.Text == "Fan mode")
                {
                    SetMaskValue(0xff, 0x02, 42);
                }
            }
        }

        /// <summary>
        /// Handles key down event in show time textbox, processes Return key to write value
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox55_KeyDown(object sender, KeyEventArgs e)
        {
            ushort u;
            string str1, str2;
            MessageBoxButtons buttons;
            DialogResult dialogresult;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepted from 0 to 25.5 inclusive, then multiplied by ten before the masked
                    // write to the low byte of register 41; 12 becomes 120.
                    if ((Convert.ToDouble(TbShowTime.Text) <= 25.5) & (Convert.ToDouble(TbShowTime.Text) >= 0))
                    {
                        lock (this)
                        {
                            u = (ushort)(Convert.ToInt64(Convert.ToDouble(TbShowTime.Text) * 10));
                            SetMaskValue(0xff, u, 41);
                            valueshowtime = TbShowTime.Text;
                        }
                    }
                    else
                    {
                        str1 = "Only number (0 -> 25,5)";
                        str2 = "Show time";
                        buttons = MessageBoxButtons.OK;
                        dialogresult = MessageBox.Show(str1, str2, buttons);
                        TbShowTime.Text = valueshowtime;
                    }
                }
            }
            catch (Exception)
            {
                str1 = "Only number (0 -> 25,5)";
                str2 = "Show time";
                buttons = MessageBoxButtons.OK;
                dialogresult = MessageBox.Show(str1, str2, buttons);
                TbShowTime.Text = valueshowtime;
            }
        }

        /// <summary>
        /// Handles focus loss (Leave) event, validates and applies show time input to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox55_Leave(object sender, EventArgs e)
        {
            ushort u;
            string str1, str2;
            MessageBoxButtons buttons;
            DialogResult dialogresult;
            try
            {
                // Same check and scaling as the Return path, repeated on every focus loss.
                if ((Convert.ToDouble(TbShowTime.Text) <= 25.5) & (Convert.ToDouble(TbShowTime.Text) >= 0))
                {
                    lock (this)
                    {
                        u = (ushort)(Convert.ToInt64(Convert.ToDouble(TbShowTime.Text) * 10));
                        SetMaskValue(0xff, u, 41);
                        valueshowtime = TbShowTime.Text;
                    }
                }
                else
                {
                    str1 = "Only number (0 -> 25,5)";
                    str2 = "Show time";
                    buttons = MessageBoxButtons.OK;
                    dialogresult = MessageBox.Show(str1, str2, buttons);
                    TbShowTime.Text = valueshowtime;
                }
            }
            catch (Exception)
            {
                str1 = "Only number (0 -> 25,5)";
                str2 = "Show time";
                buttons = MessageBoxButtons.OK;
                dialogresult = MessageBox.Show(str1, str2, buttons);
                TbShowTime.Text = valueshowtime;
            }
        }

        /// <summary>
        /// Handles key down event in return time textbox, processes Return key to write value
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox35_KeyDown(object sender, KeyEventArgs e)
        {
            ushort u;
            string str1, str2;
            MessageBoxButtons buttons;
            DialogResult dialogresult;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The exclusive-or accepts values above 0 up to 255. For 0 it is true ^ true,
                    // and for 300 it is false ^ false, so both are refused. An entry of exactly
                    // zero never reaches the write.
                    if ((Convert.ToDouble(TbEditReturnTime.Text) <= 255) ^ (Convert.ToDouble(TbEditReturnTime.Text) <= 0))
                    {
                        lock (this)
                        {
                            // The whole number is placed in the high byte of register 41, and the
                            // 0xff00 mask keeps the low byte used by the show time. 30 becomes 7680
                            // (0x1E00), and 255 becomes 65280, which still fits a ushort.
                            u = (ushort)((Convert.ToInt64(Convert.ToDouble(TbEditReturnTime.Text))) * 256);
                            SetMaskValue(0xff00, u, 41);
                            valueeditreturntime = TbEditReturnTime.Text;
                        }
                    }
                    else
                    {
                        str1 = "Only number (0 -> 255)";
                        str2 = "Edit return time";
                        buttons = MessageBoxButtons.OK;
                        dialogresult = MessageBox.Show(str1, str2, buttons);
                        TbEditReturnTime.Text = valueeditreturntime;
                    }
                }
            }
            catch (Exception)
            {
                str1 = "Only number (0 -> 255)";
                str2 = "Edit return time";
                buttons = MessageBoxButtons.OK;
                dialogresult = MessageBox.Show(str1, str2, buttons);
                TbEditReturnTime.Text = valueeditreturntime;
            }

        }

        /// <summary>
        /// Handles focus loss (Leave) event, validates and applies return time input to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox35_Leave(object sender, EventArgs e)
        {
            ushort u;
            string str1, str2;
            MessageBoxButtons buttons;
            DialogResult dialogresult;
            try
            {
                // Same window as the Return path: above 0 through 255, written to the high byte of
                // register 41.
                if ((Convert.ToDouble(TbEditReturnTime.Text) <= 255) ^ (Convert.ToDouble(TbEditReturnTime.Text) <= 0))
                {
                    lock (this)
                    {
                        u = (ushort)((Convert.ToInt64(Convert.ToDouble(TbEditReturnTime.Text))) * 256);
                        SetMaskValue(0xff00, u, 41);
                        valueeditreturntime = TbEditReturnTime.Text;
                    }
                }
                else
                {
                    str1 = "Only number (0 -> 255)";
                    str2 = "Edit return time";
                    buttons = MessageBoxButtons.OK;
                    dialogresult = MessageBox.Show(str1, str2, buttons);
                    TbEditReturnTime.Text = valueeditreturntime;
                }
            }
            catch (Exception)
            {
                str1 = "Only number (0 -> 255)";
                str2 = "Edit return time";
                buttons = MessageBoxButtons.OK;
                dialogresult = MessageBox.Show(str1, str2, buttons);
                TbEditReturnTime.Text = valueeditreturntime;
            }
        }

        /// <summary>
        /// Handles key down event in long push time textbox, processes Return key to write value
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox54_KeyDown(object sender, KeyEventArgs e)
        {
            ushort u;
            string str1, str2;
            MessageBoxButtons buttons;
            DialogResult dialogresult;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepted from 0 to 25.5 inclusive and stored in tenths: 1.5 becomes 15 and
                    // 25.5 becomes 255, so the value stays within the low byte of register 43.
                    if ((Convert.ToDouble(TbLongPushTime.Text) <= 25.5) & (Convert.ToDouble(TbLongPushTime.Text) >= 0))
                    {
                        lock (this)
                        {
                            u = (ushort)(Convert.ToInt64(Convert.ToDouble(TbLongPushTime.Text) * 10));
                            SetMaskValue(0xff, u, 43);
                            valuelongpushtime = TbLongPushTime.Text;
                        }
                    }
                    else
                    {
                        str1 = "Only number (0 -> 25,5)";
                        str2 = "Long push time";
                        buttons = MessageBoxButtons.OK;
                        dialogresult = MessageBox.Show(str1, str2, buttons);
                        TbLongPushTime.Text = valuelongpushtime;
                    }
                }
            }
            catch (Exception)
            {
                str1 = "Only number (0 -> 25,5)";
                str2 = "Long push time";
                buttons = MessageBoxButtons.OK;
                dialogresult = MessageBox.Show(str1, str2, buttons);
                TbLongPushTime.Text = valuelongpushtime;
            }
        }
        /// <summary>
        /// Handles focus loss (Leave) event, validates and applies long push time input to device
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void textBox54_Leave(object sender, EventArgs e)
        {
            ushort u;
            string str1, str2;
            MessageBoxButtons buttons;
            DialogResult dialogresult;
            try
            {
                // Same range and tenths scaling as the Return path, applied again on every focus
                // loss.
                if ((Convert.ToDouble(TbLongPushTime.Text) <= 25.5) & (Convert.ToDouble(TbLongPushTime.Text) >= 0))
                {
                    lock (this)
                    {
                        u = (ushort)(Convert.ToInt64(Convert.ToDouble(TbLongPushTime.Text) * 10));
                        SetMaskValue(0xff, u, 43);
                        valuelongpushtime = TbLongPushTime.Text;
                    }
                }
                else
                {
                    str1 = "Only number (0 -> 25,5)";
                    str2 = "Long push time";
                    buttons = MessageBoxButtons.OK;
                    dialogresult = MessageBox.Show(str1, str2, buttons);
                    TbLongPushTime.Text = valuelongpushtime;
                }
            }
            catch (Exception)
            {
                str1 = "Only number (0 -> 25,5)";
                str2 = "Long push time";
                buttons = MessageBoxButtons.OK;
                dialogresult = MessageBox.Show(str1, str2, buttons);
                TbLongPushTime.Text = valuelongpushtime;
            }
        }
    }
}
