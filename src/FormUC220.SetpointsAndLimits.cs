/*
 * Handles the setpoint and limit inputs of the form. Each numeric text box has a KeyDown handler,
 * and most also have a Leave handler, that parse the text and range-check it. Accepted values are
 * scaled by 100 to a whole number and passed to SetValue with a fixed index. Each box pairs with a
 * value* string that keeps its last accepted text: the Enter handler refreshes it, a successful
 * commit overwrites it, and a rejected or unparsable entry is put back from it after a message
 * box. Two checkboxes call SetMaskValue instead, and only while playpresencemode is 1.
 */
using System;
using System.Threading;
using System.Windows.Forms;


namespace Caldelio
{
	public partial class FormUC220 : Form
	{
		/// <summary>
		/// The boxes map to SetValue indexes as follows: temp correction 11, day heating 14, night
		/// heating 15, depression heating 16, SetDayCoolingTemp 17, night cooling 18, depression
		/// cooling 19, min relative correction 32, max relative correction 33, min user settings
		/// 34.
		/// </summary>
		private TextBox TbSetDayHeatingTemp;
		private TextBox TbSetTempCorrection;
		private TextBox SetDayCoolingTemp;
		private TextBox TbSetDepressionCoolingTemp;
		private TextBox TbMaxRelativeTempCorrection;
		private TextBox TbSetDepressionHeatingTemp;
		private TextBox TbSetNightHeatingTemp;
		private TextBox TbSetNightCoolingTemp;
		private TextBox TbMinRelativeTempCorrection;
		private TextBox TbMinUserSettingsTemp;
		private CheckBox checkBox23;
		private CheckBox checkBox25;
		/// <summary>
		/// Gate for the two checkbox handlers: only the value 1 lets a check change reach
		/// SetMaskValue; with any other value the checkbox just toggles on screen.
		/// </summary>
		public int playpresencemode;
		/// <summary>
		/// Each value* string holds the last accepted text of one box and is what that box is reset
		/// to on rejection. valueminreltempcorr and valuemaxreltempcorr also act as the live bounds
		/// for the temp correction box, so changing them changes what that box accepts next.
		/// </summary>
		public string valuesettempcorr;
		public string valuesetdayheating;
		public string valuesetnightheating;
		public string valuesetdepressheating;
		public string valuesetdaycooling;
		public string valuesetnightcooling;
		public string valuesetdepresscooling;
		public string valueminreltempcorr;
		public string valuemaxreltempcorr;
		public string valuemindndtemp;

		/// <summary>
		/// Sends the state of checkBox23 as mask 2 on target 45, but only when playpresencemode is
		/// 1.
		/// </summary>
		private void checkBox23_CheckedChanged(object sender, EventArgs e)
		{
			if (playpresencemode == 1)
			{
				if (checkBox23.Checked)
				{
					// Checked passes 2 as both the first and second arguments, and unchecked
					// passes 0 as the second; checkBox25 uses 4, a different single bit, so the
					// two boxes never share a mask bit on target 45.
					SetMaskValue(2L, 2, 45);
				}
				else
				{
					SetMaskValue(2L, 0, 45);
				}
			}
		}

		/// <summary>
		/// Same pattern as checkBox23, with mask 4 on the same target 45.
		/// </summary>
		private void checkBox25_CheckedChanged(object sender, EventArgs e)
		{
			if (playpresencemode == 1)
			{
				if (checkBox25.Checked)
				{
					SetMaskValue(4L, 4, 45);
				}
				else
				{
					SetMaskValue(4L, 0, 45);
				}
			}
		}

		/// <summary>
		/// Commits the temp correction box on Return, checking it against the stored min and max
		/// correction texts rather than fixed limits.
		/// </summary>
		private void textBox26_KeyDown(object sender, KeyEventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			string[] array = null;
			try
			{
				// Other keys do nothing and nothing is parsed, so typing partial text never raises
				// the message box.
				if (e.KeyCode == Keys.Return)
				{
					// With min at or below max, the XOR accepts exactly min through max inclusive.
					// For example, with min -5 and max 5: x = -6 makes both sides true and is
					// rejected, x = 3 gives true XOR false and is accepted, and x = 6 makes both
					// sides false and is rejected.
					if (Convert.ToDouble(TbSetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(TbSetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
					{
						// The form's monitor is held across the send and the update of the stored
						// text, so other code locking on this form cannot run between the two
						// steps.
						lock (this)
						{
							// The value goes out in hundredths: 1.25 becomes 125. Convert.ToInt64
							// rounds to the nearest integer, with halves going to the even
							// neighbour.
							num = Convert.ToInt64(Convert.ToDouble(TbSetTempCorrection.Text) * 100.0);
							this.SetValue(num, 11);
							// Stored only after SetValue returns, so if SetValue throws, the catch
							// below puts back the previous accepted text.
							valuesettempcorr = TbSetTempCorrection.Text;
						}
					}
					else
					{
						// The message shows the bound texts as stored; string.Concat treats a null
						// element as empty.
						array = new string[] { "Only number (", valueminreltempcorr, " ->", valuemaxreltempcorr, ")" };
						text = string.Concat(array);
						caption = "Value out of range";
						buttons = MessageBoxButtons.OK;
						dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
						// Undoes the edit by restoring the text saved on Enter or by the last
						// successful commit.
						TbSetTempCorrection.Text = valuesettempcorr;
					}
				}
			}
			catch (Exception)
			{
				// Reached on parse failures such as empty or non-numeric text, and also when a
				// stored bound text is itself unparsable, which rejects even a good entry. Parsing
				// follows the current culture's number format, so the decimal separator depends on
				// it.
				array = new string[] { "Only number (", valueminreltempcorr, " ->", valuemaxreltempcorr, ")" };
				text = string.Concat(array);
				caption = "Value out of range";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				TbSetTempCorrection.Text = valuesettempcorr;
			}
		}

		/// <summary>
		/// Same check and send as the KeyDown handler, but with no key filter, so moving focus away
		/// commits the box; a value already committed with Return is sent again here.
		/// </summary>
		private void textBox26_Leave(object sender, EventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			string[] array = null;
			try
			{
				if (Convert.ToDouble(TbSetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(TbSetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
				{
					lock (this)
					{
						num = Convert.ToInt64(Convert.ToDouble(TbSetTempCorrection.Text) * 100.0);
						this.SetValue(num, 11);
						valuesettempcorr = TbSetTempCorrection.Text;
					}
				}
				else
				{
					array = new string[] { "Only number (", valueminreltempcorr, " ->", valuemaxreltempcorr, ")" };
					text = string.Concat(array);
					caption = "Value out of range";
					buttons = MessageBoxButtons.OK;
					dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
					TbSetTempCorrection.Text = valuesettempcorr;
				}
			}
			catch (Exception)
			{
				array = new string[] { "Only number (", valueminreltempcorr, " ->", valuemaxreltempcorr, ")" };
				text = string.Concat(array);
				caption = "Value out of range";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				TbSetTempCorrection.Text = valuesettempcorr;
			}
		}

		/// <summary>
		/// Snapshot taken on focus, so the value restored after a bad entry is whatever the box
		/// showed when the user entered it.
		/// </summary>
		private void textBox26_Enter(object sender, EventArgs e)
		{
			valuesettempcorr = TbSetTempCorrection.Text;
		}

		/// <summary>
		/// Commits day heating on Return to index 14, with fixed limits instead of stored bounds.
		/// </summary>
		private void textBox25_KeyDown(object sender, KeyEventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts values above -200 up to 199.99. For example, -250 makes both sides
					// true and is rejected, 20 gives true XOR false and is accepted, and 200 makes
					// both sides false and is rejected. So -199.995 passes although the message
					// names -199,99.
					if (Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDayHeatingTemp.Text) <= -200.0)
					{
						lock (this)
						{
							// For example, 21.5 is sent as 2150, and the largest accepted value,
							// 199.99, is sent as 19999.
							num = Convert.ToInt64(Convert.ToDouble(TbSetDayHeatingTemp.Text) * 100.0);
							this.SetValue(num, 14);
							valuesetdayheating = TbSetDayHeatingTemp.Text;
						}
					}
					else
					{
						// The same text serves as both body and caption, and is used again in the
						// catch below.
						text = "Only number (-199,99 -> +199,99)";
						caption = "Only number (-199,99 -> +199,99)";
						buttons = MessageBoxButtons.OK;
						dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
						TbSetDayHeatingTemp.Text = valuesetdayheating;
					}
				}
			}
			catch (Exception)
			{
				// Invalid text lands here and is replaced by valuesetdayheating, so the box never
				// stays showing unparsed input.
				text = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				TbSetDayHeatingTemp.Text = valuesetdayheating;
			}
		}

		/// <summary>
		/// Leave counterpart for day heating, with no key filter; a value that already went out on
		/// Return is sent to index 14 once more.
		/// </summary>
		private void textBox25_Leave(object sender, EventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			try
			{
				if (Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDayHeatingTemp.Text) <= -200.0)
				{
					lock (this)
					{
						num = Convert.ToInt64(Convert.ToDouble(TbSetDayHeatingTemp.Text) * 100.0);
						this.SetValue(num, 14);
						valuesetdayheating = TbSetDayHeatingTemp.Text;
					}
				}
				else
				{
					text = "Only number (-199,99 -> +199,99)";
					caption = "Only number (-199,99 -> +199,99)";
					buttons = MessageBoxButtons.OK;
					dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
					TbSetDayHeatingTemp.Text = valuesetdayheating;
				}
			}
			catch (Exception)
			{
				text = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				TbSetDayHeatingTemp.Text = valuesetdayheating;
			}
		}

		/// <summary>
		/// Refreshes the fallback for day heating when the box gains focus.
		/// </summary>
		private void textBox25_Enter(object sender, EventArgs e)
		{
			valuesetdayheating = TbSetDayHeatingTemp.Text;
		}

		/// <summary>
		/// Night heating on Return: the range runs from just above -200 up to 199.99, the text is
		/// scaled by 100 and sent to index 15, and valuesetnightheating is the fallback.
		/// </summary>
		private void textBox29_KeyDown(object sender, KeyEventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(TbSetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightHeatingTemp.Text) <= -200.0)
					{
						lock (this)
						{
							num = Convert.ToInt64(Convert.ToDouble(TbSetNightHeatingTemp.Text) * 100.0);
							this.SetValue(num, 15);
							valuesetnightheating = TbSetNightHeatingTemp.Text;
						}
					}
					else
					{
						text = "Only number (-199,99 -> +199,99)";
						caption = "Only number (-199,99 -> +199,99)";
						buttons = MessageBoxButtons.OK;
						dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
						TbSetNightHeatingTemp.Text = valuesetnightheating;
					}
				}
			}
			catch (Exception)
			{
				text = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				TbSetNightHeatingTemp.Text = valuesetnightheating;
			}
		}

		/// <summary>
		/// Leave version for night heating; it commits on focus loss with the same range and index
		/// 15.
		/// </summary>
		private void textBox29_Leave(object sender, EventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			try
			{
				if (Convert.ToDouble(TbSetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightHeatingTemp.Text) <= -200.0)
				{
					lock (this)
					{
						num = Convert.ToInt64(Convert.ToDouble(TbSetNightHeatingTemp.Text) * 100.0);
						this.SetValue(num, 15);
						valuesetnightheating = TbSetNightHeatingTemp.Text;
					}
				}
				else
				{
					text = "Only number (-199,99 -> +199,99)";
					caption = "Only number (-199,99 -> +199,99)";
					buttons = MessageBoxButtons.OK;
					dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
					TbSetNightHeatingTemp.Text = valuesetnightheating;
				}
			}
			catch (Exception)
			{
				text = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				TbSetNightHeatingTemp.Text = valuesetnightheating;
			}
		}

		/// <summary>
		/// Snapshot for night heating on focus.
		/// </summary>
		private void textBox29_Enter(object sender, EventArgs e)
		{
			valuesetnightheating = TbSetNightHeatingTemp.Text;
		}

		/// <summary>
		/// Depression heating on Return, sent as hundredths to index 16; for example, 5 becomes
		/// 500.
		/// </summary>
		private void textBox27_KeyDown(object sender, KeyEventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= -200.0)
					{
						lock (this)
						{
							num = Convert.ToInt64(Convert.ToDouble(TbSetDepressionHeatingTemp.Text) * 100.0);
							this.SetValue(num, 16);
							valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
						}
					}
					else
					{
						text = "Only number (-199,99 -> +199,99)";
						caption = "Only number (-199,99 -> +199,99)";
						buttons = MessageBoxButtons.OK;
						dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
						TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
					}
				}
			}
			catch (Exception)
			{
				text = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
			}
		}

		/// <summary>
		/// Leave version for depression heating, index 16.
		/// </summary>
		private void textBox27_Leave(object sender, EventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			try
			{
				if (Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= -200.0)
				{
					lock (this)
					{
						num = Convert.ToInt64(Convert.ToDouble(TbSetDepressionHeatingTemp.Text) * 100.0);
						this.SetValue(num, 16);
						valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
					}
				}
				else
				{
					text = "Only number (-199,99 -> +199,99)";
					caption = "Only number (-199,99 -> +199,99)";
					buttons = MessageBoxButtons.OK;
					dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
					TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
				}
			}
			catch (Exception)
			{
				text = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				TbSetDepressionHeatingTemp.Text = valuesetdepressheating;
			}
		}

		/// <summary>
		/// Snapshot for depression heating on focus.
		/// </summary>
		private void textBox27_Enter(object sender, EventArgs e)
		{
			valuesetdepressheating = TbSetDepressionHeatingTemp.Text;
		}

		/// <summary>
		/// Day cooling on Return, with the same range of just above -200 to 199.99, sent to index
		/// 17. The box is SetDayCoolingTemp.
		/// </summary>
		private void textBox68_KeyDown(object sender, KeyEventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(SetDayCoolingTemp.Text) <= -200.0)
					{
						lock (this)
						{
							num = Convert.ToInt64(Convert.ToDouble(SetDayCoolingTemp.Text) * 100.0);
							this.SetValue(num, 17);
							valuesetdaycooling = SetDayCoolingTemp.Text;
						}
					}
					else
					{
						text = "Only number (-199,99 -> +199,99)";
						caption = "Only number (-199,99 -> +199,99)";
						buttons = MessageBoxButtons.OK;
						dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
						SetDayCoolingTemp.Text = valuesetdaycooling;
					}
				}
			}
			catch (Exception)
			{
				text = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				SetDayCoolingTemp.Text = valuesetdaycooling;
			}
		}

		/// <summary>
		/// Leave version for day cooling, index 17; failures restore valuesetdaycooling.
		/// </summary>
		private void textBox68_Leave(object sender, EventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			try
			{
				if (Convert.ToDouble(SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(SetDayCoolingTemp.Text) <= -200.0)
				{
					lock (this)
					{
						num = Convert.ToInt64(Convert.ToDouble(SetDayCoolingTemp.Text) * 100.0);
						this.SetValue(num, 17);
						valuesetdaycooling = SetDayCoolingTemp.Text;
					}
				}
				else
				{
					text = "Only number (-199,99 -> +199,99)";
					caption = "Only number (-199,99 -> +199,99)";
					buttons = MessageBoxButtons.OK;
					dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
					SetDayCoolingTemp.Text = valuesetdaycooling;
				}
			}
			catch (Exception)
			{
				text = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				SetDayCoolingTemp.Text = valuesetdaycooling;
			}
		}

		/// <summary>
		/// Snapshot for day cooling on focus.
		/// </summary>
		private void textBox68_Enter(object sender, EventArgs e)
		{
			valuesetdaycooling = SetDayCoolingTemp.Text;
		}

		/// <summary>
		/// Night cooling on Return, sent to index 18.
		/// </summary>
		private void textBox69_KeyDown(object sender, KeyEventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(TbSetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightCoolingTemp.Text) <= -200.0)
					{
						lock (this)
						{
							num = Convert.ToInt64(Convert.ToDouble(TbSetNightCoolingTemp.Text) * 100.0);
							this.SetValue(num, 18);
							valuesetnightcooling = TbSetNightCoolingTemp.Text;
						}
					}
					else
					{
						text = "Only number (-199,99 -> +199,99)";
						caption = "Only number (-199,99 -> +199,99)";
						buttons = MessageBoxButtons.OK;
						dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
						TbSetNightCoolingTemp.Text = valuesetnightcooling;
					}
				}
			}
			catch (Exception)
			{
				text = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				TbSetNightCoolingTemp.Text = valuesetnightcooling;
			}
		}

		/// <summary>
		/// Leave version for night cooling, index 18.
		/// </summary>
		private void textBox69_Leave(object sender, EventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			try
			{
				if (Convert.ToDouble(TbSetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightCoolingTemp.Text) <= -200.0)
				{
					lock (this)
					{
						num = Convert.ToInt64(Convert.ToDouble(TbSetNightCoolingTemp.Text) * 100.0);
						this.SetValue(num, 18);
						valuesetnightcooling = TbSetNightCoolingTemp.Text;
					}
				}
				else
				{
					text = "Only number (-199,99 -> +199,99)";
					caption = "Only number (-199,99 -> +199,99)";
					buttons = MessageBoxButtons.OK;
					dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
					TbSetNightCoolingTemp.Text = valuesetnightcooling;
				}
			}
			catch (Exception)
			{
				text = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				TbSetNightCoolingTemp.Text = valuesetnightcooling;
			}
		}

		/// <summary>
		/// Snapshot for night cooling on focus.
		/// </summary>
		private void textBox69_Enter(object sender, EventArgs e)
		{
			valuesetnightcooling = TbSetNightCoolingTemp.Text;
		}

		/// <summary>
		/// Depression cooling on Return, sent to index 19.
		/// </summary>
		private void textBox70_KeyDown(object sender, KeyEventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= -200.0)
					{
						lock (this)
						{
							num = Convert.ToInt64(Convert.ToDouble(TbSetDepressionCoolingTemp.Text) * 100.0);
							this.SetValue(num, 19);
							valuesetdepresscooling = TbSetDepressionCoolingTemp.Text;
						}
					}
					else
					{
						text = "Only number (-199,99 -> +199,99)";
						caption = "Only number (-199,99 -> +199,99)";
						buttons = MessageBoxButtons.OK;
						dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
						TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
					}
				}
			}
			catch (Exception)
			{
				text = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
			}
		}

		/// <summary>
		/// Leave version for depression cooling, index 19.
		/// </summary>
		private void textBox70_Leave(object sender, EventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			try
			{
				if (Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= -200.0)
				{
					lock (this)
					{
						num = Convert.ToInt64(Convert.ToDouble(TbSetDepressionCoolingTemp.Text) * 100.0);
						this.SetValue(num, 19);
						valuesetdepresscooling = TbSetDepressionCoolingTemp.Text;
					}
				}
				else
				{
					text = "Only number (-199,99 -> +199,99)";
					caption = "Only number (-199,99 -> +199,99)";
					buttons = MessageBoxButtons.OK;
					dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
					TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
				}
			}
			catch (Exception)
			{
				text = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				TbSetDepressionCoolingTemp.Text = valuesetdepresscooling;
			}
		}

		/// <summary>
		/// Snapshot for depression cooling on focus.
		/// </summary>
		private void textBox70_Enter(object sender, EventArgs e)
		{
			valuesetdepresscooling = TbSetDepressionCoolingTemp.Text;
		}

		/// <summary>
		/// Commits the min relative correction on Return. Its accepted text also becomes the lower
		/// bound the temp correction box checks against.
		/// </summary>
		private void textBox32_KeyDown(object sender, KeyEventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts values above -200 up to 0. For example, -12.5 gives true XOR false
					// and is accepted, 1 makes both sides false and is rejected, and -200 makes
					// both sides true and is rejected.
					if (Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= -200.0)
					{
						lock (this)
						{
							// The factor is -100, so the sent value is never negative: -12.5 goes
							// out as 1250 and 0 as 0.
							num = Convert.ToInt64(Convert.ToDouble(TbMinRelativeTempCorrection.Text) * -100.0);
							this.SetValue(num, 32);
							valueminreltempcorr = TbMinRelativeTempCorrection.Text;
						}
					}
					else
					{
						// 0 is the inclusive top of the accepted range; the bottom stops just
						// above -200.
						text = "Only number (-199,99 -> 0)";
						caption = "Only number (-199,99 -> 0)";
						buttons = MessageBoxButtons.OK;
						dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
						TbMinRelativeTempCorrection.Text = valueminreltempcorr;
					}
				}
			}
			catch (Exception)
			{
				text = "Only number (-199,99 -> 0)";
				caption = "Only number (-199,99 -> 0)";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				TbMinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// Leave version for the min relative correction, with the same negated scaling to index
		/// 32.
		/// </summary>
		private void textBox32_Leave(object sender, EventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			try
			{
				if (Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= -200.0)
				{
					lock (this)
					{
						num = Convert.ToInt64(Convert.ToDouble(TbMinRelativeTempCorrection.Text) * -100.0);
						this.SetValue(num, 32);
						valueminreltempcorr = TbMinRelativeTempCorrection.Text;
					}
				}
				else
				{
					text = "Only number (-199,99 -> 0)";
					caption = "Only number (-199,99 -> 0)";
					buttons = MessageBoxButtons.OK;
					dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
					TbMinRelativeTempCorrection.Text = valueminreltempcorr;
				}
			}
			catch (Exception)
			{
				text = "Only number (-199,99 -> 0)";
				caption = "Only number (-199,99 -> 0)";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				TbMinRelativeTempCorrection.Text = valueminreltempcorr;
			}
		}

		/// <summary>
		/// Snapshot for the min relative correction on focus.
		/// </summary>
		private void textBox32_Enter(object sender, EventArgs e)
		{
			valueminreltempcorr = TbMinRelativeTempCorrection.Text;
		}

		/// <summary>
		/// Commits the max relative correction on Return. Its text also becomes the upper bound for
		/// the temp correction box.
		/// </summary>
		private void textBox31_KeyDown(object sender, KeyEventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Accepts values above 0 up to 199.99: 0 makes both sides true and is
					// rejected, 0.01 is accepted, and 200 is rejected.
					if (Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 0.0)
					{
						lock (this)
						{
							// Scaled by a positive 100, unlike the min correction: 3.5 goes out as
							// 350 to index 33.
							num = Convert.ToInt64(Convert.ToDouble(TbMaxRelativeTempCorrection.Text) * 100.0);
							this.SetValue(num, 33);
							valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
						}
					}
					else
					{
						text = "Only number (0 -> 199,99)";
						caption = "Only number (0 -> 199,99)";
						buttons = MessageBoxButtons.OK;
						dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
						TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
					}
				}
			}
			catch (Exception)
			{
				text = "Only number (0 -> 199,99)";
				caption = "Only number (0 -> 199,99)";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}

		/// <summary>
		/// Leave version for the max relative correction, index 33.
		/// </summary>
		private void textBox31_Leave(object sender, EventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			try
			{
				if (Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 0.0)
				{
					lock (this)
					{
						num = Convert.ToInt64(Convert.ToDouble(TbMaxRelativeTempCorrection.Text) * 100.0);
						this.SetValue(num, 33);
						valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
					}
				}
				else
				{
					text = "Only number (0 -> 199,99)";
					caption = "Only number (0 -> 199,99)";
					buttons = MessageBoxButtons.OK;
					dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
					TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
				}
			}
			catch (Exception)
			{
				text = "Only number (0 -> 199,99)";
				caption = "Only number (0 -> 199,99)";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				TbMaxRelativeTempCorrection.Text = valuemaxreltempcorr;
			}
		}

		/// <summary>
		/// Snapshot for the max relative correction on focus.
		/// </summary>
		private void textBox31_Enter(object sender, EventArgs e)
		{
			valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
		}

		/// <summary>
		/// Commits the min user settings temperature on Return only, to index 34. valuemindndtemp
		/// is the fallback text.
		/// </summary>
		private void textBox72_KeyDown(object sender, KeyEventArgs e)
		{
			long num = 0L;
			string text = null;
			string caption = null;
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult dialogResult = DialogResult.Abort;
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// Same range as the heating and cooling boxes: above -200 up to 199.99.
					if (Convert.ToDouble(TbMinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(TbMinUserSettingsTemp.Text) <= -200.0)
					{
						lock (this)
						{
							// For example, 7.25 goes out as 725.
							num = Convert.ToInt64(Convert.ToDouble(TbMinUserSettingsTemp.Text) * 100.0);
							this.SetValue(num, 34);
							valuemindndtemp = TbMinUserSettingsTemp.Text;
						}
					}
					else
					{
						text = "Only number (-199,99 -> +199,99)";
						caption = "Only number (-199,99 -> +199,99)";
						buttons = MessageBoxButtons.OK;
						dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
						// Restores valuemindndtemp, which this method overwrites only after a
						// successful SetValue.
						TbMinUserSettingsTemp.Text = valuemindndtemp;
					}
				}
			}
			catch (Exception)
			{
				text = "Only number (-199,99 -> +199,99)";
				caption = "Only number (-199,99 -> +199,99)";
				buttons = MessageBoxButtons.OK;
				dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
				TbMinUserSettingsTemp.Text = valuemindndtemp;
			}
		}
	}
}
