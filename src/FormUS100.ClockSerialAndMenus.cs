/*
 * Windows Forms event handlers that send controller settings through mDriver, which the namespace
 * imports suggest is the Modbus driver. They cover the clock, the address and baud rate, serial
 * framing, operating modes, a setpoint, a change-over period, EEPROM initialisation with optional
 * resistance calibration, sorting of a schedule table, and window-size toggles. Most writes stop
 * ReadingTimer and take the form's monitor first, then restore both afterwards. A direct register
 * write follows a fixed order: CreateAndRegisterVariables selects the register, UpdateItem reads
 * it so GetInt64 can supply its attributes, then SetInt64Value and WriteItem store the new word.
 * Other writes go through SetMaskValue and SetValue.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

public partial class FormUS100 : Form
{
    /// <summary>
    /// Writes the clock as four consecutive registers, 0x30 to 0x33, each built from text boxes as
    /// BCD fields. Each register is written with its own read-modify-write round trip.
    /// </summary>
    private void button13_Click(object sender, EventArgs e)
    {
    // Stopping the reading timer and holding the form's monitor keeps periodic polling from using
    // mStatus and mStatusItem between the reads and writes below.
    this.ReadingTimer.Enabled = false;
    Monitor.Enter(this);   //za3ina spojovani data (semafor)
    try
    {
			 this.iniceprom();
			 this.CreateAndRegisterVariables(0x30);//adresa
       // The register is read first so that GetInt64 fills attributes2, which SetInt64Value then
       // reuses; the value read is replaced by the packed clock value.
       this.mDriver.UpdateItem(this.mStatusItem);
			 RuntimeValueAttributes attributes2;
			 long miniValue2 = this.mStatus.GetInt64(0, out attributes2, (ValueTransformation)2); 
			 // Packs minutes (textBox48) and seconds (textBox47) as BCD with minutes in the high
			 // byte, as the clock display reads them back. Example: 35:09 gives 0x3509.
			 // Convert.ToInt16 throws on non-numeric text; the finally block below then releases
			 // the lock taken above and turns the reading timer back on.
			 miniValue2 = ((((Convert.ToInt16(this.textBox48.Text) / 10) << 12) + ((Convert.ToInt16(this.textBox48.Text) % 10) << 8)) + ((Convert.ToInt16(this.textBox47.Text) / 10) << 4)) + (Convert.ToInt16(this.textBox47.Text) % 10);
			 this.mStatus.SetInt64Value((ValueSelection)1, miniValue2, attributes2, (ValueTransformation)2);
			 this.mDriver.WriteItem(this.mStatusItem);
    this.iniceprom();
    this.CreateAndRegisterVariables(0x31);//adresa
    this.mDriver.UpdateItem(this.mStatusItem);
			 RuntimeValueAttributes attributes3;
       long miniValue3 = this.mStatus.GetInt64(0, out attributes3, (ValueTransformation)2);
			 // Maps the weekday name to 1 for Monday through 7 for Sunday; text that matches none
			 // of them leaves den at its previous value.
			 if (this.comboBox14.Text == "Monday")
			 {
					 this.den = 1;
			 }
			 else if (this.comboBox14.Text == "Tuesday")
			 {
					 this.den = 2;
			 }
			 else if (this.comboBox14.Text == "Wednesday")
			 {
					 this.den = 3;
			 }
			 else if (this.comboBox14.Text == "Thursday")
			 {
					 this.den = 4;
			 }
			 else if (this.comboBox14.Text == "Friday")
			 {
					 this.den = 5;
			 }
			 else if (this.comboBox14.Text == "Saturday")
			 {
					 this.den = 6;
			 }
			 else if (this.comboBox14.Text == "Sunday")
			 {
					 this.den = 7;
			 }
			 // The weekday goes in the high byte and textBox49 in the low byte as two BCD digits.
			 // Example: Wednesday with 24 gives (3 << 8) + 0x24 = 0x0324.
			 miniValue3 = (this.den << 8) + (((Convert.ToInt16(this.textBox49.Text) / 10) << 4) + (Convert.ToInt16(this.textBox49.Text) % 10));
			 this.mStatus.SetInt64Value((ValueSelection)1, miniValue3, attributes3, (ValueTransformation)2);
			 this.mDriver.WriteItem(this.mStatusItem);
      this.iniceprom();
      this.CreateAndRegisterVariables(0x32);//adresa
      this.mDriver.UpdateItem(this.mStatusItem);
			 RuntimeValueAttributes attributes4;
       long miniValue4 = this.mStatus.GetInt64(0, out attributes4, (ValueTransformation)2);
			 // textBox45 fills the high byte and textBox46 the low byte, each as two BCD digits.
			 // Example: 12 and 07 give 0x1207.
			 miniValue4 = ((((Convert.ToInt16(this.textBox45.Text) / 10) << 12) + ((Convert.ToInt16(this.textBox45.Text) % 10) << 8)) + (((Convert.ToInt16(this.textBox46.Text) / 10) << 4) + (Convert.ToInt16(this.textBox46.Text) % 10)));
			 this.mStatus.SetInt64Value((ValueSelection)1, miniValue4, attributes4, (ValueTransformation)2);
			 this.mDriver.WriteItem(this.mStatusItem);
				this.iniceprom();
				this.CreateAndRegisterVariables(0x33);//adresa
        this.mDriver.UpdateItem(this.mStatusItem);
			 RuntimeValueAttributes attributes5;
       long miniValue5 = this.mStatus.GetInt64(0, out attributes5, (ValueTransformation)2);
			 // Only the low four bits of textBox44 are kept. Example: 23 is 0b10111, so 7 is
			 // written.
			 miniValue5 = Convert.ToInt16(this.textBox44.Text) & 15;
			 this.mStatus.SetInt64Value((ValueSelection)1, miniValue5, attributes5, (ValueTransformation)2);
			 this.mDriver.WriteItem(this.mStatusItem);
    }
    finally
    {
             // Runs even when a Convert call throws on bad text, so the monitor is released and
             // polling resumes.
             Monitor.Exit(this);
			 this.ReadingTimer.Enabled = true;
    }

    }
    
    /// <summary>
    /// Sets bit 0 of register 2 through SetMaskValue, then writes register 3 with the baud-rate
    /// code in the high byte and the station address in the low byte. The message states that the
    /// new values only apply after the controller reboots.
    /// </summary>
    private void button14_Click(object sender, EventArgs e)
    {
			 this.ReadingTimer.Enabled = false;
			 this.SetMaskValue(1L, 1, 2);
			 Monitor.Enter(this);
			 this.CreateAndRegisterVariables(3);
			 this.mDriver.UpdateItem(this.mStatusItem);
			 RuntimeValueAttributes attributes;
       long miniValue = this.mStatus.GetInt64(0, out attributes, (ValueTransformation)2);
			 // Example: br = 13 (picked as 9600 in comboBox2) and address 5 give (13 << 8) + 5 =
			 // 0x0D05.
			 miniValue = (this.br << 8) + Convert.ToInt16(this.comboBox1.Text);
			 this.mStatus.SetInt64Value((ValueSelection)1, miniValue, attributes, (ValueTransformation)2);
			 this.mDriver.WriteItem(this.mStatusItem);
			 Monitor.Exit(this);
			 string text = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
			 string caption = "Writing to EEPROM finished";
			 MessageBoxButtons buttons = MessageBoxButtons.OK;
       DialogResult result = MessageBox.Show(text, caption, buttons);
			 this.ReadingTimer.Enabled = true;
    }

    /// <summary>
    /// Keeps the address in comboBox1 within 1 to 255: a value above 255, a zero, or text that
    /// fails to parse is replaced by "1".
    /// </summary>
    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if ((Convert.ToInt16(this.comboBox1.Text) > 0xff) | (Convert.ToInt16(this.comboBox1.Text) == 0))
        {
          this.comboBox1.Text = "1";
        }
      }
      catch (Exception exception)
      {
        this.comboBox1.Text = "1";
      }
    }


    /// <summary>
    /// Sets bit 0x10 of register 2 and waits 500 ms. It then reads the status word through
    /// m100Variables and reports success when bit 0x400 is set. Calibration runs only after a
    /// successful initialisation and only when checkBox19 is ticked. The sleep and the calibration
    /// both block the UI thread.
    /// </summary>
    private void button12_Click(object sender, EventArgs e)
    {
      this.ReadingTimer.Enabled = false;
      this.textBox43.AppendText("");
      this.textBox43.AppendText("Initializating eeprom...\r\n");
      this.SetMaskValue(0x10L, 0x10, 2);
			Thread.Sleep(500);
			this.CreateAndRegisterVariables100(this.statusLSB, 1);
      this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes attributes;
      long miniValue = this.m100Variables[0].GetInt64(0, out attributes, (ValueTransformation)2);
			if ((miniValue & 0x400L) > 0L)
			{
					this.textBox43.AppendText("Initialization eeprom: OK!\r\n");
					if (this.checkBox19.Checked)
					{
							this.kalibruj();
					}
			}
			else
			{
			 this.textBox43.AppendText("Initialization eeprom: ERROR!\r\n");
			}
			this.ReadingTimer.Enabled = true;
    }
    /// <summary>
    /// Drives an external calibrator over serialPort1 with text commands. The session opens with
    /// "REM" and closes with "LOC". Outputs of 0, 1600 and 1000 ohms are applied in turn, with a
    /// mask write to register 2 after each of the first two. Register 0x15 is then checked at the
    /// last output. The sleeps total 18 seconds on the calling thread.
    /// </summary>
    private void kalibruj()
    {
			 string text = "Connect calibrator on AI1.";
			 string caption = "Connect calibrator on AI1.";
			 MessageBoxButtons buttons = MessageBoxButtons.OK;
       DialogResult result = MessageBox.Show(text, caption, buttons);
		
				// The 1 s pause after opening the port comes before the first command is sent.
				this.serialPort1.Open();
				Thread.Sleep(1000);
				this.serialPort1.Write("REM\n");
				this.textBox43.AppendText("Calibrator connected\r\n");
				this.textBox43.AppendText("Calibrating...\r\n");
				this.serialPort1.Write("RANGE_OUT OHM5000\n");
				this.serialPort1.Write("OUT 0.0000e+0000\n");

				Thread.Sleep(3000);
				// Each step sets bit 0x80 of register 2 and then puts a step code into bits 4 to 7
				// (mask 0xf0): 0x20 follows the 0-ohm output and 0x40 the 1600-ohm one. The 3 s
				// waits let the output settle before and after each step.
				this.SetMaskValue(0x80L, 0x80, 2);
				this.SetMaskValue(0xf0L, 0x20, 2);
				Thread.Sleep(3000);
				this.serialPort1.Write("OUT +1.6000e+0003\n");
				Thread.Sleep(3000);
				this.SetMaskValue(0x80L, 0x80, 2);
				this.SetMaskValue(0xf0L, 0x40, 2);
				Thread.Sleep(3000);
				this.serialPort1.Write("OUT +1.0000e+0003\n");
				Thread.Sleep(5000);
		
				this.CreateAndRegisterVariables(0x15);//adresa
                this.mDriver.UpdateItem(this.mStatusItem);
				RuntimeValueAttributes attributes;
				// The register is read as a signed 16-bit value before taking its magnitude.
				// Example: a raw 65436 becomes (short) -100, so the deviation is 100.
				long num2 = (((short) this.mStatus.GetInt64(0, out attributes, (ValueTransformation)2)));
				double num3 = Math.Abs(num2);
				// A magnitude below 250 counts as OK; 250 or more is reported as BAD.
				if (num3 < 250)
				{
						this.textBox43.AppendText("AI1 Range: Pt1000   , Deviation: " + num3 + "|OK|\r\n");
				}
				else
				{
						this.textBox43.AppendText("AI1 Range: Pt1000    , Deviation: " + num3 + "|BAD|\r\n");
				}
				
			// The port is closed only after the calibrator has been sent LOC.
			this.serialPort1.Write("LOC\n");
			this.serialPort1.Close(); 
    }

    /// <summary>
    /// Sorts seven blocks of SCHEDULE in place, one block after another, and always with the same
    /// method: 0x36-0x41, 0x42-0x4d, 0x4e-0x59, 0x5a-0x65, 0x66-0x71, 0x72-0x7d and 0x7e-0x89. Each
    /// block holds 12 entries read as six pairs, an even-offset key followed by its companion
    /// value. Pairs are ordered by ascending key.
    /// </summary>
    private void sortprogram()
    {
        int num5;
        int num = 1;
        // num takes the values 1, 3, 5, 7 and 9, giving five bubble passes, which is enough for
        // six pairs. The inner index steps by 2 from 0x36 to 0x3e and compares each key with the
        // next one at +2.
        while (num < 11)
        {
            int num2 = 0x36;
            while (num2 < 0x40)
            {
                // Swaps only when strictly greater, so pairs with equal keys keep their order. The
                // companion entry at +1 and +3 is moved with its key.
                if (SCHEDULE[num2] > SCHEDULE[num2 + 2])
                {
                    long num3 = SCHEDULE[num2 + 2];
                    long num4 = SCHEDULE[num2 + 3];
                    SCHEDULE[num2 + 2] = SCHEDULE[num2];
                    SCHEDULE[num2] = num3;
                    SCHEDULE[num2 + 3] = SCHEDULE[num2 + 1];
                    SCHEDULE[num2 + 1] = num4;
                }
                num5 = num2 + 1;
                num2 = (int) (num5 + 1L);
            }
            num5 = num + 1;
            num = (int) (num5 + 1L);
        }
        num = 1;
        while (num < 11)
        {
            int num2 = 0x42;
            while (num2 < 0x4c)
            {
                if (SCHEDULE[num2] > SCHEDULE[num2 + 2])
                {
                    long num3 = SCHEDULE[num2 + 2];
                    long num4 = SCHEDULE[num2 + 3];
                    SCHEDULE[num2 + 2] = SCHEDULE[num2];
                    SCHEDULE[num2] = num3;
                    SCHEDULE[num2 + 3] = SCHEDULE[num2 + 1];
                    SCHEDULE[num2 + 1] = num4;
                }
                num5 = num2 + 1;
                num2 = (int) (num5 + 1L);
            }
            num5 = num + 1;
            num = (int) (num5 + 1L);
        }
        num = 1;
        while (num < 11)
        {
            int num2 = 0x4e;
            while (num2 < 0x58)
            {
                if (SCHEDULE[num2] > SCHEDULE[num2 + 2])
                {
                    long num3 = SCHEDULE[num2 + 2];
                    long num4 = SCHEDULE[num2 + 3];
                    SCHEDULE[num2 + 2] = SCHEDULE[num2];
                    SCHEDULE[num2] = num3;
                    SCHEDULE[num2 + 3] = SCHEDULE[num2 + 1];
                    SCHEDULE[num2 + 1] = num4;
                }
                num5 = num2 + 1;
                num2 = (int) (num5 + 1L);
            }
            num5 = num + 1;
            num = (int) (num5 + 1L);
        }
        num = 1;
        while (num < 11)
        {
            // 90 is 0x5a, so this block starts straight after the one ending at 0x59.
            int num2 = 90;
            while (num2 < 100)
            {
                if (SCHEDULE[num2] > SCHEDULE[num2 + 2])
                {
                    long num3 = SCHEDULE[num2 + 2];
                    long num4 = SCHEDULE[num2 + 3];
                    SCHEDULE[num2 + 2] = SCHEDULE[num2];
                    SCHEDULE[num2] = num3;
                    SCHEDULE[num2 + 3] = SCHEDULE[num2 + 1];
                    SCHEDULE[num2 + 1] = num4;
                }
                num5 = num2 + 1;
                num2 = (int) (num5 + 1L);
            }
            num5 = num + 1;
            num = (int) (num5 + 1L);
        }
        num = 1;
        while (num < 11)
        {
            int num2 = 0x66;
            while (num2 < 0x70)
            {
                if (SCHEDULE[num2] > SCHEDULE[num2 + 2])
                {
                    long num3 = SCHEDULE[num2 + 2];
                    long num4 = SCHEDULE[num2 + 3];
                    SCHEDULE[num2 + 2] = SCHEDULE[num2];
                    SCHEDULE[num2] = num3;
                    SCHEDULE[num2 + 3] = SCHEDULE[num2 + 1];
                    SCHEDULE[num2 + 1] = num4;
                }
                num5 = num2 + 1;
                num2 = (int) (num5 + 1L);
            }
            num5 = num + 1;
            num = (int) (num5 + 1L);
        }
        num = 1;
        while (num < 11)
        {
            int num2 = 0x72;
            while (num2 < 0x7c)
            {
                if (SCHEDULE[num2] > SCHEDULE[num2 + 2])
                {
                    long num3 = SCHEDULE[num2 + 2];
                    long num4 = SCHEDULE[num2 + 3];
                    SCHEDULE[num2 + 2] = SCHEDULE[num2];
                    SCHEDULE[num2] = num3;
                    SCHEDULE[num2 + 3] = SCHEDULE[num2 + 1];
                    SCHEDULE[num2 + 1] = num4;
                }
                num5 = num2 + 1;
                num2 = (int) (num5 + 1L);
            }
            num5 = num + 1;
            num = (int) (num5 + 1L);
        }
        num = 1;
        while (num < 11)
        {
            int num2 = 0x7e;
            while (num2 < 0x88)
            {
                if (SCHEDULE[num2] > SCHEDULE[num2 + 2])
                {
                    long num3 = SCHEDULE[num2 + 2];
                    long num4 = SCHEDULE[num2 + 3];
                    SCHEDULE[num2 + 2] = SCHEDULE[num2];
                    SCHEDULE[num2] = num3;
                    SCHEDULE[num2 + 3] = SCHEDULE[num2 + 1];
                    SCHEDULE[num2 + 1] = num4;
                }
                num5 = num2 + 1;
                num2 = (int) (num5 + 1L);
            }
            num5 = num + 1;
            num = (int) (num5 + 1L);
        }
    }

    /// <summary>
    /// Widens the form to 0x2d9 (729) by 500 pixels. Minimum and maximum sizes are set equal so the
    /// user cannot resize it.
    /// </summary>
    private void button8_Click(object sender, EventArgs e)
    {
      this.MinimumSize = new Size(0x2d9, 500);
      this.MaximumSize = new Size(0x2d9, 500);
       this.Size = new Size(0x2d9, 500);
			 this.button8.Visible = false;
			 this.button7.Visible = true;
				// The initialization menu entry is shown only when FormMain.heslo is 1. Otherwise
				// both menu entries keep their current visibility.
				if (Galsavel.FormMain.heslo == 1)
				{   
					 this.initializationToolStripMenuItem.Visible = true;
					 this.closeInitializationToolStripMenuItem.Visible = false;
				}
			}

    /// <summary>
    /// Narrows the form back to 0x140 (320) by 500 pixels and swaps which of the two toggle buttons
    /// is visible.
    /// </summary>
    private void button7_Click(object sender, EventArgs e)
    {
      this.MinimumSize = new Size(0x140, 500);
      this.MaximumSize = new Size(0x140, 500);
       this.Size = new Size(0x140, 500);
			 this.button7.Visible = false;
       this.button8.Visible = true;
    }

    /// <summary>
    /// Writes parity into register 4 under mask 0x11: None clears both bits, Even sets 0x01 and Odd
    /// sets 0x10. The write happens only while playserialportset is 1; otherwise only the combo box
    /// changes.
    /// </summary>
    private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
    {
			if (this.playserialportset == 1)
			{
				if(this.comboBox4.Text == "None")
					{
					 this.SetMaskValue(0x11L, 0, 4);
				}
				if(this.comboBox4.Text == "Even")
					{
					 this.SetMaskValue(0x11L, 1, 4);
				}
				if(this.comboBox4.Text == "Odd")
					{
					 this.SetMaskValue(0x11L, 0x10, 4);
				}
			}
    }

    /// <summary>
    /// Writes the stop-bit setting to bit 0x02 of register 4: One clears it and Two sets it. Like
    /// parity, it is written only while playserialportset is 1.
    /// </summary>
    private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
    {
        if(this.playserialportset == 1)
			{
				if(this.comboBox5.Text == "One")
					{
					 this.SetMaskValue(2L, 0, 4);
				}
				if(this.comboBox5.Text == "Two")
					{
					 this.SetMaskValue(2L, 2, 4);
				}
			}
    }

    /// <summary>
    /// Turns the baud rate text into the code sent in the high byte of register 3: 1200 becomes 10,
    /// rising by one per step up to 115200 at 0x11. Text that is not listed leaves br unchanged.
    /// </summary>
    private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
    {
				if(this.comboBox2.Text == "1200")
				{
			     this.br = 10;
        }
        if(this.comboBox2.Text == "2400")
				{
			     this.br = 11;
        }
				if(this.comboBox2.Text == "4800")
				{
			     this.br = 12;
        }
				if(this.comboBox2.Text == "9600")
				{
			     this.br = 13;
        }
				if(this.comboBox2.Text == "19200")
				{
			     this.br = 14;
        }
				if(this.comboBox2.Text == "38400")
				{
			     this.br = 15;
        }
				if(this.comboBox2.Text == "57600")
				{
			     this.br = 0x10;
        }
				if(this.comboBox2.Text == "115200")
				{
			     this.br = 0x11;
        }
    }

    /// <summary>
    /// These mode buttons write register 0x16 only while playsetmodes is 1, and only from the
    /// button that became checked. The word written is 0x8000 plus one mode bit, for example 0x8001
    /// here.
    /// </summary>
    private void radioButton14_CheckedChanged(object sender, EventArgs e)
    {
        if ((this.playsetmodes == 1))
        {
           if (this.radioButton14.Checked)
           {
               this.SetMaskValue(0xffffL, 0x8001, 0x16);
           }
        }
    }

    private void radioButton15_CheckedChanged(object sender, EventArgs e)
    {
        if ((this.playsetmodes == 1))
        {
           if (this.radioButton15.Checked)
           {
               this.SetMaskValue(0xffffL, 0x8002, 0x16);
           }
        }
    }

    private void radioButton16_CheckedChanged(object sender, EventArgs e)
    {
        if ((this.playsetmodes == 1))
        {
           if (this.radioButton16.Checked)
           {
               this.SetMaskValue(0xfffffL, 0x8004, 0x16);
           }
        }
    }

    private void radioButton17_CheckedChanged(object sender, EventArgs e)
    {
        if ((this.playsetmodes == 1))
        {
           if (this.radioButton17.Checked)
           {
               this.SetMaskValue(0xffffL, 0x8001, 0x16);
           }
        }
    }

    private void radioButton18_CheckedChanged(object sender, EventArgs e)
    {
        if ((this.playsetmodes == 1))
        {
           if (this.radioButton18.Checked)
           {
               this.SetMaskValue(0xffffL, 0x8002, 0x16);
           }
        }
    }

    private void radioButton19_CheckedChanged(object sender, EventArgs e)
    {
        if ((this.playsetmodes == 1))
        {
           if (this.radioButton19.Checked)
           {
               this.SetMaskValue(0xffffL, 0x8004, 0x16);
           }
        }
    }

    private void radioButton20_CheckedChanged(object sender, EventArgs e)
    {
        if ((this.playsetmodes == 1))
        {
           if (this.radioButton20.Checked)
           {
               this.SetMaskValue(0xffffL, 0x8008, 0x16);
           }
        }
    }

    private void radioButton21_CheckedChanged(object sender, EventArgs e)
    {
        if ((this.playsetmodes == 1))
        {
           if (this.radioButton21.Checked)
           {
               this.SetMaskValue(0xffffL, 0x8010, 0x16);
           }
        }
    }
    /// <summary>
    /// On Return, validates textBox24 and writes it to register 21 as hundredths. Rejected or
    /// unparsable text shows a message and restores valueouttemp, the last accepted text. The
    /// reading timer stays off here; it is turned back on in the Leave handler.
    /// </summary>
    private void textBox24_KeyDown(object sender, KeyEventArgs e)
    {
      try
			{	
		
				if (e.KeyCode == Keys.Return)
				{	
					// The XOR is true only when exactly one comparison holds, so values with -200
					// < x <= 199.99 are accepted. Example: -250 makes both sides true, so it is
					// rejected.
					if(Convert.ToDouble(this.textBox24.Text) <= 199.99 ^ Convert.ToDouble(this.textBox24.Text) <= -200.00)
					{
					Monitor.Enter(this);
          // Example: 21.5 becomes 2150. Convert.ToInt64 rounds the product to the nearest whole
          // number.
          long miniValue = Convert.ToInt64(Convert.ToDouble(this.textBox24.Text) * 100);
			 this.SetValue(miniValue, 21);
					this.valueouttemp= this.textBox24.Text;
					Monitor.Exit(this);
					}
					else
					{ 
				   string text = "Only number (-199,99 -> +199,99)";
				   string caption = "Only number (-199,99 -> +199,99)";
				   MessageBoxButtons buttons = MessageBoxButtons.OK;
           DialogResult result = MessageBox.Show(text, caption, buttons);
           this.textBox24.Text = this.valueouttemp;
					}
				}
			}
			catch (Exception ex)
			{
					string text2 = "Only number (-199,99 -> +199,99)";
					string caption2 = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons2 = MessageBoxButtons.OK;
           DialogResult result2 = MessageBox.Show(text2, caption2, buttons2);
          	this.textBox24.Text = this.valueouttemp;
			}
    }

    /// <summary>
    /// Polling stops while the field has focus so the timer cannot overwrite the text being edited,
    /// and the field is reset to the last accepted value.
    /// </summary>
    private void textBox24_Enter(object sender, EventArgs e)
    {
			this.ReadingTimer.Enabled = false;
			this.textBox24.Text = this.valueouttemp;
    }

    /// <summary>
    /// Same validation and write as the Return key handler, run when focus leaves the field.
    /// </summary>
    private void textBox24_Leave(object sender, EventArgs e)
    {
			try
			{
				if(Convert.ToDouble(this.textBox24.Text) <= 199.99 ^ Convert.ToDouble(this.textBox24.Text) <= -200.00)
					{
					Monitor.Enter(this);
          long miniValue = Convert.ToInt64(Convert.ToDouble(this.textBox24.Text) * 100);
			 this.SetValue(miniValue, 21);
					this.valueouttemp= this.textBox24.Text;
					 Monitor.Exit(this);
					}
					else
					{ 
				   string text = "Only number (-199,99 -> +199,99)";
				   string caption = "Only number (-199,99 -> +199,99)";
				   MessageBoxButtons buttons = MessageBoxButtons.OK;
           DialogResult result = MessageBox.Show(text, caption, buttons);
           this.textBox24.Text = this.valueouttemp;
					}
			}
			catch (Exception ex)
			{
					string text2 = "Only number (-199,99 -> +199,99)";
					string caption2 = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons2 = MessageBoxButtons.OK;
           DialogResult result2 = MessageBox.Show(text2, caption2, buttons2);
					this.textBox24.Text = this.valueouttemp;
			}
			// Polling resumes whether the value was accepted or rejected.
			this.ReadingTimer.Enabled = true;
    }



    /// <summary>
    /// Repaints the whole form after each move.
    /// </summary>
    private void FormUS100_LocationChanged(object sender, EventArgs e)
    {
        this.Refresh();
    }

    /// <summary>
    /// Only while playregulatorset is 1: bit 0x10 of register 25 is set when RbVeOn is checked and
    /// cleared otherwise.
    /// </summary>
    private void radioButton31_CheckedChanged(object sender, EventArgs e)
    {
        if ((this.playregulatorset == 1))
        {
           if (this.RbVeOn.Checked)
           {
               this.SetMaskValue(0x10L, 0x10, 25);
           }
           else
           {
                 this.SetMaskValue(0x10L, 0, 25); 
           }
        }
    }

    /// <summary>
    /// Only while playregulatorset is 1: bit 0x40 of register 25 is set when RbVeOn is checked and
    /// cleared otherwise.
    /// </summary>
    private void radioButton33_CheckedChanged(object sender, EventArgs e)
    {
        if ((this.playregulatorset == 1))
        {
           if (this.RbVeOn.Checked)
           {
               this.SetMaskValue(0x40L, 0x40, 25);
           }
           else
           {
                 this.SetMaskValue(0x40L, 0, 25); 
           }
        }
    }


    /// <summary>
    /// On Return, accepts a change-over period from 1 to 255 and stores it in the high byte of
    /// register 42. Rejected or unparsable text restores valuestepminutes.
    /// </summary>
    private void textBox1_KeyDown(object sender, KeyEventArgs e)
    {
        try
			{
				if (e.KeyCode == Keys.Return)
				{
          if (Convert.ToDouble(this.TbChangeOverPeriod.Text) <= 255 & Convert.ToDouble(this.TbChangeOverPeriod.Text) >= 1)
					{
						Monitor.Enter(this);
						// Example: 30 becomes 30 << 8 = 0x1E00. The 0xff00 mask leaves the low
						// byte of register 42 as it was.
						ushort num = (ushort) (Convert.ToInt64(Convert.ToDouble(this.TbChangeOverPeriod.Text)) << 8);
						this.SetMaskValue(0xff00L, num, 42);
						this.valuestepminutes= this.TbChangeOverPeriod.Text;
						 Monitor.Exit(this);
					}
					else
					{ 
				   string text = "Only number (1 -> 255)";
				   string caption = "Change over period";
				   MessageBoxButtons buttons = MessageBoxButtons.OK;
           DialogResult result = MessageBox.Show(text, caption, buttons);
					 this.TbChangeOverPeriod.Text = this.valuestepminutes;
					}
				}
			}
			catch (Exception exception1)
			{
					string text2 = "Only number (1 -> 255)";
					string caption2 = "Change over period";
					MessageBoxButtons buttons2 = MessageBoxButtons.OK;
           DialogResult result2 = MessageBox.Show(text2, caption2, buttons2);
					 this.TbChangeOverPeriod.Text = this.valuestepminutes;
			}
    }

    /// <summary>
    /// Same check and write as the Return handler, run when focus leaves TbChangeOverPeriod.
    /// </summary>
    private void textBox1_Leave(object sender, EventArgs e)
    {
        try
			{
				if (Convert.ToDouble(this.TbChangeOverPeriod.Text) <= 255 & Convert.ToDouble(this.TbChangeOverPeriod.Text) >= 1)
					{
						Monitor.Enter(this);
					ushort num = (ushort) (Convert.ToInt64(Convert.ToDouble(this.TbChangeOverPeriod.Text)) << 8);
					this.SetMaskValue(0xff00L, num, 42);
						this.valuestepminutes= this.TbChangeOverPeriod.Text;
						 Monitor.Exit(this);
					}
					else
					{ 
				   string text = "Only number (1 -> 255)";
				   string caption = "Change over period";
				   MessageBoxButtons buttons = MessageBoxButtons.OK;
           DialogResult result = MessageBox.Show(text, caption, buttons);
					 this.TbChangeOverPeriod.Text = this.valuestepminutes;
					}
			}
			catch (Exception exception1)
			{
					string text2 = "Only number (1 -> 255)";
					string caption2 = "Change over period";
					MessageBoxButtons buttons2 = MessageBoxButtons.OK;
           DialogResult result2 = MessageBox.Show(text2, caption2, buttons2);
					 this.TbChangeOverPeriod.Text = this.valuestepminutes;
			}
    }

    /// <summary>
    /// Saves the text present on entry so a later rejection can restore it.
    /// </summary>
    private void textBox1_Enter(object sender, EventArgs e)
    {			
			this.valuestepminutes= this.TbChangeOverPeriod.Text;
    }
		
    /// <summary>
    /// Pumps pending window messages when the form is activated while minimised.
    /// </summary>
    private void FormUS100_Activated(object sender, EventArgs e)
    {
        if (this.WindowState == FormWindowState.Minimized)
				{
        	Application.DoEvents();
				}
    }
		
		/// <summary>
		/// Does the same as button14: sets bit 0 of register 2, writes the baud-rate code and
		/// address word to register 3, and reports that a reboot is needed.
		/// </summary>
		private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
    {
			 this.ReadingTimer.Enabled = false;
			 this.SetMaskValue(1L, 1, 2);
			 Monitor.Enter(this);
			 this.CreateAndRegisterVariables(3);
			 this.mDriver.UpdateItem(this.mStatusItem);
			 RuntimeValueAttributes attributes;
       long miniValue = this.mStatus.GetInt64(0, out attributes, (ValueTransformation)2);
			 miniValue = (this.br << 8) + Convert.ToInt16(this.comboBox1.Text);
			 this.mStatus.SetInt64Value((ValueSelection)1, miniValue, attributes, (ValueTransformation)2);
			 this.mDriver.WriteItem(this.mStatusItem);
			 Monitor.Exit(this);
			 string text = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
			 string caption = "Writing to EEPROM finished";
			 MessageBoxButtons buttons = MessageBoxButtons.OK;
       DialogResult result = MessageBox.Show(text, caption, buttons);
			 this.ReadingTimer.Enabled = true;
    }

		private void closeToolStripMenuItem_Click(object sender, EventArgs e)
    {
			 this.Close();
    }
		
		/// <summary>
		/// Each click opens a new, non-modal graph window.
		/// </summary>
		private void graphToolStripMenuItem_Click(object sender, EventArgs e)
    {
			 graph_demo.FormGraph frm2 = new graph_demo.FormGraph();
       frm2.Show();
    }
		
		/// <summary>
		/// Enlarges the form to 729 by 0x271 (625) pixels so the initialization controls show, and
		/// swaps the two menu entries.
		/// </summary>
		private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.MinimumSize = new Size(0x2d9, 0x271);
        this.MaximumSize = new Size(0x2d9, 0x271);
        this.Size = new Size(0x2d9, 0x271);
				this.closeInitializationToolStripMenuItem.Visible = true;
				this.initializationToolStripMenuItem.Visible = false;
    }
		
		/// <summary>
		/// Returns the form to 729 by 500 pixels and swaps the menu entries back.
		/// </summary>
		private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.MinimumSize = new Size(0x2d9, 500);
        this.MaximumSize = new Size(0x2d9, 500);
        this.Size = new Size(0x2d9, 500);
				this.closeInitializationToolStripMenuItem.Visible = false;
				this.initializationToolStripMenuItem.Visible = true;
    }
}
}
