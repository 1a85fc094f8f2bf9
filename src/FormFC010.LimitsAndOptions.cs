/*
 * Validates user edits on the form's text boxes, check boxes, radio buttons and combo boxes and
 * writes them as numbers through SetValue or SetMaskValue, each call tagged with a fixed index.
 * Each numeric text box follows one cycle: Enter caches its text as the last accepted value, then
 * KeyDown (Enter key only) and Leave parse, range-check, scale and write the number, and then
 * either refresh that cache or show a message box and put the cached text back. The check box,
 * radio button and combo box handlers write only while a flag field equals 1. The masks they pass
 * for any one index never overlap.
 */
using System;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFC010 : System.Windows.Forms.Form
    {
        //Leave and enter
        private void textBox72_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Keys other than Enter are ignored. Leave runs the same commit when focus moves
                // away, so pressing Enter and then leaving the box writes the same value a second
                // time.
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // The XOR accepts values above -200 and up to 199.99: 50 gives true ^ false =
                    // true, -250 gives true ^ true = false, and 250 gives false ^ false = false.
                    if ((System.Convert.ToDouble(TbMinUserSettingsTemp.Text) <= +199.99) ^ (System.Convert.ToDouble(TbMinUserSettingsTemp.Text) <= -200))
                    {
                        // The form's monitor is held across the write and the cache update. The
                        // finally below releases it even if SetValue throws, and that exception
                        // then reaches the outer catch, which reports it and restores the text.
                        Monitor.Enter(this);
                        try
                        {
                            // The value is sent in hundredths: 21.5 becomes 2150 and -12.25
                            // becomes -1225. Convert.ToInt64 rounds any leftover fraction to the
                            // nearest whole number, with ties going to the even number.
                            System.Int64 pwM = System.Convert.ToInt64((System.Convert.ToDouble(TbMinUserSettingsTemp.Text) * 100));

                            // Index 34 takes the minimum entry. The maximum (35) and the two
                            // correction boxes (36, 37) use the same hundredths scaling with their
                            // own indices.
                            SetValue(pwM, 34);

                            // The cache changes only after SetValue returns, so a later rejected
                            // entry rolls back to the last value that was actually written.
                            valuemindndtemp = TbMinUserSettingsTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        // An out-of-range number is replaced with the text cached when the box was
                        // entered or at the last successful write.
                        TbMinUserSettingsTemp.Text = valuemindndtemp;
                    }
                }
            }
            catch (Exception x)
            {
                // A parse failure or an exception from the write ends up here and gets the same
                // message and rollback as an out-of-range number.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                TbMinUserSettingsTemp.Text = valuemindndtemp;
            }

        }

        //Leave
        private void textBox72_Leave(object sender, System.EventArgs e)
        {
            // Same parse, range check, scaling and write as the KeyDown handler, but it runs on
            // every loss of focus, whatever key was pressed last.
            try
            {
                // Same accepted window as on Enter: above -200 up to 199.99.
                if ((System.Convert.ToDouble(TbMinUserSettingsTemp.Text) <= +199.99) ^ (System.Convert.ToDouble(TbMinUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    try
                    {
                        System.Int64 pwM = System.Convert.ToInt64((System.Convert.ToDouble(TbMinUserSettingsTemp.Text) * 100));

                        // Same index 34 as the KeyDown path, so both paths write the minimum to
                        // the same place.
                        SetValue(pwM, 34);

                        valuemindndtemp = TbMinUserSettingsTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    // Restoring here also covers the case where the user typed a bad value and
                    // tabbed away without pressing Enter.
                    TbMinUserSettingsTemp.Text = valuemindndtemp;
                }
            }
            catch (Exception x)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                TbMinUserSettingsTemp.Text = valuemindndtemp;
            }
        }

        //Enter
        private void textBox72_Enter(object sender, System.EventArgs e)
        {
            // Storing the text on focus gives KeyDown and Leave the value to restore, which
            // matches what was shown when editing began.
            valuemindndtemp = TbMinUserSettingsTemp.Text;
        }

        //Leave and enter
        private void textBox71_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Same window as the minimum box, above -200 up to 199.99; for example 150
                    // passes and -200 fails, because -200 <= -200 makes both sides true.
                    if ((System.Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= +199.99) ^ (System.Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        try
                        {
                            // For example, 150 becomes 15000 and is written with index 35.
                            System.Int64 pwM = System.Convert.ToInt64((System.Convert.ToDouble(TbMaxUserSettingsTemp.Text) * 100));

                            SetValue(pwM, 35);

                            valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        // A rejected maximum rolls back to valuemaxdndtemp, which is kept separate
                        // from the minimum's cache.
                        TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
                    }
                }
            }
            catch (Exception x)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
            }

        }

        //Leave
        private void textBox71_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leave repeats the maximum check and write, so tabbing away also commits the
                // value.
                if ((System.Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= +199.99) ^ (System.Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    try
                    {
                        System.Int64 pwM = System.Convert.ToInt64((System.Convert.ToDouble(TbMaxUserSettingsTemp.Text) * 100));

                        SetValue(pwM, 35);

                        valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    // The rollback on leaving uses the same cache that textBox71_Enter fills.
                    TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
                }
            }
            catch (Exception x)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
            }
        }

        //Enter
        private void textBox71_Enter(object sender, System.EventArgs e)
        {
            // Caches the maximum text so a rejected edit can be undone.
            valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
        }

        //Leave and enter
        private void textBox37_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // The sensor correction uses the same range window as the limits; for example,
                    // -1.5 passes.
                    if ((System.Convert.ToDouble(TbTempSensCorr.Text) <= +199.99) ^ (System.Convert.ToDouble(TbTempSensCorr.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        try
                        {
                            // A correction of -1.5 is written as -150 with index 36.
                            System.Int64 pwM = System.Convert.ToInt64((System.Convert.ToDouble(TbTempSensCorr.Text) * 100));

                            SetValue(pwM, 36);

                            valuetempsensorcorr = TbTempSensCorr.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Temp sensor corr.";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        // A rejected correction restores valuetempsensorcorr. This box shows its
                        // own caption instead of repeating the message.
                        TbTempSensCorr.Text = valuetempsensorcorr;
                    }
                }
            }
            catch (Exception x)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                TbTempSensCorr.Text = valuetempsensorcorr;
            }

        }

        //Leave
        private void textBox37_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same check on loss of focus, so the correction is committed even without
                // pressing Enter.
                if ((System.Convert.ToDouble(TbTempSensCorr.Text) <= +199.99) ^ (System.Convert.ToDouble(TbTempSensCorr.Text) <= -200))
                {
                    Monitor.Enter(this);
                    try
                    {
                        System.Int64 pwM = System.Convert.ToInt64((System.Convert.ToDouble(TbTempSensCorr.Text) * 100));

                        SetValue(pwM, 36);

                        valuetempsensorcorr = TbTempSensCorr.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Temp sensor corr.";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    // Restores the last written or entered correction text.
                    TbTempSensCorr.Text = valuetempsensorcorr;
                }
            }
            catch (Exception x)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                TbTempSensCorr.Text = valuetempsensorcorr;
            }
        }

        //Enter
        private void textBox37_Enter(object sender, System.EventArgs e)
        {
            // Caches the correction text on entry for rollback.
            valuetempsensorcorr = TbTempSensCorr.Text;
        }

        //Leave and enter
        private void textBox73_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // The outdoor sensor correction has the same window, above -200 up to 199.99.
                    if ((System.Convert.ToDouble(TbOutTempSensCorr.Text) <= +199.99) ^ (System.Convert.ToDouble(TbOutTempSensCorr.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        try
                        {
                            // For example, 3.25 becomes 325 and is written with index 37.
                            System.Int64 pwM = System.Convert.ToInt64((System.Convert.ToDouble(TbOutTempSensCorr.Text) * 100));

                            SetValue(pwM, 37);

                            valueouttempsensorcorr = TbOutTempSensCorr.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Out temp sensor corr";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        // Rollback uses valueouttempsensorcorr, the cache filled by
                        // textBox73_Enter.
                        TbOutTempSensCorr.Text = valueouttempsensorcorr;
                    }
                }
            }
            catch (Exception x)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Out temp sensor corr";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                TbOutTempSensCorr.Text = valueouttempsensorcorr;
            }

        }

        //Leave
        private void textBox73_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leave repeats the outdoor correction check and write.
                if ((System.Convert.ToDouble(TbOutTempSensCorr.Text) <= +199.99) ^ (System.Convert.ToDouble(TbOutTempSensCorr.Text) <= -200))
                {
                    Monitor.Enter(this);
                    try
                    {
                        System.Int64 pwM = System.Convert.ToInt64((System.Convert.ToDouble(TbOutTempSensCorr.Text) * 100));

                        SetValue(pwM, 37);

                        valueouttempsensorcorr = TbOutTempSensCorr.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Out temp sensor corr";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    TbOutTempSensCorr.Text = valueouttempsensorcorr;
                }
            }
            catch
            {
                // This catch takes no exception variable but behaves like the others: it shows the
                // message and restores the cached text.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Out temp sensor corr";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                TbOutTempSensCorr.Text = valueouttempsensorcorr;
            }
        }

        //Enter
        private void textBox73_Enter(object sender, System.EventArgs e)
        {
            // Caches the outdoor correction text on entry.
            valueouttempsensorcorr = TbOutTempSensCorr.Text;
        }

        //Leave and enter
        private void textBox39_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {

                    // This box uses a plain inclusive range joined with &, which evaluates both
                    // comparisons: 0 and 2.55 pass, while -0.01 and 2.56 fail.
                    if ((System.Convert.ToDouble(TbTempStep.Text) <= +2.55) & (System.Convert.ToDouble(TbTempStep.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        try
                        {
                            // The value is scaled to hundredths as an unsigned 16-bit number: 1.5
                            // becomes 150, and 2.55 becomes 255 after rounding, the largest number
                            // that fits the 255 low-byte mask of the next call.
                            System.UInt16 pwM = System.Convert.ToUInt16((System.Convert.ToDouble(TbTempStep.Text) * 100));

                            // 255 selects bits 0–7 and is passed with index 38.
                            SetMaskValue(255, pwM, 38);

                            valuesteptemp = TbTempStep.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Temperature step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        // A rejected step restores valuesteptemp.
                        TbTempStep.Text = valuesteptemp;
                    }
                }
            }
            catch
            {
                // This covers parse failures, such as an empty box, and any exception from
                // SetMaskValue.
                string message = "Only number (0 -> 2,55)";
                string caption = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                TbTempStep.Text = valuesteptemp;
            }
        }

        //Leave
        private void textBox39_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leave applies the same inclusive 0 to 2.55 check.
                if ((System.Convert.ToDouble(TbTempStep.Text) <= +2.55) & (System.Convert.ToDouble(TbTempStep.Text) >= 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                        System.UInt16 pwM = System.Convert.ToUInt16((System.Convert.ToDouble(TbTempStep.Text) * 100));

                        // Same low-byte mask and index as the KeyDown path.
                        SetMaskValue(255, pwM, 38);

                        valuesteptemp = TbTempStep.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Temperature step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    TbTempStep.Text = valuesteptemp;
                }
            }
            catch
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                TbTempStep.Text = valuesteptemp;
            }
        }

        //Enter
        private void textBox39_Enter(object sender, System.EventArgs e)
        {
            // Caches the step text on entry for rollback.
            valuesteptemp = TbTempStep.Text;
        }

        //Override
        private void checkBox19_CheckedChanged(object sender, System.EventArgs e)
        {
            // When outputsplay is not 1, the check box changes on screen but nothing is passed to
            // SetMaskValue.
            if (outputsplay == 1)
            {
                if (ChbManualoverfan.Checked)
                {
                    // Index 9 gives each override its own bit value: fan 1 here, heat 2 in
                    // checkBox20 and cool 4 in checkBox21.
                    SetMaskValue(1, 1, 9);

                    // "Stage 1" is one of the strings comboBox33_SelectedIndexChanged maps to a
                    // stage value (256) under mask 65280 in index 9.
                    CbManualoverfan.Text = "Stage 1";
                }
                else
                {
                    // Unchecking writes 0 under mask 1 only. No call here touches the stage value
                    // under mask 65280.
                    SetMaskValue(1, 0, 9);
                }
            }
        }

        //Override
        private void checkBox20_CheckedChanged(object sender, System.EventArgs e)
        {
            if (outputsplay == 1)
            {
                if (checkBox20.Checked)
                {
                    // Sets the heat override bit, 2, in index 9.
                    SetMaskValue(2, 2, 9);

                    // The heat text is forced to 100 and written immediately, so the override
                    // starts at 100 without waiting for Enter or Leave.
                    textBox38.Text = "100";

                    Monitor.Enter(this);
                    try
                    {
                        // The text was just set to "100", so this conversion always yields 100.
                        System.UInt16 pwM = System.Convert.ToUInt16((System.Convert.ToDouble(textBox38.Text)));

                        // The heat value goes in the low byte of index 10 (mask 255); cooling uses
                        // the high byte of the same index.
                        SetMaskValue(255, pwM, 10);

                        // The cache is updated so a later rejected edit of textBox38 rolls back to
                        // 100.
                        valuemanualheatout = textBox38.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    // Unchecking clears only bit 2. The heat value in index 10 is not rewritten.
                    SetMaskValue(2, 0, 9);
                }
            }
        }

        //Override
        private void checkBox21_CheckedChanged(object sender, System.EventArgs e)
        {
            if (outputsplay == 1)
            {
                // Sets the cool override bit, 4, in index 9.
                if (ChbManualovercool.Checked)
                {
                    SetMaskValue(4, 4, 9);

                    // The cooling text is forced to 100 and written at once, in the same way as
                    // the heat override.
                    TbManualovercool.Text = "100";

                    Monitor.Enter(this);
                    try
                    {
                        // The cooling value is shifted into the high byte: 100 << 8 = 25600
                        // (0x6400), which fits mask 65280 (0xFF00).
                        System.UInt16 pwM = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbManualovercool.Text)) << 8);

                        // Mask 65280 keeps this write apart from the heat value in the low byte of
                        // index 10.
                        SetMaskValue(65280, pwM, 10);

                        valuemanualcoolout = TbManualovercool.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    // Unchecking clears only bit 4. The cooling value in index 10 is not
                    // rewritten.
                    SetMaskValue(4, 0, 9);
                }
            }
        }

        //Override
        private void comboBox33_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The same outputsplay gate as the override check boxes applies to the fan stage.
            if (outputsplay == 1)
            {
                // These are exact text comparisons, so text matching none of the four strings
                // writes nothing.
                if (CbManualoverfan.Text == "Off")
                {
                    SetMaskValue(65280, 0, 9);
                }

                if (CbManualoverfan.Text == "Stage 1")
                {
                    // The stage number sits in the high byte of index 9: Off = 0, Stage 1 = 1 << 8
                    // = 256, Stage 2 = 512, Stage 3 = 768.
                    SetMaskValue(65280, 256, 9);
                }

                if (CbManualoverfan.Text == "Stage 2")
                {
                    SetMaskValue(65280, 512, 9);
                }

                if (CbManualoverfan.Text == "Stage 3")
                {
                    SetMaskValue(65280, 768, 9);
                }
            }
        }

        //Leave and enter
        private void textBox38_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {

                    // The XOR accepts values above -0.1 up to 100: 100 gives true ^ false = true,
                    // -5 gives true ^ true = false, and 150 gives false ^ false = false.
                    if ((System.Convert.ToDouble(textBox38.Text) <= +100) ^ (System.Convert.ToDouble(textBox38.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        try
                        {
                            // Convert.ToUInt16 rounds to a whole number, with ties going to the
                            // even number: 42.5 becomes 42 and 42.6 becomes 43. Values between
                            // -0.1 and 0 round to 0.
                            System.UInt16 pwM = System.Convert.ToUInt16((System.Convert.ToDouble(textBox38.Text)));

                            // Written under the low-byte mask 255 of index 10, the same place
                            // checkBox20 writes its forced 100.
                            SetMaskValue(255, pwM, 10);

                            valuemanualheatout = textBox38.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        // An out-of-range percentage restores valuemanualheatout.
                        textBox38.Text = valuemanualheatout;
                    }
                }
            }
            catch (Exception x)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                textBox38.Text = valuemanualheatout;
            }

        }

        //Leave
        private void textBox38_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leave applies the same window, above -0.1 up to 100.
                if ((System.Convert.ToDouble(textBox38.Text) <= +100) ^ (System.Convert.ToDouble(textBox38.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    try
                    {
                        System.UInt16 pwM = System.Convert.ToUInt16((System.Convert.ToDouble(textBox38.Text)));

                        // Same low-byte mask and index as the KeyDown path.
                        SetMaskValue(255, pwM, 10);

                        valuemanualheatout = textBox38.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    textBox38.Text = valuemanualheatout;
                }
            }
            catch (Exception x)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                textBox38.Text = valuemanualheatout;
            }
        }

        //Enter
        private void textBox38_Enter(object sender, System.EventArgs e)
        {
            // Caches the heat percentage text on entry.
            valuemanualheatout = textBox38.Text;
        }

        //Leave and enter
        private void textBox40_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {

                    // Same percentage window as the heat box: above -0.1 up to 100.
                    if ((System.Convert.ToDouble(TbManualovercool.Text) <= +100) ^ (System.Convert.ToDouble(TbManualovercool.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        try
                        {
                            // The cooling percentage is rounded and shifted into the high byte;
                            // for example, 60 becomes 60 << 8 = 15360.
                            System.UInt16 pwM = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbManualovercool.Text)) << 8);

                            // Mask 65280 keeps the cooling write from overlapping the heat byte of
                            // index 10.
                            SetMaskValue(65280, pwM, 10);

                            valuemanualcoolout = TbManualovercool.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        // A rejected cooling value restores valuemanualcoolout.
                        TbManualovercool.Text = valuemanualcoolout;
                    }
                }
            }
            catch (Exception x)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                TbManualovercool.Text = valuemanualcoolout;
            }

        }

        //Leave
        private void textBox40_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leave repeats the cooling check, shift and write.
                if ((System.Convert.ToDouble(TbManualovercool.Text) <= +100) ^ (System.Convert.ToDouble(TbManualovercool.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    try
                    {
                        System.UInt16 pwM = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbManualovercool.Text)) << 8);

                        // Same high-byte mask and index as the KeyDown path.
                        SetMaskValue(65280, pwM, 10);

                        valuemanualcoolout = TbManualovercool.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    TbManualovercool.Text = valuemanualcoolout;
                }
            }
            catch (Exception x)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                TbManualovercool.Text = valuemanualcoolout;
            }
        }

        //Enter
        private void textBox40_Enter(object sender, System.EventArgs e)
        {
            // Caches the cooling percentage text on entry.
            valuemanualcoolout = TbManualovercool.Text;
        }

        //Set value
        private void comboBox6_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Input settings are written only while playinputs equals 1.
            if (playinputs == 1)
            {
                // Bit 256 of index 25 belongs to this input's regulation setting; comboBox7 uses
                // 512. Any other text writes nothing.
                if (comboBox6.Text == "Regulation enable")
                {
                    SetMaskValue(256, 256, 25);
                }

                if (comboBox6.Text == "Regulation disable")
                {
                    SetMaskValue(256, 0, 25);
                }
            }
        }

        //Set value
        private void comboBox7_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (playinputs == 1)
            {
                // Same enable and disable mapping as comboBox6, on bit 512 of index 25.
                if (comboBox7.Text == "Regulation enable")
                {
                    SetMaskValue(512, 512, 25);
                }

                if (comboBox7.Text == "Regulation disable")
                {
                    SetMaskValue(512, 0, 25);
                }
            }
        }

        //Set value
        private void comboBox8_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (playinputs == 1)
            {
                // "Normally close" clears bit 1024 and "Normally open" sets it.
                if (comboBox8.Text == "Normally close")
                {
                    SetMaskValue(1024, 0, 25);
                }

                if (comboBox8.Text == "Normally open")
                {
                    SetMaskValue(1024, 1024, 25);
                }
            }
        }

        //Set value
        private void comboBox9_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (playinputs == 1)
            {
                // Same polarity mapping as comboBox8, on bit 2048 of index 25.
                if (comboBox9.Text == "Normally close")
                {
                    SetMaskValue(2048, 0, 25);
                }

                if (comboBox9.Text == "Normally open")
                {
                    SetMaskValue(2048, 2048, 25);
                }
            }
        }

        //Set value
        private void radioButton6_CheckedChanged(object sender, System.EventArgs e)
        {
            // Regulator settings are written only while playregulatorset equals 1. Index 25 is
            // shared with the input combos, but the bits used here (1, 2, 4, 8, 16–32, 64) never
            // meet 256–2048.
            if (playregulatorset == 1)
            {
                // The handler reads RbPmHotel.Checked rather than the sender, so the bit written
                // and which group box is enabled follow RbPmHotel's state. Checked clears bit 1
                // and enables groupBox9; otherwise bit 1 is set and groupBox10 is enabled.
                if (RbPmHotel.Checked)
                {
                    SetMaskValue(1, 0, 25);

                    groupBox9.Enabled = true;

                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(1, 1, 25);

                    groupBox10.Enabled = true;

                    groupBox9.Enabled = false;
                }
            }
        }

        //Set value
        private void radioButton8_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playregulatorset == 1)
            {
                // Bit 2 of index 25 is set when RbTcAbsolute is checked and cleared otherwise.
                if (RbTcAbsolute.Checked)
                {
                    SetMaskValue(2, 2, 25);
                }
                else
                {
                    SetMaskValue(2, 0, 25);
                }
            }
        }

        //Set value
        private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playregulatorset == 1)
            {
                // Bit 4 of index 25 follows RbStopFanWhenHeatingEnable.
                if (RbStopFanWhenHeatingEnable.Checked)
                {
                    SetMaskValue(4, 4, 25);
                }
                else
                {
                    SetMaskValue(4, 0, 25);
                }
            }
        }

        //Set value
        private void radioButton11_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playregulatorset == 1)
            {
                // Bit 8 of index 25 follows radioButton11.
                if (radioButton11.Checked)
                {
                    SetMaskValue(8, 8, 25);
                }
                else
                {
                    SetMaskValue(8, 0, 25);
                }
            }
        }

        //Set value
        private void radioButton12_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playregulatorset == 1)
            {
                // Bit 64 skips 16 and 32, which radioButton3 to radioButton5 share as one field.
                if (radioButton12.Checked)
                {
                    SetMaskValue(64, 64, 25);
                }
                else
                {
                    SetMaskValue(64, 0, 25);
                }
            }
        }

        //Set value
        private void checkBox5_CheckedChanged(object sender, System.EventArgs e)
        {
            // Index 44 gives each check box its own bit: checkBox5 to checkBox13 take 1 through
            // 256, and checkBox1 and checkBox2 take 512 and 1024, eleven bits with no overlap. All
            // of them write only while playallowedopmodes equals 1.
            if (playallowedopmodes == 1)
            {
                if (checkBox5.Checked)
                {
                    SetMaskValue(1, 1, 44);
                }
                else
                {
                    SetMaskValue(1, 0, 44);
                }
            }
        }

        //Set value
        private void checkBox6_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                // checkBox6 owns bit 2 of index 44.
                if (checkBox6.Checked)
                {
                    SetMaskValue(2, 2, 44);
                }
                else
                {
                    SetMaskValue(2, 0, 44);
                }
            }
        }

        //Set value
        private void checkBox7_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                // checkBox7 owns bit 4 of index 44.
                if (checkBox7.Checked)
                {
                    SetMaskValue(4, 4, 44);
                }
                else
                {
                    SetMaskValue(4, 0, 44);
                }
            }
        }

        //Set value
        private void checkBox8_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                // checkBox8 owns bit 8 of index 44.
                if (checkBox8.Checked)
                {
                    SetMaskValue(8, 8, 44);
                }
                else
                {
                    SetMaskValue(8, 0, 44);
                }
            }
        }

        //Set value
        private void checkBox9_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                // checkBox9 owns bit 16 of index 44.
                if (checkBox9.Checked)
                {
                    SetMaskValue(16, 16, 44);
                }
                else
                {
                    SetMaskValue(16, 0, 44);
                }
            }
        }

        //Set value
        private void checkBox10_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                // checkBox10 owns bit 32 of index 44.
                if (checkBox10.Checked)
                {
                    SetMaskValue(32, 32, 44);
                }
                else
                {
                    SetMaskValue(32, 0, 44);
                }
            }
        }

        //Set value
        private void checkBox11_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                // checkBox11 owns bit 64 of index 44.
                if (checkBox11.Checked)
                {
                    SetMaskValue(64, 64, 44);
                }
                else
                {
                    SetMaskValue(64, 0, 44);
                }
            }
        }

        //Set value
        private void checkBox12_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                // checkBox12 owns bit 128 of index 44.
                if (checkBox12.Checked)
                {
                    SetMaskValue(128, 128, 44);
                }
                else
                {
                    SetMaskValue(128, 0, 44);
                }
            }
        }

        //Set value
        private void checkBox13_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                // checkBox13 owns bit 256 of index 44.
                if (checkBox13.Checked)
                {
                    SetMaskValue(256, 256, 44);
                }
                else
                {
                    SetMaskValue(256, 0, 44);
                }
            }

        }

        //Set value
        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                // checkBox1 owns bit 512 of index 44.
                if (checkBox1.Checked)
                {
                    SetMaskValue(512, 512, 44);
                }
                else
                {
                    SetMaskValue(512, 0, 44);
                }
            }
        }

        //Set value
        private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                // checkBox2 owns bit 1024, the highest bit used in index 44.
                if (checkBox2.Checked)
                {
                    SetMaskValue(1024, 1024, 44);
                }
                else
                {
                    SetMaskValue(1024, 0, 44);
                }
            }
        }

        //Set value
        private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playregulatorset == 1)
            {
                // CheckedChanged also fires on the button being unchecked. Testing Checked means
                // only the newly selected button writes, so the field is written once per
                // selection.
                if (radioButton3.Checked)
                {
                    // Mask 48 covers bits 16 and 32 as one field: radioButton3 writes 32,
                    // radioButton4 writes 16 and radioButton5 writes 0.
                    SetMaskValue(48, 32, 25);
                }
            }
        }

        //Set value
        private void radioButton4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (radioButton4.Checked)
                {
                    // Selects the 16 value of the two-bit field in index 25.
                    SetMaskValue(48, 16, 25);
                }
            }
        }

        //Set value
        private void radioButton5_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (radioButton5.Checked)
                {
                    // Clears both bits of the field, so 0 is the value for radioButton5.
                    SetMaskValue(48, 0, 25);
                }
            }
        }

        //Set value
        private void checkBox32_CheckedChanged(object sender, System.EventArgs e)
        {
            // Index 40 holds three independent bits: ChbSmTemp uses 1, ChbSmOutTemp uses 2 and
            // ChbSmTime uses 4.
            if (playregulatorset == 1)
            {
                if (ChbSmTemp.Checked)
                {
                    SetMaskValue(1, 1, 40);
                }
                else
                {
                    SetMaskValue(1, 0, 40);
                }
            }
        }

        //Set value
        private void checkBox33_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (ChbSmOutTemp.Checked)
                {
                    // Bit 2 of index 40 follows ChbSmOutTemp.
                    SetMaskValue(2, 2, 40);
                }
                else
                {
                    SetMaskValue(2, 0, 40);
                }
            }
        }

        //Set value
        private void checkBox34_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (ChbSmTime.Checked)
                {
                    // Bit 4 of index 40 follows ChbSmTime.
                    SetMaskValue(4, 4, 40);
                }
                else
                {
                    SetMaskValue(4, 0, 40);
                }
            }
        }

        //Set value
        private void comboBox10_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (playregulatorset == 1)
            {
                // The quick edit mode is written as a number in the low byte of index 42: "None" =
                // 0, "Presence" = 1, "Fan mode" = 2. Any other text writes nothing.
                if (CbQuickEditMode.Text == "None")
                {
                    SetMaskValue(255, 0, 42);
                }

                if (CbQuickEditMode.Text == "Presence")
                {
                    SetMaskValue(255, 1, 42);
                }

                if (CbQuickEditMode.Text == "Fan mode")
                {
                    SetMaskValue(255, 2, 42);
                }
            }
        }
    }
}
