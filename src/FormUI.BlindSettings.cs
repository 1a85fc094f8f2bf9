/*
 * Shows and edits five packed 16-bit words for a blind controller. SBdata reads the words from
 * m100Variables and splits each one into bytes and bits for the text boxes, the check box and the
 * radio buttons. Each edit box is written back when Return is pressed or when focus leaves it, but
 * only after a range check. The accepted number is scaled, shifted into its byte, stored in the
 * shared field m, and then SetMaskValue is called with a mask and a register number. The shared
 * field valueremote1 holds the last good text: each Enter handler saves it, and any rejected or
 * unparsable entry restores it.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
	public partial class FormUI : Form
	{
		/// <summary>
		/// Byte values arrive raw and are divided by 10 where the box shows tenths, so a high byte
		/// of 0x7D (125) in word 2 is shown as 12.5.
		/// </summary>
		private void SBdata()
		{
			// Runs before any m100Variables index is read; the count of 5 matches the indices 0 to
			// 4 used below.
			CreateAndRegisterVariables100(199,5);

			mDriver.UpdateItem(mStatusItem);

			RuntimeValueAttributes bitAttributes;
			
			// Only the low byte of word 0 is shown; its high byte is not used here.
			Int64 varValue = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out bitAttributes, ValueTransformation.Full);
			TbSBActualPosition.Text = Convert.ToString(Convert.ToUInt16(0xff & varValue));
			
			varValue = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out bitAttributes, ValueTransformation.Full);
			// Word 1 holds two fields: bit 0 is the manual-control flag and the high byte is the
			// position command, so 0x3201 checks the box and shows 50.
			if(Convert.ToUInt16(0x0001 & varValue) > 0)
			{ChbSBManualControl.Checked = true;}
			else
			{ChbSBManualControl.Checked = false;}
			// The mask is applied before the shift, so a high byte of 0xFF gives 65280 >> 8 = 255.
			TbSBPositionCommand.Text = Convert.ToString(Convert.ToUInt16(0xff00 & varValue)>>8);
			
			varValue = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out bitAttributes, ValueTransformation.Full);
			// The three tests run in order, so when bits 0 and 1 are both set, Down is the last
			// button set to true.
			if(Convert.ToUInt16(0x0001 & varValue) == 0)
			{RbSBNone.Checked = true;}
			if(Convert.ToUInt16(0x0001 & varValue) > 0)
			{RbSBUp.Checked = true;}
			if(Convert.ToUInt16(0x0002 & varValue) > 0)
			{RbSBDown.Checked = true;}
			
			// The high byte of word 2 is in tenths: 0xFF becomes 25.5, and F1 keeps one decimal.
			Double shBuff = Convert.ToDouble((0xff00 & varValue)>>8)/10;
			TbSBRotationTime.Text = string.Format ("{0:F1}",shBuff);

			varValue = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out bitAttributes, ValueTransformation.Full);
			// The low byte of word 3 is shown unscaled as a whole number; its high byte is in
			// tenths, like word 2.
			Double a= Convert.ToDouble(0xff & varValue);
			TbSBWholePositionTime.Text = string.Format ("{0:F0}",a);
			shBuff = Convert.ToDouble((0xff00 & varValue)>>8)/10;
			TbSBSwitchShortTime.Text = string.Format ("{0:F1}",shBuff);

			varValue = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out bitAttributes, ValueTransformation.Full);
			// Word 4 holds two values in tenths, so 0x3C0F shows 1.5 from the low byte and 6.0
			// from the high byte.
			Double b = Convert.ToDouble(0xff & varValue)/10;
			TbSBMoveShortTime.Text = string.Format ("{0:F1}",b);
			shBuff = Convert.ToDouble((0xff00 & varValue)>>8)/10;
			TbSBWaitingTimeUpDown.Text = string.Format ("{0:F1}",shBuff);				
		}
		

		
		void FormUI_KeyDown(object sender, KeyEventArgs e)
		{
			// F5 reuses the tab-change handler, passing its KeyEventArgs on as the EventArgs.
			if (e.KeyCode ==  Keys.F5)
			{tabControl1_SelectedIndexChanged(sender,e);}
		}
		void TbSBRotationTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Parsing happens only inside this branch, so ordinary typing never raises the
				// error box.
				if(e.KeyCode ==  Keys.Return)
				{
					if(((Convert.ToDouble(TbSBRotationTime.Text) <= 25.5) ^ (Convert.ToDouble(TbSBRotationTime.Text) <= -0.1)))
					{
						// Holds the form's monitor across setting the shared field m and the
						// SetMaskValue call that follows, so another locked handler cannot change
						// m in between.
						Monitor.Enter(this);
						try
						{
							// Scales to tenths, rounds with Convert.ToInt64 (to nearest, ties to
							// even) and moves the result into the high byte: 12.5 becomes 125,
							// then 125 << 8 = 32000 (0x7D00). The largest accepted value, 25.5,
							// gives 0xFF00.
							m = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbSBRotationTime.Text)*10) << 8);
							// 0xC9 is 201, one past the register SBdata reads as word 1, and this
							// high-byte field is the one SBdata shows from the high byte of
							// m100Variables[2].
							SetMaskValue(0xFF00, 0xC9);
							// Only a value that passed the check becomes the new fallback text.
							valueremote1 = TbSBRotationTime.Text;
						}
						finally
						{Monitor.Exit(this);}
					}
					else
					{
						string message = "Only number (0 -> 25,5)";
						string caption = "Only number (0 -> 25,5)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = MessageBox.Show(message, caption, buttons); 
						// Puts back the last accepted text, so the box does not keep a rejected
						// value.
						TbSBRotationTime.Text = valueremote1;
			        }
				}
			}
			catch (Exception)
			{
				// Also reached when SetMaskValue throws inside the inner try, after the monitor is
				// released; the box is reset the same way.
				string message = "Only number (0 -> 25,5)";
				string caption = "Only number (0 -> 25,5)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons); 
				TbSBRotationTime.Text = valueremote1;
			}
		}
		/// <summary>
		/// Repeats the Return path from TbSBRotationTime_KeyDown on focus loss, so SetMaskValue is
		/// called again after Return when the user then tabs away.
		/// </summary>
		void TbSBRotationTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if(((Convert.ToDouble(TbSBRotationTime.Text) <= 25.5) ^ (Convert.ToDouble(TbSBRotationTime.Text) <= -0.1)))
				{
					
					Monitor.Enter(this);
					try
					{
						m = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbSBRotationTime.Text)*10) << 8);
						SetMaskValue(0xFF00, 0xC9);
						valueremote1 = TbSBRotationTime.Text;
					}
					finally
					{Monitor.Exit(this);}
				}
				else
				{
					string message = "Only number (0 -> 25,5)";
					string caption = "Only number (0 -> 25,5)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					
					result = MessageBox.Show(message, caption, buttons); 
					TbSBRotationTime.Text = valueremote1;
		        }
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Only number (0 -> 25,5)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				result = MessageBox.Show(message, caption, buttons); 
				TbSBRotationTime.Text = valueremote1;
			}
		}
		/// <summary>
		/// valueremote1 is one field shared by all six edit boxes, so each box saves its own text
		/// here before any of its rejections can restore it.
		/// </summary>
		void TbSBRotationTime_Enter(object sender, EventArgs e)
		{
			valueremote1 = TbSBRotationTime.Text;
		}
		void TbSBSwitchShortTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode ==  Keys.Return)
				{
					if(((Convert.ToDouble(TbSBSwitchShortTime.Text) <= 25.5) ^ (Convert.ToDouble(TbSBSwitchShortTime.Text) <= -0.1)))
					{
						Monitor.Enter(this);
						try
						{
							// The same tenths scaling as the rotation time; 2.0 becomes 20 << 8 =
							// 5120 (0x1400).
							m = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbSBSwitchShortTime.Text)*10) << 8);
							// Register 0xCA matches the high byte of m100Variables[3], where
							// SBdata shows this value.
							SetMaskValue(0xFF00, 0xCA);
							valueremote1 = TbSBSwitchShortTime.Text;
						}
						finally
						{Monitor.Exit(this);}
					}
					else
					{
						string message = "Only number (0 -> 25,5)";
						string caption = "Only number (0 -> 25,5)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = MessageBox.Show(message, caption, buttons); 
						TbSBSwitchShortTime.Text = valueremote1;
			        }
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Only number (0 -> 25,5)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				TbSBSwitchShortTime.Text = valueremote1;
			}
		}
		void TbSBSwitchShortTime_Enter(object sender, EventArgs e)
		{
			valueremote1 = TbSBSwitchShortTime.Text;
		}
		void TbSBSwitchShortTime_Leave(object sender, EventArgs e)
		{
			try
			{
				// Same range as the Return path, above -0.1 up to 25.5.
				if(((Convert.ToDouble(TbSBSwitchShortTime.Text) <= 25.5) ^ (Convert.ToDouble(TbSBSwitchShortTime.Text) <= -0.1)))
				{
					Monitor.Enter(this);
					try
					{
						m = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbSBSwitchShortTime.Text)*10) << 8);
						SetMaskValue(0xFF00, 0xCA);
						valueremote1 = TbSBSwitchShortTime.Text;
					}
					finally
					{Monitor.Exit(this);}
				}
				else
				{
					string message = "Only number (0 -> 25,5)";
					string caption = "Only number (0 -> 25,5)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					
					result = MessageBox.Show(message, caption, buttons); 
					TbSBSwitchShortTime.Text = valueremote1;
		        }
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Only number (0 -> 25,5)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				result = MessageBox.Show(message, caption, buttons);
				TbSBSwitchShortTime.Text = valueremote1;
			}
		}
		void TbSBWholePositionTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode ==  Keys.Return)
				{
					// Accepts values above -0.1 up to 255, with no scaling.
					if(((Convert.ToDouble(TbSBWholePositionTime.Text) <= 255) ^ (Convert.ToDouble(TbSBWholePositionTime.Text) <= -0.1)))
					{
						Monitor.Enter(this);
						try
						{
							// Convert.ToInt64 on the string accepts only integers, so "12.5"
							// passes the double check above but throws here and goes to the catch.
							// "200" becomes 0x00C8.
							m = Convert.ToUInt16(Convert.ToInt64(TbSBWholePositionTime.Text));
							// This low-byte mask pairs with the 0xFF00 mask used for
							// TbSBSwitchShortTime on the same register, 0xCA.
							SetMaskValue(0xFF, 0xCA);
							valueremote1 = TbSBWholePositionTime.Text;
						}
						finally
						{Monitor.Exit(this);}
					}
					else
					{
						string message = "Only number (0 -> 255)";
						string caption = "Only number (0 -> 255)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = MessageBox.Show(message, caption, buttons); 
						TbSBWholePositionTime.Text = valueremote1;
			        }
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 255)";
				string caption = "Only number (0 -> 255)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				TbSBWholePositionTime.Text = valueremote1;
			}
		}
		void TbSBWholePositionTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if(((Convert.ToDouble(TbSBWholePositionTime.Text) <= 255) ^ (Convert.ToDouble(TbSBWholePositionTime.Text) <= -0.1)))
				{
					Monitor.Enter(this);
					try
					{
						// Same integer-only parse as the Return path.
						m = Convert.ToUInt16(Convert.ToInt64(TbSBWholePositionTime.Text));
						SetMaskValue(0xFF, 0xCA);
						valueremote1 = TbSBWholePositionTime.Text;
					}
					finally
					{Monitor.Exit(this);}
				}
				else
				{
					string message = "Only number (0 -> 255)";
					string caption = "Only number (0 -> 255)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					
					result = MessageBox.Show(message, caption, buttons); 
					TbSBWholePositionTime.Text = valueremote1;
		        }
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 255)";
				string caption = "Only number (0 -> 255)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				result = MessageBox.Show(message, caption, buttons);
				TbSBWholePositionTime.Text = valueremote1;
			}
		}
		void TbSBWholePositionTime_Enter(object sender, EventArgs e)
		{
			valueremote1 = TbSBWholePositionTime.Text;
		}
		void TbSBMoveShortTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode ==  Keys.Return)
				{
					if(((Convert.ToDouble(TbSBMoveShortTime.Text) <= 25.5) ^ (Convert.ToDouble(TbSBMoveShortTime.Text) <= -0.1)))
					{
						Monitor.Enter(this);
						try
						{
							// No shift here, because the value goes to the low byte: 1.5 becomes
							// 15 (0x000F).
							m = (UInt16)Convert.ToInt64(Convert.ToDouble(TbSBMoveShortTime.Text)*10);
							// Register 0xCB matches word 4, whose low byte SBdata shows as the
							// move short time.
							SetMaskValue(0xFF, 0xCB);
							valueremote1 = TbSBMoveShortTime.Text;
						}
						finally
						{Monitor.Exit(this);}
					}
					else
					{
						string message = "Only number (0 -> 25,5)";
						string caption = "Only number (0 -> 25,5)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = MessageBox.Show(message, caption, buttons); 
						TbSBMoveShortTime.Text = valueremote1;
			        }
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Only number (0 -> 25,5)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				TbSBMoveShortTime.Text = valueremote1;
			}
		}
		void TbSBMoveShortTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if(((Convert.ToDouble(TbSBMoveShortTime.Text) <= 25.5) ^ (Convert.ToDouble(TbSBMoveShortTime.Text) <= -0.1)))
				{
					Monitor.Enter(this);
					try
					{
						// Same scaling and low-byte write as the Return path.
						m = (UInt16)Convert.ToInt64(Convert.ToDouble(TbSBMoveShortTime.Text)*10);
						SetMaskValue(0xFF, 0xCB);
						valueremote1 = TbSBMoveShortTime.Text;
					}
					finally
					{Monitor.Exit(this);}
				}
				else
				{
					string message = "Only number (0 -> 25,5)";
					string caption = "Only number (0 -> 25,5)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					
					result = MessageBox.Show(message, caption, buttons); 
					TbSBMoveShortTime.Text = valueremote1;
		        }
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Only number (0 -> 25,5)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				result = MessageBox.Show(message, caption, buttons);
				TbSBMoveShortTime.Text = valueremote1;
			}
		}
		void TbSBMoveShortTime_Enter(object sender, EventArgs e)
		{
			valueremote1 = TbSBMoveShortTime.Text;
		}
		void TbSBWaitingTimeUpDown_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode ==  Keys.Return)
				{
					// Here the XOR accepts values above 5.9 up to 25.5, matching the 6 -> 25,5
					// message.
					if((Convert.ToDouble(TbSBWaitingTimeUpDown.Text) <= 25.5) ^ (Convert.ToDouble(TbSBWaitingTimeUpDown.Text) <= 5.9))
					{
						Monitor.Enter(this);
						try
						{
							// 6 becomes 60, and 60 << 8 = 15360 (0x3C00); this fills the high byte
							// of 0xCB, next to the move short time.
							m = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbSBWaitingTimeUpDown.Text)*10) << 8);
							SetMaskValue(0xFF00, 0xCB);
							valueremote1 = TbSBWaitingTimeUpDown.Text;
						}
						finally
						{Monitor.Exit(this);}
					}
					else
					{
						string message = "Only number (6 -> 25,5)";
						string caption = "Only number (6 -> 25,5)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = MessageBox.Show(message, caption, buttons); 
						TbSBWaitingTimeUpDown.Text = valueremote1;
			        }
				}
			}
			catch (Exception)
			{
				string message = "Only number (6 -> 25,5)";
				string caption = "Only number (6 -> 25,5)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons);
				TbSBWaitingTimeUpDown.Text = valueremote1;
			}
		}
		void TbSBWaitingTimeUpDown_Leave(object sender, EventArgs e)
		{
			try
			{
				// Same lower bound as the Return path, so 5.9 itself is rejected.
				if((Convert.ToDouble(TbSBWaitingTimeUpDown.Text) <= 25.5) ^ (Convert.ToDouble(TbSBWaitingTimeUpDown.Text) <= 5.9))
				{
					Monitor.Enter(this);
					try
					{
						m = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbSBWaitingTimeUpDown.Text)*10) << 8);
						SetMaskValue(0xFF00, 0xCB);
						valueremote1 = TbSBWaitingTimeUpDown.Text;
					}
					finally
					{Monitor.Exit(this);}
				}
				else
				{
					string message = "Only number (6 -> 25,5)";
					string caption = "Only number (6 -> 25,5)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					
					result = MessageBox.Show(message, caption, buttons); 
					TbSBWaitingTimeUpDown.Text = valueremote1;
		        }
			}
			catch (Exception)
			{
				string message = "Only number (6 -> 25,5)";
				string caption = "Only number (6 -> 25,5)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				result = MessageBox.Show(message, caption, buttons);
				TbSBWaitingTimeUpDown.Text = valueremote1;
			}
		}
		void TbSBWaitingTimeUpDown_Enter(object sender, EventArgs e)
		{
			valueremote1 = TbSBWaitingTimeUpDown.Text;
		}
		void ChbSBManualControl_CheckedChanged(object sender, EventArgs e)
		{
			// Both branches write the same mask and register and differ only in m, which sets bit
			// 0 of 0xC8 to 1 or 0.
			if(ChbSBManualControl.Checked)
			{m = 0x01;SetMaskValue(0x0001, 0xC8);}
			else
			{m = 0x00;SetMaskValue(0x0001, 0xC8);}
		}
		void TbSBPositionCommand_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode ==  Keys.Return)
				{
					// Accepts values above -0.1 up to 100.
					if((Convert.ToDouble(TbSBPositionCommand.Text) <= 100) ^ (Convert.ToDouble(TbSBPositionCommand.Text) <= -0.1))
					{
						Monitor.Enter(this);
						try
						{
							// Rounds to a whole number, then shifts it: 50 becomes 50 << 8 = 12800
							// (0x3200). Convert.ToUInt16 is checked, but the largest accepted
							// value, 100, gives 25600, which fits.
							m = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(TbSBPositionCommand.Text)) << 8);
							// The high byte of 0xC8, the same register whose bit 0 carries the
							// manual-control flag.
							SetMaskValue(0xFF00, 0xC8);
							valueremote1 = TbSBPositionCommand.Text;
						}
						finally
						{Monitor.Exit(this);}
					}
					else
					{
						string message = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;

						result = MessageBox.Show(message, caption, buttons); 
						TbSBPositionCommand.Text = valueremote1;
			        }
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;

				result = MessageBox.Show(message, caption, buttons); 
				TbSBPositionCommand.Text = valueremote1;
			}
		}
		void TbSBPositionCommand_Leave(object sender, EventArgs e)
		{
			try
			{
				if((Convert.ToDouble(TbSBPositionCommand.Text) <= 100) ^ (Convert.ToDouble(TbSBPositionCommand.Text) <= -0.1))
				{
					Monitor.Enter(this);
					try
					{
						// Same rounding and high-byte write as the Return path.
						m = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(TbSBPositionCommand.Text)) << 8);
						SetMaskValue(0xFF00, 0xC8);
						valueremote1 = TbSBPositionCommand.Text;
					}
					finally
					{Monitor.Exit(this);}
				}
				else
				{
					string message = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					
					result = MessageBox.Show(message, caption, buttons); 
					TbSBPositionCommand.Text = valueremote1;
		        }
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				
				result = MessageBox.Show(message, caption, buttons); 
				TbSBPositionCommand.Text = valueremote1;
			}
		}
		void TbSBPositionCommand_Enter(object sender, EventArgs e)
		{
			valueremote1 = TbSBPositionCommand.Text;
		}
		
		void RbSBNone_CheckedChanged(object sender, EventArgs e)
		{
			// Does nothing while readsettings is true.
			if(!readsettings)
			{
				// Checks all three buttons and writes whichever one is checked into the low nibble
				// of 0xC9: None 0, Up 1, Down 2. These are the same codes SBdata decodes from bits
				// 0 and 1 of m100Variables[2].
				if(RbSBNone.Checked)
				{
					m = 0x00;SetMaskValue(0x000F, 0xC9);
				}
				if(RbSBUp.Checked)
				{
					m = 0x01;SetMaskValue(0x000F, 0xC9);
				}
				if(RbSBDown.Checked)
				{
					m = 0x02;SetMaskValue(0x000F, 0xC9);
				}
			}
		}
		
		void refreshToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Runs the same tab-change handler as F5.
			tabControl1_SelectedIndexChanged(sender,e);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on explicit disposal, while base.Dispose runs
			// in both cases.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
