/*
 * Lets the user edit setpoint, limit and correction values in text boxes on the form and sends
 * each accepted value to a numbered slot through SetValue or SetMaskValue. Every box follows the
 * same cycle: its Enter handler remembers the current text. Pressing Return or leaving the box
 * then parses the text as a double, checks it against a range and scales it. The value is written
 * while the form's monitor is held, and the new text is remembered. Text that is out of range or
 * cannot be parsed brings up a message box and puts the remembered text back. Most values go to
 * SetValue as signed hundredths; the temperature step and the manual heat output go to
 * SetMaskValue as 16-bit values with a mask of 255, and a check box toggles a flag in slot 9 and
 * can force the manual heat output to 100.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio {
	public partial class FormUS100 : System.Windows.Forms.Form {
		#region Dialog Events

        /// <summary>
        /// Acts only on Return; every other key passes through untouched so typing proceeds
        /// normally. textBox69_Leave runs the same parse, range test and write, so a value
        /// confirmed with Return is written again when focus later leaves the box.
        /// </summary>
        private void textBox69_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // The XOR accepts a value only when exactly one comparison holds, which gives
                    // the range above -200 up to 199.99. For -50 the first test is true and the
                    // second false, so it passes; for -250 both are true and it fails; for 250
                    // both are false and it fails. -200 itself is rejected.
                    if ((Convert.ToDouble(TbSetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightCoolingTemp.Text) <= -200)) {
                        // Holds the form's monitor while the slot is written and the remembered
                        // text is updated, so any other code that locks this form sees the two
                        // change together.
                        Monitor.Enter(this);
                        // Scales to hundredths, so 21.5 becomes 2150 and -3.25 becomes -325.
                        // Convert.ToInt64 rounds to the nearest whole number instead of
                        // truncating, so a product that lands at 2149.9999999 in double arithmetic
                        // still yields 2150.
                        Int64 data69 = Convert.ToInt64(Convert.ToDouble(TbSetNightCoolingTemp.Text) * 100);
                        // Slot 18 is the target for this box, and the KeyDown and Leave handlers
                        // of textBox69 must pass the same index or the two ways of confirming an
                        // edit would write different settings.
                        SetValue(data69, 18);
                        // Remembering the accepted text here means a later rejected entry restores
                        // this written value rather than the text that was present when the box
                        // was entered.
                        valuesetnightcooling = TbSetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        String message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // MessageBox.Show blocks until OK is pressed, so the text is restored only
                        // after the dialog closes.
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the remembered text so a rejected value does not stay visible
                        // in the box.
                        TbSetNightCoolingTemp.Text = valuesetnightcooling;

                    }
                }
            }
            catch (System.Exception excep) {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Same restore as the out-of-range branch, so a parse failure and a bad range look
                // identical to the user.
                TbSetNightCoolingTemp.Text = valuesetnightcooling;
            }
        }
        /// <summary>
        /// Runs when focus moves away, so the value is checked and written even if Return is never
        /// pressed; there is no key test here.
        /// </summary>
        private void textBox69_Leave(object sender, System.EventArgs e) {
            try {
                // Same test as the Return path: above -200 up to 199.99.
                if ((Convert.ToDouble(TbSetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightCoolingTemp.Text) <= -200)) {
                    Monitor.Enter(this);
                    Int64 data69 = Convert.ToInt64(Convert.ToDouble(TbSetNightCoolingTemp.Text) * 100);
                    // Writes the same slot 18 as textBox69_KeyDown.
                    SetValue(data69, 18);
                    valuesetnightcooling = TbSetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Restores the text remembered on Enter or on the last successful write,
                    // whichever happened later.
                    TbSetNightCoolingTemp.Text = valuesetnightcooling;
                }
            }
            catch (System.Exception excep) {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbSetNightCoolingTemp.Text = valuesetnightcooling;
            }
        }
        /// <summary>
        /// Captures the text on entry so a rejected edit can be undone to it; this is the baseline
        /// used when nothing has been written since focus arrived.
        /// </summary>
        private void textBox69_Enter(object sender, System.EventArgs e)
        {
            valuesetnightcooling =  TbSetNightCoolingTemp.Text ;
        }
        /// <summary>
        /// Same cycle as the textBox69 handlers, but for TbSetDepressionCoolingTemp, slot 19 and
        /// the valuesetdepresscooling field.
        /// </summary>
        private void textBox70_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // Accepts values above -200 up to 199.99; 0 passes because only the first
                    // comparison is true.
                    if ((Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= -200)) {
                        Monitor.Enter(this);
                        // For example 12.34 becomes 1234 after rounding to the nearest hundredth
                        // count.
                        Int64 data70 = Convert.ToInt64(Convert.ToDouble(TbSetDepressionCoolingTemp.Text) * 100);
                        // Slot 19 is the target for this box; textBox70_Leave uses the same index.
                        SetValue(data70, 19);
                        valuesetdepresscooling = TbSetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        String message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores valuesetdepresscooling, which holds either the text on entry or
                        // the last written text.
                        TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;

                    }
                }
            }
            catch (System.Exception excep) {
                // Parse failures and exceptions from the write land here and reset the box in the
                // same way as an out-of-range value.
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
            }
        }
        /// <summary>
        /// Leave counterpart of textBox70_KeyDown; it validates and writes without waiting for
        /// Return.
        /// </summary>
        private void textBox70_Leave(object sender, System.EventArgs e) {
            try {
                if ((Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= -200)) {
                    Monitor.Enter(this);
                    Int64 data70 = Convert.ToInt64(Convert.ToDouble(TbSetDepressionCoolingTemp.Text) * 100);
                    // Written to the same slot 19 as on Return.
                    SetValue(data70, 19);
                    valuesetdepresscooling = TbSetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
                }
            }
            catch (System.Exception excep) {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
            }
        }
        /// <summary>
        /// Stores the starting text as the restore target for textBox70.
        /// </summary>
        private void textBox70_Enter(object sender, System.EventArgs e)
        {
            valuesetdepresscooling = TbSetDepressionCoolingTemp.Text;
        }
        /// <summary>
        /// Handles the lower relative correction, which accepts only zero or negative values and
        /// sends them with their sign flipped.
        /// </summary>
        private void textBox32_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // Here the XOR gives the range above -200 up to 0. For -5 only the first test
                    // is true, so it passes, and 0 passes the same way. For 1 both tests are false
                    // and for -200 both are true, so both of those fail.
                    if ((Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= -200)) {
                        Monitor.Enter(this);
                        // Multiplying by -100 turns the accepted non-positive value into a
                        // non-negative count of hundredths, so -12.5 becomes 1250 and 0 stays 0;
                        // slot 32 therefore receives the size of the correction without its sign.
                        Int64 data32 = Convert.ToInt64(Convert.ToDouble(TbMinRelativeTempCorrection.Text) * (-100));
                        SetValue(data32, 32);
                        valueminreltempcorr = TbMinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        // The message and caption state the same bounds, with a comma as the
                        // decimal mark.
                        String message = "Only number (-199,99 -> 0)";
                        String caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores valueminreltempcorr so the rejected entry is discarded.
                        TbMinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (System.Exception excep) {
                // A non-numeric entry is handled exactly like an out-of-range one.
                String message = "Only number (-199,99 -> 0)";
                String caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbMinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// Leave counterpart of textBox32_KeyDown. It must keep the same range test and the same
        /// negative scale, or slot 32 would get differently signed values depending on how the edit
        /// ended.
        /// </summary>
        private void textBox32_Leave(object sender, System.EventArgs e) {
            try {
                if ((Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= -200)) {
                    Monitor.Enter(this);
                    // Same sign flip as on Return: -0.75 becomes 75.
                    Int64 data32 = Convert.ToInt64(Convert.ToDouble(TbMinRelativeTempCorrection.Text) * (-100));
                    SetValue(data32, 32);
                    valueminreltempcorr = TbMinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else {
                    String message = "Only number (-199,99 -> 0)";
                    String caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbMinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (System.Exception excep) {
                String message = "Only number (-199,99 -> 0)";
                String caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbMinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// Stores the starting text as the restore target for textBox32.
        /// </summary>
        private void textBox32_Enter(object sender, System.EventArgs e)
        {
            valueminreltempcorr = TbMinRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Handles the upper relative correction for slot 33, which accepts only positive values.
        /// </summary>
        private void textBox31_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // The lower bound is 0 here. 0.01 and 199.99 pass, but 0 makes both
                    // comparisons true and is rejected, as is any negative value.
                    if ((Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 0)) {
                        Monitor.Enter(this);
                        // Unlike the lower correction this one keeps its sign and plain scale, so
                        // 5.5 becomes 550 for slot 33.
                        Int64 data31 = Convert.ToInt64(Convert.ToDouble(TbMaxRelativeTempCorrection.Text) * 100);
                        SetValue(data31, 33);
                        valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        // The same range text is used for both message and caption.
                        String message = "Only number (0 -> 199,99)";
                        String caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores valuemaxreltempcorr, the text on entry or the last written
                        // text.
                        TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (System.Exception excep) {
                // Parse failures reset the box just like out-of-range input.
                String message = "Only number (0 -> 199,99)";
                String caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        /// <summary>
        /// Leave counterpart of textBox31_KeyDown with the same test above 0 up to 199.99.
        /// </summary>
        private void textBox31_Leave(object sender, System.EventArgs e) {
            try {
                if ((Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 0)) {
                    Monitor.Enter(this);
                    Int64 data31 = Convert.ToInt64(Convert.ToDouble(TbMaxRelativeTempCorrection.Text) * 100);
                    // Written to the same slot 33 as on Return.
                    SetValue(data31, 33);
                    valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else {
                    String message = "Only number (0 -> 199,99)";
                    String caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (System.Exception excep) {
                String message = "Only number (0 -> 199,99)";
                String caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        /// <summary>
        /// Stores the starting text as the restore target for textBox31.
        /// </summary>
        private void textBox31_Enter(object sender, System.EventArgs e)
        {
            valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Handles the lower user settings temperature for slot 34, with the same range and scale
        /// as the cooling setpoints.
        /// </summary>
        private void textBox72_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // Accepts above -200 up to 199.99; only the first comparison must hold.
                    if ((Convert.ToDouble(TbMinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(TbMinUserSettingsTemp.Text) <= -200)) {
                        Monitor.Enter(this);
                        // 18.5 becomes 1850 before it is sent to slot 34.
                        Int64 data34 = Convert.ToInt64(Convert.ToDouble(TbMinUserSettingsTemp.Text) * 100);
                        SetValue(data34, 34);
                        valuemindndtemp = TbMinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        String message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores valuemindndtemp, the text on entry or the last written text.
                        TbMinUserSettingsTemp.Text = valuemindndtemp;
                    
                    }
                 }
            }
            catch (System.Exception excep) {
                // A non-numeric entry gets the same message and reset as out-of-range input.
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbMinUserSettingsTemp.Text = valuemindndtemp;
            }
          }
        /// <summary>
        /// Leave counterpart of textBox72_KeyDown, writing the same slot 34.
        /// </summary>
        private void textBox72_Leave(object sender, System.EventArgs e) {
            try {
                if ((Convert.ToDouble(TbMinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(TbMinUserSettingsTemp.Text) <= -200)) {
                    Monitor.Enter(this);
                    Int64 data34 = Convert.ToInt64(Convert.ToDouble(TbMinUserSettingsTemp.Text) * 100);
                    SetValue(data34, 34);
                    valuemindndtemp = TbMinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbMinUserSettingsTemp.Text = valuemindndtemp;
                }
            }
            catch (System.Exception excep) {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbMinUserSettingsTemp.Text = valuemindndtemp;
            }
          }
        /// <summary>
        /// Stores the starting text as the restore target for textBox72.
        /// </summary>
        private void textBox72_Enter(object sender, System.EventArgs e)
        {
            valuemindndtemp = TbMinUserSettingsTemp.Text;
        }
        /// <summary>
        /// Handles the upper user settings temperature for slot 35. No check here compares it with
        /// TbMinUserSettingsTemp, so each bound is validated only against its own fixed range.
        /// </summary>
        private void textBox71_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // Same range as the minimum box, above -200 up to 199.99.
                    if ((Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= -200)) {
                        Monitor.Enter(this);
                        // 24 becomes 2400 for slot 35.
                        Int64 data35 = Convert.ToInt64(Convert.ToDouble(TbMaxUserSettingsTemp.Text) * 100);
                        SetValue(data35, 35);
                        valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        String message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores valuemaxdndtemp so the rejected text is dropped.
                        TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
                        
                    }
                }
            }
            catch (System.Exception excep) {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
            }
        }
        /// <summary>
        /// Leave counterpart of textBox71_KeyDown, writing the same slot 35.
        /// </summary>
        private void textBox71_Leave(object sender, System.EventArgs e) {
            try {
                if ((Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= -200)) {
                    Monitor.Enter(this);
                    Int64 data35 = Convert.ToInt64(Convert.ToDouble(TbMaxUserSettingsTemp.Text) * 100);
                    SetValue(data35, 35);
                    valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
                }
            }
            catch (System.Exception excep) {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
            }
        }
        /// <summary>
        /// Stores the starting text as the restore target for textBox71.
        /// </summary>
        private void textBox71_Enter(object sender, System.EventArgs e)
        {
            valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
        }
        /// <summary>
        /// Handles the temperature sensor correction for slot 36, using the same signed range and
        /// hundredths scale as the setpoints.
        /// </summary>
        private void textBox37_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if ((Convert.ToDouble(TbTempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(TbTempSensCorr.Text) <= -200)) {
                        Monitor.Enter(this);
                        // A negative correction keeps its sign, so -1.25 becomes -125.
                        Int64 data36 = Convert.ToInt64(Convert.ToDouble(TbTempSensCorr.Text) * 100);
                        SetValue(data36, 36);
                        valuetempsensorcorr = TbTempSensCorr.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        String message = "Only number (-199,99 -> +199,99)";
                        // Unlike the setpoint boxes, the caption names the setting while the
                        // message carries the allowed range.
                        String caption = "Temp sensor corr.";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores valuetempsensorcorr, the text on entry or the last written
                        // text.
                        TbTempSensCorr.Text = valuetempsensorcorr;
                    }
                }
            }
            catch (System.Exception excep) {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbTempSensCorr.Text = valuetempsensorcorr;
            }
        }
        /// <summary>
        /// Leave counterpart of textBox37_KeyDown, with the same range test and slot 36.
        /// </summary>
        private void textBox37_Leave(object sender, System.EventArgs e) {
            try {
                if ((Convert.ToDouble(TbTempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(TbTempSensCorr.Text) <= -200)) {
                    Monitor.Enter(this);
                    Int64 data36 = Convert.ToInt64(Convert.ToDouble(TbTempSensCorr.Text) * 100);
                    SetValue(data36, 36);
                    valuetempsensorcorr = TbTempSensCorr.Text;
                    Monitor.Exit(this);
                }
                else {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Temp sensor corr.";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbTempSensCorr.Text = valuetempsensorcorr;
                }
            }
            catch (System.Exception excep) {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbTempSensCorr.Text = valuetempsensorcorr;
            }
        }
        /// <summary>
        /// Stores the starting text as the restore target for textBox37.
        /// </summary>
        private void textBox37_Enter(object sender, System.EventArgs e)
        {
            valuetempsensorcorr = TbTempSensCorr.Text;
        }
        /// <summary>
        /// Handles the out temp sensor correction for slot 37 in the same way as the textBox37
        /// handlers, with its own caption and field.
        /// </summary>
        private void textBox73_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if ((Convert.ToDouble(TbOutTempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(TbOutTempSensCorr.Text) <= -200)) {
                        Monitor.Enter(this);
                        // 0.5 becomes 50 and -2 becomes -200 before the write to slot 37.
                        Int64 data37 = Convert.ToInt64(Convert.ToDouble(TbOutTempSensCorr.Text) * 100);
                        SetValue(data37, 37);
                        valueouttempsensorcorr = TbOutTempSensCorr.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        String message = "Only number (-199,99 -> +199,99)";
                        String caption = "Out temp sensor corr";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores valueouttempsensorcorr so the rejected text is dropped.
                        TbOutTempSensCorr.Text = valueouttempsensorcorr;
                        
                    }
                }
            }
            catch (System.Exception excep) {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Out temp sensor corr";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbOutTempSensCorr.Text = valueouttempsensorcorr;
            }
        }
        /// <summary>
        /// Leave counterpart of textBox73_KeyDown, writing the same slot 37.
        /// </summary>
        private void textBox73_Leave(object sender, System.EventArgs e) {
            try {
                if ((Convert.ToDouble(TbOutTempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(TbOutTempSensCorr.Text) <= -200)) {
                    Monitor.Enter(this);
                    Int64 data37 = Convert.ToInt64(Convert.ToDouble(TbOutTempSensCorr.Text) * 100);
                    SetValue(data37, 37);
                    valueouttempsensorcorr = TbOutTempSensCorr.Text;
                    Monitor.Exit(this);
                }
                else {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Out temp sensor corr";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbOutTempSensCorr.Text = valueouttempsensorcorr;
                }
            }
            catch (System.Exception excep) {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Out temp sensor corr";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbOutTempSensCorr.Text = valueouttempsensorcorr;
            }
        }
        /// <summary>
        /// Stores the starting text as the restore target for textBox73.
        /// </summary>
        private void textBox73_Enter(object sender, System.EventArgs e)
        {
            valueouttempsensorcorr = TbOutTempSensCorr.Text;
        }
        /// <summary>
        /// Handles the temperature step, the only box here whose value must fit in one byte after
        /// scaling.
        /// </summary>
        private void textBox39_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // Uses a plain AND with explicit bounds, so both ends are included and the
                    // range is 0 through 2.55. The non-short-circuit & evaluates both sides even
                    // when the first is false, which here only costs a second parse.
                    if ((Convert.ToDouble(TbTempStep.Text) <= 2.55 & Convert.ToDouble(TbTempStep.Text) >= 0)) {
                        Monitor.Enter(this);
                        // After scaling the value lies in 0 to 255, so the cast to UInt16 cannot
                        // wrap. Rounding matters at the top end: 2.55 times 100 is slightly below
                        // 255 in double arithmetic, and Convert.ToInt64 rounds it to 255 where a
                        // plain cast would give 254.
                        UInt16 data38 = (UInt16)Convert.ToInt64(Convert.ToDouble(TbTempStep.Text) * 100);
                        // Sent through SetMaskValue with 255 as the first argument, the same limit
                        // the range check keeps the value within, and slot 38 as the target.
                        SetMaskValue(255, data38, 38);
                        valuesteptemp = TbTempStep.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        String message = "Only number (0 -> 2,55)";
                        String caption = "Temperature step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores valuesteptemp so the box shows the last written or entered
                        // step.
                        TbTempStep.Text = valuesteptemp;
                    }
                }
            }
            catch (System.Exception excep) {
                String message = "Only number (0 -> 2,55)";
                String caption = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbTempStep.Text = valuesteptemp;
            }
        }
        /// <summary>
        /// Leave counterpart of textBox39_KeyDown, with the same inclusive range and the same
        /// masked write.
        /// </summary>
        private void textBox39_Leave(object sender, System.EventArgs e) {
            try {
                if ((Convert.ToDouble(TbTempStep.Text) <= 2.55 & Convert.ToDouble(TbTempStep.Text) >= 0)) {
                    Monitor.Enter(this);
                    // 0.1 becomes 10 and 1.25 becomes 125.
                    UInt16 data38 = (UInt16)Convert.ToInt64(Convert.ToDouble(TbTempStep.Text) * 100);
                    SetMaskValue(255, data38, 38);
                    valuesteptemp = TbTempStep.Text;
                    Monitor.Exit(this);
                }
                else {
                    String message = "Only number (0 -> 2,55)";
                    String caption = "Temperature step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbTempStep.Text = valuesteptemp;
                }
            }
            catch (System.Exception excep) {
                String message = "Only number (0 -> 2,55)";
                String caption = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbTempStep.Text = valuesteptemp;
            }
        }
        /// <summary>
        /// Stores the starting text as the restore target for textBox39.
        /// </summary>
        private void textBox39_Enter(object sender, System.EventArgs e)
        {
            valuesteptemp = TbTempStep.Text;
        }
        /// <summary>
        /// Acts only when outputsplay is 1; with any other value the check box still changes its
        /// own state, but nothing is written.
        /// </summary>
        private void checkBox20_CheckedChanged(object sender, System.EventArgs e) {
            if (outputsplay == 1) {
                if (ChbManualControlHeat.Checked) {
                    // Writes 2 under mask 2 to slot 9 when the box is checked; the unchecked
                    // branch writes 0 under the same mask. This write happens before the monitor
                    // is taken.
                    SetMaskValue(2, 2, 9);
                    // Setting Text from code does not raise the box's KeyDown or Leave handlers,
                    // so the forced value of 100 is written explicitly below.
                    TbManualHeat.Text = "100";
                    Monitor.Enter(this);
                    // 100 passes through unchanged, because manual heat is sent as a whole number
                    // and not scaled by 100 like the temperatures.
                    UInt16 data38 = (UInt16)Convert.ToInt64(Convert.ToDouble(TbManualHeat.Text));
                    SetMaskValue(255, data38, 10);
                    // Updating the remembered text keeps a later rejected edit from restoring the
                    // value that was in the box before the forced 100.
                    valuemanualheatout = TbManualHeat.Text;
                    Monitor.Exit(this);
                }
                else {
                    // Only the flag is cleared; slot 10 keeps whatever value was last written.
                    SetMaskValue(2, 0, 9);
                }
            }
            
        }
        /// <summary>
        /// Handles the manual heat output for slot 10, sent as a whole number through SetMaskValue.
        /// </summary>
        private void textBox38_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // The XOR gives the range above -0.1 up to 100. 50 and 100 pass, 100.5 fails
                    // with both tests false, and -0.2 fails with both true; inputs just above -0.1
                    // up to 0 are accepted.
                    if ((Convert.ToDouble(TbManualHeat.Text) <= 100 ^ Convert.ToDouble(TbManualHeat.Text) <= -0.1)) {
                        Monitor.Enter(this);
                        // The value is sent without scaling, and Convert.ToInt64 rounds, so 42.6
                        // becomes 43 and -0.05 becomes 0, which keeps the UInt16 cast within 0 to
                        // 100.
                        UInt16 data38 = (UInt16)Convert.ToInt64(Convert.ToDouble(TbManualHeat.Text));
                        // Slot 10 with mask 255, the same write that checkBox20_CheckedChanged
                        // uses when it forces 100.
                        SetMaskValue(255, data38, 10);
                        valuemanualheatout = TbManualHeat.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        String message = "Only number (0 -> 100)";
                        String caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores valuemanualheatout, which checkBox20_CheckedChanged can also
                        // set.
                        TbManualHeat.Text = valuemanualheatout;
                    }
                }
            }
            catch (System.Exception excep) {
                String message = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbManualHeat.Text = valuemanualheatout;
            }
        }
        /// <summary>
        /// Leave counterpart of textBox38_KeyDown, with the same range, rounding and masked write
        /// to slot 10.
        /// </summary>
        private void textBox38_Leave(object sender, System.EventArgs e) {
            try {
                if ((Convert.ToDouble(TbManualHeat.Text) <= 100 ^ Convert.ToDouble(TbManualHeat.Text) <= -0.1)) {
                    Monitor.Enter(this);
                    UInt16 data38 = (UInt16)Convert.ToInt64(Convert.ToDouble(TbManualHeat.Text));
                    SetMaskValue(255, data38, 10);
                    valuemanualheatout = TbManualHeat.Text;
                    Monitor.Exit(this);
                }
                else {
                    String message = "Only number (0 -> 100)";
                    String caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbManualHeat.Text = valuemanualheatout;
                }
            }
            catch (System.Exception excep) {
                String message = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbManualHeat.Text = valuemanualheatout;
            }
        }

        /// <summary>
        /// Captures the starting text. checkBox20_CheckedChanged also updates valuemanualheatout,
        /// so the restore target can change without this box gaining focus.
        /// </summary>
        private void textBox38_Enter(object sender, System.EventArgs e)
        {
            valuemanualheatout = TbManualHeat.Text;
        }
		#endregion
	}
}
