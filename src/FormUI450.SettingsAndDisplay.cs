/*
 * Reads and writes a set of device registers that configure what the display shows, then reflects
 * them in the form's controls. Readsettings pulls each register through the shared
 * mStatus/mStatusItem pair and decodes bit fields into checkboxes, text boxes and combo boxes. The
 * change, key and click handlers encode user edits back into the same registers. Most writes go
 * through SetMaskValue, a locked read-modify-write of selected bits; SetValue replaces a whole
 * register. Text edits are validated, and the zaloha field keeps the last accepted text so bad
 * input can be restored.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ESG.RcWare.SCADA.Runtime.Shared.Data;   // Variables
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;  // ClientUpdateChannel
using System.Threading;

namespace Caldelio
{
    public partial class FormUI450 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the settings controls from the device, one register at a time. Every read follows
        /// the same three steps: CreateAndRegisterVariables with the register index,
        /// mDriver.UpdateItem(mStatusItem), then GetInt64 on mStatus in raw form. Each step depends
        /// on the one before it, so a reordered step would read a stale value. Several registers
        /// pack more than one setting into separate bit ranges.
        /// </summary>
        private void Readsettings()
        {
            RuntimeValueAttributes attributes;
            // showmode uses bit 0 for temperature and bit 1 for humidity. Neither branch unchecks
            // a box, so a box that is already checked stays checked even when its bit reads 0.
            CreateAndRegisterVariables(showmode);
            mDriver.UpdateItem(mStatusItem);
            long cteni = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            if ((cteni & 1) > 0) ChbTemperature.Checked = true;
            if ((cteni & 2) > 0) ChbHumidity.Checked = true;

            CreateAndRegisterVariables(showtime);
            mDriver.UpdateItem(mStatusItem);
            cteni = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // The display time is held in bits 8–15 in tenths. For example, raw 0x3200 masks to
            // 0x3200, shifts down to 50 and divides to 5.0, which shows as "5.00".
            Double time = Convert.ToDouble((cteni & (65280)) >> 8) / 10;
            TbShowTime.Text = string.Format("{0:F2}", time);

            CreateAndRegisterVariables(decplacestemp);
            mDriver.UpdateItem(mStatusItem);
            cteni = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // The low nibble holds the decimal places for temperature. Only values 0, 1 and 2
            // change the combo text; any other nibble leaves the previous text in place.
            if ((cteni & 15) == 0) CbDecShowPlacesTemp.Text = ("0");
            if ((cteni & 15) == 1) CbDecShowPlacesTemp.Text = ("1");
            if ((cteni & 15) == 2) CbDecShowPlacesTemp.Text = ("2");
            
            // 3840 is 0xF00, so the humidity decimal places sit in bits 8–11. The raw masked value
            // is compared directly, so 256 means 1 place and 512 means 2 places.
            if ((cteni & 3840) == 0) CbDecShowPlacesHumidity.Text = ("0");
            if ((cteni & 3840) == 256) CbDecShowPlacesHumidity.Text = ("1");
            if ((cteni & 3840) == 512) CbDecShowPlacesHumidity.Text = ("2");

            CreateAndRegisterVariables(corrtemp);
            mDriver.UpdateItem(mStatusItem);
            // The cast to Int16 sign-extends the low 16 bits. A raw 0xFF38 therefore becomes −200
            // rather than 65336.
            long correction_temp = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // ~c+1 is the two's-complement negation of c, and dividing by −100 negates it back.
            // The net result is c/100: for example, −200 gives 200, then 200/−100 = −2.00.
            Double available_corr_temper = Convert.ToDouble(~correction_temp+1) / -100;
            TbCorrTemp.Text = string.Format("{0:F2}", available_corr_temper);
            
            CreateAndRegisterVariables(corrh);
            mDriver.UpdateItem(mStatusItem);
            long correction_h = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // Uses the same sign extension and hundredths scaling as the temperature correction.
            // For example, a raw 150 shows as "1.50".
            Double available_corr_humidity = Convert.ToDouble(~correction_h + 1) / -100;
            TbCorrRH.Text = string.Format("{0:F2}", available_corr_humidity);

            CreateAndRegisterVariables(relaycom);
            mDriver.UpdateItem(mStatusItem);
            cteni = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // relaycom carries, for relay 1, the state in bit 8 and an enable flag in bit 0. The
            // "None" check runs last, so a cleared enable bit overrides whichever of On or Off was
            // set just before.
            if ((cteni & 256) > 0) CbOfflineAction1.Text = "Relay On";
            if ((cteni & 256) == 0) CbOfflineAction1.Text = "Relay Off";
            if ((cteni & 1) == 0) CbOfflineAction1.Text = "None";

            // Relay 2 uses bit 9 for its state and bit 1 for its enable flag, and is checked in
            // the same order as relay 1.
            if ((cteni & 512) > 0) CbOfflineAction2.Text = "Relay On";
            if ((cteni & 512) == 0) CbOfflineAction2.Text = "Relay Off";
            if ((cteni & 2) == 0) CbOfflineAction2.Text = "None";

            CreateAndRegisterVariables(relaystart);
            mDriver.UpdateItem(mStatusItem);
            cteni = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // The start states come from bits 0 and 1 of relaystart, and the enable flags come
            // from a separate register, relaystartenable, read next.
            if ((cteni & 1) > 0) CbStartAction1.Text = "Relay On";
            if ((cteni & 1) == 0) CbStartAction1.Text = "Relay Off";
            if ((cteni & 2) > 0) CbStartAction2.Text = "Relay On";
            if ((cteni & 2) == 0) CbStartAction2.Text = "Relay Off";
            CreateAndRegisterVariables(relaystartenable);
            mDriver.UpdateItem(mStatusItem);
            cteni = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            
            // The enable flags are bits 8 and 9 of relaystartenable. These checks run after the
            // state was set, so a cleared flag turns the text into "None".
            if ((cteni & 256)==0) CbStartAction1.Text = "None";
            if ((cteni & 512)==0) CbStartAction2.Text = "None";

            CreateAndRegisterVariables(relaytime);
            mDriver.UpdateItem(mStatusItem);
            cteni = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // Only the low byte is used, so the wait time shown is 0–255.
            CbWaitTime.Text = Convert.ToString(cteni & 255);

            CreateAndRegisterVariables(uisettings);
            mDriver.UpdateItem(mStatusItem);
            cteni = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // Only an exact value of 1 shows °F. Any other value, including one with extra bits
            // set, shows °C.
            if (cteni == 1) CbOperationMode.Text = "°F"; else CbOperationMode.Text = "°C";
        }

        /// <summary>
        /// Toggles bit 0 of showmode and leaves the humidity bit alone. This handler has no
        /// readingsettings check, so setting Checked in Readsettings also writes the bit back to
        /// the device.
        /// </summary>
        private void ChbTemperature_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChbTemperature.Checked) SetMaskValue(0x1, showmode, 0x1);
            else SetMaskValue(0x1, showmode, 0);
        }

        /// <summary>
        /// Read-modify-write of one register: bits in mask take their value from value, and the
        /// other bits keep what the device just returned. value should stay within mask. Bits
        /// outside the mask that are set in value are still ORed in.
        /// </summary>
        private void SetMaskValue(Int64 mask, int adress, Int64 value)
        {
            // Locks on the form, which serializes register access with the handlers that take the
            // same lock. Monitor is reentrant, so a handler that already holds the lock does not
            // block here.
            System.Threading.Monitor.Enter(this);
            try
            {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long zapis = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // For example, current 0x3, mask 0x2 and value 0 give 0x3 & ~0x2 = 0x1, then 0x1 | 0 =
            // 0x1.
            zapis = zapis & (~mask);
            zapis = zapis | value;
            ((CommunicationVariable)mStatus).SetInt64Value(ValueSelection.Request, zapis, attributes, ValueTransformation.Raw);
            // The new value is staged as a request on mStatus first, and WriteItem then sends it
            // to the device. The finally block releases the lock even if either call throws.
            mDriver.WriteItem(mStatusItem);
            }
            finally
            {
            System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Bit 1 of showmode for humidity. Like the temperature box, it has no readingsettings
        /// guard.
        /// </summary>
        private void ChbHumidity_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChbHumidity.Checked) SetMaskValue(0x2, showmode, 0x2);
            else SetMaskValue(0x2, showmode, 0);
        }

        /// <summary>
        /// While readingsettings is set, nothing is written, so changes to the combo made in code
        /// are not sent back. Only "°C" clears bit 0; every other text sets it.
        /// </summary>
        private void CbOperationMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!readingsettings)
            {
                if (CbOperationMode.Text == "°C") SetMaskValue(0x1, uisettings, 0);
                else SetMaskValue(0x1, uisettings, 0x1);
            }
        }

        /// <summary>
        /// Commits the display time only when Enter is pressed; other keys pass through without a
        /// write. Parse failures land in the catch, which shows the message and restores the saved
        /// text.
        /// </summary>
        private void TbShowTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(TbShowTime.Text) <= 25) ^ (Convert.ToDouble(TbShowTime.Text) < 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Encodes into bits 8–15 in tenths. For example, 2.34 becomes 23.4, which
                        // Convert.ToInt64 rounds to 23, then shifts to 0x1700. The maximum, 25,
                        // gives 250, which still fits in the byte.
                        SetMaskValue(0xff00, showtime, Convert.ToInt64(Convert.ToDouble(TbShowTime.Text) * 10) << 8);
                        // Remembers the accepted text so that later invalid input can fall back to
                        // it.
                        zaloha = TbShowTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                        // Rejects values outside the range and puts back the last accepted text.
                        TbShowTime.Text = zaloha;
                    }
                }
            }
            catch (Exception exeption)
            {
                // Catches format or overflow errors from the conversions and handles them the same
                // way as an out-of-range value.
                DialogResult result = MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                TbShowTime.Text = zaloha;
            }
        }

        /// <summary>
        /// Saves the text on focus, so zaloha always holds the current field's last good value. It
        /// is shared with the correction and wait-time fields.
        /// </summary>
        private void TbShowTime_Enter(object sender, System.EventArgs e)
        {
            zaloha = TbShowTime.Text;
        }

        /// <summary>
        /// Runs the same validation and write as pressing Enter, so leaving the box also commits
        /// the value. Pressing Enter and then leaving writes the same value twice.
        /// </summary>
        private void TbShowTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbShowTime.Text) <= 25) ^ (Convert.ToDouble(TbShowTime.Text) < 0))
                {
                    System.Threading.Monitor.Enter(this);
                    SetMaskValue(0xff00, showtime, Convert.ToInt64(Convert.ToDouble(TbShowTime.Text) * 10) << 8);
                    zaloha = TbShowTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                    TbShowTime.Text = zaloha;
                }
            }
            catch (Exception exeption)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                TbShowTime.Text = zaloha;
            }
        }

        /// <summary>
        /// Commits the temperature correction on Enter. The value is written as signed hundredths
        /// through SetValue, replacing the whole register.
        /// </summary>
        private void TbCorrTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts values above −200 and up to 199.99. At −200 or below, both sides are
                    // true and the XOR is false. Above 199.99, both sides are false.
                    if ((Convert.ToDouble(TbCorrTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbCorrTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Scales to hundredths: −2.5 becomes −250, and 199.99 becomes 19999, which
                        // stays inside Int16. Readsettings sign-extends these values back when it
                        // reads them.
                        SetValue(Convert.ToInt64(Convert.ToDouble(TbCorrTemp.Text) * 100), corrtemp);
                        zaloha = TbCorrTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        TbCorrTemp.Text = zaloha;
                    }
                }
            }
            catch (Exception exeption)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                TbCorrTemp.Text = zaloha;
            }
        }

        /// <summary>
        /// Overwrites the entire register with hodnota under the same lock as SetMaskValue. The
        /// preceding read is still done so that its attributes can accompany the write.
        /// </summary>
        private void SetValue(Int64 hodnota, int registr)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // The value read is discarded on the next line, and only the attributes obtained here
            // are passed to SetInt64Value.
            long zapis = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            zapis = hodnota;
            ((CommunicationVariable)mStatus).SetInt64Value(ValueSelection.Request, zapis, attributes, ValueTransformation.Raw);
            mDriver.WriteItem(mStatusItem);
            }
            finally
            {
            System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same validation and write as the Enter key, triggered when focus leaves the box.
        /// </summary>
        private void TbCorrTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbCorrTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbCorrTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    SetValue(Convert.ToInt64(Convert.ToDouble(TbCorrTemp.Text) * 100), corrtemp);
                    zaloha = TbCorrTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    TbCorrTemp.Text = zaloha;
                }
            }
            catch (Exception exeption)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                TbCorrTemp.Text = zaloha;
            }
        }

        /// <summary>
        /// Stores the text as it was on entry, for restoring after invalid input.
        /// </summary>
        private void TbCorrTemp_Enter(object sender, System.EventArgs e)
        {
            zaloha = TbCorrTemp.Text;
        }
        
        /// <summary>
        /// Each display symbol has a grey and a black picture stacked on top of each other.
        /// Clicking grey sets the symbol's bit in displaysymbol1 and shows black, and clicking
        /// black clears the bit and shows grey. The register is written before the pictures are
        /// swapped.
        /// </summary>
        private void picture_display_1_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x1, displaysymbol1, 0x1);
            picture_display_1_black.Visible = true;
            picture_display_1_grey.Visible = false;
        }

        private void picture_display_1_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x1, displaysymbol1, 0);
            picture_display_1_black.Visible = false;
            picture_display_1_grey.Visible = true;
        }

        private void picture_display_2_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x2, displaysymbol1, 0x2);
            picture_display_2_black.Visible = true;
            picture_display_2_grey.Visible = false;
        }

        private void picture_display_2_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x2, displaysymbol1, 0);
            picture_display_2_black.Visible = false;
            picture_display_2_grey.Visible = true;
        }

        private void picture_display_3_grey_Click(object sender, System.EventArgs e)
        {
            // Symbol 3 is bit 2 (0x4) of displaysymbol1. Symbols 1–7 use bits 0–6 in order.
            SetMaskValue(0x4, displaysymbol1, 0x4);
            picture_display_3_black.Visible = true;
            picture_display_3_grey.Visible = false;
        }

        private void picture_display_3_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x4, displaysymbol1, 0);
            picture_display_3_black.Visible = false;
            picture_display_3_grey.Visible = true;
        }

        private void picture_display_4_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x8, displaysymbol1, 0x8);
            picture_display_4_black.Visible = true;
            picture_display_4_grey.Visible = false;
        }

        private void picture_display_4_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x8, displaysymbol1, 0);
            picture_display_4_black.Visible = false;
            picture_display_4_grey.Visible = true;
        }

        private void picture_display_5_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x10, displaysymbol1, 0x10);
            picture_display_5_black.Visible = true;
            picture_display_5_grey.Visible = false;
        }

        private void picture_display_5_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x10, displaysymbol1, 0);
            picture_display_5_black.Visible = false;
            picture_display_5_grey.Visible = true;
        }

        private void picture_display_6_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x20, displaysymbol1, 0x20);
            picture_display_6_black.Visible = true;
            picture_display_6_grey.Visible = false;
        }

        private void picture_display_6_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x20, displaysymbol1, 0);
            picture_display_6_black.Visible = false;
            picture_display_6_grey.Visible = true;
        }

        private void picture_display_7_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x40, displaysymbol1, 0x40);
            picture_display_7_black.Visible = true;
            picture_display_7_grey.Visible = false;
        }

        private void picture_display_7_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x40, displaysymbol1, 0);
            picture_display_7_black.Visible = false;
            picture_display_7_grey.Visible = true;
        }

        private void picture_display_A_grey_Click(object sender, System.EventArgs e)
        {
            // The A symbol uses bit 7 and the M symbol uses bit 8 of displaysymbol1.
            SetMaskValue(0x80, displaysymbol1, 0x80);
            picture_display_A_black.Visible = true;
            picture_display_A_grey.Visible = false;
        }

        private void picture_display_A_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x80, displaysymbol1, 0);
            picture_display_A_black.Visible = false;
            picture_display_A_grey.Visible = true;
        }

        private void picture_display_M_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x100, displaysymbol1, 0x100);
            picture_display_M_black.Visible = true;
            picture_display_M_grey.Visible = false;
        }

        private void picture_display_M_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x100, displaysymbol1, 0);
            picture_display_M_black.Visible = false;
            picture_display_M_grey.Visible = true;
        }

        /// <summary>
        /// A single bit (0x200) drives both the left and the right fan picture pairs, so both sides
        /// always switch together.
        /// </summary>
        private void picture_display_fanl1_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x200, displaysymbol1, 0x200);
            picture_display_fanl1_black.Visible = true;
            picture_display_fanl1_grey.Visible = false;
            picture_display_fanr1_black.Visible = true;
            picture_display_fanr1_grey.Visible = false;
        }

        private void picture_display_fanl1_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x200, displaysymbol1, 0);
            picture_display_fanl1_black.Visible = false;
            picture_display_fanl1_grey.Visible = true;
            picture_display_fanr1_black.Visible = false;
            picture_display_fanr1_grey.Visible = true;
        }

        private void picture_display_fanl2_grey_Click(object sender, System.EventArgs e)
        {
            // The second fan level is bit 10, and the third (0x800) is bit 11.
            SetMaskValue(0x400, displaysymbol1, 0x400);
            picture_display_fanl2_black.Visible = true;
            picture_display_fanl2_grey.Visible = false;
            picture_display_fanr2_black.Visible = true;
            picture_display_fanr2_grey.Visible = false;
        }

        private void picture_display_fanl2_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x400, displaysymbol1, 0);
            picture_display_fanl2_black.Visible = false;
            picture_display_fanl2_grey.Visible = true;
            picture_display_fanr2_black.Visible = false;
            picture_display_fanr2_grey.Visible = true;
        }

        private void picture_display_fanl3_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x800, displaysymbol1, 0x800);
            picture_display_fanl3_black.Visible = true;
            picture_display_fanl3_grey.Visible = false;
            picture_display_fanr3_black.Visible = true;
            picture_display_fanr3_grey.Visible = false;
        }

        private void picture_display_fanl3_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x800, displaysymbol1, 0);
            picture_display_fanl3_black.Visible = false;
            picture_display_fanl3_grey.Visible = true;
            picture_display_fanr3_black.Visible = false;
            picture_display_fanr3_grey.Visible = true;
        }

        /// <summary>
        /// Symbols from here on live in a different register, displaysymbol0, with bits starting
        /// again at 0x1.
        /// </summary>
        private void picture_display_hodiny_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x1, displaysymbol0, 0x1);
            picture_display_hodiny_black.Visible = true;
            picture_display_hodiny_grey.Visible = false;
        }

        private void picture_display_hodiny_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x1, displaysymbol0, 0);
            picture_display_hodiny_black.Visible = false;
            picture_display_hodiny_grey.Visible = true;
        }

        private void picture_display_teplomer_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x2, displaysymbol0, 0x2);
            picture_display_teplomer_black.Visible = true;
            picture_display_teplomer_grey.Visible = false;
        }

        private void picture_display_teplomer_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x2, displaysymbol0, 0);
            picture_display_teplomer_black.Visible = false;
            picture_display_teplomer_grey.Visible = true;
        }

        private void picture_display_panacek_grey_Click(object sender, System.EventArgs e)
        {
            // panacek uses 0x8 and domecek uses 0x4, so the bit order does not follow the order of
            // the handlers in this file.
            SetMaskValue(0x8, displaysymbol0, 0x8);
            picture_display_panacek_black.Visible = true;
            picture_display_panacek_grey.Visible = false;
        }

        private void picture_display_panacek_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x8, displaysymbol0, 0);
            picture_display_panacek_black.Visible = false;
            picture_display_panacek_grey.Visible = true;
        }

        private void picture_display_domecek_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x4, displaysymbol0, 0x4);
            picture_display_domecek_black.Visible = true;
            picture_display_domecek_grey.Visible = false;
        }

        private void picture_display_domecek_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x4, displaysymbol0, 0);
            picture_display_domecek_black.Visible = false;
            picture_display_domecek_grey.Visible = true;
        }

        private void picture_display_mesicek_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x10, displaysymbol0, 0x10);
            picture_display_mesicek_black.Visible = true;
            picture_display_mesicek_grey.Visible = false;
        }

        private void picture_display_mesicek_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x10, displaysymbol0, 0);
            picture_display_mesicek_black.Visible = false;
            picture_display_mesicek_grey.Visible = true;
        }

        private void picture_display_slunicko_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x20, displaysymbol0, 0x20);
            picture_display_slunicko_black.Visible = true;
            picture_display_slunicko_grey.Visible = false;
        }

        private void picture_display_slunicko_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x20, displaysymbol0, 0);
            picture_display_slunicko_black.Visible = false;
            picture_display_slunicko_grey.Visible = true;
        }

        private void picture_display_vypnuto_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x40, displaysymbol0, 0x40);
            picture_display_vypnuto_black.Visible = true;
            picture_display_vypnuto_grey.Visible = false;
        }

        private void picture_display_vypnuto_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x40, displaysymbol0, 0);
            picture_display_vypnuto_black.Visible = false;
            picture_display_vypnuto_grey.Visible = true;
        }

        private void picture_display_sklenicka_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x80, displaysymbol0, 0x80);
            picture_display_sklenicka_black.Visible = true;
            picture_display_sklenicka_grey.Visible = false;
        }

        private void picture_display_sklenicka_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x80, displaysymbol0, 0);
            picture_display_sklenicka_black.Visible = false;
            picture_display_sklenicka_grey.Visible = true;
        }

        private void picture_display_topeni_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x100, displaysymbol0, 0x100);
            picture_display_topeni_black.Visible = true;
            picture_display_topeni_grey.Visible = false;
        }

        private void picture_display_topeni_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x100, displaysymbol0, 0);
            picture_display_topeni_black.Visible = false;
            picture_display_topeni_grey.Visible = true;
        }

        private void picture_display_chlazeni_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x200, displaysymbol0, 0x200);
            picture_display_chlazeni_black.Visible = true;
            picture_display_chlazeni_grey.Visible = false;
        }

        private void picture_display_chlazeni_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x200, displaysymbol0, 0);
            picture_display_chlazeni_black.Visible = false;
            picture_display_chlazeni_grey.Visible = true;
        }

        private void picture_display_vrtulka_grey_Click(object sender, System.EventArgs e)
        {
            // vrtulka takes the top bit of the low 16 (0x8000). The bits between 0x400 and 0x4000
            // belong to TUV, klic, kotel, zvonecek and ventilator.
            SetMaskValue(0x8000, displaysymbol0, 0x8000);
            picture_display_vrtulka_black.Visible = true;
            picture_display_vrtulka_grey.Visible = false;
        }

        private void picture_display_vrtulka_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x8000, displaysymbol0, 0);
            picture_display_vrtulka_black.Visible = false;
            picture_display_vrtulka_grey.Visible = true;
        }

        private void picture_display_TUV_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x400, displaysymbol0, 0x400);
            picture_display_TUV_black.Visible = true;
            picture_display_TUV_grey.Visible = false;
        }

        private void picture_display_TUV_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x400, displaysymbol0, 0);
            picture_display_TUV_black.Visible = false;
            picture_display_TUV_grey.Visible = true;
        }

        private void picture_display_klic_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x800, displaysymbol0, 0x800);
            picture_display_klic_black.Visible = true;
            picture_display_klic_grey.Visible = false;
        }

        private void picture_display_klic_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x800, displaysymbol0, 0);
            picture_display_klic_black.Visible = false;
            picture_display_klic_grey.Visible = true;
        }

        private void picture_display_kotel_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x1000, displaysymbol0, 0x1000);
            picture_display_kotel_black.Visible = true;
            picture_display_kotel_grey.Visible = false;
        }

        private void picture_display_kotel_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x1000, displaysymbol0, 0);
            picture_display_kotel_black.Visible = false;
            picture_display_kotel_grey.Visible = true;
        }

        private void picture_display_zvonecek_grey_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x2000, displaysymbol0, 0x2000);
            picture_display_zvonecek_black.Visible = true;
            picture_display_zvonecek_grey.Visible = false;
        }

        private void picture_display_zvonecek_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x2000, displaysymbol0, 0);
            picture_display_zvonecek_black.Visible = false;
            picture_display_zvonecek_grey.Visible = true;
        }

        private void picture_display_ventilator_grey_Click(object sender, System.EventArgs e)
        {
            // ventilator is bit 14 (0x4000), next to vrtulka's bit 15.
            SetMaskValue(0x4000, displaysymbol0, 0x4000);
            picture_display_ventilator_black.Visible = true;
            picture_display_ventilator_grey.Visible = false;
        }

        private void picture_display_ventilator_black_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x4000, displaysymbol0, 0);
            picture_display_ventilator_black.Visible = false;
            picture_display_ventilator_grey.Visible = true;
        }

        /// <summary>
        /// Nothing is written while readingsettings is set. "None" clears the enable bit 0 in
        /// relaycom. The two relay choices write to the relaystate register instead, and
        /// Readsettings does not read that register back.
        /// </summary>
        private void CbOfflineAction1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!readingsettings)
            {
                if (CbOfflineAction1.Text == "None") SetMaskValue(0x1, relaycom, 0);
                // Mask 0x101 with value 0x101 sets both the enable bit 0 and state bit 8.
                if (CbOfflineAction1.Text == "Relay On") SetMaskValue(0x101, relaystate, 0x101);
                // Mask 0x101 with value 0x1 sets enable bit 0 and clears state bit 8.
                if (CbOfflineAction1.Text == "Relay Off") SetMaskValue(0x101, relaystate, 0x1);
            }
        }

        /// <summary>
        /// Relay 2 follows the same pattern with enable bit 1 (0x2) and state bit 9 (0x200), so its
        /// masks are 0x202.
        /// </summary>
        private void CbOfflineAction2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!readingsettings)
            {
                if (CbOfflineAction2.Text == "None") SetMaskValue(0x2, relaycom, 0);
                if (CbOfflineAction2.Text == "Relay On") SetMaskValue(0x202, relaystate, 0x202);
                if (CbOfflineAction2.Text == "Relay Off") SetMaskValue(0x202, relaystate, 0x2);
            }
        }

        /// <summary>
        /// Writes the wait time into the low byte of relaytime when the selection changes. Invalid
        /// input restores zaloha without showing a message.
        /// </summary>
        private void CbWaitTime_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!readingsettings)
            {
                try
                {
                    // The < 256 check has no lower bound, but a negative number such as "-5" makes
                    // Convert.ToUInt16 throw OverflowException. The catch then restores the
                    // previous text. Non-numeric text throws FormatException and is restored the
                    // same way.
                    if (Convert.ToInt64(CbWaitTime.Text) < 256)
                    {
                        SetMaskValue(0xff, relaytime, Convert.ToUInt16(CbWaitTime.Text));
                        zaloha = CbWaitTime.Text;
                    }
                    else CbWaitTime.Text = zaloha;
                }
                catch (Exception exeption)
                {
                    CbWaitTime.Text = zaloha;
                }
            }
        }

        /// <summary>
        /// Captures the text on focus so that a rejected value can be put back.
        /// </summary>
        private void CbWaitTime_Enter(object sender, System.EventArgs e)
        {
            zaloha = CbWaitTime.Text;
        }

        /// <summary>
        /// Runs the same range check and low-byte write when Enter is pressed. It does not check
        /// readingsettings, unlike the selection handler.
        /// </summary>
        private void CbWaitTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (Convert.ToInt64(CbWaitTime.Text) < 256)
                    {
                        SetMaskValue(0xff, relaytime, Convert.ToUInt16(CbWaitTime.Text));
                        zaloha = CbWaitTime.Text;
                    }
                    else CbWaitTime.Text = zaloha;
                }
                catch (Exception exeption)
                {
                    CbWaitTime.Text = zaloha;
                }
            }
        }
    }
}
