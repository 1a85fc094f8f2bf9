/*
 * Event handlers that let an operator edit temperature setpoints, correction limits, a temperature
 * step and a manual overheat option, and push each accepted value out through SetValue or
 * SetMaskValue. Each text box runs the same cycle. Enter stores the current text as the last
 * accepted value. A Return key press and Leave both parse and range-check the text. A valid entry
 * is scaled to hundredths and written while holding a Monitor lock on the form, and an invalid or
 * unparsable entry shows a message box and restores the stored text. The per-field string fields
 * are the only state shared between a box's three handlers.
 */
using System;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
   public partial class FormUC250 : System.Windows.Forms.Form
    {
        #region Eingabewerte
        /// <summary>
        /// Commits the depression heating setpoint when Return is pressed. Any other key passes
        /// through with no effect. An accepted value is scaled to hundredths and written with index
        /// 16.
        /// </summary>
        private void textBox27_KeyDown(object sender, KeyEventArgs e)
        {
            // Parsing failures, such as empty or non-numeric text, jump to the catch below. It
            // shows the same message as an out-of-range number and reverts the box.
            try
            {
                // Only Return commits from this handler. Other keystrokes just edit the text until
                // Return is pressed or the Leave handler runs.
                if (e.KeyCode == Keys.Return)
                {
                    // The exclusive-or passes only when exactly one comparison is true. For 25 the
                    // first is true and the second false, so it is accepted. For -250 both are
                    // true, and for 250 both are false, so both are rejected. The net accepted
                    // range is above -200 up to 199.99.
                    if (Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= 199.99 ^  Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= -200)
                    {
                        // The form instance is locked only around the write and the saved-text
                        // update. The finally block releases it even if SetValue throws.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Scales to hundredths. Under a comma-decimal culture "21,5" parses to
                        // 21.5 and becomes 2150. Convert.ToInt64 rounds to the nearest integer, so
                        // a product such as 28.999999999999996 becomes 29.
                        Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(TbSetDepressionHeatingTemp.Text) * 100);
                        // The second argument selects which setpoint is written. This box always
                        // uses 16, and each field in the region has its own index.
                        SetValue(temperatur1,16);
                        // Stored only after the write returns, so it becomes the text restored by
                        // later rejections. If SetValue throws, this line is skipped and the catch
                        // restores the earlier text.
                        valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the text saved by the Enter handler or by the last successful
                        // commit, so a rejected entry does not stay in the box.
                        TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
                    }
                }
            }
                catch (Exception ex)
                {
                    // Reached when parsing throws, for example on empty text. The user sees the
                    // same message as for an out-of-range number.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
                } 
        
        }
        /// <summary>
        /// Runs the same check and write as the Return path when focus leaves the box. A value
        /// already committed with Return is therefore written a second time on leaving.
        /// </summary>
        private void textBox27_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same exclusive-or test as the KeyDown path: the value must be above -200 and no
                // more than 199.99.
                if (Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // Same hundredths scaling as on Return, so 199.99 becomes 19999.
                    Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(TbSetDepressionHeatingTemp.Text) * 100);
                    SetValue(temperatur1, 16);
                    valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Reverts to the saved text before focus settles elsewhere, so the box shows
                    // the last value that was written.
                    TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Non-numeric text on leaving is handled exactly like an out-of-range value.
                TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
            }     
        }
        /// <summary>
        /// Records the text on entry, giving the KeyDown and Leave handlers a value to restore if
        /// the edit is rejected.
        /// </summary>
        private void textBox27_Enter(object sender, EventArgs e)
        {
            valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Day cooling setpoint, written with index 17. Validation, scaling and restore follow the
        /// depression heating handlers.
        /// </summary>
        private void textBox68_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Exclusive-or range test: -12 gives true xor false and passes, while -200
                    // makes both sides true and is rejected.
                    if(Convert.ToDouble(SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(SetDayCoolingTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // For example, "18" becomes 1800 before being written with index 17.
                        Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(SetDayCoolingTemp.Text) * 100);
                        SetValue(temperatur1,17);
                        // Becomes the restore value for this box's later rejections.
                        valuesetdaycooling = SetDayCoolingTemp.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to the day cooling text saved on Enter or at the last commit.
                        SetDayCoolingTemp.Text = valuesetdaycooling;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                SetDayCoolingTemp.Text = valuesetdaycooling;
            }
        }
        /// <summary>
        /// Focus-loss counterpart of the day cooling Return handler, writing with index 17.
        /// </summary>
        private void textBox68_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts above -200 up to 199.99, as the Return path does.
                if (Convert.ToDouble(SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(SetDayCoolingTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(SetDayCoolingTemp.Text) * 100);
                    SetValue(temperatur1, 17);
                    valuesetdaycooling = SetDayCoolingTemp.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Restores the saved day cooling text after the message is dismissed.
                    SetDayCoolingTemp.Text = valuesetdaycooling;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                SetDayCoolingTemp.Text = valuesetdaycooling;
            }
        }
        /// <summary>
        /// Captures the day cooling text before editing for later restores.
        /// </summary>
        private void textBox68_Enter(object sender, EventArgs e)
        {
            valuesetdaycooling = SetDayCoolingTemp.Text;
        }
        /// <summary>
        /// Night cooling setpoint, written with index 18 on Return.
        /// </summary>
        private void textBox69_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 199.99 passes (true xor false), while 200 gives false xor false and is
                    // rejected.
                    if (Convert.ToDouble(TbSetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightCoolingTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Scaled to hundredths: "-5,25" becomes -525.
                        Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(TbSetNightCoolingTemp.Text) * 100);
                        SetValue(temperatur1,18);
                        valuesetnightcooling = TbSetNightCoolingTemp.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the last accepted night cooling text.
                        TbSetNightCoolingTemp.Text = valuesetnightcooling;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbSetNightCoolingTemp.Text = valuesetnightcooling;
            }
        }
        /// <summary>
        /// Repeats the night cooling write when focus leaves, so Return followed by Tab writes
        /// index 18 twice.
        /// </summary>
        private void textBox69_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same accepted range, above -200 up to 199.99.
                if (Convert.ToDouble(TbSetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightCoolingTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(TbSetNightCoolingTemp.Text) * 100);
                    SetValue(temperatur1, 18);
                    valuesetnightcooling = TbSetNightCoolingTemp.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Restores the saved night cooling text on an out-of-range value.
                    TbSetNightCoolingTemp.Text = valuesetnightcooling;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbSetNightCoolingTemp.Text = valuesetnightcooling;
            }
        }
        /// <summary>
        /// Saves the night cooling text on entry as the fallback value.
        /// </summary>
        private void textBox69_Enter(object sender, EventArgs e)
        {
            valuesetnightcooling = TbSetNightCoolingTemp.Text;
        }
        /// <summary>
        /// Depression cooling setpoint, written with index 19 on Return.
        /// </summary>
        private void textBox70_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Exclusive-or test with the same bounds: above -200 up to 199.99.
                    if (Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // "30" becomes 3000 before writing.
                        Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(TbSetDepressionCoolingTemp.Text) * 100);
                        SetValue(temperatur1,19);
                        valuesetdepresscooling = TbSetDepressionCoolingTemp.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to the depression cooling text saved earlier.
                        TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
            }
        }
        /// <summary>
        /// Leave counterpart for depression cooling, with the same checks and index 19.
        /// </summary>
        private void textBox70_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts the same range as the Return path.
                if (Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(TbSetDepressionCoolingTemp.Text) * 100);
                    SetValue(temperatur1, 19);
                    valuesetdepresscooling = TbSetDepressionCoolingTemp.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Parse failure on leaving also restores the saved text.
                TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
            } 
        }
        /// <summary>
        /// Stores the depression cooling text as the restore value.
        /// </summary>
        private void textBox70_Enter(object sender, EventArgs e)
        {
            valuesetdepresscooling = TbSetDepressionCoolingTemp.Text;
        }
        /// <summary>
        /// Minimum relative correction, written with index 32. It accepts only zero or negative
        /// input and writes its magnitude.
        /// </summary>
        private void textBox32_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The first bound here is 0. -5 gives true xor false and passes, while 3
                    // (false xor false) and -250 (true xor true) are rejected. The accepted range
                    // is above -200 up to 0 inclusive.
                    if (Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= 00 ^ Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Multiplying by -100 flips the sign. -1,5 becomes 150 and 0 becomes 0, so
                        // the written value stays non-negative within the accepted range.
                        Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(TbMinRelativeTempCorrection.Text) * -100);
                        SetValue(temperatur1,32);
                        valueminreltempcorr = TbMinRelativeTempCorrection.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The message and caption state the negative-only range for this field.
                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the minimum relative correction text saved earlier.
                        TbMinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbMinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// Leave counterpart writing index 32 with the same sign flip.
        /// </summary>
        private void textBox32_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts above -200 up to 0, as on Return.
                if (Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= 00 ^ Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // Same negation: -0,75 becomes 75.
                    Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(TbMinRelativeTempCorrection.Text)*-100);
                    SetValue(temperatur1, 32);
                    valueminreltempcorr = TbMinRelativeTempCorrection.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbMinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Non-numeric text on leaving reverts to the saved value.
                TbMinRelativeTempCorrection.Text = valueminreltempcorr;
            }     
        }
        /// <summary>
        /// Saves the minimum relative correction text on entry.
        /// </summary>
        private void textBox32_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = TbMinRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Maximum relative correction, written with index 33. It accepts positive input only.
        /// </summary>
        private void textBox31_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The comparisons use 199.99 and 0. 5 passes (true xor false). 0 makes both
                    // true and -3 does too, so both are rejected, and 250 makes both false. The
                    // accepted range is above 0 up to 199.99.
                    if (Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 00)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Plain hundredths scaling without a sign flip: 2,5 becomes 250.
                        Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(TbMaxRelativeTempCorrection.Text) * 100);
                        SetValue(temperatur1,33);
                        valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to the last accepted maximum relative correction text.
                        TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        /// <summary>
        /// Leave counterpart writing index 33.
        /// </summary>
        private void textBox31_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range as on Return, so 0 is rejected here too.
                if (Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 00)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(TbMaxRelativeTempCorrection.Text) * 100);
                    SetValue(temperatur1, 33);
                    valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 199,99)";
                    string caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // A parse failure restores the saved maximum correction text.
                TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }     
        }
        /// <summary>
        /// Captures the maximum correction text before editing.
        /// </summary>
        private void textBox31_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Minimum user settings temperature, written with index 34. Its restore value is kept in
        /// valuemindndtemp.
        /// </summary>
        private void textBox72_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts above -200 up to 199.99 through the same exclusive-or form.
                    if (Convert.ToDouble(TbMinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(TbMinUserSettingsTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // "15" becomes 1500.
                        Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(TbMinUserSettingsTemp.Text) * 100);
                        SetValue(temperatur1,34);
                        valuemindndtemp = TbMinUserSettingsTemp.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }

                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the text kept in valuemindndtemp.
                        TbMinUserSettingsTemp.Text = valuemindndtemp;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbMinUserSettingsTemp.Text = valuemindndtemp;
            }
        }
        /// <summary>
        /// Leave counterpart writing index 34.
        /// </summary>
        private void textBox72_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same bounds as the Return path.
                if (Convert.ToDouble(TbMinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(TbMinUserSettingsTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(TbMinUserSettingsTemp.Text) * 100);
                    SetValue(temperatur1,34);
                    valuemindndtemp = TbMinUserSettingsTemp.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }

                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbMinUserSettingsTemp.Text = valuemindndtemp;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // A parse failure on leaving reverts the minimum user settings text.
                TbMinUserSettingsTemp.Text = valuemindndtemp;
            }
        }
        /// <summary>
        /// Saves the minimum user settings text on entry.
        /// </summary>
        private void textBox72_Enter(object sender, EventArgs e)
        {
            valuemindndtemp = TbMinUserSettingsTemp.Text;
        }
        /// <summary>
        /// Maximum user settings temperature, written with index 35. Its restore value is kept in
        /// valuemaxdndtemp.
        /// </summary>
        private void textBox71_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same exclusive-or test, above -200 up to 199.99. Nothing here compares it
                    // with the minimum field.
                    if (Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // "28" becomes 2800.
                        Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(TbMaxUserSettingsTemp.Text) * 100);
                        SetValue(temperatur1,35);
                        valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }

                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the text kept in valuemaxdndtemp.
                        TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
            }
        }
        /// <summary>
        /// Leave counterpart writing index 35.
        /// </summary>
        private void textBox71_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range as on Return.
                if (Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(TbMaxUserSettingsTemp.Text) * 100);
                    SetValue(temperatur1,35);
                    valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }

                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // A parse failure restores the saved maximum user settings text.
                TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
            }
        }  
        /// <summary>
        /// Saves the maximum user settings text on entry.
        /// </summary>
        private void textBox71_Enter(object sender, EventArgs e)
        {
            valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
        }
        /// <summary>
        /// Temperature sensor correction, written with index 36. Its message box uses a caption
        /// naming the field instead of repeating the message.
        /// </summary>
        private void textBox37_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts above -200 up to 199.99: -1 passes, -200 does not.
                    if (Convert.ToDouble(TbTempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(TbTempSensCorr.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // "-0,5" becomes -50.
                        Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(TbTempSensCorr.Text) * 100);
                        SetValue(temperatur1,36);
                        valuetempsensorcorr = TbTempSensCorr.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        // This caption differs from the message, unlike the setpoint boxes above.
                        string caption = "Temp sensor corr.";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        TbTempSensCorr.Text = valuetempsensorcorr;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbTempSensCorr.Text = valuetempsensorcorr;
            }
        }
        /// <summary>
        /// Leave counterpart writing index 36.
        /// </summary>
        private void textBox37_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same bounds as the Return path.
                if (Convert.ToDouble(TbTempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(TbTempSensCorr.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    Int64 temperatur1 = Convert.ToInt64(Convert.ToDouble(TbTempSensCorr.Text) * 100);
                    SetValue(temperatur1, 36);
                    valuetempsensorcorr = TbTempSensCorr.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Temp sensor corr.";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbTempSensCorr.Text = valuetempsensorcorr;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // A parse failure restores the saved sensor correction text.
                TbTempSensCorr.Text = valuetempsensorcorr;
            }     
        }
        /// <summary>
        /// Saves the sensor correction text on entry.
        /// </summary>
        private void textBox37_Enter(object sender, EventArgs e)
        {
            valuetempsensorcorr = TbTempSensCorr.Text;
        }
        /// <summary>
        /// Temperature step, written with SetMaskValue and index 38 rather than SetValue, and
        /// limited to 0 through 2.55.
        /// </summary>
        private void textBox39_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(TbTempStep.Text) <= 2.55 & Convert.ToDouble(TbTempStep.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        UInt16 temperatur1 = (UInt16)Convert.ToInt64(Convert.ToDouble(TbTempStep.Text) * 100);
                        SetMaskValue(0xff, temperatur1, 38);
                        valuesteptemp = TbTempStep.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Temperature step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the saved step text.
                        TbTempStep.Text = valuesteptemp;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbTempStep.Text = valuesteptemp;
            }
        }
        /// <summary>
        /// Leave counterpart writing the masked step value with index 38.
        /// </summary>
        private void textBox39_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same inclusive 0 to 2.55 range as on Return.
                if (Convert.ToDouble(TbTempStep.Text) <= 2.55 & Convert.ToDouble(TbTempStep.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // Same rounding and range as on Return: 1,27 becomes 127.
                    UInt16 temperatur1 = (UInt16)Convert.ToInt64(Convert.ToDouble(TbTempStep.Text) * 100);
                    SetMaskValue(0xff, temperatur1, 38);
                    valuesteptemp = TbTempStep.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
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
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // A parse failure restores the saved step text.
                TbTempStep.Text = valuesteptemp;
            }
        }
        /// <summary>
        /// Saves the step text on entry for later restores.
        /// </summary>
        private void textBox39_Enter(object sender, EventArgs e)
        {
            valuesteptemp = TbTempStep.Text;
        }
        /// <summary>
        /// Manual overheat checkbox. It writes only while outputsplay equals 1, so checkbox changes
        /// at other times send nothing.
        /// </summary>
        private void checkBox20_CheckedChanged(object sender, EventArgs e)
        {
            if (outputsplay == 1)
            {
                if (ChbManualoverheat.Checked == true)
                {
                    // Checking writes 2 under mask 0x02 with index 9. The uncheck branch writes 0
                    // under the same mask, so the two branches switch the same masked part.
                    SetMaskValue(0x02, 2, 9);
                    // Forces the manual output text to "100" before converting it, so checking
                    // always writes the same value.
                    TbManualoverHeat.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // No scaling by 100 here, unlike the temperature fields: "100" becomes 100 and
                    // is written under mask 0xff with index 10.
                    UInt16 temperatur1 = (UInt16)Convert.ToInt64(Convert.ToDouble(TbManualoverHeat.Text));
                    SetMaskValue(0xff, temperatur1, 10);
                    // Records the forced text as the field's last accepted value, matching the
                    // bookkeeping of the text box handlers.
                    valuemanualheatout = TbManualoverHeat.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    // Unchecking clears only the 0x02-masked value at index 9. The index 10 value
                    // and the manual output text are left unchanged.
                    SetMaskValue(0x02, 00, 9);
                }
            }
        }
        #endregion
     
    }
}
