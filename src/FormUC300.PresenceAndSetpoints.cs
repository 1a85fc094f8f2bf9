/*
 * Turns clicks, ticks and typed numbers on the form into device writes: the relay buttons pass
 * single-bit values to SetRelayValue, the checkboxes set or clear one bit through SetMaskValue
 * with the same third argument 45, and the text boxes send a number scaled to hundredths through
 * SetValue. Every numeric box follows one cycle: Enter saves the current text as the last good
 * value, then Return or Leave parses the text, applies an exclusive-or range test, writes under a
 * lock on the form and saves the new text. A rejection or a parse failure shows a message box and
 * puts the saved text back. Switching tabs calls allowedmodes or setmodes with a play flag held at
 * 0. The checkbox handlers write only while playpresencemode is 1, so checkbox changes raised
 * during allowedmodes are not sent.
 */
using System;
using System.Threading;
using System.Windows.Forms;


using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;




namespace Caldelio	     
{
	public partial class FormUC300 : System.Windows.Forms.Form
	{

        /// <summary>
        /// Each relay button passes one power-of-two value (2, 4, 8 or 16) to SetRelayValue, so the
        /// four buttons use four distinct single bits; this one uses 2.
        /// </summary>
        private void btoutcool_Click(object sender, EventArgs e)
        {
             
               SetRelayValue(2);
 
        }

        /// <summary>
        /// Passes 4, the bit after the one used by btoutcool.
        /// </summary>
        private void btoutfan1_Click(object sender, EventArgs e)
        {

            SetRelayValue(4);
   
        }

        /// <summary>
        /// Passes 8, the bit after the one used by btoutfan1.
        /// </summary>
        private void btoutfan2_Click(object sender, EventArgs e)
        {

            SetRelayValue(8);
  
        }

        /// <summary>
        /// Passes 16, the highest of the four single-bit values used by these buttons.
        /// </summary>
        private void btoutfan3_Click(object sender, EventArgs e)
        {

            SetRelayValue(16);
      
        }

        /// <summary>
        /// The two if blocks are independent. Only the block that matches the newly selected index
        /// runs, and any other index does nothing.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 0)
            {
                // playpresencemode is dropped to 0 around allowedmodes, so any CheckedChanged
                // event raised while that call runs sees 0 and skips SetMaskValue. The flag goes
                // back to 1 only after the call returns, so user clicks made after that point are
                // written again.
                playpresencemode = 0;
                allowedmodes();
                playpresencemode = 1;
            }

            if (tabControl2.SelectedIndex == 1)
            {
                // Same pattern for the second tab: playsetmodes reads 0 for the whole setmodes
                // call and 1 once it returns.
                playsetmodes = 0;
                setmodes();
                playsetmodes = 1;
            }


        }

        /// <summary>
        /// All checkbox handlers here do nothing unless playpresencemode is 1. Otherwise they call
        /// SetMaskValue with a single-bit mask, a value equal to the mask when checked or 0 when
        /// unchecked, and the third argument 45. For example, ticking this box sends
        /// SetMaskValue(1, 1, 45) and unticking sends SetMaskValue(1, 0, 45).
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            // Guard that suppresses the write while the tab handler holds the flag at 0, so
            // checkbox changes made during allowedmodes are not sent back.
            if (playpresencemode == 1)
            {
                if (checkBox4.Checked == true)
                {
                    SetMaskValue(1, 1, 45);
                }
                else
                {
                    SetMaskValue(1, 0, 45);
                }
            }
        }

        /// <summary>
        /// Mask 2: checked sends SetMaskValue(2, 2, 45), unchecked sends SetMaskValue(2, 0, 45).
        /// </summary>
        private void checkBox22_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox22.Checked == true)
                {
                    SetMaskValue(2, 2, 45);
                }
                else
                {
                    SetMaskValue(2, 0, 45);
                }
            }
        }

        /// <summary>
        /// Mask 4 with the same third argument 45. The value is either the mask itself or 0, never
        /// any other bit.
        /// </summary>
        private void checkBox24_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox24.Checked == true)
                {
                    SetMaskValue(4, 4, 45);
                }
                else
                {
                    SetMaskValue(4, 0, 45);
                }
            }
        }

        /// <summary>
        /// Mask 8: checked sends 8, unchecked sends 0.
        /// </summary>
        private void checkBox26_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox26.Checked == true)
                {
                    SetMaskValue(8, 8, 45);
                }
                else
                {
                    SetMaskValue(8, 0, 45);
                }
            }
        }

        /// <summary>
        /// Mask 16, the highest mask used by these checkbox handlers.
        /// </summary>
        private void checkBox27_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox27.Checked == true)
                {
                    SetMaskValue(16, 16, 45);
                }
                else
                {
                    SetMaskValue(16, 0, 45);
                }
            }
        }

        /// <summary>
        /// checkBox3 sends exactly the same calls as checkBox4 (mask 1, argument 45). Both boxes
        /// therefore drive one bit, and whichever box changed last decides what was sent.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox3.Checked == true)
                {
                    SetMaskValue(1, 1, 45);
                }
                else
                {
                    SetMaskValue(1, 0, 45);
                }
            }
        }

        /// <summary>
        /// Same calls as checkBox22, mask 2, so the two boxes share one bit.
        /// </summary>
        private void checkBox23_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox23.Checked == true)
                {
                    SetMaskValue(2, 2, 45);
                }
                else
                {
                    SetMaskValue(2, 0, 45);
                }
            }
        }

        /// <summary>
        /// Same calls as checkBox24, mask 4. No second box in this file sends masks 8 or 16.
        /// </summary>
        private void checkBox25_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox25.Checked == true)
                {
                    SetMaskValue(4, 4, 45);
                }
                else
                {
                    SetMaskValue(4, 0, 45);
                }
            }
        }

        /// <summary>
        /// Return commits the text in TbSetTempCorrection, and any other key leaves the try block
        /// without effect. The bounds are the texts valueminreltempcorr and valuemaxreltempcorr.
        /// The min and max correction boxes below store these on their Enter and after a successful
        /// write, so this range follows whatever those boxes last held.
        /// </summary>
        private void textBox26_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(TbSetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(TbSetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
                    {


                        // The form itself is the lock object, so the write and the update of the
                        // saved text are serialized with any other code locking the same form. The
                        // finally releases the lock even if SetValue throws; the outer catch then
                        // shows the message and restores the old text.
                        Monitor.Enter(this);
                        try
                        {
                        // Converts to hundredths: 2.35 becomes 235 and -1.5 becomes -150.
                        // Convert.ToInt64 rounds any remaining fraction to the nearest integer,
                        // sending halves to the even neighbour.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(TbSetTempCorrection.Text)) * 100);

                        SetValue(value, 11);

                        // Stored only after SetValue returns, so a write that throws leaves the
                        // previous good text for the catch block to restore.
                        valuesettempcorr = TbSetTempCorrection.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {


                        // Parseable but out-of-range input: the message quotes the current bound
                        // texts, and the box is reset to the last saved value, discarding what was
                        // typed.
                        string Script = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string Title = "Value out of range";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(Script, Title, Button);
                        TbSetTempCorrection.Text = valuesettempcorr;

                    }

                }
            }
            catch (Exception ex)
            {

                // Ends here on parse failures (empty or non-numeric text in the box or in either
                // bound text) and on exceptions from SetValue. These get the same message and
                // restore as an out-of-range number.
                string Script = "Only number ("+valueminreltempcorr+" ->" +valuemaxreltempcorr+")";
                string Title = "Value out of range";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbSetTempCorrection.Text = valuesettempcorr;
  
            }
        }

        /// <summary>
        /// Leaving the box runs the same test and write as pressing Return, but without the key
        /// check. Pressing Return and then moving focus away therefore sends the same value a
        /// second time.
        /// </summary>
        private void textBox26_Leave(object sender, EventArgs e)
        {
            try
             {
                      // Same min <= x <= max test as the Return path; the bounds are re-read at
                      // this moment, not cached from the Return press.
                      if(Convert.ToDouble(TbSetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(TbSetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
                    {


                        Monitor.Enter(this);
                        try
                        {
                        Int64 value = Convert.ToInt64((Convert.ToDouble(TbSetTempCorrection.Text))*100);

                        SetValue(value, 11);

                        valuesettempcorr = TbSetTempCorrection.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {


                        string Script = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string Title = "Value out of range";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(Script, Title, Button);
                        TbSetTempCorrection.Text = valuesettempcorr;

                    }
             }
            catch (Exception ex)
            {

                string Script = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string Title = "Value out of range";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbSetTempCorrection.Text = valuesettempcorr;

            }
        }

        /// <summary>
        /// Focus snapshot: the text present when the box is entered is what a rejection restores,
        /// until a successful write replaces it.
        /// </summary>
        private void textBox26_Enter(object sender, EventArgs e)
        {
            valuesettempcorr = TbSetTempCorrection.Text;
        }

        /// <summary>
        /// Day heating box: accepted values are sent with second argument 14 and saved in
        /// valuesetdayheating.
        /// </summary>
        private void textBox25_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {


                    // With fixed bounds the exclusive-or accepts -200 < x <= 199.99. For example,
                    // -150 gives true ^ false and passes, -200 gives true ^ true and fails, and
                    // 200 gives false ^ false and fails.
                    if (Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDayHeatingTemp.Text) <= -200)
                    {

                        Monitor.Enter(this);
                        try
                        {
                        // Scaled to hundredths: -150 becomes -15000 and 199.99 becomes 19999.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(TbSetDayHeatingTemp.Text)) * 100);

                        SetValue(value, 14);

                        valuesetdayheating = TbSetDayHeatingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {


                        // Script and Title carry the same text, so the dialog shows the range both
                        // in its caption and in its body.
                        string Script = "Only number (-199,99 -> +199,99)";
                        string Title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(Script, Title, Button);
                        TbSetDayHeatingTemp.Text = valuesetdayheating;

                    }

                }
            }
            catch (Exception ex)
            {

                // Reached for unparseable text or a throwing SetValue, and restores
                // valuesetdayheating exactly like the out-of-range branch.
                string Script = "Only number (-199,99 -> +199,99)";
                string Title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbSetDayHeatingTemp.Text = valuesetdayheating;

            }
        }

        /// <summary>
        /// Focus-loss path with the same range test and second argument 14; it does not check which
        /// key or control caused the loss of focus.
        /// </summary>
        private void textBox25_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDayHeatingTemp.Text) <= -200)
                {

                    Monitor.Enter(this);
                    try
                    {
                    Int64 value = Convert.ToInt64((Convert.ToDouble(TbSetDayHeatingTemp.Text))*100);

                    SetValue(value, 14);

                    valuesetdayheating = TbSetDayHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {


                    string Script = "Only number (-199,99 -> +199,99)";
                    string Title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(Script, Title, Button);
                    TbSetDayHeatingTemp.Text = valuesetdayheating;

                }
            }
            catch (Exception ex)
            {

                string Script = "Only number (-199,99 -> +199,99)";
                string Title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbSetDayHeatingTemp.Text = valuesetdayheating;

            }
        }

        /// <summary>
        /// Saves the text to restore if the next commit is rejected.
        /// </summary>
        private void textBox25_Enter(object sender, EventArgs e)
        {
            valuesetdayheating = TbSetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Night heating box: same test and scaling as the day box, sent with second argument 15
        /// and saved in valuesetnightheating.
        /// </summary>
        private void textBox29_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {


                    // Accepts -200 < x <= 199.99; for example 18.5 passes and is sent as 1850.
                    if (Convert.ToDouble(TbSetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightHeatingTemp.Text) <= -200)
                    {

                        Monitor.Enter(this);
                        try
                        {
                        Int64 value = Convert.ToInt64((Convert.ToDouble(TbSetNightHeatingTemp.Text)) * 100);

                        SetValue(value, 15);

                        valuesetnightheating = TbSetNightHeatingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {


                        string Script = "Only number (-199,99 -> +199,99)";
                        string Title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(Script, Title, Button);
                        // The restore uses valuesetnightheating, which holds the text from focus
                        // entry or from the last successful write.
                        TbSetNightHeatingTemp.Text = valuesetnightheating;

                    }

                }
            }
            catch (Exception ex)
            {

                string Script = "Only number (-199,99 -> +199,99)";
                string Title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbSetNightHeatingTemp.Text = valuesetnightheating;

            }
        }

        /// <summary>
        /// Focus-loss path with second argument 15.
        /// </summary>
        private void textBox29_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbSetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightHeatingTemp.Text) <= -200)
                {

                    Monitor.Enter(this);
                    try
                    {
                    Int64 value = Convert.ToInt64((Convert.ToDouble(TbSetNightHeatingTemp.Text))*100);

                    SetValue(value, 15);

                    valuesetnightheating = TbSetNightHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {


                    string Script = "Only number (-199,99 -> +199,99)";
                    string Title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(Script, Title, Button);
                    TbSetNightHeatingTemp.Text = valuesetnightheating;

                }
            }
            catch (Exception ex)
            {

                string Script = "Only number (-199,99 -> +199,99)";
                string Title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbSetNightHeatingTemp.Text = valuesetnightheating;

            }
        }

        /// <summary>
        /// Snapshot used by the restore in both night heating handlers.
        /// </summary>
        private void textBox29_Enter(object sender, EventArgs e)
        {
            valuesetnightheating = TbSetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Third heating box: same range and scaling, second argument 16, saved in
        /// valuesetdepressheating.
        /// </summary>
        private void textBox27_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {


                    if (Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= -200)
                    {

                        Monitor.Enter(this);
                        try
                        {
                        // For example, 12.25 becomes 1225.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(TbSetDepressionHeatingTemp.Text)) * 100);

                        SetValue(value, 16);

                        valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {


                        string Script = "Only number (-199,99 -> +199,99)";
                        string Title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(Script, Title, Button);
                        TbSetDepressionHeatingTemp.Text = valuesetdepressheating;

                    }

                }
            }
            catch (Exception ex)
            {

                string Script = "Only number (-199,99 -> +199,99)";
                string Title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbSetDepressionHeatingTemp.Text = valuesetdepressheating;

            }
        }

        /// <summary>
        /// Focus-loss path with second argument 16; a Return followed by Leave writes twice.
        /// </summary>
        private void textBox27_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= -200)
                {

                    Monitor.Enter(this);
                    try
                    {
                    Int64 value = Convert.ToInt64((Convert.ToDouble(TbSetDepressionHeatingTemp.Text))*100);

                    SetValue(value, 16);

                    valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {


                    string Script = "Only number (-199,99 -> +199,99)";
                    string Title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(Script, Title, Button);
                    TbSetDepressionHeatingTemp.Text = valuesetdepressheating;

                }
            }
            catch (Exception ex)
            {

                string Script = "Only number (-199,99 -> +199,99)";
                string Title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbSetDepressionHeatingTemp.Text = valuesetdepressheating;

            }
        }

        /// <summary>
        /// Snapshot used by the restore in both handlers for this box.
        /// </summary>
        private void textBox27_Enter(object sender, EventArgs e)
        {
            valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Minimum relative correction, sent with second argument 32. The saved text also becomes
        /// the lower bound tested by TbSetTempCorrection.
        /// </summary>
        private void textBox32_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {


                    // Accepts -200 < x <= 0. For example, -3 gives true ^ false and passes, 0 also
                    // passes, 1 gives false ^ false and fails, and -200 gives true ^ true and
                    // fails.
                    if (Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= -200)
                    {

                        Monitor.Enter(this);
                        try
                        {
                        // Multiplies by -100, so the non-positive input is sent as a non-negative
                        // number: -2.5 becomes 250 and 0 stays 0. valueminreltempcorr keeps the
                        // signed text, which is what the correction range test compares against.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(TbMinRelativeTempCorrection.Text)) * -100);

                        SetValue(value, 32);

                        valueminreltempcorr = TbMinRelativeTempCorrection.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {


                        string Script = "Only number (-199,99 -> 0)";
                        string Title = "Only number (-199,99 -> 0)";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(Script, Title, Button);
                        TbMinRelativeTempCorrection.Text = valueminreltempcorr;

                    }

                }
            }
            catch (Exception ex)
            {

                string Script = "Only number (-199,99 -> 0)";
                string Title = "Only number (-199,99 -> 0)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbMinRelativeTempCorrection.Text = valueminreltempcorr;

            }
        }

        /// <summary>
        /// Focus-loss path with the same sign flip and second argument 32.
        /// </summary>
        private void textBox32_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= -200)
                {

                    Monitor.Enter(this);
                    try
                    {
                    Int64 value = Convert.ToInt64((Convert.ToDouble(TbMinRelativeTempCorrection.Text)) * -100);

                    SetValue(value, 32);

                    valueminreltempcorr = TbMinRelativeTempCorrection.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {


                    string Script = "Only number (-199,99 -> 0)";
                    string Title = "Only number (-199,99 -> 0)";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(Script, Title, Button);
                    TbMinRelativeTempCorrection.Text = valueminreltempcorr;

                }
            }
            catch (Exception ex)
            {

                string Script = "Only number (-199,99 -> 0)";
                string Title = "Only number (-199,99 -> 0)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbMinRelativeTempCorrection.Text = valueminreltempcorr;

            }
        }

        /// <summary>
        /// Because this field doubles as the lower bound for TbSetTempCorrection, merely focusing
        /// this box sets that bound to whatever text is in it, even before any write.
        /// </summary>
        private void textBox32_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = TbMinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Maximum relative correction, sent with second argument 33. The saved text also becomes
        /// the upper bound tested by TbSetTempCorrection.
        /// </summary>
        private void textBox31_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 < x <= 199.99. Unlike the minimum box, 0 itself fails here,
                    // because x <= 0 makes both sides true. For example, 3.5 passes.
                    if (Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 0)
                    {




                        Monitor.Enter(this);
                        try
                        {
                        // Positive scaling, unlike the minimum box: 3.5 becomes 350.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(TbMaxRelativeTempCorrection.Text)) * 100);

                        SetValue(value, 33);

                        valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {


                        string Script = "Only number (0 -> 199,99)";
                        string Title = "Only number (0 -> 199,99)";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(Script, Title, Button);
                        TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;

                    }

                }
            }
            catch (Exception ex)
            {

                string Script = "Only number (0 -> 199,99)";
                string Title = "Only number (0 -> 199,99)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;

            }
        }

        /// <summary>
        /// Focus-loss path with second argument 33.
        /// </summary>
        private void textBox31_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 0)
                {



                    Monitor.Enter(this);
                    try
                    {
                    Int64 value = Convert.ToInt64((Convert.ToDouble(TbMaxRelativeTempCorrection.Text)) * 100);

                    SetValue(value, 33);

                    valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {


                    string Script = "Only number (0 -> 199,99)";
                    string Title = "Only number (0 -> 199,99)";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(Script, Title, Button);
                    TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;

                }
            }
            catch (Exception ex)
            {

                string Script = "Only number (0 -> 199,99)";
                string Title = "Only number (0 -> 199,99)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;

            }
        }

        /// <summary>
        /// Focusing this box sets the upper bound for TbSetTempCorrection to its current text, even
        /// if no write follows.
        /// </summary>
        private void textBox31_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Lower user setting, sent with second argument 34 and saved in valuemindndtemp. It is
        /// range-checked on its own, with no comparison against the maximum box.
        /// </summary>
        private void textBox72_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same open-below range as the heating boxes: -200 < x <= 199.99.
                    if (Convert.ToDouble(TbMinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(TbMinUserSettingsTemp.Text) <= -200)
                    {




                        Monitor.Enter(this);
                        try
                        {
                        // For example, 16 becomes 1600.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(TbMinUserSettingsTemp.Text)) * 100);

                        SetValue(value, 34);

                        valuemindndtemp = TbMinUserSettingsTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {


                        string Script = "Only number (-199,99 -> +199,99)";
                        string Title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(Script, Title, Button);
                        TbMinUserSettingsTemp.Text = valuemindndtemp;

                    }

                }
            }
            catch (Exception ex)
            {

                string Script = "Only number (-199,99 -> +199,99)";
                string Title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbMinUserSettingsTemp.Text = valuemindndtemp;

            }
        }

        /// <summary>
        /// Focus-loss path with second argument 34.
        /// </summary>
        private void textBox72_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbMinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(TbMinUserSettingsTemp.Text) <= -200)
                {



                    Monitor.Enter(this);
                    try
                    {
                    Int64 value = Convert.ToInt64((Convert.ToDouble(TbMinUserSettingsTemp.Text)) * 100);

                    SetValue(value, 34);

                    valuemindndtemp = TbMinUserSettingsTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {


                    string Script = "Only number (-199,99 -> +199,99)";
                    string Title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(Script, Title, Button);
                    TbMinUserSettingsTemp.Text = valuemindndtemp;

                }
            }
            catch (Exception ex)
            {

                string Script = "Only number (-199,99 -> +199,99)";
                string Title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbMinUserSettingsTemp.Text = valuemindndtemp;

            }
        }

        /// <summary>
        /// Snapshot used by the restore in both handlers for this box.
        /// </summary>
        private void textBox72_Enter(object sender, EventArgs e)
        {
            valuemindndtemp = TbMinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Upper user setting, sent with second argument 35 and saved in valuemaxdndtemp. A value
        /// below the lower setting is not rejected here.
        /// </summary>
        private void textBox71_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < x <= 199.99; for example 26 passes and 250 fails.
                    if (Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= -200)
                    {




                        Monitor.Enter(this);
                        try
                        {
                        Int64 value = Convert.ToInt64((Convert.ToDouble(TbMaxUserSettingsTemp.Text)) * 100);

                        SetValue(value, 35);

                        valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {


                        string Script = "Only number (-199,99 -> +199,99)";
                        string Title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(Script, Title, Button);
                        TbMaxUserSettingsTemp.Text = valuemaxdndtemp;

                    }

                }
            }
            catch (Exception ex)
            {

                string Script = "Only number (-199,99 -> +199,99)";
                string Title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbMaxUserSettingsTemp.Text = valuemaxdndtemp;

            }
        }

        /// <summary>
        /// Focus-loss path with second argument 35.
        /// </summary>
        private void textBox71_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= -200)
                {



                    Monitor.Enter(this);
                    try
                    {
                    Int64 value = Convert.ToInt64((Convert.ToDouble(TbMaxUserSettingsTemp.Text)) * 100);

                    SetValue(value, 35);

                    valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {


                    string Script = "Only number (-199,99 -> +199,99)";
                    string Title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(Script, Title, Button);
                    TbMaxUserSettingsTemp.Text = valuemaxdndtemp;

                }
            }
            catch (Exception ex)
            {

                string Script = "Only number (-199,99 -> +199,99)";
                string Title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbMaxUserSettingsTemp.Text = valuemaxdndtemp;

            }
        }

        /// <summary>
        /// Snapshot used by the restore in both handlers for this box.
        /// </summary>
        private void textBox71_Enter(object sender, EventArgs e)
        {
            valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Sensor correction box, sent with second argument 36 and saved in valuetempsensorcorr.
        /// Its dialogs use a caption distinct from the range text.
        /// </summary>
        private void textBox37_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < x <= 199.99; for example -0.5 passes.
                    if (Convert.ToDouble(TbTempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(TbTempSensCorr.Text) <= -200)
                    {



                        Monitor.Enter(this);
                        try
                        {
                    // For example, -0.5 becomes -50 and 1.25 becomes 125.
                    Int64 value = Convert.ToInt64((Convert.ToDouble(TbTempSensCorr.Text))*100);

                        SetValue(value, 36);

                        valuetempsensorcorr = TbTempSensCorr.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {


                    string Script = "Only number (-199,99 -> +199,99)";
                    string Title = "Temp sensor corr.";
                        MessageBoxButtons Button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(Script, Title, Button);
                        TbTempSensCorr.Text = valuetempsensorcorr;

                    }

                }
            }
            catch (Exception ex)
            {

                string Script = "Only number (-199,99 -> +199,99)";
                string Title = "Temp sensor corr.";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbTempSensCorr.Text = valuetempsensorcorr;

            }
        }

        /// <summary>
        /// Focus-loss path with second argument 36.
        /// </summary>
        private void textBox37_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbTempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(TbTempSensCorr.Text) <= -200)
                {



                    Monitor.Enter(this);
                    try
                    {
                    Int64 value = Convert.ToInt64((Convert.ToDouble(TbTempSensCorr.Text))*100);

                    SetValue(value, 36);

                    valuetempsensorcorr = TbTempSensCorr.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {


                    string Script = "Only number (-199,99 -> +199,99)";
                    string Title = "Temp sensor corr.";
                    MessageBoxButtons Button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(Script, Title, Button);
                    TbTempSensCorr.Text = valuetempsensorcorr;

                }
            }
            catch (Exception ex)
            {

                string Script = "Only number (-199,99 -> +199,99)";
                string Title = "Temp sensor corr.";
                MessageBoxButtons Button = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(Script, Title, Button);
                TbTempSensCorr.Text = valuetempsensorcorr;

            }
        }

        /// <summary>
        /// Snapshot used by the restore in both sensor correction handlers.
        /// </summary>
        private void textBox37_Enter(object sender, EventArgs e)
        {
            valuetempsensorcorr = TbTempSensCorr.Text;
        }

    }
}
