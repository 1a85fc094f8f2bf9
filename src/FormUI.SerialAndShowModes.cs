/*
 * Event handlers of the main form that turn control input into driver item writes, and decode one
 * status value back into the serial settings boxes. Bit and byte-field writes go through
 * SetMaskValue. Each such handler first puts the new bits in the shared field m, then passes the
 * mask of bits to replace and the target item, so m must be set before every call. Whole-value
 * writes go through SetValue, while the clock write in button13_Click goes straight through
 * mStatus and mDriver. Several handlers hold Monitor on the form around their writes, and the
 * clock write also stops ReadingTimer until it finishes.
 */
namespace Caldelio
{
	using System;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;

	using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
	using ESG.RcWare.SCADA.Runtime.Shared.Data;

	public partial class FormUI : Form
	{
		/// <summary>
		/// Registers the serial settings variables, has the driver update mStatusItem, then decodes
		/// the status bits into the parity box (comboBox29) and the stop-bit box (comboBox28).
		/// </summary>
		private void serialport()
		{
			CreateAndRegisterVariables(serialportsettings);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attrs;
			// Read only after UpdateItem, as a plain integer with no transformation applied.
			long value = mStatus.GetInt64(ValueSelection.Current, out attrs, ValueTransformation.None);

			// Bit 1 gives Even and bit 16 gives Mark. Because the Mark test runs later, Mark wins
			// when both bits are set. Example: value 18 (16 + 2) shows Mark and Two.
			if ((value & 1) > 0)
			{
				comboBox29.Text = "Even";
			}
			if ((value & 16) > 0)
			{
				comboBox29.Text = "Mark";
			}
			// "None" applies when neither bit 1 nor bit 16 is set.
			if ((value & 17) == 0)
			{
				comboBox29.Text = "None";
			}
			// Bit 2 selects the stop bits: set gives Two, clear gives One. Exactly one of these
			// two tests matches.
			if ((value & 2) > 0)
			{
				comboBox28.Text = "Two";
			}
			if ((value & 2) == 0)
			{
				comboBox28.Text = "One";
			}
		}

		/// <summary>
		/// Switches all thirteen unit labels to the unit chosen in comboBox3. Any other text leaves
		/// the labels as they are.
		/// </summary>
		private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBox3.Text == "°F")
			{
				label22.Text = "°F";
				label23.Text = "°F";
				label27.Text = "°F";

				label36.Text = "°F";
				label37.Text = "°F";
				label47.Text = "°F";
				label51.Text = "°F";
				label28.Text = "°F";
				label40.Text = "°F";
				label41.Text = "°F";
				label29.Text = "°F";
				label44.Text = "°F";
				label45.Text = "°F";
			}

			if (comboBox3.Text == "°C")
			{
				label22.Text = "°C";
				label23.Text = "°C";
				label27.Text = "°C";

				label36.Text = "°C";
				label37.Text = "°C";
				label47.Text = "°C";
				label51.Text = "°C";
				label28.Text = "°C";
				label40.Text = "°C";
				label41.Text = "°C";
				label29.Text = "°C";
				label44.Text = "°C";
				label45.Text = "°C";
			}
		}
		/// <summary>
		/// Writes the clock shown in the time boxes to the device as four packed BCD words, one
		/// after each iniceprom and readtime pair.
		/// </summary>
		private void button13_Click(object sender, EventArgs e)
		{
			// Stopping the timer and holding the lock keeps periodic reads out of the four paired
			// steps. The finally block restores both even when a Convert call throws on
			// non-numeric text, and that exception still propagates.
			ReadingTimer.Enabled = false;
			Monitor.Enter(this);
			try
			{

			iniceprom();
			readtime1();

			RuntimeValueAttributes attrs;
			// Read only to obtain attrs for the write below; the value itself is replaced at once.
			long temp = mStatus.GetInt64(ValueSelection.Current, out attrs, ValueTransformation.None);

			// Minutes and seconds as BCD, one decimal digit per nibble. Example: 45 min 30 s gives
			// (4<<12)+(5<<8)+(3<<4)+0 = 0x4530.
			temp = (((Convert.ToInt16(TbTimeMinutes.Text) / 10) << 12) + ((Convert.ToInt16(TbTimeMinutes.Text) % 10) << 8) +
					((Convert.ToInt16(TbTimeSeconds.Text) / 10) << 4) + (Convert.ToInt16(TbTimeSeconds.Text) % 10));

			// The value goes into the Set selection, and WriteItem then sends mStatusItem. All
			// four writes in this handler reuse this same item.
			mStatus.SetInt64Value(ValueSelection.Set, temp, attrs, ValueTransformation.None);
			mDriver.WriteItem(mStatusItem);

			iniceprom();
			readtime2();

			temp = mStatus.GetInt64(ValueSelection.Current, out attrs, ValueTransformation.None);

			// Day names map to 1 (Monday) through 7 (Sunday). Text matching none of them leaves
			// the field den at whatever value it held before.
			if (TbTimeStringDay.Text == "Monday")
			{ den = 1; }
			else if (TbTimeStringDay.Text == "Tuesday")
			{ den = 2; }
			else if (TbTimeStringDay.Text == "Wednesday")
			{ den = 3; }
			else if (TbTimeStringDay.Text == "Thursday")
			{ den = 4; }
			else if (TbTimeStringDay.Text == "Friday")
			{ den = 5; }
			else if (TbTimeStringDay.Text == "Saturday")
			{ den = 6; }
			else if (TbTimeStringDay.Text == "Sunday")
			{ den = 7; }

			// Day number goes in bits 8 and up, hours as two BCD digits in the low byte. Example:
			// Wednesday at 14 h gives (3<<8)+(1<<4)+4 = 0x314.
			temp = (den << 8) +
					(((Convert.ToInt16(TbTimeHours.Text) / 10) << 4) + (Convert.ToInt16(TbTimeHours.Text) % 10));

			mStatus.SetInt64Value(ValueSelection.Set, temp, attrs, ValueTransformation.None);
			mDriver.WriteItem(mStatusItem);

			iniceprom();
			readtime3();

			temp = mStatus.GetInt64(ValueSelection.Current, out attrs, ValueTransformation.None);

			// Month goes in the high byte and day in the low byte, both BCD. Example: month 12,
			// day 5 gives 0x1205.
			temp = (((Convert.ToInt16(TbTimeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbTimeMonth.Text) % 10) << 8) +
					(((Convert.ToInt16(TbTimeDay.Text) / 10) << 4) + (Convert.ToInt16(TbTimeDay.Text) % 10)));

			mStatus.SetInt64Value(ValueSelection.Set, temp, attrs, ValueTransformation.None);
			mDriver.WriteItem(mStatusItem);

			iniceprom();
			readtime4();

			temp = mStatus.GetInt64(ValueSelection.Current, out attrs, ValueTransformation.None);

			// Only the low four bits of the year are kept. Example: 2023 & 15 = 7.
			temp = (Convert.ToInt16(TbTimeYear.Text) & 15);

			mStatus.SetInt64Value(ValueSelection.Set, temp, attrs, ValueTransformation.None);
			mDriver.WriteItem(mStatusItem);

			}
			finally
			{
				Monitor.Exit(this);
				ReadingTimer.Enabled = true;
			}
		}

		/// <summary>
		/// Writes latchenable bit 256 first as 0 and then as 1, so each click sends a clear
		/// followed by a set of that one bit.
		/// </summary>
		private void button17_Click(object sender, EventArgs e)
		{
			m = 0;
			SetMaskValue(256, latchenable);

			m = 256;
			SetMaskValue(256, latchenable);
		}

		/// <summary>
		/// Same clear-then-set pair as button17_Click, on bit 512.
		/// </summary>
		private void button18_Click(object sender, EventArgs e)
		{
			m = 0;
			SetMaskValue(512, latchenable);

			m = 512;
			SetMaskValue(512, latchenable);
		}

		/// <summary>
		/// Same clear-then-set pair as button17_Click, on bit 1024.
		/// </summary>
		private void button19_Click(object sender, EventArgs e)
		{
			m = 0;
			SetMaskValue(1024, latchenable);

			m = 1024;
			SetMaskValue(1024, latchenable);
		}

		private void button6_Click(object sender, EventArgs e)
		{
			// Builds the relay state and relay start words from the combo boxes and writes them,
			// but only while playdigital is 1.
			if (playdigital == 1)
			{
				Monitor.Enter(this);

				try
				{
					// Bits 8 to 15 of value26 take the number in comboBox18, and non-numeric text
					// throws into the catch. Example: 5 becomes 0x0500.
					value26 &= ~0xFF00L;
					value26 |= Convert.ToInt64(comboBox18.Text) << 8;
					// Relay 1 uses bit 8 of value25 as its enable flag and bit 0 of value26 as its
					// level. None clears only the enable flag and leaves the level bit unchanged.
					if (comboxoffline1.Text == "None")
					{
						value25 &= ~0x100L;
						value25 |= 0;
					}
					if (comboxoffline1.Text == "Relay On")
					{
						value25 &= ~0x100L;
						value25 |= 0x100;
						value26 &= ~0x1L;
						value26 |= 1;
					}
					if (comboxoffline1.Text == "Relay Off")
					{
						value25 &= ~0x100L;
						value25 |= 0x100;
						value26 &= ~0x1L;
						value26 |= 0;
					}
					// Relay 2 mirrors relay 1, with enable bit 9 (0x200) of value25 and level bit
					// 1 of value26.
					if (comboxoffline2.Text == "None")
					{
						value25 &= ~0x200L;
						value25 |= 0;
					}
					if (comboxoffline2.Text == "Relay On")
					{
						value25 &= ~0x200L;
						value25 |= 0x200;
						value26 &= ~0x2L;
						value26 |= 2;
					}
					if (comboxoffline2.Text == "Relay Off")
					{
						value25 &= ~0x200L;
						value25 |= 0x200;
						value26 &= ~0x2L;
						value26 |= 0;
					}

					// Start settings live in value27. Bit 0 (relay 1) or bit 1 (relay 2) enables,
					// and bit 8 or bit 9 holds the level. Example: relay 1 On and relay 2 Off,
					// with all other bits clear, gives 0x101 + 0x2 = 0x103.
					if (comboxstart1.Text == "None")
					{
						value27 &= ~0x1L;
						value27 |= 0;
					}
					if (comboxstart1.Text == "Relay On")
					{
						value27 &= ~0x1L;
						value27 |= 1;
						value27 &= ~0x100L;
						value27 |= 0x100;
					}
					if (comboxstart1.Text == "Relay Off")
					{
						value27 &= ~0x1L;
						value27 |= 1;
						value27 &= ~0x100L;
						value27 |= 0x000;
					}
					if (comboxstart2.Text == "None")
					{
						value27 &= ~0x2L;
						value27 |= 0;
					}
					if (comboxstart2.Text == "Relay On")
					{
						value27 &= ~0x2L;
						value27 |= 0x0002;
						value27 &= ~0x200L;
						value27 |= 0x200;
					}
					if (comboxstart2.Text == "Relay Off")
					{
						value27 &= ~0x2L;
						value27 |= 0x0002;
						value27 &= ~0x200L;
						value27 |= 0;
					}

					// Both words are written whole through SetValue, so every bit of value26 and
					// value27 is sent, not just the ones changed here.
					SetValue(value26, relaystate);
					SetValue(value27, relaystart);
				}
				catch (Exception)
				{
					string message = "Only numbers";
					string caption = "Only numbers";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
				}
				// Reached after the catch as well, so the lock is released when a conversion
				// fails.
				Monitor.Exit(this);
			}
		}
		private void pictureBox2_Click(object sender, EventArgs e)
		{
			// Sets all 16 bits of remote1symbols0; pictureBox1_Click below clears the same 16
			// bits.
			m = 65535;
			SetMaskValue(65535, remote1symbols0);
		}
		private void pictureBox1_Click(object sender, EventArgs e)
		{
			m = 0;
			SetMaskValue(65535, remote1symbols0);
		}
		/// <summary>
		/// On Enter, writes textBox20 as hundredths to item 73 when the value is in range.
		/// Otherwise it shows a message and puts back the previous text from valueremote1.
		/// </summary>
		private void textBox20_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The XOR accepts values above -200 up to 199.99. For 50 it is true^false. For
					// -250 it is true^true and for 300 false^false, so both are rejected.
					if (Convert.ToDouble(textBox20.Text) <= 199.99 ^ Convert.ToDouble(textBox20.Text) <= -200)
					{
						Monitor.Enter(this);
						// Stored in hundredths, with Convert.ToInt64 rounding to the nearest whole
						// number. Example: 21.5 becomes 2150.
						long temp = Convert.ToInt64(Convert.ToDouble(textBox20.Text) * 100);
						SetValue(temp, 73);
						valueremote1 = textBox20.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption, buttons);
						textBox20.Text = valueremote1;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				textBox20.Text = valueremote1;
			}
		}
		/// <summary>
		/// Clicking saves the current text so that a rejected entry can be put back.
		/// </summary>
		private void textBox20_Click(object sender, EventArgs e)
		{
			valueremote1 = textBox20.Text;
		}
		/// <summary>
		/// Same checks and scaling as textBox20_KeyDown, written to remote0 with valueremote0 as
		/// the restore text.
		/// </summary>
		private void textBox26_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(textBox26.Text) <= 199.99 ^ Convert.ToDouble(textBox26.Text) <= -200)
					{
						Monitor.Enter(this);
						long temp = Convert.ToInt64(Convert.ToDouble(textBox26.Text) * 100);
						SetValue(temp, remote0);
						valueremote0 = textBox26.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption, buttons);
						textBox26.Text = valueremote0;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				textBox26.Text = valueremote0;
			}
		}
		private void textBox26_Click(object sender, EventArgs e)
		{
			valueremote0 = textBox26.Text;
		}
		/// <summary>
		/// Leaving the box applies the same check and write as pressing Enter, so an edit is sent
		/// even without Enter.
		/// </summary>
		private void textBox26_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(textBox26.Text) <= 199.99 ^ Convert.ToDouble(textBox26.Text) <= -200)
				{
					Monitor.Enter(this);
					long temp = Convert.ToInt64(Convert.ToDouble(textBox26.Text) * 100);
					SetValue(temp, remote0);
					valueremote0 = textBox26.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					textBox26.Text = valueremote0;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				textBox26.Text = valueremote0;
			}
		}
		/// <summary>
		/// Leaving textBox20 writes to remote1, while its Enter handler writes to item 73.
		/// </summary>
		private void textBox20_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(textBox20.Text) <= 199.99 ^ Convert.ToDouble(textBox20.Text) <= -200)
				{
					Monitor.Enter(this);
					long temp = Convert.ToInt64(Convert.ToDouble(textBox20.Text) * 100);
					SetValue(temp, remote1);
					valueremote1 = textBox20.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(message, caption, buttons);
					textBox20.Text = valueremote1;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				textBox20.Text = valueremote1;
			}
		}

		/// <summary>
		/// The expanded width 800 and the compact width 325 share height 465. button10 and button11
		/// toggle between them by swapping which of BtMinSize and BtMaxSize is visible.
		/// </summary>
		private void button10_Click(object sender, EventArgs e)
		{
			this.Size = new System.Drawing.Size(800, 465);
			BtMaxSize.Visible = false;
			BtMinSize.Visible = true;
			initializationToolStripMenuItem.Visible = false;
		}
		private void button11_Click(object sender, EventArgs e)
		{
			this.Size = new System.Drawing.Size(325, 465);
			BtMinSize.Visible = false;
			BtMaxSize.Visible = true;
		}

		/// <summary>
		/// Each show-mode check box owns one bit of showmode: checkBox2 to checkBox6 map to 1, 2,
		/// 4, 8 and 16. Unchecking writes 0 under the same mask.
		/// </summary>
		private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox2.Checked)
			{
				m = 1;
				SetMaskValue(1, showmode);
			}
			else
			{
				m = 0;
				SetMaskValue(1, showmode);
			}
		}
		private void checkBox3_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox3.Checked)
			{
				m = 2;
				SetMaskValue(2, showmode);
			}
			else
			{
				m = 0;
				SetMaskValue(2, showmode);
			}
		}

		private void checkBox4_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox4.Checked)
			{
				m = 4;
				SetMaskValue(4, showmode);
			}
			else
			{
				m = 0;
				SetMaskValue(4, showmode);
			}
		}

		private void checkBox5_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox5.Checked)
			{
				m = 8;
				SetMaskValue(8, showmode);
			}
			else
			{
				m = 0;
				SetMaskValue(8, showmode);
			}
		}

		private void checkBox6_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox6.Checked)
			{
				m = 16;
				SetMaskValue(16, showmode);
			}
			else
			{
				m = 0;
				SetMaskValue(16, showmode);
			}
		}

		/// <summary>
		/// The entry is scaled by 10 into the low byte of showtime. x&lt;=25 ^ x&lt;0 is false for
		/// negatives and for values above 25, so 0 to 25 is accepted. Example: 2.5 becomes 25, and
		/// 25 becomes 250, which still fits a byte.
		/// </summary>
		private void textBox50_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(textBox50.Text) <= 25 ^ Convert.ToDouble(textBox50.Text) < 0)
					{
						Monitor.Enter(this);
						m = (ushort)(Convert.ToInt64(Convert.ToDouble(textBox50.Text) * 10));
						SetMaskValue(255, showtime);
						// The accepted text is saved in valueremote1, the same field textBox20 and
						// the other boxes here use as their restore text.
						valueremote1 = textBox50.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 25)";
						string caption = "Only number (0 -> 25)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption, buttons);
						textBox50.Text = valueremote1;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 25)";
				string caption = "Only number (0 -> 25)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				textBox50.Text = valueremote1;
			}
		}
		/// <summary>
		/// Scaled by 10 and shifted into the high byte of editreturntime (mask 65280). The &lt;=0
		/// test rejects 0 itself, so the range is above 0 up to 25. Example: 1.2 becomes
		/// 12&lt;&lt;8 = 3072.
		/// </summary>
		private void textBox51_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(textBox51.Text) <= 25 ^ Convert.ToDouble(textBox51.Text) <= 0)
					{
						Monitor.Enter(this);
						m = (ushort)(Convert.ToInt64(Convert.ToDouble(textBox51.Text) * 10) << 8);
						SetMaskValue(65280, editreturntime);
						valueremote1 = textBox51.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0,01 -> 25)";
						string caption = "Only number (0,01 -> 25)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption, buttons);
						textBox51.Text = valueremote1;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0,01 -> 25)";
				string caption = "Only number (0,01 -> 25)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				textBox51.Text = valueremote1;
			}
		}
		/// <summary>
		/// Same range and scaling as textBox51_KeyDown, but the value goes into the low byte of
		/// longpushtime.
		/// </summary>
		private void textBox53_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(textBox53.Text) <= 25 ^ Convert.ToDouble(textBox53.Text) <= 0)
					{
						Monitor.Enter(this);
						m = (ushort)(Convert.ToInt64(Convert.ToDouble(textBox53.Text) * 10));
						SetMaskValue(255, longpushtime);
						valueremote1 = textBox53.Text;
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0,01 -> 25)";
						string caption = "Only number (0,01 -> 25)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption, buttons);
						textBox53.Text = valueremote1;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0,01 -> 25)";
				string caption = "Only number (0,01 -> 25)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				textBox53.Text = valueremote1;
			}
		}

		/// <summary>
		/// The five radio buttons put 0 to 4 into the high byte of quckeditmodenumber (0, 256, 512,
		/// 768, 1024 under mask 65280). The handlers don't test Checked, and CheckedChanged fires
		/// on unchecking as well.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
			Monitor.Enter(this);
			m = 0;
			SetMaskValue(65280, quckeditmodenumber);
			Monitor.Exit(this);
		}
		private void radioButton2_CheckedChanged(object sender, EventArgs e)
		{
			Monitor.Enter(this);
			m = 256;
			SetMaskValue(65280, quckeditmodenumber);
			Monitor.Exit(this);
		}
		private void radioButton3_CheckedChanged(object sender, EventArgs e)
		{
			Monitor.Enter(this);
			m = 512;
			SetMaskValue(65280, quckeditmodenumber);
			Monitor.Exit(this);
		}
		private void radioButton4_CheckedChanged(object sender, EventArgs e)
		{
			Monitor.Enter(this);
			m = 768;
			SetMaskValue(65280, quckeditmodenumber);
			Monitor.Exit(this);
		}
		private void radioButton5_CheckedChanged(object sender, EventArgs e)
		{
			Monitor.Enter(this);
			m = 1024;
			SetMaskValue(65280, quckeditmodenumber);
			Monitor.Exit(this);
		}

		/// <summary>
		/// Each operation-mode combo owns one bit of allowedoperationmodes: Temp 1, Humidity 2,
		/// Daytemp 4, Nighttemp 8, Outsidetemp 16, Dhwtemp 32, Fan 64, Heatingcurve 128,
		/// Presencemode 256, Daynightmode 512, HeatCool 1024, Remote0 2048, Remote1 4096. Text
		/// other than Disabled or Enabled writes nothing.
		/// </summary>
		private void comboBox11_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbModesDaytemp.Text == "Disabled")
			{
				m = 0;
				SetMaskValue(4, allowedoperationmodes);
			}
			if (CbModesDaytemp.Text == "Enabled")
			{
				m = 4;
				SetMaskValue(4, allowedoperationmodes);
			}
		}
		private void comboBox12_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbModesTemp.Text == "Disabled")
			{
				m = 0;
				SetMaskValue(1, allowedoperationmodes);
			}
			if (CbModesTemp.Text == "Enabled")
			{
				m = 1;
				SetMaskValue(1, allowedoperationmodes);
			}
		}
		private void comboBox10_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbModesHumidity.Text == "Disabled")
			{
				m = 0;
				SetMaskValue(2, allowedoperationmodes);
			}
			if (CbModesHumidity.Text == "Enabled")
			{
				m = 2;
				SetMaskValue(2, allowedoperationmodes);
			}
		}
		private void comboBox9_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbModesRemote0.Text == "Disabled")
			{
				m = 0;
				SetMaskValue(2048, allowedoperationmodes);
			}
			if (CbModesRemote0.Text == "Enabled")
			{
				m = 2048;
				SetMaskValue(2048, allowedoperationmodes);
			}
		}
		private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbModesRemote1.Text == "Disabled")
			{
				m = 0;
				SetMaskValue(4096, allowedoperationmodes);
			}
			if (CbModesRemote1.Text == "Enabled")
			{
				m = 4096;
				SetMaskValue(4096, allowedoperationmodes);
			}
		}
		private void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbModesNighttemp.Text == "Disabled")
			{
				m = 0;
				SetMaskValue(8, allowedoperationmodes);
			}
			if (CbModesNighttemp.Text == "Enabled")
			{
				m = 8;
				SetMaskValue(8, allowedoperationmodes);
			}
		}
		private void comboBox13_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbModesOutsidetemp.Text == "Disabled")
			{
				m = 0;
				SetMaskValue(16, allowedoperationmodes);
			}
			if (CbModesOutsidetemp.Text == "Enabled")
			{
				m = 16;
				SetMaskValue(16, allowedoperationmodes);
			}
		}
		private void comboBox6_SelectedIndexChanged_1(object sender, EventArgs e)
		{
			if (CbModesDhwtemp.Text == "Disabled")
			{
				m = 0;
				SetMaskValue(32, allowedoperationmodes);
			}
			if (CbModesDhwtemp.Text == "Enabled")
			{
				m = 32;
				SetMaskValue(32, allowedoperationmodes);
			}
		}
		private void comboBox14_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbModesFan.Text == "Disabled")
			{
				m = 0;
				SetMaskValue(64, allowedoperationmodes);
			}
			if (CbModesFan.Text == "Enabled")
			{
				m = 64;
				SetMaskValue(64, allowedoperationmodes);
			}
		}
		private void comboBox8_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbModesPresencemode.Text == "Disabled")
			{
				m = 0;
				SetMaskValue(256, allowedoperationmodes);
			}
			if (CbModesPresencemode.Text == "Enabled")
			{
				m = 256;
				SetMaskValue(256, allowedoperationmodes);
			}
		}
		private void comboBox15_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbModesDaynightmode.Text == "Disabled")
			{
				m = 0;
				SetMaskValue(512, allowedoperationmodes);
			}
			if (CbModesDaynightmode.Text == "Enabled")
			{
				m = 512;
				SetMaskValue(512, allowedoperationmodes);
			}
		}
		private void comboBox16_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbModesHeatCool.Text == "Disabled")
			{
				m = 0;
				SetMaskValue(1024, allowedoperationmodes);
			}
			if (CbModesHeatCool.Text == "Enabled")
			{
				m = 1024;
				SetMaskValue(1024, allowedoperationmodes);
			}
		}
		private void comboBox22_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbModesHeatingcurve.Text == "Disabled")
			{
				m = 0;
				SetMaskValue(128, allowedoperationmodes);
			}
			if (CbModesHeatingcurve.Text == "Enabled")
			{
				m = 128;
				SetMaskValue(128, allowedoperationmodes);
			}
		}

		/// <summary>
		/// Writes the minimum as hundredths to mintemp, over the same range (above -200 up to
		/// 199.99) as the remote boxes. A rejected entry is replaced with valueremote1.
		/// </summary>
		private void textBox32_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(textBox32.Text) <= 199.99 ^ Convert.ToDouble(textBox32.Text) <= -200)
					{
						Monitor.Enter(this);
						long temp = Convert.ToInt64(Convert.ToDouble(textBox32.Text) * 100);
						SetValue(temp, mintemp);
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption, buttons);
						textBox32.Text = valueremote1;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
				textBox32.Text = valueremote1;
			}
		}

		/// <summary>
		/// The step is taken in hundredths into the high byte of step2. The accepted range is above
		/// 0 up to 2.55, so 2.55 becomes 255&lt;&lt;8 = 65280, the full mask. A rejected entry only
		/// shows the message and the text is not restored.
		/// </summary>
		private void textBox57_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(textBox57.Text) <= 2.55 ^ Convert.ToDouble(textBox57.Text) <= 0)
					{
						Monitor.Enter(this);
						ushort temp = (ushort)(Convert.ToInt64(Convert.ToDouble(textBox57.Text) * 100) << 8);
						m = temp;
						SetMaskValue(65280, step2);
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0 -> 2,55)";
						string caption = "Only number (0 -> 2,55)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption, buttons);
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2,55)";
				string caption = "Only number (0 -> 2,55)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
			}
		}

		/// <summary>
		/// Writes minremote1 in hundredths over the same range as textBox32_KeyDown. Rejected text
		/// stays in the box.
		/// </summary>
		private void textBox56_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(textBox56.Text) <= 199.99 ^ Convert.ToDouble(textBox56.Text) <= -200)
					{
						Monitor.Enter(this);
						long temp = Convert.ToInt64(Convert.ToDouble(textBox56.Text) * 100);
						SetValue(temp, minremote1);
						Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(message, caption, buttons);
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result = MessageBox.Show(message, caption, buttons);
			}
		}
	}
}
