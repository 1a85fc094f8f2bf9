/*
 * Event handlers for the FormUC220 window: field edits, menu items and form events. Edits to
 * textBox24 and the EEPROM write both lock on the form while they pass values on through SetValue
 * or the driver. The reading timer is switched back on after each edit; the EEPROM write pauses it
 * and turns it back on only when the write returns or fails. Menu items open a graph window, close
 * the form, or resize it to show or hide the initialization area.
 */
namespace Caldelio
{
	using System;
	using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
	using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
	using ESG.RcWare.SCADA.Runtime.Shared.Data;
	using System.Windows.Forms;
	using System.Drawing;

	public partial class FormUC220 : System.Windows.Forms.Form
	{
		private void textBox24_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// The XOR is true only for values above -200 and up to 199.99; e.g. 250 makes both
				// sides false and -300 makes both true, so both are rejected.
				if ((Convert.ToDouble(textBox24.Text) <= 199.99) ^ (Convert.ToDouble(textBox24.Text) <= (- 200)))
				{
					System.Threading.Monitor.Enter(this);
					try
					{
					// Scales to hundredths and rounds, e.g. "12.5" becomes 1250.
					long u = Convert.ToInt64(Convert.ToDouble(textBox24.Text) * 100);
					SetValue(u, 21);
					valueouttemp = textBox24.Text;
					}
					finally
					{
						System.Threading.Monitor.Exit(this);
					}
				}
				else
				{
					string messageBoxText = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons button = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(messageBoxText, caption, button);
          
					// Restores the last accepted text.
					textBox24.Text = valueouttemp;
				}
			}
			catch (Exception error)
			{
				// Reached when the text does not parse as a number.
				string messageBoxText = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons button = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(messageBoxText, caption, button);
        
				textBox24.Text = valueouttemp;

			}
			ReadingTimer.Enabled = true;
		}

		private void FormUC220_LocationChanged(object sender, System.EventArgs e)
		{
			this.Refresh();
		}

		private void radioButton27_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playregulatorset == 1)
			{
				if (RbValvePolNOproUC.Checked)
				{
					// Only runs when playregulatorset is 1; passes mask 32 to index 25 with value
					// 32 or 0.
					SetMaskValue(32, 32, 25);
				}
				else
				{
					SetMaskValue(32, 0, 25);
				}
			}
		}

		private void FormUC220_Activated(object sender, System.EventArgs e)
		{
			if (this.WindowState == FormWindowState.Minimized)
			{
				Application.DoEvents();
			}
		}

		private void writeAllToEepromToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ReadingTimer.Enabled = false;

			// Called before the lock is taken.
			SetMaskValue(1, 1, 2);

			System.Threading.Monitor.Enter(this);
			try
			{

			CreateAndRegisterVariables(3);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes statusAttr;
			// The value read here is overwritten below; only statusAttr is reused for the write.
			long status  = mStatus.GetInt64(ValueSelection.SCADARuntime,out statusAttr, ValueTransformation.MinMaxLimitsAndUserTransformation );
			// Packs br into the high byte and the combo box number into the low part, e.g. br=3
			// and "5" give 773.
			status = (br<<8)+ Convert.ToInt16(comboBox1.Text);
			mStatus.SetInt64Value(ValueSelection.DataSource,status,statusAttr, ValueTransformation.MinMaxLimitsAndUserTransformation );
			mDriver.WriteItem(mStatusItem);
			}
			catch
			{
				// On failure the timer is re-enabled and the exception rethrown, so no message box
				// is shown.
				ReadingTimer.Enabled = true;
				throw;
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}

			string messageBoxText = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
			string caption = "Writing to EEPROM finished";
			MessageBoxButtons button = MessageBoxButtons.OK;
			DialogResult result;
			result = MessageBox.Show(messageBoxText, caption, button);
			ReadingTimer.Enabled = true;
		}

		private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void graphToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			graph_demo.FormGraph FormGraph = new graph_demo.FormGraph();	
			FormGraph.Show();	
		}

//Initialization//
		private void initializationToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Only the height changes: 625 shows the initialization area, 500 hides it.
			this.Size = new Size(725,625);
			closeInitializationToolStripMenuItem.Visible = true;
			initializationToolStripMenuItem.Visible = false;

		}

		private void closeInitializationToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Size = new Size(725,500);
			closeInitializationToolStripMenuItem.Visible = false;
			initializationToolStripMenuItem.Visible = true;
		}
	}
}
