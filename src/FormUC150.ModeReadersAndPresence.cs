/*
 * Reads packed bit fields and byte-packed numbers from the controller through the driver, shows
 * them on the form's checkboxes, radio buttons, group boxes and text boxes, and writes user edits
 * back. Each reader follows the same order: CreateAndRegisterVariables100 with a first argument
 * and a count, then mDriver.UpdateItem on mStatusItem, then GetInt64 on m100Variables starting at
 * index 0. The tab-change handlers pick which reader runs and set a play flag to 0 around it. The
 * Allow checkbox handlers test that flag, so Checked changes made by code are not passed on to
 * SetMaskValue. The text-box handlers parse the typed value, range-check it, scale it by 100 and
 * pass it to SetValue, restoring the text saved on Enter when parsing or the check fails.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormUC150 : Form
    {
		/// <summary>
		/// Uses two values: the one fetched with first argument 45 decides which Set checkboxes and
		/// picture boxes are enabled, and the one fetched with 22 decides which boxes are checked.
		/// Bits 0x01, 0x02 and 0x04 each drive one Resident and one Hotel checkbox together, while
		/// 0x08 and 0x10 drive only Resident ones. Example: a first mask of 0x05 enables the
		/// Day/Comfort and Depress/Economy groups and disables the Night/Precomfort, Auto and Party
		/// groups.
		/// </summary>
		private void setmodes()
		{
			this.CreateAndRegisterVariables100(45, 1);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes loRuntimeValueAttributes;

			// Only index 0 is read because the count passed above is 1; bits above 0x10 are never
			// tested below, so they have no effect here.
			long mask = this.m100Variables[0].GetInt64(ValueSelection.Current, out loRuntimeValueAttributes, ValueTransformation.Real);

			if ((mask & 0x01) > 0)
			{
				this.ChbSetResidentDay.Enabled = true;
				this.pictureBox29.Enabled = true;
				this.pictureBox28.Enabled = true;
				this.pictureBox30.Enabled = true;
				this.ChbSetHotelComfort.Enabled = true;
				this.pictureBox4.Enabled = true;
				this.pictureBox1.Enabled = true;
			}
			else
			{
				this.ChbSetResidentDay.Enabled = false;
				this.pictureBox29.Enabled = false;
				this.pictureBox28.Enabled = false;
				this.pictureBox30.Enabled = false;
				this.ChbSetHotelComfort.Enabled = false;
				this.pictureBox4.Enabled = false;
				this.pictureBox1.Enabled = false;
			}

			if ((mask & 0x02) > 0)
			{
				this.ChbSetResidentNight.Enabled = true;
				this.pictureBox27.Enabled = true;
				this.pictureBox26.Enabled = true;
				this.pictureBox20.Enabled = true;
				this.ChbSetHotelPrecomfort.Enabled = true;
				this.pictureBox3.Enabled = true;
			}
			else
			{
				this.ChbSetResidentNight.Enabled = false;
				this.pictureBox27.Enabled = false;
				this.pictureBox26.Enabled = false;
				this.pictureBox20.Enabled = false;
				this.ChbSetHotelPrecomfort.Enabled = false;
				this.pictureBox3.Enabled = false;
			}

			if ((mask & 0x04) > 0)
			{
				this.ChbSetResidentDepress.Enabled = true;
				this.pictureBox9.Enabled = true;
				this.ChbSetHotelEconomy.Enabled = true;
				this.pictureBox2.Enabled = true;
			}
			else
			{
				this.ChbSetResidentDepress.Enabled = false;
				this.pictureBox9.Enabled = false;
				this.ChbSetHotelEconomy.Enabled = false;
				this.pictureBox2.Enabled = false;
			}

			if ((mask & 0x08) > 0)
			{
				this.ChbSetResidentAuto.Enabled = true;
				this.pictureBox8.Enabled = true;
			}
			else
			{
				this.ChbSetResidentAuto.Enabled = false;
				this.pictureBox8.Enabled = false;
			}
			
			if ((mask & 0x10) > 0)
			{
				this.ChbSetResidentParty.Enabled = true;
				this.pictureBox7.Enabled = true;
				this.pictureBox6.Enabled = true;
				this.pictureBox5.Enabled = true;
			}
			else
			{
				this.ChbSetResidentParty.Enabled = false;
				this.pictureBox7.Enabled = false;
				this.pictureBox6.Enabled = false;
				this.pictureBox5.Enabled = false;
			}
			
			// The register-then-update order is repeated so that m100Variables[0] is read after
			// the fetch requested with 22 rather than 45.
			this.CreateAndRegisterVariables100(22, 1);
			this.mDriver.UpdateItem(this.mStatusItem);
			mask = this.m100Variables[0].GetInt64(ValueSelection.Current, out loRuntimeValueAttributes, ValueTransformation.Real);
			
			// Checked state follows the second mask the same way enabled state followed the first:
			// mask 0x01 checks both Hotel Comfort and Resident Day, and a clear bit unchecks both.
			if ((mask & 0x01) > 0)
			{
				ChbSetHotelComfort.Checked = true;
				ChbSetResidentDay.Checked = true;
			}
			else
			{
				ChbSetHotelComfort.Checked = false;
				ChbSetResidentDay.Checked = false;
			}
			
			if ((mask & 0x02) > 0)
			{
				ChbSetHotelPrecomfort.Checked = true;
				ChbSetResidentNight.Checked = true;
			}
			else
			{
				ChbSetHotelPrecomfort.Checked = false;
				ChbSetResidentNight.Checked = false;
			}
			
			if ((mask & 0x04) > 0)
			{
				ChbSetHotelEconomy.Checked = true;
				ChbSetResidentDepress.Checked = true;
			}
			else
			{
				ChbSetHotelEconomy.Checked = false;
				ChbSetResidentDepress.Checked = false;
			}
			
			if ((mask & 0x08) > 0)
			{
				ChbSetResidentAuto.Checked = true;
			}
			else
			{
				ChbSetResidentAuto.Checked = false;
			}
			
			if ((mask & 0x10) > 0)
			{
				ChbSetResidentParty.Checked = true;
			}
			else
			{
				ChbSetResidentParty.Checked = false;
			}
		}
		
	/// <summary>
	/// Reads the same value fetched with 45 that setmodes uses for enabling, and sets the Allow
	/// checkboxes from bits 0x01 through 0x10. It does not change playpresencemode itself. Callers
	/// set the flag to 0 first, so the checkbox handlers below, which write to that same value,
	/// skip SetMaskValue while these Checked assignments raise CheckedChanged.
	/// </summary>
	private void allowedmodes()
	{
		this.CreateAndRegisterVariables100(45, 1);
		this.mDriver.UpdateItem(this.mStatusItem);
		RuntimeValueAttributes loRuntimeValueAttributes;

		long mask = this.m100Variables[0].GetInt64(ValueSelection.Current, out loRuntimeValueAttributes, ValueTransformation.Real);

		// Paired Resident and Hotel boxes share one bit: mask 0x03 checks Day, Comfort, Night and
		// Precomfort and unchecks Depression, Economy, Auto and Party.
		if ((mask & 0x01) > 0)
		{
			ChbAllowHotelComfort.Checked = true;
			ChbAllowResidentDay.Checked = true;
		}
		else
		{
			ChbAllowHotelComfort.Checked = false;
			ChbAllowResidentDay.Checked = false;
		}

		if ((mask & 0x02) > 0)
		{
			ChbAllowResidentNight.Checked = true;
			ChbAllowHotelPrecomfort.Checked = true;
		}
		else
		{
			ChbAllowResidentNight.Checked = false;
			ChbAllowHotelPrecomfort.Checked = false;
		}

		if ((mask & 0x04) > 0)
		{
			ChbAllowResidentDepression.Checked = true;
			ChbAllowHotelEconomy.Checked = true;
		}
		else
		{
			ChbAllowResidentDepression.Checked = false;
			ChbAllowHotelEconomy.Checked = false;
		}
		
		if ((mask & 0x08) > 0)
		{
			ChbAllowResidentAuto.Checked = true;
		}
		else
		{
			ChbAllowResidentAuto.Checked = false;
		}
		
		if ((mask & 0x10) > 0)
		{
			ChbAllowResidentParty.Checked = true;
		}
		else
		{
			ChbAllowResidentParty.Checked = false;
		}
	}
		
	/// <summary>
	/// Maps the value fetched with 44 onto ten checkboxes, one bit each: 0x01 through 0x100 in
	/// order, then 0x400 for ChbTimeProgram, while 0x200 is not tested. Example: mask 0x183 checks
	/// TempCorrection, DayTemp, Time and PresenceMode and unchecks the other six.
	/// </summary>
	private void allowedoperationsmodes()
	{
		this.CreateAndRegisterVariables100(44, 1);
		this.mDriver.UpdateItem(this.mStatusItem);
		RuntimeValueAttributes loRuntimeValueAttributes;

		long mask = this.m100Variables[0].GetInt64(ValueSelection.Current, out loRuntimeValueAttributes, ValueTransformation.Real);
		if ((mask & 0x01) > 0)
		{
			ChbTempCorrection.Checked = true;
		}
		else
		{
			ChbTempCorrection.Checked = false;
		}
		if ((mask & 0x02) > 0)
		{
			ChbDayTemp.Checked = true;
		}
		else
		{
			ChbDayTemp.Checked = false;
		}
		if ((mask & 0x04) > 0)
		{
			ChbNightTemp.Checked = true;
		}
		else
		{
			ChbNightTemp.Checked = false;
		}
		if ((mask & 0x08) > 0)
		{
			ChbDepressTemp.Checked = true;
		}
		else
		{
			ChbDepressTemp.Checked = false;
		}
		if ((mask & 0x10) > 0)
		{
			ChbCoolingDayTemp.Checked = true;
		}
		else
		{
			ChbCoolingDayTemp.Checked = false;
		}
		if ((mask & 0x20) > 0)
		{
			ChbCoolingNightTemp.Checked = true;
		}
		else
		{
			ChbCoolingNightTemp.Checked = false;
		}
		if ((mask & 0x40) > 0)
		{
			ChbCoolingDepressTemp.Checked = true;
		}
		else
		{
			ChbCoolingDepressTemp.Checked = false;
		}
		if ((mask & 0x80) > 0)
		{
			ChbTime.Checked = true;
		}
		else
		{
			ChbTime.Checked = false;
		}
		if ((mask & 0x100) > 0)
		{
			ChbPresenceMode.Checked = true;
		}
		else
		{
			ChbPresenceMode.Checked = false;
		}
		if ((mask & 0x400) > 0)
		{
			ChbTimeProgram.Checked = true;
		}
		else
		{
			ChbTimeProgram.Checked = false;
		}
	}
		
		/// <summary>
		/// Keeps playpresencemode at 0 while it runs and sets it to 1 at the end. Bit 0x01 of the
		/// value fetched with 25 picks which box of each of two group-box pairs is usable. When the
		/// bit is set, groupBox10 and groupBox13 are enabled and groupBox9 and groupBox12 are
		/// disabled; when it is clear, the reverse. After each call exactly one box of each pair is
		/// enabled.
		/// </summary>
		private void presencemode()
		{	playpresencemode = 0;
		
			this.CreateAndRegisterVariables100(25, 1);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes loRuntimeValueAttributes;

			long mask = this.m100Variables[0].GetInt64(ValueSelection.Current, out loRuntimeValueAttributes, ValueTransformation.Real);

			if ((mask & 0x01) > 0)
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
			 // Setting the flag back to 1 lets the Allow handlers write again;
			 // tabControl1_SelectedIndexChanged sets it to 0 again before it calls allowedmodes.
			 playpresencemode = 1;
		}
		
		/// <summary>
		/// Fills the regulator tab from two fetches: four values requested with 25 and eight
		/// requested with 36. Value 0 of the first fetch holds option bits, and each bit picks one
		/// of two radio buttons. The other values used are numbers, some split into a low byte
		/// (bits 0–7) and a high byte (bits 8–15) and divided by 10 or 100 for display.
		/// </summary>
		private void regulatorsett()
		{
			this.CreateAndRegisterVariables100(25, 4);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes loRuntimeValueAttributes;

			long mask = this.m100Variables[0].GetInt64(ValueSelection.Current, out loRuntimeValueAttributes, ValueTransformation.Real);
			
			// Only bits 0x01, 0x02, 0x04, 0x10, 0x20 and 0x80 are tested. Example: 0x81 selects
			// Residential, Relative, ValveState, Ve off, NC and On/Off.
			if ((mask & 0x01) > 0)
			{
				this.RbPmResidential.Checked = true;
			}
			else
			{
				this.RbPmHotel.Checked = true;
			}
			
			if ((mask & 0x02) > 0)
			{
				this.RbTcAbsolute.Checked = true;
			}
			else
			{
				this.RbTcRelative.Checked = true;
			}
			
			if ((mask & 0x04) > 0)
			{
				this.RbSymbolStateMediaState.Checked = true;
			}
			else
			{
				this.RbSymbolStateValveState.Checked = true;
			}
			
			if ((mask & 0x010) > 0)
			{
				this.RbVeOn.Checked = true;
			}
			else
			{
				this.RbVeOff.Checked = true;
			}
			
			if ((mask & 0x20) > 0)
			{
				this.RbValvePolNOproUC.Checked = true;
			}
			else
			{
				this.RbValvePolNCproUC.Checked = true;
			}
			
			if ((mask & 0x80) > 0)
			{
				this.RbRegTypeOnOff.Checked = true;
			}
			else
			{
				this.RbRegTypePI.Checked = true;
			}

			mask = this.m100Variables[1].GetInt64(ValueSelection.Current, out loRuntimeValueAttributes, ValueTransformation.Real);
			// Value 1 is in tenths: raw 215 becomes 21.5 and shows as "21.5", with the decimal
			// separator set by the current culture.
			double value = (double)Convert.ToDouble(mask) / 10;
			TbPband.Text = String.Format("{0:F1}", value);

			mask = this.m100Variables[2].GetInt64(ValueSelection.Current, out loRuntimeValueAttributes, ValueTransformation.Real);
			// Value 2 is shown as a whole number with no scaling.
			TbIconst.Text = String.Format("{0:F0}", mask);
			
			mask = this.m100Variables[3].GetInt64(ValueSelection.Current, out loRuntimeValueAttributes, ValueTransformation.Real);
			
			// From here the m100Variables entries are read after the fetch requested with 36 and
			// count 8; indices 0, 2, 4, 5, 6 and 7 are used.
			this.CreateAndRegisterVariables100(36, 8);
			this.mDriver.UpdateItem(this.mStatusItem);
			
			mask = this.m100Variables[0].GetInt64(ValueSelection.Current, out loRuntimeValueAttributes, ValueTransformation.Real);
			// The Int16 cast keeps the low 16 bits as a signed number. A raw 65486 (0xFFCE)
			// becomes -50 and shows as "-0.50", while a raw 150 shows as "1.50".
			long teplotakorekce = (Int16)mask;
			value = (double)Convert.ToDouble(teplotakorekce) / 100;
			TbTempSensCorr.Text = String.Format("{0:F2}", value);
			
			mask = this.m100Variables[2].GetInt64(ValueSelection.Current, out loRuntimeValueAttributes, ValueTransformation.Real);
			
			// Value 2 packs two fields, the low byte in hundredths and the high byte as a plain
			// count. Example: raw 0x0A32 gives low byte 50, shown as "0.50", and high byte 10,
			// shown as "10".
			long mask_lo = (mask & 0x000000ff);
			value = (double)Convert.ToDouble(mask_lo) / 100;
			TbTempStep.Text = String.Format("{0:F2}", value);

			long mask_hi = (mask & 0x0000ff00) >> 8;
			value = (double)Convert.ToDouble(mask_hi);
			TbTimeSchedStep.Text = String.Format("{0:F0}", value);
			
			mask = this.m100Variables[4].GetInt64(ValueSelection.Current, out loRuntimeValueAttributes, ValueTransformation.Real);
			// All three boxes are unchecked first and then only the set bits among 0x01, 0x02 and
			// 0x04 are checked, so a value of 0 leaves all three unchecked.
			ChbSmTemp.Checked = false;
			ChbSmOutTemp.Checked = false;
			ChbSmTime.Checked = false;
			if ((mask & 0x01) > 0)
			{
				ChbSmTemp.Checked = true;
			}
			if ((mask & 0x02) > 0)
			{
				ChbSmOutTemp.Checked = true;
			}
			if ((mask & 0x04) > 0)
			{
				ChbSmTime.Checked = true;
			}
			
			mask = this.m100Variables[5].GetInt64(ValueSelection.Current, out loRuntimeValueAttributes, ValueTransformation.Real);
			// The low byte is divided by 10 but formatted with F0, so raw 30 gives 3.0 and shows
			// as "3"; the high byte below is shown unscaled.
			mask_lo = (mask & 0x000000ff);
			value = (double)Convert.ToDouble(mask_lo) / 10;
			TbShowTime.Text = String.Format("{0:F0}", value);
			
			mask_hi = (mask & 0x0000ff00) >> 8;
			value = (double)Convert.ToDouble(mask_hi);
			TbEditReturnTime.Text = String.Format("{0:F0}", value);
			
			mask = this.m100Variables[6].GetInt64(ValueSelection.Current, out loRuntimeValueAttributes, ValueTransformation.Real);
			// Only low-byte values 0, 1 and 2 map to a text; any other value leaves
			// CbQuickEditMode.Text as it was.
			if ((mask & 0x000000ff) == 0)
			{
				CbQuickEditMode.Text = "None";
			}
			if ((mask & 0x000000ff) == 1)
			{
				CbQuickEditMode.Text = "Presence";
			}
			if ((mask & 0x000000ff) == 2)
			{
				CbQuickEditMode.Text = "Fan mode";
			}
			
			// Example: raw 0x0501 shows "Presence" and a change-over period of 5.
			mask_hi = (mask & 0x0000ff00) >> 8;
			value = (double)Convert.ToDouble(mask_hi);
			TbChangeOverPeriod.Text = String.Format("{0:F0}", value);
			
			mask = this.m100Variables[7].GetInt64(ValueSelection.Current, out loRuntimeValueAttributes, ValueTransformation.Real);
			// Both bytes are in tenths: raw 0x280F gives low byte 15, shown as "1.5", and high
			// byte 40, shown as "4.0".
			mask_lo = (mask & 0x000000ff);
			value = (double)Convert.ToDouble(mask_lo) / 10;
			TbLongPushTime.Text = String.Format("{0:F1}", value);
			
			mask_hi = (mask & 0x0000ff00) >> 8;
			value = (double)Convert.ToDouble(mask_hi) / 10;
			TbSuperLongPushTime.Text = String.Format("{0:F1}", value);
			
		}
		
		/// <summary>
		/// Refreshes only the tab that became selected, indices 0 through 4; any other index does
		/// nothing. Most refreshes set a play flag to 0 before the reader and back to 1 after it.
		/// This is the pattern the Allow handlers in this file rely on to ignore Checked changes
		/// made by code.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControl1.SelectedIndex == 0)			{
				playpresencemode = 0;
				presencemode();
				// presencemode leaves playpresencemode at 1, so it is set to 0 again here. Without
				// this, every box allowedmodes changes would raise a handler that calls
				// SetMaskValue.
				playpresencemode = 0;
				allowedmodes();
				playpresencemode = 1;
			}

			if (tabControl1.SelectedIndex == 1)			{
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
				// temperature is called with no flag change around it.
				temperature();
			}
			
			if (tabControl1.SelectedIndex == 4)
			{
				outputsplay = 0;
				outputs();
				outputsplay = 1;
			}
		}
		
		private void btoutheat_Click(object sender, EventArgs e)
		{
			this.SetRelayValue((0x01));				
		}
		
		/// <summary>
		/// Inner tabs: index 0 refreshes the Allow checkboxes with playpresencemode at 0, and index
		/// 1 refreshes the Set controls with playsetmodes at 0.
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
		/// Acts only when playpresencemode is 1. It passes bit 0x01 to SetMaskValue with target 45,
		/// giving the bit itself as the value when ChbAllowResidentDay is checked and 0 when it is
		/// not. checkBox3_CheckedChanged passes the same bit for ChbAllowHotelComfort.
		/// </summary>
		private void checkBox4_CheckedChanged(object sender, EventArgs e)
		{
			if (playpresencemode == 1){
		    	if(ChbAllowResidentDay.Checked){this.SetMaskValue((1), (1), 45);}else{this.SetMaskValue((1), (0), 45);}}
		}
		
		/// <summary>
		/// Same pattern for bit 0x02, which checkBox23_CheckedChanged also passes for the Hotel
		/// Precomfort box.
		/// </summary>
		private void checkBox22_CheckedChanged(object sender, EventArgs e)
		{
			if (playpresencemode == 1){if(ChbAllowResidentNight.Checked){this.SetMaskValue((0x02), (2), 45);}else{this.SetMaskValue((0x02), (0), 45);}}
		}
		
		/// <summary>
		/// Bit 0x04, which checkBox25_CheckedChanged also passes for the Hotel Economy box.
		/// </summary>
		private void checkBox24_CheckedChanged(object sender, EventArgs e)
		{
			if (playpresencemode == 1){if(ChbAllowResidentDepression.Checked){this.SetMaskValue((0x04), (4), 45);}else{this.SetMaskValue((0x04), (0), 45);}}
		}
		
		/// <summary>
		/// Bit 0x08; the value 8 equals the mask, and no Hotel handler here passes this bit.
		/// </summary>
		private void checkBox26_CheckedChanged(object sender, EventArgs e)
		{
			if (playpresencemode == 1){if(ChbAllowResidentAuto.Checked){this.SetMaskValue((0x08), (8), 45);}else{this.SetMaskValue((0x08), (0), 45);}}
		}
		
		/// <summary>
		/// Bit 0x10, passed with the value 16, the decimal form of the mask.
		/// </summary>
		private void checkBox27_CheckedChanged(object sender, EventArgs e)
		{
			if (playpresencemode == 1){if(ChbAllowResidentParty.Checked){this.SetMaskValue((0x10), (16), 45);}else{this.SetMaskValue((0x10), (0), 45);}}
		}
		
		private void checkBox3_CheckedChanged(object sender, EventArgs e)
		{
			if (playpresencemode == 1){
		    	if(ChbAllowHotelComfort.Checked){this.SetMaskValue((1), (1), 45);}else{this.SetMaskValue((1), (0), 45);}}
		}
		
		private void checkBox23_CheckedChanged(object sender, EventArgs e)
		{
			if (playpresencemode == 1){if(ChbAllowHotelPrecomfort.Checked){this.SetMaskValue((0x02), (2), 45);}else{this.SetMaskValue((0x02), (0), 45);}}
		}
		
		private void checkBox25_CheckedChanged(object sender, EventArgs e)
		{
			if (playpresencemode == 1){if(ChbAllowHotelEconomy.Checked){this.SetMaskValue((0x04), (4), 45);}else{this.SetMaskValue((0x04), (0), 45);}}
		}
		
		private void textBox26_KeyDown(object sender, KeyEventArgs e)
		{
			try							//zachytavanie vynimiek ak sa zadava napr pismeno
				{
					// Only Return triggers the check and write; other keys leave the text and the
					// controller untouched.
					if (e.KeyCode == Keys.Return)
					{if (((Convert.ToDouble(TbSetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ (Convert.ToDouble(TbSetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))))
						{
							Monitor.Enter(this);
							// The value is scaled by 100 and rounded by Convert.ToInt64, which
							// rounds halves to even: 1.25 becomes 125, and 0.125 becomes 12.5 and
							// then 12.
							Int64 teplotakorekce = Convert.ToInt64((Convert.ToDouble(TbSetTempCorrection.Text) * 100));
							this.SetValue(teplotakorekce, 11);
							// The accepted text becomes the value restored on later rejections.
							valuesettempcorr = TbSetTempCorrection.Text;
							Monitor.Exit(this);}
						else
						{String command = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
						String caption = "Value out of range";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(command, caption,buttons);
						// Rejected input is replaced by the last accepted text, or by the text
						// saved in textBox26_Enter.
						TbSetTempCorrection.Text = valuesettempcorr;}
					}
				}
				catch (Exception)
				{String command = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
					String caption = "Value out of range";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(command, caption,buttons);
					TbSetTempCorrection.Text = valuesettempcorr;}
		}
		
		/// <summary>
		/// Runs the same check and write as the Return path whenever focus leaves the box, so
		/// pressing Return and then leaving passes the same value to SetValue twice.
		/// </summary>
		private void textBox26_Leave(object sender, EventArgs e)
		{
			try							//zachytavanie vynimiek ak sa zadava napr pismeno
				{if (((Convert.ToDouble(TbSetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ (Convert.ToDouble(TbSetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))))
					{
						Monitor.Enter(this);
						Int64 teplotakorekce = Convert.ToInt64((Convert.ToDouble(TbSetTempCorrection.Text) * 100));
						this.SetValue(teplotakorekce, 11);
						valuesettempcorr = TbSetTempCorrection.Text;
						Monitor.Exit(this);}
					else
					{String command = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
						String caption = "Value out of range";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(command, caption,buttons);
						TbSetTempCorrection.Text = valuesettempcorr;}
				}
				catch (Exception)
				{String command = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
					String caption = "Value out of range";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(command, caption,buttons);
					TbSetTempCorrection.Text = valuesettempcorr;}
		}
		
		private void textBox26_Enter(object sender, EventArgs e)
		{
			// Saves the text on entry so that a rejected edit reverts to it.
			valuesettempcorr = TbSetTempCorrection.Text;
		}
		
		private void textBox25_KeyDown(object sender, KeyEventArgs e)
              {try							//zachytavanie vynimiek ak sa zadava napr pismeno
                      					{if (e.KeyCode == Keys.Return)
						{if (((Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbSetDayHeatingTemp.Text) <= -200.00)))
						{
							Monitor.Enter(this);
							// Accepted text is multiplied by 100, so 21.5 becomes 2150, and the
							// result is passed to SetValue with 14.
							Int64 nastavenadennateplotaUK = Convert.ToInt64((Convert.ToDouble(TbSetDayHeatingTemp.Text) * 100));
							this.SetValue(nastavenadennateplotaUK, 14);
							valuesetdayheating = TbSetDayHeatingTemp.Text;
							Monitor.Exit(this);}
						else
						{String command = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(command, caption,buttons);
						TbSetDayHeatingTemp.Text = valuesetdayheating;}
					}
				}
				catch (Exception)
				{String command = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(command, caption,buttons);
					TbSetDayHeatingTemp.Text = valuesetdayheating;}
		}
		
		private void textBox25_Leave(object sender, EventArgs e)
              {try							//zachytavanie vynimiek ak sa zadava napr pismeno
                      					{if (((Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbSetDayHeatingTemp.Text) <= -200.00)))
						{
							Monitor.Enter(this);
							Int64 nastavenadennateplotaUK = Convert.ToInt64((Convert.ToDouble(TbSetDayHeatingTemp.Text) * 100));
							this.SetValue(nastavenadennateplotaUK, 14);
							valuesetdayheating = TbSetDayHeatingTemp.Text;
							Monitor.Exit(this);}
						else
						{String command = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(command, caption,buttons);
						TbSetDayHeatingTemp.Text = valuesetdayheating;}
				}
				catch (Exception)
				{String command = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(command, caption,buttons);
					TbSetDayHeatingTemp.Text = valuesetdayheating;}
		}
		
		private void textBox25_Enter(object sender, EventArgs e)
		{
			// Saves the text so that rejected day-heating input reverts to the value shown on
			// entry.
			valuesetdayheating = TbSetDayHeatingTemp.Text;
		}
		
		private void textBox29_KeyDown(object sender, KeyEventArgs e)
              {
			try							//zachytavanie vynimiek ak sa zadava napr pismeno
                      					{if (e.KeyCode == Keys.Return)
						{if (((Convert.ToDouble(TbSetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbSetNightHeatingTemp.Text) <= -200.00)))
						{
							Monitor.Enter(this);
							Int64 nastavenanocnateplotaUC = Convert.ToInt64((Convert.ToDouble(TbSetNightHeatingTemp.Text) * 100));
							this.SetValue(nastavenanocnateplotaUC, 15);
							valuesetnightheating = TbSetNightHeatingTemp.Text;
							Monitor.Exit(this);}
						else
						{String command = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(command, caption,buttons);
						TbSetNightHeatingTemp.Text = valuesetnightheating;}
					}
				}
				catch (Exception)
				{String command = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(command, caption,buttons);
					TbSetNightHeatingTemp.Text = valuesetnightheating;}
		}
		
		private void textBox29_Leave(object sender, EventArgs e)
              {
			try							//zachytavanie vynimiek ak sa zadava napr pismeno
                      					{if (((Convert.ToDouble(TbSetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbSetNightHeatingTemp.Text) <= -200.00)))
						{
							Monitor.Enter(this);
							Int64 nastavenanocnateplotaUC = Convert.ToInt64((Convert.ToDouble(TbSetNightHeatingTemp.Text) * 100));
							this.SetValue(nastavenanocnateplotaUC, 15);
							valuesetnightheating = TbSetNightHeatingTemp.Text;
							Monitor.Exit(this);}
						else
						{String command = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(command, caption,buttons);
						TbSetNightHeatingTemp.Text = valuesetnightheating;}
				}
				catch (Exception)
				{String command = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(command, caption,buttons);
					TbSetNightHeatingTemp.Text = valuesetnightheating;}
		}
		
		private void textBox29_Enter(object sender, EventArgs e)
		{
			// Saves the night-heating text on entry as the restore value.
			valuesetnightheating = TbSetNightHeatingTemp.Text;
		}
		
		private void textBox27_KeyDown(object sender, KeyEventArgs e)
              {
			try							//zachytavanie vynimiek ak sa zadava napr pismeno
                      					{if (e.KeyCode == Keys.Return)
						{if (((Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= -200.00)))
						{
							Monitor.Enter(this);
							Int64 nastavenanoctnateplotaUC = Convert.ToInt64((Convert.ToDouble(TbSetDepressionHeatingTemp.Text) * 100));
							this.SetValue(nastavenanoctnateplotaUC, 16);
							valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
							Monitor.Exit(this);}
						else
						{String command = "Only number (-199,99 -> +199,99)";
						String caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(command, caption,buttons);
						TbSetDepressionHeatingTemp.Text = valuesetdepressheating;}
					}
				}
				catch (Exception)
				{String command = "Only number (-199,99 -> +199,99)";
					String caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(command, caption,buttons);TbSetDepressionHeatingTemp.Text = valuesetdepressheating;}
		}
	}
    
}
