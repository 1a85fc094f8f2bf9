/*
 * Turns operator edits on the form into writes to the runtime. Check-box handlers set or clear one
 * power-of-two bit through SetMaskValue with the fixed argument 45, but only while
 * playpresencemode is 1. Each setpoint text box has three handlers. Enter saves its current text
 * as the fallback. KeyDown (Return only) and Leave parse the text, check a range, scale by 100
 * into a long and pass it to SetValue with a fixed index. On a failed check or any exception they
 * show a message box and put the fallback text back. The accepted min and max correction strings
 * also serve as the bounds for the temperature-correction box.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime.Drivers;
using System.Threading;

namespace Caldelio
{
	public partial class FormFC010 : System.Windows.Forms.Form
	{
		#region TBox on the active region

		/// <summary>
		/// Shares bit 1 with checkBox3, so either control sets or clears the same bit.
		/// </summary>
		private void checkBox4_CheckedChanged(object sender, System.EventArgs e)
		{
			// While playpresencemode is not 1, ticking the box changes only the UI, and nothing is
			// sent when the mode changes later.
			if (playpresencemode == 1)
			{
				if (checkBox4.Checked)
				{
					// When checked, the bit value is passed as both the first and second argument.
					SetMaskValue(1, 1, 45);
				}
				else
				{
					// When unchecked, the same bit is passed with 0 as the second argument; the
					// third argument stays 45 in every handler here.
					SetMaskValue(1, 0, 45);
				}
			}
		}

		/// <summary>
		/// Bit 2, shared with checkBox23.
		/// </summary>
		private void checkBox22_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playpresencemode == 1)
			{
				if (checkBox22.Checked)
				{
					SetMaskValue(2, 2, 45);
				}
				else
				{
					SetMaskValue(2, 0, 45);
				}
			}
		}

		/// <summary>
		/// Bit 4, shared with checkBox25.
		/// </summary>
		private void checkBox24_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playpresencemode == 1)
			{
				if (checkBox24.Checked)
				{
					SetMaskValue(4, 4, 45);
				}
				else
				{
					SetMaskValue(4, 0, 45);
				}
			}
		}

		/// <summary>
		/// Bit 8; no other handler in this file uses it.
		/// </summary>
		private void checkBox26_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playpresencemode == 1)
			{
				if (checkBox26.Checked)
				{
					SetMaskValue(8, 8, 45);
				}
				else
				{
					SetMaskValue(8, 0, 45);
				}
			}
		}

		/// <summary>
		/// Bit 16; no other handler in this file uses it.
		/// </summary>
		private void checkBox27_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playpresencemode == 1)
			{
				if (checkBox27.Checked)
				{
					SetMaskValue(16, 16, 45);
				}
				else
				{
					SetMaskValue(16, 0, 45);
				}
			}
		}

		/// <summary>
		/// Same calls as checkBox4_CheckedChanged, so the last of the two boxes to change decides
		/// bit 1.
		/// </summary>
		private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playpresencemode == 1)
			{
				if (checkBox3.Checked)
				{
					SetMaskValue(1, 1, 45);
				}
				else
				{
					SetMaskValue(1, 0, 45);
				}
			}
		}

		/// <summary>
		/// Same calls as checkBox22_CheckedChanged for bit 2.
		/// </summary>
		private void checkBox23_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playpresencemode == 1)
			{
				if (checkBox23.Checked)
				{
					SetMaskValue(2, 2, 45);
				}
				else
				{
					SetMaskValue(2, 0, 45);
				}
			}
		}

		/// <summary>
		/// Same calls as checkBox24_CheckedChanged for bit 4.
		/// </summary>
		private void checkBox25_CheckedChanged(object sender, System.EventArgs e)
		{
			if (playpresencemode == 1)
			{
				if (checkBox25.Checked)
				{
					SetMaskValue(4, 4, 45);
				}
				else
				{
					SetMaskValue(4, 0, 45);
				}
			}
		}

		/// <summary>
		/// Commits TbSetTempCorrection on Return, using the stored min/max correction strings as
		/// bounds.
		/// </summary>
		private void textBox26_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Any other key falls through with no parse and no message.
				if (e.KeyCode == Keys.Return)
				{
					// The XOR accepts only min <= x <= max when min <= max. With min -5 and max 5:
					// 3 gives true^false and is accepted; -7 gives true^true and is rejected; 8
					// gives false^false and is rejected. Unparsable text or bound strings throw
					// and land in the catch.
					if (Convert.ToDouble(TbSetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^
						Convert.ToDouble(TbSetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
					{
						// Locks the form object, so other code that locks the same instance cannot
						// run between the write and the fallback update. The finally below always
						// releases the lock, even if SetValue throws.
						Monitor.Enter(this);
						try
						{
							// Convert.ToInt64 rounds to the nearest integer and does not truncate.
							// For example, 1.234 becomes 123.4 and then 123, and 0.29*100
							// (28.999…) becomes 29.
							long realval1 = Convert.ToInt64(Convert.ToDouble(TbSetTempCorrection.Text) * 100);
							// Index 11 receives the correction in hundredths.
							SetValue(realval1, 11);
							// Only after SetValue returns does the text become the new fallback.
							// If SetValue throws, the catch restores the previous accepted text.
							valuesettempcorr = TbSetTempCorrection.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						// The message shows the bound strings as stored, not reformatted.
						string msg = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
						string caption = "Value out of range";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(msg, caption, buttons);
						// Puts back the text saved by Enter or by the last successful commit.
						TbSetTempCorrection.Text = valuesettempcorr;
					}
				}
			}
			catch (Exception)
			{
				// Reached for text the current culture cannot parse, such as empty or letters, and
				// also for any exception from SetValue.
				string msg = "Only number (" + valueminreltempcorr + " ->"+ valuemaxreltempcorr + ")";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				TbSetTempCorrection.Text = valuesettempcorr;
			}
		}

		/// <summary>
		/// Same check and write as the KeyDown handler but without the key test. Pressing Return
		/// and then tabbing away writes the same value twice.
		/// </summary>
		private void textBox26_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Same XOR range test as on Return.
				if(Convert.ToDouble(TbSetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ 
					Convert.ToDouble(TbSetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
				{
					Monitor.Enter(this);
					try
					{
						long realval1 = Convert.ToInt64(Convert.ToDouble(TbSetTempCorrection.Text)*100);
						SetValue(realval1,11);
						valuesettempcorr = TbSetTempCorrection.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					string msg = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
					string caption = "Value out of range";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(msg, caption, buttons);
					TbSetTempCorrection.Text = valuesettempcorr;
				}
			}
			catch (Exception)
			{
				string msg = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
				string caption = "Value out of range";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				TbSetTempCorrection.Text = valuesettempcorr;				
			}
		}

		/// <summary>
		/// Saves the text on focus so a rejected edit can be undone to it.
		/// </summary>
		private void textBox26_Enter(object sender, System.EventArgs e)
		{
			valuesettempcorr = TbSetTempCorrection.Text;
		}

		/// <summary>
		/// Commits TbSetDayHeatingTemp on Return to index 14.
		/// </summary>
		private void textBox25_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts -200 < x <= 199.99. At x = -200 both sides are true, so the XOR is
					// false and the value is rejected. At 250 both are false and it is rejected
					// too.
					if (Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDayHeatingTemp.Text) <= -200)
					{
						Monitor.Enter(this);
						try
						{
							// For example, 21.5 becomes 2150.
							long realval2 = Convert.ToInt64(Convert.ToDouble(TbSetDayHeatingTemp.Text) * 100);
							SetValue(realval2, 14);
							valuesetdayheating = TbSetDayHeatingTemp.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						// The same string serves as text and caption.
						string msg = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(msg, caption, buttons);
						TbSetDayHeatingTemp.Text = valuesetdayheating;
					}
				}
			}
			catch (Exception)
			{
				// Parse failures and SetValue exceptions end here with the same message and the
				// text restored.
				string msg = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				TbSetDayHeatingTemp.Text = valuesetdayheating;
			}
		}

		/// <summary>
		/// Runs on focus loss whether or not Return already committed the value.
		/// </summary>
		private void textBox25_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDayHeatingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					try
					{
						// Scaled the same way as on Return.
						long realval2 = Convert.ToInt64(Convert.ToDouble(TbSetDayHeatingTemp.Text)*100);
						SetValue(realval2, 14);
						valuesetdayheating = TbSetDayHeatingTemp.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					string msg = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(msg, caption, buttons);
					TbSetDayHeatingTemp.Text = valuesetdayheating;
				}
			}
			catch (Exception)
			{
				string msg = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				TbSetDayHeatingTemp.Text = valuesetdayheating;
			}
		}

		/// <summary>
		/// Fallback for both the Return and the Leave paths.
		/// </summary>
		private void textBox25_Enter(object sender, System.EventArgs e)
		{
			valuesetdayheating = TbSetDayHeatingTemp.Text;
		}

		/// <summary>
		/// Commits TbSetNightHeatingTemp to index 15, with the same accepted range (-200, 199.99].
		/// </summary>
		private void textBox29_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// For example, 18 gives true^false and is accepted, and 1800 is sent.
					if (Convert.ToDouble(TbSetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightHeatingTemp.Text) <= -200)
					{
						Monitor.Enter(this);
						try
						{
							long realval3 = Convert.ToInt64(Convert.ToDouble(TbSetNightHeatingTemp.Text) * 100);
							SetValue(realval3, 15);
							valuesetnightheating = TbSetNightHeatingTemp.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						string msg = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(msg, caption, buttons);
						TbSetNightHeatingTemp.Text = valuesetnightheating;
					}
				}
			}
			catch (Exception)
			{
				string msg = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				TbSetNightHeatingTemp.Text = valuesetnightheating;
			}
		}

		/// <summary>
		/// Leave counterpart of textBox29_KeyDown.
		/// </summary>
		private void textBox29_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbSetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightHeatingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					try
					{
						long realval3 = Convert.ToInt64(Convert.ToDouble(TbSetNightHeatingTemp.Text)*100);
						SetValue(realval3, 15);
						valuesetnightheating = TbSetNightHeatingTemp.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					string msg = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(msg, caption, buttons);
					TbSetNightHeatingTemp.Text = valuesetnightheating;
				}
			}
			catch (Exception)
			{
				string msg = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				TbSetNightHeatingTemp.Text = valuesetnightheating;
			}
		}

		/// <summary>
		/// Saves the night heating text for restore.
		/// </summary>
		private void textBox29_Enter(object sender, System.EventArgs e)
		{
			valuesetnightheating = TbSetNightHeatingTemp.Text;
		}

		/// <summary>
		/// Commits TbSetDepressionHeatingTemp to index 16, range (-200, 199.99].
		/// </summary>
		private void textBox27_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= -200)
					{
						Monitor.Enter(this);
						try
						{
							// For example, 12.25 is sent as 1225.
							long realval4 = Convert.ToInt64(Convert.ToDouble(TbSetDepressionHeatingTemp.Text) * 100);
							SetValue(realval4, 16);
							valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						string msg = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(msg, caption, buttons);
						TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
					}
				}
			}
			catch (Exception)
			{
				string msg = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
			}
		}

		/// <summary>
		/// Leave counterpart of textBox27_KeyDown, with the same write to 16.
		/// </summary>
		private void textBox27_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					try
					{
						long realval4 = Convert.ToInt64(Convert.ToDouble(TbSetDepressionHeatingTemp.Text) * 100);
						SetValue(realval4, 16);
						valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					string msg = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(msg, caption, buttons);
					TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
				}
			}
			catch (Exception)
			{
				string msg = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
			}
		}

		/// <summary>
		/// Saves the depression heating text for restore.
		/// </summary>
		private void textBox27_Enter(object sender, System.EventArgs e)
		{
			valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
		}

		/// <summary>
		/// Commits SetDayCoolingTemp to index 17, range (-200, 199.99].
		/// </summary>
		private void textBox68_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(SetDayCoolingTemp.Text) <= -200)
					{
						Monitor.Enter(this);
						try
						{
							// For example, 26 is sent as 2600.
							long realval5 = Convert.ToInt64(Convert.ToDouble(SetDayCoolingTemp.Text) * 100);
							SetValue(realval5, 17);
							valuesetdaycooling = SetDayCoolingTemp.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						string msg = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(msg, caption, buttons);
						SetDayCoolingTemp.Text = valuesetdaycooling;
					}
				}
			}
			catch (Exception)
			{
				string msg = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				SetDayCoolingTemp.Text = valuesetdaycooling;
			}
		}

		/// <summary>
		/// Leave counterpart of textBox68_KeyDown.
		/// </summary>
		private void textBox68_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(SetDayCoolingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					try
					{
						long realval5 = Convert.ToInt64(Convert.ToDouble(SetDayCoolingTemp.Text) * 100);
						SetValue(realval5, 17);
						valuesetdaycooling = SetDayCoolingTemp.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					string msg = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(msg, caption, buttons);
					SetDayCoolingTemp.Text = valuesetdaycooling;
				}
			}
			catch (Exception)
			{
				string msg = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				SetDayCoolingTemp.Text = valuesetdaycooling;
			}
		}

		/// <summary>
		/// Saves the day cooling text for restore.
		/// </summary>
		private void textBox68_Enter(object sender, System.EventArgs e)
		{
			valuesetdaycooling = SetDayCoolingTemp.Text;
		}

		/// <summary>
		/// Commits TbSetNightCoolingTemp to index 18, range (-200, 199.99].
		/// </summary>
		private void textBox69_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(TbSetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightCoolingTemp.Text) <= -200)
					{
						Monitor.Enter(this);
						try
						{
							// For example, 28.75 is sent as 2875.
							long realval6 = Convert.ToInt64(Convert.ToDouble(TbSetNightCoolingTemp.Text) * 100);
							SetValue(realval6, 18);
							valuesetnightcooling = TbSetNightCoolingTemp.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						string msg = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(msg, caption, buttons);
						TbSetNightCoolingTemp.Text = valuesetnightcooling;
					}
				}
			}
			catch (Exception)
			{
				string msg = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				TbSetNightCoolingTemp.Text = valuesetnightcooling;
			}
		}

		/// <summary>
		/// Leave counterpart of textBox69_KeyDown.
		/// </summary>
		private void textBox69_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbSetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightCoolingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					try
					{
						long realval6 = Convert.ToInt64(Convert.ToDouble(TbSetNightCoolingTemp.Text) * 100);
						SetValue(realval6, 18);
						valuesetnightcooling = TbSetNightCoolingTemp.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					string msg = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(msg, caption, buttons);
					TbSetNightCoolingTemp.Text = valuesetnightcooling;
				}
			}
			catch (Exception)
			{
				string msg = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				TbSetNightCoolingTemp.Text = valuesetnightcooling;
			}
		}

		/// <summary>
		/// Saves the night cooling text for restore.
		/// </summary>
		private void textBox69_Enter(object sender, System.EventArgs e)
		{
			valuesetnightcooling = TbSetNightCoolingTemp.Text;
		}

		/// <summary>
		/// Commits TbSetDepressionCoolingTemp to index 19, range (-200, 199.99].
		/// </summary>
		private void textBox70_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= -200)
					{
						Monitor.Enter(this);
						try
						{
							// For example, 30.1 gives 3010 after rounding 3009.999….
							long realval7 = Convert.ToInt64(Convert.ToDouble(TbSetDepressionCoolingTemp.Text) * 100);
							SetValue(realval7, 19);
							valuesetdepresscooling = TbSetDepressionCoolingTemp.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						string msg = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(msg, caption, buttons);
						TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
					}
				}
			}
			catch (Exception)
			{
				string msg = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
			}
		}

		/// <summary>
		/// Leave counterpart of textBox70_KeyDown.
		/// </summary>
		private void textBox70_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= -200)
				{
					Monitor.Enter(this);
					try
					{
						long realval7 = Convert.ToInt64(Convert.ToDouble(TbSetDepressionCoolingTemp.Text) * 100);
						SetValue(realval7, 19);
						valuesetdepresscooling = TbSetDepressionCoolingTemp.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					string msg = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(msg, caption, buttons);
					TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
				}
			}
			catch (Exception)
			{
				string msg = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;				
			}			
		}		

		/// <summary>
		/// Saves the depression cooling text for restore.
		/// </summary>
		private void textBox70_Enter(object sender, System.EventArgs e)
		{
			valuesetdepresscooling = TbSetDepressionCoolingTemp.Text;
		}

		/// <summary>
		/// Commits the lower correction bound to index 32. It also changes the bound that textBox26
		/// checks against.
		/// </summary>
		private void textBox32_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts -200 < x <= 0. For example, -3 gives true^false and is accepted, 0.5
					// gives false^false and is rejected, and -200 gives true^true and is rejected.
					if (Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= -200)
					{
						Monitor.Enter(this);
						try
						{
							// The factor -100 flips the sign, so the entered bound goes out as a
							// positive count of hundredths. For example, -1.5 is sent as 150.
							long realval8 = Convert.ToInt64(Convert.ToDouble(TbMinRelativeTempCorrection.Text) * -100);
							SetValue(realval8, 32);
							// From here on, TbSetTempCorrection values below this number are
							// rejected.
							valueminreltempcorr = TbMinRelativeTempCorrection.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						// The same text serves as message and caption.
						string msg = "Only number (-199,99 -> 0)";
						string caption = "Only number (-199,99 -> 0)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(msg, caption, buttons);
						TbMinRelativeTempCorrection.Text = valueminreltempcorr;
					}
				}
			}
			catch (Exception)
			{
				// Unparsable text or a SetValue exception leaves the previous bound in place and
				// restores it in the box.
				string msg = "Only number (-199,99 -> 0)";
				string caption = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				TbMinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// Leave counterpart of textBox32_KeyDown, so the bound is written again on focus loss.
		/// </summary>
		private void textBox32_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= -200)
				{
					Monitor.Enter(this);
					try
					{
						// Same sign flip and scaling as on Return.
						long realval8 = Convert.ToInt64(Convert.ToDouble(TbMinRelativeTempCorrection.Text)*-100);
						SetValue(realval8, 32);
						valueminreltempcorr = TbMinRelativeTempCorrection.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					string msg = "Only number (-199,99 -> 0)";
					string caption = "Only number (-199,99 -> 0)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(msg, caption, buttons);
					TbMinRelativeTempCorrection.Text = valueminreltempcorr;
				}
			}
			catch (Exception)
			{
				string msg = "Only number (-199,99 -> 0)";
				string caption = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				TbMinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// Copying the text here also refreshes the lower bound used by textBox26, even before any
		/// commit.
		/// </summary>
		private void textBox32_Enter(object sender, System.EventArgs e)
		{
			valueminreltempcorr = TbMinRelativeTempCorrection.Text;
		}

		/// <summary>
		/// Commits the upper correction bound to index 33. It also changes the bound that textBox26
		/// checks against.
		/// </summary>
		private void textBox31_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts 0 < x <= 199.99. Exactly 0 gives true^true and is rejected, and 200
					// gives false^false and is rejected.
					if (Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 0)
					{
						Monitor.Enter(this);
						try
						{
							// No sign flip here, unlike the lower bound. For example, 2.5 is sent
							// as 250.
							long realval9 = Convert.ToInt64(Convert.ToDouble(TbMaxRelativeTempCorrection.Text) * 100);
							SetValue(realval9, 33);
							// From here on, TbSetTempCorrection values above this number are
							// rejected.
							valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
						}
						finally
						{
							Monitor.Exit(this);
						}
					}
					else
					{
						// The same text serves as message and caption.
						string msg = "Only number (0 -> 199,99)";
						string caption = "Only number (0 -> 199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(msg, caption, buttons);
						TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
					}
				}
			}
			catch (Exception)
			{
				// Unparsable text or a SetValue exception keeps the previous upper bound.
				string msg = "Only number (0 -> 199,99)";
				string caption = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}

		/// <summary>
		/// Leave counterpart of textBox31_KeyDown, so the bound is written again on focus loss.
		/// </summary>
		private void textBox31_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 0)
				{
					Monitor.Enter(this);
					try
					{
						long realval9 = Convert.ToInt64(Convert.ToDouble(TbMaxRelativeTempCorrection.Text)*100);
						SetValue(realval9, 33);
						valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
					}
					finally
					{
						Monitor.Exit(this);
					}
				}
				else
				{
					string msg = "Only number (0 -> 199,99)";
					string caption = "Only number (0 -> 199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(msg, caption, buttons);
					TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
				}
			}
			catch (Exception)
			{
				string msg = "Only number (0 -> 199,99)";
				string caption = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(msg, caption, buttons);
				TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}

		/// <summary>
		/// Copying the text here also refreshes the upper bound used by textBox26.
		/// </summary>
		private void textBox31_Enter(object sender, System.EventArgs e)
		{
			valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
		}

		#endregion
	}
}
