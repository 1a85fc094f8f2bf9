/*
 * Handles the menu commands and option controls that move regulator settings between the device
 * and files or the form. A dump reads 137 values into a text file, and a load parses such a file
 * and writes each value back. Each access uses the same sequence:
 * CreateAndRegisterVariables(index), then mDriver.UpdateItem(mStatusItem), then a read or write
 * through mStatus, so these calls share state and must run in that order. Option handlers pass a
 * mask and a value to SetMaskValue with a third argument of 25 or 28, and they do so only while
 * playregulatorset equals 1.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;

//My libs
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

using Galsavel;

namespace Caldelio
{
	/// <summary>
	/// Description of FormFC010.
	/// </summary>
	public partial class FormFC010 : System.Windows.Forms.Form
	{
		// function for creating and reading variables
		private void createRegisterFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{			
			// Disable reading timer
			ReadingTimer.Enabled = false;
	
			// Register a save file dialog box		
			saveFileDialog1.FileName = "";
			saveFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
			DialogResult result = saveFileDialog1.ShowDialog();
			if(result == DialogResult.OK)
			{
				RuntimeValueAttributes attributes;
				
				// If any step here throws, such as a missing description file, the catch reopens
				// the chosen file and dumps all 137 values again from index 0, without
				// descriptions.
				try
				{
					toolStripStatusLabel1.Text = "Creating set up...";
					toolStripProgressBar1.Visible = true;
					this.Refresh();
					
					// The description file path is built from FormMain.SAVEDATA[43] and the module
					// label. The first two lines are skipped, so the third line describes index 0.
					StreamReader sr = new StreamReader(FormMain.SAVEDATA[43]+"\\"+LbModul.Text+".ddf");
					string str = sr.ReadLine();
					str = sr.ReadLine();
					Stream myStream = saveFileDialog1.OpenFile();
					StreamWriter streamWriter = new StreamWriter(myStream);
					for(int i=0;i<137;i++)
					{
						CreateAndRegisterVariables(i);						
						mDriver.UpdateItem(mStatusItem);
						long data = mStatus.GetInt64(ValueSelection.NewValue, out attributes);
						// Each output line looks like "5;\t1234;\t//text" for index 5 and value
						// 1234. Once the description file runs out, ReadLine returns null and the
						// line ends in a bare "//".
						streamWriter.WriteLine(i.ToString() + ";\t" + data + ";\t//" + sr.ReadLine());
						toolStripProgressBar1.Value = i;
					}
					streamWriter.Close();
					sr.Close();
				}							
				catch
				{
					try
					{
						Stream myStream = saveFileDialog1.OpenFile();
						StreamWriter streamWriter = new StreamWriter(myStream);
						for(int i=0;i<137;i++)
						{
							CreateAndRegisterVariables(i);						
							mDriver.UpdateItem(mStatusItem);
							long data = mStatus.GetInt64(ValueSelection.NewValue, out attributes);
							streamWriter.WriteLine(i.ToString() + ";\t" + data + ";\t//");		
							toolStripProgressBar1.Value = i;
						}
						streamWriter.Close();
					}						
					catch
					{
						string message = "Creating error!";
						string caption = "Creating error!";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult show = MessageBox.Show(message, caption, buttons);							
						toolStripProgressBar1.Value = 0;
					}
				}
				// This message appears whenever the save dialog was accepted, so it follows the
				// error box too.
				string message1 = "Creating finished!";
				string caption1 = "Ctreating finished";
				MessageBoxButtons buttons1 = MessageBoxButtons.OK;
				DialogResult show1 = MessageBox.Show(message1, caption1, buttons1);				
				toolStripProgressBar1.Value = 0;
				toolStripProgressBar1.Visible = false;
			}
			// The timer is re-enabled even when the save dialog is cancelled.
			ReadingTimer.Enabled = true;	
		}

		// function for reading from file and writing to regulator	
		private void openSettingFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Register an  open file dialog box				
			openFileDialog1.FileName = "";			
			openFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
			DialogResult result = openFileDialog1.ShowDialog();
			if(result == DialogResult.OK)
			{
				toolStripStatusLabel1.Text = "Reading block list and writing to memory...";
				toolStripProgressBar1.Visible = true;
				this.Refresh();
				
				Stream myStream = openFileDialog1.OpenFile();
				StreamReader sr = new StreamReader(myStream);
				char [] charSeparators = new char [] {';'};
				string[] strArr;
				RuntimeValueAttributes attributes;
				bool failed = false;
				// The first field of each line selects the index and the second holds the value.
				// For "5;\t1234;\t//x", splitting on ';' gives "5" and "\t1234". Convert.ToInt64
				// accepts the leading tab, so index 5 receives 1234.
				for(int i=0;i<137;i++)
				{
					try
					{
					string line = sr.ReadLine();
					// A shorter file ends the loop without counting as a failure, so only its
					// lines are written.
					if (line == null) break;
					strArr = line.Split(charSeparators);
					CreateAndRegisterVariables(Convert.ToInt32(strArr[0]));													
					mDriver.UpdateItem(mStatusItem);							
					// The value read here is discarded. The call is made for the attributes it
					// returns, which SetInt64Value needs.
					long data = mStatus.GetInt64(ValueSelection.NewValue, out attributes);
					data = Convert.ToInt64(strArr[1]);						
					mStatus.SetInt64Value(ValueSelection.Source, data, attributes);
					// A rejected write is recorded, but the loop goes on with the next line.
					if (!mDriver.WriteItem(mStatusItem)) failed = true;
					toolStripProgressBar1.Value = i;
					}
					catch
					{
						// Any bad line (a non-numeric field) ends the loop, so registers after
						// that line are not written.
						failed = true;
						// Setting i to 137 ends the loop after the increment.
						i = 137;
					}															
				}							
				sr.Close();
				string message = failed ? "Writing error! Restart this window!" : "Writing finished! Restart this window!";
				string caption = failed ? "Writing error" : "Writing finished";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult show = MessageBox.Show(message, caption, buttons);	
				toolStripProgressBar1.Value = 0;
				toolStripProgressBar1.Visible = false;								
			}			
		}
		
		private void radioButton7_CheckedChanged(object sender, System.EventArgs e)
		{			
			if(playregulatorset == 1)
			{
				// Control valve positive or negative direction and FC type Pro/CLas
				if(RbValvePolNOproFC.Checked)
				{					
					// radioButton9_CheckedChanged writes the same mask, 0x0080, with argument 25,
					// so both controls drive the same bit.
					SetMaskValue(0x0080, 0x80, 25);
				}
				else
				{					
					SetMaskValue(0x0080, 0, 25);
				}
			}
		}
		
		private void SlaveEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			if(playregulatorset == 1)
			{
				// Activate/diactivate Modbus slave
				if(SlaveEnable.Checked)
				{
					// The mask 0xFF02 also covers the upper byte that the slave number handlers
					// fill. The value leaves that byte 0, which matches the text reset to "0".
					SetMaskValue(0xFF02, 0x0002, 28);
					NumberOfSlave.Text = "0";
					NumberOfSlave.Enabled = false;
				}
				else
				{
					SetMaskValue(0x0002, 0, 28);
					NumberOfSlave.Enabled = true;
				}
			}
		}

		private void NumberOfSlave_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)	
				{
					if((Convert.ToDouble(NumberOfSlave.Text) <= 255) && (Convert.ToDouble(NumberOfSlave.Text) >= 0))
					{
						// Holds the form's lock while the slave number is sent and stored.
						Monitor.Enter(this);					
						try
						{
							ushort b;
							// Number Modbus slave
							b = (ushort)(Convert.ToInt64(NumberOfSlave.Text)<<8);
							SetMaskValue(0xFF00, b, 28);
							// Keeps the accepted text so that a later rejected entry can be put
							// back.
							valuelongpushtime = NumberOfSlave.Text;						
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						string message = "Only number (0 -> 255)";
						string caption = "Number of slave";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult show = MessageBox.Show(message, caption, buttons);					
						// Restores the last accepted text after an out-of-range entry such as 300.
						NumberOfSlave.Text = valuelongpushtime;
					}	
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 255)";
				string caption = "Number of slave";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult show = MessageBox.Show(message, caption, buttons);					
				NumberOfSlave.Text = valuelongpushtime;
			}
		}
		
		private void NumberOfSlave_Enter(object sender, System.EventArgs e)
		{
	        // Records the text on entry, so a bad edit reverts to what was shown before.
	        valuelongpushtime = NumberOfSlave.Text;			
		}

		private void NumberOfSlave_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Applies the same check and write as the Return key path, but on losing focus, so
				// a value is sent even without pressing Return.
				if((Convert.ToDouble(NumberOfSlave.Text) <= 255) && (Convert.ToDouble(NumberOfSlave.Text) >= 0))
				{
					Monitor.Enter(this);					
					try
					{
						ushort b;
						// Number Modbus slave
						b = (ushort)(Convert.ToInt64(NumberOfSlave.Text)<<8);
						SetMaskValue(0xFF00, b, 28);
						valuelongpushtime = NumberOfSlave.Text;						
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					string message = "Only number (0 -> 255)";
					string caption = "Number of slave";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult show = MessageBox.Show(message, caption, buttons);					
					NumberOfSlave.Text = valuelongpushtime;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 255)";
				string caption = "Number of slave";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult show = MessageBox.Show(message, caption, buttons);					
				NumberOfSlave.Text = valuelongpushtime;
			}
		}

		private void AutoResetFanEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			if(playregulatorset == 1)
			{
				// Autorestart Fan after error
				if(AutoResetFanEnable.Checked)
				{
					SetMaskValue(0x0001, 0x0001, 28);
				}
				else
				{
					SetMaskValue(0x0001, 0, 28);
				}
			}
		}
		
		/// <summary>
		/// This handler reads AutoResetFanEnable rather than its own button, so it repeats
		/// AutoResetFanEnable_CheckedChanged.
		/// </summary>
		private void radioButton8_CheckedChanged_1(object sender, System.EventArgs e)
		{
			if(playregulatorset == 1)
			{
				// Autorestart Fan after error
				if(AutoResetFanEnable.Checked)
				{
					SetMaskValue(0x0001, 0x0001, 28);
				}
				else
				{
					SetMaskValue(0x0001, 0, 28);
				}
			}
		}
		
		private void DI2alarmFcEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			if(playregulatorset == 1)
			{
				// Enable DI2 alarm for FC011
				if(DI2alarmFcEnable.Checked)
				{
					// Argument 28 with mask 0x0004 is a different setting from
					// RbSymbolStateMediaState's 0x0004 with argument 25.
					SetMaskValue(0x0004, 0x0004, 28);
				}
				else
				{
					SetMaskValue(0x0004, 0, 28);
				}
			}
		}
		
		private void radioButton9_CheckedChanged(object sender, System.EventArgs e)
		{
			if(playregulatorset == 1)
			{
				// Regulator  type Proporcional/OnOff controler
				if(RbRegTypeOnOff.Checked)
				{
					SetMaskValue(0x0080, 0x80, 25);
				}
				else
				{
					SetMaskValue(0x0080, 0, 25);
				}
			}
		}

		private void RbSymbolStateMediaState_CheckedChanged(object sender, System.EventArgs e)
		{
			if(playregulatorset == 1)
			{
				// Symbol state on media
				if(RbSymbolStateMediaState.Checked)
				{
					SetMaskValue(0x0004, 0x0004, 25);
					
				}
				else
				{
					SetMaskValue(0x0004, 0, 25);
					
				}
			}
		}

		/// <summary>
		/// The designer components are disposed only on an explicit dispose, and base.Dispose runs
		/// in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{			
			if(disposing)
			{
			    if (components != null)
			    {
			      components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
