/*
 * Operator edits on the form become writes through SetValue and SetMaskValue to targets such as
 * remote4, step3, decplaces5 and instantedit. Numeric boxes for remotes 2 to 4 are parsed,
 * range-checked with an exclusive-or of two comparisons, scaled and written. Remote 4 commits when
 * Return is pressed, while remotes 2 and 3, and remote 4's value box, also commit when the box
 * loses focus. Rejected or unparsable input shows a message box, and most handlers then put back
 * the last accepted text from valueremote1 or valueremote2, which several boxes share. Combo boxes
 * and radio buttons write fixed bit patterns: they either place the bits in the shared field m
 * just before SetMaskValue, or edit the latch words value6 and value25 and write both.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using System.ComponentModel.Design.Serialization;
using Display_V2;

namespace Caldelio
{
    public partial class FormUI : Form
    {
        /// <summary>
        /// Writes remote 4's value when Return is pressed; TbRemote4Value_Leave does the same when
        /// focus leaves the box.
        /// </summary>
        private void TbRemote4Value_KeyDown(object sender, KeyEventArgs e)
        {

            // Only Return commits. Other keys pass through untouched, so typing alone never writes
            // anything.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // The XOR is true only when exactly one side holds. -50 gives true ^ false and
                    // is accepted, -250 gives true ^ true and is rejected, and 250 gives false ^
                    // false and is rejected. Accepted values therefore run from just above -200 up
                    // to 199.99.
                    if (Convert.ToDouble(TbRemote4Value.Text) <= 199.99 ^ Convert.ToDouble(TbRemote4Value.Text) <= -200)
                    {

                        // Holds the form's monitor across the scaling and the write, so the write
                        // does not interleave with other code that locks on this form.
                        Monitor.Enter(this);
                        // Scales to hundredths, and Convert.ToInt64 rounds to the nearest integer:
                        // 12.34 becomes 1234 and -5.5 becomes -550.
                        long x = (Convert.ToInt64(Convert.ToDouble(TbRemote4Value.Text) * 100));
                        SetValue(x, remote4);

                        // Saves the accepted text for the revert paths below. TbRemote3Value and
                        // TbShowPlacesRemote3 also use valueremote1, so the text that comes back
                        // is whatever any of these boxes accepted last.
                        valueremote1 = TbRemote4Value.Text;

                        Monitor.Exit(this);
                    }

                    else
                    {
                        String message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = new DialogResult();
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts the box to the saved text instead of leaving the rejected entry
                        // visible.
                        TbRemote4Value.Text = valueremote1;
                    }
                }
                catch (Exception)
                {
                    // Reached on unparsable text or on any exception from the conversion or
                    // SetValue, and handled exactly like an out-of-range value.
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);
                    TbRemote4Value.Text = valueremote1;
                }
            }
        }

        /// <summary>
        /// Writes remote 4's step into the high byte of step4 when Return is pressed, as selected
        /// by the 0xFF00 mask.
        /// </summary>
        private void TbRemote4Step_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Accepts 0 < value <= 2.55. Zero makes both sides true and is rejected, and 3
                    // makes both false and is rejected.
                    if (Convert.ToDouble(TbRemote4Step.Text) <= 2.55 ^ Convert.ToDouble(TbRemote4Step.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // The step in hundredths fits one byte, with 2.55 giving 255, and is then
                        // shifted into the high byte: 1.25 gives 125, which becomes 0x7D00.
                        // Because Convert.ToInt64 rounds to nearest, 2.55 * 100 still gives 255
                        // even if floating point lands slightly below it.
                        ushort x = (ushort)(Convert.ToInt64(Convert.ToDouble(TbRemote4Step.Text) * 100) << 8);
                        // m supplies the bits for the next SetMaskValue call. Every SetMaskValue
                        // call in this file is preceded directly by an assignment to m, paired
                        // with a mask covering those bits.
                        m = x;
                        SetMaskValue(0xFF00, step4);


                        // valueremote2 is also the revert source for the remote 2 boxes and the
                        // remote 4 places boxes.
                        valueremote2 = TbRemote4Step.Text;
                        Monitor.Exit(this);
                    }

                    else
                    {
                        String message = "Only number (0 -> 2,55)";
                        String caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = new DialogResult();
                        result = MessageBox.Show(message, caption, buttons);
                        TbRemote4Step.Text = valueremote2;
                    }
                }
                catch (Exception)
                {
                    String message = "Only number (0 -> 2,55)";
                    String caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);
                    TbRemote4Step.Text = valueremote2;
                }
            }
        }

        /// <summary>
        /// Writes remote 4's minimum to minremote4 on Return, using the same range test and
        /// hundredths scaling as the value box.
        /// </summary>
        private void TbRemote4Min_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (Convert.ToDouble(TbRemote4Min.Text) <= 199.99 ^ Convert.ToDouble(TbRemote4Min.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long x = (Convert.ToInt64(Convert.ToDouble(TbRemote4Min.Text) * 100));
                        SetValue(x, minremote4);

                        Monitor.Exit(this);
                    }

                    else
                    {
                        // A rejected minimum stays in the box, because this handler neither
                        // restores nor saves any text.
                        String message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = new DialogResult();
                        result = MessageBox.Show(message, caption, buttons);
                    }
                }

                catch (Exception)
                {
                    // Unparsable text likewise only shows the message and leaves the box as typed.
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);
                }

            }
        }

        /// <summary>
        /// Writes remote 4's maximum to maxremote4 on Return. It has the same test and scaling as
        /// the minimum and also no text revert.
        /// </summary>
        private void TbRemote4Max_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // The range is the same as the minimum's: above -200 up to 199.99. Minimum and
                    // maximum are not compared with each other here.
                    if (Convert.ToDouble(TbRemote4Max.Text) <= 199.99 ^ Convert.ToDouble(TbRemote4Max.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long x = (Convert.ToInt64(Convert.ToDouble(TbRemote4Max.Text) * 100));
                        SetValue(x, maxremote4);

                        Monitor.Exit(this);
                    }

                    else
                    {
                        String message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = new DialogResult();
                        result = MessageBox.Show(message, caption, buttons);
                    }
                }

                catch (Exception)
                {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);
                }

            }
        }

        /// <summary>
        /// On Return, combines both remote 4 places boxes into one word and writes it to
        /// decplaces7.
        /// </summary>
        private void TbShowPlacesRemote4_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Only 0 to 2 passes here.
                    if (Convert.ToDouble(TbShowPlacesRemote4.Text) <= 2 ^ Convert.ToDouble(TbShowPlacesRemote4.Text) < 0)
                    {
                        // Convert.ToInt64 rounds halves to even, and the range test lets fractions
                        // through, so 1.5 is stored as 2 and 0.5 as 0.
                        short x = (short)(Convert.ToInt64(Convert.ToDouble(TbShowPlacesRemote4.Text)));
                        // The set-places box is read as well, so its text must also parse. If it
                        // does not, the catch reverts this box even though this box's own text was
                        // valid.
                        short y = (short)(Convert.ToInt64(Convert.ToDouble(TbSetPlacesRemote4.Text)));
                        // Packs set places into the high byte and show places into the low byte.
                        // Set 1 and show 2 give (1 << 8) + 2 = 258, which is 0x0102.
                        long z = (Convert.ToInt16(y << 8) + Convert.ToInt16(x));
                        Monitor.Enter(this);
                        // Both remote 4 places handlers write the same packed word, so the box not
                        // being edited keeps its current value in that word.
                        SetValue(z, decplaces7);
                        valueremote2 = TbShowPlacesRemote4.Text;

                        Monitor.Exit(this);
                    }

                    else
                    {
                        String message = "Only number (0 -> 2)";
                        String caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = new DialogResult();
                        result = MessageBox.Show(message, caption, buttons);
                        TbShowPlacesRemote4.Text = valueremote2;
                    }
                }

                catch (Exception)
                {
                    String message = "Only number (0 -> 2)";
                    String caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);
                    TbShowPlacesRemote4.Text = valueremote2;
                }
            }
        }

        /// <summary>
        /// Mirror of TbShowPlacesRemote4_KeyDown, triggered from the set-places box and with the
        /// range check applied to that box.
        /// </summary>
        private void TbSetPlacesRemote4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Accepts 0 <= value <= 2: -1 makes both sides true and 3 makes both false, so
                    // both are rejected.
                    if (Convert.ToDouble(TbSetPlacesRemote4.Text) <= 2 ^ Convert.ToDouble(TbSetPlacesRemote4.Text) < 0)
                    {
                        short x = (short)(Convert.ToInt64(Convert.ToDouble(TbShowPlacesRemote4.Text)));
                        short y = (short)(Convert.ToInt64(Convert.ToDouble(TbSetPlacesRemote4.Text)));
                        // Same packing as the show-places handler: set places in the high byte,
                        // show places in the low byte.
                        long z = (Convert.ToInt16(y << 8) + Convert.ToInt16(x));
                        Monitor.Enter(this);
                        SetValue(z, decplaces7);
                        valueremote2 = TbSetPlacesRemote4.Text;

                        Monitor.Exit(this);
                    }

                    else
                    {
                        String message = "Only number (0 -> 2)";
                        String caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = new DialogResult();
                        result = MessageBox.Show(message, caption, buttons);
                        TbSetPlacesRemote4.Text = valueremote2;
                    }
                }

                catch (Exception)
                {
                    String message = "Only number (0 -> 2)";
                    String caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);
                    TbSetPlacesRemote4.Text = valueremote2;
                }
            }
        }

        /// <summary>
        /// Empty handler, so text changes in this box trigger no action.
        /// </summary>
        private void textBox37_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets or clears bit 0x2000 of allowedoperationmodes from CbModesRemote2's text. Any text
        /// other than the two exact strings writes nothing.
        /// </summary>
        private void comboBox32_SelectedIndexChanged(object sender, EventArgs e)
        {

            if ((CbModesRemote2.Text) == "Disabled")
            {
                // m = 0 under mask 0x2000 gives the cleared form of the bit, and m = 0x2000 under
                // the same mask gives the set form.
                m = 0;
                SetMaskValue(0x2000, allowedoperationmodes);

            }

            if ((CbModesRemote2.Text) == "Enabled")
            {
                m = 0x2000;
                SetMaskValue(0x2000, allowedoperationmodes);

            }
        }

        /// <summary>
        /// Same pattern as comboBox32_SelectedIndexChanged for remote 3, using bit 0x4000.
        /// </summary>
        private void comboBox36_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((CbModesRemote3.Text) == "Disabled")
            {
                m = 0;
                SetMaskValue(0x4000, allowedoperationmodes);

            }

            if ((CbModesRemote3.Text) == "Enabled")
            {
                m = 0x4000;
                SetMaskValue(0x4000, allowedoperationmodes);

            }
        }

        /// <summary>
        /// Same pattern for remote 4, using bit 0x8000. Together with 0x2000 and 0x4000, bits 13 to
        /// 15 of allowedoperationmodes cover remotes 2 to 4.
        /// </summary>
        private void comboBox37_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((CbModesRemote4.Text) == "Disabled")
            {
                m = 0;
                SetMaskValue(0x8000, allowedoperationmodes);

            }

            if ((CbModesRemote4.Text) == "Enabled")
            {
                m = 0x8000;
                SetMaskValue(0x8000, allowedoperationmodes);

            }
        }

        /// <summary>
        /// Writes 5 into the high byte of quckeditmodenumber: 0x500 under mask 0xFF00. Checked is
        /// not tested, so the write happens again when the button is unchecked.
        /// </summary>
        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            Monitor.Enter(this);
            m = 0x500;
            SetMaskValue(0xFF00, quckeditmodenumber);
            Monitor.Exit(this);
        }

        /// <summary>
        /// The instant-edit radios each write a selection index into the low byte of instantedit:
        /// temperature 0, humidity 1, day 2, night 3, outside 4, DHW 5, heating curve 6, and
        /// remotes 0 to 4 as 7 to 11. None reads Checked, so each one fires on both checking and
        /// unchecking.
        /// </summary>
        private void RbInstanteditTemp_CheckedChanged(object sender, EventArgs e)
        {
            Monitor.Enter(this);
            // Index 0 under mask 0xFF clears the low byte, which is how this selection is encoded.
            m = 0;
            SetMaskValue(0xFF, instantedit);

            Monitor.Exit(this);
        }

        private void RbInstanteditHumidity_CheckedChanged(object sender, EventArgs e)
        {
            Monitor.Enter(this);
            m = 1;
            SetMaskValue(0xFF, instantedit);

            Monitor.Exit(this);
        }

        private void RbInstanteditDaytemp_CheckedChanged(object sender, EventArgs e)
        {
            Monitor.Enter(this);
            m = 2;
            SetMaskValue(0xFF, instantedit);

            Monitor.Exit(this);
        }

        private void RbInstanteditNighttemp_CheckedChanged(object sender, EventArgs e)
        {
            Monitor.Enter(this);
            m = 3;
            SetMaskValue(0xFF, instantedit);

            Monitor.Exit(this);
        }

        private void RbInstanteditOutsidetemp_CheckedChanged(object sender, EventArgs e)
        {
            Monitor.Enter(this);
            m = 4;
            SetMaskValue(0xFF, instantedit);

            Monitor.Exit(this);
        }

        /// <summary>
        /// Index 5 selects the DHWtemp entry.
        /// </summary>
        private void RbInstanteditDHWtemp_CheckedChanged(object sender, EventArgs e)
        {
            Monitor.Enter(this);
            m = 5;
            SetMaskValue(0xFF, instantedit);

            Monitor.Exit(this);
        }

        private void RbInstanteditHeatingcurve_CheckedChanged(object sender, EventArgs e)
        {
            Monitor.Enter(this);
            m = 6;
            SetMaskValue(0xFF, instantedit);

            Monitor.Exit(this);
        }

        /// <summary>
        /// Remote indices start at 7, so remote n is written as n + 7: remote 0 gives 7.
        /// </summary>
        private void RbInstanteditRemote0_CheckedChanged(object sender, EventArgs e)
        {
            Monitor.Enter(this);
            m = 7;
            SetMaskValue(0xFF, instantedit);

            Monitor.Exit(this);
        }

        private void RbInstanteditRemote1_CheckedChanged(object sender, EventArgs e)
        {
            Monitor.Enter(this);
            m = 8;
            SetMaskValue(0xFF, instantedit);

            Monitor.Exit(this);
        }

        private void RbInstanteditRemote2_CheckedChanged(object sender, EventArgs e)
        {
            Monitor.Enter(this);
            m = 9;
            SetMaskValue(0xFF, instantedit);

            Monitor.Exit(this);
        }

        private void RbInstanteditRemote3_CheckedChanged(object sender, EventArgs e)
        {
            Monitor.Enter(this);
            m = 10;
            SetMaskValue(0xFF, instantedit);

            Monitor.Exit(this);
        }

        /// <summary>
        /// 11 is the highest index written here. Indices 0 to 11 fit in the low byte covered by the
        /// 0xFF mask.
        /// </summary>
        private void RbInstanteditRemote4_CheckedChanged(object sender, EventArgs e)
        {
            Monitor.Enter(this);
            m = 11;
            SetMaskValue(0xFF, instantedit);


            Monitor.Exit(this);
        }

        /// <summary>
        /// Edits the DI2 latch. Bit 0x0200 of value6 is the enable and bit 0x0002 of value25 the
        /// state, and both whole words are written on each pass through.
        /// </summary>
        private void comboBox34_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When playdigital is not 1, nothing is changed or written.
            if (playdigital == 1)
            {
                if (CbLatchStateDI2Enabled.Text == "Disabled")
                {
                    // Disabled clears only the enable bit, so the state bit in value25 keeps its
                    // old value.
                    value6 &= ~0x0200;
                    value6 = value6;
                }
                // Log(1) sets both bits: value6 0x0000 becomes 0x0200 and value25 0x0000 becomes
                // 0x0002.
                if (CbLatchStateDI2Enabled.Text == "Log(1)")
                {
                    value6 &= ~0x0200;
                    value6 |= 0x0200;
                    value25 &= ~0x0002;
                    value25 |= 0x0002;
                }
                // Log(0) sets the enable bit and clears the state bit.
                if (CbLatchStateDI2Enabled.Text == "Log(0)")
                {
                    value6 &= ~0x0200;
                    value6 |= 0x0200;
                    value25 &= ~0x0002;
                    value25 = value25;
                }
                // Both words are written after the branches, even when no text matched, in which
                // case the current words are written unchanged.
                SetValue(value6, latchenable);
                SetValue(value25, latchstate);


            }

        }

        /// <summary>
        /// Same scheme for the PUSH latch, using bit 0x0400 of value6 and bit 0x0004 of value25.
        /// </summary>
        private void comboBox35_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playdigital == 1)
            {
                if (CbLatchStatePUSHEnabled.Text == "Disabled")
                {
                    value6 &= ~0x0400;
                    value6 = value6;
                }
                // Only Disabled and Log(1) are handled here. Any other text, Log(0) included,
                // leaves both words as they are but still writes them below.
                if (CbLatchStatePUSHEnabled.Text == "Log(1)")
                {
                    value6 &= ~0x0400;
                    value6 |= 0x0400;
                    value25 &= ~0x0004;
                    value25 |= 0x0004;
                }
                SetValue(value6, latchenable);
                SetValue(value25, latchstate);

            }
        }     

        /// <summary>
        /// Commits remote 2's step on focus loss rather than on Return. It writes the low byte of
        /// step3 (mask 0xFF), while TbRemote3Step_Leave fills the high byte of the same word.
        /// </summary>
        private void TbRemote2Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts 0 < value <= 2.55, so zero is rejected.
                if (Convert.ToDouble(TbRemote2Step.Text) <= 2.55 ^ Convert.ToDouble(TbRemote2Step.Text) <= 0)
                {
                    Monitor.Enter(this);
                    // No shift, so the value stays in the low byte: 1.25 gives 125, which is 0x7D.
                    ushort x = (ushort)(Convert.ToInt64(Convert.ToDouble(TbRemote2Step.Text) * 100));
                    m = x;
                    SetMaskValue(0xFF, step3);
                    valueremote2 = TbRemote2Step.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    String message = "Only number (0 -> 2,55)";
                    String caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);
                    TbRemote2Step.Text = valueremote2;
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 2,55)";
                String caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = new DialogResult();
                result = MessageBox.Show(message, caption, buttons);
                TbRemote2Step.Text = valueremote2;
            }
        }

        /// <summary>
        /// Writes remote 2's minimum to minremote2 on focus loss. Unlike the remote 3 and remote 4
        /// limits, it saves and reverts text through valueremote2.
        /// </summary>
        private void TbRemote2Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbRemote2Min.Text) <= 199.99 ^ Convert.ToDouble(TbRemote2Min.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // Hundredths, rounded to nearest: -12.345 becomes -1234 or -1235 depending on
                    // the double's exact binary value.
                    long x = (Convert.ToInt64(Convert.ToDouble(TbRemote2Min.Text) * 100));
                    SetValue(x, minremote2);
                    valueremote2 = TbRemote2Min.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);
                    TbRemote2Min.Text = valueremote2;
                }
            }

            catch (Exception)
            {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = new DialogResult();
                result = MessageBox.Show(message, caption, buttons);
                TbRemote2Min.Text = valueremote2;
            }
        }

        /// <summary>
        /// Writes remote 2's maximum to maxremote2 on focus loss, saving and reverting text through
        /// valueremote2 like the minimum.
        /// </summary>
        private void TbRemote2Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbRemote2Max.Text) <= 199.99 ^ Convert.ToDouble(TbRemote2Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long x = (Convert.ToInt64(Convert.ToDouble(TbRemote2Max.Text) * 100));
                    SetValue(x, maxremote2);
                    valueremote2 = TbRemote2Max.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);
                    TbRemote2Max.Text = valueremote2;
                }
            }

            catch (Exception)
            {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = new DialogResult();
                result = MessageBox.Show(message, caption, buttons);
                TbRemote2Max.Text = valueremote2;
            }
        }

        /// <summary>
        /// On focus loss, packs remote 2's show and set places into decplaces5, with set places in
        /// the high byte and show places in the low byte.
        /// </summary>
        private void TbShowPlacesRemote2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbShowPlacesRemote2.Text) <= 2 ^ Convert.ToDouble(TbShowPlacesRemote2.Text) < 0)
                {
                    short x = (short)(Convert.ToInt64(Convert.ToDouble(TbShowPlacesRemote2.Text)));
                    short y = (short)(Convert.ToInt64(Convert.ToDouble(TbSetPlacesRemote2.Text)));
                    // Show 0 and set 2 give (2 << 8) + 0 = 512, which is 0x0200.
                    long z = (Convert.ToInt16(y << 8) + Convert.ToInt16(x));
                    Monitor.Enter(this);
                    SetValue(z, decplaces5);
                    valueremote2 = TbShowPlacesRemote2.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    String message = "Only number (0 -> 2)";
                    String caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);
                    TbShowPlacesRemote2.Text = valueremote2;
                }
            }

            catch (Exception)
            {
                String message = "Only number (0 -> 2)";
                String caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = new DialogResult();
                result = MessageBox.Show(message, caption, buttons);
                TbShowPlacesRemote2.Text = valueremote2;
            }
        }

        /// <summary>
        /// Mirror of TbShowPlacesRemote2_Leave, with the range check applied to the set-places box.
        /// Both boxes must still parse.
        /// </summary>
        private void TbSetPlacesRemote2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbSetPlacesRemote2.Text) <= 2 ^ Convert.ToDouble(TbSetPlacesRemote2.Text) < 0)
                {
                    short x = (short)(Convert.ToInt64(Convert.ToDouble(TbShowPlacesRemote2.Text)));
                    short y = (short)(Convert.ToInt64(Convert.ToDouble(TbSetPlacesRemote2.Text)));
                    long z = (Convert.ToInt16(y << 8) + Convert.ToInt16(x));
                    Monitor.Enter(this);
                    SetValue(z, decplaces5);
                    valueremote2 = TbSetPlacesRemote2.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    String message = "Only number (0 -> 2)";
                    String caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);
                    TbSetPlacesRemote2.Text = valueremote2;
                }
            }

            catch (Exception)
            {
                String message = "Only number (0 -> 2)";
                String caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = new DialogResult();
                result = MessageBox.Show(message, caption, buttons);
                TbSetPlacesRemote2.Text = valueremote2;
            }
        }

        /// <summary>
        /// Writes remote 3's step into the high byte of step3 on focus loss, sharing the word with
        /// remote 2's step in the low byte.
        /// </summary>
        private void TbRemote3Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbRemote3Step.Text) <= 2.55 ^ Convert.ToDouble(TbRemote3Step.Text) <= 0)
                {
                    Monitor.Enter(this);
                    // 0.5 gives 50, which shifted left by 8 becomes 0x3200.
                    ushort x = (ushort)(Convert.ToInt64(Convert.ToDouble(TbRemote3Step.Text) * 100) << 8);
                    m = x;
                    SetMaskValue(0xFF00, step3);
                    valueremote2 = TbRemote3Step.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    String message = "Only number (0 -> 2,55)";
                    String caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);
                    TbRemote3Step.Text = valueremote2;
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 2,55)";
                String caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = new DialogResult();
                result = MessageBox.Show(message, caption, buttons);
                TbRemote3Step.Text = valueremote2;
            }
        }

        /// <summary>
        /// Writes remote 3's minimum to minremote3 on focus loss. Rejected text is left in the box,
        /// and no saved text is updated.
        /// </summary>
        private void TbRemote3Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbRemote3Min.Text) <= 199.99 ^ Convert.ToDouble(TbRemote3Min.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long x = (Convert.ToInt64(Convert.ToDouble(TbRemote3Min.Text) * 100));
                    SetValue(x, minremote3);

                    Monitor.Exit(this);
                }

                else
                {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);

                }
            }

            catch (Exception)
            {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = new DialogResult();
                result = MessageBox.Show(message, caption, buttons);

            }
        }

        /// <summary>
        /// Writes remote 3's maximum to maxremote3 on focus loss, behaving the same as the minimum.
        /// </summary>
        private void TbRemote3Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbRemote3Max.Text) <= 199.99 ^ Convert.ToDouble(TbRemote3Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long x = (Convert.ToInt64(Convert.ToDouble(TbRemote3Max.Text) * 100));
                    SetValue(x, maxremote3);

                    Monitor.Exit(this);
                }

                else
                {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);
                }
            }

            catch (Exception)
            {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = new DialogResult();
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// On focus loss, writes remote 3's packed places to decplaces6, then sizes
        /// TbRemote3Value's MaxLength to the number of decimals shown.
        /// </summary>
        private void TbShowPlacesRemote3_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbShowPlacesRemote3.Text) <= 2 ^ Convert.ToDouble(TbShowPlacesRemote3.Text) < 0)
                {
                    short x = (short)(Convert.ToInt64(Convert.ToDouble(TbShowPlacesRemote3.Text)));
                    short y = (short)(Convert.ToInt64(Convert.ToDouble(TbSetPlacesRemote3.Text)));
                    long z = (Convert.ToInt16(y << 8) + Convert.ToInt16(x));
                    Monitor.Enter(this);
                    SetValue(z, decplaces6);
                    // Saved in valueremote1, the same field TbRemote3Value uses for its own
                    // revert.
                    valueremote1 = TbShowPlacesRemote3.Text;

                    // One character is allowed per decimal: 2 places allow 7, enough for -199.99.
                    // Only the exact texts 2, 1 and 0 change MaxLength, so an accepted 2.0 leaves
                    // the limit as it was.
                    if (TbShowPlacesRemote3.Text == "2")
                    {
                        TbRemote3Value.MaxLength = 7;
                    }

                    else if (TbShowPlacesRemote3.Text == "1")
                    {
                        TbRemote3Value.MaxLength = 6;
                    }

                    else if (TbShowPlacesRemote3.Text == "0")
                    {
                        TbRemote3Value.MaxLength = 5;
                    }

                    // The monitor is held across the MaxLength updates as well as the write.
                    Monitor.Exit(this);
                }

                else
                {
                    String message = "Only number (0 -> 2)";
                    String caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);
                    TbShowPlacesRemote3.Text = valueremote1;
                }
            }

            catch (Exception)
            {
                String message = "Only number (0 -> 2)";
                String caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = new DialogResult();
                result = MessageBox.Show(message, caption, buttons);
                TbShowPlacesRemote3.Text = valueremote1;
            }
        }

        /// <summary>
        /// Mirror of TbShowPlacesRemote3_Leave for the set-places box. It writes decplaces6 but
        /// does not change TbRemote3Value's MaxLength.
        /// </summary>
        private void TbSetPlacesRemote3_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbSetPlacesRemote3.Text) <= 2 ^ Convert.ToDouble(TbSetPlacesRemote3.Text) < 0)
                {
                    short x = (short)(Convert.ToInt64(Convert.ToDouble(TbShowPlacesRemote3.Text)));
                    short y = (short)(Convert.ToInt64(Convert.ToDouble(TbSetPlacesRemote3.Text)));
                    long z = (Convert.ToInt16(y << 8) + Convert.ToInt16(x));
                    Monitor.Enter(this);
                    SetValue(z, decplaces6);
                    valueremote1 = TbSetPlacesRemote3.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    String message = "Only number (0 -> 2)";
                    String caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);
                    TbSetPlacesRemote3.Text = valueremote1;
                }
            }

            catch (Exception)
            {
                String message = "Only number (0 -> 2)";
                String caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = new DialogResult();
                result = MessageBox.Show(message, caption, buttons);
                TbSetPlacesRemote3.Text = valueremote1;
            }
        }

        /// <summary>
        /// Writes remote 3's value to remote3 on focus loss, with the range above -200 up to 199.99
        /// and hundredths scaling. Text is saved and reverted through valueremote1.
        /// </summary>
        private void TbRemote3Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbRemote3Value.Text) <= 199.99 ^ Convert.ToDouble(TbRemote3Value.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long x = (Convert.ToInt64(Convert.ToDouble(TbRemote3Value.Text) * 100));
                    SetValue(x, remote3);
                    valueremote1 = TbRemote3Value.Text;

                    Monitor.Exit(this);
                }

                else
                {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);
                    TbRemote3Value.Text = valueremote1;
                }
            }
            catch (Exception)
            {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = new DialogResult();
                result = MessageBox.Show(message, caption, buttons);
                TbRemote3Value.Text = valueremote1;
            }
        }

        /// <summary>
        /// Focus-loss twin of TbRemote4Value_KeyDown. Pressing Return and then leaving the box
        /// writes the same value to remote4 twice.
        /// </summary>
        private void TbRemote4Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbRemote4Value.Text) <= 199.99 ^ Convert.ToDouble(TbRemote4Value.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long x = (Convert.ToInt64(Convert.ToDouble(TbRemote4Value.Text) * 100));
                    // 199.99 becomes 19999, the largest value the range test lets through.
                    SetValue(x, remote4);
                    valueremote1 = TbRemote4Value.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = new DialogResult();
                    result = MessageBox.Show(message, caption, buttons);
                    TbRemote4Value.Text = valueremote1;
                }
            }

            catch (Exception)
            {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = new DialogResult();
                result = MessageBox.Show(message, caption, buttons);
                TbRemote4Value.Text = valueremote1;
            }
        }
    }
}
