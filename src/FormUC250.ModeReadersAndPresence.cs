/*
 * Loads UC250 device variables into this form's controls and writes user edits back to the device.
 * Each reader method passes a start number and a count to CreateAndRegisterVariables100, refreshes
 * the driver with UpdateItem(mStatusItem), and then reads m100Variables by index. It decodes
 * single bits or byte halves into check boxes, radio buttons, group boxes and text boxes. The
 * tab-change handlers choose which reader runs and hold the play* flags at 0 while it runs, so
 * CheckedChanged handlers that write only when playpresencemode is 1 do not send loaded values
 * back. The check box handlers write single bits of variable 45 through SetMaskValue. The text box
 * handlers check a typed temperature, scale it by 100 and send it with SetValue, and restore the
 * text cached on Enter when the input is rejected.
 */
namespace Caldelio
	{
		#region
		using System;
		using System.Data;
		using System.Windows.Forms;

		using ESG.RcWare.SCADA.Runtime.Shared;
		using ESG.RcWare.SCADA.Runtime.Shared.Data;

		using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
		using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
		#endregion

		public partial class FormUC250 : Form
		{
		    #region
		    //											Outputs
		    private void outputs()
		        {
		            // Two values are requested starting at 9, and then the driver item is
		            // refreshed. Every reader in this file keeps this order of create, UpdateItem
		            // and read, and the reads index m100Variables from 0 up to count minus one.
		            CreateAndRegisterVariables100(9, 2);
		            mDriver.UpdateItem(mStatusItem);
		            RuntimeValueAttributes buffattr;
		            // Bit 0x0002 of the first value drives the manual heat override box and bit
		            // 0x0004 drives the cool one; bit 0x0001 is not read here. For example, 6
		            // checks both boxes and 2 checks only heat.
		            long locvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
		            // Manual overrides
		            if ((locvalue & 0x0002) > 0)
		            {
		                ChbManualoverheat.Checked = true;
		            }
		            else
		            {
		                ChbManualoverheat.Checked = false;
		            }
		            if ((locvalue & 0x0004) > 0)
		            {
		                ChbManualovercool.Checked = true;
		            }
		            else
		            {
		                ChbManualovercool.Checked = false;
		            }
		            // Manual override values
		            locvalue = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
		            // The low byte goes to the heat box and the high byte, shifted down by 8, to
		            // the cool box. For 5130 (0x140A) this gives 10 and 20.
		            TbManualoverHeat.Text = Convert.ToString((locvalue & 0x00FF));
		            TbManualoverCool.Text = Convert.ToString((locvalue & 0xFF00) >> 8);
		        }
		    //											Modes display
		    private void setmodes()
		        {
		            // Permitted
		            CreateAndRegisterVariables100(45, 1);
		            // Variable 45 holds one permission bit per mode, 0x0001 through 0x0010, and
		            // each bit enables or disables that mode's radio buttons and pictures as a
		            // group. Variable 22, read further down, uses the same bit for the same mode
		            // to mark it as current.
		            mDriver.UpdateItem(mStatusItem);
		            RuntimeValueAttributes buffattr;
		            long locvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
		            // Each bit switches its whole group at once. For example, 0x0005 enables the
		            // groups for bits 0x0001 and 0x0004 and disables the other three.
		            if ((locvalue & 0x0001) > 0)
		            {
		                radioButton17.Enabled = true;			// Permissions
		                pictureBox29.Enabled = true;
		                pictureBox28.Enabled = true;
		                pictureBox30.Enabled = true;
		                radioButton14.Enabled = true;
		                pictureBox4.Enabled = true;
		                pictureBox1.Enabled = true;
		            }
		            else
		            {
		                radioButton17.Enabled = false;			// Prohibitions
		                pictureBox29.Enabled = false;
		                pictureBox28.Enabled = false;
		                pictureBox30.Enabled = false;
		                radioButton14.Enabled = false;
		                pictureBox4.Enabled = false;				// Prohibitions - Presence
		                pictureBox1.Enabled = false;				// Prohibitions - Presence
		            }
		            if ((locvalue & 0x0002) > 0)
		            {
		                radioButton18.Enabled = true;			// Permissions
		                pictureBox27.Enabled = true;
		                pictureBox26.Enabled = true;
		                pictureBox20.Enabled = true;
		                radioButton15.Enabled = true;
		                pictureBox3.Enabled = true;
		            }
		            else
		            {
		                radioButton18.Enabled = false;			// Prohibitions
		                pictureBox27.Enabled = false;
		                pictureBox26.Enabled = false;
		                pictureBox20.Enabled = false;
		                radioButton15.Enabled = false;
		                pictureBox3.Enabled = false;				// Prohibitions - Presence
		            }
		            if ((locvalue & 0x0004) > 0)
		            {
		                radioButton19.Enabled = true;			// Permissions
		                pictureBox9.Enabled = true;
		                radioButton16.Enabled = true;
		                pictureBox2.Enabled = true;
		            }
		            else
		            {
		                radioButton19.Enabled = false;			// Prohibitions
		                pictureBox9.Enabled = false;
		                radioButton16.Enabled = false;			// Prohibitions - Presence
		                pictureBox2.Enabled = false;				// Prohibitions - Presence
		            }
		            if ((locvalue & 0x0008) > 0)
		            {
		                radioButton20.Enabled = true;			// Permissions
		                pictureBox8.Enabled = true;
		            }
		            else
		            {
		                radioButton20.Enabled = false;			// Prohibitions
		                pictureBox8.Enabled = false;
		            }
		            if ((locvalue & 0x0010) > 0)
		            {
		                radioButton21.Enabled = true;		// Permissions
		                pictureBox7.Enabled = true;
		                pictureBox6.Enabled = true;
		                pictureBox5.Enabled = true;
		            }
		            else
		            {
		                radioButton21.Enabled = false;		// Prohibitions
		                pictureBox7.Enabled = false;
		                pictureBox6.Enabled = false;
		                pictureBox5.Enabled = false;
		            }
		            // Current mode
		            CreateAndRegisterVariables100(22, 1);
		            // The variables are requested again for the single value at 22, so from here
		            // on m100Variables[0] holds the current-mode value, not the permission value.
		            mDriver.UpdateItem(mStatusItem);
		            locvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
		            // Radio buttons 14 and 17 are set together, as are 15 with 18 and 16 with 19,
		            // so the two copies of a mode match when this method ends. Modes 0x0008 and
		            // 0x0010 have one button each. Callers hold playsetmodes at 0 while these
		            // Checked changes happen.
		            if ((locvalue & 0x0001) > 0)
		            {
		                radioButton14.Checked = true;
		                radioButton17.Checked = true;
		            }
		            else
		            {
		                radioButton14.Checked = false;
		                radioButton17.Checked = false;
		            }
		            if ((locvalue & 0x0002) > 0)
		            {
		                radioButton15.Checked = true;
		                radioButton18.Checked = true;
		            }
		            else
		            {
		                radioButton15.Checked = false;
		                radioButton18.Checked = false;
		            }
		            if ((locvalue & 0x0004) > 0)
		            {
		                radioButton16.Checked = true;
		                radioButton19.Checked = true;
		            }
		            else
		            {
		                radioButton16.Checked = false;
		                radioButton19.Checked = false;
		            }
		            if ((locvalue & 0x0008) > 0)
		            {
		                radioButton20.Checked = true;
		            }
		            else
		            {
		                radioButton20.Checked = false;
		            }
		            if ((locvalue & 0x0010) > 0)
		            {
		                radioButton21.Checked = true;
		            }
		            else
		            {
		                radioButton21.Checked = false;
		            }
		                
		        }

		    //											Permitted modes
		    private void allowedmodes()
		        {
		            // Permitted day
		            CreateAndRegisterVariables100(45, 1);
		            // Reads the same permission value 45 as setmodes but shows it as check boxes.
		            // The CheckedChanged handlers below write these boxes back to 45, which is why
		            // every caller clears playpresencemode before calling this method.
		            mDriver.UpdateItem(mStatusItem);
		            RuntimeValueAttributes buffattr;
		            long locvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
		            // For the first three bits, two boxes are set to the same state. Both boxes of
		            // a pair write the same bit, so this keeps the pair in step with the device
		            // value.
		            if ((locvalue & 0x0001) > 0)
		            {
		                checkBox3.Checked = true;
		                checkBox4.Checked = true;
		            }
		            else
		            {
		                checkBox3.Checked = false;
		                checkBox4.Checked = false;
		            }
		            if ((locvalue & 0x0002) > 0)
		            {
		                checkBox22.Checked = true;
		                checkBox23.Checked = true;
		            }
		            else
		            {
		                checkBox22.Checked = false;
		                checkBox23.Checked = false;
		            }
		            if ((locvalue & 0x0004) > 0)
		            {
		                checkBox24.Checked = true;
		                checkBox25.Checked = true;
		            }
		            else
		            {
		                checkBox24.Checked = false;
		                checkBox25.Checked = false;
		            }
		            if ((locvalue & 0x0008) > 0)
		            {
		                checkBox26.Checked = true;
		            }
		            else
		            {
		                checkBox26.Checked = false;
		            }
		            if ((locvalue & 0x0010) > 0)
		            {
		                checkBox27.Checked = true;
		            }
		            else
		            {
		                checkBox27.Checked = false;
		            }
		        }
		//											Permitted operations and modes
		    void allowedoperationsmodes()
		        {

		            CreateAndRegisterVariables100(44, 1);
		            mDriver.UpdateItem(mStatusItem);
		            RuntimeValueAttributes buffattr;
		            // Variable 44 maps bits 0x0001 through 0x0100 in order onto checkBox5 to
		            // checkBox13, and bit 0x0400 onto checkBox2. For example, 0x0403 checks
		            // checkBox5, checkBox6 and checkBox2.
		            long locvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
		            // Day mode
		            if ((locvalue & 0x0001) > 0)
		            {
		                checkBox5.Checked = true;
		            }
		            else
		            {
		                checkBox5.Checked = false;
		            }
		            if ((locvalue & 0x0002) > 0)
		            {
		                checkBox6.Checked = true;
		            }
		            else
		            {
		                checkBox6.Checked = false;
		            }
		            if ((locvalue & 0x0004) > 0)
		            {
		                checkBox7.Checked = true;
		            }
		            else
		            {
		                checkBox7.Checked = false;
		            }
		            if ((locvalue & 0x0008) > 0)
		            {
		                checkBox8.Checked = true;
		            }
		            else
		            {
		                checkBox8.Checked = false;
		            }
		            if ((locvalue & 0x0010) > 0)
		            {
		                checkBox9.Checked = true;
		            }
		            else
		            {
		                checkBox9.Checked = false;
		            }
		            if ((locvalue & 0x0020) > 0)
		            {
		                checkBox10.Checked = true;
		            }
		            else
		            {
		                checkBox10.Checked = false;
		            }
		            if ((locvalue & 0x0040) > 0)
		            {
		                checkBox11.Checked = true;
		            }
		            else
		            {
		                checkBox11.Checked = false;
		            }
		            if ((locvalue & 0x0080) > 0)
		            {
		                checkBox12.Checked = true;
		            }
		            else
		            {
		                checkBox12.Checked = false;
		            }
		            if ((locvalue & 0x0100) > 0)
		            {
		                checkBox13.Checked = true;
		            }
		            else
		            {
		                checkBox13.Checked = false;
		            }
		            // OPeration mode fan speed
		            if ((locvalue & 0x0400) > 0)
		            {
		                checkBox2.Checked = true;
		            }
		            else
		            {
		                checkBox2.Checked = false;
		            }
		        }

		    //											Presence mode settings
		    void presencemode()
		        {
		            // The flag is 0 while the group boxes change and is set to 1 on exit. A caller
		            // that runs another guarded reader right after this method must clear the flag
		            // again, as tabControl1_SelectedIndexChanged does.
		            playpresencemode = 0;
		            CreateAndRegisterVariables100(25, 1);
		            mDriver.UpdateItem(mStatusItem);
		            RuntimeValueAttributes buffattr;
		            long locvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
		            // Bit 0x0001 of variable 25 chooses one box of each pair: when it is set, 10
		            // and 13 are enabled and 9 and 12 are disabled, and when it is clear the
		            // reverse happens. Exactly one box of each pair ends up enabled.
		            if ((locvalue & 0x0001) > 0)
		            {
		                groupBox10.Enabled = true;
		                groupBox9.Enabled = false;
		                groupBox13.Enabled = true;
		                groupBox12.Enabled = false;

		            }
		            else
		            {
		                groupBox9.Enabled = true;
		                groupBox10.Enabled = false;
		                groupBox12.Enabled = true;
		                groupBox13.Enabled = false;
		            }
		            playpresencemode = 1;
		        }

		// Input Settings
		    void inputss()
		        {
		            // presencemode and regulatorsett also read variable 25; this method looks only
		            // at bits 0x0100 to 0x0800.
		            CreateAndRegisterVariables100(25, 1);
		            mDriver.UpdateItem(mStatusItem);
		            RuntimeValueAttributes buffattr;
		            long locvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
		            // Bits 0x0100 and 0x0200 choose the enable or disable text for two inputs, and
		            // bits 0x0400 and 0x0800 choose the normally open or normally close text. The
		            // combo boxes receive Text, not a selected index.
		            if ((locvalue & 0x0100) > 0)
		            {
		                comboBox6.Text = "Regulation enable";
		                
		            }
		            else
		            {
		                comboBox6.Text = "Regulation disable";
		            }
		            if ((locvalue & 0x0200) > 0)
		            {
		                comboBox7.Text = "Regulation enable" ;

		            }
		            else
		            {
		                comboBox7.Text = "Regulation disable";
		            }
		            if ((locvalue & 0x0400) > 0)
		            {
		                comboBox8.Text = "Normally open";
		            }
		            else
		            {
		                comboBox8.Text = "Normally close";
		            }
		            if ((locvalue & 0x0800) > 0)
		            {
		                comboBox9.Text = "Normally open";
		            }
		            else
		            {
		                comboBox9.Text = "Normally close";
		            }
		        }

		//											Regulation settings
		    void regulatorsett()
		        {
		            // Optimum start
		            CreateAndRegisterVariables100(25, 4);
		            // Four values are loaded from 25. [0] holds the flag bits, [1] holds the P
		            // band in tenths and [2] holds the integral constant.
		            mDriver.UpdateItem(mStatusItem);
		            RuntimeValueAttributes buffattr;
		            long locvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
		            // Each flag picks one radio button of its pair by setting that button's
		            // Checked to true; this code never sets the other button to false.
		            if ((locvalue & 0x0001) > 0)
		            {
		                RbPmResidential.Checked = true;
		            }
		            else
		            {
		                RbPmHotel.Checked = true;
		            }
		            // Temperature control
		            if ((locvalue & 0x0002) > 0)
		            {
		                RbTcAbsolute.Checked = true;
		            }
		            else
		            {
		                RbTcRelative.Checked = true;
		            }
		            // Regulation type
		            if ((locvalue & 0x0080) > 0)
		            {
		                RbRegTypeOnOff.Checked = true;
		            }
		            else
		            {
		                RbRegTypePI.Checked = true;
		            }
		            locvalue = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
		            // Dividing by 10 gives one decimal place, so 125 shows as 12.5.
		            double locresult = Convert.ToDouble(locvalue) / 10;
		            TbPband.Text = string.Format("{0:F1}", locresult);
		            locvalue = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
		            TbIconst.Text = string.Format("{0:F0}", locvalue);                
		            locvalue = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
                    

                    // SetBack/Schedin/Presence/Temperature sensor function

		            CreateAndRegisterVariables100(36, 8);
		            // A second block of eight values from 36 replaces the first, so the indexes
		            // below count from this block. Only [0], [2], [4], [5], [6] and [7] are read.
		            mDriver.UpdateItem(mStatusItem);

		            locvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
                    // The Int16 cast keeps the low 16 bits as a signed number, so a negative
                    // correction keeps its sign. For example, 65436 (0xFF9C) becomes -100 and
                    // shows as -1.00; without the cast it would show as 654.36.
                    Int16 locvalue_temp = (Int16)locvalue;

		            locresult = Convert.ToDouble(locvalue_temp) / 100;
                    TbTempSensCorr.Text = string.Format("{0:F2}", locresult);

		            locvalue = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
		            // The low byte gives the temperature step in hundredths and the high byte
		            // gives the schedule step as a whole number. For example, 0x0F32 gives 50,
		            // shown as 0.50, and 15.
		            locresult = Convert.ToDouble(locvalue & 0x00FF) / 100;
		            TbTempStep.Text = string.Format("{0:F2}", locresult);
		            locresult = Convert.ToDouble((locvalue & 0xFF00) >> 8);
		            TbTimeSchedStep.Text = string.Format("{0:F0}", locresult);

		            locvalue = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
		            // All three boxes are cleared first and then checked bit by bit, so a clear
		            // bit always leaves its box unchecked.
		            ChbSmTemp.Checked = false;
		            ChbSmOutTemp.Checked = false;
		            ChbSmTime.Checked = false;
		            if ((locvalue & 0x0001) > 0)
		            {
		                ChbSmTemp.Checked = true;
		            }
		            if ((locvalue & 0x0002) > 0)
		            {
		                ChbSmOutTemp.Checked = true;
		            }
		            if ((locvalue & 0x0004) > 0)
		            {
		                ChbSmTime.Checked = true;
		            }
		            locvalue = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
		            // The low byte is divided by 10 but shown with no decimals, so the tenths
		            // digit is rounded away. The high byte is shown as it is.
		            locresult = Convert.ToDouble(locvalue & 0x00FF) / 10;
		            TbShowTime.Text = string.Format("{0:F0}", locresult);
		            locresult = Convert.ToDouble((locvalue & 0xFF00) >> 8);
		            TbEditReturnTime.Text = string.Format("{0:F0}", locresult);

		            // Quick edit mode
		            locvalue = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
		            // Only the low byte is compared. 0, 1 and 2 map to None, Presence and Fan
		            // mode; any other value leaves the combo box text as it was.
		            if ((locvalue & 0x00FF) == 0)
		            {
		                CbQuickEditMode.Text = "None";
		            }
		            if ((locvalue & 0x00FF) == 1)
		            {
		                CbQuickEditMode.Text = "Presence";
		            }
		            if ((locvalue & 0x00FF) == 2)
		            {
		                CbQuickEditMode.Text = "Fan mode";
		            }
		            locvalue = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Current, out buffattr, ValueTransformation.None);
		            // Both bytes are in tenths. For example, 0x140F gives 15, shown as 1.5, and
		            // 20, shown as 2.0.
		            locresult = Convert.ToDouble(locvalue & 0x00FF) / 10;
		            TbLongPushTime.Text = string.Format("{0:F1}", locresult);
		            locresult = Convert.ToDouble((locvalue & 0xFF00) >> 8) / 10;
		            TbSuperLongPushTime.Text = string.Format("{0:F1}", locresult);
		        }
		//											 On tab change
		    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		        {
		            // Each tab index reloads its own controls from the device. The flag around
		            // each call is 0 during the reload and 1 afterwards.
		            if (tabControl1.SelectedIndex == 0)
		            {
		                playpresencemode = 0;
		                presencemode();
		                // presencemode ends by setting playpresencemode to 1, so the flag is
		                // cleared again here before allowedmodes changes the guarded check boxes.
		                // It is raised only after both readers have finished.
		                playpresencemode = 0;
		                allowedmodes();
		                playpresencemode = 1;
		            }
		            if (tabControl1.SelectedIndex == 1)
		            {
		                playallowedopmodes = 0;
		                allowedoperationsmodes();
		                playallowedopmodes = 1;
		            }
		            if (tabControl1.SelectedIndex == 2)
		            {
		                playregulatorset = 0;
		                regulatorsett();
		                playregulatorset = 1;
		            }
		            if (tabControl1.SelectedIndex == 3)
		            {
		                // No flag is changed around temperature.
		                temperature();
		            }
		            if (tabControl1.SelectedIndex == 4)
		            {
		                playinputs = 0;
		                inputss();
		                playinputs = 1;
		            }
		            if (tabControl1.SelectedIndex == 5)
		            {
		                outputsplay = 0;
		                outputs();		                
		                outputsplay = 1;
		            }
		        }

		    /// <summary>
		    /// Each output button passes its own single bit to SetRelayValue: 0x0001 for heat,
		    /// 0x0002 for cool, and 0x0004, 0x0008 and 0x0010 for the three fans.
		    /// </summary>
		    private void btoutheat_Click(object sender, EventArgs e)
		    {
		        SetRelayValue(0x0001);
		    }

		    private void btoutcool_Click(object sender, EventArgs e)
		    {
		        SetRelayValue(0x0002);
		    }

		    private void btoutfan1_Click(object sender, EventArgs e)
		    {
		        SetRelayValue(0x0004);
		    }

		    private void btoutfan2_Click(object sender, EventArgs e)
		    {
		        SetRelayValue(0x0008);
		    }

		    private void btoutfan3_Click(object sender, EventArgs e)
		    {
		        SetRelayValue(0x0010);
		    }

		    /// <summary>
		    /// Index 0 reloads the permitted-mode check boxes and index 1 reloads the mode radio
		    /// buttons. Each keeps its write-back flag at 0 while loading.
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
		    /// This handler runs on every change of checkBox4, including changes made by
		    /// allowedmodes, so the playpresencemode check is the only thing that stops a reload
		    /// from writing. A checked box passes the bit as both mask and value; a cleared box
		    /// passes value 0. Both cases target variable 45.
		    /// </summary>
		    private void checkBox4_CheckedChanged(object sender, EventArgs e)
		    {
		        if (playpresencemode == 1)
		        {
		            if (checkBox4.Checked)
		            {
                        SetMaskValue(0x0001, 1, 45);
		            }
		            else
		            {
                        SetMaskValue(0x0001, 0, 45);
		            }
		        }
		    }

		    /// <summary>
		    /// Same pattern for bit 0x0002: checking passes 2 and clearing passes 0. checkBox23
		    /// writes the same bit, so the two boxes control one setting.
		    /// </summary>
		    private void checkBox22_CheckedChanged(object sender, EventArgs e)
		    {
		        if (playpresencemode == 1)
		        {
		            if (checkBox22.Checked)
		            {
		                SetMaskValue(0x0002, 2, 45);
		            }
		            else
		            {
		                SetMaskValue(0x0002, 0, 45);
		            }
		        }
		    }

		    /// <summary>
		    /// Bit 0x0004, which checkBox25 also writes: checking passes 4.
		    /// </summary>
		    private void checkBox24_CheckedChanged(object sender, EventArgs e)
		    {
		        if (playpresencemode == 1)
		        {
		            if (checkBox24.Checked)
		            {
		                SetMaskValue(0x0004, 4, 45);
		            }
		            else
		            {
                        SetMaskValue(0x0004, 0, 45);
		            }
		        }
		    }

		    /// <summary>
		    /// Bit 0x0008 has only this box; checking passes 8.
		    /// </summary>
		    private void checkBox26_CheckedChanged(object sender, EventArgs e)
		    {
		        if (playpresencemode == 1)
		        {
		            if (checkBox26.Checked)
		            {
                        SetMaskValue(0x0008, 8, 45);
		            }
		            else
		            {
                        SetMaskValue(0x0008, 0, 45);
		            }
		        }
		    }

		    /// <summary>
		    /// Bit 0x0010 has only this box; checking passes 16.
		    /// </summary>
		    private void checkBox27_CheckedChanged(object sender, EventArgs e)
		    {
		        if (playpresencemode == 1)
		        {
		            if (checkBox27.Checked)
		            {
                        SetMaskValue(0x0010, 16, 45);
		            }
		            else
		            {
                        SetMaskValue(0x0010, 0, 45);
		            }
		        }
		    }

		    /// <summary>
		    /// Writes the same bit 0x0001 of 45 as checkBox4, so toggling either box changes the
		    /// one setting that both boxes show.
		    /// </summary>
		    private void checkBox3_CheckedChanged(object sender, EventArgs e)
		    {
		        if (playpresencemode == 1)
		        {
		            if (checkBox3.Checked)
		            {
                        SetMaskValue(0x0001, 1, 45);
		            }
		            else
		            {
                        SetMaskValue(0x0001, 0, 45);
		            }
		        }
		    }

		    /// <summary>
		    /// Bit 0x0002, the same bit that checkBox22 writes.
		    /// </summary>
		    private void checkBox23_CheckedChanged(object sender, EventArgs e)
		    {
		        if (playpresencemode == 1)
		        {
		            if (checkBox23.Checked)
		            {
		                SetMaskValue(0x0002, 2, 45);
		            }
		            else
		            {
		                SetMaskValue(0x0002, 0, 45);
		            }
		        }
		    }

		    /// <summary>
		    /// Bit 0x0004, the same bit that checkBox24 writes.
		    /// </summary>
		    private void checkBox25_CheckedChanged(object sender, EventArgs e)
		    {
		        if (playpresencemode == 1)
		        {
		            if (checkBox25.Checked)
		            {
		                SetMaskValue(0x0004, 4, 45);
		            }
		            else
		            {
		                SetMaskValue(0x0004, 0, 45);
		            }
		        }
		    }

		    /// <summary>
		    /// Only the Return key acts. The XOR test accepts min &lt;= x &lt;= max. For example,
		    /// with min -5 and max 5, 3 gives true XOR false and is written. 6 gives false XOR
		    /// false and -6 gives true XOR true, so both are rejected.
		    /// </summary>
		    private void textBox26_KeyDown(object sender, KeyEventArgs e)
		    {
		        try
		        {
		            if (e.KeyCode == Keys.Return)
		            {
		                if (Convert.ToDouble(TbSetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(TbSetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
		                {
		                    System.Threading.Monitor.Enter(this);
		                    try
		                    {
		                    // The value is sent in hundredths. Convert.ToInt64 rounds to the
		                    // nearest whole number instead of truncating, so 1.25 becomes 125. The
		                    // lock on this form is released in finally even if SetValue throws,
		                    // and that exception then reaches the outer catch.
		                    long hodnota = Convert.ToInt64((Convert.ToDouble(TbSetTempCorrection.Text))*100)	;
		                    SetValue(hodnota, 11); 
		                    // Caches the accepted text so that a later rejected entry can be
		                    // restored to it.
		                    valuesettempcorr = (TbSetTempCorrection.Text);
		                    }
		                    finally
		                    {
		                    System.Threading.Monitor.Exit(this);
		                    }
		                }
		                else
		                {
		                    string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
		                    string caption = "Value out of range";
		                    MessageBoxButtons buttons = MessageBoxButtons.OK;
		                    DialogResult result;
		                    result = MessageBox.Show(message, caption, buttons);
		                    // Restores the text cached on Enter or at the last accepted write.
		                    TbSetTempCorrection.Text = (valuesettempcorr);

		                }
		            }
		        }
		            catch (Exception)
		        {
		                    // This catch runs when the box text or either limit string cannot be
		                    // parsed, for example when the box is empty. It shows the same message
		                    // and restores the same cached text as the out-of-range branch.
		                    string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
		                    string caption = "Value out of range";
		                    MessageBoxButtons buttons = MessageBoxButtons.OK;
		                    DialogResult result;
		                    result = MessageBox.Show(message, caption, buttons);
		                    TbSetTempCorrection.Text = (valuesettempcorr);
		            
		        }
		    }

		    /// <summary>
		    /// Uses the same check and write as the Return path but runs when focus leaves the box.
		    /// Leaving after an accepted Return therefore sends the same value again.
		    /// </summary>
		    private void textBox26_Leave(object sender, EventArgs e)
		    {
		        try
		        {

		            if (Convert.ToDouble(TbSetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(TbSetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
		            {
		                System.Threading.Monitor.Enter(this);
		                try
		                {
		                long hodnota = Convert.ToInt64((Convert.ToDouble(TbSetTempCorrection.Text)) * 100);
		                SetValue(hodnota, 11); 
		                valuesettempcorr = (TbSetTempCorrection.Text);
		                }
		                finally
		                {
		                System.Threading.Monitor.Exit(this);
		                }
		            }
		            else
		            {
		                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
		                string caption = "Value out of range";
		                MessageBoxButtons buttons = MessageBoxButtons.OK;
		                DialogResult result;
		                result = MessageBox.Show(message, caption, buttons);
		                TbSetTempCorrection.Text = (valuesettempcorr);

		            }
		        }
		        catch (Exception)
		        {
		            string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
		            string caption = "Value out of range";
		            MessageBoxButtons buttons = MessageBoxButtons.OK;
		            DialogResult result;
		            result = MessageBox.Show(message, caption, buttons);
		            TbSetTempCorrection.Text = (valuesettempcorr);

		        }
		    }

		    /// <summary>
		    /// Caches the text when focus enters the box, so a rejected edit can go back to it.
		    /// </summary>
		    private void textBox26_Enter(object sender, EventArgs e)
		    {
		        valuesettempcorr = (TbSetTempCorrection.Text);
		    }

		    /// <summary>
		    /// The XOR test accepts values above -200 up to 199.99. For example, 25 gives true XOR
		    /// false and is written to 14 as 2500. 250 gives false XOR false, and -250 or -200 give
		    /// true XOR true, so those are rejected.
		    /// </summary>
		    private void textBox25_KeyDown(object sender, KeyEventArgs e)
		    {
		        try
		        {
		            if (e.KeyCode == Keys.Return)
		            {
		                if (Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDayHeatingTemp.Text) <= -200)
		                {
		                    System.Threading.Monitor.Enter(this);
		                    try
		                    {
		                    long hodnota = Convert.ToInt64((Convert.ToDouble(TbSetDayHeatingTemp.Text)) * 100);
		                    SetValue(hodnota, 14);
		                    valuesetdayheating = (TbSetDayHeatingTemp.Text);
		                    }
		                    finally
		                    {
		                    System.Threading.Monitor.Exit(this);
		                    }
		                }
		                else
		                {
		                    string message = "Only number (-199,99 -> +199,99)";
		                    string caption = "Only number (-199,99 -> +199,99)";
		                    MessageBoxButtons buttons = MessageBoxButtons.OK;
		                    DialogResult result;
		                    result = MessageBox.Show(message, caption, buttons);
		                    TbSetDayHeatingTemp.Text = (valuesetdayheating);
		                }
		            }
		        }
		        catch (Exception)
		        {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbSetDayHeatingTemp.Text = (valuesetdayheating);
		        }

		    }

		    /// <summary>
		    /// Same check and write to 14, run when focus leaves the box.
		    /// </summary>
		    private void textBox25_Leave(object sender, EventArgs e)
		    {
		        try
		        {
		            if (Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDayHeatingTemp.Text) <= -200)
		            {
		                System.Threading.Monitor.Enter(this);
		                try
		                {
		                long hodnota = Convert.ToInt64((Convert.ToDouble(TbSetDayHeatingTemp.Text)) * 100);
		                SetValue(hodnota, 14);
		                valuesetdayheating = (TbSetDayHeatingTemp.Text);
		                }
		                finally
		                {
		                System.Threading.Monitor.Exit(this);
		                }
		            }
		            else
		            {
		                string message = "Only number (-199,99 -> +199,99)";
		                string caption = "Only number (-199,99 -> +199,99)";
		                MessageBoxButtons buttons = MessageBoxButtons.OK;
		                DialogResult result;
		                result = MessageBox.Show(message, caption, buttons);
		                TbSetDayHeatingTemp.Text = (valuesetdayheating);
		            }
		        }
		        catch (Exception)
		        {
		            string message = "Only number (-199,99 -> +199,99)";
		            string caption = "Only number (-199,99 -> +199,99)";
		            MessageBoxButtons buttons = MessageBoxButtons.OK;
		            DialogResult result;
		            result = MessageBox.Show(message, caption, buttons);
		            TbSetDayHeatingTemp.Text = (valuesetdayheating);
		        }

		    }

		    /// <summary>
		    /// Caches the day heating text when focus enters the box, for restoring after a
		    /// rejection.
		    /// </summary>
		    private void textBox25_Enter(object sender, EventArgs e)
		    {
		        valuesetdayheating = (TbSetDayHeatingTemp.Text);
		    }

		    /// <summary>
		    /// Same as the day heating Return handler, but it writes to 15 and caches the accepted
		    /// text in valuesetnightheating.
		    /// </summary>
		    private void textBox29_KeyDown(object sender, KeyEventArgs e)
		    {
		        try
		        {
		            if (e.KeyCode == Keys.Return)
		            {
		                if (Convert.ToDouble(TbSetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightHeatingTemp.Text) <= -200)
		                {
		                    System.Threading.Monitor.Enter(this);
		                    try
		                    {
		                    long hodnota = Convert.ToInt64((Convert.ToDouble(TbSetNightHeatingTemp.Text)) * 100);
		                    SetValue(hodnota, 15);
		                    valuesetnightheating = (TbSetNightHeatingTemp.Text);
		                    }
		                    finally
		                    {
		                    System.Threading.Monitor.Exit(this);
		                    }
		                }
		                else
		                {
		                    string message = "Only number (-199,99 -> +199,99)";
		                    string caption = "Only number (-199,99 -> +199,99)";
		                    MessageBoxButtons buttons = MessageBoxButtons.OK;
		                    DialogResult result;
		                    result = MessageBox.Show(message, caption, buttons);
		                    TbSetNightHeatingTemp.Text = (valuesetnightheating);
		                }
		            }
		        }
		        catch (Exception)
		        {
		            string message = "Only number (-199,99 -> +199,99)";
		            string caption = "Only number (-199,99 -> +199,99)";
		            MessageBoxButtons buttons = MessageBoxButtons.OK;
		            DialogResult result;
		            result = MessageBox.Show(message, caption, buttons);
		            TbSetNightHeatingTemp.Text = (valuesetnightheating);
		        }
		    }

		    /// <summary>
		    /// Same check and write to 15, run when focus leaves the box.
		    /// </summary>
		    private void textBox29_Leave(object sender, EventArgs e)
		    {
		        try
		        {
		            if (Convert.ToDouble(TbSetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightHeatingTemp.Text) <= -200)
		            {
		                System.Threading.Monitor.Enter(this);
		                try
		                {
		                long hodnota = Convert.ToInt64((Convert.ToDouble(TbSetNightHeatingTemp.Text)) * 100);
		                SetValue(hodnota, 15);
		                valuesetnightheating = (TbSetNightHeatingTemp.Text);
		                }
		                finally
		                {
		                System.Threading.Monitor.Exit(this);
		                }
		            }
		            else
		            {
		                string message = "Only number (-199,99 -> +199,99)";
		                string caption = "Only number (-199,99 -> +199,99)";
		                MessageBoxButtons buttons = MessageBoxButtons.OK;
		                DialogResult result;
		                result = MessageBox.Show(message, caption, buttons);
		                TbSetNightHeatingTemp.Text = (valuesetnightheating);
		            }
		        }
		        catch (Exception)
		        {
		            string message = "Only number (-199,99 -> +199,99)";
		            string caption = "Only number (-199,99 -> +199,99)";
		            MessageBoxButtons buttons = MessageBoxButtons.OK;
		            DialogResult result;
		            result = MessageBox.Show(message, caption, buttons);
		            TbSetNightHeatingTemp.Text = (valuesetnightheating);
		        }
		    }

		    /// <summary>
		    /// Caches the night heating text when focus enters the box, for restoring after a
		    /// rejection.
		    /// </summary>
		    private void textBox29_Enter(object sender, EventArgs e)
		    {
		        valuesetnightheating = (TbSetNightHeatingTemp.Text);
		    }
    		#endregion
		}
	}
