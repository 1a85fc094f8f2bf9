/*
 * Exports and imports the module's register list and turns the blind and regulator controls into
 * register writes. Exporting and importing call CreateAndRegisterVariables for each index from 0
 * to 136. That call prepares mStatus and mStatusItem, which mDriver then refreshes or writes. The
 * check-box, radio-button and combo-box handlers call SetMaskValue only while their gate field
 * (playregulatorset, outputsplay or playblindsettings) equals 1. They pass a mask plus either the
 * mask itself to set those bits or zero to clear them. The time text boxes share the field memory:
 * Enter stores the current text, and a rejected entry puts it back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
	/// <summary>
	/// User interface form of the room controller module.
	/// </summary>
	public partial class FormUS100 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Handles Create Register File menu item.
		/// </summary>
		private void createRegisterFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Polling is stopped while the registers are read for the file and restarted
			// after the OK branch completes. A cancelled dialog restarts it at once.
			ReadingTimer.Enabled = false;
			// FileName is cleared so no earlier choice is offered. The filter lists the
			// register-list type first, so .drl is the type shown by default.
			saveFileDialog1.FileName = "";
			saveFileDialog1.Filter="Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
			DialogResult Result;
			Result = saveFileDialog1.ShowDialog();
			if (Result == DialogResult.OK)
			{
				StreamReader description;
				string row;
				try
				{
					toolStripStatusLabel1.Text = "Creating set up...";
					toolStripProgressBar1.Visible = true;
					this.Refresh();
					// The description file sits in the folder held in SAVEDATA[43] and is named
					// after the module shown in LbModul, with a .ddf extension.
					description = new StreamReader(Galsavel.FormMain.SAVEDATA[43] + "\\" + LbModul.Text + ".ddf");
					// The first two lines of the description file are read and dropped. The third
					// line then pairs with register 0, the fourth with register 1, and so on.
					row = description.ReadLine();
					row = description.ReadLine();
					// SaveFileDialog.OpenFile creates the chosen file, or truncates it if it
					// already exists.
					Stream stream = saveFileDialog1.OpenFile();
					StreamWriter file = new StreamWriter(stream);
					// Exports 137 registers, indices 0 to 136. Each index must go through
					// CreateAndRegisterVariables before UpdateItem and GetInt64, because those two
					// calls act on the mStatusItem and mStatus it prepares.
					for (Int32 iter = 0; iter<137; iter++)
					{
						CreateAndRegisterVariables(iter);

						// mStatusItem is refreshed through the driver before mStatus is read, so
						// the scaled register value written to the file is current.
						mDriver.UpdateItem(mStatusItem);
						Int64 Value;
						RuntimeValueAttributes Attributes;
						Value = mStatus.GetInt64(ValueSelection.RegisterValue, out Attributes, ValueTransformation.Scaled);
						// Each line has the form index, semicolon, tab, value, semicolon, tab,
						// then "//" and the description. For example, register 5 holding 300 gives
						// "5;\t300;\t//" followed by its description line. Once the description
						// file runs out, ReadLine returns null and the line ends at "//".
						file.WriteLine(iter.ToString() + ";\t" + Value.ToString() +";\t//" + description.ReadLine() );
						toolStripProgressBar1.Value = iter;
					}
					file.Close();
					description.Close();
				}
				catch
				{
					try
					{
						// Runs when the first attempt throws at any step, a missing description
						// file included. The target file is opened again and all 137 registers are
						// written with nothing after "//", so the result keeps the same layout and
						// can still be imported.
						Stream stream = saveFileDialog1.OpenFile();
						StreamWriter file = new StreamWriter(stream);
						for (Int32 iter = 0; iter<137; iter++)
						{
							CreateAndRegisterVariables(iter);

							mDriver.UpdateItem(mStatusItem);
							Int64 Value;
							RuntimeValueAttributes Attributes;
							Value = mStatus.GetInt64(ValueSelection.RegisterValue, out Attributes, ValueTransformation.Scaled);
							file.WriteLine(iter.ToString() + ";\t" + Value.ToString() +";\t//");
							toolStripProgressBar1.Value = iter;
						}
						file.Close();
					}
					catch
					{
						// Reached only when the fallback export also throws. The box appears
						// before the finished message below.
						string messageBoxText = "Creating error!";
						string caption = "Creating error!";
						MessageBoxButtons Buttons = MessageBoxButtons.OK;
						DialogResult Result1;
						Result1 = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
						toolStripProgressBar1.Value = 0;					
					}
				}
				// Runs after the successful path and after either catch branch. The progress bar
				// is hidden and the timer restarted in every OK case.
				string messageBoxText1 = "Creating finished!";
				string caption1 = "Ctreating finished";
				MessageBoxButtons Buttons1 = MessageBoxButtons.OK;
				DialogResult Result2;
				Result2 = System.Windows.Forms.MessageBox.Show(messageBoxText1, caption1, Buttons1);
				toolStripProgressBar1.Value = 0;
				toolStripProgressBar1.Visible = false;
				ReadingTimer.Enabled = true;
			}
			else
			{
				ReadingTimer.Enabled = true;
			}
		}

		/// <summary>
		/// Handles Open Register File menu item.
		/// </summary>
		private void openSettingFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Import handler. ReadingTimer is left running here, unlike in the export handler.
			openFileDialog1.FileName = "";
			openFileDialog1.Filter="Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
			DialogResult Result;
			Result = openFileDialog1.ShowDialog();
			if (Result == DialogResult.OK)
			{
				toolStripStatusLabel1.Text = "Reading block list and writing to memory...";
				toolStripProgressBar1.Visible = true;
				this.Refresh();
				Stream stream = openFileDialog1.OpenFile();
				StreamReader file = new StreamReader(stream);
				char[] Separator = { ';' };
				bool failed = false;
				// Reads at most 137 lines. Each line's first field chooses the register, so lines
				// may come in any order. A file with more lines has the extra ones ignored.
				for (Int32 iter = 0; iter<137; iter++)
				{
					string[] Hodnoty;
					try
					{
						// A missing line makes ReadLine return null, which ends the list.
						string line = file.ReadLine();
						if (line == null) break;
						// A line written by the export handler, such as "5;\t300;\t//text", splits
						// into "5", "\t300" and "\t//text". Convert.ToInt64 accepts the leading
						// tab, so the second field parses as 300, and the description field is
						// never read.
						Hodnoty = line.Split(Separator);
						CreateAndRegisterVariables(Convert.ToInt32(Hodnoty[0]));
						mDriver.UpdateItem(mStatusItem);
						Int64 Value;
						RuntimeValueAttributes Attributes;
						// The current value is fetched only to get Attributes, which SetInt64Value
						// needs. The next line replaces it with the value from the file.
						Value = mStatus.GetInt64(ValueSelection.RegisterValue, out Attributes, ValueTransformation.Scaled);
						Value = Convert.ToInt64(Hodnoty[1]);
						mStatus.SetInt64Value(ValueSelection.PreparedValue, Value, Attributes, ValueTransformation.Scaled);
						// A rejected write marks the import as failed, but the loop goes on with
						// the next line.
						if (!mDriver.WriteItem(mStatusItem)) failed = true;
						toolStripProgressBar1.Value = iter;
					}
					catch
					{
						// Any parse error ends the loop. Registers already written keep
						// their new values, and the remaining ones are left unchanged.
						failed = true;
						iter = 137;
					}
				}
				file.Close();
				// The same text box is used whether the loop ended normally, hit the end of the
				// file or stopped on an error. Only the wording changes.
				string messageBoxText = failed ? "Writing error! Restart this window!" : "Writing finished! Restart this window!";
				string caption = failed ? "Writing error" : "Writing finished";
				MessageBoxButtons Buttons = MessageBoxButtons.OK;
				DialogResult Result1;
				Result1 = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
				toolStripProgressBar1.Value = 0;
				toolStripProgressBar1.Visible = false;
			}
		}
		private void radioButton7_CheckedChanged(object sender, System.EventArgs e)
		{
			// The register is touched only while playregulatorset is 1. At other times the radio
			// button changes on screen only.
			if (playregulatorset == 1)
			{
				if (RbValvePolNOproFC.Checked)
				{
					// Sets bit 0x20 when checked and clears it otherwise, passing 25. The other
					// handlers passing 25 use bits 0x80 and 0x4, so these three masks do not
					// overlap.
					SetMaskValue(0x20, 0x20, 25);
				}
				else
				{
					SetMaskValue(0x20, 0x00, 25);
				}
			}
		}

		private void radioButton9_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playregulatorset == 1)
			{
				if (RbRegTypeOnOff.Checked)
				{
					// Bit 0x80 with 25 follows RbRegTypeOnOff, not the radio button named in the
					// handler.
					SetMaskValue(0x80, 0x80, 25);
				}
				else
				{
					SetMaskValue(0x80, 0x00, 25);
				}
			}
		}

		private void ChbManualBlind_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writes happen only while outputsplay is 1.
			if (outputsplay == 1)
			{
				if (ChbManualBlind.Checked)
				{
					// Checking sets bit 0x40 with 9 and forces the manual value to 100. That value
					// is then written as the low byte (mask 0xFF) with 10. Unchecking only clears
					// bit 0x40 and leaves the value sent with 10 as it was.
					SetMaskValue(0x40, 0x40, 9);
					TbManualBlind.Text = "100";
					// Locks the thread
					System.Threading.Monitor.Enter(this);
					UInt16 Value;
					// 100 passes through double and Int64 to end as 100 (0x64), which fits the
					// 0xFF mask.
					Value = (UInt16)Convert.ToInt64(Convert.ToDouble(TbManualBlind.Text));
					SetMaskValue(0xFF, Value, 10);
					valuemanualheatout = TbManualBlind.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					SetMaskValue(0x40, 0x00, 9);
				}
			}
		}

		private void RbSymbolStateMediaState_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playregulatorset == 1)
			{
				if (RbSymbolStateMediaState.Checked)
				{
					// Bit 0x4 with 25 is set when this button is checked and cleared when it is
					// unchecked.
					SetMaskValue(0x4, 0x4, 25);
				}
				else
				{
					SetMaskValue(0x4, 0x0, 25);
				}
			}
		}

		private void CbBlindStartAction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (playblindsettings == 1)
			{
				string vybrano;
				vybrano = CbBlindStartAction.Text;
				// The two bits 0x2 and 0x4 with 28 encode the start action: None clears both, Up
				// sets only 0x2 and Down sets only 0x4. Any other text matches no case and writes
				// nothing.
				switch (vybrano)
				{
					case "None":
						SetMaskValue(0x2, 0x0, 28);
						SetMaskValue(0x4, 0x0, 28);
						break;
					case "Up":
						SetMaskValue(0x2, 0x2, 28);
						SetMaskValue(0x4, 0x0, 28);
						break;
					case "Down":
						SetMaskValue(0x2, 0x0, 28);
						SetMaskValue(0x4, 0x4, 28);
						break;
				}
			}
		}

		private void TbBlindRotationTime_Enter(object sender, System.EventArgs e)
		{
            // Keeps the text present when the box gains focus. All five time boxes share this one
            // field, so it holds the value of whichever box was entered last.
            memory = TbBlindRotationTime.Text;
		}

		private void TbWholePositionTime_Enter(object sender, System.EventArgs e)
		{
            memory = TbWholePositionTime.Text;
		}

		private void TbBlindSwitchShortTime_Enter(object sender, System.EventArgs e)
		{
            memory = TbBlindSwitchShortTime.Text;
		}

		private void TbBlindMoveShortTime_Enter(object sender, System.EventArgs e)
		{
            memory = TbBlindMoveShortTime.Text;
		}

		private void TbBlindWaitingTime_Enter(object sender, System.EventArgs e)
		{
            memory = TbBlindWaitingTime.Text;
		}

		private void TbBlindRotationTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			string messageBoxText;
			string caption;
			MessageBoxButtons Buttons;
			DialogResult Result;
		
			try
			{
				// Only Return commits the value here. Other keys are ignored, and the Leave
				// handler repeats the same check when focus moves away.
				if (e.KeyCode == Keys.Return)
				{
					if(Convert.ToDouble(TbBlindRotationTime.Text) <= 25.5 & Convert.ToDouble(TbBlindRotationTime.Text) >= 0)
					{
						// Locks the thread
						System.Threading.Monitor.Enter(this);
						UInt16 Value;
						// Tenths of a second are stored in the high byte with 28. For example, 2.5
						// becomes 25 and then 0x1900. The maximum, 25.5, becomes 255, or 0xFF00,
						// which is why the range stops there. Convert.ToInt64 rounds any further
						// digits to the nearest whole tenth.
						Value = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbBlindRotationTime.Text)*10) << 8);
						SetMaskValue(0xff00, Value, 28);
						// A committed value becomes the new restore point, so a later bad entry
						// returns to it rather than to the text seen on Enter.
						memory = TbBlindRotationTime.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						messageBoxText = "Only number (0 -> 25,5)";
						caption = "Rotation time";
						Buttons = MessageBoxButtons.OK;
						Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
						TbBlindRotationTime.Text = memory;
					}
				}
			}
			catch (System.Exception excpt)
			{
				messageBoxText = "Only number (0 -> 25,5)";
				caption = "Rotation time";
				Buttons = MessageBoxButtons.OK;
				Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
				TbBlindRotationTime.Text = memory;
			}
		}

		private void TbBlindRotationTime_Leave(object sender, System.EventArgs e)
		{
			string messageBoxText;
			string caption;
			MessageBoxButtons Buttons;
			DialogResult Result;
		
			try
			{
				// Same check and write as on Return, but with no key test. Pressing Return and
				// then leaving the box writes the same value twice.
				if(Convert.ToDouble(TbBlindRotationTime.Text) <= 25.5 & Convert.ToDouble(TbBlindRotationTime.Text) >= 0)
				{
					// Locks the thread
					System.Threading.Monitor.Enter(this);
					UInt16 Value;
					Value = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbBlindRotationTime.Text)*10) << 8);
					SetMaskValue(0xff00, Value, 28);
					memory = TbBlindRotationTime.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					messageBoxText = "Only number (0 -> 25,5)";
					caption = "Rotation time";
					Buttons = MessageBoxButtons.OK;
					Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
					TbBlindRotationTime.Text = memory;
				}
			}
			catch (System.Exception excpt)
			{
				messageBoxText = "Only number (0 -> 25,5)";
				caption = "Rotation time";
				Buttons = MessageBoxButtons.OK;
				Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
				TbBlindRotationTime.Text = memory;
			}
		}

		private void TbWholePositionTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			string messageBoxText;
			string caption;
			MessageBoxButtons Buttons;
			DialogResult Result;
		
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Whole numbers from 0 to 255 fit the low byte with 29.
					if(Convert.ToDouble(TbWholePositionTime.Text) <= 255 & Convert.ToDouble(TbWholePositionTime.Text) >= 0)
					{
						// Locks the thread
						System.Threading.Monitor.Enter(this);
						UInt16 Value;
						// Convert.ToInt64 rounds a fractional entry: 120.6 becomes 121. There is
						// no scaling here, unlike the tenth-based boxes.
						Value = (UInt16)Convert.ToInt64(Convert.ToDouble(TbWholePositionTime.Text));
						SetMaskValue(0xff, Value, 29);
						memory = TbWholePositionTime.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						messageBoxText = "Only number (0 -> 255)";
						caption = "Whole position time";
						Buttons = MessageBoxButtons.OK;
						Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
						TbWholePositionTime.Text = memory;
					}
				}
			}
			catch (System.Exception excpt)
			{
				messageBoxText = "Only number (0 -> 255)";
				caption = "Whole position time";
				Buttons = MessageBoxButtons.OK;
				Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
				TbWholePositionTime.Text = memory;
			}
		}

		private void TbWholePositionTime_Leave(object sender, System.EventArgs e)
		{
			string messageBoxText;
			string caption;
			MessageBoxButtons Buttons;
			DialogResult Result;
		
			try
			{
				if(Convert.ToDouble(TbWholePositionTime.Text) <= 255 & Convert.ToDouble(TbWholePositionTime.Text) >= 0)
				{
					// Locks the thread
					System.Threading.Monitor.Enter(this);
					UInt16 Value;
					Value = (UInt16)Convert.ToInt64(Convert.ToDouble(TbWholePositionTime.Text));
					SetMaskValue(0xff, Value, 29);
					memory = TbWholePositionTime.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					messageBoxText = "Only number (0 -> 255)";
					caption = "Whole position time";
					Buttons = MessageBoxButtons.OK;
					Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
					TbWholePositionTime.Text = memory;
				}
			}
			catch (System.Exception excpt)
			{
				messageBoxText = "Only number (0 -> 255)";
				caption = "Whole position time";
				Buttons = MessageBoxButtons.OK;
				Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
				TbWholePositionTime.Text = memory;
			}
		}

		private void TbBlindSwitchShortTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			string messageBoxText;
			string caption;
			MessageBoxButtons Buttons;
			DialogResult Result;
		
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if(Convert.ToDouble(TbBlindSwitchShortTime.Text) <= 25.5 & Convert.ToDouble(TbBlindSwitchShortTime.Text) >= 0)
					{
						// Locks the thread
						System.Threading.Monitor.Enter(this);
						UInt16 Value;
						// Same tenths scaling as the rotation time, but into the high byte with
						// 29. That leaves the low byte of 29 to the whole position time above.
						Value = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbBlindSwitchShortTime.Text)*10)<<8);
						SetMaskValue(0xff00, Value, 29);
						memory = TbBlindSwitchShortTime.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						messageBoxText = "Only number (0 -> 25,5)";
						caption = "Rotation time";
						Buttons = MessageBoxButtons.OK;
						Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
						TbBlindSwitchShortTime.Text = memory;
					}
				}
			}
			catch (System.Exception excpt)
			{
				messageBoxText = "Only number (0 -> 25,5)";
				caption = "Rotation time";
				Buttons = MessageBoxButtons.OK;
				Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
				TbBlindSwitchShortTime.Text = memory;
			}
		}

		private void TbBlindSwitchShortTime_Leave(object sender, System.EventArgs e)
		{
			string messageBoxText;
			string caption;
			MessageBoxButtons Buttons;
			DialogResult Result;
		
			try
			{
				if(Convert.ToDouble(TbBlindSwitchShortTime.Text) <= 25.5 & Convert.ToDouble(TbBlindSwitchShortTime.Text) >= 0)
				{
					// Locks the thread
					System.Threading.Monitor.Enter(this);
					UInt16 Value;
					// For example, 0.8 becomes 8 and then 0x0800 under mask 0xff00 with 29.
					Value = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbBlindSwitchShortTime.Text)*10)<<8);
					SetMaskValue(0xff00, Value, 29);
					memory = TbBlindSwitchShortTime.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					messageBoxText = "Only number (0 -> 25,5)";
					caption = "Rotation time";
					Buttons = MessageBoxButtons.OK;
					Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
					TbBlindSwitchShortTime.Text = memory;
				}
			}
			catch (System.Exception excpt)
			{
				messageBoxText = "Only number (0 -> 25,5)";
				caption = "Rotation time";
				Buttons = MessageBoxButtons.OK;
				Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
				TbBlindSwitchShortTime.Text = memory;
			}
		}

		private void TbBlindMoveShortTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			string messageBoxText;
			string caption;
			MessageBoxButtons Buttons;
			DialogResult Result;
		
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if(Convert.ToDouble(TbBlindMoveShortTime.Text) <= 25.5 & Convert.ToDouble(TbBlindMoveShortTime.Text) >= 0)
					{
						// Locks the thread
						System.Threading.Monitor.Enter(this);
						UInt16 Value;
						// Tenths again, but with no shift: 1.5 becomes 15 and goes into the low
						// byte with 30.
						Value = (UInt16)Convert.ToInt64(Convert.ToDouble(TbBlindMoveShortTime.Text) * 10);
						SetMaskValue (0xff, Value, 30);
						memory = TbBlindMoveShortTime.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						messageBoxText = "Only number (0 -> 25,5)";
						caption = "Whole position time";
						Buttons = MessageBoxButtons.OK;
						Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
						TbBlindMoveShortTime.Text = memory;
					}
				}
			}
			catch (System.Exception excpt)
			{
				messageBoxText = "Only number (0 -> 25,5)";
				caption = "Whole position time";
				Buttons = MessageBoxButtons.OK;
				Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
				TbBlindMoveShortTime.Text = memory;
			}
		}

		private void TbBlindMoveShortTime_Leave(object sender, System.EventArgs e)
		{
			string messageBoxText;
			string caption;
			MessageBoxButtons Buttons;
			DialogResult Result;
		
			try
			{
				if(Convert.ToDouble(TbBlindMoveShortTime.Text) <= 25.5 & Convert.ToDouble(TbBlindMoveShortTime.Text) >= 0)
				{
					// Locks the thread
					System.Threading.Monitor.Enter(this);
					UInt16 Value;
					// The low byte with 30 takes 0 to 255, matching the 0 to 25.5 range after
					// scaling by ten.
					Value = (UInt16)Convert.ToInt64(Convert.ToDouble(TbBlindMoveShortTime.Text) * 10);
					SetMaskValue (0xff, Value, 30);
					memory = TbBlindMoveShortTime.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					messageBoxText = "Only number (0 -> 25,5)";
					caption = "Whole position time";
					Buttons = MessageBoxButtons.OK;
					Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
					TbBlindMoveShortTime.Text = memory;
				}
			}
			catch (System.Exception excpt)
			{
				messageBoxText = "Only number (0 -> 25,5)";
				caption = "Whole position time";
				Buttons = MessageBoxButtons.OK;
				Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
				TbBlindMoveShortTime.Text = memory;
			}		
		}

		private void TbBlindWaitingTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			string messageBoxText;
			string caption;
			MessageBoxButtons Buttons;
			DialogResult Result;
		
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// The accepted range of 0.6 to 3 gives 6 to 30 after scaling. Values below
					// 0.6, zero included, are rejected here, unlike the other boxes.
					if(Convert.ToDouble(TbBlindWaitingTime.Text) <= 3 & Convert.ToDouble(TbBlindWaitingTime.Text) >= 0.6)
					{
						// Locks the thread
						System.Threading.Monitor.Enter(this);
						UInt16 Value;;
						// For example, 1.2 becomes 12 and then 0x0C00 in the high byte with 30,
						// next to the move short time in the low byte.
						Value = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbBlindWaitingTime.Text)*10)<<8);
						SetMaskValue(0xff00, Value, 30);
						memory = TbBlindWaitingTime.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						messageBoxText = "Only number (0,6 -> 3)";
						caption = "Rotation time";
						Buttons = MessageBoxButtons.OK;
						Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
						TbBlindWaitingTime.Text = memory;
					}
				}
			}
			catch (System.Exception excpt)
			{
				messageBoxText = "Only number (0,6 -> 3)";
				caption = "Rotation time";
				Buttons = MessageBoxButtons.OK;
				Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
				TbBlindWaitingTime.Text = memory;
			}
		}

		private void TbBlindWaitingTime_Leave(object sender, System.EventArgs e)
		{
			string messageBoxText;
			string caption;
			MessageBoxButtons Buttons;
			DialogResult Result;
		
			try
			{
				if(Convert.ToDouble(TbBlindWaitingTime.Text) <= 3 & Convert.ToDouble(TbBlindWaitingTime.Text) >= 0.6)
				{
					// Locks the thread
					System.Threading.Monitor.Enter(this);
					UInt16 Value;;
					// Same encoding as on Return: 3 becomes 30, or 0x1E00, the largest value
					// accepted.
					Value = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbBlindWaitingTime.Text)*10)<<8);
					SetMaskValue(0xff00, Value, 30);
					memory = TbBlindWaitingTime.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					messageBoxText = "Only number (0,6 -> 3)";
					caption = "Rotation time";
					Buttons = MessageBoxButtons.OK;
					Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
					TbBlindWaitingTime.Text = memory;
				}
			}
			catch (System.Exception excpt)
			{
				messageBoxText = "Only number (0,6 -> 3)";
				caption = "Rotation time";
				Buttons = MessageBoxButtons.OK;
				Result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, Buttons);
				TbBlindWaitingTime.Text = memory;
			}
		}

		private void DI1FuncPresence_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playregulatorset == 1)
			{
				// Bit 0x8 with 28 is gated by playregulatorset, although 28 also carries the blind
				// start bits 0x2 and 0x4 and the rotation time byte 0xff00. None of these masks
				// overlap.
				if (DI1FuncPresence.Checked)
				{
					SetMaskValue(0x8, 0x8, 28);
				}
				else
				{
					SetMaskValue(0x8, 0x0, 28);
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds designer-created components and is released only on explicit
			// disposal. The base call then releases the form itself.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}
}
