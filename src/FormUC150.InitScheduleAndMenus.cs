/*
 * Event handlers for the FormUC150 window that send settings to a controller through the Modbus
 * driver. They cover operating-mode buttons, regulator options, a temperature value, a change-over
 * period, EEPROM initialise and write commands, and window sizing. Most writes pass through the
 * form's SetMaskValue or SetValue with a register index, so each handler only builds the value and
 * chooses the register. Handlers that talk to the driver turn ReadingTimer off first and back on
 * afterwards, so the periodic reader does not run in between. Text-box handlers keep the last
 * accepted text in a field and put it back when the input is rejected.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime;
using Galsavel;



#endregion

namespace Caldelio
{
	public partial class FormUC150 : System.Windows.Forms.Form
		
	{
		private void button12_Click(object sender, System.EventArgs e)
		{
            // Polling stops here so the timer cannot touch the driver between the command and the
            // status read below.
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
			// Sets bit 4 (value 16) of register 2, then waits half a second before reading the
			// status back.
			SetMaskValue(16, 16, 2);
			System.Threading.Thread.Sleep(500);	
			CreateAndRegisterVariables100(2, 1);
			mDriver.UpdateItem(mStatusItem);

			RuntimeValueAttributes	attributes;

			
			// The first registered variable holds the status word refreshed by the UpdateItem call
			// above.
			Int64 status100 = m100Variables[0].GetInt64(ValueSelection.Processed, out attributes, ValueTransformation.None);

			// Only bit 10 (0x400) of the status word is tested; every other bit is ignored when
			// choosing the OK or ERROR message.
			if ((status100 & 0x400) > 0)
			{
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
			else
			{
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }
            ReadingTimer.Enabled = true;
        }
		
		/// <summary>
		/// Sorts seven blocks of SCHEDULE, starting at 54, 66, 78, 90, 102, 114 and 126, each
		/// independently. A block holds six pairs of entries, and each pair is ordered ascending by
		/// its first entry. This is a bubble sort: j advances by 2 (the loop step plus j=j+1), so
		/// the pairs at j, j+2, … j+10 are compared. q also advances by 2, giving five passes (q =
		/// 1, 3, 5, 7, 9), which is enough for six pairs. For example, with pairs (30,a),(10,b) the
		/// first compare moves (10,b) ahead of (30,a) together with its second entry.
		/// </summary>
		void sortprogram()
		{

			for (int q=1; q<11; q++)
			{
				for (int j=54; j<64; j++)
				{
					// Swaps the whole pair so each second entry stays with its first; indices j+1
					// and j+3 travel with j and j+2.
					if (SCHEDULE[j] > SCHEDULE[j+2])
					{
						long temp = SCHEDULE[j+2];
						long temp2 = SCHEDULE[j+3];
						SCHEDULE[j+2] = SCHEDULE[j];
						SCHEDULE[j] = temp;
						SCHEDULE[j+3] = SCHEDULE[j+1];
						SCHEDULE[j+1] = temp2;
					}
					j=j+1;
				}
				q=q+1;
			}

			for (int q=1; q<11; q++)
			{
				for (int j=66; j<76; j++)
				{
					if (SCHEDULE[j] > SCHEDULE[j+2])
					{
						long temp = SCHEDULE[j+2];
						long temp2 = SCHEDULE[j+3];
						SCHEDULE[j+2] = SCHEDULE[j];
						SCHEDULE[j] = temp;
						SCHEDULE[j+3] = SCHEDULE[j+1];
						SCHEDULE[j+1] = temp2;
					}
					j=j+1;
				}
				q=q+1;
			}

			for (int q=1; q<11; q++)
			{
				for (int j=78; j<88; j++)
				{
					if (SCHEDULE[j] > SCHEDULE[j+2])
					{
						long temp = SCHEDULE[j+2];
						long temp2 = SCHEDULE[j+3];
						SCHEDULE[j+2] = SCHEDULE[j];
						SCHEDULE[j] = temp;
						SCHEDULE[j+3] = SCHEDULE[j+1];
						SCHEDULE[j+1] = temp2;
					}
					j=j+1;
				}
				q=q+1;
			}

			for (int q=1; q<11; q++)
			{
				for (int j=90; j<100; j++)
				{
					if (SCHEDULE[j] > SCHEDULE[j+2])
					{
						long temp = SCHEDULE[j+2];
						long temp2 = SCHEDULE[j+3];
						SCHEDULE[j+2] = SCHEDULE[j];
						SCHEDULE[j] = temp;
						SCHEDULE[j+3] = SCHEDULE[j+1];
						SCHEDULE[j+1] = temp2;
					}
					j=j+1;
				}
				q=q+1;
			}

			for (int q=1; q<11; q++)
			{
				for (int j=102; j<112; j++)
				{
					if (SCHEDULE[j] > SCHEDULE[j+2])
					{
						long temp = SCHEDULE[j+2];
						long temp2 = SCHEDULE[j+3];
						SCHEDULE[j+2] = SCHEDULE[j];
						SCHEDULE[j] = temp;
						SCHEDULE[j+3] = SCHEDULE[j+1];
						SCHEDULE[j+1] = temp2;
					}
					j=j+1;
				}
				q=q+1;
			}

			for (int q=1; q<11; q++)
			{
				for (int j=114; j<124; j++)
				{
					if (SCHEDULE[j] > SCHEDULE[j+2])
					{
						long temp = SCHEDULE[j+2];
						long temp2 = SCHEDULE[j+3];
						SCHEDULE[j+2] = SCHEDULE[j];
						SCHEDULE[j] = temp;
						SCHEDULE[j+3] = SCHEDULE[j+1];
						SCHEDULE[j+1] = temp2;
					}
					j=j+1;
				}
				q=q+1;
			}

			for (int q=1; q<11; q++)
			{
				for (int j=126; j<136; j++)
				{
					if (SCHEDULE[j] > SCHEDULE[j+2])
					{
						long temp = SCHEDULE[j+2];
						long temp2 = SCHEDULE[j+3];
						SCHEDULE[j+2] = SCHEDULE[j];
						SCHEDULE[j] = temp;
						SCHEDULE[j+3] = SCHEDULE[j+1];
						SCHEDULE[j+1] = temp2;
					}
					j=j+1;
				}
				q=q+1;
			}
		}

		/// <summary>
		/// Widens the window to the full 725×500 layout and swaps which size button is shown.
		/// </summary>
		private void button8_Click(object sender, System.EventArgs e)
		{
            // Equal minimum and maximum sizes lock the window, so the user cannot drag it to
            // another size.
            this.MaximumSize = new System.Drawing.Size(725, 500);
            this.MinimumSize = new System.Drawing.Size(725, 500);
            this.Size = new Size(725, 500);

            BtMaxSize.Visible = false;
            BtMinSize.Visible = true;
            // The initialization menu entry is offered only when FormMain.heslo is 1; the close
            // entry is hidden because the window is back at 500 height.
            if (FormMain.heslo == 1)
			{
                this.initializationToolStripMenuItem.Visible = true;
                this.closeInitializationToolStripMenuItem.Visible = false;
            }
		}
		
		/// <summary>
		/// Narrows the window to the compact 320-pixel-wide layout with the same locking as the
		/// widen handler.
		/// </summary>
		private void button7_Click(object sender, System.EventArgs e)
		{
            this.MaximumSize = new System.Drawing.Size(320, 500);
            this.MinimumSize = new System.Drawing.Size(320, 500);
            this.Size = new Size(320, 500);

            BtMinSize.Visible = false;
			BtMaxSize.Visible = true;
		}

		/// <summary>
		/// Each mode handler writes only while playsetmodes is 1, so a changed radio button with
		/// the flag at any other value sends nothing. The values written to register 22 set bit 15
		/// plus a single mode bit: 0x8001, 0x8002, 0x8004, 0x8008 or 0x8010.
		/// </summary>
		private void radioButton14_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playsetmodes == 1)
			{
				if (ChbSetHotelComfort.Checked == true)
				{
					SetMaskValue(0xFFFF, 0x8001, 22);
				}
			}
		}

		/// <summary>
		/// Writes 0x8002 to register 22.
		/// </summary>
		private void radioButton15_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playsetmodes == 1)
			{
				if (ChbSetHotelPrecomfort.Checked == true)
				{
					SetMaskValue(0xFFFF, 0x8002, 22);
				}
			}
		}

		/// <summary>
		/// Writes 0x8004 to register 22, like the matching resident handler, but with 0xFFFFF as
		/// the first argument.
		/// </summary>
		private void radioButton16_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playsetmodes == 1)
			{
				if (ChbSetHotelEconomy.Checked == true)
				{
					SetMaskValue(0xFFFFF, 0x8004, 22);
				}
			}
		}

		/// <summary>
		/// The resident buttons reuse the same codes as the hotel group, so day sends 0x8001, like
		/// hotel comfort.
		/// </summary>
		private void radioButton17_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playsetmodes == 1)
			{
				if (ChbSetResidentDay.Checked == true)
				{
					SetMaskValue(0xFFFF, 0x8001, 22);
				}
			}
		}

		private void radioButton18_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playsetmodes == 1)
			{
				if (ChbSetResidentNight.Checked == true)
				{
					SetMaskValue(0xFFFF, 0x8002, 22);
				}
			}
		}

		private void radioButton19_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playsetmodes == 1)
			{
				if (ChbSetResidentDepress.Checked == true)
				{
					SetMaskValue(0xFFFF, 0x8004, 22);
				}
			}
		}

		/// <summary>
		/// Auto and party use bits 3 and 4 (0x8008, 0x8010), which have no hotel counterpart here.
		/// </summary>
		private void radioButton20_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playsetmodes == 1)
			{
				if (ChbSetResidentAuto.Checked == true)
				{
					SetMaskValue(0xFFFF, 0x8008, 22);
				}
			}
		}

		private void radioButton21_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playsetmodes == 1)
			{
				if (ChbSetResidentParty.Checked == true)
				{
					SetMaskValue(0xFFFF, 0x8010, 22);
				}
			}
		}

		/// <summary>
		/// Enter commits the typed value. Unlike Leave, this handler neither stops nor restarts
		/// ReadingTimer.
		/// </summary>
		private void textBox24_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{

					// The XOR accepts values above -200 and up to 199.99. At -200 or below both
					// sides are true, and above 199.99 both are false, so both are rejected.
					if (Convert.ToDouble(textBox24.Text) <= 199.99 ^ (Convert.ToDouble(textBox24.Text) <= -200))
					{
						Monitor.Enter(this);
						// Scales to hundredths before the integer write: "21.5" becomes 2150 in
						// register 21. Convert.ToInt64 rounds to the nearest whole number.
						long cele = (Convert.ToInt64(Convert.ToDouble(textBox24.Text) * 100.0));
						SetValue(cele, 21);
						// Remembering the accepted text lets a later rejection put the last good
						// value back.
						valueouttemp = textBox24.Text;
						Monitor.Exit(this);
					}
					else 
					{
						String messageBoxText1 = "Only number (-199,99 -> +199,99)";
						String caption1 = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons button1 = MessageBoxButtons.OK;
						DialogResult result1 = MessageBox.Show(messageBoxText1, caption1, button1);
						textBox24.Text = valueouttemp;
					}
				}
			}
			catch (Exception)
			{
				String messageBoxText1 =  "Only number (-199,99 -> +199,99)"; 
				String caption1 = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button1 = MessageBoxButtons.OK;
				DialogResult result1 = MessageBox.Show(messageBoxText1, caption1, button1);
				textBox24.Text = valueouttemp;
			}
		}

		/// <summary>
		/// Stops polling while the user edits, so the box is not refreshed under the cursor. Leave
		/// turns it back on.
		/// </summary>
		private void textBox24_Enter(object sender, System.EventArgs e)
		{
            ReadingTimer.Enabled = false;
			textBox24.Text = valueouttemp;
		}

		private void textBox24_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Same acceptance rule and scaling as the Enter-key path, run when focus moves
				// away.
				if (Convert.ToDouble(textBox24.Text) <= 199.99 ^ (Convert.ToDouble(textBox24.Text) <= -200))
				{
					Monitor.Enter(this);
					long cele = (Convert.ToInt64(Convert.ToDouble(textBox24.Text) * 100.0));
					SetValue(cele, 21);
					valueouttemp = textBox24.Text;
					Monitor.Exit(this);
				}
				else
				{
					String messageBoxText1 = "Only number (-199,99 -> +199,99)"; 
					String caption1 = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons button1 = MessageBoxButtons.OK;
					DialogResult result1 = MessageBox.Show(messageBoxText1, caption1, button1);
					textBox24.Text = valueouttemp;
				}
			}
			catch (Exception)
			{
				String messageBoxText1 =  "Only number (-199,99 -> +199,99)";
				String caption1 = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button1 = MessageBoxButtons.OK;
				DialogResult result1 = MessageBox.Show(messageBoxText1, caption1, button1);
				textBox24.Text = valueouttemp;
			}
			// Runs after both the accepted and rejected paths, so polling always resumes when
			// focus leaves.
			ReadingTimer.Enabled = true;
		}
		
		/// <summary>
		/// Repaints the whole form after it is moved.
		/// </summary>
		private void FormUC150_LocationChanged(object sender, System.EventArgs e)
		{
			this.Refresh();
		}

		/// <summary>
		/// Register 25 handlers set or clear one bit each while playregulatorset is 1: bit 5 (32),
		/// bit 4 (16) or bit 6 (64).
		/// </summary>
		private void radioButton27_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playregulatorset == 1)
			{
				if (RbValvePolNOproUC.Checked == true)
				{
					SetMaskValue(32, 32, 25);
				}
				else
				{
					SetMaskValue(32, 0, 25);
				}
			}
		}

		private void radioButton31_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playregulatorset == 1)
			{
				if (RbVeOn.Checked == true)
				{
					SetMaskValue(16, 16, 25);
				}
				else
				{
					SetMaskValue(16, 0, 25);
				}
			}
		}
		
		private void radioButton33_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playregulatorset == 1)
			{
				if (RbVeOn.Checked == true)
				{
					SetMaskValue(64, 64, 25);
				}
				else
				{
					SetMaskValue(64, 0, 25);
				}
			}
		}

		/// <summary>
		/// Change-over period, an integer from 1 to 255 that goes into the high byte of register
		/// 42.
		/// </summary>
		private void textBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (Convert.ToDouble(TbChangeOverPeriod.Text) <= 255 & Convert.ToDouble(TbChangeOverPeriod.Text) >= 1)
					{
						Monitor.Enter(this);
						// Shifting left by 8 puts the period in bits 8–15, matching the 0xFF00
						// argument: 10 becomes 0x0A00. A fractional entry like 1.7 passes the
						// range check and is rounded to 2.
						UInt16 v = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbChangeOverPeriod.Text)) << 8);
						SetMaskValue(0xFF00, v, 42);
						valuestepminutes = TbChangeOverPeriod.Text;
						Monitor.Exit(this);
					}
					else 
					{
						String messageBoxText1 =  "Only number (1 -> 255)"; 
						String caption1 = "Change over period";
						MessageBoxButtons button1 = MessageBoxButtons.OK;
						DialogResult result1 = MessageBox.Show(messageBoxText1, caption1, button1);
						TbChangeOverPeriod.Text = valuestepminutes;
					}
				}
			}
			catch (Exception)
			{
				String messageBoxText1 =  "Only number (1 -> 255)"; 
				String caption1 = "Change over period";
				MessageBoxButtons button1 = MessageBoxButtons.OK;
				DialogResult result1 = MessageBox.Show(messageBoxText1, caption1, button1);
				TbChangeOverPeriod.Text = valuestepminutes;
			}
		}

		/// <summary>
		/// Leave applies the same validation and write as Enter, so tabbing away also commits the
		/// period.
		/// </summary>
		private void textBox1_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbChangeOverPeriod.Text) <= 255 & Convert.ToDouble(TbChangeOverPeriod.Text) >= 1)
				{
					Monitor.Enter(this);
					UInt16 v = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbChangeOverPeriod.Text)) << 8);
					SetMaskValue(0xFF00, v, 42);
					valuestepminutes = TbChangeOverPeriod.Text;
					Monitor.Exit(this);
				}
				else
				{
					String messageBoxText1 =  "Only number (1 -> 255)";  
					String caption1 = "Change over period";
					MessageBoxButtons button1 = MessageBoxButtons.OK;
					DialogResult result1 = MessageBox.Show(messageBoxText1, caption1, button1);
					TbChangeOverPeriod.Text = valuestepminutes;
				}
			}
			catch (Exception)
			{
				String messageBoxText1 =  "Only number (1 -> 255)"; 
				String caption1 = "Change over period";
				MessageBoxButtons button1 = MessageBoxButtons.OK;
				DialogResult result1 = MessageBox.Show(messageBoxText1, caption1, button1);
				TbChangeOverPeriod.Text = valuestepminutes;
			}
		}

		/// <summary>
		/// Records the text present on entry so a rejected edit can return to it.
		/// </summary>
		private void textBox1_Enter(object sender, System.EventArgs e)
		{
			valuestepminutes = TbChangeOverPeriod.Text;
		}

		/// <summary>
		/// Lets pending window messages be processed when the form is activated while minimized.
		/// </summary>
		private void FormUC150_Activated(object sender, System.EventArgs e)
		{
			if (WindowState == FormWindowState.Minimized )
			{
				Application.DoEvents();
			}
		}
		
		/// <summary>
		/// Sets bit 0 of register 2, then reads the status item and writes the same processed value
		/// back as the actual value. The read and write-back run under the form lock.
		/// </summary>
		private void writeAllToEepromToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ReadingTimer.Enabled = false;
			SetMaskValue(1, 1, 2);
			Monitor.Enter(this);
			CreateAndRegisterVariables(15);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes	attributes;
			// The processed value is kept in the form field value, then copied unchanged to the
			// Actual selection before WriteItem sends it.
			value = mStatus.GetInt64(ValueSelection.Processed, out attributes, ValueTransformation.None);
			mStatus.SetInt64Value(ValueSelection.Actual , value, attributes,ValueTransformation.None);
			mDriver.WriteItem(mStatusItem);
			Monitor.Exit(this);
			String messageBoxText = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller."; 
			String caption = "Writing to EEPROM finished";
			MessageBoxButtons button = MessageBoxButtons.OK;
			// The message box is modal, so polling stays off until the user closes it.
			DialogResult result2 = MessageBox.Show(messageBoxText, caption, button);
			ReadingTimer.Enabled = true;
		}
		
		private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		private void graphToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// A new graph window is created on every click and shown without blocking, so several
			// can be open at once.
			graph_demo.FormGraph frmgrf = new graph_demo.FormGraph();
			frmgrf.Show();
		}

        /// <summary>
        /// Grows the window to 625 high to show the initialization area, and swaps which menu entry
        /// is visible.
        /// </summary>
        private void initializationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.MaximumSize = new System.Drawing.Size(725, 625);
            this.MinimumSize = new System.Drawing.Size(725, 625);
            this.Size = new Size(725, 625);
            closeInitializationToolStripMenuItem.Visible = true;
            initializationToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// Returns to the 725×500 layout and shows the entry that reopens the initialization area.
        /// </summary>
        private void closeInitializationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.MaximumSize = new System.Drawing.Size(725, 500);
            this.MinimumSize = new System.Drawing.Size(725, 500);
            this.Size = new Size(725, 500);
            closeInitializationToolStripMenuItem.Visible = false;
            initializationToolStripMenuItem.Visible = true;
        }
	}
}
