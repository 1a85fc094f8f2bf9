/*
 * Event handlers that turn control changes into SetMaskValue calls, driver writes through mDriver,
 * or window resizing. The range combo boxes for analog inputs 7 and 8 pause ReadingTimer around a
 * confirmation dialog, then write a 4-bit code into that input's nibble. The analog-output boxes
 * parse 0–10 text, scale it and pass it to rozsah() under a lock on the form; AO1–AO5 keep the
 * last accepted text so bad entries can be restored. The selection handlers for ranges, logic
 * modes and relay start states act only when playrozsah or s is 1.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Data;



namespace Galsavel
{
	public partial class FormMultiIOII : Form
	{
		/// <summary>
		/// Applies the range picked for analog input 7. Each branch stops ReadingTimer and shows a
		/// one-button dialog that blocks until dismissed. It then writes a code into mask 0x0F00
		/// with third argument 5 and sets the unit label. Codes: Pt1000 and Pt1000/3850 give
		/// 0x0100, 0-10V gives 0x0200, 0-1600Ohm and both Ni1000 entries give 0x0300, and 0-5000Ohm
		/// gives 0x0500. Text that matches no branch changes nothing, and nothing runs unless
		/// playrozsah is 1.
		/// </summary>
		void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (playrozsah == 1)
			{
				if (CbRozsah7.Text == "Pt1000")
				{
					// The timer is stopped before the modal dialog, because a WinForms timer keeps
					// ticking inside the dialog's message loop.
					ReadingTimer.Enabled = false;
					string message = "Check if Pt1000 sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					SetMaskValue(0x0F00, 0x0100, 5);
					AI7Jednotka.Text = "°C";
					ReadingTimer.Enabled = true;
				}

				if (CbRozsah7.Text == "0-10V")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if voltage sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					// Here and in the 0-1600Ohm, Ni1000 and Pt1000/3850 branches the timer is
					// re-enabled before SetMaskValue; the Pt1000 and 0-5000Ohm branches re-enable
					// it afterwards.
					ReadingTimer.Enabled = true;
					SetMaskValue(0x0F00, 0x0200, 5);
					AI7Jednotka.Text = "V";
				}

				if (CbRozsah7.Text == "0-1600Ohm")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if resistance sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					ReadingTimer.Enabled = true;
					SetMaskValue(0x0F00, 0x0300, 5);
					AI7Jednotka.Text = "Ohm";
				}



				if (CbRozsah7.Text == "0-5000Ohm")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if resistance sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					SetMaskValue(0x0F00, 0x0500, 5);
					AI7Jednotka.Text = "Ohm";
					ReadingTimer.Enabled = true;
				}

				if (CbRozsah7.Text == "Ni1000/5000")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					ReadingTimer.Enabled = true;
					// Both Ni1000 entries write the same code 0x0300 as 0-1600Ohm; only the unit
					// label differs, °C instead of Ohm.
					SetMaskValue(0x0F00, 0x0300, 5);
					AI7Jednotka.Text = "°C";
				}

				if (CbRozsah7.Text == "Ni1000/6180")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					ReadingTimer.Enabled = true;
					SetMaskValue(0x0F00, 0x0300, 5);
					AI7Jednotka.Text = "°C";
				}

				if (CbRozsah7.Text == "Pt1000/3850")
				{
					// Pt1000/3850 writes the same 0x0100 as plain Pt1000; only the dialog text
					// differs.
					ReadingTimer.Enabled = false;
					string message = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					ReadingTimer.Enabled = true;
					SetMaskValue(0x0F00, 0x0100, 5);
					AI7Jednotka.Text = "°C";
				}
			}
		}

		/// <summary>
		/// Same table as input 7, shifted one nibble left into mask 0xF000. For example, Pt1000
		/// writes 0x1000 instead of 0x0100, and 0-5000Ohm writes 0x5000 instead of 0x0500.
		/// </summary>
		void comboBox8_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (playrozsah == 1)
			{
				if (CbRozsah8.Text == "Pt1000")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Pt1000 sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					SetMaskValue(0xF000, 0x1000, 5);
					AI8Jednotka.Text = "°C";
					ReadingTimer.Enabled = true;
				}

				if (CbRozsah8.Text == "0-10V")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if voltage sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					ReadingTimer.Enabled = true;
					SetMaskValue(0xF000, 0x2000, 5);
					AI8Jednotka.Text = "V";
				}

				if (CbRozsah8.Text == "0-1600Ohm")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if resistance sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					ReadingTimer.Enabled = true;
					SetMaskValue(0xF000, 0x3000, 5);
					AI8Jednotka.Text = "Ohm";
				}



				if (CbRozsah8.Text == "0-5000Ohm")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if resistance sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					SetMaskValue(0xF000, 0x5000, 5);
					AI8Jednotka.Text = "Ohm";
					ReadingTimer.Enabled = true;
				}

				if (CbRozsah8.Text == "Ni1000/5000")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					ReadingTimer.Enabled = true;
					SetMaskValue(0xF000, 0x3000, 5);
					AI8Jednotka.Text = "°C";
				}

				if (CbRozsah8.Text == "Ni1000/6180")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					ReadingTimer.Enabled = true;
					SetMaskValue(0xF000, 0x3000, 5);
					AI8Jednotka.Text = "°C";
				}

				if (CbRozsah8.Text == "Pt1000/3850")
				{
					ReadingTimer.Enabled = false;
					string message = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
					string caption = "CHECK!";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					ReadingTimer.Enabled = true;
					SetMaskValue(0xF000, 0x1000, 5);
					AI8Jednotka.Text = "°C";
				}
			}
		}
		
		/// <summary>
		/// Fixes the window at 800x500 by setting Size, MinimumSize and MaximumSize to the same
		/// value, so the user cannot drag it larger or smaller. It also swaps BtMaxSize for
		/// BtMinSize. When FormMain.heslo is 1 the initialization menu item is shown. When it is 3
		/// the fixed size becomes 960x500, which wins because it is applied last.
		/// </summary>
		void button1_Click(object sender, EventArgs e)
		{
            this.Size = new System.Drawing.Size(800, 500);
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.MaximumSize = new System.Drawing.Size(800, 500);
			BtMaxSize.Visible = false;
			BtMinSize.Visible = true;
			if (FormMain.heslo == 1)
			{
				initializationToolStripMenuItem.Visible = true;
			}
			if (FormMain.heslo == 3)
			{
				this.Size = new System.Drawing.Size(960, 500);
                this.MinimumSize = new System.Drawing.Size(960, 500);
                this.MaximumSize = new System.Drawing.Size(960, 500);
			}
		}
		
		/// <summary>
		/// Changes only Size to 317x486 and shows BtMaxSize; MinimumSize, MaximumSize and BtMinSize
		/// keep whatever the other resize handlers left.
		/// </summary>
		void button2_Click(object sender, EventArgs e)
		{
            this.Size = new System.Drawing.Size(317, 486);
			BtMaxSize.Visible = true;

		}
		
		/// <summary>
		/// Fixed 475x500 layout, with min and max pinned the same way as button1_Click; it shows
		/// BtMaxSize and hides BtMinSize.
		/// </summary>
		void button7_Click(object sender, EventArgs e)
		{
            this.Size = new System.Drawing.Size(475, 500);
            this.MinimumSize = new System.Drawing.Size(475, 500);
            this.MaximumSize = new System.Drawing.Size(475, 500);
			BtMaxSize.Visible=true;
			BtMinSize.Visible = false;
		}
		
		/// <summary>
		/// Maps the baud-rate text to the code kept in br: 1200→10, 2400→11, 4800→12, 9600→13,
		/// 19200→14. Any other text leaves br at its previous value. button2_Click_1 reads br when
		/// the new settings are written.
		/// </summary>
		void comboBox23_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbBaudrate.Text == "1200")
			{
				br = 10;

			}
			if (CbBaudrate.Text == "2400")
			{
				br = 11;
			}

			if (CbBaudrate.Text == "4800")
			{
				br = 12;
			}

			if (CbBaudrate.Text == "9600")
			{
				br = 13;
			}

			if (CbBaudrate.Text == "19200")
			{
				br = 14;
			}
		}
		
		/// <summary>
		/// Writes bit 0x0100 with third argument 9, first as 0 and then as 1, so the bit ends set
		/// after passing through 0. button18 to button24 do the same for bits 0x0200 through
		/// 0x8000, the same bits that logic combo boxes 33–40 write.
		/// </summary>
		void button17_Click_1(object sender, EventArgs e)
		{
			SetMaskValue(0x0100, 0x0000, 9);
			SetMaskValue(0x0100, 0x0100, 9);
		}

		void button18_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0200, 0x0000, 9);
			SetMaskValue(0x0200, 0x0200, 9);

		}

		void button19_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0400, 0x0000, 9);
			SetMaskValue(0x0400, 0x0400, 9);
		}

		void button20_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0800, 0x0000, 9);
			SetMaskValue(0x0800, 0x0800, 9);
		}

		void button21_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x1000, 0x0000, 9);
			SetMaskValue(0x1000, 0x1000, 9);
		}

		void button22_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x2000, 0x0000, 9);
			SetMaskValue(0x2000, 0x2000, 9);
		}

		void button23_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x4000, 0x0000, 9);
			SetMaskValue(0x4000, 0x4000, 9);
		}

		void button24_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x8000, 0x0000, 9);
			SetMaskValue(0x8000, 0x8000, 9);
		}

		void comboBox9_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(CbAO1.Text) <= 10)
				{
					// The lock is taken on the form instance, so setting y and z and calling
					// rozsah() happen as one unit against any other code locking the same object.
					// The finally releases the lock even if parsing or rozsah() throws.
					Monitor.Enter(this);
					try
					{
						y = 10;
						// Dividing by 2.442002442002442e-08 is the same as multiplying by
						// 40,950,000. Convert.ToInt64 rounds the double, then integer division by
						// 100000 truncates: 10 gives 409,500,000 / 100000 = 4095, and 5 gives
						// 204,750,000 / 100000 = 2047.
						z = Convert.ToInt64((Convert.ToDouble(CbAO1.Text) / 2.442002442002442e-08))/100000; 
						rozsah();
						AO1 = CbAO1.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (0-10)";
					string caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					CbAO1.Text = AO1;
				}
			}
			catch(Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbAO1.Text = AO1;
			}
		}
		
		/// <summary>
		/// Same as comboBox9_Leave but for CbAO2, with y = 11 and AO2; outputs 3, 4 and 5 below use
		/// y = 12, 13 and 14.
		/// </summary>
		void comboBox10_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(CbAO2.Text) <= 10)
				{
					Monitor.Enter(this);
					try
					{
						y = 11;
						z = Convert.ToInt64((Convert.ToDouble(CbAO2.Text) / 2.442002442002442e-08))/100000; 
						rozsah();
						AO2 = CbAO2.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (0-10)";
					string caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					CbAO2.Text = AO2;
				}
			}
			catch(Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbAO2.Text = AO2;
			}
		}
		
		
		/// <summary>
		/// Output 3: y = 12, restores from AO3.
		/// </summary>
		void comboBox11_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(CbAO3.Text) <= 10)
				{
					Monitor.Enter(this);
					try
					{
						y = 12;
						z = Convert.ToInt64((Convert.ToDouble(CbAO3.Text) / 2.442002442002442e-08))/100000; 
						rozsah();
						AO3 = CbAO3.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (0-10)";
					string caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					CbAO3.Text = AO3;
				}
			}
			catch(Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbAO3.Text = AO3;
			}
		}
		/// <summary>
		/// Output 4: y = 13, restores from AO4.
		/// </summary>
		void comboBox12_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(CbAO4.Text) <= 10)
				{
					Monitor.Enter(this);
					try
					{
						y = 13;
						z = Convert.ToInt64((Convert.ToDouble(CbAO4.Text) / 2.442002442002442e-08))/100000; 
						rozsah();
						AO4 = CbAO4.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (0-10)";
					string caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					CbAO4.Text = AO4;
				}
			}
			catch(Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbAO4.Text = AO4;
			}
			
		}
		/// <summary>
		/// Output 5: y = 14, restores from AO5.
		/// </summary>
		void comboBox13_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(CbAO5.Text) <= 10)
				{
					Monitor.Enter(this);
					try
					{
						y = 14;
						z = Convert.ToInt64((Convert.ToDouble(CbAO5.Text) / 2.442002442002442e-08))/100000; 
						rozsah();
						AO5 = CbAO5.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (0-10)";
					string caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					CbAO5.Text = AO5;
				}
			}
			catch(Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbAO5.Text = AO5;
			}
			
		}
		
		/// <summary>
		/// Stores the box's text when it is clicked, so that a rejected edit in the Leave or
		/// KeyDown handlers can restore the value shown before editing. comboBox10–13_Click do the
		/// same for AO2–AO5.
		/// </summary>
		void comboBox9_Click(object sender, EventArgs e)
		{
			AO1 = CbAO1.Text;
		}
		
		void comboBox10_Click(object sender, EventArgs e)
		{
			AO2 = CbAO2.Text;
		}
		
		void comboBox11_Click(object sender, EventArgs e)
		{
			AO3 = CbAO3.Text;
		}
		
		void comboBox12_Click(object sender, EventArgs e)
		{
			AO4 = CbAO4.Text;
		}
		
		void comboBox13_Click(object sender, EventArgs e)
		{
			AO5 = CbAO5.Text;
		}
		
		/// <summary>
		/// Writes a new address and baud code. ReadingTimer stays off for the whole operation, and
		/// the outer finally restarts it even when a step throws. The success dialog appears only
		/// if every write completes; otherwise the exception leaves the handler once both finally
		/// blocks have run.
		/// </summary>
		void button2_Click_1(object sender, EventArgs e)
		{
			y = 2;
			ReadingTimer.Enabled = false;
			try
			{
				// Runs before the lock is taken and before y changes from 2 to 3.
				SetMaskValue(0x0001, 1, 2);
				y = 3;
				Monitor.Enter(this);
				try
				{
					CreateAndRegisterVariables();
					// mStatusItem is updated from the driver before mStatus is read and written
					// back.
					mDriver.UpdateItem(mStatusItem);
					RuntimeValueAttributes rvaWrite;
					// The value read here is replaced on the next line; the call matters for
					// rvaWrite, the attributes handed back to SetInt64Value.
					Int64 wValue = mStatus.GetInt64(ValueSelection.Write, out rvaWrite, ValueTransformation.ApplyConversionFormula);
					// Packs the baud code into the high byte and the address into the low byte. For
					// example, br = 13 (9600) and address 5 give (13 << 8) + 5 = 3333. A non-numeric
					// CbNewAdress throws here; the finally blocks release the lock and restart the timer.
					wValue = ( br << 8 ) + Convert.ToInt32(CbNewAdress.Text);
					// An address above 255 spills into the baud byte: br 13 with address 256 packs
					// to 3584, the same as br 14 with address 0. The packed value is stored as
					// XValue with the same conversion option used for the read, then sent with
					// WriteItem.
					mStatus.SetInt64Value(ValueSelection.XValue, wValue, rvaWrite, ValueTransformation.ApplyConversionFormula);
					mDriver.WriteItem(mStatusItem);
				}
				finally
				{
					Monitor.Exit(this);
				}
				string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
				string caption = "Writing to EEPROM finished";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
			}
			finally
			{
				ReadingTimer.Enabled = true;
			}
		}

		/// <summary>
		/// Return-key version of comboBox9_Leave; any other key does nothing. The same 0–10 check,
		/// scaling, lock and restore-on-error apply. Pressing Return and then leaving the box runs
		/// rozsah() twice with the same values.
		/// </summary>
		void comboBox9_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(CbAO1.Text) <= 10)
					{
						Monitor.Enter(this);
						try
						{
							y = 10;
							z = Convert.ToInt64((Convert.ToDouble(CbAO1.Text) / 2.442002442002442e-08)) / 100000;
							rozsah();
							AO1 = CbAO1.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (0-10)";
						string caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						CbAO1.Text = AO1;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbAO1.Text = AO1;
			}
		}

		/// <summary>
		/// Outputs 2–5 repeat the Return handling with y = 11 through 14.
		/// </summary>
		void comboBox10_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(CbAO2.Text) <= 10)
					{
						Monitor.Enter(this);
						try
						{
							y = 11;
							z = Convert.ToInt64((Convert.ToDouble(CbAO2.Text) / 2.442002442002442e-08)) / 100000;
							rozsah();
							AO2 = CbAO2.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (0-10)";
						string caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						CbAO2.Text = AO2;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbAO2.Text = AO2;
			}
		}

		void comboBox11_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(CbAO3.Text) <= 10)
					{
						Monitor.Enter(this);
						try
						{
							y = 12;
							z = Convert.ToInt64((Convert.ToDouble(CbAO3.Text) / 2.442002442002442e-08)) / 100000;
							rozsah();
							AO3 = CbAO3.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (0-10)";
						string caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						CbAO3.Text = AO3;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbAO3.Text = AO3;
			}
		}

		void comboBox12_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(CbAO4.Text) <= 10)
					{
						Monitor.Enter(this);
						try
						{
							y = 13;
							z = Convert.ToInt64((Convert.ToDouble(CbAO4.Text) / 2.442002442002442e-08)) / 100000;
							rozsah();
							AO4 = CbAO4.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (0-10)";
						string caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						CbAO4.Text = AO4;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbAO4.Text = AO4;
			}

		}
		/// <summary>
		/// Output 5, y = 14.
		/// </summary>
		void comboBox13_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(CbAO5.Text) <= 10)
					{
						Monitor.Enter(this);
						try
						{
							y = 14;
							z = Convert.ToInt64((Convert.ToDouble(CbAO5.Text) / 2.442002442002442e-08)) / 100000;
							rozsah();
							AO5 = CbAO5.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (0-10)";
						string caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						CbAO5.Text = AO5;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbAO5.Text = AO5;
			}

		}

		/// <summary>
		/// Shows a modal notice first; only after it is dismissed does it uncheck the four
		/// calibration boxes and both test boxes and log the cancellation in textBox1. Clearing
		/// these check boxes is the handler's only cancelling action.
		/// </summary>
		void button4_Click_2(object sender, EventArgs e)
		{
			string message = "Wait for finish!";
			string caption = "Canceling...................";
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result;
			result = MessageBox.Show(message, caption, buttons);
			Calibration1600Ohm.Checked = false;
			Calibration5000Ohm.Checked = false;
			Calibration10V.Checked = false;
			Calibration20mA.Checked = false;
			CbAnalogOutputsTest.Checked = false;
			CbRelaysTest.Checked = false;
			textBox1.AppendText("Canceled by user!" + "\r\n");
		}
		
		/// <summary>
		/// Sets the logic mode of channel 1 when s is 1. Log(1) and Log(0) both set bit 0x0100
		/// under third argument 9, then write bit 0x0001 under 6 as 1 or 0. None clears only the
		/// bit under 9 and leaves the bit under 6 at its last value. Channel n uses 0x0100 &lt;&lt;
		/// (n-1) and 0x0001 &lt;&lt; (n-1), so comboBox40 (n = 8) uses 0x8000 and 0x0080.
		/// </summary>
		void comboBox33_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (s == 1)
			{
				if (comboBox33.Text == "Log(1)"){
					SetMaskValue(0x0100, 0x100, 9);
					SetMaskValue(0x0001, 0x0001, 6);
				}
                if (comboBox33.Text == "Log(0)"){
					SetMaskValue(0x0100, 0x100, 9);
					SetMaskValue(0x0001, 0x0000, 6);
				}
                if (comboBox33.Text == "None"){
					SetMaskValue(0x0100, 0x000, 9);
                }
			}
		}

		/// <summary>
		/// Channel 2: bits 0x0200 and 0x0002.
		/// </summary>
		void comboBox34_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (s == 1){
				if (comboBox34.Text == "Log(1)"){
					SetMaskValue(0x0200, 0x200, 9);
					SetMaskValue(0x0002, 0x0002, 6);
				}
                if (comboBox34.Text == "Log(0)"){
					SetMaskValue(0x0200, 0x200, 9);
					SetMaskValue(0x0002, 0x0000, 6);
				}
                if (comboBox34.Text == "None"){
					SetMaskValue(0x0200, 0x000, 9);
                }
			}

		}
		
		/// <summary>
		/// Channel 3: bits 0x0400 and 0x0004.
		/// </summary>
		void comboBox35_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (s == 1)
			{
				if (comboBox35.Text == "Log(1)"){
					SetMaskValue(0x0400, 0x400, 9);
					SetMaskValue(0x0004, 0x0004, 6);
				}
                if (comboBox35.Text == "Log(0)"){
					SetMaskValue(0x0400, 0x400, 9);
					SetMaskValue(0x0004, 0x0000, 6);
				}
                if (comboBox35.Text == "None"){
					SetMaskValue(0x0400, 0x000, 9);
                }
			}
		}
		/// <summary>
		/// Channel 4: bits 0x0800 and 0x0008.
		/// </summary>
		void comboBox36_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (s == 1)
			{
				if (comboBox36.Text == "Log(1)"){
					SetMaskValue(0x0800, 0x800, 9);
					SetMaskValue(0x0008, 0x0008, 6);
				}
                if (comboBox36.Text == "Log(0)"){
					SetMaskValue(0x0800, 0x800, 9);
					SetMaskValue(0x0008, 0x0000, 6);
				}
                if (comboBox36.Text == "None"){
					SetMaskValue(0x0800, 0x000, 9);
                }
			}
		}
		
		/// <summary>
		/// Channel 5: bits 0x1000 and 0x0010.
		/// </summary>
		void comboBox37_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (s == 1)
			{
				if (comboBox37.Text == "Log(1)"){
					SetMaskValue(0x1000, 0x1000, 9);
					SetMaskValue(0x0010, 0x0010, 6);
				}
                if (comboBox37.Text == "Log(0)"){
					SetMaskValue(0x1000, 0x1000, 9);
					SetMaskValue(0x0010, 0x0000, 6);
				}
                if (comboBox37.Text == "None"){
					SetMaskValue(0x1000, 0x000, 9);
                }
			}
		}
		
		/// <summary>
		/// Channel 6: bits 0x2000 and 0x0020.
		/// </summary>
		void comboBox38_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (s == 1)
			{
				if (comboBox38.Text == "Log(1)"){
					SetMaskValue(0x2000, 0x2000, 9);
					SetMaskValue(0x0020, 0x0020, 6);
				}
                if (comboBox38.Text == "Log(0)"){
					SetMaskValue(0x2000, 0x2000, 9);
					SetMaskValue(0x0020, 0x0000, 6);
				}
                if (comboBox38.Text == "None"){
					SetMaskValue(0x2000, 0x000, 9);
                }
			}
		}
		/// <summary>
		/// Channel 7: bits 0x4000 and 0x0040.
		/// </summary>
		void comboBox39_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (s == 1)
			{
				if (comboBox39.Text == "Log(1)"){
					SetMaskValue(0x4000, 0x4000, 9);
					SetMaskValue(0x0040, 0x0040, 6);
				}
                if (comboBox39.Text == "Log(0)"){
					SetMaskValue(0x4000, 0x4000, 9);
					SetMaskValue(0x0040, 0x0000, 6);
				}
                if (comboBox39.Text == "None"){
					SetMaskValue(0x4000, 0x000, 9);
                }
			}
		}
		
		/// <summary>
		/// Channel 8: bits 0x8000 and 0x0080.
		/// </summary>
		void comboBox40_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (s == 1)
			{
				if (comboBox40.Text == "Log(1)"){
					SetMaskValue(0x8000, 0x8000, 9);
					SetMaskValue(0x0080, 0x0080, 6);
				}
                if (comboBox40.Text == "Log(0)"){
					SetMaskValue(0x8000, 0x8000, 9);
					SetMaskValue(0x0080, 0x0000, 6);
				}
                if (comboBox40.Text == "None"){
					SetMaskValue(0x8000, 0x000, 9);
                }
			}
		}
		

		/// <summary>
		/// Start-up state for relay 1 when s is 1, all under third argument 8. Bit 0x0001 is set
		/// for Relay On and Relay Off and cleared for None. Bit 0x0100 holds on or off and is
		/// written after the 0x0001 bit. None leaves bit 0x0100 unchanged. Relays 2–4 shift both
		/// bits left, so relay 4 uses 0x0008 and 0x0800.
		/// </summary>
		void comboxstart1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (s == 1)
			{
				if (comboxstart1.Text == "None") {
					SetMaskValue(0x0001, 0x0000, 8);
				}
				if (comboxstart1.Text == "Relay On") {
					SetMaskValue(0x0001, 0x0001, 8);
					SetMaskValue(0x0100, 0x100, 8);
				}
				if (comboxstart1.Text == "Relay Off") {
					SetMaskValue(0x0001, 0x0001, 8);
					SetMaskValue(0x0100, 0x0000, 8);
				}
			}
		}

		
		/// <summary>
		/// Relay 2: bits 0x0002 and 0x0200.
		/// </summary>
		void comboxstart2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (s == 1)
			{
				if (comboxstart2.Text == "None") {
					SetMaskValue(0x0002, 0x0000, 8);
				}
				if (comboxstart2.Text == "Relay On") {
					SetMaskValue(0x0002, 0x0002, 8);
					SetMaskValue(0x0200, 0x200, 8);
				}
				if (comboxstart2.Text == "Relay Off") {
					SetMaskValue(0x0002, 0x0002, 8);
					SetMaskValue(0x0200, 0x0000, 8);
				}
			}
		}
		
		/// <summary>
		/// Relay 3: bits 0x0004 and 0x0400.
		/// </summary>
		void comboxstart3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (s == 1)
			{
				if (comboxstart3.Text == "None") {
					SetMaskValue(0x0004, 0x0000, 8);
				}
				if (comboxstart3.Text == "Relay On") {
					SetMaskValue(0x0004, 0x0004, 8);
					SetMaskValue(0x0400, 0x400, 8);
				}
				if (comboxstart3.Text == "Relay Off") {
					SetMaskValue(0x0004, 0x0004, 8);
					SetMaskValue(0x0400, 0x0000, 8);
				}
			}
		}

		
		/// <summary>
		/// Relay 4: bits 0x0008 and 0x0800.
		/// </summary>
		void comboxstart4_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (s == 1)
			{
				if (comboxstart4.Text == "None") {
					SetMaskValue(0x0008, 0x0000, 8);
				}
				if (comboxstart4.Text == "Relay On") {
					SetMaskValue(0x0008, 0x0008, 8);
					SetMaskValue(0x0800, 0x800, 8);
				}
				if (comboxstart4.Text == "Relay Off") {
					SetMaskValue(0x0008, 0x0008, 8);
					SetMaskValue(0x0800, 0x0000, 8);
				}
			}
		}
	}
}
