/*
 * Checks the operator's edits to a controller's limits, options and timing settings, and writes
 * each accepted value through SetValue or SetMaskValue, which take a value and a register index.
 * Text boxes follow one pattern: they save the current text where an Enter handler exists, then
 * parse it on Return or on Leave. A valid entry is range-checked, scaled to an integer, written,
 * and kept as the new fallback text; invalid or unparsable text shows a message and gets the
 * fallback back. Check boxes, combo boxes and radio buttons set or clear bits or a byte, but only
 * while a matching flag field equals 1. Indexes 38, 41 and 43 each take a low byte from one box
 * and a high byte from another, and indexes 25, 40 and 44 collect bits from several controls.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Channels;

namespace Caldelio
{
	public partial class FormUC300 : System.Windows.Forms.Form
	{
        #region textboxes

        /// <summary>
        /// Handles Return in the outside temperature sensor correction box; any other key does
        /// nothing, so parsing, and any exception from it, only happens on Return.
        /// </summary>
        private void textBox73_KeyDown(object sender, KeyEventArgs e)
        {
            long value;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the first test holds and the second fails, so the
                    // accepted range is above -200 up to 199.99: 150 gives true ^ false and is
                    // accepted, -200 gives true ^ true and is rejected, 250 gives false ^ false
                    // and is rejected.
                    if ((Convert.ToDouble(this.TbOutTempSensCorr.Text) <= 199.99) ^ (Convert.ToDouble(this.TbOutTempSensCorr.Text) <= (-200)))
                    {
                        // Holds the form's monitor across the write and the update of the saved
                        // text, so other code that locks on the form sees both steps or neither.
                        lock (this)
                        {
                            // The value is sent in hundredths as a signed long; Convert.ToInt64
                            // rounds to nearest with ties to even, so 12.34 becomes 1234 and -1.5
                            // becomes -150.
                            value = Convert.ToInt64(Convert.ToDouble(this.TbOutTempSensCorr.Text) * 100);//long
                            /***going to writing***/
                            this.SetValue(value, 37);
                            // Only after the write returns does the typed text become the fallback
                            // that later invalid entries are reset to.
                            this.valueouttempsensorcorr = this.TbOutTempSensCorr.Text;
                        }
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        // Displays the MessageBox.
                        message = "Only number (-199,99 -> +199,99)";
                        caption = "Out temp sensor corr";
                        buttons = MessageBoxButtons.OK;
                        // The modal box blocks this handler until it is dismissed, and the text is
                        // restored only after that.
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the text saved on Enter or after the last accepted write,
                        // discarding the rejected entry; nothing is written.
                        this.TbOutTempSensCorr.Text = this.valueouttempsensorcorr;
                    }
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (-199,99 -> +199,99)";
                caption = "Out temp sensor corr";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.TbOutTempSensCorr.Text = this.valueouttempsensorcorr;
            }
        }

		/// <summary>
		/// Runs the same check, scaling and write as the KeyDown handler for this box, but on focus
		/// loss, so a value is committed even without pressing Return; pressing Return and then
		/// leaving with valid text writes the same value twice.
		/// </summary>
		private void textBox73_Leave(object sender, EventArgs e)
		{
            long value;
            try
            {
                // An empty box on leave also throws and ends in the catch below, so the saved text
                // comes back.
                if ((Convert.ToDouble(this.TbOutTempSensCorr.Text) <= 199.99) ^ (Convert.ToDouble(this.TbOutTempSensCorr.Text) <= (-200)))
                {
                    lock (this)
                    {
                        // Uses the same hundredths scaling as on Return: -0.5 becomes -50.
                        value = Convert.ToInt64(Convert.ToDouble(this.TbOutTempSensCorr.Text) * 100);//long
                        /***going to writing***/
                        this.SetValue(value, 37);
                        this.valueouttempsensorcorr = this.TbOutTempSensCorr.Text;
                    }
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    // Displays the MessageBox.
                    message = "Only number (-199,99 -> +199,99)";
                    caption = "Out temp sensor corr";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    this.TbOutTempSensCorr.Text = this.valueouttempsensorcorr;
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (-199,99 -> +199,99)";
                caption = "Out temp sensor corr";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.TbOutTempSensCorr.Text = this.valueouttempsensorcorr;
            }
		}
		/// <summary>
		/// Saves the text at focus entry so that a rejected edit can be rolled back to what was
		/// shown before editing began.
		/// </summary>
		private void textBox73_Enter(object sender, EventArgs e)
		{
            this.valueouttempsensorcorr = this.TbOutTempSensCorr.Text;
		}
        
        /// <summary>
        /// The temperature step goes into the low byte of index 38; the time schedule step box
        /// writes the high byte of the same index, and the masks 0xFF here and 0xFF00 there select
        /// the two halves.
        /// </summary>
        private void textBox39_KeyDown(object sender, KeyEventArgs e)
        {
            ushort value;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Unlike the XOR checks elsewhere, this is a plain inclusive range from 0 to
                    // 2.55; the non-short-circuit & parses the text twice, and both parses succeed
                    // or fail together.
                    if ((Convert.ToDouble(this.TbTempStep.Text) <= 2.55) & (Convert.ToDouble(this.TbTempStep.Text) >= 0))
                        {
                        lock (this)
                        {
                            // Scaling by 100 keeps the result within a byte: 2.55 * 100 is
                            // 254.99999999999997 in double arithmetic and rounds to 255, and 0.5
                            // gives 50.
                            value = (ushort)Convert.ToInt64(Convert.ToDouble(this.TbTempStep.Text) * 100);//long
                            /***going to writing***/
                            this.SetMaskValue(0xFF, value, 38);
                            this.valuesteptemp = this.TbTempStep.Text;
                        }
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        // Displays the MessageBox.
                        message = "Only number (0 -> 2,55)";
                        caption = "Temperature step";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        // Replaces rejected text with the saved temperature step text.
                        this.TbTempStep.Text = this.valuesteptemp;
                    }
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (0 -> 2,55)";
                caption = "Temperature step";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.TbTempStep.Text = this.valuesteptemp;
            }
        }

        /// <summary>
        /// Commits the temperature step on focus loss, with the same range, scaling and target as
        /// on Return.
        /// </summary>
        private void textBox39_Leave(object sender, EventArgs e)
        {
            ushort value;
            try
            {
                // Rejects negative values and anything above 2.55; 2.56 would scale to 256, which
                // is past one byte.
                if ((Convert.ToDouble(this.TbTempStep.Text) <= 2.55) & (Convert.ToDouble(this.TbTempStep.Text) >= 0))
                {
                    lock (this)
                    {
                        value = (ushort)Convert.ToInt64(Convert.ToDouble(this.TbTempStep.Text) * 100);//long
                        /***going to writing***/
                        this.SetMaskValue(0xFF, value, 38);
                        this.valuesteptemp = this.TbTempStep.Text;
                    }
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    // Displays the MessageBox.
                    message = "Only number (0 -> 2,55)";
                    caption = "Temperature step";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    this.TbTempStep.Text = this.valuesteptemp;
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (0 -> 2,55)";
                caption = "Temperature step";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.TbTempStep.Text = this.valuesteptemp;
            }
        }
        /// <summary>
        /// Captures the temperature step text for rollback.
        /// </summary>
        private void textBox39_Enter(object sender, EventArgs e)
        {
            this.valuesteptemp = this.TbTempStep.Text;
        }

        /// <summary>
        /// The manual heat output switch acts only while outputsplay equals 1; changes made while
        /// that flag has any other value update the screen but write nothing.
        /// </summary>
        private void checkBox20_CheckedChanged(object sender, EventArgs e)
        {
            if (this.outputsplay == 1)
            {
                if (this.checkBox20.Checked)
                {
                    // Sets bit 0x02 of index 9, then forces the manual heat value to 100 and
                    // writes it, so turning the switch on always starts from 100.
                    SetMaskValue(0x02, 2, 9);
                    // Assigning Text from code raises no KeyDown or Leave on textBox38, so the
                    // value is parsed and written here explicitly rather than through that box's
                    // handlers.
                    this.textBox38.Text = "100";
                    lock (this)
                    {
                        ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(this.textBox38.Text));
                        /***going to writing***/
                        this.SetMaskValue(0xFF, value, 10);
                        // Keeps the rollback text in step with the forced value, so a later
                        // invalid entry restores "100".
                        this.valuemanualheatout = this.textBox38.Text;
                    }
                }
                else
                {
                    // Unchecking only clears bit 0x02 of index 9; this handler does not write
                    // index 10.
                    SetMaskValue(0x02, 0, 9);
                }
            }
        }

        /// <summary>
        /// Writes the manual heat output value unscaled to the low byte of index 10.
        /// </summary>
        private void textBox38_KeyDown(object sender, KeyEventArgs e)
        {
            ushort value;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -0.1 up to 100: 50 passes as true ^ false, -0.1 fails
                    // as true ^ true, and 101 fails as false ^ false.
                    if ((Convert.ToDouble(this.textBox38.Text) <= 100) ^ (Convert.ToDouble(this.textBox38.Text) <= (-0.1)))
                    {
                        lock (this)
                        {
                            // Rounds to a whole number before the cast: 99.6 becomes 100, 0.5
                            // becomes 0 under ties to even, and a small negative such as -0.05
                            // rounds to 0, so the ushort cast only sees 0 to 100.
                            value = (ushort)Convert.ToInt64(Convert.ToDouble(this.textBox38.Text));
                            /***going to writing***/
                            this.SetMaskValue(0xFF, value, 10);
                            this.valuemanualheatout = this.textBox38.Text;
                        }
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        // Displays the MessageBox.
                        message = "Only number (0 -> 100)";
                        caption = "Only number (0 -> 100)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the manual heat text saved on Enter or by the last accepted
                        // write.
                        this.textBox38.Text = this.valuemanualheatout;
                    }
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (0 -> 100)";
                caption = "Only number (0 -> 100)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.textBox38.Text = this.valuemanualheatout;
            }
        }

        /// <summary>
        /// Commits the manual heat value on focus loss, with the same range and rounding as on
        /// Return.
        /// </summary>
        private void textBox38_Leave(object sender, EventArgs e)
        {
            ushort value;
            try
            {
                if ((Convert.ToDouble(this.textBox38.Text) <= 100) ^ (Convert.ToDouble(this.textBox38.Text) <= (-0.1)))
                {
                    lock (this)
                    {
                        value = (ushort)Convert.ToInt64(Convert.ToDouble(this.textBox38.Text));
                        /***going to writing***/
                        this.SetMaskValue(0xFF, value, 10);
                        this.valuemanualheatout = this.textBox38.Text;
                    }
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    // Displays the MessageBox.
                    message = "Only number (0 -> 100)";
                    caption = "Only number (0 -> 100)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    this.textBox38.Text = this.valuemanualheatout;
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (0 -> 100)";
                caption = "Only number (0 -> 100)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.textBox38.Text = this.valuemanualheatout;
            }
        }
        
        /// <summary>
        /// Captures the manual heat text for rollback.
        /// </summary>
        private void textBox38_Enter(object sender, EventArgs e)
        {
            this.valuemanualheatout = this.textBox38.Text;
        }

        /// <summary>
        /// Maps the two known entries to bit 0x100 (256) of index 25, and only while playinputs
        /// equals 1; any other text, including an empty selection, writes nothing.
        /// </summary>
        private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.playinputs == 1)
            {
                if (this.comboBox6.Text == "Regulation enable")
                {
                    this.SetMaskValue(256, 256, 25);
                }

                if (this.comboBox6.Text == "Regulation disable")
                {
                    this.SetMaskValue(256, 0, 25);
                }
            }
        }

        /// <summary>
        /// Controls bit 0x0400 of index 25: "Normally close" clears it and "Normally open" sets it;
        /// the same index also carries the bits written by comboBox6 and by the two radio button
        /// handlers.
        /// </summary>
        private void comboBox8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.playinputs == 1)
            {
                if (this.comboBox8.Text == "Normally close")
                {
                    this.SetMaskValue(0x0400, 0, 25);
                }

                if (this.comboBox8.Text == "Normally open")
                {
                    this.SetMaskValue(0x0400, 0x0400, 25);
                }
            }

        }

        /// <summary>
        /// Reads RbPmHotel rather than the sender, so the result depends only on that button's
        /// state after the change. With it checked, bit 0 of index 25 is cleared and groupBox9 is
        /// enabled; otherwise the bit is set and groupBox10 is enabled, so exactly one of the two
        /// groups is enabled after each run.
        /// </summary>
        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            // While playregulatorset is not 1, neither the register bit nor the group boxes
            // change.
            if (this.playregulatorset == 1)
            {
                if (this.RbPmHotel.Checked)
                {
                    this.SetMaskValue(0x01, 0, 25);
                    this.groupBox9.Enabled = true;
                    this.groupBox10.Enabled = false;
                }
                else
                {
                    this.SetMaskValue(0x01, 1, 25);
                    this.groupBox10.Enabled = true;
                    this.groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Sets bit 0x0002 of index 25 when RbTcAbsolute is checked and clears it otherwise.
        /// </summary>
        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            if (this.playregulatorset == 1)
            {
                if (this.RbTcAbsolute.Checked)
                {
                    this.SetMaskValue(0x0002, 0x02, 25);
                }
                else
                {
                    this.SetMaskValue(0x0002, 0, 25);
                }
            }
        }

        /// <summary>
        /// The seven check boxes from here through checkBox2 each own one bit of index 44: 0x1,
        /// 0x2, 0x4, 0x8, 0x80, 0x100 and 0x400. Bits 0x10, 0x20, 0x40 and 0x200 are not touched in
        /// these handlers, and each handler writes only while playallowedopmodes equals 1.
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.playallowedopmodes == 1)
            {
                if (this.checkBox5.Checked)
                {
                    // The value equals the mask to set the bit and is 0 to clear it, the same
                    // convention used by every single-bit handler in this file.
                    this.SetMaskValue(0x1, 1, 44);
                }
                else
                {
                    this.SetMaskValue(0x1, 0, 44);
                }

            }

        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {

            if (this.playallowedopmodes == 1)
            {
                if (this.checkBox6.Checked)
                {
                    // Sets or clears bit 0x02 of index 44.
                    this.SetMaskValue(0x02, 0x02, 44);
                }
                else
                {
                    this.SetMaskValue(0x02, 0, 44);
                }

            }

        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {

            if (this.playallowedopmodes == 1)
            {
                if (this.checkBox7.Checked)
                {
                    // Sets or clears bit 0x4 of index 44.
                    this.SetMaskValue(0x4, 0x4, 44);
                }
                else
                {
                    this.SetMaskValue(0x4, 0, 44);
                }

            }

        }

        private void checkBox8_CheckedChanged(object sender, EventArgs e)
        {

            if (this.playallowedopmodes == 1)
            {
                if (this.checkBox8.Checked)
                {
                    // Sets or clears bit 0x8 of index 44.
                    this.SetMaskValue(0x8, 0x8, 44);
                }
                else
                {
                    this.SetMaskValue(0x8, 0, 44);
                }

            }

        }

        /// <summary>
        /// Owns bit 0x80 of index 44, skipping the bits from 0x10 to 0x40.
        /// </summary>
        private void checkBox12_CheckedChanged(object sender, EventArgs e)
        {

            if (this.playallowedopmodes == 1)
            {
                if (this.checkBox12.Checked)
                {
                    this.SetMaskValue(0x80, 0x80, 44);
                }
                else
                {
                    this.SetMaskValue(0x80, 0x0, 44);
                }
            }
        }

        private void checkBox13_CheckedChanged(object sender, EventArgs e)
        {
            if (this.playallowedopmodes == 1)
            {
                if (this.checkBox13.Checked)
                {
                    // Sets or clears bit 0x0100 of index 44.
                    this.SetMaskValue(0x0100, 0x0100, 44);
                }
                else
                {
                    this.SetMaskValue(0x0100, 0, 44);
                }
            }

        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.playallowedopmodes == 1)
            {
                if (this.checkBox2.Checked)
                {
                    // Sets or clears bit 0x0400 of index 44, the highest bit written there by
                    // these handlers.
                    this.SetMaskValue(0x0400, 0x0400, 44);
                }
                else
                {
                    this.SetMaskValue(0x0400, 0x0000, 44);
                }
            }

        }

        /// <summary>
        /// ChbSmTemp, ChbSmOutTemp and ChbSmTime own bits 0x1, 0x2 and 0x4 of index 40, gated by
        /// playregulatorset rather than playallowedopmodes.
        /// </summary>
        private void checkBox32_CheckedChanged(object sender, EventArgs e)
        {
            if (this.playregulatorset == 1)
            {
                if (this.ChbSmTemp.Checked)
                {
                    this.SetMaskValue(0x1, 1, 40);
                }
                else
                {
                    this.SetMaskValue(0x01, 0x00, 40);
                }
            }
        }

        private void checkBox33_CheckedChanged(object sender, EventArgs e)
        {
            if (this.playregulatorset == 1)
            {
                if (this.ChbSmOutTemp.Checked)
                {
                    this.SetMaskValue(0x2, 2, 40);
                }
                else
                {
                    this.SetMaskValue(0x2, 0x0000, 40);
                }
            }
        }

        private void checkBox34_CheckedChanged(object sender, EventArgs e)
        {
            if (this.playregulatorset == 1)
            {
                if (this.ChbSmTime.Checked)
                {
                    this.SetMaskValue(0x4, 0x4, 40);
                }
                else
                {
                    this.SetMaskValue(0x4, 0x0000, 40);
                }
            }
        }
        /// <summary>
        /// Writes the whole low byte of index 42 as a code: None is 0, Presence is 1 and Fan mode
        /// is 2; text that matches none of these writes nothing.
        /// </summary>
        private void comboBox10_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.playregulatorset == 1)
            {
                if (this.CbQuickEditMode.Text == "None")
                {
                    this.SetMaskValue(0xFF, 0x00, 42);
                }
                if (this.CbQuickEditMode.Text == "Presence")
                {
                    this.SetMaskValue(0xFF, 1, 42);
                }
                if (this.CbQuickEditMode.Text == "Fan mode")
                {
                    this.SetMaskValue(0xFF, 2, 42);
                }
            }
        }
     
        /// <summary>
        /// Writes the show time, in tenths, to the low byte of index 41; the edit return time box
        /// fills the high byte.
        /// </summary>
        private void textBox55_KeyDown(object sender, KeyEventArgs e)
        {
            ushort value;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range is 0 to 25.5 inclusive. The value is scaled by 10 before being
                    // masked into the low byte of register 41.
                    if ((Convert.ToDouble(this.TbShowTime.Text) <= 25.5) & (Convert.ToDouble(this.TbShowTime.Text) >= 0))
                    {
                        lock (this)
                        {
                            // 2.5 * 10 gives 25, and 25.5 gives 255, the largest value a byte can
                            // hold.
                            value = (ushort)Convert.ToInt64(Convert.ToDouble(this.TbShowTime.Text) * 10);//long
                            /***going to writing***/
                            this.SetMaskValue(0xFF, value, 41);
                            this.valuesettempcorr = this.TbShowTime.Text;
                        }
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        // Displays the MessageBox.
                        message = "Only number (0 -> 25,5)";
                        caption = "Show time";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        this.TbShowTime.Text = this.valuesettempcorr;
                    }
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (0 -> 25,5)";
                caption = "Show time";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.TbShowTime.Text = this.valuesettempcorr;
            }
        }

        /// <summary>
        /// Commits the show time on focus loss, with the same range and tenths scaling as on
        /// Return.
        /// </summary>
        private void textBox55_Leave(object sender, EventArgs e)
        {
            ushort value;
            try
            {
                if ((Convert.ToDouble(this.TbShowTime.Text) <= 25.5) & (Convert.ToDouble(this.TbShowTime.Text) >= 0))
                {
                    lock (this)
                    {
                        // The range check keeps the scaled result at 255 or less, so the ushort
                        // cast leaves the number unchanged.
                        value = (ushort)Convert.ToInt64(Convert.ToDouble(this.TbShowTime.Text) * 10);//long
                        /***going to writing***/
                        this.SetMaskValue(0xFF, value, 41);
                        this.valueshowtime = this.TbShowTime.Text;
                    }
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    // Displays the MessageBox.
                    message = "Only number (0 -> 25,5)";
                    caption = "Show time";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    this.TbShowTime.Text = this.valueshowtime;
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (0 -> 25,5)";
                caption = "Show time";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.TbShowTime.Text = this.valueshowtime;
            }
        }

        /// <summary>
        /// The edit return time is a whole number moved into the high byte of index 41 by a left
        /// shift of 8 bits, paired with the mask 0xFF00.
        /// </summary>
        private void textBox35_KeyDown(object sender, KeyEventArgs e)
        {
            ushort value;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above 0 up to 255, so 0 itself is rejected: 0 gives true ^
                    // true, 10 gives true ^ false, and 300 gives false ^ false. Values above 0 and
                    // up to 0.5 pass the test but round to 0 before the shift.
                    if ((Convert.ToDouble(this.TbEditReturnTime.Text) <= 255) ^ (Convert.ToDouble(this.TbEditReturnTime.Text) <= 0))
                    {
                        lock (this)
                        {
                            // Rounding happens before the shift: 10 gives 10 << 8 = 2560 (0x0A00),
                            // and 255 gives 0xFF00, which still fits in a ushort.
                            value = (ushort)(Convert.ToInt64(Convert.ToDouble(this.TbEditReturnTime.Text)) << 8);
                            /***going to writing***/
                            this.SetMaskValue(0xFF00, value, 41);
                            this.valueeditreturntime = this.TbEditReturnTime.Text;
                        }
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        // Displays the MessageBox.
                        message = "Only number (0 -> 255)";
                        caption = "Edit return time";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        this.TbEditReturnTime.Text = this.valueeditreturntime;
                    }
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (0 -> 255)";
                caption = "Edit return time";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.TbEditReturnTime.Text = this.valueeditreturntime;
            }
        }

        /// <summary>
        /// Commits the edit return time on focus loss, with the same test and shift as on Return.
        /// </summary>
        private void textBox35_Leave(object sender, EventArgs e)
        {
            ushort value;
            try
            {
                if ((Convert.ToDouble(this.TbEditReturnTime.Text) <= 255) ^ (Convert.ToDouble(this.TbEditReturnTime.Text) <= 0))
                {
                    lock (this)
                    {
                        // Uses the same shift as on Return: 1 gives 0x0100.
                        value = (ushort)(Convert.ToInt64(Convert.ToDouble(this.TbEditReturnTime.Text)) << 8);
                        /***going to writing***/
                        this.SetMaskValue(0xFF00, value, 41);
                        this.valuesettempcorr = this.TbEditReturnTime.Text;
                    }
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    // Displays the MessageBox.
                    message = "Only number (0 -> 255)";
                    caption = "Edit return time";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    this.TbEditReturnTime.Text = this.valuesettempcorr;
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (0 -> 255)";
                caption = "Edit return time";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.TbEditReturnTime.Text = this.valuesettempcorr;
            }
        }

        /// <summary>
        /// Writes the long push time, in tenths, to the low byte of index 43; the super long push
        /// time box uses the high byte.
        /// </summary>
        private void textBox54_KeyDown(object sender, KeyEventArgs e)
        {
            ushort value;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.TbLongPushTime.Text) <= 25.5) & (Convert.ToDouble(this.TbLongPushTime.Text) >= 0))
                    {
                        lock (this)
                        {
                            // 1.2 becomes 12, and 25.5 becomes 255.
                            value = (ushort)Convert.ToInt64(Convert.ToDouble(this.TbLongPushTime.Text) * 10);//long
                            /***going to writing***/
                            this.SetMaskValue(0xFF, value, 43);
                            this.valuelongpushtime = this.TbLongPushTime.Text;
                        }
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        // Displays the MessageBox.
                        message = "Only number (0 -> 25,5)";
                        caption = "Long push time";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        this.TbLongPushTime.Text = this.valuelongpushtime;
                    }
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (0 -> 25,5)";
                caption = "Long push time";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.TbLongPushTime.Text = this.valuelongpushtime;
            }
        }

        /// <summary>
        /// Commits the long push time on focus loss.
        /// </summary>
        private void textBox54_Leave(object sender, EventArgs e)
        {
            ushort value;
            try
            {
                if ((Convert.ToDouble(this.TbLongPushTime.Text) <= 25.5) & (Convert.ToDouble(this.TbLongPushTime.Text) >= 0))
                {
                    lock (this)
                    {
                        // Rounding uses ties to even: 0.25 * 10 = 2.5 becomes 2.
                        value = (ushort)Convert.ToInt64(Convert.ToDouble(this.TbLongPushTime.Text) * 10);//long
                        /***going to writing***/
                        this.SetMaskValue(0xFF, value, 43);
                        this.valuesettempcorr = this.TbLongPushTime.Text;
                    }
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    // Displays the MessageBox.
                    message = "Only number (0 -> 25,5)";
                    caption = "Long push time";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    this.TbLongPushTime.Text = this.valuesettempcorr;
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (0 -> 25,5)";
                caption = "Long push time";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.TbLongPushTime.Text = this.valuesettempcorr;
            }
        }

        /// <summary>
        /// The super long push time uses the same 0 to 25.5 range in tenths as the long push time,
        /// but shifts the result into the high byte.
        /// </summary>
        private void textBox53_KeyDown(object sender, KeyEventArgs e)
        {
            ushort value;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.TbSuperLongPushTime.Text) <= 25.5) & (Convert.ToDouble(this.TbSuperLongPushTime.Text) >= 0))
                    {
                        lock (this)
                        {
                            // Scales, rounds, then shifts: 1.2 gives 12, then 12 << 8 = 3072
                            // (0x0C00), and 25.5 gives 255 << 8 = 0xFF00.
                            value = (ushort)(Convert.ToInt64(Convert.ToDouble(this.TbSuperLongPushTime.Text) * 10) << 8);
                            /***going to writing***/
                            this.SetMaskValue(0xFF00, value, 43);
                            this.valuesuperlongpushtime = this.TbSuperLongPushTime.Text;
                        }
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        // Displays the MessageBox.
                        message = "Only number (0 -> 25,5)";
                        caption = "Super long push time";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the saved super long push time text.
                        this.TbSuperLongPushTime.Text = this.valuesuperlongpushtime;
                    }
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (0 -> 25,5)";
                caption = "Super long push time";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.TbSuperLongPushTime.Text = this.valuesuperlongpushtime;
            }
        }
        
        /// <summary>
        /// The time schedule step is a whole number in the high byte of index 38, beside the
        /// temperature step in the low byte.
        /// </summary>
        private void textBox34_KeyDown(object sender, KeyEventArgs e)
        {
            ushort value;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Uses a plain inclusive range from 0 to 255, so 0 is accepted here, unlike in
                    // the edit return time check.
                    if ((Convert.ToDouble(this.TbTimeSchedStep.Text) <= 255) & (Convert.ToDouble(this.TbTimeSchedStep.Text) >= 0))
                    {
                        lock (this)
                        {
                            // 15 stays 15 after rounding and becomes 15 << 8 = 3840 (0x0F00).
                            value = (ushort)(Convert.ToInt64(Convert.ToDouble(this.TbTimeSchedStep.Text)) << 8);
                            /***going to writing***/
                            this.SetMaskValue(0xFF00, value, 38);
                            this.valuestepminutes = this.TbTimeSchedStep.Text;
                        }
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        // Displays the MessageBox.
                        message = "Only number (0 -> 255)";
                        caption = "Time sched. step";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        this.TbTimeSchedStep.Text = this.valuestepminutes;
                    }
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (0 -> 255)";
                caption = "Time sched. step";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.TbTimeSchedStep.Text = this.valuestepminutes;
            }
        }

        /// <summary>
        /// Commits the super long push time on focus loss, writing the same high byte of index 43.
        /// </summary>
        private void textBox53_Leave(object sender, EventArgs e)
        {
            ushort value;
            try
            {
                if ((Convert.ToDouble(this.TbSuperLongPushTime.Text) <= 25.5) & (Convert.ToDouble(this.TbSuperLongPushTime.Text) >= 0))
                {
                    lock (this)
                    {
                        // Uses the same scaling and shift as on Return, into the 0xFF00 half of
                        // index 43.
                        value = (ushort)(Convert.ToInt64(Convert.ToDouble(this.TbSuperLongPushTime.Text) * 10) << 8);
                        /***going to writing***/
                        this.SetMaskValue(0xFF00, value, 43);
                        this.valuesuperlongpushtime = this.TbSuperLongPushTime.Text;
                    }
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    // Displays the MessageBox.
                    message = "Only number (0 -> 25,5)";
                    caption = "Super long push time";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    this.TbSuperLongPushTime.Text = this.valuesuperlongpushtime;
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (0 -> 25,5)";
                caption = "Super long push time";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.TbSuperLongPushTime.Text = this.valuesuperlongpushtime;
            }
        }

        /// <summary>
        /// Commits the time schedule step on focus loss.
        /// </summary>
        private void textBox34_Leave(object sender, EventArgs e)
        {
            ushort value;
            try
            {
                if ((Convert.ToDouble(this.TbTimeSchedStep.Text) <= 255) & (Convert.ToDouble(this.TbTimeSchedStep.Text) >= 0))
                {
                    lock (this)
                    {
                        // The mask 0xFF00 leaves out of this call the low byte that textBox39
                        // writes with 0xFF.
                        value = (ushort)(Convert.ToInt64(Convert.ToDouble(this.TbTimeSchedStep.Text)) << 8);
                        /***going to writing***/
                        this.SetMaskValue(0xFF00, value, 38);
                        this.valuestepminutes = this.TbTimeSchedStep.Text;
                    }
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    // Displays the MessageBox.
                    message = "Only number (0 -> 255)";
                    caption = "Time sched. step";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    this.TbTimeSchedStep.Text = this.valuestepminutes;
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (0 -> 255)";
                caption = "Time sched. step";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.TbTimeSchedStep.Text = this.valuestepminutes;
            }
        }

        /// <summary>
        /// Sends the P band in tenths through SetValue to index 26 rather than masking it into a
        /// byte; the check allows up to 6553.5, which scales to 65535.
        /// </summary>
        private void textBox33_KeyDown(object sender, KeyEventArgs e)
        {
            long value;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 6553.5 * 10 = 65535, the top of the 16-bit unsigned range, and 12.3 becomes
                    // 123.
                    if ((Convert.ToDouble(this.TbPband.Text) <= 6553.5) & (Convert.ToDouble(this.TbPband.Text) >= 0))
                    {
                        lock (this)
                        {
                            // Convert.ToInt64 rounds: 12.34 * 10 = 123.4 becomes 123.
                            value = Convert.ToInt64(Convert.ToDouble(this.TbPband.Text) *10);
                            /***going to writing***/
                            this.SetValue(value, 26);
                            this.valuepband = this.TbPband.Text;
                        }
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        // Displays the MessageBox.
                        message = "Only number (0 -> 6553,5)";
                        caption = "P band";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        this.TbPband.Text = this.valuepband;
                    }
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (0 -> 65535)";
                caption = "P band";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.TbPband.Text = this.valuepband;
            }
        }

        /// <summary>
        /// Commits the P band on focus loss.
        /// </summary>
        private void textBox33_Leave(object sender, EventArgs e)
        {
            long value;
            try
            {
                if ((Convert.ToDouble(this.TbPband.Text) <= 6553.5) & (Convert.ToDouble(this.TbPband.Text) >= 0))
                {
                    lock (this)
                    {
                        // Uses the same tenths conversion as on Return.
                        value = Convert.ToInt64(Convert.ToDouble(this.TbPband.Text) * 10);
                        /***going to writing***/
                        this.SetValue(value, 26);
                        this.valuepband = this.TbPband.Text;
                    }
                }
                else
                {
                    string message, caption;
                    MessageBoxButtons buttons;
                    DialogResult result;
                    // Displays the MessageBox.
                    message = "Only number (0 -> 6553,5)";
                    caption = "P band";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    this.TbPband.Text = this.valuepband;
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (0 -> 65535)";
                caption = "P band";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.TbPband.Text = this.valuepband;
            }
        }

        private void textBox30_KeyDown(object sender, KeyEventArgs e)
        {
            long value;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Uses a plain inclusive range, so 65535 is the largest accepted value and is
                    // sent as it is.
                    if ((Convert.ToDouble(this.TbIconst.Text) <= 65535) & (Convert.ToDouble(this.TbIconst.Text) >= 0))
                    {
                        lock (this)
                        {
                            // Rounds to nearest with ties to even: 10.5 becomes 10, 11.5 becomes
                            // 12, and 65535 stays 65535.
                            value = Convert.ToInt64(Convert.ToDouble(this.TbIconst.Text));
                            /***going to writing***/
                            this.SetValue(value, 27);
                            this.valueiconst = this.TbIconst.Text;
                        }
                    }
                    else
                    {
                        string message, caption;
                        MessageBoxButtons buttons;
                        DialogResult result;
                        // Displays the MessageBox.
                        message = "Only number (0 -> 65535)";
                        caption = "I const";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        this.TbIconst.Text = this.valueiconst;
                    }
                }
            }
            catch (Exception)
            {
                string message, caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Displays the MessageBox.
                message = "Only number (0 -> 65535)";
                caption = "I const";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.TbIconst.Text = this.valueiconst;
            }
        }
    #endregion
    }
}
