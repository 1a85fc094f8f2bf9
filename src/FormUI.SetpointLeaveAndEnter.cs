/*
 * Validates user edits to numeric settings on FormUI and writes the accepted values through the
 * driver. Each Enter handler copies a box's text into valueremote1 (or valueremote2). A Leave
 * handler, or a KeyDown handler on Return, then parses the new text, checks it against a range and
 * scales it to an integer. The result is written through SetValue, through SetMaskValue with the
 * field m, or by a read-modify-write of mStatus via mDriver, while the form's monitor is held;
 * rejected or unparsable text shows a message and the saved text is put back. button14_Click
 * writes a command value to the status item, pauses, and reports from bit 1024 of the value read
 * back.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System;
    using System.Data;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUI : Form
    {
        /// <summary>
        /// Only the Return key does anything. It then takes the value in textBox21, checks it is 0
        /// to 2, and packs it with textBox22 into one word for decplaces2: textBox21 goes in the
        /// high byte and textBox22 in the low byte. Both boxes are parsed, so nonnumeric text in
        /// textBox22 also ends in the catch and reverts textBox21.
        /// </summary>
        private void textBox21_KeyDown(object sender, KeyEventArgs e)
        {
            short mode;
            short basis;
            long dec_place;
            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;


            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The accepted range is 0 to 2. For -1 both comparisons are true and the XOR
                    // is false, and for 3 both are false. Only values from 0 to 2 make exactly one
                    // side true.
                    if (Convert.ToDouble(textBox21.Text) <= 2 ^ Convert.ToDouble(textBox21.Text) < 0)
                    {
                        // Convert.ToInt64 rounds to the nearest integer, with ties going to the
                        // even one, before the cast to short. So 1.6 becomes 2, 1.4 becomes 1 and
                        // 0.5 becomes 0.
                        mode = (short)Convert.ToInt64(Convert.ToDouble(textBox22.Text));
                        basis = (short)Convert.ToInt64(Convert.ToDouble(textBox21.Text));
                        // Example: textBox21 = 1 and textBox22 = 2 give (1 << 8) + 2 = 258, which
                        // is 0x0102. Both parts are at most 2, so the shifted value stays far
                        // inside the Int16 range.
                        dec_place = (Convert.ToInt16(basis << 8)) + (Convert.ToInt16(mode));


                        // The write and the update of valueremote1 happen while the form's monitor
                        // is held. They are therefore serialized with any other code that locks
                        // this same form object.
                        Monitor.Enter(this);
                        SetValue(dec_place, decplaces2);
                        // The accepted text becomes the value that a later rejected entry in this
                        // box falls back to.
                        valueremote1 =textBox21.Text ;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input is not written. The message is shown and the box goes
                        // back to the text saved when it was entered or last accepted.
                        message = "Only number (0 -> 2)";
                        caption = "Only number (0 -> 2)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        textBox21.Text =valueremote1 ;

                    }

                }
            }
            
            catch (System.Exception)
            {
                message = "Only number (0 -> 2)";
                caption = "Only number (0 -> 2)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox21.Text =valueremote1 ;

            }


        }

        /// <summary>
        /// Only on Return, this writes the textBox29 value times 100 into bits 8 to 15 of the
        /// status item. It reads the item's current value first, so every other bit keeps its
        /// value.
        /// </summary>
        private void textBox29_KeyDown(object sender, KeyEventArgs e)
        {
            RuntimeValueAttributes attributes;
            long controlval;
            double cast_temp;
            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;


            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when exactly one side holds. That means the value is
                    // accepted when it lies in [0, 2.55], what the step byte holds in hundredths.
                    if (Convert.ToDouble(textBox29.Text) <= 2.55 ^ Convert.ToDouble(textBox29.Text) < 0)
                    {
                        // The monitor is held across the refresh, read and write. Other code that
                        // locks the form therefore cannot run between reading the item and writing
                        // it back.
                        Monitor.Enter(this);

                        // The same CreateAndRegisterVariables, UpdateItem and GetInt64 sequence is
                        // used with statusMSB in button14_Click. Here it runs with step1 before
                        // mStatusItem is refreshed, read and written.
                        CreateAndRegisterVariables(step1);

                    
                        // UpdateItem is called before the read, so the bits kept by the mask below
                        // come from a refreshed item.
                        mDriver.UpdateItem(mStatusItem);
                        controlval = mStatus.GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.None);
                        // ~65280 is ~0xFF00. It clears bits 8 to 15 and keeps every other bit of
                        // the 64-bit value, including the low byte and anything above bit 15.
                        controlval = (controlval) & (~65280 ) ;
                        cast_temp = Convert.ToDouble(textBox29.Text);
                        cast_temp = cast_temp * 100;
                        // Example: a current value of 0x1234 and an input of 1.25 give 0x0034
                        // after masking and 125 after scaling. Then 125 << 8 = 0x7D00, and the OR
                        // gives 0x7D34. The limit 2.55 scales to 255, the largest value that fits
                        // in the byte.
                        controlval = controlval | (Convert.ToInt64(cast_temp) << 8);

                        // The attributes returned by the read are passed back unchanged along with
                        // the new value.
                        mStatus.SetInt64Value(ValueSelection.NewValue, controlval, attributes, ValueTransformation.None);

                        mDriver.WriteItem(mStatusItem);
                        valueremote1 =textBox29.Text ;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        message = "Only number (0 -> 2,55)";
                        caption = "Only number (0 -> 2,55)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        textBox29.Text =valueremote1 ;

                    }

                }
            }
            catch (System.Exception)
            {

                // Parse errors and any exception from the driver calls all end here. The user sees
                // the range message and the box reverts to the saved text.
                message = "Only number (0 -> 2,55)";
                caption = "Only number (0 -> 2,55)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox29.Text =valueremote1 ;

            }

        }

        /// <summary>
        /// When focus leaves textBox30, this writes the entered percentage times 100 to setrh. The
        /// check accepts values above -0.01 up to 100: -0.01 makes both comparisons true and is
        /// rejected, while 100 makes only the first true.
        /// </summary>
        private void textBox30_Leave(object sender, EventArgs e)
        {
            long rh;
            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;

            try
            {
                if (Convert.ToDouble(textBox30.Text) <= 100 ^ Convert.ToDouble(textBox30.Text) <= -0.01)
                {
                    Monitor.Enter(this);

                    // Scaling by 100 keeps two decimals as an integer, so 55.5 becomes 5550 and
                    // 100 becomes 10000. Convert.ToInt64 rounds to the nearest integer, so a third
                    // decimal is rounded away rather than cut off.
                    rh = Convert.ToInt64(Convert.ToDouble(textBox30.Text) * 100);

                    SetValue(rh, setrh);
                    // The accepted text replaces the snapshot, so a later bad entry reverts to
                    // this value rather than to the one present on entry.
                    valueremote1 =textBox30.Text ;
                    Monitor.Exit(this);
                }
                else
                {
                    // A rejected value is not written. The box shows the saved text again.
                    message = "Only number (0 -> 100)";
                    caption = "Only number (0 -> 100)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    textBox30.Text =valueremote1 ;
                }

            }
            catch (System.Exception)
            {


                // Empty text, nonnumeric text and any exception from SetValue all show the range
                // message and restore the saved text.
                message = "Only number (0 -> 100)";
                caption = "Only number (0 -> 100)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox30.Text =valueremote1 ;

            }
        }
         
        /// <summary>
        /// minrh
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void textBox24_Leave(object sender, EventArgs e)
        {
            long rh;
            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;

            try
            {
                // Values above -0.01 up to 100 pass. For 101 both comparisons are false, and for
                // -5 both are true.
                if (Convert.ToDouble(textBox24.Text) <= 100 ^ Convert.ToDouble(textBox24.Text) <= -0.01)
                {
                    Monitor.Enter(this);

                    rh = Convert.ToInt64(Convert.ToDouble(textBox24.Text) * 100);

                    SetValue(rh, minrh);
                    valueremote1 =textBox24.Text ;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (0 -> 100)";
                    caption = "Only number (0 -> 100)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    textBox24.Text =valueremote1 ;
                }

            }
            catch (System.Exception)
            {


                message = "Only number (0 -> 100)";
                caption = "Only number (0 -> 100)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox24.Text =valueremote1 ;

            }
        }
         
        /// <summary>
        /// maxrh
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void textBox25_Leave(object sender, EventArgs e)
        {
            long rh;
            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;

            try
            {
                if (Convert.ToDouble(textBox25.Text) <= 100 ^ Convert.ToDouble(textBox25.Text) <= -0.01)
                {
                    Monitor.Enter(this);

                    rh = Convert.ToInt64(Convert.ToDouble(textBox25.Text) * 100);

                    SetValue(rh, maxrh);
                    valueremote1 =textBox25.Text ;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (0 -> 100)";
                    caption = "Only number (0 -> 100)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    textBox25.Text =valueremote1 ;

                }

            }
            catch (System.Exception)
            {


                message = "Only number (0 -> 100)";
                caption = "Only number (0 -> 100)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox25.Text =valueremote1 ;

            }
        }
         
        /// <summary>
        /// corrh
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void textBox23_Leave(object sender, EventArgs e)
        {
            long rh;
            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;

            try
            {
                if (Convert.ToDouble(textBox23.Text) <= 100 ^ Convert.ToDouble(textBox23.Text) <= -0.01)
                {
                    Monitor.Enter(this);


                    rh = Convert.ToInt64(Convert.ToDouble(textBox23.Text) * 100);

                    SetValue(rh, corrh);
                    valueremote1 =textBox23.Text ;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (0 -> 100)";
                    caption = "Only number (0 -> 100)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    textBox23.Text =valueremote1 ;
                }

            }
            catch (System.Exception)
            {
                message = "Only number (0 -> 100)";
                caption = "Only number (0 -> 100)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox23.Text =valueremote1 ;

            }
        }

        /// <summary>
        /// Builds the same decplaces2 word as the textBox21 handlers from both boxes. Here the
        /// range check is on textBox22, the low byte; textBox21 is only parsed, and text there that
        /// cannot be parsed sends this handler to its catch.
        /// </summary>
        private void textBox22_Leave(object sender, EventArgs e)
        {
            short mode;
            short basis;
            long dec_place;
            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;


            try
            {
                if (Convert.ToDouble(textBox22.Text) <= 2 ^ Convert.ToDouble(textBox22.Text) < 0)
                {
                    mode = (short)Convert.ToInt64(Convert.ToDouble(textBox22.Text));
                    basis = (short)Convert.ToInt64(Convert.ToDouble(textBox21.Text));

                    // Example: textBox21 = 2 and textBox22 = 0 give (2 << 8) + 0 = 512. With
                    // textBox22 = 1 the result is 513.
                    dec_place = (Convert.ToInt16(basis << 8)) + (Convert.ToInt16(mode));


                    Monitor.Enter(this);
                    SetValue(dec_place, decplaces2);
                    valueremote1 =textBox22.Text ;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (0 -> 2)";
                    caption = "Only number (0 -> 2)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    textBox22.Text =valueremote1 ;

                }
            }
            catch (System.Exception)
            {

                message = "Only number (0 -> 2)";
                caption = "Only number (0 -> 2)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox22.Text =valueremote1 ;

            }


        }

        /// <summary>
        /// Handles leaving textBox21: the same 0 to 2 check on textBox21 and the same packing into
        /// decplaces2 as textBox21_KeyDown.
        /// </summary>
        private void textBox21_Leave(object sender, EventArgs e)
        {
            short mode;
            short basis;
            long dec_place;
            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;


            try
            {
                if (Convert.ToDouble(textBox21.Text) <= 2 ^ Convert.ToDouble(textBox21.Text) < 0)
                {
                    mode = (short)Convert.ToInt64(Convert.ToDouble(textBox22.Text));
                    basis = (short)Convert.ToInt64(Convert.ToDouble(textBox21.Text));
                    // The high byte comes from textBox21 and the low byte from textBox22. For
                    // example, 1 and 1 give 257.
                    dec_place = (Convert.ToInt16(basis << 8)) + (Convert.ToInt16(mode));


                    Monitor.Enter(this);
                    SetValue(dec_place, decplaces2);

                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (0 -> 2)";
                    caption = "Only number (0 -> 2)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    textBox21.Text =valueremote1 ;

                }
            }
            catch (System.Exception)
            {

                message = "Only number (0 -> 2)";
                caption = "Only number (0 -> 2)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox21.Text =valueremote1 ;

            }
        }

        /// <summary>
        /// Handles leaving textBox29: the same 0 to 2.55 check as textBox29_KeyDown and the same
        /// read-modify-write of bits 8 to 15 through step1 and mStatusItem.
        /// </summary>
        private void textBox29_Leave(object sender, EventArgs e)
        {
            RuntimeValueAttributes attributes;
            long controlval;
            double cast_temp;
            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;

            try
            {
                if (Convert.ToDouble(textBox29.Text) <= 2.55 ^ Convert.ToDouble(textBox29.Text) < 0)
                {
                    Monitor.Enter(this);

                     
                    CreateAndRegisterVariables(step1);

                    mDriver.UpdateItem(mStatusItem );
                    controlval = mStatus.GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.None);
                    // This mask and the shift by 8 below must stay in step with the KeyDown
                    // handler. Otherwise the two paths would place the same byte over different
                    // bits.
                    controlval = (controlval) & (~65280);
                    cast_temp = Convert.ToDouble(textBox29.Text);
                    cast_temp = cast_temp * 100;
                    controlval = controlval | (Convert.ToInt64(cast_temp) << 8);

                    mStatus.SetInt64Value(ValueSelection.NewValue, controlval, attributes, ValueTransformation.None);
                    
                    
                    mDriver.WriteItem(mStatusItem);
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (0 -> 2,55)";
                    caption = "Only number (0 -> 2,55)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    textBox29.Text =valueremote1 ;

                }

            }
            catch (System.Exception)
            {
                message = "Only number (0 -> 2,55)";
                caption = "Only number (0 -> 2,55)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox29.Text =valueremote1 ;

            }

        }

        /// <summary>
        /// This handler and each Enter handler below copy the box's current text into valueremote1
        /// when the box is entered. One field serves all these boxes, so it holds the text of the
        /// box entered most recently. That text is what the Leave and KeyDown handlers restore
        /// after a rejected entry.
        /// </summary>
        private void textBox14_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox14.Text ;
        }

        private void textBox15_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox15.Text;
        }

        private void textBox16_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox16.Text;
        }

        private void textBox38_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox38.Text;
        }

        private void textBox40_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox40.Text;
        }

        private void textBox17_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox17.Text;
        }

        private void textBox18_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox18.Text;
        }

        private void textBox19_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox19.Text;
        }

        private void textBox32_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox32.Text;
        }

        private void textBox31_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox31.Text;
        }

        private void textBox37_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox37.Text;
        }

        private void textBox39_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox39.Text;
        }

        private void textBox34_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox34.Text;
        }

        private void textBox33_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox33.Text;
        }

        private void textBox35_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox35.Text;
        }

        private void textBox36_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox36.Text;
        }

        private void textBox30_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox30.Text;
        }

        private void textBox24_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox24.Text;
        }

        private void textBox25_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox25.Text;
        }

        private void textBox23_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox23.Text;
        }

        private void textBox22_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox22.Text;
        }

        private void textBox21_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox21.Text;
        }

        private void textBox29_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox29.Text;
        }

        private void textBox57_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox57.Text;
        }

        private void textBox56_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox56.Text;
        }

        private void textBox54_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox54.Text;
        }

        private void textBox58_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox58.Text;
        }

        private void textBox60_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox60.Text;
        }

        private void textBox59_Enter(object sender, EventArgs e)
        {
            valueremote1 = textBox59.Text;
        }

        /// <summary>
        /// When focus leaves textBox50, this puts the entered value times 10 into the low byte,
        /// using SetMaskValue with mask 0xFF and target showtime. The check accepts 0 to 25,
        /// because -1 makes both comparisons true. 25 scales to 250, which still fits in the byte.
        /// </summary>
        private void textBox50_Leave(object sender, EventArgs e)
        {

            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;


            try
            {
                if (Convert.ToDouble(textBox50.Text) <= 25 ^ Convert.ToDouble(textBox50.Text) < 0)
                {
                    Monitor.Enter(this);


                    // m is a form field, not a local. The value is not passed to SetMaskValue as
                    // an argument; it is left in m just before the call, while the monitor is
                    // held. Example: 12.5 becomes 125, or 0x7D, in the low byte.
                    m = (ushort)Convert.ToInt64(Convert.ToDouble(textBox50.Text) * 10);

                    SetMaskValue(0xFF, showtime);
                    valueremote1 =textBox50.Text ;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (0 -> 25)";
                    caption = "Only number (0 -> 25)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    textBox50.Text =valueremote1 ;
                }

            }

            catch (System.Exception)
            {

                message = "Only number (0 -> 25)";
                caption = "Only number (0 -> 25)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox50.Text =valueremote1 ;
            }
        }

        /// <summary>
        /// Works like textBox50_Leave, but for editreturntime and the high byte: the scaled value
        /// is shifted left by 8 to line up with the 0xFF00 mask. This check uses &lt;= 0, so 0
        /// makes both sides true and is rejected; the accepted range is above 0 up to 25.
        /// </summary>
        private void textBox51_Leave(object sender, EventArgs e)
        {

            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;


            try
            {
                if (Convert.ToDouble(textBox51.Text) <= 25 ^ Convert.ToDouble(textBox51.Text) <= 0)
                {
                    Monitor.Enter(this);

                    // Example: 2.5 scales to 25 and shifts to 6400, which is 0x1900. 25 gives 250
                    // << 8 = 64000, which still fits in a ushort.
                    m = (ushort)((Convert.ToInt64(Convert.ToDouble(textBox51.Text) * 10)) << 8);

                    SetMaskValue(0xFF00, editreturntime);
                    valueremote1 =textBox51.Text ;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (0,01 -> 25)";
                    caption = "Only number (0,01 -> 25)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    textBox51.Text =valueremote1 ;
                }

            }

            catch (System.Exception)
            {

                message = "Only number (0,01 -> 25)";
                caption = "Only number (0,01 -> 25)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox51.Text =valueremote1 ;


            }
        }

        /// <summary>
        /// Puts the value into the low byte for longpushtime, with mask 0xFF, scaled by 10 and not
        /// shifted. Like textBox51_Leave, it rejects 0 and accepts values up to 25.
        /// </summary>
        private void textBox53_Leave(object sender, EventArgs e)
        {

            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;


            try
            {
                if (Convert.ToDouble(textBox53.Text) <= 25 ^ Convert.ToDouble(textBox53.Text) <= 0)
                {
                    Monitor.Enter(this);

                    // Example: 1.2 becomes 12, which is 0x0C, and stays in the low byte to match
                    // the 0xFF mask.
                    m = (ushort)((Convert.ToInt64(Convert.ToDouble(textBox53.Text) * 10)));

                    SetMaskValue(0xFF, longpushtime);
                    valueremote1 = textBox53.Text ;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (0,01 -> 25)";
                    caption = "Only number (0,01 -> 25)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    textBox53.Text =valueremote1 ;
                }

            }

            catch (System.Exception)
            {

                message = "Only number (0,01 -> 25)";
                caption = "Only number (0,01 -> 25)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox53.Text =valueremote1 ;
            }
        }

        /// <summary>
        /// Writes the value 16 to the status item prepared with statusMSB, then waits one second
        /// and reads the item back. It reports OK when bit 10 (1024) of the read value is set. This
        /// handler takes no lock and has no catch, unlike the edit handlers.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            const long controlValueBool = 16;
            RuntimeValueAttributes attributes;
            long cl;

            CreateAndRegisterVariables(statusMSB);
            // Only the attributes from this read are used for the write. Its value is replaced at
            // once by the constant 16 (bit 4), so the item's other bits are not kept, unlike the
            // read-modify-write in the textBox29 handlers.
            cl = mStatus.GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.None);
            cl = controlValueBool;

            mStatus.SetInt64Value(ValueSelection.NewValue, cl, attributes, ValueTransformation.None);

            mDriver.WriteItem(mStatusItem);

            // The pause blocks the calling thread for one second between the write and the
            // read-back. Since this is a button click handler, the form does not respond during
            // that time.
            System.Threading.Thread.Sleep(1000);

            // CreateAndRegisterVariables and UpdateItem are called again after the pause, so the
            // value tested comes from a new refresh rather than from what was just written.
            CreateAndRegisterVariables(statusMSB);
            
            mDriver.UpdateItem(mStatusItem);
            // This read uses the Displayed transformation, while the other reads in this file use
            // None. The number goes through a string and back through Convert.ToInt32, so it must
            // lie within the Int32 range to parse.
            string statusBox = mStatus.GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Displayed).ToString();
            // Example: a read value of 1040 (1024 + 16) has bit 10 set and reports OK. A value of
            // 16 alone reports Failed.
            if ((Convert.ToInt32(statusBox) & 1024) > 0)
            {
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }
        
        /// <summary>
        /// Puts the value times 100 into the high byte for step2 through m, with mask 0xff00.
        /// Because the check uses &lt;= 0, the value 0 is rejected and only values above 0 up to
        /// 2.55 pass.
        /// </summary>
        private void textBox57_Leave(object sender, EventArgs e)
        {
            ushort tmp;

            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;


            try
            {
                if (Convert.ToDouble(textBox57.Text) <= 2.55 ^ Convert.ToDouble(textBox57.Text) <= 0)
                {
                    Monitor.Enter(this);
                    // Example: 1.5 becomes 150, and 150 << 8 = 38400, which is 0x9600. 2.55 gives
                    // 255 << 8 = 65280, the largest value this byte position can hold within the
                    // ushort.
                    tmp = (ushort)(Convert.ToInt64(Convert.ToDouble(textBox57.Text) * 100) << 8);
                    m = tmp;
                    SetMaskValue(0xff00, step2);
                    valueremote1 =textBox57.Text ;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (0 -> 2,55)";
                    caption = "Only number (0 -> 2,55)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    textBox57.Text =valueremote1 ;
                }

            }
            catch (System.Exception)
            {
                message = "Only number (0 -> 2,55)";
                caption = "Only number (0 -> 2,55)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox57.Text =valueremote1 ;
            }

        }

        /// <summary>
        /// Writes a signed value times 100 to minremote1. The check accepts values above -200 up to
        /// 199.99: -200 makes both comparisons true and is rejected, while 199.99 makes only the
        /// first true.
        /// </summary>
        private void textBox56_Leave(object sender, EventArgs e)
        {
            long remwrite;
            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;

            try
            {
                if (Convert.ToDouble(textBox56.Text) <= 199.99 ^ Convert.ToDouble(textBox56.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // Example: -12.34 becomes -1234 and 199.99 becomes 19999. The result is a
                    // signed long passed whole to SetValue, not masked to a byte.
                    remwrite = Convert.ToInt64(Convert.ToDouble(textBox56.Text) * 100);
                    SetValue(remwrite, minremote1);
                    valueremote1 =textBox56.Text ;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (-199,99 -> +199,99)";
                    caption = "Only number (-199,99 -> +199,99)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    textBox56.Text =valueremote1 ;
                }

            }
            catch (System.Exception)
            {
                message = "Only number (-199,99 -> +199,99)";
                caption = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox56.Text =valueremote1 ;

            }
        }

        /// <summary>
        /// Same range and scaling as textBox56_Leave, written to maxremote1. For example, 50 writes
        /// 5000.
        /// </summary>
        private void textBox54_Leave(object sender, EventArgs e)
        {
            long remwrite1;
            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;

            try
            {
                if (Convert.ToDouble(textBox54.Text) <= 199.99 ^ Convert.ToDouble(textBox54.Text) <= -200)
                {
                    Monitor.Enter(this);

                    remwrite1 = Convert.ToInt64(Convert.ToDouble(textBox54.Text) * 100);

                    SetValue(remwrite1, maxremote1);
                    valueremote1 =textBox54.Text ;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (-199,99 -> +199,99)";
                    caption = "Only number (-199,99 -> +199,99)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    textBox54.Text =valueremote1 ;
                }

            }
            catch (System.Exception)
            {
                message = "Only number (-199,99 -> +199,99)";
                caption = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox54.Text =valueremote1 ;

            }
        }

        private void textBox25_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the second decimal-place word, for decplaces4. textBox52 supplies the low byte
        /// and textBox55 the high byte, the same layout as the textBox22 and textBox21 pair. On
        /// Return, only textBox52 is range-checked here.
        /// </summary>
        private void textBox52_KeyDown(object sender, KeyEventArgs e)
        {
            short mode;
            short basis;
            long dec_place;
            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;


            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(textBox52.Text) <= 2 ^ Convert.ToDouble(textBox52.Text) < 0)
                    {
                        mode = (short)Convert.ToInt64(Convert.ToDouble(textBox52.Text));
                        basis = (short)Convert.ToInt64(Convert.ToDouble(textBox55.Text));
                        // Example: textBox52 = 1 and textBox55 = 2 give (2 << 8) + 1 = 513, which
                        // is 0x0201.
                        dec_place = (Convert.ToInt16(basis << 8)) + (Convert.ToInt16(mode));


                        Monitor.Enter(this);
                        SetValue(dec_place, decplaces4);
                        valueremote1 =textBox52.Text ;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        message = "Only number (0 -> 2)";
                        caption = "Only number (0 -> 2)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        textBox52.Text =valueremote1 ;

                    }

                }
            }
            
            catch (System.Exception)
            {
                message = "Only number (0 -> 2)";
                caption = "Only number (0 -> 2)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox52.Text =valueremote1 ;

            }

        }

        /// <summary>
        /// Only on Return, this checks the high-byte value in textBox55 and writes the combined
        /// word to decplaces4. It then sets how many characters textBox20 accepts, based on that
        /// value.
        /// </summary>
        private void textBox55_KeyDown(object sender, KeyEventArgs e)
        {
            short mode;
            short basis;
            long dec_place;
            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;


            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(textBox55.Text) <= 2 ^ Convert.ToDouble(textBox55.Text) < 0)
                    {
                        mode = (short)Convert.ToInt64(Convert.ToDouble(textBox52.Text));
                        basis = (short)Convert.ToInt64(Convert.ToDouble(textBox55.Text));
                        dec_place = (Convert.ToInt16(basis << 8)) + (Convert.ToInt16(mode));


                        Monitor.Enter(this);
                        SetValue(dec_place, decplaces4);
                        valueremote1 =textBox55.Text ;


                        // The test compares the raw text, so only exactly "0", "1" or "2" change
                        // MaxLength: 0 gives 5, 1 gives 6 and 2 gives 7. Text such as "1.0" passes
                        // the range check and is written, but leaves MaxLength as it was.
                        if (textBox55.Text == "2")
                        {
                            textBox20.MaxLength = 7;
                        }

                            else if (textBox55.Text == "1")
                            {
                                textBox20.MaxLength = 6;
                            }

                            else if (textBox55.Text == "0")
                            {
                                textBox20.MaxLength = 5;
                            }


                        Monitor.Exit(this);
                    }
                    else
                    {
                        message = "Only number (0 -> 2)";
                        caption = "Only number (0 -> 2)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        textBox55.Text =valueremote1 ;

                    }

                }
            }
            
            catch (System.Exception)
            {
                message = "Only number (0 -> 2)";
                caption = "Only number (0 -> 2)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox55.Text =valueremote1 ;

            }

        }

        /// <summary>
        /// Saves the text of textBox52 so that its KeyDown and Leave handlers can restore it after
        /// a rejected entry.
        /// </summary>
        private void textBox52_Enter(object sender, EventArgs e)
        {
          valueremote1=textBox52.Text ;
        }

        private void textBox55_Enter(object sender, EventArgs e)
        {
          valueremote1=textBox55.Text;
        }

        /// <summary>
        /// The boxes that have no Enter handler of their own (the remote boxes and textBox20) save
        /// their text here, in the field their KeyDown and Leave handlers restore from.
        /// </summary>
        private void remote1Box_Enter(object sender, EventArgs e)
        {
            // The cast requires every control using this handler to be a TextBox. Any other sender
            // makes it throw InvalidCastException.
            valueremote1 = ((TextBox)sender).Text;
        }

        /// <summary>
        /// A shared Enter handler like remote1Box_Enter, but it saves into valueremote2. That field
        /// is separate from valueremote1, so entering the other boxes does not overwrite its
        /// snapshot.
        /// </summary>
        private void remote2Box_Enter(object sender, EventArgs e)
        {
            valueremote2 = ((TextBox)sender).Text;
        }

        /// <summary>
        /// Handles leaving textBox52: the same check, packing into decplaces4 and update of
        /// valueremote1 as textBox52_KeyDown.
        /// </summary>
        private void textBox52_Leave(object sender, EventArgs e)
        {
            short mode;
            short basis;
            long dec_place;
            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;


            try
            {
                if (Convert.ToDouble(textBox52.Text) <= 2 ^ Convert.ToDouble(textBox52.Text) < 0)
                {
                    mode = (short)Convert.ToInt64(Convert.ToDouble(textBox52.Text));
                    basis = (short)Convert.ToInt64(Convert.ToDouble(textBox55.Text));
                    // Example: textBox52 = 0 and textBox55 = 1 give (1 << 8) + 0 = 256.
                    dec_place = (Convert.ToInt16(basis << 8)) + (Convert.ToInt16(mode));


                    Monitor.Enter(this);
                    SetValue(dec_place, decplaces4);
                    valueremote1 =textBox52.Text ;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (0 -> 2)";
                    caption = "Only number (0 -> 2)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    textBox52.Text =valueremote1 ;

                }
            }
            
            catch (System.Exception)
            {
                message = "Only number (0 -> 2)";
                caption = "Only number (0 -> 2)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                textBox52.Text =valueremote1 ;

            }
        }

    }
}
