/*
 * Validates operator entries in this form's setpoint text boxes and writes each accepted value
 * through SetValue or SetMaskValue while holding a Monitor lock on the form. Temperature and
 * humidity entries are multiplied by 100 and rounded, the heating-curve entry is rounded to a
 * whole number, and the decimal-place boxes pack two small integers into one value with the second
 * in the high byte. Some handlers run on Leave, others only on Return. Accepted text is saved in
 * the shared field valueremote1 (not by textBox32's handler), and a rejected or unparsable entry
 * shows a message box and gets back whatever that field holds.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;

namespace Caldelio
{
	public partial class FormUI : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs on every key press in textBox36 but acts only on Return, so the text is parsed and
		/// sent only then; any other key returns without touching the lock or valueremote1.
		/// </summary>
		private void textBox36_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(textBox36.Text)<= 199.99)^(Convert.ToDouble(textBox36.Text) <= (-200)))
					{
						Monitor.Enter(this);//lock
						// The finally releases the lock if the conversion or SetValue throws; the
						// exception then reaches the outer catch, which shows the range message
						// and restores the text.
						try
						{
                        // Scaling by 100 and rounding to the nearest whole number turns 21.5 into
                        // 2150 and 199.99 into 19999.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(textBox36.Text) * 100.0);
                        SetValue(value, maxdhwtemp);
                        // valueremote1 is shared by the fields on this form. Each box saves its
                        // text there on Enter, so a rejected entry gets back this box's text.
                        valueremote1 = textBox36.Text;
						}
						finally
						{
							Monitor.Exit(this);//unlock
						}
					}
					else
					{
						// MessageBox.Show blocks until the user presses OK, so the text is
						// restored only after the dialog closes.
						string s = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;
						result = MessageBox.Show(s, caption, buttons);
						textBox36.Text = valueremote1;
					}
				}
			}
			catch(Exception)
			{
				string s = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox36.Text = valueremote1;
			}
		}

		/// <summary>
		/// Return in textBox40 sends both decimal-place boxes as one packed value to decplaces1,
		/// the same value textBox38_Leave and textBox40_Leave build.
		/// </summary>
		private void textBox40_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// Only 0 to 2 reaches the packing below.
					if (Convert.ToDouble(textBox40.Text)<= 2 ^ Convert.ToDouble(textBox40.Text) < 0)
					{
						// textBox38 is parsed here without its own 0 to 2 check; if its text does
						// not parse, the catch shows the message and restores textBox40, not
						// textBox38.
						short a = (short)Convert.ToInt64(Convert.ToDouble(textBox38.Text));
						short b = (short)Convert.ToInt64(Convert.ToDouble(textBox40.Text));
						// b << 8 puts textBox40's count in the high byte and textBox38's in the
						// low byte: 2 and 1 give 512 + 1 = 513 (0x0201). Each count is rounded
						// first with ties to even, so 1.5 becomes 2 and 0.5 becomes 0.
						Int64 value = Convert.ToInt16(b << 8) + Convert.ToInt16(a);
						Monitor.Enter(this);//lock
						SetValue(value,decplaces1);
						valueremote1 = textBox40.Text;
						Monitor.Exit(this);//unlock
					}
					else
					{
						string s = "Only number (0 -> 2)";
						string caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;
						result = MessageBox.Show(s, caption, buttons);
						textBox40.Text = valueremote1;
					}
				}
			}
			catch(Exception)
			{
				string s = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox40.Text = valueremote1;
			}

		}

		/// <summary>
		/// Return in textBox39 scales the entry by 100 like the temperature boxes, but stores it in
		/// m as a 16-bit unsigned value and then calls SetMaskValue instead of SetValue.
		/// </summary>
		private void textBox39_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(textBox39.Text)<= 199.99)^(Convert.ToDouble(textBox39.Text) <= (-200)))
					{
						Monitor.Enter(this);//lock
						// In the default unchecked context a negative result wraps: -1.5 gives
						// -150, which becomes 65386, while 12.34 gives 1234.
						ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(textBox39.Text) * 100.0);
						m = value;
						// m already holds the scaled entry when SetMaskValue runs with the mask
						// 0x00FF and step1.
						SetMaskValue(0x00FF, step1);
						valueremote1 = textBox39.Text;
						Monitor.Exit(this);//unlock
					}
					else
					{
						string s = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;
						result = MessageBox.Show(s, caption, buttons);
						textBox39.Text = valueremote1;
					}
				}
			}
			catch(Exception)
			{
				string s = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox39.Text = valueremote1;
			}

		}

		/// <summary>
		/// Runs when textBox14 loses focus, with no key check, so every focus change checks the
		/// current text and either sends it to settemp or shows the range message; an unchanged
		/// value is sent again.
		/// </summary>
		private void textBox14_Leave(object sender, System.EventArgs e)
		{
		  try
			{
					if ((Convert.ToDouble(textBox14.Text)<= 199.99)^(Convert.ToDouble(textBox14.Text) <= (-200)))
					{
						Monitor.Enter(this);//lock
						try
						{
                        // For example 20.5 becomes 2050 before SetValue writes it to settemp.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(textBox14.Text) * 100.0);
                        SetValue(value, settemp);
                        valueremote1 = textBox14.Text;
						}
						finally
						{
							Monitor.Exit(this);//unlock
						}
					}
					else
					{
						string s = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;
						result = MessageBox.Show(s, caption, buttons);
						textBox14.Text = valueremote1;
					}
			}
			catch(Exception)
			{
				string s = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox14.Text = valueremote1;
			}

		}

		/// <summary>
		/// Same range check and scaling as textBox14_Leave, written to setdaytemp; -5 becomes -500.
		/// </summary>
		private void textBox15_Leave(object sender, System.EventArgs e)
		{
		  try
			{
					if ((Convert.ToDouble(textBox15.Text)<= 199.99)^(Convert.ToDouble(textBox15.Text) <= (-200)))
					{
						Monitor.Enter(this);//lock
                        Int64 value = Convert.ToInt64(Convert.ToDouble(textBox15.Text) * 100.0);
                        SetValue(value, setdaytemp);
                        valueremote1 = textBox15.Text;
						Monitor.Exit(this);//unlock
					}
					else
					{
						string s = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;
						result = MessageBox.Show(s, caption, buttons);
						textBox15.Text = valueremote1;
					}
			}
			catch(Exception)
			{
				string s = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox15.Text = valueremote1;
			}

		}

		/// <summary>
		/// Writes setnighttemp with the same rules; 16.25 becomes 1625.
		/// </summary>
		private void textBox16_Leave(object sender, System.EventArgs e)
		{
		  try
			{
					if ((Convert.ToDouble(textBox16.Text)<= 199.99)^(Convert.ToDouble(textBox16.Text) <= (-200)))
					{
						Monitor.Enter(this);//lock
                        Int64 value = Convert.ToInt64(Convert.ToDouble(textBox16.Text) * 100.0);
                        SetValue(value, setnighttemp);
                        valueremote1 = textBox16.Text;
						Monitor.Exit(this);//unlock
					}
					else
					{
						string s = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;
						result = MessageBox.Show(s, caption, buttons);
						textBox16.Text = valueremote1;
					}
			}
			catch(Exception)
			{
				string s = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox16.Text = valueremote1;
			}

		}

		/// <summary>
		/// Leaving textBox38 rebuilds the packed decplaces1 value from both decimal-place boxes, so
		/// a change in either box resends both counts.
		/// </summary>
		private void textBox38_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// This box accepts 0 <= x <= 2, and the value is rounded to a whole number
				// before packing, so 1.6 is sent as 2.
				if ((Convert.ToDouble(textBox38.Text)<= 2)^(Convert.ToDouble(textBox38.Text) < 0))
				{
					short a = (short)Convert.ToInt64(Convert.ToDouble(textBox38.Text));
					// textBox40 is read without a range check here; text that does not parse, or a
					// count such as 128 whose b << 8 exceeds the Int16 range, throws, and the
					// catch restores textBox38 instead.
					short b = (short)Convert.ToInt64(Convert.ToDouble(textBox40.Text));
					// With textBox38 at 2 and textBox40 at 0 the value is 2; with textBox38 at 0
					// and textBox40 at 2 it is 512.
					Int64 value = Convert.ToInt16(b << 8) + Convert.ToInt16(a);
					Monitor.Enter(this);//lock
					SetValue(value, decplaces1);
					valueremote1 = textBox38.Text;
					Monitor.Exit(this);//unlock
				}
				else
				{
					string s = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					System.Windows.Forms.DialogResult result;
					result = MessageBox.Show(s, caption, buttons);
					textBox38.Text = valueremote1;
				}
			}
			catch(Exception)
			{
				string s = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox38.Text = valueremote1;
			}
		}

		/// <summary>
		/// Mirrors textBox40_KeyDown on focus loss: same 0 to 2 range, same packing, same target
		/// decplaces1.
		/// </summary>
		private void textBox40_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(textBox40.Text)<= 2 ^ Convert.ToDouble(textBox40.Text) < 0)
				{
					// As in the KeyDown handler, textBox38's text is parsed unchecked, and a
					// failure there restores textBox40.
					short a = (short)Convert.ToInt64(Convert.ToDouble(textBox38.Text));
					short b = (short)Convert.ToInt64(Convert.ToDouble(textBox40.Text));
					Int64 value = Convert.ToInt16(b << 8) + Convert.ToInt16(a);
					Monitor.Enter(this);//lock
					SetValue(value,decplaces1);
					valueremote1 = textBox40.Text;
					Monitor.Exit(this);//unlock
				}
				else
				{
					string s = "Only number (0 -> 2)";
					string caption = "Only number (0 -> 2)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					System.Windows.Forms.DialogResult result;
					result = MessageBox.Show(s, caption, buttons);
					textBox40.Text = valueremote1;
				}
			}
			catch(Exception)
			{
				string s = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox40.Text = valueremote1;
			}

		}

		/// <summary>
		/// Writes setoutsidetemp; -12.3 becomes -1230.
		/// </summary>
		private void textBox17_Leave(object sender, System.EventArgs e)
		{
		  try
			{
					if ((Convert.ToDouble(textBox17.Text)<= 199.99)^(Convert.ToDouble(textBox17.Text) <= (-200)))
					{
						Monitor.Enter(this);//lock
                        Int64 value = Convert.ToInt64(Convert.ToDouble(textBox17.Text) * 100.0);
                        SetValue(value, setoutsidetemp);
                        valueremote1 = textBox17.Text;
						Monitor.Exit(this);//unlock
					}
					else
					{
						string s = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;
						result = MessageBox.Show(s, caption, buttons);
						textBox17.Text = valueremote1;
					}
			}
			catch(Exception)
			{
				string s = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox17.Text = valueremote1;
			}

		}

		/// <summary>
		/// Writes setdhwtemp with the same range and scaling.
		/// </summary>
		private void textBox18_Leave(object sender, System.EventArgs e)
		{
		  try
			{
					if ((Convert.ToDouble(textBox18.Text)<= 199.99)^(Convert.ToDouble(textBox18.Text) <= (-200)))
					{
						Monitor.Enter(this);//lock
                        Int64 value = Convert.ToInt64(Convert.ToDouble(textBox18.Text) * 100.0);
                        SetValue(value, setdhwtemp);
                        valueremote1 = textBox18.Text;
						Monitor.Exit(this);//unlock
					}
					else
					{
						string s = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;
						result = MessageBox.Show(s, caption, buttons);
						textBox18.Text = valueremote1;
					}
			}
			catch(Exception)
			{
				string s = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox18.Text = valueremote1;
			}
		}

		/// <summary>
		/// The heating-curve entry is sent unscaled, as a whole number, to setheatingcurve.
		/// </summary>
		private void textBox19_Leave(object sender, System.EventArgs e)
		{
		  try
			{
					// Accepts values above 0 up to 4: 0 makes both sides true and is rejected, 4
					// passes, and 4.01 fails both tests.
					if ((Convert.ToDouble(textBox19.Text)<= 4)^(Convert.ToDouble(textBox19.Text) <= 0))
					{
						Monitor.Enter(this);//lock
						// Rounding is to the nearest whole number with ties to even, so 2.5 is
						// sent as 2, 3.5 as 4 and 1.4 as 1.
						Int64 value = Convert.ToInt64(Convert.ToDouble(textBox19.Text));
						SetValue(value, setheatingcurve);
						valueremote1 = textBox19.Text;
						Monitor.Exit(this);//unlock
					}
					else
					{
						string s = "Only number (1 -> 4)";
						string caption = "Only number (1 -> 4)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;
						result = MessageBox.Show(s, caption, buttons);
						textBox19.Text = valueremote1;
					}
			}
			catch(Exception)
			{
				string s = "Only number (1 -> 4)";
				string caption = "Only number (1 -> 4)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox19.Text = valueremote1;
			}

		}

		/// <summary>
		/// Writes mintemp with the temperature range and scaling; valueremote1 is left as it was on
		/// success, so a later rejected entry restores whatever it held before.
		/// </summary>
		private void textBox32_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(textBox32.Text)<= 199.99)^(Convert.ToDouble(textBox32.Text) <= (-200)))
				{
					Monitor.Enter(this);//lock
					Int64 value = Convert.ToInt64(Convert.ToDouble(textBox32.Text) * 100.0);
					SetValue(value, mintemp);
					Monitor.Exit(this);//unlock
				}
				else
				{
					string s = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					System.Windows.Forms.DialogResult result;
					result = MessageBox.Show(s, caption, buttons);
					textBox32.Text = valueremote1;
				}
			}
			catch(Exception)
			{
				string s = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox32.Text = valueremote1;
			}
		}

		/// <summary>
		/// Writes maxtemp; 85 becomes 8500.
		/// </summary>
		private void textBox31_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(textBox31.Text)<= 199.99)^(Convert.ToDouble(textBox31.Text) <= (-200)))
				{
					Monitor.Enter(this);//lock
					Int64 value = Convert.ToInt64(Convert.ToDouble(textBox31.Text) * 100.0);
					SetValue(value, maxtemp);
					valueremote1 = textBox31.Text;
					Monitor.Exit(this);//unlock
				}
				else
				{
					string s = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					System.Windows.Forms.DialogResult result;
					result = MessageBox.Show(s, caption, buttons);
					textBox31.Text = valueremote1;
				}
			}
			catch(Exception)
			{
				string s = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox31.Text = valueremote1;
			}

		}

		/// <summary>
		/// Writes corrtemp; a correction of -1.5 becomes -150 and passes, since the range admits
		/// negatives down to just above -200.
		/// </summary>
		private void textBox37_Leave(object sender, System.EventArgs e)
		{
			try
			{
					if ((Convert.ToDouble(textBox37.Text)<= 199.99)^(Convert.ToDouble(textBox37.Text) <= (-200)))
					{
						Monitor.Enter(this);//lock
                        Int64 value = Convert.ToInt64(Convert.ToDouble(textBox37.Text) * 100.0);
                        SetValue(value, corrtemp);
                        valueremote1 = textBox37.Text;
						Monitor.Exit(this);//unlock
					}
					else
					{
						string s = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;
						result = MessageBox.Show(s, caption, buttons);
						textBox37.Text = valueremote1;
					}
			}
			catch(Exception)
			{
				string s = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox37.Text = valueremote1;
			}

		}	
		/// <summary>
		/// Focus-loss counterpart of textBox39_KeyDown: same scaling, same ushort wrap for
		/// negatives, same SetMaskValue call.
		/// </summary>
		private void textBox39_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(textBox39.Text)<=  199.99)^(Convert.ToDouble(textBox39.Text) <= (-200)))
				{
					Monitor.Enter(this);//lock
					// 199.99 gives 19999, within ushort range; only negative entries wrap.
					ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(textBox39.Text) * 100.0);
					m = value;
					SetMaskValue(0x00FF,step1);
					valueremote1 = textBox39.Text;
					Monitor.Exit(this);//unlock
				}
				else
				{
					string s = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					System.Windows.Forms.DialogResult result;
					result = MessageBox.Show(s, caption, buttons);
					textBox39.Text = valueremote1;
				}
			}
			catch(Exception)
			{
				string s = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox39.Text = valueremote1;
			}

		}
		/// <summary>
		/// Writes minoutsidetemp; -20 becomes -2000.
		/// </summary>
		private void textBox34_Leave(object sender, System.EventArgs e)
		{
			try
			{
			    if ((Convert.ToDouble(textBox34.Text)<= 199.99)^(Convert.ToDouble(textBox34.Text) <= (-200)))
			    {
			    	Monitor.Enter(this);//lock
                    Int64 value = Convert.ToInt64(Convert.ToDouble(textBox34.Text) * 100.0);
                    SetValue(value,minoutsidetemp);
                    valueremote1 = textBox34.Text;
			    	Monitor.Exit(this);//unlock
			    }
			    else
			    {
			    	string s = "Only number (-199,99 -> +199,99)";
			    	string caption = "Only number (-199,99 -> +199,99)";
			    	MessageBoxButtons buttons = MessageBoxButtons.OK;
			    	System.Windows.Forms.DialogResult result;
			    	result = MessageBox.Show(s, caption, buttons);
			    	textBox34.Text = valueremote1;
			    }
			}
			catch(Exception)
			{
				string s = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox34.Text = valueremote1;
			}

		}

		/// <summary>
		/// Writes maxoutsidetemp with the same range and scaling.
		/// </summary>
		private void textBox33_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(textBox33.Text)<= 199.99)^(Convert.ToDouble(textBox33.Text) <= (-200)))
				{
					Monitor.Enter(this);//lock
                    Int64 value = Convert.ToInt64(Convert.ToDouble(textBox33.Text) * 100.0);
                    SetValue(value, maxoutsidetemp);
                    valueremote1 = textBox33.Text;
					Monitor.Exit(this);//unlock
				}
				else
				{
					string s = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					System.Windows.Forms.DialogResult result;
					result = MessageBox.Show(s, caption, buttons);
					textBox33.Text = valueremote1;
				}
			}
			catch(Exception)
			{
				string s = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox33.Text = valueremote1;
			}

		}

		/// <summary>
		/// Writes mindhwtemp with the same range and scaling.
		/// </summary>
		private void textBox35_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(textBox35.Text)<= 199.99)^(Convert.ToDouble(textBox35.Text) <= (-200)))
				{
					Monitor.Enter(this);//lock
                    Int64 value = Convert.ToInt64(Convert.ToDouble(textBox35.Text) * 100.0);
                    SetValue(value, mindhwtemp);
                    valueremote1 = textBox35.Text;
					Monitor.Exit(this);//unlock
				}
				else
				{
					string s = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					System.Windows.Forms.DialogResult result;
					result = MessageBox.Show(s, caption, buttons);
					textBox35.Text = valueremote1;
				}
			}
			catch(Exception)
			{
				string s = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox35.Text = valueremote1;
			}
		}

		/// <summary>
		/// Focus-loss counterpart of textBox36_KeyDown, writing maxdhwtemp with the same range and
		/// scaling.
		/// </summary>
		private void textBox36_Leave(object sender, System.EventArgs e)
		{
			try
			{
					if ((Convert.ToDouble(textBox36.Text)<= 199.99)^(Convert.ToDouble(textBox36.Text) <= (-200)))
					{
						Monitor.Enter(this);//lock
                        Int64 value = Convert.ToInt64(Convert.ToDouble(textBox36.Text) * 100.0);
                        SetValue(value, maxdhwtemp);
                        valueremote1 = textBox36.Text;
						Monitor.Exit(this);//unlock
					}
					else
					{
						string s = "Only number (-199,99 -> +199,99)";
						string caption = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;
						result = MessageBox.Show(s, caption, buttons);
						textBox36.Text = valueremote1;
					}
			}
			catch(Exception)
			{
				string s = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox36.Text = valueremote1;
			}

		}

		/// <summary>
		/// Return in textBox30 sends a humidity setpoint to setrh, scaled by 100.
		/// </summary>
		private void textBox30_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			 try
			{
				if(e.KeyCode == Keys.Return)
				{
					// The XOR accepts values above -0.01 up to 100: -0.02 makes both sides true
					// and is rejected, 0 and 100 pass, and 100.5 fails both.
					if ((Convert.ToDouble(textBox30.Text)<= 100)^(Convert.ToDouble(textBox30.Text) <= (-0.01)))
					{
						Monitor.Enter(this);//lock
                        // 55.5 becomes 5550 and 100 becomes 10000.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(textBox30.Text) * 100.0);
                        SetValue(value, setrh);
                        valueremote1 = textBox30.Text;
						Monitor.Exit(this);//unlock
					}
					else
					{
						string s = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;
						result = MessageBox.Show(s, caption, buttons);
						textBox30.Text = valueremote1;
					}
				}
			}
			catch(Exception)
			{
				string s = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox30.Text = valueremote1;
			}

		}

		/// <summary>
		/// Writes minrh with the 0 to 100 rule; 30 becomes 3000.
		/// </summary>
		private void textBox24_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(textBox24.Text)<= 100)^(Convert.ToDouble(textBox24.Text) <= (-0.01)))
					{
						Monitor.Enter(this);//lock
                        Int64 value = Convert.ToInt64(Convert.ToDouble(textBox24.Text) * 100.0);
                        SetValue(value, minrh);
                        valueremote1 = textBox24.Text;
						Monitor.Exit(this);//unlock
					}
					else
					{
						string s = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;
						result = MessageBox.Show(s, caption, buttons);
						textBox24.Text = valueremote1;
					}
				}
			}
			catch(Exception)
			{
				string s = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox24.Text = valueremote1;
			}

		}

		/// <summary>
		/// Writes maxrh with the same rule and scaling.
		/// </summary>
		private void textBox25_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(textBox25.Text)<= 100)^(Convert.ToDouble(textBox25.Text) <= (-0.01)))
					{
						Monitor.Enter(this);//lock
                        Int64 value = Convert.ToInt64(Convert.ToDouble(textBox25.Text) * 100.0);
                        SetValue(value, maxrh);
                        valueremote1 = textBox25.Text;
						Monitor.Exit(this);//unlock
					}
					else
					{
						string s = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;
						result = MessageBox.Show(s, caption, buttons);
						textBox25.Text = valueremote1;
					}
				}
			}
			catch(Exception)
			{
				string s = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox25.Text = valueremote1;
			}

		}

		/// <summary>
		/// Writes corrh; only values from just above -0.01 up to 100 pass, so a negative correction
		/// such as -1 is rejected.
		/// </summary>
		private void textBox23_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					if ((Convert.ToDouble(textBox23.Text)<= 100)^(Convert.ToDouble(textBox23.Text) <= (-0.01)))
					{
						Monitor.Enter(this);//lock
                        Int64 value = Convert.ToInt64(Convert.ToDouble(textBox23.Text) * 100.0);
                        SetValue(value, corrh);
                        valueremote1 = textBox23.Text;
						Monitor.Exit(this);//unlock
					}
					else
					{
						string s = "Only number (0 -> 100)";
						string caption = "Only number (0 -> 100)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;
						result = MessageBox.Show(s, caption, buttons);
						textBox23.Text = valueremote1;
					}
				}
			}
			catch(Exception)
			{
				string s = "Only number (0 -> 100)";
				string caption = "Only number (0 -> 100)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox23.Text = valueremote1;
			}
		}

		/// <summary>
		/// Return in textBox22 packs its count with textBox21's into decplaces2, using the same
		/// layout as decplaces1.
		/// </summary>
		private void textBox22_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					// Only 0 to 2 passes. This box supplies the low byte of decplaces2.
					if (Convert.ToDouble(textBox22.Text)<= 2 ^ Convert.ToDouble(textBox22.Text) < 0)
					{
						short a = (short)Convert.ToInt64(Convert.ToDouble(textBox22.Text));
						// textBox21 is parsed without a range check; a parse failure or a count
						// such as 128 throws, and the catch restores textBox22.
						short b = (short)Convert.ToInt64(Convert.ToDouble(textBox21.Text));
						// textBox21 fills the high byte: textBox21 at 1 and textBox22 at 2 give
						// 256 + 2 = 258.
						Int64 value = Convert.ToInt16(b << 8) + Convert.ToInt16(a);
						Monitor.Enter(this);//lock
						SetValue(value, decplaces2);
						valueremote1 = textBox22.Text;
						Monitor.Exit(this);//unlock
					}
					else
					{
						string s = "Only number (0 -> 2)";
						string caption = "Only number (0 -> 2)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;
						result = MessageBox.Show(s, caption, buttons);
						textBox22.Text = valueremote1;
					}
				}
			}
			catch(Exception)
			{
				// Any exception, including one caused by textBox21's text, ends here, so the
				// message names this box's range even when textBox21 was the cause.
				string s = "Only number (0 -> 2)";
				string caption = "Only number (0 -> 2)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;
				result = MessageBox.Show(s, caption, buttons);
				textBox22.Text = valueremote1;
			}

		}
	}
}
