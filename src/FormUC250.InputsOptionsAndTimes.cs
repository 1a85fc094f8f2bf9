/*
 * Event handlers for the controller settings form turn user edits into writes through SetMaskValue
 * or SetValue. Each call's third argument selects an index, and several handlers share one index
 * by writing different bits or bytes of it. Checkboxes, radio buttons and combo boxes each set or
 * clear a single bit, or write a small code. Numeric text boxes take a snapshot of their text on
 * entry, then on Enter or on focus loss parse, range-check, scale and send the value; a rejected
 * or unparsable entry shows a message and puts the saved text back. Each handler sends only while
 * its own flag (outputsplay, playinputs, playregulatorset or playallowedopmodes) equals 1, and
 * every numeric send runs while holding the form's monitor.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class FormUC250 : Form
    {
        #region OUTPUTS

        /// <summary>
        /// Handles the manual cool checkbox. While outputsplay is 1, checking it sets bit 0x0004 at
        /// index 9, forces TbManualoverCool to 100 and sends that value the same way the cool text
        /// box handlers do. Unchecking clears the bit and does not touch index 10 or the text. With
        /// outputsplay at any other value, toggling the box sends nothing.
        /// </summary>
        private void checkBox21_CheckedChanged(object sender, EventArgs e)
        {
            // manual cool output
            if (outputsplay == 1)
            {
                //zapis do PLC - Manual overheat output
                if (ChbManualovercool.Checked)
                {
                    //zapis do PLC - Manual overheat output
                    SetMaskValue(4, 4, 9);

                    //Nastaveni a zobrazeni vystupu manual cool output pri checked
                    TbManualoverCool.Text = "100";
                    // The monitor is held across the conversion, the send and the stored-text
                    // update, as in every numeric handler here, so any code that also locks the
                    // form never sees the value sent without the matching stored text.
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // The text was set to "100" just above, so this parses to 100.0, rounds to
                    // Int64 100 and fits a byte.
                    byte Val = Convert.ToByte(Convert.ToInt64(Convert.ToDouble(TbManualoverCool.Text)));
                    // The cool output uses the high byte of index 10 and the heat output uses the
                    // low byte, so 100 is shifted to 0x6400 and masked with 0xFF00. The mask names
                    // only the high byte.
                    SetMaskValue(0xFF00, (ushort)(Val << 8), 10);
                    // From this point a rejected entry in TbManualoverCool falls back to "100".
                    valuemanualcoolout = TbManualoverCool.Text;
                    }
                    finally
                    {
                    // Exit is in finally so the monitor is released even if a conversion throws.
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    //zapis do PLC - Manual overheat output
                    SetMaskValue(4, 0, 9);
                }
            }
        }

        /// <summary>
        /// Commits TbManualoverHeat when Enter is pressed and ignores all other keys. The check,
        /// scaling and fallback match textBox38_Leave, so the value can be committed by Enter or by
        /// leaving the box, and the two handlers need to be kept in step.
        /// </summary>
        private void textBox38_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (Convert.ToDouble(TbManualoverHeat.Text) <= 100 ^ Convert.ToDouble(TbManualoverHeat.Text) <= -0.1D)
                    {
                        // The lock is taken only for an accepted value. A rejected value shows its
                        // message box without holding it.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64 rounds to the nearest integer and sends halves to the
                        // even one, so 42.5 becomes 42, 43.5 becomes 44 and -0.05 becomes 0. Every
                        // accepted value therefore lands in 0..100 and fits the byte.
                        byte Val = Convert.ToByte(Convert.ToInt64(Convert.ToDouble(TbManualoverHeat.Text)));
                        // Heat is the low byte of index 10, so the byte goes in unshifted under
                        // mask 0xFF and the high byte, which holds cool, is left out of the mask.
                        SetMaskValue(0xFF, Val, 10);
                        // The text becomes the new restore point only after the send. If a
                        // conversion throws first, the catch restores the previous accepted text.
                        valuemanualheatout = TbManualoverHeat.Text;
                        }
                        finally
                        {
                        // Released in finally, before control can reach the catch below, so the
                        // error dialog never runs under the lock.
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Out-of-range input sends nothing. The user sees the allowed range and
                        // the box goes back to the last accepted heat text.
                        string message = "Only number (0 -> 100)";
                        string title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        // valuemanualheatout holds either the text captured on entry by
                        // textBox38_Enter or the last text sent.
                        TbManualoverHeat.Text = valuemanualheatout;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    TbManualoverHeat.Text = valuemanualheatout;
                }
            }
        }

        /// <summary>
        /// Runs whenever TbManualoverHeat loses focus, so typing a value and tabbing away commits
        /// it without Enter. After an Enter commit, leaving the box sends the same byte again.
        /// </summary>
        private void textBox38_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range rule as the Enter path: 100 passes, 100.01 fails, and -0.1 fails
                // because both comparisons are true.
                if (Convert.ToDouble(TbManualoverHeat.Text) <= 100 ^ Convert.ToDouble(TbManualoverHeat.Text) <= -0.1D)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // For example 63.7 rounds to 64, which goes to the low byte of index 10 as
                    // 0x40.
                    byte Val = Convert.ToByte(Convert.ToInt64(Convert.ToDouble(TbManualoverHeat.Text)));
                    SetMaskValue(0xFF, Val, 10);
                    valuemanualheatout = TbManualoverHeat.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    // Restores the text saved on entry or at the last successful send, so the box
                    // never keeps a value that was not sent.
                    TbManualoverHeat.Text = valuemanualheatout;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                // A parse failure, for example "abc", ends here with the same message and restore.
                TbManualoverHeat.Text = valuemanualheatout;
            }
        }

        /// <summary>
        /// Takes a snapshot of the text when the box gets focus, so a rejected edit returns to what
        /// the box showed on entry even if that text was set elsewhere than in these handlers.
        /// </summary>
        private void textBox38_Enter(object sender, EventArgs e)
        {
            valuemanualheatout = TbManualoverHeat.Text;
        }

        /// <summary>
        /// Enter-key commit for TbManualoverCool. It works like the heat handler but writes the
        /// high byte of index 10.
        /// </summary>
        private void textBox40_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    // Accepts -0.1 < x <= 100 by the same XOR: 75 is accepted, 101 and -1 are
                    // rejected.
                    if (Convert.ToDouble(TbManualoverCool.Text) <= 100 ^ Convert.ToDouble(TbManualoverCool.Text) <= -0.1D)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Rounds half to even like the heat path. 75.5 becomes 76.
                        byte Val = Convert.ToByte(Convert.ToInt64(Convert.ToDouble(TbManualoverCool.Text)));
                        // 75 shifted left by 8 gives 19200 (0x4B00), which lands in the high byte
                        // under mask 0xFF00.
                        SetMaskValue(0xFF00, (ushort)(Val << 8), 10);
                        // Updated only after a successful send, so it stays the restore point for
                        // both cool handlers.
                        valuemanualcoolout = TbManualoverCool.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        // Puts back the last accepted cool text. This may be the "100" written by
                        // the manual cool checkbox.
                        TbManualoverCool.Text = valuemanualcoolout;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    // Covers non-numeric or empty text and conversion overflow.
                    TbManualoverCool.Text = valuemanualcoolout;
                }
            }
        }

        /// <summary>
        /// Focus-loss commit for TbManualoverCool. It repeats the Enter path's check and send, so
        /// leaving the box after Enter sends the value a second time.
        /// </summary>
        private void textBox40_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same -0.1 < x <= 100 window. 0 passes because 0 <= 100 is true and 0 <= -0.1 is
                // false.
                if (Convert.ToDouble(TbManualoverCool.Text) <= 100 ^ Convert.ToDouble(TbManualoverCool.Text) <= -0.1D)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    byte Val = Convert.ToByte(Convert.ToInt64(Convert.ToDouble(TbManualoverCool.Text)));
                    // 0 sends 0x0000 in the high byte and leaves the heat byte outside the mask.
                    SetMaskValue(0xFF00, (ushort)(Val << 8), 10);
                    valuemanualcoolout = TbManualoverCool.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    // Restores the text saved by textBox40_Enter or by the last successful send.
                    TbManualoverCool.Text = valuemanualcoolout;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TbManualoverCool.Text = valuemanualcoolout;
            }
        }

        /// <summary>
        /// Takes a snapshot on focus entry for use as the restore text of both cool handlers.
        /// </summary>
        private void textBox40_Enter(object sender, EventArgs e)
        {
            valuemanualcoolout = TbManualoverCool.Text;
        }
        #endregion
        #region INPUTS
        /// <summary>
        /// Input option combo boxes. While playinputs is 1, comboBox6 maps "Regulation enable" to
        /// bit 0x0100 set and "Regulation disable" to that bit cleared, both at index 25. The text
        /// must match exactly, and any other text sends nothing.
        /// </summary>
        private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Comboboxes pro nastaveni vstupu
            if (playinputs == 1)
            {
                // The two ifs are separate, but at most one can match because the strings differ.
                if (comboBox6.Text == "Regulation enable")
                {
                    SetMaskValue(0x0100, 0x0100, 25);
                }
                if (comboBox6.Text == "Regulation disable")
                {
                    SetMaskValue(0x0100, 0x0000, 25);
                }
            }
        }

        /// <summary>
        /// comboBox7 drives bit 0x0200 of index 25 in the same way, so the two regulation inputs
        /// can be set independently.
        /// </summary>
        private void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playinputs == 1)
            {
                if (comboBox7.Text == "Regulation enable")
                {
                    SetMaskValue(0x0200, 0x0200, 25);
                }
                if (comboBox7.Text == "Regulation disable")
                {
                    SetMaskValue(0x0200, 0x0000, 25);
                }
            }
        }

        /// <summary>
        /// comboBox8 drives bit 0x0400 of index 25: "Normally open" sets it and "Normally close"
        /// clears it, so a cleared bit stands for normally closed.
        /// </summary>
        private void comboBox8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playinputs == 1)
            {
                if (comboBox8.Text == "Normally close")
                {
                    SetMaskValue(0x0400, 0x0000, 25);
                }
                if (comboBox8.Text == "Normally open")
                {
                    SetMaskValue(0x0400, 0x0400, 25);
                }
            }
        }

        /// <summary>
        /// comboBox9 drives bit 0x0800 of index 25 with the same open-sets, close-clears rule as
        /// comboBox8.
        /// </summary>
        private void comboBox9_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playinputs == 1)
            {
                if (comboBox9.Text == "Normally close")
                {
                    SetMaskValue(0x0800, 0x0000, 25);
                }
                if (comboBox9.Text == "Normally open")
                {
                    SetMaskValue(0x0800, 0x0800, 25);
                }
            }
        }

        /// <summary>
        /// Index 25 also holds bit 0x0001, written here, and bit 0x0002, written by
        /// radioButton8_CheckedChanged. Each handler masks only its own bit, so the input-option
        /// bits are left out. The group box enabling happens only inside the playregulatorset
        /// check, so while the flag is not 1 the boxes keep their current state.
        /// </summary>
        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            // Policka pro nastaveni Standart detector/ Manual operation
            if (playregulatorset == 1)
            {
                // RbPmHotel checked clears bit 0x0001 and enables groupBox9 while disabling
                // groupBox10. Any other state sets the bit and swaps the two boxes, so exactly one
                // of them is enabled after each call.
                if (RbPmHotel.Checked)
                {
                    SetMaskValue(0x0001, 0x0000, 25);
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(0x0001, 0x0001, 25);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck, so bit 0x0002 of index 25 follows
        /// RbTcAbsolute in either direction.
        /// </summary>
        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                // Checked sets the bit to 1 (value equal to the mask) and unchecked writes 0 under
                // the same mask.
                if (RbTcAbsolute.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 25);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 25);
                }
            }
        }
        #endregion

        #region Comfort setpoint settings

        /// <summary>
        /// Allowed operation mode checkboxes. While playallowedopmodes is 1, checkBox5 through
        /// checkBox13 map in order to bits 0x0001 through 0x0100 of index 44 and checkBox2 maps to
        /// bit 0x0400. Each handler writes only its own bit: the mask value when checked, 0 when
        /// not.
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            // Checkboxy pro nastaveni allowed operation modes
            if (playallowedopmodes == 1)
            {
                if (checkBox5.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 44);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// checkBox6 controls bit 0x0002 of index 44.
        /// </summary>
        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (checkBox6.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 44);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// checkBox7 controls bit 0x0004 of index 44.
        /// </summary>
        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (checkBox7.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 44);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// checkBox8 controls bit 0x0008 of index 44.
        /// </summary>
        private void checkBox8_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (checkBox8.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 44);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// checkBox9 controls bit 0x0010 of index 44.
        /// </summary>
        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (checkBox9.Checked)
                {
                    SetMaskValue(0x0010, 0x0010, 44);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// checkBox10 controls bit 0x0020 of index 44.
        /// </summary>
        private void checkBox10_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (checkBox10.Checked)
                {
                    SetMaskValue(0x0020, 0x0020, 44);
                }
                else
                {
                    SetMaskValue(0x0020, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// checkBox11 controls bit 0x0040 of index 44.
        /// </summary>
        private void checkBox11_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (checkBox11.Checked)
                {
                    SetMaskValue(0x0040, 0x0040, 44);
                }
                else
                {
                    SetMaskValue(0x0040, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// checkBox12 controls bit 0x0080 of index 44.
        /// </summary>
        private void checkBox12_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (checkBox12.Checked)
                {
                    SetMaskValue(0x0080, 0x0080, 44);
                }
                else
                {
                    SetMaskValue(0x0080, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// checkBox13 controls bit 0x0100 of index 44.
        /// </summary>
        private void checkBox13_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (checkBox13.Checked)
                {
                    SetMaskValue(0x0100, 0x0100, 44);
                }
                else
                {
                    SetMaskValue(0x0100, 0x0000, 44);
                }
            }
        }

        /// <summary>
        /// checkBox2 controls bit 0x0400 of index 44.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (playallowedopmodes == 1)
            {
                if (checkBox2.Checked)
                {
                    SetMaskValue(0x0400, 0x0400, 44);
                }
                else
                {
                    SetMaskValue(0x0400, 0x0000, 44);
                }
            }
        }
        #endregion

        #region Set point compensation controls
        /// <summary>
        /// Set point compensation switches at index 40: ChbSmTemp is bit 0x0001, ChbSmOutTemp is
        /// bit 0x0002 and ChbSmTime is bit 0x0004. They are gated by playregulatorset, the same
        /// flag as the regulator radio buttons.
        /// </summary>
        private void checkBox32_CheckedChanged(object sender, EventArgs e)
        {
            // checkboxy pro zapinani funkci v set point
            if (playregulatorset == 1)
            {
                if (ChbSmTemp.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 40);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 40);
                }
            }
        }

        /// <summary>
        /// ChbSmOutTemp sets or clears bit 0x0002 of index 40.
        /// </summary>
        private void checkBox33_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (ChbSmOutTemp.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 40);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 40);
                }
            }
        }

        /// <summary>
        /// ChbSmTime sets or clears bit 0x0004 of index 40.
        /// </summary>
        private void checkBox34_CheckedChanged(object sender, EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (ChbSmTime.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 40);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 40);
                }
            }
        }

        /// <summary>
        /// The quick edit mode is a code, not a bit: the whole low byte of index 42 is written as 0
        /// for "None", 1 for "Presence" and 2 for "Fan mode". Mask 0x00FF leaves the high byte out,
        /// and unmatched text sends nothing.
        /// </summary>
        private void comboBox10_SelectedIndexChanged(object sender, EventArgs e)
        {
            // kombobox pro nastaveni Quick Edit Mode
            if (playregulatorset == 1)
            {
                if (CbQuickEditMode.Text == "None")
                {
                    SetMaskValue(0x00FF, 0x0000, 42);
                }
                if (CbQuickEditMode.Text == "Presence")
                {
                    SetMaskValue(0x00FF, 0x0001, 42);
                }
                if (CbQuickEditMode.Text == "Fan mode")
                {
                    SetMaskValue(0x00FF, 0x0002, 42);
                }
            }
        }

        /// <summary>
        /// Enter-key commit for TbShowTime. It accepts 0..25.5, stores the value as tenths and
        /// writes it to the low byte of index 41, whose high byte holds the edit return time.
        /// </summary>
        private void textBox55_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    // Both bounds are inclusive. The non-short-circuit & evaluates both parses:
                    // 25.5 is accepted, 25.6 and -0.01 are rejected, and unparsable text throws
                    // into the catch.
                    if (Convert.ToDouble(TbShowTime.Text) <= 25.5 & Convert.ToDouble(TbShowTime.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Multiplying by 10 keeps one decimal. 1.5 gives 15, 25.5 gives 255, and
                        // 0.25 gives 2.5, which rounds half to even to 2. The range check keeps
                        // the result within the 0xFF mask even though the cast is to ushort.
                        ushort Val = (ushort)Convert.ToInt64(Convert.ToDouble(TbShowTime.Text) * 10);
                        SetMaskValue(0xFF, Val, 41);
                        // Becomes the restore text for this Enter path, the same field
                        // textBox55_Enter fills.
                        valuesettempcorr = TbShowTime.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string title = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        // Rejected input sends nothing and restores the text saved on entry or at
                        // the last Enter commit.
                        TbShowTime.Text = valuesettempcorr;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 25,5)";
                    string title = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    TbShowTime.Text = valuesettempcorr;
                }
            }
        }

        /// <summary>
        /// Focus-loss commit for TbShowTime with the same 0..25.5 rule and tenths scaling. Its
        /// restore text is kept in valueshowtime.
        /// </summary>
        private void textBox55_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbShowTime.Text) <= 25.5 & Convert.ToDouble(TbShowTime.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // 12.0 sends 120 to the low byte of index 41.
                    ushort Val = (ushort)Convert.ToInt64(Convert.ToDouble(TbShowTime.Text) * 10);
                    SetMaskValue(0xFF, Val, 41);
                    valueshowtime = TbShowTime.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string title = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    // Restores valueshowtime, which is written after a successful send here.
                    TbShowTime.Text = valueshowtime;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string title = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TbShowTime.Text = valueshowtime;
            }
        }

        /// <summary>
        /// Enter-key commit for TbEditReturnTime. It accepts whole seconds or other units in 0 &lt;
        /// x &lt;= 255 and writes the rounded value unscaled into the high byte of index 41, beside
        /// the show time in the low byte.
        /// </summary>
        private void textBox35_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    // 255 gives true ^ false and is accepted. 0 gives true ^ true and 300 gives
                    // false ^ false, so both are rejected. 0.4 is accepted and then rounds to 0,
                    // so a 0 can still be sent this way.
                    if (Convert.ToDouble(TbEditReturnTime.Text) <= 255 ^ Convert.ToDouble(TbEditReturnTime.Text) <= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // The range check keeps the rounded value within 0..255, so Convert.ToByte
                        // does not overflow here.
                        byte Val = Convert.ToByte(Convert.ToInt64(Convert.ToDouble(TbEditReturnTime.Text)));
                        // 30 shifted left by 8 is 7680 (0x1E00), and 255 becomes 0xFF00. Only the
                        // high byte is masked.
                        SetMaskValue(0xFF00, (ushort)(Val << 8), 41);
                        valueeditreturntime = TbEditReturnTime.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string title = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        TbEditReturnTime.Text = valueeditreturntime;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 255)";
                    string title = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    TbEditReturnTime.Text = valueeditreturntime;
                }
            }
        }

        private void textBox35_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus loss applies the same above-0-to-255 rule. Its accepted text is stored in,
                // and restored from, valueeditreturntime.
                if (Convert.ToDouble(TbEditReturnTime.Text) <= 255 ^ Convert.ToDouble(TbEditReturnTime.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // Rounding is half to even: 2.5 becomes 2 and 3.5 becomes 4.
                    byte Val = Convert.ToByte(Convert.ToInt64(Convert.ToDouble(TbEditReturnTime.Text)));
                    SetMaskValue(0xFF00, (ushort)(Val << 8), 41);
                    valueeditreturntime = TbEditReturnTime.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string title = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    TbEditReturnTime.Text = valueeditreturntime;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string title = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TbEditReturnTime.Text = valueeditreturntime;
            }
        }

        /// <summary>
        /// Enter-key commit for TbLongPushTime. It accepts 0..25.5, stores the value in tenths in
        /// the low byte of index 43 and leaves the high byte to the super long push time.
        /// </summary>
        private void textBox54_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (Convert.ToDouble(TbLongPushTime.Text) <= 25.5 & Convert.ToDouble(TbLongPushTime.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // 2.5 becomes 25. The 25.5 upper bound gives 255, the largest byte, so
                        // Convert.ToByte never overflows for accepted input.
                        byte Val = Convert.ToByte(Convert.ToInt64(Convert.ToDouble(TbLongPushTime.Text) * 10));
                        SetMaskValue(0xFF, Val, 43);
                        valuelongpushtime = TbLongPushTime.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string title = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        // Restores the text captured by textBox54_Enter or the last committed
                        // text.
                        TbLongPushTime.Text = valuelongpushtime;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 25,5)";
                    string title = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    TbLongPushTime.Text = valuelongpushtime;
                }
            }
        }

        /// <summary>
        /// Focus-loss commit for TbLongPushTime. It repeats the Enter path's rule and send and
        /// shares the valuelongpushtime restore text.
        /// </summary>
        private void textBox54_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbLongPushTime.Text) <= 25.5 & Convert.ToDouble(TbLongPushTime.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    byte Val = Convert.ToByte(Convert.ToInt64(Convert.ToDouble(TbLongPushTime.Text) * 10));
                    SetMaskValue(0xFF, Val, 43);
                    valuelongpushtime = TbLongPushTime.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string title = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    TbLongPushTime.Text = valuelongpushtime;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string title = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TbLongPushTime.Text = valuelongpushtime;
            }
        }

        /// <summary>
        /// Enter-key commit for TbSuperLongPushTime. It accepts 0..25.5, stores the value in tenths
        /// and writes it to the high byte of index 43.
        /// </summary>
        private void textBox53_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (Convert.ToDouble(TbSuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(TbSuperLongPushTime.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // 2.0 becomes 20, and 25.5 becomes 255.
                        byte Val = Convert.ToByte(Convert.ToInt64(Convert.ToDouble(TbSuperLongPushTime.Text) * 10));
                        // 20 shifted left by 8 is 5120 (0x1400) under mask 0xFF00, which leaves
                        // the long push byte out.
                        SetMaskValue(0xFF00, (ushort)(Val << 8), 43);
                        valuesuperlongpushtime = TbSuperLongPushTime.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string title = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        TbSuperLongPushTime.Text = valuesuperlongpushtime;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 25,5)";
                    string title = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    TbSuperLongPushTime.Text = valuesuperlongpushtime;
                }
            }
        }

        /// <summary>
        /// Enter-key commit for TbTimeSchedStep. It accepts whole values 0..255 inclusive, rounds
        /// them and writes the result to the high byte of index 38.
        /// </summary>
        private void textBox34_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (Convert.ToDouble(TbTimeSchedStep.Text) <= 255 & Convert.ToDouble(TbTimeSchedStep.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Both bounds are inclusive, so 0 and 255 are valid. 14.5 rounds half to
                        // even to 14.
                        byte Val = Convert.ToByte(Convert.ToInt64(Convert.ToDouble(TbTimeSchedStep.Text)));
                        // 15 becomes 3840 (0x0F00) in the high byte of index 38.
                        SetMaskValue(0xFF00, (ushort)(Val << 8), 38);
                        valuestepminutes = TbTimeSchedStep.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string title = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        TbTimeSchedStep.Text = valuestepminutes;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 255)";
                    string title = "Time sched. step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    TbTimeSchedStep.Text = valuestepminutes;
                }
            }
        }

        /// <summary>
        /// Focus-loss commit for TbSuperLongPushTime with the same 0..25.5 rule. It sends again
        /// after an Enter commit.
        /// </summary>
        private void textBox53_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbSuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(TbSuperLongPushTime.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    byte Val = Convert.ToByte(Convert.ToInt64(Convert.ToDouble(TbSuperLongPushTime.Text) * 10));
                    SetMaskValue(0xFF00, (ushort)(Val << 8), 43);
                    valuesuperlongpushtime = TbSuperLongPushTime.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string title = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    TbSuperLongPushTime.Text = valuesuperlongpushtime;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string title = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TbSuperLongPushTime.Text = valuesuperlongpushtime;
            }
        }

        /// <summary>
        /// Focus-loss commit for TbTimeSchedStep with the same 0..255 rule and high-byte placement
        /// at index 38.
        /// </summary>
        private void textBox34_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbTimeSchedStep.Text) <= 255 & Convert.ToDouble(TbTimeSchedStep.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    byte Val = Convert.ToByte(Convert.ToInt64(Convert.ToDouble(TbTimeSchedStep.Text)));
                    SetMaskValue(0xFF00, (ushort)(Val << 8), 38);
                    valuestepminutes = TbTimeSchedStep.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string title = "Time sched. step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    // Restores valuestepminutes, the text of the last successful send.
                    TbTimeSchedStep.Text = valuestepminutes;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string title = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TbTimeSchedStep.Text = valuestepminutes;
            }
        }

        /// <summary>
        /// Enter-key commit for TbPband. It accepts 0..6553.5 and sends the value in tenths as a
        /// whole number through SetValue to index 26, with no mask.
        /// </summary>
        private void textBox33_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    // The upper bound 6553.5 times 10 is 65535, the largest unsigned 16-bit value.
                    if (Convert.ToDouble(TbPband.Text) <= 6553.5 & Convert.ToDouble(TbPband.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // 12.5 becomes 125, and 0.25 becomes 2.5, which rounds half to even to 2.
                        Int64 Val = Convert.ToInt64(Convert.ToDouble(TbPband.Text) * 10);
                        // Unlike the byte fields, P band takes the whole value, so SetValue is
                        // called instead of SetMaskValue.
                        SetValue(Val, 26);
                        valuepband = TbPband.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 6553,5)";
                        string title = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        TbPband.Text = valuepband;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 65535)";
                    string title = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    TbPband.Text = valuepband;
                }
            }
        }

        /// <summary>
        /// Focus-loss commit for TbPband with the same range and tenths scaling, restoring
        /// valuepband on rejection.
        /// </summary>
        private void textBox33_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbPband.Text) <= 6553.5 & Convert.ToDouble(TbPband.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    Int64 Val = Convert.ToInt64(Convert.ToDouble(TbPband.Text) * 10);
                    SetValue(Val, 26);
                    valuepband = TbPband.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 6553,5)";
                    string title = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    TbPband.Text = valuepband;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string title = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TbPband.Text = valuepband;
            }
        }

        /// <summary>
        /// Enter-key commit for TbIconst. It accepts 0..65535 inclusive, rounds to a whole number
        /// and sends it unscaled through SetValue to index 27.
        /// </summary>
        private void textBox30_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (Convert.ToDouble(TbIconst.Text) <= 65535 & Convert.ToDouble(TbIconst.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // 1000.5 rounds half to even to 1000, and 1001.5 rounds to 1002.
                        Int64 Val = Convert.ToInt64(Convert.ToDouble(TbIconst.Text));
                        SetValue(Val, 27);
                        valueiconst = TbIconst.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string title = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        TbIconst.Text = valueiconst;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 65535)";
                    string title = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    TbIconst.Text = valueiconst;
                }
            }
        }

        /// <summary>
        /// Focus-loss commit for TbIconst, sending to index 27 and restoring valueiconst on
        /// rejection.
        /// </summary>
        private void textBox30_Leave(object sender, EventArgs e)
        {
            try
            {
                // This XOR accepts 0 < x <= 65535. 0 gives true ^ true and is rejected here, and
                // 70000 gives false ^ false.
                if (Convert.ToDouble(TbIconst.Text) <= 65535 ^ Convert.ToDouble(TbIconst.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    Int64 Val = Convert.ToInt64(Convert.ToDouble(TbIconst.Text));
                    SetValue(Val, 27);
                    valueiconst = TbIconst.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string title = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    TbIconst.Text = valueiconst;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string title = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TbIconst.Text = valueiconst;
            }
        }

        /// <summary>
        /// Takes a snapshot of TbShowTime on entry into valuesettempcorr, the restore text read by
        /// textBox55_KeyDown.
        /// </summary>
        private void textBox55_Enter(object sender, EventArgs e)
        {
            valuesettempcorr = TbShowTime.Text;
        }

        /// <summary>
        /// Takes a snapshot of TbLongPushTime on entry. Both of its commit handlers restore this
        /// text.
        /// </summary>
        private void textBox54_Enter(object sender, EventArgs e)
        {
            valuelongpushtime = TbLongPushTime.Text;
        }

        /// <summary>
        /// Takes a snapshot of TbSuperLongPushTime on entry, for use as the restore text by both of
        /// its commit handlers.
        /// </summary>
        private void textBox53_Enter(object sender, EventArgs e)
        {
            valuesuperlongpushtime = TbSuperLongPushTime.Text;
        }
        #endregion
    }
}
