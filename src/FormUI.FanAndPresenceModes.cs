/*
 * Event handlers for a settings form that turn keyboard entries, checkboxes and buttons into calls
 * on SetValue, SetMaskValue and SetValuetoeeprom. Numeric text boxes act only on the Return key.
 * They parse the text with the current culture and check it against a range; most then scale it to
 * hundredths and pass it, with a target field, to SetValue while holding the form's monitor. Each
 * mode checkbox puts either its bit value or 0 into the shared field m, then calls SetMaskValue
 * with that bit and one of two mask fields, and enables or disables a matching radio button. The
 * shared string valueremote1 holds the text to put back after a rejected entry; focus-enter
 * handlers and accepted entries fill it.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUI : System.Windows.Forms.Form
    {

        /// <summary>
        /// Writes the entry to maxremote1 as hundredths when Return is pressed. Unlike most
        /// handlers below, it does not record accepted text in valueremote1 and does not put old
        /// text back after a rejection, so the box keeps whatever was typed.
        /// </summary>
        private void textBox54_KeyDown(object sender, KeyEventArgs e)
        {



            // Text that does not parse, such as an empty box or letters, throws FormatException,
            // and an overflowing conversion throws OverflowException; both land in the catch
            // below, which shows the same message as an out-of-range number.
            try
            {
                // Every other key passes through untouched, so nothing is checked or sent while
                // the user is still typing.
                if (e.KeyCode == Keys.Return)
                {

                    // The XOR is true only when exactly one test holds, which leaves the window
                    // above -200 up to 199.99. For 50 the first test is true and the second false,
                    // so it passes; for -250 both are true and for 250 both are false, and XOR
                    // rejects both. The text is parsed with the current culture, so the decimal
                    // separator must match it.
                    if (Convert.ToDouble(textBox54.Text) <= 199.99 ^ Convert.ToDouble(textBox54.Text) <= -200.0)
                    {
                        // The lock is taken on the form object itself, so other code that locks on
                        // this form waits until the Monitor.Exit below.
                        Monitor.Enter(this);



                        // Scaling to hundredths: 21.5 becomes 2150. Convert.ToInt64 rounds to the
                        // nearest integer instead of truncating. This matters for binary doubles:
                        // 0.29 * 100 is 28.999999999999996, and it is stored as 29, not 28.
                        Int64 val = Convert.ToInt64((Convert.ToDouble(textBox54.Text)) * 100);

                        // The second argument chooses where SetValue writes; the handlers below
                        // repeat this pattern with other target fields.
                        SetValue(val, maxremote1);

                        Monitor.Exit(this);


                    }
                    else
                    {
                        // The rejection uses an OK-only message box; the returned DialogResult is
                        // assigned but not read.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);



                    }

                }


            }
            catch (Exception ex)
            {

                // Unparsable text gets the same message as an out-of-range value, and the box
                // content is left as it is.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

            }
        }


        /// <summary>
        /// Takes a number with up to two decimals and at most 2.55, and sends it through m and
        /// SetMaskValue under mask 255 instead of through SetValue. It then remembers the accepted
        /// text in valueremote1.
        /// </summary>
        private void textBox58_KeyDown(object sender, KeyEventArgs e)
        {



            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // Accepts values above 0 up to 2.55. Zero and negatives make both tests true,
                    // values over 2.55 make both false, and XOR rejects both cases.
                    if (Convert.ToDouble(textBox58.Text) <= 2.55 ^ Convert.ToDouble(textBox58.Text) <= 0.0)
                    {
                        Monitor.Enter(this);



                        // Example: 1.23 becomes 123. The upper bound 2.55 scales to 255, the
                        // largest value that fits the eight bits covered by mask 255 below. It
                        // also fits UInt16, so Convert.ToUInt16 cannot overflow for accepted
                        // input.
                        UInt16 val = Convert.ToUInt16((Convert.ToDouble(textBox58.Text)) * 100);


                        // m is assigned before SetMaskValue is called, the order every handler in
                        // this file keeps. val is passed on only through m, while step2 and 255 go
                        // to SetMaskValue directly.
                        m = val;
                        SetMaskValue(255L, step2);



                        // Stored so that a later rejected entry in any box that restores from
                        // valueremote1 shows this accepted text.
                        valueremote1 = textBox58.Text;
                        Monitor.Exit(this);


                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the last remembered text. valueremote1 is shared by all boxes,
                        // so this is whatever any handler stored last.
                        textBox58.Text = valueremote1;


                    }

                }


            }
            catch (Exception ex)
            {

                // The catch path mirrors the rejection path: same message, then the remembered
                // text is restored.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                textBox58.Text = valueremote1;
            }
        }

        /// <summary>
        /// Same Return-key flow as textBox54 but writes to minremote0. It also keeps the
        /// valueremote1 bookkeeping: accepted text is remembered and rejected text is replaced.
        /// </summary>
        private void textBox60_KeyDown(object sender, KeyEventArgs e)
        {



            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(textBox60.Text) <= 199.99 ^ Convert.ToDouble(textBox60.Text) <= -200.0)
                    {
                        Monitor.Enter(this);



                        // Negative entries stay signed through Int64: -5.25 becomes -525.
                        Int64 val = Convert.ToInt64((Convert.ToDouble(textBox60.Text)) * 100);

                        SetValue(val, minremote0);
                        // Recorded only after SetValue returns, so text that made SetValue throw
                        // is never remembered.
                        valueremote1 = textBox60.Text;
                        Monitor.Exit(this);


                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restoring here replaces the rejected text in the box, so Return on the
                        // same text is not retried.
                        textBox60.Text = valueremote1;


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
                textBox60.Text = valueremote1;
            }
        }
        /// <summary>
        /// Same flow as textBox60, with maxremote0 as the SetValue target.
        /// </summary>
        private void textBox59_KeyDown(object sender, KeyEventArgs e)
        {



            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(textBox59.Text) <= 199.99 ^ Convert.ToDouble(textBox59.Text) <= -200.0)
                    {
                        Monitor.Enter(this);



                        // Example: 199.99 scales to 19999, the largest hundredths value this range
                        // lets through; rounding absorbs the tiny binary error in the product.
                        Int64 val = Convert.ToInt64((Convert.ToDouble(textBox59.Text)) * 100);

                        SetValue(val, maxremote0);
                        valueremote1 = textBox59.Text;
                        Monitor.Exit(this);


                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        textBox59.Text = valueremote1;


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
                textBox59.Text = valueremote1;
            }
        }
        //Set FanMOde
        private void checkBox7_CheckedChanged(object sender, System.EventArgs e)
        {
            // m is 1 when checked and 0 when unchecked, while the mask argument stays 1 in both
            // cases. The pair therefore always names the same bit and only the value differs.
            // RbModesFanSetAuto can be used only while the box is checked.
            if (ChbModesFanAuto.Checked == true)
            {
                m = 1;
                SetMaskValue(1L, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(1L, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = false;

            }
        }



        //Set FanMOde
        private void checkBox8_CheckedChanged(object sender, System.EventArgs e)
        {
            // Bit value 2 in fanmodeeditmask, paired with RbModesFanSetOff; unchecking sends m = 0
            // with the same mask 2.
            if (ChbModesFanOff.Checked == true)
            {
                m = 2;
                SetMaskValue(2L, fanmodeeditmask);
                RbModesFanSetOff.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(2L, fanmodeeditmask);
                RbModesFanSetOff.Enabled = false;

            }
        }

        //Set FanMOde
        private void checkBox9_CheckedChanged(object sender, System.EventArgs e)
        {
            // Bit value 4 in fanmodeeditmask, paired with RbModesFanSetMan1; checking gives m = 4
            // and mask 4, unchecking gives m = 0 and mask 4.
            if (ChbModesFanMan1.Checked == true)
            {
                m = 4;
                SetMaskValue(4L, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(4L, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = false;

            }
        }



        //Set FanMOde
        private void checkBox10_CheckedChanged(object sender, System.EventArgs e)
        {
            // Bit value 8 in fanmodeeditmask, paired with RbModesFanSetMan2.
            if (ChbModesFanMan2.Checked == true)
            {
                m = 8;
                SetMaskValue(8L, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(8L, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = false;

            }
        }




        //Set FanMOde
        private void checkBox11_CheckedChanged(object sender, System.EventArgs e)
        {
            // Bit value 16 completes the fan set. The five fan checkboxes use 1, 2, 4, 8 and 16,
            // bits 0 through 4, so no two of them share a bit.
            if (ChbModesFanMan3.Checked == true)
            {
                m = 16;
                SetMaskValue(16L, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(16L, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = false;

            }
        }
        //Set PresenceMode

        private void checkBox12_CheckedChanged(object sender, System.EventArgs e)
        {
            // Bit value 256 in presencemodeeditmask, paired with radioButton7; the mask stays 256
            // whether the box is checked or not.
            if (checkBox12.Checked == true)
            {
                m = 256;
                SetMaskValue(256L, presencemodeeditmask);
                radioButton7.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(256L, presencemodeeditmask);
                radioButton7.Enabled = false;

            }
        }

        private void checkBox13_CheckedChanged(object sender, System.EventArgs e)
        {
            // Bit value 512 in presencemodeeditmask. Here radioButton8 is enabled before
            // SetMaskValue runs; the values passed are the same either way.
            if (checkBox13.Checked == true)
            {
                m = 512;
                radioButton8.Enabled = true;
                SetMaskValue(512L, presencemodeeditmask);
            }
            else
            {
                m = 0;
                SetMaskValue(512L, presencemodeeditmask);
                radioButton8.Enabled = false;

            }
        }


        /// <summary>
        /// Bit value 1024 in presencemodeeditmask, paired with radioButton9.
        /// </summary>
        private void checkBox14_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox14.Checked == true)
            {
                m = 1024;
                SetMaskValue(1024L, presencemodeeditmask);
                radioButton9.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(1024L, presencemodeeditmask);
                radioButton9.Enabled = false;

            }
        }



        /// <summary>
        /// Bit value 2048 in presencemodeeditmask, paired with radioButton10.
        /// </summary>
        private void checkBox15_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox15.Checked == true)
            {
                m = 2048;
                SetMaskValue(2048L, presencemodeeditmask);
                radioButton10.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(2048L, presencemodeeditmask);
                radioButton10.Enabled = false;

            }
        }




        /// <summary>
        /// Bit value 4096 closes this group. checkBox12 to checkBox16 cover 256 through 4096, bits
        /// 8 to 12 of presencemodeeditmask, clear of the presence bits 1 to 8 used further down.
        /// </summary>
        private void checkBox16_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox16.Checked == true)
            {
                m = 4096;
                SetMaskValue(4096L, presencemodeeditmask);
                radioButton11.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(4096L, presencemodeeditmask);
                radioButton11.Enabled = false;

            }
        }

        //Set Heating mode
        private void checkBox17_CheckedChanged(object sender, System.EventArgs e)
        {
            // The heat/cool options also go to fanmodeeditmask, at 256 and above. They sit in bits
            // 8 to 12 beside the fan bits 0 to 4 without overlap; 256 pairs with
            // RbModesHeatCoolSetOff.
            if (ChbModesHeatCoolOff.Checked == true)
            {
                m = 256;
                SetMaskValue(256L, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(256L, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = false;

            }
        }


        //Set Fan mode
        private void checkBox18_CheckedChanged(object sender, System.EventArgs e)
        {
            // Bit value 512 in fanmodeeditmask, paired with RbModesHeatCoolSetHeatonly.
            if (ChbModesHeatCoolHeatonly.Checked == true)
            {
                m = 512;
                SetMaskValue(512L, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(512L, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = false;

            }
        }

        //Set Fan mode
        private void checkBox19_CheckedChanged(object sender, System.EventArgs e)
        {
            // Bit value 1024 in fanmodeeditmask, paired with RbModesHeatCoolSetCoolonly.
            if (ChbModesHeatCoolCoolonly.Checked == true)
            {
                m = 1024;
                SetMaskValue(1024L, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(1024L, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = false;

            }
        }

        //Set Fan mode
        private void checkBox20_CheckedChanged(object sender, System.EventArgs e)
        {
            // Bit value 2048 in fanmodeeditmask, paired with RbModesHeatCoolSetFanonly.
            if (ChbModesHeatCoolFanonly.Checked == true)
            {
                m = 2048;
                SetMaskValue(2048L, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(2048L, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = false;

            }
        }

        //Set Fan mode
        private void checkBox21_CheckedChanged(object sender, System.EventArgs e)
        {
            // Bit value 4096 in fanmodeeditmask, the highest heat/cool bit, paired with
            // RbModesHeatCoolSetAuto.
            if (ChbModesHeatCoolAuto.Checked == true)
            {
                m = 4096;
                SetMaskValue(4096L, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(4096L, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = false;

            }
        }

        //Set PresenceMode

        private void checkBox22_CheckedChanged(object sender, System.EventArgs e)
        {
            // Bit value 1 in presencemodeeditmask, paired with RbModesPresenceSetComfort;
            // unchecking sends m = 0 with mask 1.
            if (ChbModesPresenceComfort.Checked == true)
            {
                m = 1;
                SetMaskValue(1L, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(1L, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = false;

            }
        }

        private void checkBox23_CheckedChanged(object sender, System.EventArgs e)
        {
            // Bit value 2 in presencemodeeditmask, paired with RbModesPresenceSetStandby.
            if (ChbModesPresenceStandby.Checked == true)
            {
                m = 2;
                SetMaskValue(2L, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(2L, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = false;

            }
        }


        private void checkBox24_CheckedChanged(object sender, System.EventArgs e)
        {
            // Bit value 4 in presencemodeeditmask, paired with RbModesPresenceSetOff.
            if (ChbModesPresenceOff.Checked == true)
            {
                m = 4;
                SetMaskValue(4L, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(4L, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = false;

            }
        }



        private void checkBox25_CheckedChanged(object sender, System.EventArgs e)
        {
            // Bit value 8 completes the presence set. The values 1, 2, 4 and 8 occupy bits 0 to 3
            // of presencemodeeditmask, below the 256 to 4096 bits of checkBox12 to checkBox16.
            if (ChbModesPresenceParty.Checked == true)
            {
                m = 8;
                SetMaskValue(8L, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = true;
            }
            else
            {
                m = 0;
                SetMaskValue(8L, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = false;

            }
        }

        /// <summary>
        /// Hands fanmodeeditmask to SetValuetoeeprom. The checkbox handlers above only call
        /// SetMaskValue; in this file, these buttons are the only callers of SetValuetoeeprom.
        /// </summary>
        private void button20_Click(object sender, System.EventArgs e) //SetFanModeandWriteToEEprom:
        {

            SetValuetoeeprom(fanmodeeditmask);

        }
        /// <summary>
        /// Passes presencemodeeditmask, the field the presence checkboxes use, to SetValuetoeeprom.
        /// </summary>
        private void button21_Click(object sender, System.EventArgs e) //SetPresenceModeandWriteToEEprom:
        {

            SetValuetoeeprom(presencemodeeditmask);
        }
        /// <summary>
        /// Makes the same call as button20, so either button triggers the same write.
        /// </summary>
        private void button22_Click(object sender, System.EventArgs e)
        {

            SetValuetoeeprom(fanmodeeditmask);
        }

        /// <summary>
        /// Makes the same call as button21.
        /// </summary>
        private void button23_Click(object sender, System.EventArgs e)
        {


            SetValuetoeeprom(presencemodeeditmask);
        }

        /// <summary>
        /// Passes the literal 56 instead of a named field.
        /// </summary>
        private void button24_Click(object sender, System.EventArgs e)
        {

            SetValuetoeeprom(56);
        }


        /// <summary>
        /// Copies the text into the shared valueremote1 when focus enters, giving the restore paths
        /// in the KeyDown handlers a previous value to put back.
        /// </summary>
        private void textBox50_Enter(object sender, EventArgs e)
        {


            valueremote1 = textBox50.Text;
        }

        /// <summary>
        /// Same focus snapshot for textBox51; it overwrites whatever an earlier box stored.
        /// </summary>
        private void textBox51_Enter(object sender, EventArgs e)
        {



            valueremote1 = textBox51.Text;
        }


        /// <summary>
        /// Same focus snapshot for textBox53.
        /// </summary>
        private void textBox53_Enter(object sender, EventArgs e)
        {


            valueremote1 = textBox53.Text;
        }
        /// <summary>
        /// Return in this box sends the entry to settemp in hundredths after the same range check
        /// as the other temperature boxes.
        /// </summary>
        private void textBox14_KeyDown(object sender, KeyEventArgs e)
        {



            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(textBox14.Text) <= 199.99 ^ Convert.ToDouble(textBox14.Text) <= -200.0)
                    {
                        Monitor.Enter(this);



                        // Example: 22.25 becomes 2225.
                        Int64 val = Convert.ToInt64((Convert.ToDouble(textBox14.Text)) * 100);

                        SetValue(val, settemp);


                        // Remembered only after SetValue returns.
                        valueremote1 = textBox14.Text;
                        Monitor.Exit(this);


                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Replaces the rejected text with the shared remembered value.
                        textBox14.Text = valueremote1;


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
                textBox14.Text = valueremote1;

            }
        }


        /// <summary>
        /// Same flow as textBox14, with setdaytemp as the target.
        /// </summary>
        private void textBox15_KeyDown(object sender, KeyEventArgs e)
        {



            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(textBox15.Text) <= 199.99 ^ Convert.ToDouble(textBox15.Text) <= -200.0)
                    {
                        Monitor.Enter(this);


                        // Example: 19.5 becomes 1950.
                        Int64 val = Convert.ToInt64((Convert.ToDouble(textBox15.Text)) * 100);

                        SetValue(val, setdaytemp);

                        valueremote1 = textBox15.Text;
                        Monitor.Exit(this);


                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        textBox15.Text = valueremote1;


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
                textBox15.Text = valueremote1; ;
            }
        }

        /// <summary>
        /// Same flow, with setnighttemp as the target.
        /// </summary>
        private void textBox16_KeyDown(object sender, KeyEventArgs e)
        {



            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(textBox16.Text) <= 199.99 ^ Convert.ToDouble(textBox16.Text) <= -200.0)
                    {
                        Monitor.Enter(this);



                        // Example: 16.8 becomes 1680.
                        Int64 val = Convert.ToInt64((Convert.ToDouble(textBox16.Text)) * 100);


                        SetValue(val, setnighttemp);

                        valueremote1 = textBox16.Text;
                        Monitor.Exit(this);


                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        textBox16.Text = valueremote1;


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
                textBox16.Text = valueremote1;
            }
        }





        //sset decimalnumbers
        private void textBox38_KeyDown(object sender, KeyEventArgs e)
        {




            // Combines two text boxes into one 16-bit value for decplaces1: textBox38 supplies the
            // low byte and textBox40 the high byte. Only textBox38 is range-checked here.
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // This uses < 0.0 rather than <= 0.0, so the window is 0 through 2 inclusive.
                    // Zero makes only the first test true and is accepted; -1 makes both true and
                    // is rejected.
                    if (Convert.ToDouble(textBox38.Text) <= 2.0 ^ Convert.ToDouble(textBox38.Text) < 0.0)
                    {
                        // The inner try/finally releases the monitor even when a conversion or
                        // SetValue throws; the exception then still reaches the outer catch.
                        Monitor.Enter(this);
                        try
                        {


                        // Whole numbers only: the double is rounded to nearest with ties to even,
                        // so 1.5 becomes 2 and 0.5 becomes 0.
                        Int16 val = (Int16)Convert.ToInt64(Convert.ToDouble(textBox38.Text));
                        // textBox40 is parsed without a range check. Text there that does not
                        // parse throws, and the error is reported with textBox38's message.
                        Int16 val2 = (Int16)Convert.ToInt64(Convert.ToDouble(textBox40.Text));

                        // The shift runs in int. Convert.ToInt16 throws OverflowException once the
                        // shifted value exceeds 32767, which happens for a textBox40 value of 128
                        // or more. Example: textBox40 = 1 and textBox38 = 2 give (1 << 8) + 2 =
                        // 258, hex 0x0102.
                        Int64 allval = Convert.ToInt16(val2 << 8) + Convert.ToInt16(val);



                        SetValue(allval, decplaces1);

                        // Only textBox38's text is remembered, not textBox40's.
                        valueremote1 = textBox38.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }


                    }
                    else
                    {
                        // The message states the 0 to 2 window that the check above accepts.
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        textBox38.Text = valueremote1;


                    }

                }


            }
            catch (Exception ex)
            {

                // Covers unparsable text in either box and the Int16 overflow from textBox40;
                // textBox38 is the box that gets restored.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                textBox38.Text = valueremote1;
            }
        }

        //SET setoutsidetemp
        private void textBox17_KeyDown(object sender, KeyEventArgs e)
        {



            // Return sends the entry to setoutsidetemp in hundredths; negative outdoor values pass
            // as long as they are above -200.
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(textBox17.Text) <= 199.99 ^ Convert.ToDouble(textBox17.Text) <= -200.0)
                    {
                        Monitor.Enter(this);


                        // Example: -7.5 becomes -750.
                        Int64 val = Convert.ToInt64((Convert.ToDouble(textBox17.Text)) * 100);

                        SetValue(val, setoutsidetemp);

                        valueremote1 = textBox17.Text;
                        Monitor.Exit(this);


                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        textBox17.Text = valueremote1;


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
                textBox17.Text = valueremote1;
            }
        }

        //SET setdhw
        private void textBox18_KeyDown(object sender, KeyEventArgs e)
        {



            // Same flow, with setdhwtemp as the target.
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(textBox18.Text) <= 199.99 ^ Convert.ToDouble(textBox18.Text) <= -200.0)
                    {
                        Monitor.Enter(this);


                        // Example: 48 becomes 4800.
                        Int64 val = Convert.ToInt64((Convert.ToDouble(textBox18.Text)) * 100);

                        SetValue(val, setdhwtemp);

                        valueremote1 = textBox18.Text;
                        Monitor.Exit(this);


                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        textBox18.Text = valueremote1;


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
                textBox18.Text = valueremote1;
            }
        }

        //SET  HeatingCurve
        private void textBox19_KeyDown(object sender, KeyEventArgs e)
        {



            // Unlike the temperature boxes, this value is not scaled by 100 before SetValue.
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // Accepts values above 0 up to 4. Zero and negatives make both tests true,
                    // values over 4 make both false, and XOR rejects both.
                    if (Convert.ToDouble(textBox19.Text) <= 4.0 ^ Convert.ToDouble(textBox19.Text) <= 0.0)
                    {
                        Monitor.Enter(this);


                        // Rounded to nearest with ties to even, so a fractional entry is stored as
                        // a whole step: 3.7 gives 4 and 2.5 gives 2.
                        Int64 val = Convert.ToInt64(Convert.ToDouble(textBox19.Text));

                        SetValue(val, setheatingcurve);

                        valueremote1 = textBox19.Text;
                        Monitor.Exit(this);


                    }
                    else
                    {
                        string message = "Only number (1 -> 4)";
                        string caption = "Only number (1 -> 4)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        textBox19.Text = valueremote1;


                    }

                }


            }
            catch (Exception ex)
            {

                string message = "Only number (1 -> 4)";
                string caption = "Only number (1 -> 4)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                textBox19.Text = valueremote1;
            }
        }




        //SET MaxTemp
        private void textBox31_KeyDown(object sender, KeyEventArgs e)
        {



            // Same flow, with maxtemp as the target.
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(textBox31.Text) <= 199.99 ^ Convert.ToDouble(textBox31.Text) <= -200.0)
                    {
                        Monitor.Enter(this);

                        // Example: 75.5 becomes 7550.
                        Int64 val = Convert.ToInt64((Convert.ToDouble(textBox31.Text)) * 100);



                        SetValue(val, maxtemp);
                        valueremote1 = textBox31.Text;
                        Monitor.Exit(this);


                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        textBox31.Text = valueremote1;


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
                textBox31.Text = valueremote1;
            }
        }

        private void textBox37_KeyDown(object sender, KeyEventArgs e)
        {



            // Same flow, with corrtemp as the target; negative entries pass through signed.
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(textBox37.Text) <= 199.99 ^ Convert.ToDouble(textBox37.Text) <= -200.0)
                    {
                        Monitor.Enter(this);

                        // Example: -1.25 becomes -125.
                        Int64 val = Convert.ToInt64((Convert.ToDouble(textBox37.Text)) * 100);



                        SetValue(val, corrtemp);
                        valueremote1 = textBox37.Text;
                        Monitor.Exit(this);


                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        textBox37.Text = valueremote1;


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
                textBox37.Text = valueremote1;
            }
        }





        private void textBox34_KeyDown(object sender, KeyEventArgs e)
        {



            // Same flow, with minoutsidetemp as the target.
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(textBox34.Text) <= 199.99 ^ Convert.ToDouble(textBox34.Text) <= -200.0)
                    {
                        Monitor.Enter(this);


                        // Example: -15 becomes -1500.
                        Int64 val = Convert.ToInt64((Convert.ToDouble(textBox34.Text)) * 100);

                        SetValue(val, minoutsidetemp);

                        valueremote1 = textBox34.Text;
                        Monitor.Exit(this);


                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        textBox34.Text = valueremote1;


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
                textBox34.Text = valueremote1;
            }
        }




        //SET MaxOutdoortemp
        private void textBox33_KeyDown(object sender, KeyEventArgs e)
        {



            // Same flow, with maxoutsidetemp as the target.
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(textBox33.Text) <= 199.99 ^ Convert.ToDouble(textBox33.Text) <= -200.0)
                    {
                        Monitor.Enter(this);


                        // Example: 20 becomes 2000.
                        Int64 val = Convert.ToInt64((Convert.ToDouble(textBox33.Text)) * 100);

                        SetValue(val, maxoutsidetemp);

                        valueremote1 = textBox33.Text;
                        Monitor.Exit(this);


                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        textBox33.Text = valueremote1;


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
                textBox33.Text = valueremote1;
            }
        }






        private void textBox35_KeyDown(object sender, KeyEventArgs e)
        {



            // Same flow, with mindhwtemp as the target; accepted text is remembered, rejected or
            // unparsable text is replaced from valueremote1.
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(textBox35.Text) <= 199.99 ^ Convert.ToDouble(textBox35.Text) <= -200.0)
                    {
                        Monitor.Enter(this);


                        // Example: 40.5 becomes 4050.
                        Int64 val = Convert.ToInt64((Convert.ToDouble(textBox35.Text)) * 100);

                        SetValue(val, mindhwtemp);

                        valueremote1 = textBox35.Text;
                        Monitor.Exit(this);


                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        textBox35.Text = valueremote1;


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
                textBox35.Text = valueremote1;
            }
        }
    }
}
