/*
 * Shows relay output states for a multi-channel device on this form and runs the device's eeprom
 * initialization from a button. ReadDOStart fills m100Variables through
 * CreateAndRegisterVariables100, asks mDriver to update mStatusItem, then labels 32 CbStartDO
 * boxes from four 16-bit words in two passes. BtInit_Click pauses ReadingTimer while it calls
 * iniceprom and readiniceprom, with a longer Modbus telegram time. It runs kalibruj only when the
 * shared field value has bit 1024 set, then restores the timer and the 100 ms telegram time.
 */
using System;
using System.Windows.Forms;
using System.Data;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
	public partial class FormMaxiMulti : System.Windows.Forms.Form
	{
		/// <summary>
		/// Read live outputs data 
		/// </summary>
		private void ReadDOStart()
		{
		
			
				// Fills m100Variables, called with 0x11 and 4, before any read below; the code
				// then reads indexes 0 to 3, so it needs at least four entries.
				CreateAndRegisterVariables100(0x11, 4);
				mDriver.UpdateItem(mStatusItem);

				// The attributes out value is filled by each GetInt64 call but is never checked.
				RuntimeValueAttributes attributes;
				Int64 value1 ;

			   
				// Word 2 gives the relay state of outputs 1 to 16, one bit each from bit 0 upward;
				// only the low 16 bits are tested. For example, 0x0005 sets DO1 and DO3 to "Relay
				// On" and the other fourteen to "Relay Off".
				value1 = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out attributes);     
				if ((value1 & 1) == 1) {CbStartDO1.Text = "Relay On";}  else {CbStartDO1.Text = "Relay Off";}; 
				if ((value1 & 2) == 2) {CbStartDO2.Text = "Relay On";}  else {CbStartDO2.Text = "Relay Off";}; 
				if ((value1 & 4) == 4) {CbStartDO3.Text = "Relay On";}  else {CbStartDO3.Text = "Relay Off";}; 
				if ((value1 & 8) == 8) {CbStartDO4.Text = "Relay On";}  else {CbStartDO4.Text = "Relay Off";}; 
				if ((value1 & 16) == 16) {CbStartDO5.Text = "Relay On";}  else {CbStartDO5.Text = "Relay Off";}; 
				if ((value1 & 32) == 32) {CbStartDO6.Text = "Relay On";}  else {CbStartDO6.Text = "Relay Off";}; 
				if ((value1 & 64) == 64) {CbStartDO7.Text = "Relay On";}  else {CbStartDO7.Text = "Relay Off";}; 
				if ((value1 & 128) == 128) {CbStartDO8.Text = "Relay On";}  else {CbStartDO8.Text = "Relay Off";}; 
				if ((value1 & 256) == 256) {CbStartDO9.Text = "Relay On";}  else {CbStartDO9.Text = "Relay Off";}; 
				if ((value1 & 512) == 512) {CbStartDO10.Text = "Relay On";}  else {CbStartDO10.Text = "Relay Off";}; 
				if ((value1 & 1024) == 1024) {CbStartDO11.Text = "Relay On";}  else {CbStartDO11.Text = "Relay Off";}; 
				if ((value1 & 2048) == 2048) {CbStartDO12.Text = "Relay On";}  else {CbStartDO12.Text = "Relay Off";}; 
				if ((value1 & 4096) == 4096) {CbStartDO13.Text = "Relay On";}  else {CbStartDO13.Text = "Relay Off";}; 
				if ((value1 & 8192) == 8192) {CbStartDO14.Text = "Relay On";}  else {CbStartDO14.Text = "Relay Off";}; 
				if ((value1 & 16384) == 16384) {CbStartDO15.Text = "Relay On";}  else {CbStartDO15.Text = "Relay Off";}; 
				if ((value1 & 32768) == 32768) {CbStartDO16.Text = "Relay On";}  else {CbStartDO16.Text = "Relay Off";}; 

			 

				// Word 3 holds the same bit layout for outputs 17 to 32.
				value1 = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out attributes);     
				if ((value1 & 1) == 1) {CbStartDO17.Text = "Relay On";}  else {CbStartDO17.Text = "Relay Off";}; 
				if ((value1 & 2) == 2) {CbStartDO18.Text = "Relay On";}  else {CbStartDO18.Text = "Relay Off";}; 
				if ((value1 & 4) == 4) {CbStartDO19.Text = "Relay On";}  else {CbStartDO19.Text = "Relay Off";}; 
				if ((value1 & 8) == 8) {CbStartDO20.Text = "Relay On";}  else {CbStartDO20.Text = "Relay Off";}; 
				if ((value1 & 16) == 16) {CbStartDO21.Text = "Relay On";}  else {CbStartDO21.Text = "Relay Off";}; 
				if ((value1 & 32) == 32) {CbStartDO22.Text = "Relay On";}  else {CbStartDO22.Text = "Relay Off";}; 
				if ((value1 & 64) == 64) {CbStartDO23.Text = "Relay On";}  else {CbStartDO23.Text = "Relay Off";}; 
				if ((value1 & 128) == 128) {CbStartDO24.Text = "Relay On";}  else {CbStartDO24.Text = "Relay Off";}; 
				if ((value1 & 256) == 256) {CbStartDO25.Text = "Relay On";}  else {CbStartDO25.Text = "Relay Off";}; 
				if ((value1 & 512) == 512) {CbStartDO26.Text = "Relay On";}  else {CbStartDO26.Text = "Relay Off";}; 
				if ((value1 & 1024) == 1024) {CbStartDO27.Text = "Relay On";}  else {CbStartDO27.Text = "Relay Off";}; 
				if ((value1 & 2048) == 2048) {CbStartDO28.Text = "Relay On";}  else {CbStartDO28.Text = "Relay Off";}; 
				if ((value1 & 4096) == 4096) {CbStartDO29.Text = "Relay On";}  else {CbStartDO29.Text = "Relay Off";}; 
				if ((value1 & 8192) == 8192) {CbStartDO30.Text = "Relay On";}  else {CbStartDO30.Text = "Relay Off";}; 
				if ((value1 & 16384) == 16384) {CbStartDO31.Text = "Relay On";}  else {CbStartDO31.Text = "Relay Off";}; 
				if ((value1 & 32768) == 32768) {CbStartDO32.Text = "Relay On";}  else {CbStartDO32.Text = "Relay Off";}; 
			  
			   

				// This second pass must run after the relay pass because it overwrites those
				// labels: a clear bit in word 0 turns the output's text into "None". For example,
				// with word 2 = 0x0005 and word 0 = 0x0001, DO1 stays "Relay On" but DO3 becomes
				// "None".
				value1 = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes);
			   
				if ((value1 & 1) ==0) {CbStartDO1.Text = "None";};  
				if ((value1 & 2) ==0) {CbStartDO2.Text = "None";};  
			  
				if ((value1 & 4) ==0) {CbStartDO3.Text = "None";};  
				if ((value1 & 8) ==0) {CbStartDO4.Text = "None";};  
				if ((value1 & 16) ==0) {CbStartDO5.Text = "None";};  
				if ((value1 & 32) ==0) {CbStartDO6.Text = "None";};  
				if ((value1 & 64) ==0) {CbStartDO7.Text = "None";};  
				if ((value1 & 128) ==0) {CbStartDO8.Text = "None";};  
				if ((value1 & 256) ==0) {CbStartDO9.Text = "None";};  
				if ((value1 & 512) ==0) {CbStartDO10.Text = "None";};  
				if ((value1 & 1024) ==0) {CbStartDO11.Text = "None";};  
				if ((value1 & 2048) ==0) {CbStartDO12.Text = "None";};  
				if ((value1 & 4096) ==0) {CbStartDO13.Text = "None";};  
				if ((value1 & 8192) ==0) {CbStartDO14.Text = "None";};  
				if ((value1 & 16384) ==0) {CbStartDO15.Text = "None";};  
				if ((value1 & 32768) ==0) {CbStartDO16.Text = "None";};  

				// Word 1 plays the role of word 0 for outputs 17 to 32.
				value1 = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out attributes);
			   
				if ((value1 & 1) ==0) {CbStartDO17.Text = "None";};  
				if ((value1 & 2) ==0) {CbStartDO18.Text = "None";};  
			  
				if ((value1 & 4) ==0) {CbStartDO19.Text = "None";};  
				if ((value1 & 8) ==0) {CbStartDO20.Text = "None";};  
				if ((value1 & 16) ==0) {CbStartDO21.Text = "None";};  
				if ((value1 & 32) ==0) {CbStartDO22.Text = "None";};  
				if ((value1 & 64) ==0) {CbStartDO23.Text = "None";};  
				if ((value1 & 128) ==0) {CbStartDO24.Text = "None";};  
				if ((value1 & 256) ==0) {CbStartDO25.Text = "None";};  
				if ((value1 & 512) ==0) {CbStartDO26.Text = "None";};  
				if ((value1 & 1024) ==0) {CbStartDO27.Text = "None";};  
				if ((value1 & 2048) ==0) {CbStartDO28.Text = "None";};  
				if ((value1 & 4096) ==0) {CbStartDO29.Text = "None";};  
				if ((value1 & 8192) ==0) {CbStartDO30.Text = "None";};  
				if ((value1 & 16384) ==0) {CbStartDO31.Text = "None";};  
				if ((value1 & 32768) ==0) {CbStartDO32.Text = "None";};  

				
			
		}

		/// <summary>
		/// The work runs on the UI thread. The timer is stopped and the button hidden for the whole
		/// sequence, so periodic reads and a second click cannot interleave with the eeprom calls.
		/// </summary>
		private void BtInit_Click(object sender, System.EventArgs e)
		{
			ReadingTimer.Enabled=false;
			BtInit.Visible=false;
			// Clears the log so it shows only this run's messages.
			textBox1.Text="";

			((ModbusDriverParameters)this.mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(200);
			// iniceprom must come before readiniceprom, which is followed by the test of value
			// below.
			this.iniceprom();
			this.readiniceprom();

			// Tests bit 10 (1024) of value after readiniceprom. Any other bits are ignored, so
			// 0x0400 and 0x0FFF both lead to kalibruj.
			if((Convert.ToInt32(value) & 1024) > 0)		//must set bit after power up
			{
				this.textBox1.AppendText("Initialization eeprom: OK!\r\n");
				this.kalibruj();	
			}
			else
			{
				// With the bit clear, kalibruj is skipped and only these two messages are logged.
				this.textBox1.AppendText("Must set init mode!\r\n");
				this.textBox1.AppendText("Calibration break!\r\n");
				
			}
			// "Finish!" is logged on both branches.
			this.textBox1.AppendText("Finish!\r\n");
			BtInit.Visible=true;
		((ModbusDriverParameters)this.mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(100);
			// Sets a flag on another form before the timer restarts.
			Galsavel.FormMain.readdata = 1;
			// Polling resumes only here. An exception earlier in the method would leave the timer
			// off and the button hidden.
			ReadingTimer.Enabled=true;
		}
	}
}
