/*
 * Polls one device module on each timer tick and mirrors its registers into the form: link status,
 * uptime, status flags, inputs and relays, temperatures, humidity and a BCD real-time clock. As it
 * goes, the tick also pushes text copies of several of these values through Popis.Update, each
 * under a fixed index. All reads run under a Monitor lock on the form. Closing the form removes
 * this module's register blocks and Popis entries and disables ReadingTimer. Other handlers close
 * the form, call SetRelayValue, or copy description texts into FormMain.CONTROLSYSTEM.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;

namespace Caldelio
{
	public partial class FormUI : System.Windows.Forms.Form
	{
		private void tmTick_Tick(object sender, EventArgs e)
		{
			// One Register object is reused for every read, and each Update reloads LongValue. A
			// value must therefore be used before the next Update overwrites it.
			Register TMP_REG = new Register(channel, adresamoduluUI, 1);
			Popis TMP_POPIS = new Popis();
    
			// Everything read this tick is done under the form lock, and the lock must be released
			// at the end. It is released in the finally block even when an exception is thrown.
			Monitor.Enter(this);
			try
			{

			TMP_REG.Update(channel, adresamoduluUI, 1);
			// A zero in register 1 is shown as a lost connection, and any other value counts as
			// connected.
			if (TMP_REG.LongValue == 0)
			{
				toolStripStatusLabel1.Text = "Disconnected!!!";
			}else{
                toolStripStatusLabel1.Text = "Connected...";
			}

			TMP_REG.Update(kanal,adresamoduluUI,4);
       		uptime = Convert.ToInt32(TMP_REG.LongValue);

			TMP_REG.Update(kanal,adresamoduluUI,5); 
			// The uptime is register 4 plus register 5 shifted left by 16. For example, 16 in
			// register 4 and 1 in register 5 give 16 + 65536 = 65552. If an exception is thrown
			// here, the rest of the tick is skipped, but the finally block still releases the
			// lock.
			label81.Text = Convert.ToString(uptime + Convert.ToInt32((TMP_REG.LongValue<<16)));

			TMP_REG.Update(kanal,adresamoduluUI,6); 
			label80.Text = TMP_REG.LongValue.ToString();
 
 			TMP_REG.Update(channel, adresamoduluUI, 3);
			
			// Bit 0x0100 of register 3 controls the init icon.
			if ((TMP_REG.LongValue & 0x0100) == 0x0000) {
                PictureInit.Visible=false;
            }else {
                PictureInit.Visible=true;
            }

			// The lock icon shows when either bit 0x0800 or bit 0x1000 is set. With bool operands
			// the non-short-circuit & gives the same result as &&.
			if ( ((TMP_REG.LongValue & 0x0800) == 0x0000) 
				& ((TMP_REG.LongValue & 0x1000) == 0x0000)) 
				{
                PictureWriteLock.Visible=false;
            }else {
                PictureWriteLock.Visible=true;
            }
   
			TMP_REG.Update(channel, adresamoduluUI, 8); // TPO
			TbTPO.Text = TMP_REG.LongValue.ToString();

			// The low three bits of register 10 drive DI1, DI2 and Push. They also write "1" or
			// "0" to Popis indices 3, 4 and 5.
			TMP_REG.Update(channel, adresamoduluUI, 10);
			if ( (TMP_REG.LongValue & 0x0001) > 0) {
				BtDI1.BackColor = Color.LightGreen;
				TMP_POPIS.Update(kanal, adresamoduluUI, "1", 3);
			} else {
				BtDI1.BackColor = Color.Empty;
				TMP_POPIS.Update(kanal, adresamoduluUI, "0", 3);
			}

			if ( (TMP_REG.LongValue & 0x0002) > 0) {
				BtDI2.BackColor = Color.LightGreen;
				TMP_POPIS.Update(kanal, adresamoduluUI, "1", 4);
			} else {
				BtDI2.BackColor = Color.Empty;
				TMP_POPIS.Update(kanal, adresamoduluUI, "0", 4);
			}

			if ( (TMP_REG.LongValue & 0x0004) > 0) {
				BtPush.BackColor = Color.LightGreen;
				TMP_POPIS.Update(kanal, adresamoduluUI, "1", 5);
			} else {
				BtPush.BackColor = Color.Empty;
				TMP_POPIS.Update(kanal, adresamoduluUI, "0", 5);
			}

			// The low three bits of register 7 drive the three relay buttons and Popis indices 0
			// to 2.
			TMP_REG.Update(channel, adresamoduluUI, 7); 
			if ( (TMP_REG.LongValue & 0x0001) > 0) {
				BTRelay1.BackColor = Color.LightGreen;
				TMP_POPIS.Update(kanal, adresamoduluUI, "1", 0);
			} else {
				BTRelay1.BackColor = Color.Empty;
				TMP_POPIS.Update(kanal, adresamoduluUI, "0", 0);
			}

			if ( (TMP_REG.LongValue & 0x0002) > 0) {
				BtRelay2.BackColor = Color.LightGreen;
				TMP_POPIS.Update(kanal, adresamoduluUI, "1", 1);
			} else {
				BtRelay2.BackColor = Color.Empty;
				TMP_POPIS.Update(kanal, adresamoduluUI, "0", 1);
			}

			if ( (TMP_REG.LongValue & 0x0004) > 0) {
				BtRelay3.BackColor = Color.LightGreen;
				TMP_POPIS.Update(kanal, adresamoduluUI, "1", 2);
			} else {
				BtRelay3.BackColor = Color.Empty;
				TMP_POPIS.Update(kanal, adresamoduluUI, "0", 2);
			}

			// The latch bits 0x0100, 0x0200 and 0x0400 of register 7 are refreshed only while the
			// third tab is selected. Otherwise the buttons keep their last colour.
			if (tabControl1.SelectedIndex == 2) {
				if ( (TMP_REG.LongValue & 0x0100) > 0) {
					BtLatchDI1.BackColor = Color.LightGreen;
				} else {
					BtLatchDI1.BackColor = Color.Empty;
				}

				if ( (TMP_REG.LongValue & 0x0200) > 0) {
					BtLatchDI2.BackColor = Color.LightGreen;
				} else {
					BtLatchDI2.BackColor = Color.Empty;
				}

				if ( (TMP_REG.LongValue & 0x0400) > 0) {
					BtLatchPush.BackColor = Color.LightGreen;
				} else {
					BtLatchPush.BackColor = Color.Empty;
				}
			}
      
   
			TMP_REG.Update(channel, adresamoduluUI, 11);
			// Casting to short sign-extends the low 16 bits, and ~x+1 negates the value. The
			// division by -100 then flips the sign back, so the net result is the raw value
			// divided by 100. For example, 0xFF38 becomes -200, then 200, then -2.00 °C, and 2150
			// gives 21.50 °C.
			long znamka_1 = Convert.ToInt64((short)TMP_REG.LongValue);
			double Value_11 = Convert.ToDouble(~znamka_1 + 1) / -100;
			TbTimeSetTemp.Text = string.Format("{0:F2}",Value_11) + "°C";
			TMP_POPIS.Update(kanal, adresamoduluUI, string.Format("{0:F2}",Value_11), 6); 

			TMP_REG.Update(channel, adresamoduluUI, 17);
			long znamka_2 = Convert.ToInt64((short)TMP_REG.LongValue);
	        double Value_17 = Convert.ToDouble(~znamka_2 + 1) / -100;
			TbTimeActualTemp.Text = string.Format("{0:F2}",Value_17) + "°C";
			TMP_POPIS.Update(kanal, adresamoduluUI, string.Format("{0:F2}",Value_17), 7); 
   
			TMP_REG.Update(channel, adresamoduluUI, 18);
			// Humidity is not sign-extended and is only scaled, so 4530 shows as 45.30%.
			long znamka_3 = TMP_REG.LongValue;
			double Value_18 = Convert.ToDouble(znamka_3) / 100;
			TbTimeSetRH.Text = string.Format("{0:F2}",Value_18) + "%";
			TMP_POPIS.Update(kanal, adresamoduluUI, string.Format("{0:F2}",Value_18), 8); 
    
			TMP_REG.Update(channel, adresamoduluUI, 19);
			long znamka_4 = TMP_REG.LongValue;
	        double Value_19 = Convert.ToDouble(znamka_4) / 100;
			TbTimeActualRH.Text = string.Format("{0:F2}",Value_19) + "%";
			TMP_POPIS.Update(kanal, adresamoduluUI, string.Format("{0:F2}",Value_19), 9); 
   
  
			// Every clock field is read at its rtc constant plus one. This word is BCD, with
			// seconds in the low byte and minutes in the high byte. For example, 0x3459 gives
			// 9+5*10 = 59 seconds and 4+3*10 = 34 minutes. Seconds and minutes get a leading zero,
			// but hours do not.
			TMP_REG.Update(channel, adresamoduluUI, rtcsekundy+1);
			double sec = (TMP_REG.LongValue & 0x000F) + ((TMP_REG.LongValue & 0x00F0) >> 4) * 10;
			if(sec < 10)
				cassec = "0" + Convert.ToString(sec);
			else
				cassec = Convert.ToString(sec);
			double min = ((TMP_REG.LongValue & 0x0F00) >> 8) + ((TMP_REG.LongValue & 0xF000) >> 12) * 10;
			if(min < 10)
				casmin = "0" + Convert.ToString(min);
			else
				casmin = Convert.ToString(min);

			TMP_REG.Update(channel, adresamoduluUI, rtchodiny+1);
			double hod = (TMP_REG.LongValue & 0x000F) + ((TMP_REG.LongValue & 0x00F0) >> 4) * 10;
			TbTime.Text = Convert.ToString(hod) + ":" + casmin + ":" + cassec;

			TMP_REG.Update(channel, adresamoduluUI, rtcden+1);
			// The weekday sits in the high byte as BCD. The values 1 to 7 map to Monday through
			// Sunday, and any other value leaves TbDay unchanged.
			double den = ((TMP_REG.LongValue & 0x0F00) >> 8) + ((TMP_REG.LongValue & 0xF000) >> 12) * 10;

			TMP_REG.Update(channel, adresamoduluUI, rtcdatum+1);
			double datum = (TMP_REG.LongValue & 0x000F) + ((TMP_REG.LongValue & 0x00F0) >> 4) * 10;

			TMP_REG.Update(channel, adresamoduluUI, rtcmesic+1);
			double mesic = ((TMP_REG.LongValue & 0x0F00) >> 8) + ((TMP_REG.LongValue & 0xF000) >> 12) * 10;

			TMP_REG.Update(channel, adresamoduluUI, rtcrok+1);
			double rok = (TMP_REG.LongValue & 0x000F) + ((TMP_REG.LongValue & 0x00F0) >> 4) * 10;

			if(den == 1)
				TbDay.Text = "Monday";
			else if(den == 2)
				TbDay.Text = "Tuesday";
			else if(den == 3)
				TbDay.Text = "Wednesday";
			else if(den == 4)
				TbDay.Text = "Thursday";
			else if(den == 5)
				TbDay.Text = "Friday";
			else if(den == 6)
				TbDay.Text = "Saturday";
			else if(den == 7)
				TbDay.Text = "Sunday";
  
			// The date is written as day.month.year with no zero padding, and 2000 is added to the
			// two-digit BCD year. For example, BCD year 0x24 with day 5 and month 3 gives
			// 5.3.2024.
			TbDate.Text = Convert.ToString(datum + "." + mesic + "." + Convert.ToString(2000 + rok));

			// While checkBox1 is checked, the set-time fields are filled from the local PC clock
			// on every tick.
			if(checkBox1.Checked)
			{
				if(System.DateTime.Now.Second < 10)
					TbTimeSeconds.Text = "0" + Convert.ToString(System.DateTime.Now.Second);
				else
					TbTimeSeconds.Text = Convert.ToString(System.DateTime.Now.Second);
				if(System.DateTime.Now.Minute < 10)
					TbTimeMinutes.Text = "0" + Convert.ToString(System.DateTime.Now.Minute);
				else
					TbTimeMinutes.Text = Convert.ToString(System.DateTime.Now.Minute);
				TbTimeHours.Text = Convert.ToString(System.DateTime.Now.Hour);
				TbTimeDay.Text = Convert.ToString(System.DateTime.Now.Day);
				TbTimeMonth.Text = Convert.ToString(System.DateTime.Now.Month);
				TbTimeYear.Text = Convert.ToString(System.DateTime.Now.Year);
				TbTimeStringDay.Text = Convert.ToString(System.DateTime.Now.DayOfWeek);
			}
   
			}
			finally
			{
				// Releasing the lock in finally means an exception thrown while reading cannot
				// leave the form locked for later ticks.
				Monitor.Exit(this);
			}

		}
  
		private void button8_Click(object sender, EventArgs e)
		{
			// Close
			this.Close();
		}

		private void button12_Click(object sender, EventArgs e)
		{
		}

		private void button5_Click(object sender, EventArgs e)
		{
			// Relay number 1 is passed to SetRelayValue, and button9 passes 2 in the same way.
			SetRelayValue(1);
		}

		private void button9_Click(object sender, EventArgs e)
		{
			SetRelayValue(2);
		}


//-----------------------------------------------------------------------
		private void writecontrolsystem()
		{
			// The row is indexed by module address. Column 0 holds the address as text, and
			// columns 1 to 9 take the description boxes, with columns 6 to 9 coming from
			// Description7 to Description10.
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI, 0] = System.Convert.ToString(adresamoduluUI);
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI, 1] = Description1.Text;
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI, 2] = Description2.Text;
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI, 3] = Description3.Text;
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI, 4] = Description4.Text;
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI, 5] = Description5.Text;
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI, 6] = Description7.Text;
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI, 7] = Description8.Text;
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI, 8] = Description9.Text;
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI, 9] = Description10.Text;
  
		}


		private void FormUI_FormClosed(object sender, FormClosedEventArgs e)
		{
			// These calls remove the register blocks registered for this module address, so
			// frmTransfer stops handling them once the form is gone.
			frmTransfer.BlockRemove(adresamoduluUI, 1, 8);
			frmTransfer.BlockRemove(adresamoduluUI, 10, 2);
			frmTransfer.BlockRemove(adresamoduluUI, 17, 3);
			frmTransfer.BlockRemove(adresamoduluUI, 77, 4);

			Popis TMP_POPIS = new Popis();

			TMP_POPIS.Remove(kanal, adresamoduluUI);

			// Disabling the timer stops further ticks from reading registers into controls of the
			// closed form.
			ReadingTimer.Enabled = false;
		}
  }
}
