/*
 * Reads the device's configuration values through mDriver, shows them on the form's tab pages, and
 * writes edited setpoints and mode bits back. Each loader follows the same steps: it registers a
 * block with CreateAndRegisterVariables100, refreshes mStatusItem with mDriver.UpdateItem, and
 * then decodes m100Variables by index into combo boxes, radio buttons, check boxes and text boxes.
 * tabControl1 and tabControl2 pick which loader runs for the selected page. While a loader runs,
 * its play flag is cleared, so change handlers guarded by that flag do not write back values that
 * are only being displayed. Each temperature edit box saves its text when focus enters. On Return
 * or Leave it either sends the value scaled by 100 with SetValue, or shows a range message and
 * restores the saved text.
 */
using System;
using System.Data;
using System.Windows.Forms;

//RcWare SCADA Runtime Reference Assemblies
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


namespace Caldelio
{
    public partial class FormUS100 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the inputs page from one variable registered for 0x19. Bit 0x100 picks the
        /// regulation text of comboBox6 and bit 0x400 picks the contact text of comboBox8.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(0x19, 1);
            // Registration comes first, then UpdateItem, then the reads of m100Variables; every
            // loader in this file keeps this order.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 readData = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.LatestValue, out attr, ValueTransformation.ScaleOnly);
            // Each test writes one of two fixed texts, so the combo text always follows its bit.
            // For example, 0x0500 gives "Regulation enable" and "Normally open", while 0x0100
            // gives "Regulation enable" and "Normally close".
            if ((readData & 0x100) > 0)
            {
                comboBox6.Text = "Regulation enable";
            }
            else
            {
                comboBox6.Text = "Regulation disable";
            }
            if ((readData & 0x400) > 0)
            {
                comboBox8.Text = "Normally open";
            }
            else
            {
                comboBox8.Text = "Normally close";
            }
        }
        /// <summary>
        /// Loads the regulator page from two blocks. Four variables for 0x19 hold the mode bits,
        /// proportional band, integral constant and input function. Eight variables for 0x24 hold
        /// the sensor corrections, steps, display and return times, quick edit mode and push times.
        /// After the second CreateAndRegisterVariables100 call, the same indices are read with the
        /// meaning of the 0x24 block, so reads of the first block must stay before that call.
        /// </summary>
        private void regulatorsett()
        {
            CreateAndRegisterVariables100(0x19, 4);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 readData = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.LatestValue, out attr, ValueTransformation.ScaleOnly);
            // Each bit of the first word chooses one radio button of a pair. For example, 0x91
            // gives Residential (bit 0x01 set), Relative (0x02 clear), ValveState (0x04 clear), On
            // (0x10 set), NCproFC (0x20 clear) and OnOff (0x80 set).
            if ((readData & 1) > 0)
            {
                RbPmResidential.Checked = true;
            }
            else
            {
                RbPmHotel.Checked = true;
            }
            if ((readData & 2) > 0)
            {
                RbTcAbsolute.Checked = true;
            }
            else
            {
                RbTcRelative.Checked = true;
            }
            if ((readData & 4) > 0)
            {
                RbSymbolStateMediaState.Checked = true;
            }
            else
            {
                RbSymbolStateValveState.Checked = true;
            }
            if ((readData & 0x10) > 0)
            {
                RbVeOn.Checked = true;
            }
            else
            {
                RbVeOff.Checked = true;
            }
            if ((readData & 0x20) > 0)
            {
                RbValvePolNOproFC.Checked = true;
            }
            else
            {
                RbValvePolNCproFC.Checked = true;
            }
            if ((readData & 0x80) > 0)
            {
                RbRegTypeOnOff.Checked = true;
            }
            else
            {
                RbRegTypePI.Checked = true;
            }
            // The proportional band is held in tenths. A raw 25 becomes 2.5 and shows as "2.5".
            readData = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.LatestValue, out attr, ValueTransformation.ScaleOnly);
            double TempXPBand = Convert.ToDouble(readData) / 10;
            TbPband.Text = String.Format("{0:F1}", TempXPBand);
            // The integral constant is shown as the whole raw value with no scaling.
            readData = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.LatestValue, out attr, ValueTransformation.ScaleOnly);
            TbIconst.Text = String.Format("{0:F0}", readData);
            // Only bit 0x08 of the fourth word is used here. It chooses presence or window as the
            // function of digital input 1.
            readData = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.LatestValue, out attr, ValueTransformation.ScaleOnly);
            if ((readData & 8) > 0)
            {
                DI1FuncPresence.Checked = true;
            }
            else
            {
                DI1FuncWindow.Checked = true;
            }
            // Second block: from here on, index 0 is the room sensor correction, 1 the outside
            // sensor correction, 2 the packed steps, 4 the display flags, 5 the showing and return
            // times, 6 the quick edit mode and changeover period, and 7 the push times.
            CreateAndRegisterVariables100(0x24, 8);
            mDriver.UpdateItem(mStatusItem);
            readData = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.LatestValue, out attr, ValueTransformation.ScaleOnly);
            // Casting to Int16 treats the low 16 bits as signed, so corrections stored in two's
            // complement come out negative. For example, 0xFF38 becomes -200 and shows as "-2.00",
            // while 150 shows as "1.50".
            Int64 val = (Int16)readData;
            double sTempSenCorrection = Convert.ToDouble(val) / 100;
            TbTempSensCorr.Text = String.Format("{0:F2}", sTempSenCorrection);
            readData = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.LatestValue, out attr, ValueTransformation.ScaleOnly);
            Int64 val1 = (Int16)readData;
            double sOutTempSenCorrection = Convert.ToDouble(val1) / 100;
            TbOutTempSensCorr.Text = String.Format("{0:F2}", sOutTempSenCorrection);
            readData = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.LatestValue, out attr, ValueTransformation.ScaleOnly);
            // This word packs two bytes. The low byte is the regulation temperature step in
            // hundredths and the high byte is the time schedule step as a whole number. For
            // example, 0x0F32 gives a low byte of 50, shown as "0.50", and a high byte of 15,
            // shown as "15".
            Int64 readDataTemp = (readData);
            Int64 wVarForRs485 = (readDataTemp & 0xFF);
            double sRegulationStepTemp = (Convert.ToDouble(wVarForRs485) / 100);
            TbTempStep.Text = String.Format("{0:F2}", sRegulationStepTemp);
            Int64 readTime = (readDataTemp);
            double sRegulationStepTime = (Convert.ToDouble((readTime & 0xFF00) >> 8));
            TbTimeSchedStep.Text = String.Format("{0:F0}", sRegulationStepTime);
            readData = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.LatestValue, out attr, ValueTransformation.ScaleOnly);
            // All three boxes are cleared first, so only the bits set in index 4 end up checked.
            // Bit 1 maps to temperature, bit 2 to outside temperature and bit 4 to time.
            ChbSmTemp.Checked = false;
            ChbSmOutTemp.Checked = false;
            ChbSmTime.Checked = false;
            if ((readData & 1) > 0)
            {
                ChbSmTemp.Checked = true;
            }
            if ((readData & 2) > 0)
            {
                ChbSmOutTemp.Checked = true;
            }
            if ((readData & 4) > 0)
            {
                ChbSmTime.Checked = true;
            }
            // The low byte is the showing time in tenths, formatted with no decimals; the high
            // byte is the return time in whole units. For example, 0x0A1E gives a low byte of 30,
            // which is 3.0 and shows as "3", and a high byte of 10, which shows as "10".
            readData = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.LatestValue, out attr, ValueTransformation.ScaleOnly);
            readDataTemp = (readData);
            wVarForRs485 = (readDataTemp & 0xFF);
            double sShowingTimeTemp = (Convert.ToDouble(wVarForRs485) / 10);
            TbShowTime.Text = String.Format("{0:F0}", sShowingTimeTemp);
            readTime = (readDataTemp);
            double sReturTime = (Convert.ToDouble((readTime & 0xFF00) >> 8));
            TbEditReturnTime.Text = String.Format("{0:F0}", sReturTime);
            readData = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.LatestValue, out attr, ValueTransformation.ScaleOnly);
            // A low byte of 0 or 1 sets "None" or "Presence". Any other low byte leaves the
            // current text of CbQuickEditMode unchanged.
            if ((readData & 0xFF) == 0)
            {
                CbQuickEditMode.Text = "None";
            }
            if ((readData & 0xFF) == 1)
            {
                CbQuickEditMode.Text = "Presence";
            }
            // The high byte of the same word is the changeover period, shown as a whole number.
            // For example, 0x0501 gives "Presence" and a period of 5.
            Int64 readChOverPeriod = (readData);
            double sChangeOverPeriod = (Convert.ToDouble(((readChOverPeriod & 0xFF00) >> 8)));
            TbChangeOverPeriod.Text = String.Format("{0:F0}", sChangeOverPeriod);
            // Both push times are bytes in tenths, shown with one decimal. For example, 0x1E0F
            // gives a long push time of 1.5 from the low byte and a super long push time of 3.0
            // from the high byte.
            readData = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.LatestValue, out attr, ValueTransformation.ScaleOnly);
            readDataTemp = (readData);
            wVarForRs485 = (readDataTemp & 0xFF);
            double sLongPushTime = (Convert.ToDouble(wVarForRs485) / 10);
            TbLongPushTime.Text = String.Format("{0:F1}", sLongPushTime);
            readDataTemp = (readData);
            double sSuperLongPushTime = (Convert.ToDouble((readDataTemp & 0xFF00) >> 8) / 10);
            TbSuperLongPushTime.Text = String.Format("{0:F1}", sSuperLongPushTime);
        }
        /// <summary>
        /// Runs the loader for the page selected in tabControl1. Index 0 loads presence and allowed
        /// modes, 1 allowed operation modes, 2 the regulator, 3 temperature, 4 inputs, 5 outputs, 6
        /// the serial port and 7 blind settings. The indices are distinct, so each change runs at
        /// most one branch.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (tabControl1.SelectedIndex == 3)
            {
                temperature();
            }
            if (tabControl1.SelectedIndex == 5)
            {
                outputsplay = 0;
                outputs();
                outputsplay = 1;
            }
            if (tabControl1.SelectedIndex == 0)
            {
                // playpresencemode stays 0 while presencemode and allowedmodes fill the page. The
                // CheckedChanged handlers below write only when it is 1, so setting Checked from
                // device data does not send the same bits back.
                playpresencemode = 0;
                presencemode();
                allowedmodes();
                playpresencemode = 1;
            }
            if (tabControl1.SelectedIndex == 2)
            {
                playregulatorset = 0;
                regulatorsett();
                playregulatorset = 1;
            }
            if (tabControl1.SelectedIndex == 6)
            {
                playserialportset = 0;
                serialport();
                playserialportset = 1;
            }
            if (tabControl1.SelectedIndex == 4)
            {
                playinputs = 0;
                inputss();
                playinputs = 1;
            }
            if (tabControl1.SelectedIndex == 1)
            {
                playallowedopmodes = 0;
                allowedoperationsmodes();
                playallowedopmodes = 1;
            }
            if (tabControl1.SelectedIndex == 7)
            {
                playblindsettings = 0;
                blindsettings();
                playblindsettings = 1;
            }
        }
        /// <summary>
        /// Loads blind settings from three variables registered for 0x1C, each split into a low and
        /// a high byte. The first holds the rotation time and start action, the second the whole
        /// moving time and switch short time, and the third the moving short time and waiting time.
        /// </summary>
        private void blindsettings()
        {
            CreateAndRegisterVariables100(0x1C, 3);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 readData = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.LatestValue, out attr, ValueTransformation.ScaleOnly);
            // The first word is shifted left one bit before both fields are taken from it. For
            // example, a raw 0x0A04 becomes 0x1408. Its high byte 0x14 is 20, giving a rotation
            // time of "2.0". Its low nibble 0x8 shifted right by 2 is 2, giving "Down".
            readData = readData << 1;
            Int64 readDataTemp = (readData);
            double tempRotutationTime = (Convert.ToDouble((readDataTemp & 0xFF00) >> 8) / 10);
            Int64 readConfigValue = (readData);
            // Field values 0, 1 and 2 select None, Up and Down; a value of 3 leaves the combo text
            // unchanged.
            long wVarForConfigValue = (readConfigValue & 0xF) >> 2;
            if (wVarForConfigValue == 0)
            {
                CbBlindStartAction.Text = "None";
            }
            if (wVarForConfigValue == 1)
            {
                CbBlindStartAction.Text = "Up";
            }
            if (wVarForConfigValue == 2)
            {
                CbBlindStartAction.Text = "Down";
            }
            TbBlindRotationTime.Text = String.Format("{0:F1}", tempRotutationTime);
            // The low byte of the second word is the whole moving time in whole units, written
            // with Convert.ToString instead of a fixed format. The high byte of the same word is
            // the switch short time in tenths.
            readData = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.LatestValue, out attr, ValueTransformation.ScaleOnly);
            double wholeMovingTime = Convert.ToDouble(readData & 0xFF);
            TbWholePositionTime.Text = Convert.ToString(wholeMovingTime);
            readData = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.LatestValue, out attr, ValueTransformation.ScaleOnly);
            double switchShortTime = Convert.ToDouble((readData & 0xFF00) >> 8) / 10;
            TbBlindSwitchShortTime.Text = String.Format("{0:F1}", switchShortTime);
            readData = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.LatestValue, out attr, ValueTransformation.ScaleOnly);
            // In the third word, the low byte is the moving short time and the high byte is the
            // waiting time, both in tenths. For example, 0x0514 gives a moving short time of 2.0
            // and a waiting time of 0.5.
            double movingShortTime = Convert.ToDouble(readData & 0xFF) / 10;
            TbBlindMoveShortTime.Text = String.Format("{0:F1}", movingShortTime);
            readData = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.LatestValue, out attr, ValueTransformation.ScaleOnly);
            double waitingTime = Convert.ToDouble((readData & 0xFF00) >> 8) / 10;
            TbBlindWaitingTime.Text = String.Format("{0:F1}", waitingTime);
        }

        /// <summary>
        /// Each of the five output buttons passes its own single bit to SetRelayValue: 1 for heat,
        /// 2 for cool, and 4, 8 and 16 for the three fan stages.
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
        /// On the inner tab control, page 0 reloads only allowedmodes, with playpresencemode
        /// cleared. Page 1 reloads setmodes, with playsetmodes cleared.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 0)
            {
                playpresencemode = 0;
                allowedmodes();
                playpresencemode = 1;
            }

            if (tabControl2.SelectedIndex == 1)
            {
                playsetmodes = 0;
                setmodes();
                playsetmodes = 1;
            }
        }

        /// <summary>
        /// Acts only while playpresencemode is 1, so loading the page does not trigger a write. It
        /// passes bit 0x01 as the first argument of SetMaskValue, 0x01 or 0x00 as the second
        /// according to the box, and 45 as the third. checkBox22, checkBox24, checkBox26 and
        /// checkBox27 do the same for bits 0x02, 0x04, 0x08 and 0x10.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox4.Checked)
                {
                    SetMaskValue(0x01, 0x01, 45);
                }
                else
                {
                    SetMaskValue(0x01, 0x00, 45);
                }
            }
        }

        private void checkBox22_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox22.Checked)
                {
                    SetMaskValue(0x02, 0x02, 45);
                }
                else
                {
                    SetMaskValue(0x02, 0x00, 45);
                }
            }
        }

        private void checkBox24_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox24.Checked)
                {
                    SetMaskValue(0x04, 0x04, 45);
                }
                else
                {
                    SetMaskValue(0x04, 0x00, 45);
                }
            }
        }

        private void checkBox26_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox26.Checked)
                {
                    SetMaskValue(0x08, 0x08, 45);
                }
                else
                {
                    SetMaskValue(0x08, 0x00, 45);
                }
            }
        }

        private void checkBox27_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox27.Checked)
                {
                    SetMaskValue(0x10, 0x10, 45);
                }
                else
                {
                    SetMaskValue(0x10, 0x00, 45);
                }
            }
        }

        /// <summary>
        /// checkBox3, checkBox23 and checkBox25 pass the same bits 0x01, 0x02 and 0x04, with the
        /// same 45, as checkBox4, checkBox22 and checkBox24. Either box of a pair therefore changes
        /// the same bit.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox3.Checked)
                {
                    SetMaskValue(0x01, 0x01, 45);
                }
                else
                {
                    SetMaskValue(0x01, 0x00, 45);
                }
            }
        }

        private void checkBox23_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox23.Checked)
                {
                    SetMaskValue(0x02, 0x02, 45);
                }
                else
                {
                    SetMaskValue(0x02, 0x00, 45);
                }
            }
        }

        private void checkBox25_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox25.Checked)
                {
                    SetMaskValue(0x04, 0x04, 45);
                }
                else
                {
                    SetMaskValue(0x04, 0x00, 45);
                }
            }
        }

        /// <summary>
        /// Commits the temperature correction when Return is pressed; other keys do nothing here.
        /// The limits come from the strings valueminreltempcorr and valuemaxreltempcorr, which are
        /// converted to numbers on every check.
        /// </summary>
        private void textBox26_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values from the minimum to the maximum, both included. With
                    // a minimum of -5 and a maximum of 5, the value 3 gives true ^ false and is
                    // accepted. The value 6 gives false ^ false and -6 gives true ^ true, so both
                    // are rejected.
                    if ((Convert.ToDouble(TbSetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ (Convert.ToDouble(TbSetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The value is sent in hundredths: "1.25" becomes 125 and is written with
                        // SetValue to 11. The text is then stored as the last accepted value,
                        // which later rejections restore.
                        Int64 readData = Convert.ToInt64(Convert.ToDouble(TbSetTempCorrection.Text) * 100);
                        SetValue(readData, 11);
                        valuesettempcorr = TbSetTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The message is built from the two limit strings as they stand. The box
                        // is then reset to the text saved on entry or at the last accepted commit.
                        string TempStrMessage = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string TempStrInf = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                        TbSetTempCorrection.Text = valuesettempcorr;
                    }
                }
            }
            catch (Exception exp)
            {
                string TempStrMessage = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string TempStrInf = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                TbSetTempCorrection.Text = valuesettempcorr;
            }
        }

        /// <summary>
        /// Performs the same check, scaling and write to 11 when focus leaves the box, so a value
        /// is sent even without pressing Return. After a Return commit, leaving the box sends the
        /// value again.
        /// </summary>
        private void textBox26_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbSetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ (Convert.ToDouble(TbSetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 readData = Convert.ToInt64(Convert.ToDouble(TbSetTempCorrection.Text) * 100);
                    SetValue(readData, 11);
                    valuesettempcorr = TbSetTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string TempStrMessage = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string TempStrInf = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                    TbSetTempCorrection.Text = valuesettempcorr;
                }
            }
            catch (Exception exp)
            {
                string TempStrMessage = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string TempStrInf = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                TbSetTempCorrection.Text = valuesettempcorr;
            }
        }

        /// <summary>
        /// Saves the text on entry, to be restored if the edit is rejected or cannot be parsed.
        /// </summary>
        private void textBox26_Enter(object sender, EventArgs e)
        {
            valuesettempcorr = TbSetTempCorrection.Text;
        }

        /// <summary>
        /// Commits the day heating setpoint on Return. A value is accepted when it is greater than
        /// -200 and at most 199.99, because the XOR is true only when the first test holds and the
        /// second fails. For example, 21.5 is sent as 2150 to 14, while -200 and 200 are both
        /// rejected.
        /// </summary>
        private void textBox25_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbSetDayHeatingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 readData = Convert.ToInt64(Convert.ToDouble(TbSetDayHeatingTemp.Text) * 100);
                        SetValue(readData, 14);
                        valuesetdayheating = TbSetDayHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The caption and the text of this message are the same fixed string; the
                        // box then goes back to valuesetdayheating.
                        string TempStrMessage = "Only number (-199,99 -> +199,99)";
                        string TempStrInf = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                        TbSetDayHeatingTemp.Text = valuesetdayheating;
                    }
                }
            }
            catch (Exception exp)
            {
                string TempStrMessage = "Only number (-199,99 -> +199,99)";
                string TempStrInf = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                TbSetDayHeatingTemp.Text = valuesetdayheating;
            }
        }

        /// <summary>
        /// Runs the same range check and sends the value to 14 when focus leaves the box.
        /// </summary>
        private void textBox25_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbSetDayHeatingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 readData = Convert.ToInt64(Convert.ToDouble(TbSetDayHeatingTemp.Text) * 100);
                    SetValue(readData, 14);
                    valuesetdayheating = TbSetDayHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string TempStrMessage = "Only number (-199,99 -> +199,99)";
                    string TempStrInf = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                    TbSetDayHeatingTemp.Text = valuesetdayheating;
                }
            }
            catch (Exception exp)
            {
                string TempStrMessage = "Only number (-199,99 -> +199,99)";
                string TempStrInf = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                TbSetDayHeatingTemp.Text = valuesetdayheating;
            }
        }

        /// <summary>
        /// Saves the day heating text on entry, so a rejected edit can be undone.
        /// </summary>
        private void textBox25_Enter(object sender, EventArgs e)
        {
            valuesetdayheating = TbSetDayHeatingTemp.Text;
        }

        /// <summary>
        /// The night heating setpoint follows the day heating pattern: values greater than -200 and
        /// at most 199.99 are sent times 100 to 15, with valuesetnightheating as the text to
        /// restore.
        /// </summary>
        private void textBox29_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(TbSetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbSetNightHeatingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 readData = Convert.ToInt64(Convert.ToDouble(TbSetNightHeatingTemp.Text) * 100);
                        SetValue(readData, 15);
                        valuesetnightheating = TbSetNightHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string TempStrMessage = "Only number (-199,99 -> +199,99)";
                        string TempStrInf = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                        TbSetNightHeatingTemp.Text = valuesetnightheating;
                    }
                }
            }
            catch (Exception exp)
            {
                string TempStrMessage = "Only number (-199,99 -> +199,99)";
                string TempStrInf = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                TbSetNightHeatingTemp.Text = valuesetnightheating;
            }
        }

        /// <summary>
        /// Runs the night heating check and the write to 15 on Leave, restoring
        /// valuesetnightheating on rejection or parse failure.
        /// </summary>
        private void textBox29_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbSetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbSetNightHeatingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 readData = Convert.ToInt64(Convert.ToDouble(TbSetNightHeatingTemp.Text) * 100);
                    SetValue(readData, 15);
                    valuesetnightheating = TbSetNightHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string TempStrMessage = "Only number (-199,99 -> +199,99)";
                    string TempStrInf = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                    TbSetNightHeatingTemp.Text = valuesetnightheating;
                }
            }
            catch (Exception exp)
            {
                string TempStrMessage = "Only number (-199,99 -> +199,99)";
                string TempStrInf = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                TbSetNightHeatingTemp.Text = valuesetnightheating;
            }
        }

        /// <summary>
        /// Saves the night heating text on entry, to be restored if the edit is rejected.
        /// </summary>
        private void textBox29_Enter(object sender, EventArgs e)
        {
            valuesetnightheating = TbSetNightHeatingTemp.Text;
        }

        /// <summary>
        /// The depression heating setpoint uses the same range and scaling: -5 is sent as -500 to
        /// 16, and valuesetdepressheating is the text to restore.
        /// </summary>
        private void textBox27_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 readData = Convert.ToInt64(Convert.ToDouble(TbSetDepressionHeatingTemp.Text) * 100);
                        SetValue(readData, 16);
                        valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string TempStrMessage = "Only number (-199,99 -> +199,99)";
                        string TempStrInf = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                        TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
                    }
                }
            }
            catch (Exception exp)
            {
                string TempStrMessage = "Only number (-199,99 -> +199,99)";
                string TempStrInf = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
            }
        }

        /// <summary>
        /// Runs the depression heating check and the write to 16 when focus leaves the box.
        /// </summary>
        private void textBox27_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 readData = Convert.ToInt64(Convert.ToDouble(TbSetDepressionHeatingTemp.Text) * 100);
                    SetValue(readData, 16);
                    valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string TempStrMessage = "Only number (-199,99 -> +199,99)";
                    string TempStrInf = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                    TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
                }
            }
            catch (Exception exp)
            {
                string TempStrMessage = "Only number (-199,99 -> +199,99)";
                string TempStrInf = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
            }
        }

        /// <summary>
        /// Saves the depression heating text on entry, to be restored if the edit is rejected.
        /// </summary>
        private void textBox27_Enter(object sender, EventArgs e)
        {
            valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// The day cooling setpoint in SetDayCoolingTemp uses the same range and scaling: 24 is
        /// sent as 2400 to 17, and valuesetdaycooling is the text to restore.
        /// </summary>
        private void textBox68_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(SetDayCoolingTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 readData = Convert.ToInt64(Convert.ToDouble(SetDayCoolingTemp.Text) * 100);
                        SetValue(readData, 17);
                        valuesetdaycooling = SetDayCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string TempStrMessage = "Only number (-199,99 -> +199,99)";
                        string TempStrInf = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                        SetDayCoolingTemp.Text = valuesetdaycooling;
                    }
                }
            }
            catch (Exception exp)
            {
                string TempStrMessage = "Only number (-199,99 -> +199,99)";
                string TempStrInf = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                SetDayCoolingTemp.Text = valuesetdaycooling;
            }
        }

        /// <summary>
        /// Runs the day cooling check and the write to 17 on Leave, restoring valuesetdaycooling
        /// when the value is out of range or not a number.
        /// </summary>
        private void textBox68_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(SetDayCoolingTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 readData = Convert.ToInt64(Convert.ToDouble(SetDayCoolingTemp.Text) * 100);
                    SetValue(readData, 17);
                    valuesetdaycooling = SetDayCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string TempStrMessage = "Only number (-199,99 -> +199,99)";
                    string TempStrInf = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                    SetDayCoolingTemp.Text = valuesetdaycooling;
                }
            }
            catch (Exception exp)
            {
                string TempStrMessage = "Only number (-199,99 -> +199,99)";
                string TempStrInf = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultnew = MessageBox.Show(TempStrMessage, TempStrInf, buttons);
                SetDayCoolingTemp.Text = valuesetdaycooling;
            }
        }

        /// <summary>
        /// Saves the day cooling text on entry, to be restored if the edit is rejected.
        /// </summary>
        private void textBox68_Enter(object sender, EventArgs e)
        {
            valuesetdaycooling = SetDayCoolingTemp.Text;
        }
    }
}
