/*
 * Turns operator edits on a device settings form into register writes. Check boxes, radio buttons
 * and a combo box pass a bit or byte pattern to SetMaskValue at fixed indices, but only while the
 * playregulatorset or playallowedopmodes flag equals 1. Numeric text boxes are parsed,
 * range-checked, scaled by ten where tenths are allowed, and then either shifted into a low or
 * high byte or sent whole through SetValue. Text boxes pair an Enter handler that saves their text
 * with Leave and Return-key handlers that write valid input or restore the saved text after a
 * message box. The button13 handler stops ReadingTimer and, under the form's Monitor lock, writes
 * four words built from clock text boxes packed as BCD digits.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

using System.Threading;

namespace Caldelio
{
    public partial class FormUC150 : Form
    {
        private void textBox38_Leave (object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when the first comparison holds and the second fails, so
                // the accepted range is above -0.1 and at most 100. For example, 50 gives
                // true^false and is accepted, 150 gives false^false and is rejected, and -1 gives
                // true^true and is rejected. A value such as -0.05 passes and rounds to 0.
                if ((Convert.ToDouble(TbManualOverHeat.Text) <= 100) ^ ((Convert.ToDouble(TbManualOverHeat.Text)) <= -0.1))
                {
                    // Takes the form-wide lock that button13_Click holds for its whole write
                    // sequence. Monitor is reentrant, so a thread that already holds the lock does
                    // not block here, while another thread would wait.
                    Monitor.Enter(this);
                    // After the range check the rounded value lies between 0 and 100, so the
                    // ushort cast keeps it unchanged.
                    ushort deco = (ushort)Convert.ToInt64(Convert.ToDouble(TbManualOverHeat.Text));
                    SetMaskValue(0xFF, deco, 10);
                    // Saving the accepted text makes it the restore point, so a later rejected
                    // entry in the same visit reverts to this value instead of the text seen on
                    // entry.
                    valuemanualheatout = TbManualOverHeat.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Numbers outside the range land here. The message box is modal, and after it
                    // closes the box reverts to valuemanualheatout without writing anything.
                    String messageP = "Only number (0 -> 100)";
                    String caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttonP = MessageBoxButtons.OK;
                    DialogResult resultP;
                    // Displays the MessageBox.
                    resultP = MessageBox.Show(messageP, caption, buttonP);
                    TbManualOverHeat.Text = valuemanualheatout;
                }
            }
            catch (Exception )
            {
                String messageP = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons buttonP = MessageBoxButtons.OK;
                DialogResult resultP;
                // Displays the MessageBox.
                resultP = MessageBox.Show(messageP, caption, buttonP);
                TbManualOverHeat.Text = valuemanualheatout;
            }
        }

        /// <summary>
        /// Records the text present when focus arrives, which the Leave handler restores if the new
        /// entry is rejected.
        /// </summary>
        private void textBox38_Enter(object sender, EventArgs e)
        {
            valuemanualheatout = TbManualOverHeat.Text;
        }

        /// <summary>
        /// Drives bit 0x01 of index 25 and switches which group box is usable. When RbPmHotel is
        /// checked, value 0 is sent and groupBox9 is enabled. Otherwise, value 0x01 is sent and
        /// groupBox10 is enabled.
        /// </summary>
        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            // When playregulatorset holds anything other than 1, the handler does nothing at all,
            // including the group box switch.
            if (playregulatorset == 1)
            {
                if (RbPmHotel.Checked == true)
                {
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
        /// Uses bit 0x02 of index 25, next to radioButton6's bit 0x01. When RbTcAbsolute is
        /// checked, the value equals the mask; when unchecked, the value is 0.
        /// </summary>
        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (RbTcAbsolute.Checked == true)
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
        /// Starts the index 44 handlers, all gated by playallowedopmodes. Each handler passes one
        /// bit as the mask, and the same bit as the value when checked or 0 when unchecked.
        /// ChbTempCorrection owns bit 0x01.
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            // With playallowedopmodes at any value other than 1, the checkbox change is not
            // written anywhere.
            if (playallowedopmodes == 1)
            {
                if (ChbTempCorrection.Checked == true)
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
        /// ChbDayTemp owns bit 0x02 of index 44, which is separate from the other index 44 check
        /// boxes.
        /// </summary>
        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (ChbDayTemp.Checked == true)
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
        /// ChbNightTemp owns bit 0x04 of index 44.
        /// </summary>
        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (ChbNightTemp.Checked == true)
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
        /// ChbDepressTemp owns bit 0x08 of index 44.
        /// </summary>
        private void checkBox8_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (ChbDepressTemp.Checked == true)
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
        /// ChbCoolingDayTemp owns bit 0x10 of index 44.
        /// </summary>
        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (ChbCoolingDayTemp.Checked == true)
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
        /// ChbCoolingNightTemp owns bit 0x20 of index 44.
        /// </summary>
        private void checkBox10_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (ChbCoolingNightTemp.Checked == true)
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
        /// ChbCoolingDepressTemp owns bit 0x40 of index 44.
        /// </summary>
        private void checkBox11_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (ChbCoolingDepressTemp.Checked == true)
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
        /// ChbTime owns bit 0x80, the top bit of the low byte of index 44.
        /// </summary>
        private void checkBox12_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (ChbTime.Checked == true)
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
        /// ChbPresenceMode owns bit 0x100, the lowest bit of the high byte of index 44.
        /// </summary>
        private void checkBox13_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (ChbPresenceMode.Checked == true)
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
        /// ChbTimeProgram owns bit 0x400 of index 44.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (ChbTimeProgram.Checked == true)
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
        /// Starts the index 40 bits, which are gated by playregulatorset rather than
        /// playallowedopmodes. ChbSmTemp owns bit 0x01.
        /// </summary>
        private void checkBox32_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (ChbSmTemp.Checked == true)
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
        /// ChbSmOutTemp owns bit 0x02 of index 40.
        /// </summary>
        private void checkBox33_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (ChbSmOutTemp.Checked == true)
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
        /// ChbSmTime owns bit 0x04 of index 40.
        /// </summary>
        private void checkBox34_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (ChbSmTime.Checked == true)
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
        /// Maps the exact combo text to a code sent with mask 0xFF at index 42: "None" is 0,
        /// "Presence" is 1 and "Fan mode" is 2. The comparisons are ordinal and case-sensitive, so
        /// any other text writes nothing. The three ifs are independent, but at most one can match.
        /// </summary>
        private void comboBox10_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (CbQuickEditMode.Text == "None")
                {
                    SetMaskValue(0xFF, 0x00, 42);
                }
                if (CbQuickEditMode.Text == "Presence")
                {
                    SetMaskValue(0xFF, 0x01, 42);
                }
                if (CbQuickEditMode.Text == "Fan mode")
                {
                    SetMaskValue(0xFF, 0x02, 42);
                }
            }
        }

        /// <summary>
        /// Acts only on Return. Other keys pass through without validation, so the typed text is
        /// checked again when focus leaves.
        /// </summary>
        private void textBox55_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                   // The non-short-circuit & evaluates both sides, parsing the text twice. Both
                   // bounds are inclusive, so 0 and 25.5 are accepted.
                   if ((Convert.ToDouble(TbShowTime.Text) <= 25.5) & (Convert.ToDouble(TbShowTime.Text) >= 0.0))
                   {
                       Monitor.Enter(this);
                       // Stored in tenths: 12.3 is sent as 123. Up to 25.5 this fits the low byte
                       // that the mask keeps.
                       ushort deco = (ushort)(Convert.ToInt64(Convert.ToDouble(TbShowTime.Text) * 10));
                       // Index 41 is shared: the low byte holds this value in tenths, and the high
                       // byte holds TbEditReturnTime, which its handlers send with mask 0xFF00.
                       SetMaskValue(0xFF, deco, 41);
                       valueshowtime = TbShowTime.Text;
                       Monitor.Exit(this);                       
                   }
                   else
                   {
                       // An out-of-range number shows the message and reverts to valueshowtime
                       // without writing.
                       String messageP = "Only number (0 -> 25,5)";
                       String caption = "Show time";
                       MessageBoxButtons buttonP = MessageBoxButtons.OK;
                       DialogResult resultP;
                       // Displays the MessageBox.
                       resultP = MessageBox.Show(messageP, caption, buttonP);
                       TbShowTime.Text = valueshowtime;                       
                   }                                      
                }
            }
            catch (Exception )
            {
                // Unparsable text, such as an empty box, lands here and is reverted the same way.
                String messageP = "Only number (0 -> 25,5)";
                String caption = "Show time";
                MessageBoxButtons buttonP = MessageBoxButtons.OK;
                DialogResult resultP;
                // Displays the MessageBox.
                resultP = MessageBox.Show(messageP, caption, buttonP);
                TbShowTime.Text = valueshowtime;                       
            }
        }

        /// <summary>
        /// Repeats the KeyDown check without the key test. Pressing Return and then moving focus
        /// away therefore writes the same value twice, and an emptied box shows the message when
        /// focus leaves.
        /// </summary>
        private void textBox55_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbShowTime.Text) <= 25.5) & (Convert.ToDouble(TbShowTime.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    ushort deco = (ushort)(Convert.ToInt64(Convert.ToDouble(TbShowTime.Text) * 10));
                    SetMaskValue(0xFF, deco, 41);
                    valueshowtime = TbShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String messageP = "Only number (0 -> 25,5)";
                    String caption = "Show time";
                    MessageBoxButtons buttonP = MessageBoxButtons.OK;
                    DialogResult resultP;
                    // Displays the MessageBox.
                    resultP = MessageBox.Show(messageP, caption, buttonP);
                    TbShowTime.Text = valueshowtime;
                }
            }
            catch (Exception )
            {
                String messageP = "Only number (0 -> 25,5)";
                String caption = "Show time";
                MessageBoxButtons buttonP = MessageBoxButtons.OK;
                DialogResult resultP;
                // Displays the MessageBox.
                resultP = MessageBox.Show(messageP, caption, buttonP);
                TbShowTime.Text = valueshowtime;
            }
        }

        /// <summary>
        /// Sends TbEditReturnTime as a whole number into the high byte of index 41, and only when
        /// Return is pressed.
        /// </summary>
        private void textBox35_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values above 0 and up to 255. For 0 or a negative value,
                    // both comparisons are true and the XOR is false, so the entry is rejected.
                    // For 300, both are false. For 30, only the first is true, so it is accepted.
                    if ((Convert.ToDouble(TbEditReturnTime.Text) <= 255.0) ^ (Convert.ToDouble(TbEditReturnTime.Text) <= 0.0))
                    {
                        Monitor.Enter(this);
                        // Rounding happens before the shift: 30 becomes 30<<8, which is 0x1E00 or
                        // 7680, and 30.6 rounds to 31, giving 0x1F00. Because the maximum is 255,
                        // the result stays within the ushort.
                        ushort deco = (ushort)((Convert.ToInt64(Convert.ToDouble(TbEditReturnTime.Text)) << 8));
                        // Mask 0xFF00 pairs with a value whose set bits lie only in the high byte.
                        // The low byte of index 41 is TbShowTime's tenths value.
                        SetMaskValue(0xFF00, deco, 41);
                        valueeditreturntime = TbEditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String messageP = "Only number (0 -> 255)";
                        String caption = "Edit return time";
                        MessageBoxButtons buttonP = MessageBoxButtons.OK;
                        DialogResult resultP;
                        // Displays the MessageBox.
                        resultP = MessageBox.Show(messageP, caption, buttonP);
                        TbEditReturnTime.Text = valueeditreturntime;
                    }
                }
            }
            catch (Exception )
            {
                String messageP = "Only number (0 -> 255)";
                String caption = "Edit return time";
                MessageBoxButtons buttonP = MessageBoxButtons.OK;
                DialogResult resultP;
                // Displays the MessageBox.
                resultP = MessageBox.Show(messageP, caption, buttonP);
                TbEditReturnTime.Text = valueeditreturntime;
            }
        }

        /// <summary>
        /// Uses the same XOR range and high-byte write as textBox35_KeyDown, but runs whenever
        /// focus leaves.
        /// </summary>
        private void textBox35_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbEditReturnTime.Text) <= 255.0) ^ (Convert.ToDouble(TbEditReturnTime.Text) <= 0.0))
                {
                    Monitor.Enter(this);
                    ushort deco = (ushort)((Convert.ToInt64(Convert.ToDouble(TbEditReturnTime.Text)) << 8));
                    SetMaskValue(0xFF00, deco, 41);
                    valueeditreturntime = TbEditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String messageP = "Only number (0 -> 255)";
                    String caption = "Edit return time";
                    MessageBoxButtons buttonP = MessageBoxButtons.OK;
                    DialogResult resultP;
                    // Displays the MessageBox.
                    resultP = MessageBox.Show(messageP, caption, buttonP);
                    TbEditReturnTime.Text = valueeditreturntime; 
                }
            }
            catch (Exception )
            {
                String messageP = "Only number (0 -> 255)";
                String caption = "Edit return time";
                MessageBoxButtons buttonP = MessageBoxButtons.OK;
                DialogResult resultP;
                // Displays the MessageBox.
                resultP = MessageBox.Show(messageP, caption, buttonP);
                TbEditReturnTime.Text = valueeditreturntime; 
            }
        }
        /// <summary>
        /// Sends TbLongPushTime in tenths to the low byte of index 43. For example, 1.5 becomes 15,
        /// or 0x000F, and 25.5 becomes 255, which is the largest value the byte can hold.
        /// </summary>
        private void textBox54_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds are inclusive, and the & parses the text on each side.
                    if ((Convert.ToDouble(TbLongPushTime.Text) <= 25.5) & (Convert.ToDouble(TbLongPushTime.Text) >= 0.0))
                    {
                        Monitor.Enter(this);
                        // Scaling comes before rounding, so 0.25 times 10 gives 2.5, which rounds
                        // to the even neighbour 2.
                        ushort deco = (ushort)(Convert.ToInt64(Convert.ToDouble(TbLongPushTime.Text) * 10));
                        SetMaskValue(0xFF, deco, 43);
                        valuelongpushtime = TbLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String messageP = "Only number (0 -> 25,5)";
                        String caption = "Long push time";
                        MessageBoxButtons buttonP = MessageBoxButtons.OK;
                        DialogResult resultP;
                        // Displays the MessageBox.
                        resultP = MessageBox.Show(messageP, caption, buttonP);
                        TbLongPushTime.Text = valuelongpushtime;
                    }
                }
            }
            catch (Exception )
            {
                String messageP = "Only number (0 -> 25,5)";
                String caption = "Long push time";
                MessageBoxButtons buttonP = MessageBoxButtons.OK;
                DialogResult resultP;
                // Displays the MessageBox.
                resultP = MessageBox.Show(messageP, caption, buttonP);
                TbLongPushTime.Text = valuelongpushtime;
            }
        }
        /// <summary>
        /// Uses the same check and low-byte write at index 43 as textBox54_KeyDown, but runs
        /// whenever focus leaves.
        /// </summary>
        private void textBox54_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbLongPushTime.Text) <= 25.5) & (Convert.ToDouble(TbLongPushTime.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    ushort deco = (ushort)(Convert.ToInt64(Convert.ToDouble(TbLongPushTime.Text) * 10));
                    SetMaskValue(0xFF, deco, 43);
                    valuelongpushtime = TbLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String messageP = "Only number (0 -> 25,5)";
                    String caption = "Long push time";
                    MessageBoxButtons buttonP = MessageBoxButtons.OK;
                    DialogResult resultP;
                    // Displays the MessageBox.
                    resultP = MessageBox.Show(messageP, caption, buttonP);
                    TbLongPushTime.Text = valuelongpushtime;
                }
            }
            catch (Exception )
            {
                String messageP = "Only number (0 -> 25,5)";
                String caption = "Long push time";
                MessageBoxButtons buttonP = MessageBoxButtons.OK;
                DialogResult resultP;
                // Displays the MessageBox.
                resultP = MessageBox.Show(messageP, caption, buttonP);
                TbLongPushTime.Text = valuelongpushtime;
            }
        }
        /// <summary>
        /// Sends TbSuperLongPushTime in tenths to the high byte of index 43, which sits above
        /// TbLongPushTime's low byte.
        /// </summary>
        private void textBox53_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(TbSuperLongPushTime.Text) <= 25.5) & (Convert.ToDouble(TbSuperLongPushTime.Text) >= 0.0))
                    {
                        Monitor.Enter(this);
                        // Scaling, rounding and then shifting gives, for example, 1.5 becomes 15,
                        // which becomes 0x0F00, and the maximum 25.5 becomes 255, which becomes
                        // 0xFF00. That is still within the ushort range.
                        ushort deco = (ushort)((Convert.ToInt64(Convert.ToDouble(TbSuperLongPushTime.Text) * 10)) << 8);
                        SetMaskValue(0xFF00, deco, 43);
                        valuesuperlongpushtime = TbSuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String messageP = "Only number (0 -> 25,5)";
                        String caption = "Super long push time";
                        MessageBoxButtons buttonP = MessageBoxButtons.OK;
                        DialogResult resultP;
                        // Displays the MessageBox.
                        resultP = MessageBox.Show(messageP, caption, buttonP);
                        TbSuperLongPushTime.Text = valuesuperlongpushtime;
                    }
                }
            }
            catch (Exception )
            {
                String messageP = "Only number (0 -> 25,5)";
                String caption = "Super long push time";
                MessageBoxButtons buttonP = MessageBoxButtons.OK;
                DialogResult resultP;
                // Displays the MessageBox.
                resultP = MessageBox.Show(messageP, caption, buttonP);
                TbSuperLongPushTime.Text = valuesuperlongpushtime;
            }
        }
        /// <summary>
        /// Sends TbTimeSchedStep as a whole number from 0 to 255, both inclusive, into the high
        /// byte of index 38. For example, 15 becomes 0x0F00.
        /// </summary>
        private void textBox34_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(TbTimeSchedStep.Text) <= 255.0) & (Convert.ToDouble(TbTimeSchedStep.Text) >= 0.0))
                    {
                        Monitor.Enter(this);
                        ushort deco = (ushort)((Convert.ToInt64(Convert.ToDouble(TbTimeSchedStep.Text))) << 8);
                        SetMaskValue(0xFF00, deco, 38);
                        valuestepminutes = TbTimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String messageP = "Only number (0 -> 255)";
                        String caption = "Time sched. step";
                        MessageBoxButtons buttonP = MessageBoxButtons.OK;
                        DialogResult resultP;
                        // Displays the MessageBox.
                        resultP = MessageBox.Show(messageP, caption, buttonP);
                        TbTimeSchedStep.Text = valuestepminutes;
                    }
                }
            }
            catch (Exception )
            {
                String messageP = "Only number (0 -> 255)";
                String caption = "Time sched. step";
                MessageBoxButtons buttonP = MessageBoxButtons.OK;
                DialogResult resultP;
                // Displays the MessageBox.
                resultP = MessageBox.Show(messageP, caption, buttonP);
                TbTimeSchedStep.Text = valuestepminutes;
            }
        }
        /// <summary>
        /// Uses the same range and high-byte write at index 43 as textBox53_KeyDown, but runs
        /// whenever focus leaves.
        /// </summary>
        private void textBox53_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbSuperLongPushTime.Text) <= 25.5) & (Convert.ToDouble(TbSuperLongPushTime.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    ushort deco = (ushort)((Convert.ToInt64(Convert.ToDouble(TbSuperLongPushTime.Text) * 10)) << 8);
                    SetMaskValue(0xFF00, deco, 43);
                    valuesuperlongpushtime = TbSuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String messageP = "Only number (0 -> 25,5)";
                    String caption = "Super long push time";
                    MessageBoxButtons buttonP = MessageBoxButtons.OK;
                    DialogResult resultP;
                    // Displays the MessageBox.
                    resultP = MessageBox.Show(messageP, caption, buttonP);
                    TbSuperLongPushTime.Text = valuesuperlongpushtime;
                }
            }
            catch (Exception )
            {
                String messageP = "Only number (0 -> 25,5)";
                String caption = "Super long push time";
                MessageBoxButtons buttonP = MessageBoxButtons.OK;
                DialogResult resultP;
                // Displays the MessageBox.
                resultP = MessageBox.Show(messageP, caption, buttonP);
                TbSuperLongPushTime.Text = valuesuperlongpushtime;
            }
        }
        /// <summary>
        /// Uses the same inclusive 0 to 255 check and index 38 high-byte write as
        /// textBox34_KeyDown, but runs whenever focus leaves.
        /// </summary>
        private void textBox34_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbTimeSchedStep.Text) <= 255.0) & (Convert.ToDouble(TbTimeSchedStep.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    ushort deco = (ushort)((Convert.ToInt64(Convert.ToDouble(TbTimeSchedStep.Text))) << 8);
                    SetMaskValue(0xFF00, deco, 38);
                    valuestepminutes = TbTimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String messageP = "Only number (0 -> 255)";
                    String caption = "Time sched. step";
                    MessageBoxButtons buttonP = MessageBoxButtons.OK;
                    DialogResult resultP;
                    // Displays the MessageBox.
                    resultP = MessageBox.Show(messageP, caption, buttonP);
                    TbTimeSchedStep.Text = valuestepminutes;
                }
            }
            catch (Exception )
            {
                String messageP = "Only number (0 -> 255)";
                String caption = "Time sched. step";
                MessageBoxButtons buttonP = MessageBoxButtons.OK;
                DialogResult resultP;
                // Displays the MessageBox.
                resultP = MessageBox.Show(messageP, caption, buttonP);
                TbTimeSchedStep.Text = valuestepminutes;
            }
        }
        /// <summary>
        /// Sends TbPband in tenths as a full value through SetValue at index 26, with no mask. For
        /// example, 12.5 becomes 125, and the upper bound 6553.5 becomes 65535.
        /// </summary>
        private void textBox33_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                   if ((Convert.ToDouble(TbPband.Text) <= 6553.5) & (Convert.ToDouble(TbPband.Text) >= 0.0))
                   {
                       Monitor.Enter(this);
                       // deco stays a long with no ushort cast, because SetValue takes the scaled
                       // number directly.
                       long deco = (Convert.ToInt64(Convert.ToDouble(TbPband.Text) * 10));
                       SetValue(deco, 26);
                       valuepband = TbPband.Text;
                       Monitor.Exit(this);
                   }
                   else
                   {
                       String messageP = "Only number (0 -> 6553,5)";
                       String caption = "P band";
                       MessageBoxButtons buttonP = MessageBoxButtons.OK;
                       DialogResult resultP;
                       // Displays the MessageBox.
                       resultP = MessageBox.Show(messageP, caption, buttonP);
                       TbPband.Text = valuepband;                       
                   }                   
                }
            }
            catch (Exception )
            {
                String messageP = "Only number (0 -> 65535)";
                String caption = "P band";
                MessageBoxButtons buttonP = MessageBoxButtons.OK;
                DialogResult resultP;
                // Displays the MessageBox.
                resultP = MessageBox.Show(messageP, caption, buttonP);
                TbPband.Text = valuepband;                       
            }
        }

        /// <summary>
        /// Uses the same tenths scaling and SetValue write at index 26 as textBox33_KeyDown, but
        /// runs whenever focus leaves.
        /// </summary>
        private void textBox33_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbPband.Text) <= 6553.5) & (Convert.ToDouble(TbPband.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    long deco = (Convert.ToInt64(Convert.ToDouble(TbPband.Text) * 10));
                    SetValue(deco, 26);
                    valuepband = TbPband.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String messageP = "Only number (0 -> 6553,5)";
                    String caption = "P band";
                    MessageBoxButtons buttonP = MessageBoxButtons.OK;
                    DialogResult resultP;
                    // Displays the MessageBox.
                    resultP = MessageBox.Show(messageP, caption, buttonP);
                    TbPband.Text = valuepband;
                }
            }
            catch (Exception )
            {
                String messageP = "Only number (0 -> 65535)";
                String caption = "P band";
                MessageBoxButtons buttonP = MessageBoxButtons.OK;
                DialogResult resultP;
                // Displays the MessageBox.
                resultP = MessageBox.Show(messageP, caption, buttonP);
                TbPband.Text = valuepband;
            }
        }
        /// <summary>
        /// Sends TbIconst as a whole number through SetValue at index 27. Both bounds are
        /// inclusive, and fractions round to the even neighbour on ties, so 10.5 becomes 10 and
        /// 11.5 becomes 12.
        /// </summary>
        private void textBox30_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(TbIconst.Text) <= 65535.0) & (Convert.ToDouble(TbIconst.Text) >= 0.0))
                    {
                        Monitor.Enter(this);
                        long deco = (Convert.ToInt64(Convert.ToDouble(TbIconst.Text)));
                        SetValue(deco, 27);
                        valueiconst = TbIconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String messageP = "Only number (0 -> 65535)";
                        String caption = "I const";
                        MessageBoxButtons buttonP = MessageBoxButtons.OK;
                        DialogResult resultP;
                        // Displays the MessageBox.
                        resultP = MessageBox.Show(messageP, caption, buttonP);
                        TbIconst.Text = valueiconst;
                    }
                }
            }
            catch (Exception )
            {
                String messageP = "Only number (0 -> 65535)";
                String caption = "I const";
                MessageBoxButtons buttonP = MessageBoxButtons.OK;
                DialogResult resultP;
                // Displays the MessageBox.
                resultP = MessageBox.Show(messageP, caption, buttonP);
                TbIconst.Text = valueiconst;
            }
        }

        /// <summary>
        /// Writes index 27 when focus leaves, using an XOR test rather than the &amp; test.
        /// </summary>
        private void textBox30_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true when the value is above 0 and at most 65535. For 0, both sides
                // are true, so the entry is rejected.
                if ((Convert.ToDouble(TbIconst.Text) <= 65535) ^ (Convert.ToDouble(TbIconst.Text) <= 0.0))
                {
                    Monitor.Enter(this);
                    long deco = (Convert.ToInt64(Convert.ToDouble(TbIconst.Text)));
                    SetValue(deco, 27);
                    valueiconst = TbIconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String messageP = "Only number (0 -> 65535)";
                    String caption = "I const";
                    MessageBoxButtons buttonP = MessageBoxButtons.OK;
                    DialogResult resultP;
                    // Displays the MessageBox.
                    resultP = MessageBox.Show(messageP, caption, buttonP);
                    TbIconst.Text = valueiconst;
                }
            }
            catch (Exception )
            {
                String messageP = "Only number (0 -> 65535)";
                String caption = "I const";
                MessageBoxButtons buttonP = MessageBoxButtons.OK;
                DialogResult resultP;
                // Displays the MessageBox.
                resultP = MessageBox.Show(messageP, caption, buttonP);
                TbIconst.Text = valueiconst;
            }
        }

        /// <summary>
        /// These Enter handlers save each box's text as the restore point used by its KeyDown and
        /// Leave handlers. Each successful write also updates the restore point.
        /// </summary>
        private void textBox55_Enter(object sender, EventArgs e)
        {
            valueshowtime = TbShowTime.Text;
        }

        private void textBox54_Enter(object sender, EventArgs e)
        {
            valuelongpushtime = TbLongPushTime.Text;
        }

        private void textBox53_Enter(object sender, EventArgs e)
        {
            valuesuperlongpushtime = TbSuperLongPushTime.Text;
        }

        private void textBox33_Enter(object sender, EventArgs e)
        {
            valuepband = TbPband.Text;
        }

        private void textBox30_Enter(object sender, EventArgs e)
        {
            valueiconst = TbIconst.Text;
        }

        private void textBox34_Enter(object sender, EventArgs e)
        {
            valuestepminutes = TbTimeSchedStep.Text;
        }

        private void textBox35_Enter(object sender, EventArgs e)
        {
            valueeditreturntime = TbEditReturnTime.Text;
        }

        /// <summary>
        /// Writes four words at indices 48 to 51 in fixed order. The same mStatusItem and mStatus
        /// serve all four writes, and only the number passed to CreateAndRegisterVariables changes
        /// between blocks.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            // ReadingTimer is switched off before the lock is taken and switched back on in the
            // finally block, so it resumes even when a conversion throws.
            ReadingTimer.Enabled = false;
            Monitor.Enter(this);            
            
            try
            {
            // Each block follows the same sequence: iniceprom, CreateAndRegisterVariables for the
            // index, UpdateItem, read, overwrite, set Target, then WriteItem.
            iniceprom();
            CreateAndRegisterVariables(48);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrLo;
            // The read supplies attrLo, which SetInt64Value reuses. The number that was read is
            // replaced by the packed value computed from the text boxes.
            Int64 statusTemp1 = mStatus.GetInt64(ValueSelection.Original, out attrLo, ValueTransformation.EnforceAttributes);
            // textBox48 fills the high byte and textBox47 the low byte, one BCD digit per nibble.
            // Example: "12" and "34" give 0x1234. The text must parse
            // as Int16 or the handler throws, since there is no catch here.
            statusTemp1 = ((Convert.ToInt16(textBox48.Text) / 10) << 12) + (Convert.ToInt16(textBox48.Text) % 10 << 8)
                          + ((Convert.ToInt16(textBox47.Text) / 10) << 4) + (Convert.ToInt16(textBox47.Text) % 10);
            // The packed value is stored as the Target value, and WriteItem then sends mStatusItem
            // through mDriver.
            mStatus.SetInt64Value(ValueSelection.Target, statusTemp1, attrLo, ValueTransformation.EnforceAttributes);
            // If a later block throws, writes already sent by earlier blocks stay in effect,
            // because nothing rolls them back.
            mDriver.WriteItem(mStatusItem);
            
            iniceprom();
            CreateAndRegisterVariables(49);
            mDriver.UpdateItem(mStatusItem);
            Int64 statusTemp2 = mStatus.GetInt64(ValueSelection.Original, out attrLo, ValueTransformation.EnforceAttributes);
            // Maps the day name to 1 through 7, starting with Monday. Text that matches none of
            // the names leaves den holding the value it had before this click.
            if (comboBox14.Text == "Monday") den = 1;
            else if (comboBox14.Text == "Tuesday") den = 2;
            else if (comboBox14.Text == "Wednesday") den = 3;
            else if (comboBox14.Text == "Thursday") den = 4;
            else if (comboBox14.Text == "Friday") den = 5;
            else if (comboBox14.Text == "Saturday") den = 6;
            else if (comboBox14.Text == "Sunday") den = 7;
            // den fills the high byte, and textBox49 fills the low byte as two BCD digits. For
            // example, Wednesday with "45" gives (3<<8) + (4<<4) + 5, which is 0x0345.
            statusTemp2 = (den << 8) + (((Convert.ToInt16(textBox49.Text) / 10) << 4) + Convert.ToInt16(textBox49.Text) % 10);
            mStatus.SetInt64Value(ValueSelection.Target, statusTemp2, attrLo, ValueTransformation.EnforceAttributes);
            mDriver.WriteItem(mStatusItem);
                        
            iniceprom();
            CreateAndRegisterVariables(50);
            mDriver.UpdateItem(mStatusItem);
            Int64 statusTemp3 = mStatus.GetInt64(ValueSelection.Original, out attrLo, ValueTransformation.EnforceAttributes);
            // textBox45 fills the high byte and textBox46 the low byte, one decimal digit per
            // nibble. For example, "07" with "30" gives 0x0730. Inputs from 0 to 99 keep each
            // digit inside its own nibble.
            statusTemp3 = ((Convert.ToInt16(textBox45.Text) / 10) << 12) + (Convert.ToInt16(textBox45.Text) % 10 << 8)
                          + ((Convert.ToInt16(textBox46.Text) / 10 << 4) + Convert.ToInt16(textBox46.Text) % 10);
            mStatus.SetInt64Value(ValueSelection.Target, statusTemp3, attrLo, ValueTransformation.EnforceAttributes);
            mDriver.WriteItem(mStatusItem);
            
            iniceprom();
            CreateAndRegisterVariables(51);
            mDriver.UpdateItem(mStatusItem);
            Int64 statusTemp4 = mStatus.GetInt64(ValueSelection.Original, out attrLo, ValueTransformation.EnforceAttributes);
            // Only the low nibble of textBox44 is kept. For example, "5" gives 5, and "18" gives
            // 18 & 0xF, which is 2.
            statusTemp4 = Convert.ToInt16(textBox44.Text) & 0xF;
            mStatus.SetInt64Value(ValueSelection.Target, statusTemp4, attrLo, ValueTransformation.EnforceAttributes);
            mDriver.WriteItem(mStatusItem);
                     
            }
            finally
            {
            // The finally block releases the lock and restarts the timer on both normal and
            // exceptional exit. The exception itself still propagates out of the handler.
            Monitor.Exit(this);
            
            ReadingTimer.Enabled = true;
            }
        }

        //" записать в eeprom "//
        private void button14_Click(object sender, EventArgs e)
        {
            // Forwards the same sender and event arguments, so this button does exactly what the
            // write-all menu item does.
            writeAllToEepromToolStripMenuItem_Click(sender, e);
        }

    }


}
