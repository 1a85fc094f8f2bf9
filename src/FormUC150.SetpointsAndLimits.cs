/*
 * Handles the setpoint and limit fields of the UC150 form. Each numeric text box is parsed,
 * range-checked, scaled and written to a numbered parameter through SetValue or SetMaskValue.
 * Every box follows the same cycle: its Enter handler remembers the current text, its KeyDown
 * handler commits on Return, and its Leave handler commits again when focus moves away. A written
 * value becomes the new remembered text; a rejected or unparsable one brings up a message box and
 * puts the remembered text back. Parameter 9 is driven by a check box that, when set while
 * outputsplay is 1, also forces the manual power of parameter 10 to 100.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Timers;

//UC150
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
	public partial class FormUC150 : System.Windows.Forms.Form
	{
		////////////////////////
		/////PARAMETR 16////////
		//Setting of depression structure in heating season////
		////////////////////////
		void textBox27_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// The XOR is true only when the value is at most 199.99 but not at most -200, so
				// the accepted window is above -200 up to 199.99: 50 gives true ^ false, -250
				// gives true ^ true and 250 gives false ^ false. Parsing follows the current
				// culture's decimal separator.
				if(Convert.ToDouble(TbSetDepressionHeatingTemp.Text)<= 199.99 ^ Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= -200.00)
				{
					// Locks on the form instance while the value is written and the remembered
					// text is updated; other code locking the same form waits until Exit.
					Monitor.Enter(this);
					// Scales to hundredths and rounds to the nearest whole number: "21.5" becomes
					// 2150 and "-3.25" becomes -325.
					long value1 = Convert.ToInt64(Convert.ToDouble(TbSetDepressionHeatingTemp.Text)*100);
					SetValue(value1, 16);
					// The restore point moves only after SetValue has returned, so later
					// rejections fall back to the last value actually sent.
					valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					// Rolls the box back to the text saved on Enter or after the last successful
					// write.
					TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
				}
			}
			catch (Exception)
			{
				// Reached on parse failures and on any exception thrown by SetValue; in both cases
				// the user sees the range message and the remembered text is restored.
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
			}
		}
		void textBox27_Enter(object sender, System.EventArgs e)
		{
			// Snapshot taken on focus so that a rejected entry can be undone; it replaces any
			// earlier remembered value with whatever the box shows now.
			valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
		}
		////////////////////////
		/////PARAMETR 17////////
		//Day system cooling temperature////
		////////////////////////
		void textBox68_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
				// Commits parameter 17 only when Return is pressed; any other key passes through
				// the try without effect.
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						// Same window as parameter 16: above -200 up to 199.99, checked with the
						// same XOR.
						if(Convert.ToDouble(SetDayCoolingTemp.Text)<= 199.99 ^ Convert.ToDouble(SetDayCoolingTemp.Text) <= -200.00)
						{
							Monitor.Enter(this);
							long value1 = Convert.ToInt64(Convert.ToDouble(SetDayCoolingTemp.Text)*100);
							// Writes to parameter 17. The Leave handler below sends the same text
							// again when focus moves on, so a Return followed by leaving writes
							// the value twice.
							SetValue(value1, 17);
							valuesetdaycooling = SetDayCoolingTemp.Text;
							Monitor.Exit(this);
						}
						else
						{
							string message = "Only number (-199,99 -> +199,99)";
							string caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(message, caption, buttons);
							SetDayCoolingTemp.Text = valuesetdaycooling;
						}
			      	}
				}
			catch (Exception)
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					SetDayCoolingTemp.Text = valuesetdaycooling;
				}
		}
		void textBox68_Leave(object sender, System.EventArgs e)
		{
			// Focus-loss commit of parameter 17, identical in checks, scaling and rollback to the
			// Return path above.
			try
			{
				if(Convert.ToDouble(SetDayCoolingTemp.Text)<= 199.99 ^ Convert.ToDouble(SetDayCoolingTemp.Text) <= -200.00)
				{
					Monitor.Enter(this);
					long value1 = Convert.ToInt64(Convert.ToDouble(SetDayCoolingTemp.Text)*100);
					SetValue(value1, 17);
					valuesetdaycooling = SetDayCoolingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					SetDayCoolingTemp.Text = valuesetdaycooling;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				SetDayCoolingTemp.Text = valuesetdaycooling;
			}
		}
		void textBox68_Enter(object sender, System.EventArgs e)
		{
			// Restore point for parameter 17, taken each time the box gains focus.
			valuesetdaycooling = SetDayCoolingTemp.Text;
		}
		////////////////////////
		/////PARAMETR 18////////
		//Night system cooling temperature/////
		////////////////////////
		void textBox69_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
				// Return-key commit for parameter 18, with the same window and hundredths scaling
				// as parameters 16 and 17.
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						if(Convert.ToDouble(TbSetNightCoolingTemp.Text)<= 199.99 ^ Convert.ToDouble(TbSetNightCoolingTemp.Text) <= -200.00)
						{
							Monitor.Enter(this);
							long value1 = Convert.ToInt64(Convert.ToDouble(TbSetNightCoolingTemp.Text)*100);
							// Parameter 18 receives the rounded hundredths value, e.g. "18.07" is
							// written as 1807.
							SetValue(value1, 18);
							valuesetnightcooling = TbSetNightCoolingTemp.Text;
							Monitor.Exit(this);
						}
						else
						{
							string message = "Only number (-199,99 -> +199,99)";
							string caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(message, caption, buttons);
							// Also used by the Leave handler: the box goes back to the text held
							// in valuesetnightcooling.
							TbSetNightCoolingTemp.Text = valuesetnightcooling;

						}
			      	}
				}
			catch (Exception)
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbSetNightCoolingTemp.Text = valuesetnightcooling;
				}
		}
		void textBox69_Leave(object sender, System.EventArgs e)
		{
			// Focus-loss commit of parameter 18; a value already sent with Return is sent again
			// here.
			try
			{
				if(Convert.ToDouble(TbSetNightCoolingTemp.Text)<= 199.99 ^ Convert.ToDouble(TbSetNightCoolingTemp.Text) <= -200.00)
				{
					Monitor.Enter(this);
					long value1 = Convert.ToInt64(Convert.ToDouble(TbSetNightCoolingTemp.Text)*100);
					SetValue(value1, 18);
					valuesetnightcooling = TbSetNightCoolingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbSetNightCoolingTemp.Text = valuesetnightcooling;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				TbSetNightCoolingTemp.Text = valuesetnightcooling;

			}
		}
		void textBox69_Enter(object sender, System.EventArgs e)
		{
			// Restore point for parameter 18, taken on focus.
			valuesetnightcooling = TbSetNightCoolingTemp.Text;
		}
		
		////////////////////////
		/////PARAMETR 19////////
		////Setting structure depression in the cooling season//////
		////////////////////////
		void textBox70_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
				// Return-key commit for parameter 19, with the same window above -200 up to
				// 199.99.
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						if(Convert.ToDouble(TbSetDepressionCoolingTemp.Text)<= 199.99 ^ Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= -200.00)
						{
							Monitor.Enter(this);
							long value1 = Convert.ToInt64(Convert.ToDouble(TbSetDepressionCoolingTemp.Text)*100);
							// Parameter 19 receives hundredths, e.g. "-5.5" is written as -550.
							SetValue(value1, 19);
							valuesetdepresscooling = TbSetDepressionCoolingTemp.Text;
							Monitor.Exit(this);
						}
						else
						{
							string message = "Only number (-199,99 -> +199,99)";
							string caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(message, caption, buttons);
							TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
						}
			      	}
				}
			catch (Exception)
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
				}
		}
		void textBox70_Leave(object sender, System.EventArgs e)
		{
			// Focus-loss commit of parameter 19, identical to the Return path.
			try
			{
				if(Convert.ToDouble(TbSetDepressionCoolingTemp.Text)<= 199.99 ^ Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= -200.00)
				{
					Monitor.Enter(this);
					long value1 = Convert.ToInt64(Convert.ToDouble(TbSetDepressionCoolingTemp.Text)*100);
					SetValue(value1, 19);
					valuesetdepresscooling = TbSetDepressionCoolingTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
			}
		}
		void textBox70_Enter(object sender, System.EventArgs e)
		{
			// Restore point for parameter 19, taken on focus.
			valuesetdepresscooling = TbSetDepressionCoolingTemp.Text;
		}
		
		////////////////////////
		/////PARAMETR 32////////
		//Minimal correct relative temperature set/////
		////////////////////////
		void textBox32_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
				// Return-key commit for parameter 32, whose window and sign handling differ from
				// the temperature setpoints above.
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						// Here the XOR accepts values above -200 up to 0: -12.5 gives true ^
						// false, while 5 gives false ^ false and -200 gives true ^ true.
						if(Convert.ToDouble(TbMinRelativeTempCorrection.Text)<= 0.00 ^ Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= -200.00)
						{
							Monitor.Enter(this);
							// Multiplying by -100 flips the sign, so the parameter receives the
							// magnitude in hundredths: "-12.5" is written as 1250 and "0" as 0.
							long value1 = Convert.ToInt64(Convert.ToDouble(TbMinRelativeTempCorrection.Text)*-100);
							SetValue(value1, 32);
							valueminreltempcorr = TbMinRelativeTempCorrection.Text;
							Monitor.Exit(this);
						}
						else
						{
							// Shown for values outside the window; the text is then reset to the
							// last accepted entry.
							string message = "Only number (-199,99 -> 0)";
							string caption = "Only number (-199,99 -> 0)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(message, caption, buttons);
							TbMinRelativeTempCorrection.Text = valueminreltempcorr;
						}
			      	}
				}
			catch (Exception)
				{
					string message = "Only number (-199,99 -> 0)";
					string caption = "Only number (-199,99 -> 0)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbMinRelativeTempCorrection.Text = valueminreltempcorr;
				}
		}
		void textBox32_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Focus-loss commit of parameter 32, with the same non-positive window and sign
				// flip.
				if(Convert.ToDouble(TbMinRelativeTempCorrection.Text)<= 0.00 ^ Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= -200.00)
				{
					Monitor.Enter(this);
					long value1 = Convert.ToInt64(Convert.ToDouble(TbMinRelativeTempCorrection.Text)*-100);
					SetValue(value1, 32);
					valueminreltempcorr = TbMinRelativeTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> 0)";
					string caption = "Only number (-199,99 -> 0)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbMinRelativeTempCorrection.Text = valueminreltempcorr;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> 0)";
				string caption = "Only number (-199,99 -> 0)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				TbMinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}
		void textBox32_Enter(object sender, System.EventArgs e)
		{
			// Restore point for parameter 32, taken on focus.
			valueminreltempcorr = TbMinRelativeTempCorrection.Text;
		}
		
		////////////////////////
		/////PARAMETR 33////////
		//Maximal correct relative temperature set/////
		////////////////////////
		void textBox31_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
				// Return-key commit for parameter 33, the upper counterpart of parameter 32.
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						// The lower bound is 0 itself: the XOR accepts values above 0 up to
						// 199.99, so "0" gives true ^ true and is rejected like "250", while
						// "0.01" is written as 1.
						if(Convert.ToDouble(TbMaxRelativeTempCorrection.Text)<= 199.99 ^ Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 0.00)
						{
							Monitor.Enter(this);
							// Scaled by +100 rather than -100, so both correction limits, 32 and
							// 33, reach the controller as non-negative hundredths.
							long value1 = Convert.ToInt64(Convert.ToDouble(TbMaxRelativeTempCorrection.Text)*100);
							SetValue(value1, 33);
							valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
							Monitor.Exit(this);
						}
						else
						{
							string message = "Only number (0 -> 199,99)";
							string caption = "Only number (0 -> 199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(message, caption, buttons);
							TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
						}
			      	}
				}
			catch (Exception)
				{
					string message = "Only number (0 -> 199,99)";
					string caption = "Only number (0 -> 199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
				}
		}
		void textBox31_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Focus-loss commit of parameter 33, with the same strictly positive window.
				if(Convert.ToDouble(TbMaxRelativeTempCorrection.Text)<= 199.99 ^ Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 0.00)
				{
					Monitor.Enter(this);
					long value1 = Convert.ToInt64(Convert.ToDouble(TbMaxRelativeTempCorrection.Text)*100);
					SetValue(value1, 33);
					valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 199,99)";
					string caption = "Only number (0 -> 199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 199,99)";
				string caption = "Only number (0 -> 199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}
		void textBox31_Enter(object sender, System.EventArgs e)
		{
			// Restore point for parameter 33, taken on focus.
			valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
		}
		
		////////////////////////
		/////PARAMETR 34////////
		//Minimal temperature set from night ambient/////
		////////////////////////
		void textBox72_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
				// Return-key commit for parameter 34, with the shared window above -200 up to
				// 199.99.
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						if(Convert.ToDouble(TbMinUserSettingsTemp.Text)<= 199.99 ^ Convert.ToDouble(TbMinUserSettingsTemp.Text) <= -200.00)
						{
							Monitor.Enter(this);
							long value1 = Convert.ToInt64(Convert.ToDouble(TbMinUserSettingsTemp.Text)*100);
							// Parameter 34 receives hundredths, e.g. "15" is written as 1500.
							SetValue(value1, 34);
							valuemindndtemp = TbMinUserSettingsTemp.Text;
							Monitor.Exit(this);
						}
						else
						{
							string message = "Only number (-199,99 -> +199,99)";
							string caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(message, caption, buttons);
							TbMinUserSettingsTemp.Text = valuemindndtemp;
						}
			      	}
				}
			catch (Exception)
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbMinUserSettingsTemp.Text = valuemindndtemp;
				}
		}
		void textBox72_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Focus-loss commit of parameter 34, identical to the Return path.
				if(Convert.ToDouble(TbMinUserSettingsTemp.Text)<= 199.99 ^ Convert.ToDouble(TbMinUserSettingsTemp.Text) <= -200.00)
				{
					Monitor.Enter(this);
					long value1 = Convert.ToInt64(Convert.ToDouble(TbMinUserSettingsTemp.Text)*100);
					SetValue(value1, 34);
					valuemindndtemp = TbMinUserSettingsTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbMinUserSettingsTemp.Text = valuemindndtemp;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				TbMinUserSettingsTemp.Text = valuemindndtemp;
			}
		}
		void textBox72_Enter(object sender, System.EventArgs e)
		{
			// Restore point for parameter 34, held in valuemindndtemp.
			valuemindndtemp = TbMinUserSettingsTemp.Text;
		}
		
		////////////////////////
		/////PARAMETR 35////////
		//Maximal temperature set from night ambient/////
		////////////////////////
		void textBox71_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
				// Return-key commit for parameter 35; no check against parameter 34 is made, so
				// the two limits are validated independently.
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						if(Convert.ToDouble(TbMaxUserSettingsTemp.Text)<= 199.99 ^ Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= -200.00)
						{
							Monitor.Enter(this);
							long value1 = Convert.ToInt64(Convert.ToDouble(TbMaxUserSettingsTemp.Text)*100);
							// Parameter 35 receives hundredths, e.g. "22.4" is written as 2240.
							SetValue(value1, 35);
							valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
							Monitor.Exit(this);
						}
						else
						{
							string message = "Only number (-199,99 -> +199,99)";
							string caption = "Only number (-199,99 -> +199,99)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(message, caption, buttons);
							TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
						}
			      	}
				}
			catch (Exception)
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
				}
		}
		void textBox71_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Focus-loss commit of parameter 35, identical to the Return path.
				if(Convert.ToDouble(TbMaxUserSettingsTemp.Text)<= 199.99 ^ Convert.ToDouble(TbMaxUserSettingsTemp.Text) <= -200.00)
				{
					Monitor.Enter(this);
					long value1 = Convert.ToInt64(Convert.ToDouble(TbMaxUserSettingsTemp.Text)*100);
					SetValue(value1, 35);
					valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				TbMaxUserSettingsTemp.Text = valuemaxdndtemp;
			}
		}
		void textBox71_Enter(object sender, System.EventArgs e)
		{
			// Restore point for parameter 35, held in valuemaxdndtemp.
			valuemaxdndtemp = TbMaxUserSettingsTemp.Text;
		}
		////////////////////////
		/////PARAMETR 36////////
		//Correction of temperature sensor/////
		////////////////////////
		void textBox37_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
				// Return-key commit for parameter 36, with the shared window above -200 up to
				// 199.99, so negative corrections are accepted.
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						if(Convert.ToDouble(TbTempSensCorr.Text)<= 199.99 ^ Convert.ToDouble(TbTempSensCorr.Text) <= -200.00)
						{
							Monitor.Enter(this);
							long value1 = Convert.ToInt64(Convert.ToDouble(TbTempSensCorr.Text)*100);
							// Parameter 36 receives signed hundredths, e.g. "-0.3" is written as
							// -30.
							SetValue(value1, 36);
							valuetempsensorcorr = TbTempSensCorr.Text;
							Monitor.Exit(this);
						}
						else
						{
							string message = "Only number (-199,99 -> +199,99)";
							// This warning carries its own caption, while the message keeps the
							// shared range text.
							string caption = "Temp sensor corr.";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(message, caption, buttons);
							TbTempSensCorr.Text = valuetempsensorcorr;
						}
			      	}
				}
			catch (Exception)
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Temp sensor corr.";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbTempSensCorr.Text = valuetempsensorcorr;
				}
		}
		void textBox37_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if(Convert.ToDouble(TbTempSensCorr.Text)<= 199.99 ^ Convert.ToDouble(TbTempSensCorr.Text) <= -200.00)
				{
					Monitor.Enter(this);
					long value1 = Convert.ToInt64(Convert.ToDouble(TbTempSensCorr.Text)*100);
					// Focus-loss commit of parameter 36, identical to the Return path.
					SetValue(value1, 36);
					valuetempsensorcorr = TbTempSensCorr.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (-199,99 -> +199,99)";
					string caption = "Temp sensor corr.";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbTempSensCorr.Text = valuetempsensorcorr;
				}
			}
			catch (Exception)
			{
				string message = "Only number (-199,99 -> +199,99)";
				string caption = "Temp sensor corr.";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				TbTempSensCorr.Text = valuetempsensorcorr;
			}
		}
		void textBox37_Enter(object sender, System.EventArgs e)
		{
			// Restore point for parameter 36, taken on focus.
			valuetempsensorcorr = TbTempSensCorr.Text;
		}
		////////////////////////
		/////PARAMETR 38////////
		//Temperature step/////
		////////////////////////
		void textBox39_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
				// Return-key commit for parameter 38, which uses a plain range test and a masked
				// write instead of the XOR and SetValue.
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						// The non-short-circuit & parses the text twice whenever this line runs;
						// both bounds, 0 and 2.55, are inclusive.
						if (Convert.ToDouble(TbTempStep.Text) >= 0.00 &  Convert.ToDouble(TbTempStep.Text) <= 2.55)
						{
							Monitor.Enter(this);
							// Hundredths of a value in 0 to 2.55 lie between 0 and 255, so the
							// UInt16 cast holds them: "0.5" becomes 50 and "2.55" becomes 255.
							UInt16 value1 = (UInt16)Convert.ToInt64(Convert.ToDouble(TbTempStep.Text)*100);
							// Written through SetMaskValue with mask 255, which equals the largest
							// scaled value this range allows.
							SetMaskValue(255, value1, 38);
							valuesteptemp = TbTempStep.Text;
							Monitor.Exit(this);
						}
						else
						{
							string message = "Only number (0 -> 2,55)";
							string caption = "Temperature step";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(message, caption, buttons);
							TbTempStep.Text = valuesteptemp;
						}
			      	}
				}
			catch (Exception)
				{
					string message = "Only number (0 -> 2,55)";
					string caption = "Temperature step";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbTempStep.Text = valuesteptemp;
				}
		}
		void textBox39_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Focus-loss commit of parameter 38, with the same inclusive range and masked
				// write.
				if (Convert.ToDouble(TbTempStep.Text) >= 0.00 &  Convert.ToDouble(TbTempStep.Text) <= 2.55)
				{
					Monitor.Enter(this);
					UInt16 value1 = (UInt16)Convert.ToInt64(Convert.ToDouble(TbTempStep.Text)*100);
					SetMaskValue(255, value1, 38);
					valuesteptemp = TbTempStep.Text;
					Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0 -> 2,55)";
					string caption = "Temperature step";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbTempStep.Text = valuesteptemp;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0 -> 2,55)";
				string caption = "Temperature step";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				TbTempStep.Text = valuesteptemp;
			}
		}
		void textBox39_Enter(object sender, System.EventArgs e)
		{
			// Restore point for parameter 38, taken on focus.
			valuesteptemp = TbTempStep.Text;
		}
		////////////////////////
		/////PARAMETR 9////////
		//Manual power - block////
		////////////////////////
		void checkBox20_CheckedChanged(object sender, System.EventArgs e)
		{
			// The check box reaches the controller only while outputsplay equals 1; otherwise
			// toggling it changes nothing but the box itself.
			if(outputsplay == 1)
			{
				if (ChbManualOverHeat.Checked)
				{
					// Sets the bits under mask 2 of parameter 9 to 2; the unchecked branch writes
					// 0 under the same mask.
					SetMaskValue(2, 2, 9);
					// Turning manual power on forces the power field to 100 and sends it to
					// parameter 10 at once, replacing the previous manual power.
					TbManualOverHeat.Text = "100";
					Monitor.Enter(this);
					// The text was just set to "100", so the value written is 100; this handler
					// has no try/catch of its own.
					UInt16 value1 = (UInt16)Convert.ToInt64(Convert.ToDouble(TbManualOverHeat.Text));
					SetMaskValue(255, value1, 10);
					// Keeps the restore point of the power box in step with the forced value, so a
					// later rejected entry falls back to 100.
					valuemanualheatout = TbManualOverHeat.Text;
					Monitor.Exit(this);
				}
				else
				{
					// Clearing the box only resets the bits of parameter 9; parameter 10 keeps
					// whatever power was last written.
					SetMaskValue(2, 0, 9);
				}
			}

		}
		////////////////////////
		/////PARAMETR 10////////
		//Set manual power////
		////////////////////////
		void textBox38_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
				// Commits the manual power of parameter 10 on Return, without the hundredths
				// scaling used for the temperatures.
				try
				{
					if (e.KeyCode == Keys.Return)
					{
						// The XOR accepts values above -0.1 up to 100: 100 gives true ^ false, 101
						// gives false ^ false and -1 gives true ^ true.
						if (Convert.ToDouble(TbManualOverHeat.Text) <= 100 ^ Convert.ToDouble(TbManualOverHeat.Text) <= -0.1)
						{
							Monitor.Enter(this);
							// Rounds to a whole number, not hundredths: "42.6" becomes 43, and
							// inputs between -0.1 and 0 such as "-0.05" round to 0 before the
							// UInt16 cast.
							UInt16 value1 = (UInt16)Convert.ToInt64(Convert.ToDouble(TbManualOverHeat.Text));
							// Written with mask 255 through SetMaskValue, the same call the check
							// box uses for its forced 100.
							SetMaskValue(255, value1, 10);
							valuemanualheatout = TbManualOverHeat.Text;
							Monitor.Exit(this);
						}
						else
						{
							string message = "Only number (0 -> 100)";
							string caption = "Only number (0 -> 100)";
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							DialogResult result;
							result = MessageBox.Show(message, caption, buttons);
							TbManualOverHeat.Text = valuemanualheatout;
						}
			      	}
				}
			catch (Exception)
				{
					// Covers unparsable text and failures inside SetMaskValue alike, restoring the
					// last accepted power.
					string message = "Only number (0 -> 100)";
					string caption = "Only number (0 -> 100)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbManualOverHeat.Text = valuemanualheatout;
				}
		}
	}
}
