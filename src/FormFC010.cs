/*
 * Refreshes the controls of a Windows Forms settings dialog from device values whenever a tab of
 * tabControl1 or tabControl2 is selected, and sends single-bit values from five output buttons to
 * SetRelayValue. Each reader method follows the same steps: CreateAndRegisterVariables100 with a
 * start number and a count, then mDriver.UpdateItem(mStatusItem), then raw current GetInt64 reads
 * from m100Variables by index starting at 0. Raw words are decoded as bit flags, as low and high
 * bytes, or as 16-bit signed numbers scaled by 10 or 100. The results go into check boxes, radio
 * buttons, combo box text and text boxes. Around most reader calls a play... field is set to 0 and
 * set back to 1 afterwards.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    
    public partial class FormFC010 : Form
    {
        /// <summary>
        /// Fills the temperature tab from two sets of values: nine registered from 11 and seven
        /// registered from 0x20. Each word is cast to short before it is scaled, so raw values
        /// above 0x7FFF read as negative. For example, raw 0xFFCE becomes -50 and shows as "-0.50",
        /// while raw 2150 shows as "21.50". Every value is shown with two decimals.
        /// </summary>
        private void temperature()
        {
            this.CreateAndRegisterVariables100(11, 9);
            // In every reader, UpdateItem on mStatusItem comes after the register call and before
            // any GetInt64 read from m100Variables.
            this.mDriver.UpdateItem(this.mStatusItem);
            // attributesRead is an out argument that every GetInt64 call in this method reuses.
            RuntimeValueAttributes attributesRead = RuntimeValueAttributes.AttrDefault;
            long num3 = (short) ((CommunicationVariable) this.m100Variables[0]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            double num17 = Convert.ToDouble(num3) / 100.0;
            this.TbSetTempCorrection.Text = string.Format("{0:F2}", num17);
            long num5 = (short) ((CommunicationVariable) this.m100Variables[3]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            double num18 = Convert.ToDouble(num5) / 100.0;
            this.TbSetDayHeatingTemp.Text = string.Format("{0:F2}", num18);
            long num6 = (short) ((CommunicationVariable) this.m100Variables[4]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            double num19 = Convert.ToDouble(num6) / 100.0;
            this.TbSetNightHeatingTemp.Text = string.Format("{0:F2}", num19);
            long num7 = (short) ((CommunicationVariable) this.m100Variables[5]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            double num20 = Convert.ToDouble(num7) / 100.0;
            this.TbSetDepressionHeatingTemp.Text = string.Format("{0:F2}", num20);
            long num8 = (short) ((CommunicationVariable) this.m100Variables[6]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            double num21 = Convert.ToDouble(num8) / 100.0;
            this.SetDayCoolingTemp.Text = string.Format("{0:F2}", num21);
            long num9 = (short) ((CommunicationVariable) this.m100Variables[7]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            double num22 = Convert.ToDouble(num9) / 100.0;
            this.TbSetNightCoolingTemp.Text = string.Format("{0:F2}", num22);
            long num10 = (short) ((CommunicationVariable) this.m100Variables[8]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            double num23 = Convert.ToDouble(num10) / 100.0;
            this.TbSetDepressionCoolingTemp.Text = string.Format("{0:F2}", num23);
            // From here on, the indexes refer to this second set. They restart at 0 and are read
            // only after this set's own UpdateItem call.
            this.CreateAndRegisterVariables100(0x20, 7);
            this.mDriver.UpdateItem(this.mStatusItem);
            long num11 = (short) ((CommunicationVariable) this.m100Variables[0]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            // This value is divided by -100, so its sign flips. Raw 150 shows as "-1.50", and raw
            // 0xFF6A, which is -150 as a short, shows as "1.50".
            double num24 = Convert.ToDouble(num11) / -100.0;
            this.TbMinRelativeTempCorrection.Text = string.Format("{0:F2}", num24);
            // The shown text is also stored as a string in valueminreltempcorr, and the max value
            // below is stored in valuemaxreltempcorr, both in the same two-decimal format.
            this.valueminreltempcorr = this.TbMinRelativeTempCorrection.Text;
            long num12 = (short) ((CommunicationVariable) this.m100Variables[1]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            double num25 = Convert.ToDouble(num12) / 100.0;
            this.TbMaxRelativeTempCorrection.Text = string.Format("{0:F2}", num25);
            this.valuemaxreltempcorr = this.TbMaxRelativeTempCorrection.Text;
            long num13 = (short) ((CommunicationVariable) this.m100Variables[2]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            double num26 = Convert.ToDouble(num13) / 100.0;
            this.TbMinUserSettingsTemp.Text = string.Format("{0:F2}", num26);
            long num14 = (short) ((CommunicationVariable) this.m100Variables[3]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            double num27 = Convert.ToDouble(num14) / 100.0;
            this.TbMaxUserSettingsTemp.Text = string.Format("{0:F2}", num27);
        }

        /// <summary>
        /// Shows which of five fan steps are available and which one is selected. In the word
        /// registered at 0x2e, bits 0 to 4 hold one bit per step. A set bit checks that step's
        /// check box and enables its radio button and picture boxes; a clear bit unchecks and
        /// disables them. The word registered at 0x17 then sets the Checked state of the same five
        /// radio buttons, from radioButton22 for bit 0 through radioButton26 for bit 4.
        /// </summary>
        private void fanmode()
        {
            this.CreateAndRegisterVariables100(0x2e, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributesRead = RuntimeValueAttributes.AttrDefault;
            long num = ((CommunicationVariable) this.m100Variables[0]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            // For example, a value of 0x05 checks checkBox18 and checkBox16 and enables their
            // controls, and it clears and disables the other three groups.
            if ((num & 1L) > 0L)
            {
                this.checkBox18.Checked = true;
                this.radioButton22.Enabled = true;
                this.pictureBox40.Enabled = true;
                this.pictureBox41.Enabled = true;
            }
            else
            {
                this.checkBox18.Checked = false;
                this.radioButton22.Enabled = false;
                this.pictureBox40.Enabled = false;
                this.pictureBox41.Enabled = false;
            }
            if ((num & 2L) > 0L)
            {
                this.checkBox17.Checked = true;
                this.radioButton23.Enabled = true;
                this.pictureBox38.Enabled = true;
                this.pictureBox36.Enabled = true;
            }
            else
            {
                this.checkBox17.Checked = false;
                this.radioButton23.Enabled = false;
                this.pictureBox38.Enabled = false;
                this.pictureBox36.Enabled = false;
            }
            if ((num & 4L) > 0L)
            {
                this.checkBox16.Checked = true;
                this.radioButton24.Enabled = true;
                this.pictureBox34.Enabled = true;
                this.pictureBox35.Enabled = true;
                this.pictureBox37.Enabled = true;
            }
            else
            {
                this.checkBox16.Checked = false;
                this.radioButton24.Enabled = false;
                this.pictureBox34.Enabled = false;
                this.pictureBox35.Enabled = false;
                this.pictureBox37.Enabled = false;
            }
            if ((num & 8L) > 0L)
            {
                this.checkBox15.Checked = true;
                this.radioButton25.Enabled = true;
                this.pictureBox31.Enabled = true;
                this.pictureBox32.Enabled = true;
                this.pictureBox33.Enabled = true;
                this.pictureBox39.Enabled = true;
            }
            else
            {
                this.checkBox15.Checked = false;
                this.radioButton25.Enabled = false;
                this.pictureBox31.Enabled = false;
                this.pictureBox32.Enabled = false;
                this.pictureBox33.Enabled = false;
                this.pictureBox39.Enabled = false;
            }
            // Bit 4 (0x10) drives the largest group: checkBox14, radioButton26 and five picture
            // boxes.
            if ((num & 0x10L) > 0L)
            {
                this.checkBox14.Checked = true;
                this.radioButton26.Enabled = true;
                this.pictureBox43.Enabled = true;
                this.pictureBox44.Enabled = true;
                this.pictureBox45.Enabled = true;
                this.pictureBox46.Enabled = true;
                this.pictureBox47.Enabled = true;
            }
            else
            {
                this.checkBox14.Checked = false;
                this.radioButton26.Enabled = false;
                this.pictureBox43.Enabled = false;
                this.pictureBox44.Enabled = false;
                this.pictureBox45.Enabled = false;
                this.pictureBox46.Enabled = false;
                this.pictureBox47.Enabled = false;
            }

            // The Checked states come from a separate word and do not depend on the enable bits
            // above. A radio button can therefore end up checked while it is disabled.
            this.CreateAndRegisterVariables100(0x17, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable) this.m100Variables[0]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            if ((num & 1L) > 0L)
            {
                this.radioButton22.Checked = true;
            }
            else
            {
                this.radioButton22.Checked = false;
            }
            if ((num & 2L) > 0L)
            {
                this.radioButton23.Checked = true;
            }
            else
            {
                this.radioButton23.Checked = false;
            }
            if ((num & 4L) > 0L)
            {
                this.radioButton24.Checked = true;
            }
            else
            {
                this.radioButton24.Checked = false;
            }
            if ((num & 8L) > 0L)
            {
                this.radioButton25.Checked = true;
            }
            else
            {
                this.radioButton25.Checked = false;
            }
            if ((num & 16L) > 0L)
            {
                this.radioButton26.Checked = true;
            }
            else
            {
                this.radioButton26.Checked = false;
            }
        }

        /// <summary>
        /// Reads two words registered from 9. In word 0, bits 0 to 2 drive the three manual
        /// override check boxes and bits 8 to 15 hold a fan stage. Word 1 packs two byte values.
        /// </summary>
        private void outputs()
        {
            this.CreateAndRegisterVariables100(9, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributesRead = RuntimeValueAttributes.AttrDefault;
            long num3 = ((CommunicationVariable) this.m100Variables[0]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            if ((num3 & 1L) > 0L)
            {
                this.ChbManualoverfan.Checked = true;
            }
            else
            {
                this.ChbManualoverfan.Checked = false;
            }
            if ((num3 & 2L) > 0L)
            {
                this.checkBox20.Checked = true;
            }
            else
            {
                this.checkBox20.Checked = false;
            }
            if ((num3 & 4L) > 0L)
            {
                this.ChbManualovercool.Checked = true;
            }
            else
            {
                this.ChbManualovercool.Checked = false;
            }
            // Bits 8 to 15 are compared as a whole: 0x000 through 0x300 give "Off" and "Stage 1"
            // to "Stage 3". Any other value, such as 0x400, matches none of the checks and leaves
            // the previous text in place.
            if ((num3 & 0xff00L) == 0L)
            {
                this.CbManualoverfan.Text = "Off";
            }
            if ((num3 & 0xff00L) == 0x100L)
            {
                this.CbManualoverfan.Text = "Stage 1";
            }
            if ((num3 & 0xff00L) == 0x200L)
            {
                this.CbManualoverfan.Text = "Stage 2";
            }
            if ((num3 & 0xff00L) == 0x300L)
            {
                this.CbManualoverfan.Text = "Stage 3";
            }

            num3 = ((CommunicationVariable) this.m100Variables[1]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            // The low byte goes to textBox38 and the high byte to TbManualovercool, both as plain
            // integers. For example, 0x0A05 shows "5" and "10".
            this.textBox38.Text = Convert.ToString((long) (num3 & 0xffL));
            this.TbManualovercool.Text = Convert.ToString((num3 & 0xff00L) >> 8);
        }

        /// <summary>
        /// Reads one word from the register numbered by serialportsettings and sets the parity and
        /// stop-bit combo box texts from its bits.
        /// </summary>
        private void serialport()
        {
            this.CreateAndRegisterVariables100(serialportsettings, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributesRead = RuntimeValueAttributes.AttrDefault;
            long num = ((CommunicationVariable) this.m100Variables[0]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            // Parity checks run in order and the last match wins. With 0x11 both bits are set and
            // "Mark" is shown. When neither bit 0 nor bit 4 is set, "None" is shown.
            if ((num & 1L) > 0L)
            {
                this.comboBox4.Text = "Even";
            }
            if ((num & 0x10L) > 0L)
            {
                this.comboBox4.Text = "Mark";
            }
            if ((num & 0x11L) == 0L)
            {
                this.comboBox4.Text = "None";
            }
            // Bit 1 alone selects the stop bits: set gives "Two" and clear gives "One". Exactly
            // one of the two checks matches, so the text is always written.
            if ((num & 2L) > 0L)
            {
                this.comboBox5.Text = "Two";
            }
            if ((num & 2L) == 0L)
            {
                this.comboBox5.Text = "One";
            }
        }

        /// <summary>
        /// Enables the mode controls from the word at 0x2d, then sets their Checked state from the
        /// word at 0x16. Bits 0 to 2 each drive two radio buttons, one from each of two groups,
        /// together with their picture boxes. Bits 3 and 4 each drive a single radio button.
        /// </summary>
        private void setmodes()
        {
            this.CreateAndRegisterVariables100(0x2d, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributesRead = RuntimeValueAttributes.AttrDefault;
            long num = ((CommunicationVariable) this.m100Variables[0]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            // For example, 0x03 enables radioButton17, radioButton14, radioButton18, radioButton15
            // and their picture boxes, and disables the controls for bits 2 to 4.
            if ((num & 1L) > 0L)
            {
                this.radioButton17.Enabled = true;
                this.pictureBox29.Enabled = true;
                this.pictureBox28.Enabled = true;
                this.pictureBox30.Enabled = true;
                
                this.radioButton14.Enabled = true;
                this.pictureBox4.Enabled = true;
                this.pictureBox1.Enabled = true;
            }
            else
            {
                this.radioButton17.Enabled = false;
                this.pictureBox29.Enabled = false;
                this.pictureBox28.Enabled = false;
                this.pictureBox30.Enabled = false;
                
                this.radioButton14.Enabled = false;
                this.pictureBox4.Enabled = false;
                this.pictureBox1.Enabled = false;
            }
            if ((num & 2L) > 0L)
            {
                this.radioButton18.Enabled = true;
                this.pictureBox27.Enabled = true;
                this.pictureBox26.Enabled = true;
                this.pictureBox20.Enabled = true;
                
                this.radioButton15.Enabled = true;
                this.pictureBox3.Enabled = true;
            }
            else
            {
                this.radioButton18.Enabled = false;
                this.pictureBox27.Enabled = false;
                this.pictureBox26.Enabled = false;
                this.pictureBox20.Enabled = false;
                
                this.radioButton15.Enabled = false;
                this.pictureBox3.Enabled = false;
            }
            if ((num & 4L) > 0L)
            {
                this.radioButton19.Enabled = true;
                this.pictureBox9.Enabled = true;
                
                this.radioButton16.Enabled = true;
                this.pictureBox2.Enabled = true;
            }
            else
            {
                this.radioButton19.Enabled = false;
                this.pictureBox9.Enabled = false;
                
                this.radioButton16.Enabled = false;
                this.pictureBox2.Enabled = false;
            }
            if ((num & 8L) > 0L)
            {
                this.radioButton20.Enabled = true;
                this.pictureBox8.Enabled = true;
                
            }
            else
            {
                this.radioButton20.Enabled = false;
                this.pictureBox8.Enabled = false;
                
            }
            if ((num & 0x10L) > 0L)
            {
                this.radioButton21.Enabled = true;
                this.pictureBox7.Enabled = true;
                this.pictureBox6.Enabled = true;
                this.pictureBox5.Enabled = true;
            }
            else
            {
                this.radioButton21.Enabled = false;
                this.pictureBox7.Enabled = false;
                this.pictureBox6.Enabled = false;
                this.pictureBox5.Enabled = false;
            }
            // This word uses the same bit layout as the enable word. Bit 0 checks radioButton14
            // and radioButton17 together, and so on up to radioButton21 for bit 4. A button can be
            // checked here whatever its enable bit was.
            this.CreateAndRegisterVariables100(0x16, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable) this.m100Variables[0]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            if ((num & 1L) > 0L)
            {
                this.radioButton14.Checked = true;
                this.radioButton17.Checked = true;
            }
            else
            {
                this.radioButton14.Checked = false;
                this.radioButton17.Checked = false;
            }
            if ((num & 2L) > 0L)
            {
                this.radioButton15.Checked = true;
                this.radioButton18.Checked = true;
            }
            else
            {
                this.radioButton15.Checked = false;
                this.radioButton18.Checked = false;
            }
            if ((num & 4L) > 0L)
            {
                this.radioButton16.Checked = true;
                this.radioButton19.Checked = true;
            }
            else
            {
                this.radioButton16.Checked = false;
                this.radioButton19.Checked = false;
            }
            if ((num & 8L) > 0L)
            {
                this.radioButton20.Checked = true;
            }
            else
            {
                this.radioButton20.Checked = false;
            }
            if ((num & 0x10L) > 0L)
            {
                this.radioButton21.Checked = true;
            }
            else
            {
                this.radioButton21.Checked = false;
            }
        }

        /// <summary>
        /// Reads the same word at 0x2d as setmodes but shows it as check boxes rather than enabled
        /// states. Bits 0 to 2 each check a pair (checkBox3/4, 22/23, 24/25), and bits 3 and 4
        /// check checkBox26 and checkBox27. For example, 0x12 checks checkBox22, checkBox23 and
        /// checkBox27 and clears the others.
        /// </summary>
        private void allowedmodes()
        {
            this.CreateAndRegisterVariables100(0x2d, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributesRead = RuntimeValueAttributes.AttrDefault;
            long num = ((CommunicationVariable) this.m100Variables[0]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            if ((num & 1L) > 0L)
            {
                this.checkBox3.Checked = true;
                this.checkBox4.Checked = true;
            }
            else
            {
                this.checkBox3.Checked = false;
                this.checkBox4.Checked = false;
            }
            if ((num & 2L) > 0L)
            {
                this.checkBox22.Checked = true;
                this.checkBox23.Checked = true;
            }
            else
            {
                this.checkBox22.Checked = false;
                this.checkBox23.Checked = false;
            }
            if ((num & 4L) > 0L)
            {
                this.checkBox24.Checked = true;
                this.checkBox25.Checked = true;
            }
            else
            {
                this.checkBox24.Checked = false;
                this.checkBox25.Checked = false;
            }
            if ((num & 8L) > 0L)
            {
                this.checkBox26.Checked = true;
            }
            else
            {
                this.checkBox26.Checked = false;
            }
            if ((num & 0x10L) > 0L)
            {
                this.checkBox27.Checked = true;
            }
            else
            {
                this.checkBox27.Checked = false;
            }

        }

        /// <summary>
        /// Maps bits 0 to 10 of the word at 0x2c to eleven check boxes. Bits 0 to 8 go to checkBox5
        /// through checkBox13, bit 9 goes to checkBox1 and bit 10 goes to checkBox2; higher bits
        /// are ignored. For example, 0x201 checks only checkBox5 and checkBox1.
        /// </summary>
        private void allowedoperationsmodes()
        {
            this.CreateAndRegisterVariables100(0x2c, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributesRead = RuntimeValueAttributes.AttrDefault;
            long num = ((CommunicationVariable) this.m100Variables[0]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            if ((num & 1L) > 0L)
            {
                this.checkBox5.Checked = true;
            }
            else
            {
                this.checkBox5.Checked = false;
            }
            if ((num & 2L) > 0L)
            {
                this.checkBox6.Checked = true;
            }
            else
            {
                this.checkBox6.Checked = false;
            }
            if ((num & 4L) > 0L)
            {
                this.checkBox7.Checked = true;
            }
            else
            {
                this.checkBox7.Checked = false;
            }
            if ((num & 8L) > 0L)
            {
                this.checkBox8.Checked = true;
            }
            else
            {
                this.checkBox8.Checked = false;
            }
            if ((num & 0x10L) > 0L)
            {
                this.checkBox9.Checked = true;
            }
            else
            {
                this.checkBox9.Checked = false;
            }
            if ((num & 0x20L) > 0L)
            {
                this.checkBox10.Checked = true;
            }
            else
            {
                this.checkBox10.Checked = false;
            }
            if ((num & 0x40L) > 0L)
            {
                this.checkBox11.Checked = true;
            }
            else
            {
                this.checkBox11.Checked = false;
            }
            if ((num & 0x80L) > 0L)
            {
                this.checkBox12.Checked = true;
            }
            else
            {
                this.checkBox12.Checked = false;
            }
            if ((num & 0x100L) > 0L)
            {
                this.checkBox13.Checked = true;
            }
            else
            {
                this.checkBox13.Checked = false;
            }
            if ((num & 0x200L) > 0L)
            {
                this.checkBox1.Checked = true;
            }
            else
            {
                this.checkBox1.Checked = false;
            }
            if ((num & 0x400L) > 0L)
            {
                this.checkBox2.Checked = true;
            }
            else
            {
                this.checkBox2.Checked = false;
            }

        }

        /// <summary>
        /// Reads the word at 0x19 and uses bit 0 to choose which pair of group boxes is enabled. A
        /// set bit enables groupBox10 and groupBox13; a clear bit enables groupBox9 and groupBox12.
        /// In both cases the other pair is disabled.
        /// </summary>
        private void presencemode()
        {
            // The method sets playpresencemode to 0 itself rather than relying only on its caller,
            // and sets it to 1 once the group boxes are updated.
            this.playpresencemode = 0;
            this.CreateAndRegisterVariables100(0x19, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributesRead = RuntimeValueAttributes.AttrDefault;
            long num = ((CommunicationVariable) this.m100Variables[0]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            if ((num & 1L) > 0L)
            {
                this.groupBox10.Enabled = true;
                this.groupBox9.Enabled = false;
                this.groupBox13.Enabled = true;
                this.groupBox12.Enabled = false;
            }
            else
            {
                this.groupBox9.Enabled = true;
                this.groupBox10.Enabled = false;
                this.groupBox12.Enabled = true;
                this.groupBox13.Enabled = false;
            }
            this.playpresencemode = 1;
        }

        /// <summary>
        /// Reads the same word at 0x19 as presencemode and regulatorsett, but uses only bits 8 to
        /// 11. For example, 0x500 gives "Regulation enable", "Regulation disable", "Normally open"
        /// and "Normally close" for comboBox6 to comboBox9.
        /// </summary>
        private void inputss()
        {
            this.CreateAndRegisterVariables100(0x19, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributesRead = RuntimeValueAttributes.AttrDefault;
            long num = ((CommunicationVariable) this.m100Variables[0]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            if ((num & 0x100L) > 0L)
            {
                this.comboBox6.Text = "Regulation enable";
            }
            else
            {
                this.comboBox6.Text = "Regulation disable";
            }       
            if ((num & 0x200L) > 0L)
            {
                this.comboBox7.Text = "Regulation enable";
            }
            else
            {
                this.comboBox7.Text = "Regulation disable";
            }
            // Bits 10 and 11 use the wording "Normally open" and "Normally close" instead of the
            // regulation wording used by bits 8 and 9.
            if ((num & 0x400L) > 0L)
            {
                this.comboBox8.Text = "Normally open";
            }
            else
            {
                this.comboBox8.Text = "Normally close";
            }
            if ((num & 0x800L) > 0L)
            {
                this.comboBox9.Text = "Normally open";
            }
            else
            {
                this.comboBox9.Text = "Normally close";
            }
        }

       

        /// <summary>
        /// Fills the regulator tab from four words registered from 0x19 and eight registered from
        /// 0x24. In the first set, word 0 holds flags, words 1 and 2 fill TbPband and TbIconst, and
        /// word 3 holds more flags plus the NumberOfSlave value in its high byte. The second set
        /// holds signed sensor corrections, byte-packed steps and times, display flags and push
        /// times.
        /// </summary>
        private void regulatorsett()
        {
            this.CreateAndRegisterVariables100(0x19, 4);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributesRead = RuntimeValueAttributes.AttrDefault;
            long num = ((CommunicationVariable) this.m100Variables[0]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            // Each flag bit picks one button of a pair, and only that button is set to Checked;
            // the other button of the pair is not written here.
            if ((num & 1L) > 0L)
            {
                this.RbPmResidential.Checked = true;
            }

            else
            {
                this.RbPmHotel.Checked = true;
            }
            if ((num & 2L) > 0L)
            {
                this.RbTcAbsolute.Checked = true;
            }

            else
            {
                this.RbTcRelative.Checked = true;
            }

            // Bit 2 drives two pairs at once. When set, it checks RbStopFanWhenHeatingEnable and
            // RbSymbolStateMediaState; when clear, it checks the Disable and ValveState buttons.
            if ((num & 4L) > 0L)
            {
                this.RbStopFanWhenHeatingEnable.Checked = true;
                this.RbSymbolStateMediaState.Checked = true;
            }

            else
            {
                this.RbStopFanWhenHeatingDisable.Checked = true;
                this.RbSymbolStateValveState.Checked = true;
            }

            if ((num & 8L) > 0L)
            {
                this.radioButton11.Checked = true;
            }

            else
            {
                this.radioButton10.Checked = true;
            }

            // When bit 4 or 5 is clear, its On and NO buttons are cleared, and with both clear
            // the "00" button of bits 4 and 5 is checked.
            if ((num & 0x10L) > 0L)
            {
                this.radioButton4.Checked = true;
                this.RbVeOn.Checked = true;

            }
            else
            {
                this.RbVeOn.Checked = false;
            }

            if ((num & 0x20L) > 0L)
            {
                this.radioButton3.Checked = true;
                this.RbValvePolNOproUC.Checked = true;
                this.RbValvePolNOproFC.Checked = true;
            }
            else
            {
                this.RbValvePolNOproUC.Checked = false;
                this.RbValvePolNOproFC.Checked = false;
            }

            if ((num & 0x30L) == 0L)
            {
                this.radioButton5.Checked = true;
            }


            if ((num & 0x80L) > 0L)
            {
                this.RbRegTypeOnOff.Checked = true;
            }

            else
            {
                this.RbRegTypePI.Checked = true;
            }

            // When bit 6 is set, both radioButton12 and radioButton33 are checked; when it is
            // clear, only radioButton13 is checked.
            if ((num & 0x40L) > 0L)
            {
                this.radioButton12.Checked = true;
                this.radioButton33.Checked = true;
            }

            else
            {
                this.radioButton13.Checked = true;
            }


            num = ((CommunicationVariable) this.m100Variables[1]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            // The raw value is divided by 10 and shown with one decimal, so raw 25 shows as "2.5".
            // Unlike the temperature values, it is not cast to short first.
            double num4 = Convert.ToDouble(num) / 10.0;

            this.TbPband.Text = string.Format("{0:F1}", num4);
            num = ((CommunicationVariable) this.m100Variables[2]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            // Shown as the raw integer, with no scaling.
            this.TbIconst.Text = string.Format("{0:F0}", num);

            num = ((CommunicationVariable) this.m100Variables[3]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            if ((num & 1L) > 0L)
            {
                this.AutoResetFanEnable.Checked = true;
            }
            else
            {
                this.AutoResetFanDisable.Checked = true;
            }

            // NumberOfSlave is disabled when bit 1 is set and enabled when it is clear. Its text
            // is filled from the high byte in both cases.
            if ((num & 2L) > 0L)
            {
                this.SlaveEnable.Checked = true;

                this.NumberOfSlave.Enabled = false;

            }
            else
            {
                this.SlaveDisable.Checked = true;
                this.NumberOfSlave.Enabled = true;
            }

            if ((num & 4L) > 0L)
            {
                this.DI2alarmFcEnable.Checked = true;
            }
            else
            {
                this.DI2alarmFcDisable.Checked = true;
            }

            // The high byte of word 3 is shown as a plain number. For example, 0x0302 checks
            // SlaveEnable, AutoResetFanDisable and DI2alarmFcDisable, disables NumberOfSlave and
            // shows "3".
            this.NumberOfSlave.Text = Convert.ToString((long)(num & 0xff00L) >> 8);


            // From here on, the indexes refer to the eight values registered from 0x24.
            this.CreateAndRegisterVariables100(0x24, 8);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable) this.m100Variables[0]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            // Cast to short so that a correction above 0x7FFF reads as negative before it is
            // divided by 100. For example, raw 0xFFF6 shows as "-0.10".
            long num14 = (short)num;
            double num32 = Convert.ToDouble(num14) / 100.0;
            this.TbTempSensCorr.Text = string.Format("{0:F2}", num32);

            num = ((CommunicationVariable) this.m100Variables[1]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            long num15 = (short)num;
            double num33 = Convert.ToDouble(num15) / 100.0;
            this.TbOutTempSensCorr.Text = string.Format("{0:F2}", num33);

            num = ((CommunicationVariable) this.m100Variables[2]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            
            long num16 = num;
            // Word 2 packs two values: the low byte divided by 100 goes to TbTempStep, and the
            // unscaled high byte goes to TbTimeSchedStep. For example, 0x1E32 gives "0.50" and
            // "30".
            double num34 = Convert.ToDouble((long)(num16 & 0xffL)) / 100.0;
            this.TbTempStep.Text = string.Format("{0:F2}", num34);

            long num17 = (long)(num16 & 0xff00L) >> 8;
            double num35 = Convert.ToDouble(num17);
            this.TbTimeSchedStep.Text = string.Format("{0:F0}", num35);
          
            num = ((CommunicationVariable) this.m100Variables[4]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            // The three check boxes are cleared first, and then only those whose bit (0 to 2) is
            // on are checked. A value of 0 therefore leaves all three unchecked.
            this.ChbSmTemp.Checked = false;
            this.ChbSmOutTemp.Checked = false;
            this.ChbSmTime.Checked = false;
            if ((num & 1L) > 0L)
            {
                this.ChbSmTemp.Checked = true;
            }

            if ((num & 2L) > 0L)
            {
                this.ChbSmOutTemp.Checked = true;
            }

            if ((num & 4L) > 0L)
            {
                this.ChbSmTime.Checked = true;
            }

            num = ((CommunicationVariable) this.m100Variables[5]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            long num18 = num;
            // The low byte is divided by 10 but formatted with no decimals, so the result is
            // rounded: a low byte of 37 gives 3.7 and shows as "4". The high byte is shown
            // unscaled in TbEditReturnTime.
            double num36 = Convert.ToDouble(num18 & 0xffL) / 10.0;
            this.TbShowTime.Text = string.Format("{0:F0}", num36);
            long num19 = (long)(num18 & 0xff00L) >> 8;
            double num37 = Convert.ToDouble(num19);
            this.TbEditReturnTime.Text = string.Format("{0:F0}", num37);

            num = ((CommunicationVariable) this.m100Variables[6]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
           
            // Low-byte values 0, 1 and 2 each select a text. Any other value leaves
            // CbQuickEditMode unchanged. The high byte goes to TbChangeOverPeriod unscaled.
            if ((num & 0xffL) == 0L)
            {
                this.CbQuickEditMode.Text = "None";
            }
            if ((num & 0xffL) == 1L)
            {
                this.CbQuickEditMode.Text = "Presence";
            }
            if ((num & 0xffL) == 2L)
            {
                this.CbQuickEditMode.Text = "Fan mode";
            }        
            long num20 = (long)(num & 0xff00L) >> 8;
            double num38 = Convert.ToDouble(num20);
            this.TbChangeOverPeriod.Text = string.Format("{0:F0}", num38);

            num = ((CommunicationVariable) this.m100Variables[7]).GetInt64(ValueSelection.VALUE_CURRENT, out attributesRead, ValueTransformation.TRANSFORM_RAW);
            long num21 = num;
            // Both bytes are divided by 10 and shown with one decimal. For example, 0x1E0F gives
            // "1.5" for TbLongPushTime and "3.0" for TbSuperLongPushTime.
            double num39 = Convert.ToDouble(num21 & 0xffL) / 10.0;
            this.TbLongPushTime.Text = string.Format("{0:F1}", num39);
            long num22 = (long)(num21 & 0xff00L) >> 8;
            double num40 = Convert.ToDouble(num22) / 10.0;
            this.TbSuperLongPushTime.Text = string.Format("{0:F1}", num40);
        }

        /// <summary>
        /// Runs the reader for the newly selected tab: 0 presence and allowed modes, 1 allowed
        /// operation modes, 2 regulator, 3 temperature, 4 inputs, 5 outputs, 6 serial port, 7 fan
        /// modes. Only one index can match, so at most one branch runs per change. For every tab
        /// except 3, the matching play... field is set to 0 before the reader runs and back to 1
        /// after it returns.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedIndex == 3)
            {
                this.temperature();
            }
            if (this.tabControl1.SelectedIndex == 5)
            {
                outputsplay = 0;                      
                this.outputs();
                outputsplay = 1;
            }

            // Tab 0 runs two readers in sequence, presencemode and then allowedmodes, and each
            // does its own register and update round.
            if (this.tabControl1.SelectedIndex == 0)
            {
                playpresencemode = 0;
               
                this.presencemode();
                
                this.allowedmodes();
                playpresencemode = 1;

            }
            
            if (this.tabControl1.SelectedIndex == 2)
            {
                this.playregulatorset = 0;
                this.regulatorsett();
                this.playregulatorset = 1;
            }
            
            if (this.tabControl1.SelectedIndex == 6)
            {
                this.playserialportset = 0;
                this.serialport();
                this.playserialportset = 1;
            }

            if (this.tabControl1.SelectedIndex == 4)
            {
                this.playinputs = 0;
                this.inputss();
                this.playinputs = 1;
            }
            if (this.tabControl1.SelectedIndex == 1)
            {
                this.playallowedopmodes = 0;
                this.allowedoperationsmodes();
                this.playallowedopmodes = 1;
            }

            if (this.tabControl1.SelectedIndex == 7)
            {
                this.playfanmodes = 0;
                this.fanmode();
                this.playfanmodes = 1;

            }

        }

        /// <summary>
        /// Each output button passes a value with a single bit set: heat 1, cool 2, fan1 4, fan2 8,
        /// fan3 16.
        /// </summary>
        private void btoutheat_Click(object sender, EventArgs e)
        {
            SetRelayValue(1); 
        }

        private void btoutcool_Click(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }

        private void btoutfan1_Click(object sender, EventArgs e)
        {
            SetRelayValue(4);
        }

        private void btoutfan2_Click(object sender, EventArgs e)
        {
            SetRelayValue(8);
        }

        private void btoutfan3_Click(object sender, EventArgs e)
        {
            SetRelayValue(16);
        }

        /// <summary>
        /// Refreshes the sub-tabs of tabControl2. Index 0 re-reads the allowed-modes check boxes
        /// with playpresencemode held at 0, and index 1 runs setmodes with playsetmodes held at 0.
        /// Any other index does nothing.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl2.SelectedIndex == 0)
            {
                playpresencemode = 0;
                this.allowedmodes();
                playpresencemode = 1;
            }

            if (this.tabControl2.SelectedIndex == 1)
            {
                playsetmodes = 0;
                this.setmodes();
                playsetmodes = 1;
            }

        }

       
    }
}
