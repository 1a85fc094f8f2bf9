/*
 * Event handlers for one form that check what the user typed or picked and write it to device
 * registers, either whole through SetValue or as a bit field through SetMaskValue. Before every
 * SetMaskValue call the handler first sets the shared field m, so each call depends on m being
 * assigned first. Text boxes keep their last good text in valueremote1 or valueremote2, saved on
 * Enter or after an accepted entry, and put it back when input is rejected. Decimal entries are
 * scaled by 100 to integers, and pairs of decimal-place counts are packed into the two bytes of
 * one word. The parity, stop-bit and register-22 handlers write only while playserialportset is 1,
 * and most register writes sit between Monitor.Enter and Monitor.Exit on the form.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormUI : Form
	{
		/// <summary>
		/// On focus loss, packs two decimal-place counts into one word for decplaces4: textBox52 is
		/// the low byte and textBox55 the high byte, so 1 and 2 give (2 &lt;&lt; 8) + 1 = 513.
		/// </summary>
		private void textBox55_Leave(object sender, EventArgs e)
		{
			// The range test is an XOR: 1.5 gives true ^ false and passes, -1 gives true ^ true
			// and fails, 3 gives false ^ false and fails; empty or non-numeric text throws and
			// goes to the catch.
			try
			{
				// Only 0 to 2 passes here.
				if (Convert.ToDouble(this.textBox55.Text) <= 2.0 ^ Convert.ToDouble(this.textBox55.Text) < 0.0)
				{
					// Both boxes are read for one register value; the lock covers the write.
					short num = (short)Convert.ToInt64(Convert.ToDouble(this.textBox52.Text));
					// Convert.ToInt64 rounds to the nearest integer rather than truncating, so 1.6
					// becomes 2; textBox52 is parsed but not range checked, and a parse failure
					// there also lands in the catch.
					short num2 = (short)Convert.ToInt64(Convert.ToDouble(this.textBox55.Text));
					long num3 = Convert.ToInt16(num2 << 8) + Convert.ToInt16(num);
					Monitor.Enter(this);
					this.SetValue(num3, this.decplaces4);
					// The accepted text becomes the new restore point for the next rejected entry.
					this.valueremote1 = this.textBox55.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
					this.textBox55.Text = this.valueremote1;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				this.textBox55.Text = this.valueremote1;
			}
		}

		/// <summary>
		/// Acts only on Return; other keys do nothing. textBox62 gives the low byte and textBox61
		/// the high byte of the decplaces3 word, so 0 in textBox62 and 2 in textBox61 give 512.
		/// </summary>
		private void textBox62_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.textBox62.Text) <= 2.0 ^ Convert.ToDouble(this.textBox62.Text) < 0.0)
					{
						short num = (short)Convert.ToInt64(Convert.ToDouble(this.textBox62.Text));
						short num2 = (short)Convert.ToInt64(Convert.ToDouble(this.textBox61.Text));
						long num3 = Convert.ToInt16(num2 << 8) + Convert.ToInt16(num);
						Monitor.Enter(this);
						this.SetValue(num3, this.decplaces3);
						this.valueremote1 = this.textBox62.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
						this.textBox62.Text = this.valueremote1;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				this.textBox62.Text = this.valueremote1;
			}
		}

		/// <summary>
		/// Builds the same decplaces3 word as textBox62_KeyDown, but range checks textBox61, the
		/// high byte, and saves that box's text as the restore point.
		/// </summary>
		private void textBox61_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.textBox61.Text) <= 2.0 ^ Convert.ToDouble(this.textBox61.Text) < 0.0)
					{
						short num = (short)Convert.ToInt64(Convert.ToDouble(this.textBox62.Text));
						short num2 = (short)Convert.ToInt64(Convert.ToDouble(this.textBox61.Text));
						long num3 = Convert.ToInt16(num2 << 8) + Convert.ToInt16(num);
						Monitor.Enter(this);
						this.SetValue(num3, this.decplaces3);
						this.valueremote1 = this.textBox61.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
						this.textBox61.Text = this.valueremote1;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				this.textBox61.Text = this.valueremote1;
			}
		}

		/// <summary>
		/// Same write as textBox62_KeyDown, triggered by focus loss, so pressing Return and then
		/// leaving the box writes the same word twice.
		/// </summary>
		private void textBox62_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.textBox62.Text) <= 2.0 ^ Convert.ToDouble(this.textBox62.Text) < 0.0)
				{
					short num = (short)Convert.ToInt64(Convert.ToDouble(this.textBox62.Text));
					short num2 = (short)Convert.ToInt64(Convert.ToDouble(this.textBox61.Text));
					long num3 = Convert.ToInt16(num2 << 8) + Convert.ToInt16(num);
					Monitor.Enter(this);
					this.SetValue(num3, this.decplaces3);
					this.valueremote1 = this.textBox62.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
					this.textBox62.Text = this.valueremote1;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				this.textBox62.Text = this.valueremote1;
			}
		}

		/// <summary>
		/// Focus-loss twin of textBox61_KeyDown; the word still takes its low byte from textBox62.
		/// </summary>
		private void textBox61_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(this.textBox61.Text) <= 2.0 ^ Convert.ToDouble(this.textBox61.Text) < 0.0)
				{
					short num = (short)Convert.ToInt64(Convert.ToDouble(this.textBox62.Text));
					short num2 = (short)Convert.ToInt64(Convert.ToDouble(this.textBox61.Text));
					long num3 = Convert.ToInt16(num2 << 8) + Convert.ToInt16(num);
					Monitor.Enter(this);
					this.SetValue(num3, this.decplaces3);
					this.valueremote1 = this.textBox61.Text;
					Monitor.Exit(this);
				}
				else
				{
					MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
					this.textBox61.Text = this.valueremote1;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				this.textBox61.Text = this.valueremote1;
			}
		}

		/// <summary>
		/// Saves the text on entry so a rejected edit can be undone; valueremote1 is shared with
		/// textBox55, textBox61 and the Remote2Value, Remote3Value and Remote3 place boxes, so it
		/// holds whichever of them was entered or accepted last.
		/// </summary>
		private void textBox62_Enter(object sender, EventArgs e)
		{
			this.valueremote1 = this.textBox62.Text;
		}

		private void textBox61_Enter(object sender, EventArgs e)
		{
			this.valueremote1 = this.textBox61.Text;
		}

		/// <summary>
		/// Maps the text of CbBaudrate to the code in br, for example "9600" gives 13 and "115200"
		/// gives 17; text matching none of the eight rates leaves br unchanged, and nothing is
		/// written to the device here.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.CbBaudrate.Text == "1200")
			{
				this.br = 10;
			}
			if (this.CbBaudrate.Text == "2400")
			{
				this.br = 11;
			}
			if (this.CbBaudrate.Text == "4800")
			{
				this.br = 12;
			}
			if (this.CbBaudrate.Text == "9600")
			{
				this.br = 13;
			}
			if (this.CbBaudrate.Text == "19200")
			{
				this.br = 14;
			}
			if (this.CbBaudrate.Text == "38400")
			{
				this.br = 15;
			}
			if (this.CbBaudrate.Text == "57600")
			{
				this.br = 16;
			}
			if (this.CbBaudrate.Text == "115200")
			{
				this.br = 17;
			}
		}

		private void button29_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Repaints the whole form each time it moves.
		/// </summary>
		private void FormUI_LocationChanged(object sender, EventArgs e)
		{
			this.Refresh();
		}

		/// <summary>
		/// Parity goes to register 4 as (m, mask) pairs: None is m = 0 with mask 0x11, Even is m =
		/// 17 with mask 0x01, Odd is m = 17 with mask 0x10. Other text writes nothing.
		/// </summary>
		private void comboBox29_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.playserialportset == 1)
			{
				if (this.comboBox29.Text == "None")
				{
					this.m = 0;
					uint num = 4u;
					this.SetMaskValue(17L, (int)num);
				}
				if (this.comboBox29.Text == "Even")
				{
					this.m = 17;
					uint num = 4u;
					this.SetMaskValue(1L, (int)num);
				}
				if (this.comboBox29.Text == "Odd")
				{
					this.m = 17;
					uint num = 4u;
					this.SetMaskValue(16L, (int)num);
				}
			}
		}

		/// <summary>
		/// Stop bits also go to register 4 with m = 2; One passes mask 0 and Two passes mask 2, so
		/// only Two puts bit 1 inside the mask.
		/// </summary>
		private void comboBox28_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.playserialportset == 1)
			{
				if (this.comboBox28.Text == "One")
				{
					this.m = 2;
					uint num = 4u;
					this.SetMaskValue(0L, (int)num);
				}
				if (this.comboBox28.Text == "Two")
				{
					this.m = 2;
					uint num = 4u;
					this.SetMaskValue(2L, (int)num);
				}
			}
		}

		/// <summary>
		/// -257 is every bit except bit 8, and -2 every bit except bit 0. Disabled clears bit 8 of
		/// value6; Log(1) and Log(0) set it, then set or clear bit 0 of value25. Both registers are
		/// written on every change, even when value25 was not touched.
		/// </summary>
		private void comboBox33_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.playdigital == 1)
			{
				if (this.CbLatchStateDI1Enabled.Text == "Disabled")
				{
					this.value6 &= -257L;
				}
				if (this.CbLatchStateDI1Enabled.Text == "Log(1)")
				{
					this.value6 &= -257L;
					this.value6 |= 256L;
					this.value25 &= -2L;
					this.value25 |= 1L;
				}
				if (this.CbLatchStateDI1Enabled.Text == "Log(0)")
				{
					this.value6 &= -257L;
					this.value6 |= 256L;
					this.value25 &= -2L;
				}
				this.SetValue(this.value6, this.latchenable);
				this.SetValue(this.value25, this.latchstate);
			}
		}

		/// <summary>
		/// The number picked is shifted into bits 8 to 11 to match mask 0x0F00 on register 22, so 3
		/// gives 0x0300; Convert.ToUInt16 throws if the shifted value falls outside 0 to 65535.
		/// </summary>
		private void comboBox31_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.playserialportset == 1)
			{
				this.m = Convert.ToUInt16(Convert.ToInt64(this.comboBox31.Text) << 8);
				uint num = 22u;
				this.SetMaskValue(3840L, (int)num);
			}
		}

		/// <summary>
		/// Fills bits 12 to 15 of the same register 22 with mask 0xF000, so 2 gives 0x2000;
		/// together with comboBox31 the two boxes set separate nibbles of one word.
		/// </summary>
		private void comboBox30_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.playserialportset == 1)
			{
				this.m = Convert.ToUInt16(Convert.ToInt64(this.comboBox30.Text) << 12);
				int num = 22;
				this.SetMaskValue(61440L, num);
			}
		}

		/// <summary>
		/// Each of checkBox26 to checkBox33 owns one showmode bit: checked puts that bit in m,
		/// unchecked puts 0, and the mask is always that single bit, so the other bits are passed
		/// outside the mask. These run without the playserialportset guard.
		/// </summary>
		private void checkBox26_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBox26.Checked)
			{
				this.m = 32;
				this.SetMaskValue(32L, this.showmode);
			}
			else
			{
				this.m = 0;
				this.SetMaskValue(32L, this.showmode);
			}
		}

		private void checkBox27_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBox27.Checked)
			{
				this.m = 64;
				this.SetMaskValue(64L, this.showmode);
			}
			else
			{
				this.m = 0;
				this.SetMaskValue(64L, this.showmode);
			}
		}

		private void checkBox28_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBox28.Checked)
			{
				this.m = 128;
				this.SetMaskValue(128L, this.showmode);
			}
			else
			{
				this.m = 0;
				this.SetMaskValue(128L, this.showmode);
			}
		}

		/// <summary>
		/// 256 is bit 8, the middle of the run from bit 5 (checkBox26) to bit 12 (checkBox33).
		/// </summary>
		private void checkBox29_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBox29.Checked)
			{
				this.m = 256;
				this.SetMaskValue(256L, this.showmode);
			}
			else
			{
				this.m = 0;
				this.SetMaskValue(256L, this.showmode);
			}
		}

		private void checkBox30_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBox30.Checked)
			{
				this.m = 512;
				this.SetMaskValue(512L, this.showmode);
			}
			else
			{
				this.m = 0;
				this.SetMaskValue(512L, this.showmode);
			}
		}

		private void checkBox31_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBox31.Checked)
			{
				this.m = 1024;
				this.SetMaskValue(1024L, this.showmode);
			}
			else
			{
				this.m = 0;
				this.SetMaskValue(1024L, this.showmode);
			}
		}

		private void checkBox32_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBox32.Checked)
			{
				this.m = 2048;
				this.SetMaskValue(2048L, this.showmode);
			}
			else
			{
				this.m = 0;
				this.SetMaskValue(2048L, this.showmode);
			}
		}

		private void checkBox33_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBox33.Checked)
			{
				this.m = 4096;
				this.SetMaskValue(4096L, this.showmode);
			}
			else
			{
				this.m = 0;
				this.SetMaskValue(4096L, this.showmode);
			}
		}

		/// <summary>
		/// Saves the restore point shared by the Remote2 step, limit and place boxes and by
		/// TbRemote3Step.
		/// </summary>
		private void TbRemote2Step_Enter(object sender, EventArgs e)
		{
			this.valueremote2 = this.TbRemote2Step.Text;
		}

		private void TbRemote2Step_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Values above 0 and up to 2.55 pass; 0 gives true ^ true and fails. The value
					// times 100 fills the low byte of step3, so 1.25 gives 125 and 2.55 gives 255,
					// the largest byte.
					if (Convert.ToDouble(this.TbRemote2Step.Text) <= 2.55 ^ Convert.ToDouble(this.TbRemote2Step.Text) <= 0.0)
					{
						Monitor.Enter(this);
						this.m = (ushort)Convert.ToInt64(Convert.ToDouble(this.TbRemote2Step.Text) * 100.0);
						this.SetMaskValue(255L, this.step3);
						this.valueremote2 = this.TbRemote2Step.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
						this.TbRemote2Step.Text = this.valueremote2;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
				this.TbRemote2Step.Text = this.valueremote2;
			}
		}

		private void TbRemote2Min_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Passes values above -200 and up to 199.99. The value is scaled to
					// hundredths, so -12.5 is written as -1250 and 199.99 as 19999.
					if (Convert.ToDouble(this.TbRemote2Min.Text) <= 199.99 ^ Convert.ToDouble(this.TbRemote2Min.Text) <= -200.0)
					{
						Monitor.Enter(this);
						long num = Convert.ToInt64(Convert.ToDouble(this.TbRemote2Min.Text) * 100.0);
						this.SetValue(num, this.minremote2);
						this.valueremote2 = this.TbRemote2Min.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						this.TbRemote2Min.Text = this.valueremote2;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.TbRemote2Min.Text = this.valueremote2;
			}
		}

		private void TbRemote2Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same range and scaling as the minimum, written to maxremote2; a rejection
					// restores valueremote2, which may have been saved by a different Remote2 box.
					if (Convert.ToDouble(this.TbRemote2Max.Text) <= 199.99 ^ Convert.ToDouble(this.TbRemote2Max.Text) <= -200.0)
					{
						Monitor.Enter(this);
						long num = Convert.ToInt64(Convert.ToDouble(this.TbRemote2Max.Text) * 100.0);
						this.SetValue(num, this.maxremote2);
						this.valueremote2 = this.TbRemote2Max.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						this.TbRemote2Max.Text = this.valueremote2;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.TbRemote2Max.Text = this.valueremote2;
			}
		}

		/// <summary>
		/// Packs the decplaces5 word with TbShowPlacesRemote2 as the low byte and
		/// TbSetPlacesRemote2 as the high byte; only the box that raised the event is range
		/// checked.
		/// </summary>
		private void TbShowPlacesRemote2_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.TbShowPlacesRemote2.Text) <= 2.0 ^ Convert.ToDouble(this.TbShowPlacesRemote2.Text) < 0.0)
					{
						short num = (short)Convert.ToInt64(Convert.ToDouble(this.TbShowPlacesRemote2.Text));
						short num2 = (short)Convert.ToInt64(Convert.ToDouble(this.TbSetPlacesRemote2.Text));
						long num3 = Convert.ToInt16(num2 << 8) + Convert.ToInt16(num);
						Monitor.Enter(this);
						this.SetValue(num3, this.decplaces5);
						this.valueremote2 = this.TbShowPlacesRemote2.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
						this.TbShowPlacesRemote2.Text = this.valueremote2;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				this.TbShowPlacesRemote2.Text = this.valueremote2;
			}
		}

		/// <summary>
		/// Builds the same decplaces5 word from the same two boxes, checking the set-places box
		/// instead.
		/// </summary>
		private void TbSetPlacesRemote2_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.TbSetPlacesRemote2.Text) <= 2.0 ^ Convert.ToDouble(this.TbSetPlacesRemote2.Text) < 0.0)
					{
						short num = (short)Convert.ToInt64(Convert.ToDouble(this.TbShowPlacesRemote2.Text));
						short num2 = (short)Convert.ToInt64(Convert.ToDouble(this.TbSetPlacesRemote2.Text));
						long num3 = Convert.ToInt16(num2 << 8) + Convert.ToInt16(num);
						Monitor.Enter(this);
						this.SetValue(num3, this.decplaces5);
						this.valueremote2 = this.TbSetPlacesRemote2.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
						this.TbSetPlacesRemote2.Text = this.valueremote2;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				this.TbSetPlacesRemote2.Text = this.valueremote2;
			}
		}

		private void TbRemote2Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same range and scaling as the Remote2 limits, written to remote2. The
					// previous text comes from valueremote1, saved when the box is entered.
					if (Convert.ToDouble(this.TbRemote2Value.Text) <= 199.99 ^ Convert.ToDouble(this.TbRemote2Value.Text) <= -200.0)
					{
						Monitor.Enter(this);
						long num = Convert.ToInt64(Convert.ToDouble(this.TbRemote2Value.Text) * 100.0);
						this.SetValue(num, this.remote2);
						this.valueremote1 = this.TbRemote2Value.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						this.TbRemote2Value.Text = this.valueremote1;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.TbRemote2Value.Text = this.valueremote1;
			}
		}

		/// <summary>
		/// Same range and scaling as TbRemote2Value, written to remote3; rejection restores
		/// valueremote1.
		/// </summary>
		private void TbRemote3Value_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.TbRemote3Value.Text) <= 199.99 ^ Convert.ToDouble(this.TbRemote3Value.Text) <= -200.0)
					{
						Monitor.Enter(this);
						long num = Convert.ToInt64(Convert.ToDouble(this.TbRemote3Value.Text) * 100.0);
						this.SetValue(num, this.remote3);
						this.valueremote1 = this.TbRemote3Value.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
						this.TbRemote3Value.Text = this.valueremote1;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
				this.TbRemote3Value.Text = this.valueremote1;
			}
		}

		private void TbRemote3Step_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.TbRemote3Step.Text) <= 2.55 ^ Convert.ToDouble(this.TbRemote3Step.Text) <= 0.0)
					{
						Monitor.Enter(this);
						// Fills the high byte of step3, leaving the Remote2 step in the low byte
						// untouched: 1.5 gives 150 << 8 = 38400 (0x9600) with mask 0xFF00.
						this.m = (ushort)(Convert.ToInt64(Convert.ToDouble(this.TbRemote3Step.Text) * 100.0) << 8);
						this.SetMaskValue(65280L, this.step3);
						this.valueremote2 = this.TbRemote3Step.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
						this.TbRemote3Step.Text = this.valueremote2;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
				this.TbRemote3Step.Text = this.valueremote2;
			}
		}

		/// <summary>
		/// Unlike the Remote2 limits, a rejected entry stays in the box: no restore point is read
		/// or saved here.
		/// </summary>
		private void TbRemote3Min_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.TbRemote3Min.Text) <= 199.99 ^ Convert.ToDouble(this.TbRemote3Min.Text) <= -200.0)
					{
						Monitor.Enter(this);
						long num = Convert.ToInt64(Convert.ToDouble(this.TbRemote3Min.Text) * 100.0);
						this.SetValue(num, this.minremote3);
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Writes maxremote3 with the same range and hundredths scaling as TbRemote3Min; a rejected
		/// entry also stays in the box.
		/// </summary>
		private void TbRemote3Max_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.TbRemote3Max.Text) <= 199.99 ^ Convert.ToDouble(this.TbRemote3Max.Text) <= -200.0)
					{
						Monitor.Enter(this);
						long num = Convert.ToInt64(Convert.ToDouble(this.TbRemote3Max.Text) * 100.0);
						this.SetValue(num, this.maxremote3);
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Packs the decplaces6 word with TbShowPlacesRemote3 as the low byte and
		/// TbSetPlacesRemote3 as the high byte, so 2 and 1 give (1 &lt;&lt; 8) + 2 = 258.
		/// </summary>
		private void TbSetPlacesRemote3_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.TbSetPlacesRemote3.Text) <= 2.0 ^ Convert.ToDouble(this.TbSetPlacesRemote3.Text) < 0.0)
					{
						short num = (short)Convert.ToInt64(Convert.ToDouble(this.TbShowPlacesRemote3.Text));
						short num2 = (short)Convert.ToInt64(Convert.ToDouble(this.TbSetPlacesRemote3.Text));
						long num3 = Convert.ToInt16(num2 << 8) + Convert.ToInt16(num);
						Monitor.Enter(this);
						this.SetValue(num3, this.decplaces6);
						this.valueremote1 = this.TbSetPlacesRemote3.Text;
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
						this.TbSetPlacesRemote3.Text = this.valueremote1;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				this.TbSetPlacesRemote3.Text = this.valueremote1;
			}
		}

		private void TbShowPlacesRemote3_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(this.TbShowPlacesRemote3.Text) <= 2.0 ^ Convert.ToDouble(this.TbShowPlacesRemote3.Text) < 0.0)
					{
						short num = (short)Convert.ToInt64(Convert.ToDouble(this.TbShowPlacesRemote3.Text));
						short num2 = (short)Convert.ToInt64(Convert.ToDouble(this.TbSetPlacesRemote3.Text));
						long num3 = Convert.ToInt16(num2 << 8) + Convert.ToInt16(num);
						Monitor.Enter(this);
						this.SetValue(num3, this.decplaces6);
						this.valueremote1 = this.TbShowPlacesRemote3.Text;
						// Allows one more character in TbRemote3Value for each shown decimal
						// place, so -199.99, seven characters, fits at two places. Text such as
						// "2.0" passes the range test but matches none of these, leaving MaxLength
						// as it was.
						if (this.TbShowPlacesRemote3.Text == "2")
						{
							this.TbRemote3Value.MaxLength = 7;
						}
						else if (this.TbShowPlacesRemote3.Text == "1")
						{
							this.TbRemote3Value.MaxLength = 6;
						}
						else if (this.TbShowPlacesRemote3.Text == "0")
						{
							this.TbRemote3Value.MaxLength = 5;
						}
						Monitor.Exit(this);
					}
					else
					{
						MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
						this.TbShowPlacesRemote3.Text = this.valueremote1;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
				this.TbShowPlacesRemote3.Text = this.valueremote1;
			}
		}
	}
}
