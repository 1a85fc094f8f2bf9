/*
 * Turns edits on the options and timing controls of FormUS100 into writes through SetMaskValue
 * (mask, value, slot) and SetValue (value, slot). The slots touched are 10, 25, 26, 27, 38, 40,
 * 41, 42, 43 and 44. Check boxes, radio buttons and combo boxes write single bits or a low byte
 * right away, but only while the matching play flag equals 1. Numeric text boxes follow one cycle:
 * Enter stores the current text in a value field, then Return or Leave parses and range-checks it,
 * scales it into a byte or a word, writes it and keeps the new text. Any rejection or parse error
 * shows a message box and puts the stored text back. Slots 25, 41, 43 and 44 are shared by several
 * handlers, and each handler passes only the mask for its own bits.
 */
#region Using directives

using System;

#endregion

namespace Caldelio
{
	public partial class FormUS100 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Gate for the handlers that write slots 25, 40 and 42 (mode radio buttons, summer mode
		/// boxes, quick edit mode). When this is not 1, those controls change on screen but nothing
		/// is written and the group boxes are not toggled.
		/// </summary>
		public int playregulatorset;
		/// <summary>
		/// Gate for the two sensor combo boxes that write bit 8 and bit 10 of slot 25. Any value
		/// other than 1 makes them change only on screen.
		/// </summary>
		public int playinputs;
		/// <summary>
		/// Gate for the ten ChbEditModes check boxes that write bits of slot 44. Any value other
		/// than 1 makes their changes display-only.
		/// </summary>
		public int playallowedopmodes;
		
		//variables for saving values to display after timeout reached
		public string valuesettempcorr, valuemanualcoolout, valueshowtime, valueeditreturntime, valuesuperlongpushtime, valuestepminutes, valuepband, valueiconst, valuelongpushtime;
						
		/// <summary>
		/// Entered in seconds from 0 to 25.5 and written as tenths into the high byte of slot 43.
		/// </summary>
		private System.Windows.Forms.TextBox TbSuperLongPushTime;
		/// <summary>
		/// Entered from 0 to 65535 and written unscaled to slot 27 through SetValue, with no mask.
		/// </summary>
		private System.Windows.Forms.TextBox TbIconst;
		/// <summary>
		/// Entered in seconds from 0 to 25.5 and written as tenths into the low byte of slot 43,
		/// beside the super long push time.
		/// </summary>
		private System.Windows.Forms.TextBox TbLongPushTime;
		/// <summary>
		/// Written as tenths to slot 26 through SetValue, so 6553.5 is the largest accepted entry
		/// and becomes 65535.
		/// </summary>
		private System.Windows.Forms.TextBox TbPband;
		/// <summary>
		/// Entered as a whole number from 0 to 255 and written into the high byte of slot 38.
		/// </summary>
		private System.Windows.Forms.TextBox TbTimeSchedStep;
		/// <summary>
		/// Written as a whole number into the high byte of slot 41. The show time uses the low byte
		/// of the same slot.
		/// </summary>
		private System.Windows.Forms.TextBox TbEditReturnTime;
		/// <summary>
		/// Entered from 0 to 25.5 and written as tenths into the low byte of slot 41.
		/// </summary>
		private System.Windows.Forms.TextBox TbShowTime;
		/// <summary>
		/// When checked, bit 1 (0x0002) of slot 25 is set; when unchecked, it is cleared.
		/// </summary>
		private System.Windows.Forms.RadioButton RbTcAbsolute;
		/// <summary>
		/// When checked, bit 0 of slot 25 is cleared and groupBox9 is enabled. When unchecked, bit
		/// 0 is set and groupBox10 is enabled instead.
		/// </summary>
		private System.Windows.Forms.RadioButton RbPmHotel;
		/// <summary>
		/// Entered from 0 to 100 and written as a whole number into the high byte of slot 10.
		/// </summary>
		private System.Windows.Forms.TextBox TbManualBlind;
		/// <summary>
		/// When checked, bit 6 (0x40) of slot 25 is set; when unchecked, it is cleared.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButton12;
		/// <summary>
		/// groupBox10 and groupBox9 are always switched opposite each other by
		/// radioButton6_CheckedChanged, so only one of the two is enabled after each gated change.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.GroupBox groupBox9;
		/// <summary>
		/// Only the exact texts "Regulation enable" and "Regulation disable" write anything. They
		/// set or clear bit 8 of slot 25.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox6;
		/// <summary>
		/// Only the exact texts "Normally open" and "Normally close" write anything, and both act
		/// on bit 10 of slot 25.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox8;
		/// <summary>
		/// The three summer mode boxes map to slot 40 as follows: ChbSmTemp is bit 0, ChbSmOutTemp
		/// is bit 1 and ChbSmTime is bit 2.
		/// </summary>
		private System.Windows.Forms.CheckBox ChbSmTime;
		private System.Windows.Forms.CheckBox ChbSmOutTemp;
		private System.Windows.Forms.CheckBox ChbSmTemp;
		/// <summary>
		/// Only the exact text "None" (writes 0) or "Presence" (writes 1) writes anything, and
		/// either write replaces the whole low byte of slot 42.
		/// </summary>
		private System.Windows.Forms.ComboBox CbQuickEditMode;
		/// <summary>
		/// The edit-mode boxes each own one bit of slot 44: TempCorr 0x01, DayTemp 0x02, NightTemp
		/// 0x04, DepressTemp 0x08, CoolDayTemp 0x10, CoolNightTemp 0x20, CoolDepressTemp 0x40, Time
		/// 0x80, PresenceMode 0x100 and TimeProgram 0x400.
		/// </summary>
		private System.Windows.Forms.CheckBox ChbEditModesTimeProgram;
		private System.Windows.Forms.CheckBox ChbEditModesTempCorr;
		private System.Windows.Forms.CheckBox ChbEditModesPresenceMode;
		private System.Windows.Forms.CheckBox ChbEditModesDayTemp;
		private System.Windows.Forms.CheckBox ChbEditModesTime;
		private System.Windows.Forms.CheckBox ChbEditModesNightTemp;
		private System.Windows.Forms.CheckBox ChbEditModesCoolDepressTemp;
		private System.Windows.Forms.CheckBox ChbEditModesDepressTemp;
		private System.Windows.Forms.CheckBox ChbEditModesCoolNightTemp;
		private System.Windows.Forms.CheckBox ChbEditModesCoolDayTemp;

		#region Event handlers
		
		/// <summary>
		/// Only the Return key acts. Every other key returns without parsing, so typing does not
		/// bring up the message box.
		/// </summary>
		void textBox40_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Press key
			ushort temp;
			string message, caption;
			System.Windows.Forms.MessageBoxButtons buttons;
			System.Windows.Forms.DialogResult result;
			try{
				if(e.KeyCode == System.Windows.Forms.Keys.Return){
					// The XOR is true only when the first test holds and the second fails, so
					// values above -0.1 up to 100 pass. For example, 100.5 fails both tests and -1
					// passes both, so both are rejected.
					if(Convert.ToDouble(TbManualBlind.Text) <= 100 ^ Convert.ToDouble(TbManualBlind.Text) <= -0.1){
						// Locks on the form object for the write and for storing the accepted
						// text.
						System.Threading.Monitor.Enter(this);			
						// Convert.ToInt64 rounds to the nearest integer, with ties going to even,
						// and the shift moves the result into the high byte. For example, 42
						// becomes 42<<8 = 10752 (0x2A00), and -0.05 rounds to 0.
						temp = (ushort)(Convert.ToInt64(Convert.ToDouble(TbManualBlind.Text))<<8);
						// Mask 0xff00 limits the change to the high byte of slot 10.
						SetMaskValue(0xff00, temp, 10);
						// Storing the accepted text means a later rejection restores this value
						// rather than the one seen on Enter.
						valuemanualcoolout = TbManualBlind.Text;
						System.Threading.Monitor.Exit(this);
					}else{
						// Out-of-range input ends here: no write is made and the text box reverts
						// to the last stored text.
						message = "Only number (0 -> 100)";
						caption = "Only number (0 -> 100)";
						buttons = System.Windows.Forms.MessageBoxButtons.OK;
						result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
						TbManualBlind.Text = valuemanualcoolout;
					}
				}
			}catch(Exception){
				message = "Only number (0 -> 100)";
				caption = "Only number (0 -> 100)";
				buttons = System.Windows.Forms.MessageBoxButtons.OK;
				result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
				TbManualBlind.Text = valuemanualcoolout;
			}
		}
		
		/// <summary>
		/// Runs the same check and write as the Return path, but without any key test, so moving
		/// focus away also commits the typed value.
		/// </summary>
		void textBox40_Leave(object sender, System.EventArgs e)
		{
			// Leave text box
			ushort temp;
			string message, caption;
			System.Windows.Forms.MessageBoxButtons buttons;
			System.Windows.Forms.DialogResult result;
			try{
				// This is the same XOR range as the Return path, accepting values above -0.1 up to
				// 100.
				if(Convert.ToDouble(TbManualBlind.Text) <= 100 ^ Convert.ToDouble(TbManualBlind.Text) <= -0.1){
					System.Threading.Monitor.Enter(this);			
					temp = (ushort)(Convert.ToInt64(Convert.ToDouble(TbManualBlind.Text))<<8);
					SetMaskValue(0xff00, temp, 10);	
					valuemanualcoolout = TbManualBlind.Text;
					System.Threading.Monitor.Exit(this);
				}else{
					message = "Only number (0 -> 100)";
					caption = "Only number (0 -> 100)";
					buttons = System.Windows.Forms.MessageBoxButtons.OK;
					result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
					TbManualBlind.Text = valuemanualcoolout;
				}
			}catch(Exception){
				message = "Only number (0 -> 100)";
				caption = "Only number (0 -> 100)";
				buttons = System.Windows.Forms.MessageBoxButtons.OK;
				result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
				TbManualBlind.Text = valuemanualcoolout;
			}
		}
		
		/// <summary>
		/// Captures the text shown when focus arrives, so the Return and Leave handlers have a
		/// value to restore.
		/// </summary>
		void textBox40_Enter(object sender, System.EventArgs e)
		{
			// Enter to text box
			valuemanualcoolout = TbManualBlind.Text;
		}
		
		/// <summary>
		/// The combo text is compared exactly. For "Regulation enable", the value
		/// (ushort)(1&lt;&lt;8) = 0x100 matches mask 0x100.
		/// </summary>
		void comboBox6_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Combo-Click input false sensor
			if (playinputs == 1)
			{
				if( comboBox6.Text == "Regulation enable"){
					SetMaskValue(0x100, (ushort)(1<<8), 25);
				}
				if (comboBox6.Text == "Regulation disable"){
					SetMaskValue(0x100, 0, 25);
				}
			}
		}
		
		/// <summary>
		/// Normally open sets bit 10 of register 25 and normally closed clears it. The written
		/// value 1&lt;&lt;10 matches the 0x400 mask.
		/// </summary>
		void comboBox8_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Combo-Click input window sensor function
			if (playinputs == 1)
			{
				if( comboBox8.Text == "Normally close"){
					SetMaskValue(0x400, (ushort)(0<<8), 25);
				}
				if (comboBox8.Text == "Normally open"){
					SetMaskValue(0x400, (ushort)(1<<10), 25);
				}
			}
		}
		
		void radioButton6_CheckedChanged(object sender, System.EventArgs e)
		{
			// Mode PM
			if (playregulatorset == 1){
				// The bit write and the group box switch both sit inside the playregulatorset
				// gate. With the flag not equal to 1, the group boxes keep whatever state they
				// had.
				if(RbPmHotel.Checked){
					SetMaskValue(0x01, 0, 25);
					groupBox9.Enabled = true;
					groupBox10.Enabled = false;
				}else{
					SetMaskValue(0x01, 1, 25);
					groupBox10.Enabled = true;
					groupBox9.Enabled = false;
				}
			}
		}
		
		void radioButton8_CheckedChanged(object sender, System.EventArgs e)
		{
			// Mode TC
			if (playregulatorset == 1){
				if(RbTcAbsolute.Checked){
					// The value 2 equals mask 0x0002, so the absolute setting sets bit 1 and the
					// other setting clears it.
					SetMaskValue(0x0002, 2, 25);
				}else{
					SetMaskValue(0x0002, 0, 25);
				}
			}
		}
		
		void radioButton12_CheckedChanged(object sender, System.EventArgs e)
		{
			// Heat/Cool
			if (playregulatorset == 1){
				if(radioButton12.Checked){
					// The value 0x40 equals the mask, so checked sets bit 6 of slot 25 and
					// unchecked clears it.
					SetMaskValue(0x0040, 0x40, 25);
				}else{
					SetMaskValue(0x0040, 0, 25);
				}
			}
		}
		
		/// <summary>
		/// All ten edit-mode handlers follow one pattern: when checked they pass the mask itself as
		/// the value, and when unchecked they pass 0, each acting only on its own bit of slot 44.
		/// </summary>
		void checkBox5_CheckedChanged(object sender, System.EventArgs e)
		{
			// Check box temp corr
			if (playallowedopmodes == 1){
				if(ChbEditModesTempCorr.Checked){
					SetMaskValue(0x01, 1, 44);
				}else{
					SetMaskValue(0x01, 0, 44);
				}
			}
		}
		
		void checkBox6_CheckedChanged(object sender, System.EventArgs e)
		{
			// Check box day temp
			if (playallowedopmodes == 1){
				if(ChbEditModesDayTemp.Checked){
					SetMaskValue(0x02, 0x02, 44);
				}else{
					SetMaskValue(0x02, 0, 44);
				}
			}
		}
		
		void checkBox7_CheckedChanged(object sender, System.EventArgs e)
		{
			// Check box night temp
			if (playallowedopmodes == 1){
				if(ChbEditModesNightTemp.Checked){
					SetMaskValue(0x04, 0x04, 44);
				}else{
					SetMaskValue(0x04, 0, 44);
				}
			}
		}
		
		void checkBox8_CheckedChanged(object sender, System.EventArgs e)
		{
			// Check box depress temp
			if (playallowedopmodes == 1){
				if(ChbEditModesDepressTemp.Checked){
					SetMaskValue(0x08, 0x08, 44);
				}else{
					SetMaskValue(0x08, 0, 44);
				}
			}
		}
		
		void checkBox9_CheckedChanged(object sender, System.EventArgs e)
		{
			// Check box cool day temp
			if (playallowedopmodes == 1){
				if(ChbEditModesCoolDayTemp.Checked){
					SetMaskValue(0x10, 0x10, 44);
				}else{
					SetMaskValue(0x10, 0, 44);
				}
			}
		}
		
		void checkBox10_CheckedChanged(object sender, System.EventArgs e)
		{
			// Check box cool night temp
			if (playallowedopmodes == 1){
				if(ChbEditModesCoolNightTemp.Checked){
					SetMaskValue(0x20, 0x20, 44);
				}else{
					SetMaskValue(0x20, 0, 44);
				}
			}
		}
		
		void checkBox11_CheckedChanged(object sender, System.EventArgs e)
		{
			// Check box cool depress temp
			if (playallowedopmodes == 1){
				if(ChbEditModesCoolDepressTemp.Checked){
					SetMaskValue(0x40, 0x40, 44);
				}else{
					SetMaskValue(0x40, 0, 44);
				}
			}
		}
		
		void checkBox12_CheckedChanged(object sender, System.EventArgs e)
		{
			// Check box time
			if (playallowedopmodes == 1){
				if(ChbEditModesTime.Checked){
					SetMaskValue(0x80, 0x80, 44);
				}else{
					SetMaskValue(0x80, 0, 44);
				}
			}
		}
		
		void checkBox13_CheckedChanged(object sender, System.EventArgs e)
		{
			// Check box presence mode
			if (playallowedopmodes == 1){
				// Bit 8 (0x100) of slot 44, the highest of the consecutive edit-mode bits written
				// in this file.
				if(ChbEditModesPresenceMode.Checked){
					SetMaskValue(0x100, 0x100, 44);
				}else{
					SetMaskValue(0x100, 0, 44);
				}
			}
		}
		
		void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			// Check box time programm
			if (playallowedopmodes == 1){
				// Bit 10 (0x0400) of slot 44. Bit 9 (0x200) is not written by any handler here.
				if(ChbEditModesTimeProgram.Checked){
					SetMaskValue(0x0400, 0x0400, 44);
				}else{
					SetMaskValue(0x0400, 0, 44);
				}
			}
		}
		
		/// <summary>
		/// The summer mode handlers are gated by playregulatorset, not playallowedopmodes, even
		/// though they write slot 40.
		/// </summary>
		void checkBox32_CheckedChanged(object sender, System.EventArgs e)
		{
			// Check box summer mode temperature
			if (playregulatorset == 1){
				if(ChbSmTemp.Checked){
					SetMaskValue(0x0001, 0x0001, 40);
				}else{
					SetMaskValue(0x0001, 0, 40);
				}
			}
		}
		
		void checkBox33_CheckedChanged(object sender, System.EventArgs e)
		{
			// Check box summer mode outer temperature
			if (playregulatorset == 1){
				if(ChbSmOutTemp.Checked){
					SetMaskValue(0x0002, 0x0002, 40);
				}else{
					SetMaskValue(0x0002, 0, 40);
				}
			}
		}
		
		void checkBox34_CheckedChanged(object sender, System.EventArgs e)
		{
			// Check box summer mode time
			if (playregulatorset == 1){
				if(ChbSmTime.Checked){
					SetMaskValue(0x0004, 0x0004, 40);
				}else{
					SetMaskValue(0x0004, 0, 40);
				}
			}
		}
		
		void comboBox10_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Combo-Click quick edit mode
			if (playregulatorset == 1)
			{
				if( CbQuickEditMode.Text == "None"){
					// (ushort)(0<<0) is 0, so "None" clears the whole low byte of slot 42.
					// "Presence" writes 1 there.
					SetMaskValue(0xff, (ushort)(0<<0), 42);
				}
				if (CbQuickEditMode.Text == "Presence"){
					SetMaskValue(0xff, (ushort)(1<<0), 42);
				}
			}
		}
		
		/// <summary>
		/// The Return path for the show time writes into the low byte of slot 41.
		/// </summary>
		void textBox55_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Press key
			ushort temp;
			string message, caption;
			System.Windows.Forms.MessageBoxButtons buttons;
			System.Windows.Forms.DialogResult result;
			try{
				if(e.KeyCode == System.Windows.Forms.Keys.Return){
					// Both bounds are inclusive, so 0 and 25.5 pass. The & operator evaluates both
					// comparisons every time.
					if(Convert.ToDouble(TbShowTime.Text) <= 25.5 & Convert.ToDouble(TbShowTime.Text) >= 0){
						System.Threading.Monitor.Enter(this);			
						// Multiplies by 10, then Convert.ToInt64 rounds half to even. For example,
						// 2.5 becomes 25, 25.5 becomes 255 (0xff) and 0.25 becomes 2.
						temp = (ushort)(Convert.ToInt64(Convert.ToDouble(TbShowTime.Text)*10));
						// Mask 0xff covers only the low byte of slot 41, leaving the high byte to
						// the edit return time.
						SetMaskValue(0xff, temp, 41);
						valueshowtime = TbShowTime.Text;
						System.Threading.Monitor.Exit(this);
					}else{
						message = "Only number (0 -> 25,5)";
						caption = "Show time";
						buttons = System.Windows.Forms.MessageBoxButtons.OK;
						result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
						TbShowTime.Text = valueshowtime;
					}
				}
			}catch(Exception){
				message = "Only number (0 -> 25,5)";
				caption = "Show time";
				buttons = System.Windows.Forms.MessageBoxButtons.OK;
				result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
				TbShowTime.Text = valueshowtime;
			}
		}
		
		/// <summary>
		/// On leaving, the same show-time check and write runs without a key test.
		/// </summary>
		void textBox55_Leave(object sender, System.EventArgs e)
		{
			// Leave text box
			ushort temp;
			string message, caption;
			System.Windows.Forms.MessageBoxButtons buttons;
			System.Windows.Forms.DialogResult result;

			try{
				if(Convert.ToDouble(TbShowTime.Text) <= 25.5 & Convert.ToDouble(TbShowTime.Text) >= 0){
					System.Threading.Monitor.Enter(this);			
					temp = (ushort)(Convert.ToInt64(Convert.ToDouble(TbShowTime.Text)*10));
					SetMaskValue(0xff, temp, 41);	
					valueshowtime = TbShowTime.Text;
					System.Threading.Monitor.Exit(this);
				}else{
					message = "Only number (0 -> 25,5)";
					caption = "Show time";
					buttons = System.Windows.Forms.MessageBoxButtons.OK;
					result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
					TbShowTime.Text = valueshowtime;
				}
			}catch(Exception){
				message = "Only number (0 -> 25,5)";
				caption = "Show time";
				buttons = System.Windows.Forms.MessageBoxButtons.OK;
				result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
				TbShowTime.Text = valueshowtime;
			}
		}
		
		/// <summary>
		/// The Return path for the edit return time writes into the high byte of slot 41.
		/// </summary>
		void textBox35_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Press key
			ushort temp;
			string message, caption;
			System.Windows.Forms.MessageBoxButtons buttons;
			System.Windows.Forms.DialogResult result;
			try{
				if(e.KeyCode == System.Windows.Forms.Keys.Return){
					// The XOR accepts values above 0 up to 255. An entry of 0 makes both tests
					// true and 256 makes both false, so both are rejected with the message.
					if(Convert.ToDouble(TbEditReturnTime.Text) <= 255 ^ Convert.ToDouble(TbEditReturnTime.Text) <= 0){
						System.Threading.Monitor.Enter(this);			
						// Rounds to an integer and moves it to the high byte. For example, 30
						// becomes 30<<8 = 7680 (0x1E00).
						temp = (ushort)(Convert.ToInt64(Convert.ToDouble(TbEditReturnTime.Text))<<8);
						SetMaskValue(0xff00, temp, 41);
						valueeditreturntime = TbEditReturnTime.Text;
						System.Threading.Monitor.Exit(this);
					}else{
						message = "Only number (0 -> 255)";
						caption = "Edit return time";
						buttons = System.Windows.Forms.MessageBoxButtons.OK;
						result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
						TbEditReturnTime.Text = valueeditreturntime;
					}
				}
			}catch(Exception){
				message = "Only number (0 -> 255)";
				caption = "Edit return time";
				buttons = System.Windows.Forms.MessageBoxButtons.OK;
				result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
				TbEditReturnTime.Text = valueeditreturntime;
			}
		}
		
		void textBox35_Leave(object sender, System.EventArgs e)
		{
			// Leave text box
			ushort temp;
			string message, caption;
			System.Windows.Forms.MessageBoxButtons buttons;
			System.Windows.Forms.DialogResult result;

			try{
				// This is the same XOR test as the Return path, so leaving with 0 also restores
				// the stored text.
				if(Convert.ToDouble(TbEditReturnTime.Text) <= 255 ^ Convert.ToDouble(TbEditReturnTime.Text) <= 0){
					System.Threading.Monitor.Enter(this);			
					temp = (ushort)(Convert.ToInt64(Convert.ToDouble(TbEditReturnTime.Text))<<8);
					SetMaskValue(0xff00, temp, 41);	
					valueeditreturntime = TbEditReturnTime.Text;
					System.Threading.Monitor.Exit(this);
				}else{
					message = "Only number (0 -> 255)";
					caption = "Edit return time";
					buttons = System.Windows.Forms.MessageBoxButtons.OK;
					result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
					TbEditReturnTime.Text = valueeditreturntime;
				}
			}catch(Exception){
				message = "Only number (0 -> 255)";
				caption = "Edit return time";
				buttons = System.Windows.Forms.MessageBoxButtons.OK;
				result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
				TbEditReturnTime.Text = valueeditreturntime;
			}
		}
		
		/// <summary>
		/// The Return path for the long push time writes tenths into the low byte of slot 43.
		/// </summary>
		void textBox54_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Press key
			ushort temp;
			string message, caption;
			System.Windows.Forms.MessageBoxButtons buttons;
			System.Windows.Forms.DialogResult result;
			try{
				if(e.KeyCode == System.Windows.Forms.Keys.Return){
					if(Convert.ToDouble(TbLongPushTime.Text) <= 25.5 & Convert.ToDouble(TbLongPushTime.Text) >= 0){
						System.Threading.Monitor.Enter(this);			
						// For example, 1.5 becomes 15 (0x0F), and 25.5 becomes 255, the most that
						// fits the 0xff mask.
						temp = (ushort)(Convert.ToInt64(Convert.ToDouble(TbLongPushTime.Text)*10));
						SetMaskValue(0xff, temp, 43);
						valuelongpushtime = TbLongPushTime.Text;
						System.Threading.Monitor.Exit(this);
					}else{
						message = "Only number (0 -> 25,5)";
						caption = "Long push time";
						buttons = System.Windows.Forms.MessageBoxButtons.OK;
						result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
						TbLongPushTime.Text = valuelongpushtime;
					}
				}
			}catch(Exception){
				message = "Only number (0 -> 25,5)";
				caption = "Long push time";
				buttons = System.Windows.Forms.MessageBoxButtons.OK;
				result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
				TbLongPushTime.Text = valuelongpushtime;
			}
		}
		
		void textBox54_Leave(object sender, System.EventArgs e)
		{
			// Leave text box
			ushort temp;
			string message, caption;
			System.Windows.Forms.MessageBoxButtons buttons;
			System.Windows.Forms.DialogResult result;

			try{
				if(Convert.ToDouble(TbLongPushTime.Text) <= 25.5 & Convert.ToDouble(TbLongPushTime.Text) >= 0){
					System.Threading.Monitor.Enter(this);			
					temp = (ushort)(Convert.ToInt64(Convert.ToDouble(TbLongPushTime.Text)*10));
					SetMaskValue(0xff, temp, 43);	
					valuelongpushtime = TbLongPushTime.Text;
					System.Threading.Monitor.Exit(this);
				}else{
					message = "Only number (0 -> 25,5)";
					caption = "Long push time";
					buttons = System.Windows.Forms.MessageBoxButtons.OK;
					result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
					TbLongPushTime.Text = valuelongpushtime;
				}
			}catch(Exception){
				message = "Only number (0 -> 25,5)";
				caption = "Long push time";
				buttons = System.Windows.Forms.MessageBoxButtons.OK;
				result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
				TbLongPushTime.Text = valuelongpushtime;
			}
		}
		
		/// <summary>
		/// The Return path for the super long push time writes tenths into the high byte of slot
		/// 43.
		/// </summary>
		void textBox53_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Press key
			ushort temp;
			string message, caption;
			System.Windows.Forms.MessageBoxButtons buttons;
			System.Windows.Forms.DialogResult result;
			try{
				if(e.KeyCode == System.Windows.Forms.Keys.Return){
					if(Convert.ToDouble(TbSuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(TbSuperLongPushTime.Text) >= 0){
						System.Threading.Monitor.Enter(this);			
						// Scales to tenths and then shifts. For example, 2.0 becomes 20<<8 = 5120
						// (0x1400), and 25.5 becomes 255<<8 = 65280 (0xFF00), the highest value
						// that still fits the ushort cast.
						temp = (ushort)(Convert.ToInt64(Convert.ToDouble(TbSuperLongPushTime.Text)*10)<<8);
						// Mask 0xff00 keeps this write apart from the long push time in the low
						// byte of the same slot.
						SetMaskValue(0xff00, temp, 43);
						valuesuperlongpushtime = TbSuperLongPushTime.Text;
						System.Threading.Monitor.Exit(this);
					}else{
						message = "Only number (0 -> 25,5)";
						caption = "Super long push time";
						buttons = System.Windows.Forms.MessageBoxButtons.OK;
						result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
						TbSuperLongPushTime.Text = valuesuperlongpushtime;
					}
				}
			}catch(Exception){
				message = "Only number (0 -> 25,5)";
				caption = "Super long push time";
				buttons = System.Windows.Forms.MessageBoxButtons.OK;
				result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
				TbSuperLongPushTime.Text = valuesuperlongpushtime;
			}
		}
		
		/// <summary>
		/// The Return path for the time schedule step writes a whole number into the high byte of
		/// slot 38.
		/// </summary>
		void textBox34_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Press key
			ushort temp;
			string message, caption;
			System.Windows.Forms.MessageBoxButtons buttons;
			System.Windows.Forms.DialogResult result;
			try{
				if(e.KeyCode == System.Windows.Forms.Keys.Return){
					if(Convert.ToDouble(TbTimeSchedStep.Text) <= 255 & Convert.ToDouble(TbTimeSchedStep.Text) >= 0){
						System.Threading.Monitor.Enter(this);			
						// For example, 15 becomes 15<<8 = 3840 (0x0F00). A fraction such as 7.5
						// rounds to 8 first.
						temp = (ushort)(Convert.ToInt64(Convert.ToDouble(TbTimeSchedStep.Text))<<8);
						SetMaskValue(0xff00, temp, 38);
						valuestepminutes = TbTimeSchedStep.Text;
						System.Threading.Monitor.Exit(this);
					}else{
						message = "Only number (0 -> 255)";
						caption = "Time sched. step";
						buttons = System.Windows.Forms.MessageBoxButtons.OK;
						result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
						TbTimeSchedStep.Text = valuestepminutes;
					}
				}
			}catch(Exception){
				message = "Only number (0 -> 255)";
				caption = "Time sched. step";
				buttons = System.Windows.Forms.MessageBoxButtons.OK;
				result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
				TbTimeSchedStep.Text = valuestepminutes;
			}
		}
		
		/// <summary>
		/// On leaving, the super long push time runs the same check and tenths-to-high-byte write
		/// as its Return path.
		/// </summary>
		void textBox53_Leave(object sender, System.EventArgs e)
		{
			// Leave text box
			ushort temp;
			string message, caption;
			System.Windows.Forms.MessageBoxButtons buttons;
			System.Windows.Forms.DialogResult result;

			try{
				if(Convert.ToDouble(TbSuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(TbSuperLongPushTime.Text) >= 0){
					System.Threading.Monitor.Enter(this);			
					temp = (ushort)(Convert.ToInt64(Convert.ToDouble(TbSuperLongPushTime.Text)*10)<<8);
					SetMaskValue(0xff00, temp, 43);	
					valuesuperlongpushtime = TbSuperLongPushTime.Text;
					System.Threading.Monitor.Exit(this);
				}else{
					message = "Only number (0 -> 25,5)";
					caption = "Super long push time";
					buttons = System.Windows.Forms.MessageBoxButtons.OK;
					result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
					TbSuperLongPushTime.Text = valuesuperlongpushtime;
				}
			}catch(Exception){
				message = "Only number (0 -> 25,5)";
				caption = "Super long push time";
				buttons = System.Windows.Forms.MessageBoxButtons.OK;
				result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
				TbSuperLongPushTime.Text = valuesuperlongpushtime;
			}
		}
		
		/// <summary>
		/// On leaving, the time schedule step runs the same inclusive 0 to 255 check and high-byte
		/// write as its Return path.
		/// </summary>
		void textBox34_Leave(object sender, System.EventArgs e)
		{
			// Leave text box
			ushort temp;
			string message, caption;
			System.Windows.Forms.MessageBoxButtons buttons;
			System.Windows.Forms.DialogResult result;

			try{
				if(Convert.ToDouble(TbTimeSchedStep.Text) <= 255 & Convert.ToDouble(TbTimeSchedStep.Text) >= 0){
					System.Threading.Monitor.Enter(this);			
					temp = (ushort)(Convert.ToInt64(Convert.ToDouble(TbTimeSchedStep.Text))<<8);
					SetMaskValue(0xff00, temp, 38);	
					valuestepminutes = TbTimeSchedStep.Text;
					System.Threading.Monitor.Exit(this);
				}else{
					message = "Only number (0 -> 255)";
					caption = "Time sched. step";
					buttons = System.Windows.Forms.MessageBoxButtons.OK;
					result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
					TbTimeSchedStep.Text = valuestepminutes;
				}
			}catch(Exception){
				message = "Only number (0 -> 255)";
				caption = "Time sched. step";
				buttons = System.Windows.Forms.MessageBoxButtons.OK;
				result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
				TbTimeSchedStep.Text = valuestepminutes;
			}
		}
		
		/// <summary>
		/// Here the value is held in a long and written as a whole value with SetValue instead of a
		/// masked byte.
		/// </summary>
		void textBox33_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Press key
			long temp;
			string message, caption;
			System.Windows.Forms.MessageBoxButtons buttons;
			System.Windows.Forms.DialogResult result;
			try{
				if(e.KeyCode == System.Windows.Forms.Keys.Return){
					// The upper bound 6553.5 keeps the tenths within 16 bits, since 6553.5 × 10 =
					// 65535.
					if(Convert.ToDouble(TbPband.Text) <= 6553.5 & Convert.ToDouble(TbPband.Text) >= 0){
						System.Threading.Monitor.Enter(this);			
						// Converts to tenths with rounding. For example, 12.3 becomes 123 and 0.05
						// becomes 0 (half to even).
						temp = Convert.ToInt64(Convert.ToDouble(TbPband.Text)*10);
						SetValue(temp, 26);
						valuepband = TbPband.Text;
						System.Threading.Monitor.Exit(this);
					}else{
						message = "Only number (0 -> 6553,5)";
						caption = "P band";
						buttons = System.Windows.Forms.MessageBoxButtons.OK;
						result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
						TbPband.Text = valuepband;
					}
				}
			}catch(Exception){
				message = "Only number (0 -> 65535)";
				caption = "P band";
				buttons = System.Windows.Forms.MessageBoxButtons.OK;
				result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
				TbPband.Text = valuepband;
			}
		}
		
		/// <summary>
		/// On leaving, the P band runs the same 0 to 6553.5 check and tenths write to slot 26 as
		/// its Return path.
		/// </summary>
		void textBox33_Leave(object sender, System.EventArgs e)
		{
			// Leave text box
			long temp;
			string message, caption;
			System.Windows.Forms.MessageBoxButtons buttons;
			System.Windows.Forms.DialogResult result;

			try{
				if(Convert.ToDouble(TbPband.Text) <= 6553.5 & Convert.ToDouble(TbPband.Text) >= 0){
					System.Threading.Monitor.Enter(this);			
					temp = Convert.ToInt64(Convert.ToDouble(TbPband.Text)*10);
					SetValue(temp, 26);	
					valuepband = TbPband.Text;
					System.Threading.Monitor.Exit(this);
				}else{
					message = "Only number (0 -> 6553,5)";
					caption = "P band";
					buttons = System.Windows.Forms.MessageBoxButtons.OK;
					result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
					TbPband.Text = valuepband;
				}
			}catch(Exception){
				message = "Only number (0 -> 65535)";
				caption = "P band";
				buttons = System.Windows.Forms.MessageBoxButtons.OK;
				result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
				TbPband.Text = valuepband;
			}
		}
		
		void textBox30_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Press key
			long temp;
			string message, caption;
			System.Windows.Forms.MessageBoxButtons buttons;
			System.Windows.Forms.DialogResult result;
			try{
				if(e.KeyCode == System.Windows.Forms.Keys.Return){
					// Both bounds are inclusive and no scaling is applied, so the accepted range
					// equals the full 16-bit range.
					if(Convert.ToDouble(TbIconst.Text) <= 65535 & Convert.ToDouble(TbIconst.Text) >= 0){
						System.Threading.Monitor.Enter(this);			
						// Fractions are rounded half to even. For example, 10.5 becomes 10 and
						// 10.6 becomes 11.
						temp = Convert.ToInt64(Convert.ToDouble(TbIconst.Text));
						SetValue(temp, 27);
						valueiconst = TbIconst.Text;
						System.Threading.Monitor.Exit(this);
					}else{
						message = "Only number (0 -> 65535)";
						caption = "I const";
						buttons = System.Windows.Forms.MessageBoxButtons.OK;
						result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
						TbIconst.Text = valueiconst;
					}
				}
			}catch(Exception){
				message = "Only number (0 -> 65535)";
				caption = "I const";
				buttons = System.Windows.Forms.MessageBoxButtons.OK;
				result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
				TbIconst.Text = valueiconst;
			}
		}
		
		void textBox30_Leave(object sender, System.EventArgs e)
		{
			// Leave text box
			long temp;
			string message, caption;
			System.Windows.Forms.MessageBoxButtons buttons;
			System.Windows.Forms.DialogResult result;

			try{
				if(Convert.ToDouble(TbIconst.Text) <= 65535 & Convert.ToDouble(TbIconst.Text) >= 0){
					System.Threading.Monitor.Enter(this);			
					temp = Convert.ToInt64(Convert.ToDouble(TbIconst.Text));
					SetValue(temp, 27);
					valueiconst = TbIconst.Text;
					System.Threading.Monitor.Exit(this);
				}else{
					message = "Only number (0 -> 65535)";
					caption = "I const";
					buttons = System.Windows.Forms.MessageBoxButtons.OK;
					result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
					TbIconst.Text = valueiconst;
				}
			}catch(Exception){
				message = "Only number (0 -> 65535)";
				caption = "I const";
				buttons = System.Windows.Forms.MessageBoxButtons.OK;
				result = System.Windows.Forms.MessageBox.Show(message,caption,buttons);
				TbIconst.Text = valueiconst;
			}
		}
		
		/// <summary>
		/// Each Enter handler from here on stores the text shown on entry in its value field. The
		/// matching KeyDown and Leave handlers put that text back when input is rejected or fails
		/// to parse.
		/// </summary>
		void textBox55_Enter(object sender, System.EventArgs e)
		{
			// Enter to text box
			valueshowtime = TbShowTime.Text;
		}
		
		void textBox54_Enter(object sender, System.EventArgs e)
		{
			// Enter to text box
			valuelongpushtime = TbLongPushTime.Text;
		}
		
		void textBox53_Enter(object sender, System.EventArgs e)
		{
			// Enter to text box
			valuesuperlongpushtime = TbSuperLongPushTime.Text;
		}
		
		void textBox33_Enter(object sender, System.EventArgs e)
		{
			// Enter to text box
			valuepband = TbPband.Text;
		}
		
		void textBox30_Enter(object sender, System.EventArgs e)
		{
			// Enter to text box
			valueiconst = TbIconst.Text;
		}

		void textBox34_Enter(object sender, System.EventArgs e)
		{
			// Enter to text box
			valuestepminutes = TbTimeSchedStep.Text;
		}
		
		/// <summary>
		/// If entry leaves 0 in this box, it is stored here, and that stored 0 is what a later
		/// rejection restores.
		/// </summary>
		void textBox35_Enter(object sender, System.EventArgs e)
		{
			// Enter to text box
			valueeditreturntime = TbEditReturnTime.Text;
		}
		#endregion
	}
}
