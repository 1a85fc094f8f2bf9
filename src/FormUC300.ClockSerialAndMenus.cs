/*
 * Handles the controls of a form that configures a controller through mDriver. Validated text
 * boxes, combo boxes and radio buttons turn user input into values sent through SetValue,
 * SetMaskValue or a read-then-write sequence on mStatus. Multi-step writes stop ReadingTimer and
 * lock on the form itself, the same monitor the smaller handlers take, so their driver calls do
 * not interleave with one another. Enter handlers save each box's text in a value field, which the
 * Leave or Return handlers restore when input is rejected, and br, chosen in the baud combo, is
 * later packed with the address into register 3. EEPROM initialization can go on into a
 * calibration run that drives an external calibrator over serialPort1, sortprogram orders blocks
 * of SCHEDULE pairs, and the remaining handlers resize the form and toggle menu items.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    
    public partial class FormUC300 : Form
    {
        /// <summary>
        /// The XOR test is true only when the value is above 0 and at most 65535, so 0 and
        /// negatives are rejected along with anything larger. Accepted text is rounded to a whole
        /// number by Convert.ToInt64, so 12.5 gives 12 and 13.5 gives 14, and is passed to SetValue
        /// with 0x1b. Rejected text shows a message and puts back the text saved on entry in
        /// valueiconst.
        /// </summary>
        private void textBox30_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.TbIconst.Text) <= 65535.0) ^ (Convert.ToDouble(this.TbIconst.Text) <= 0.0))
                {
                    // Locking on the form serializes the SetValue call and the valueiconst update
                    // with every other block in this form that locks the same object.
                    lock (this)
                    {
                        long newValue = Convert.ToInt64(Convert.ToDouble(this.TbIconst.Text));
                        SetValue(newValue, 0x1b);
                        this.valueiconst = this.TbIconst.Text;
                    }
                }
                else
                {
                    string text = "Only number (0 -> 65535)";
                    string caption = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.TbIconst.Text = this.valueiconst;
                }
            }
            catch (Exception)
            {
                string str3 = "Only number (0 -> 65535)";
                string str4 = "I const";
                MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                DialogResult result2 = MessageBox.Show(str3, str4, buttons2);
                this.TbIconst.Text = this.valueiconst;
            }
        }

        /// <summary>
        /// Each Enter handler below copies its box's current text into a field, which the matching
        /// validation handler writes back when input is rejected. Here TbShowTime is saved into
        /// valuesettempcorr.
        /// </summary>
        private void textBox55_Enter(object sender, EventArgs e)
        {
            this.valuesettempcorr = this.TbShowTime.Text;
        }

        private void textBox54_Enter(object sender, EventArgs e)
        {
            this.valuelongpushtime = this.TbLongPushTime.Text;
        }

        private void textBox53_Enter(object sender, EventArgs e)
        {
            this.valuesuperlongpushtime = this.TbSuperLongPushTime.Text;
        }

        private void textBox33_Enter(object sender, EventArgs e)
        {
            this.valuepband = this.TbPband.Text;
        }

        private void textBox30_Enter(object sender, EventArgs e)
        {
            this.valueiconst = this.TbIconst.Text;
        }

        private void textBox34_Enter(object sender, EventArgs e)
        {
            // TbTimeSchedStep shares valuestepminutes with TbChangeOverPeriod in the textBox1
            // handlers, so the text restored is whichever of the two boxes was entered or accepted
            // last.
            this.valuestepminutes = this.TbTimeSchedStep.Text;
        }

        private void textBox35_Enter(object sender, EventArgs e)
        {
            this.valueeditreturntime = this.TbEditReturnTime.Text;
        }

        /// <summary>
        /// Writes registers 0x30 to 0x33 from the text boxes in sequence. ReadingTimer is stopped
        /// and the form's monitor is held for the whole sequence, and finally releases both. If a
        /// Convert.ToInt16 call throws on bad text, the registers already written stay written and
        /// the rest are skipped.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            this.ReadingTimer.Enabled = false;
            Monitor.Enter(this);
            try
            {
            // Each register repeats the same steps. iniceprom runs, CreateAndRegisterVariables
            // selects the register and UpdateItem reads it. GetInt64 fetches the current value
            // only to obtain runtimeValueAttributes for SetInt64Value, and the value read is
            // overwritten before WriteItem sends it.
            this.iniceprom();
            this.CreateAndRegisterVariables(0x30);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            long num = this.mStatus.GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.None);
            // Register 0x30 packs textBox48 as two BCD digits into the high byte and textBox47
            // into the low byte. For example, 14 and 35 give 0x1400 + 0x0300 + 0x0030 + 5 = 0x1435.
            num = ((Convert.ToInt16(this.textBox48.Text) / 10) << 12) + ((Convert.ToInt16(this.textBox48.Text) % 10) << 8) + ((Convert.ToInt16(this.textBox47.Text) / 10) << 4) + (Convert.ToInt16(this.textBox47.Text) % 10);
            ((CommunicationVariable) this.mStatus).SetInt64Value(ValueSelection.RequestedValue, num, runtimeValueAttributes, ValueTransformation.None);
            this.mDriver.WriteItem(this.mStatusItem);
            this.iniceprom();
            this.CreateAndRegisterVariables(0x31);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.None);
            // Maps the day name to 1 for Monday through 7 for Sunday. Any other text leaves den at
            // its previous value, which is still written.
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
            // den goes in bits 8 and up, and textBox49 goes into the low byte as two BCD digits.
            // Wednesday with 07 gives (3 << 8) + (0 << 4) + 7 = 0x0307. A number above 99 spills
            // into the next nibble: 123 gives a tens digit of 12, which lands as 0xC.
            num = (this.den << 8) + ((Convert.ToInt16(this.textBox49.Text) / 10) << 4) + (Convert.ToInt16(this.textBox49.Text) % 10);
            ((CommunicationVariable) this.mStatus).SetInt64Value(ValueSelection.RequestedValue, num, runtimeValueAttributes, ValueTransformation.None);
            this.mDriver.WriteItem(this.mStatusItem);
            this.iniceprom();
            this.CreateAndRegisterVariables(50);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.None);
            // Uses the same BCD layout as register 0x30, with textBox45 in the high byte and
            // textBox46 in the low byte, so 9 and 05 give 0x0905.
            num = ((Convert.ToInt16(this.textBox45.Text) / 10) << 12) + ((Convert.ToInt16(this.textBox45.Text) % 10) << 8) + (((Convert.ToInt16(this.textBox46.Text) / 10) << 4) + (Convert.ToInt16(this.textBox46.Text) % 10));
            ((CommunicationVariable) this.mStatus).SetInt64Value(ValueSelection.RequestedValue, num, runtimeValueAttributes, ValueTransformation.None);
            this.mDriver.WriteItem(this.mStatusItem);
            this.iniceprom();
            this.CreateAndRegisterVariables(0x33);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = this.mStatus.GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.None);
            // Only the low four bits of textBox44 are kept, so 7 gives 7 and 23 gives 23 & 15 = 7.
            num = Convert.ToInt16(this.textBox44.Text) & 15;
            ((CommunicationVariable) this.mStatus).SetInt64Value(ValueSelection.RequestedValue, num, runtimeValueAttributes, ValueTransformation.None);
            this.mDriver.WriteItem(this.mStatusItem);
            }
            finally
            {
                Monitor.Exit(this);
                this.ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Calls SetMaskValue(1L, 1, 2), then writes register 3 with the baud code in the high byte
        /// and the new address in the low byte. After a 500 ms wait it writes register 15 and then
        /// confirms with a message. The timer stays off throughout and is turned back on in
        /// finally. The two lock blocks are separate, so the monitor is free during the sleep.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            this.ReadingTimer.Enabled = false;
            try
            {
            this.SetMaskValue(1L, 1, 2);
            RuntimeValueAttributes runtimeValueAttributes;
            long num;
            lock (this)
            {
                this.CreateAndRegisterVariables(3);
                this.mDriver.UpdateItem(this.mStatusItem);
                num = this.mStatus.GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.None);
                // br comes from comboBox2_SelectedIndexChanged. With 9600 (br 13) and address 5,
                // the value is (13 << 8) + 5 = 0x0D05. Convert.ToInt16 throws on non-numeric
                // address text, which skips the remaining steps.
                num = (this.br << 8) + Convert.ToInt16(this.CbNewAddress.Text);
                ((CommunicationVariable) this.mStatus).SetInt64Value(ValueSelection.RequestedValue, num, runtimeValueAttributes, ValueTransformation.None);
                this.mDriver.WriteItem(this.mStatusItem);
            }
            Thread.Sleep(500);
            lock (this)
            {
                this.CreateAndRegisterVariables(15);
                this.mDriver.UpdateItem(this.mStatusItem);
                // Unlike the other writes, the value read here is written back unchanged, so the
                // write repeats the register's current content.
                num = this.mStatus.GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.None);
                ((CommunicationVariable) this.mStatus).SetInt64Value(ValueSelection.RequestedValue, num, runtimeValueAttributes, ValueTransformation.None);
                this.mDriver.WriteItem(this.mStatusItem);
            }
            string text = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(text, caption, buttons);
            }
            finally
            {
                this.ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Resets CbNewAddress to "1" when its number is 0 or above 255 (0xff), or when it cannot
        /// be parsed as a 16-bit integer. A negative number passes this check unchanged.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(this.CbNewAddress.Text) > 0xff) || (Convert.ToInt16(this.CbNewAddress.Text) == 0))
                {
                    this.CbNewAddress.Text = "1";
                }
            }
            catch (Exception)
            {
                this.CbNewAddress.Text = "1";
            }
        }

        /// <summary>
        /// Sets bit 0x10 through SetMaskValue on 2 and waits 500 ms. It then reads the status word
        /// through CreateAndRegisterVariables100 and tests bit 0x400 (bit 10) to log OK or ERROR in
        /// textBox43. kalibruj runs only after OK with checkBox19 checked.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            this.ReadingTimer.Enabled = false;
            // Appending an empty string leaves the log unchanged.
            this.textBox43.AppendText("");
            this.textBox43.AppendText("Initializating eeprom...\r\n");
            this.SetMaskValue(0x10L, 0x10, 2);
            Thread.Sleep(500);
            this.CreateAndRegisterVariables100(this.statusLSB, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            long num = this.m100Variables[0].GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.None);
            if ((num & 0x400L) > 0L)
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
        /// Drives an external calibrator over serialPort1 with the text commands shown while
        /// stepping the device through three output settings. The sleeps are 0x3e8 = 1000 ms, 0xbb8
        /// = 3000 ms and 0x1388 = 5000 ms, about 18 seconds in total, and they block the UI thread.
        /// SerialPort.Open throws if the port is already open or cannot be opened.
        /// </summary>
        private void kalibruj()
        {
            string text = "Connect calibrator on AI1.";
            string caption = "Connect calibrator on AI1.";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(text, caption, buttons);
            this.serialPort1.Open();
            Thread.Sleep(0x3e8);
            this.serialPort1.Write("REM\n");
            this.textBox43.AppendText("Calibrator connected\r\n");
            this.textBox43.AppendText("Calibrating...\r\n");
            this.serialPort1.Write("RANGE_OUT OHM5000\n");
            this.serialPort1.Write("OUT 0.0000e+0000\n");
            Thread.Sleep(0xbb8);
            // After each output change, this sets bit 0x80 and then writes into the field under
            // mask 240 (0xF0). The value is 0x20 after the 0 output and 0x40 after the 1600
            // output.
            this.SetMaskValue(0x80L, 0x80, 2);
            this.SetMaskValue(240L, 0x20, 2);
            Thread.Sleep(0xbb8);
            this.serialPort1.Write("OUT +1.6000e+0003\n");
            Thread.Sleep(0xbb8);
            this.SetMaskValue(0x80L, 0x80, 2);
            this.SetMaskValue(240L, 0x40, 2);
            Thread.Sleep(0xbb8);
            this.serialPort1.Write("OUT +1.0000e+0003\n");
            Thread.Sleep(0x1388);
            this.CreateAndRegisterVariables(0x15);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            // Register 0x15 is the one textBox24's handlers write as the entered value times 100.
            // The cast to short reads the low 16 bits as signed, so 0xFFF6 becomes -10, and its
            // absolute value 10 is checked against 250: below gives OK, otherwise BAD.
            long num2 = (short) this.mStatus.GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.None);
            double num = Math.Abs(num2);
            if (num < 250.0)
            {
                this.textBox43.AppendText("AI1 Range: Pt1000   , Deviation: " + num.ToString() + "|OK|\r\n");
            }
            else
            {
                this.textBox43.AppendText("AI1 Range: Pt1000    , Deviation: " + num.ToString() + "|BAD|\r\n");
            }
            // The closing LOC command is sent before the port is closed.
            this.serialPort1.Write("LOC\n");
            this.serialPort1.Close();
        }

        /// <summary>
        /// Sorts SCHEDULE in seven consecutive blocks of six (key, value) pairs: 0x36-0x41,
        /// 0x42-0x4d, 0x4e-0x59, 90-101, 0x66-0x71, 0x72-0x7d and 0x7e-0x89. Keys sit at even
        /// indices. Each block gets a bubble sort that swaps whole pairs when the left key is
        /// larger. The strict &gt; keeps equal keys in their existing order, and pairs never move
        /// between blocks.
        /// </summary>
        private void sortprogram()
        {
            int num;
            int num3;
            // Both counters advance twice per turn, once in the for header and once in the body.
            // num takes 1, 3, 5, 7, 9 (five passes) and num3 takes 0x36 to 0x3e (five
            // comparisons), the same counts as the while loops below. Five passes are enough for
            // six pairs. Example: keys 30 and 10 at 0x36 and 0x38, with values a and b, become 10
            // and 30 with b and a.
            for (num = 1; num < 11; num++)
            {
                for (num3 = 0x36; num3 < 0x40; num3++)
                {
                    if (SCHEDULE[num3] > SCHEDULE[num3 + 2])
                    {
                        long num4 = SCHEDULE[num3 + 2];
                        long num5 = SCHEDULE[num3 + 3];
                        SCHEDULE[num3 + 2] = SCHEDULE[num3];
                        SCHEDULE[num3] = num4;
                        SCHEDULE[num3 + 3] = SCHEDULE[num3 + 1];
                        SCHEDULE[num3 + 1] = num5;
                    }
                    num3++;
                }
                num++;
            }
            // The remaining six blocks repeat the same sort with while loops, each starting 12
            // entries after the previous one.
            num = 1;
            while (num < 11)
            {
                num3 = 0x42;
                while (num3 < 0x4c)
                {
                    if (SCHEDULE[num3] > SCHEDULE[num3 + 2])
                    {
                        long num6 = SCHEDULE[num3 + 2];
                        long num7 = SCHEDULE[num3 + 3];
                        SCHEDULE[num3 + 2] = SCHEDULE[num3];
                        SCHEDULE[num3] = num6;
                        SCHEDULE[num3 + 3] = SCHEDULE[num3 + 1];
                        SCHEDULE[num3 + 1] = num7;
                    }
                    num3 += 2;
                }
                num += 2;
            }
            num = 1;
            while (num < 11)
            {
                num3 = 0x4e;
                while (num3 < 0x58)
                {
                    if (SCHEDULE[num3] > SCHEDULE[num3 + 2])
                    {
                        long num8 = SCHEDULE[num3 + 2];
                        long num9 = SCHEDULE[num3 + 3];
                        SCHEDULE[num3 + 2] = SCHEDULE[num3];
                        SCHEDULE[num3] = num8;
                        SCHEDULE[num3 + 3] = SCHEDULE[num3 + 1];
                        SCHEDULE[num3 + 1] = num9;
                    }
                    num3 += 2;
                }
                num += 2;
            }
            num = 1;
            while (num < 11)
            {
                num3 = 90;
                while (num3 < 100)
                {
                    if (SCHEDULE[num3] > SCHEDULE[num3 + 2])
                    {
                        long num10 = SCHEDULE[num3 + 2];
                        long num11 = SCHEDULE[num3 + 3];
                        SCHEDULE[num3 + 2] = SCHEDULE[num3];
                        SCHEDULE[num3] = num10;
                        SCHEDULE[num3 + 3] = SCHEDULE[num3 + 1];
                        SCHEDULE[num3 + 1] = num11;
                    }
                    num3 += 2;
                }
                num += 2;
            }
            num = 1;
            while (num < 11)
            {
                num3 = 0x66;
                while (num3 < 0x70)
                {
                    if (SCHEDULE[num3] > SCHEDULE[num3 + 2])
                    {
                        long num12 = SCHEDULE[num3 + 2];
                        long num13 = SCHEDULE[num3 + 3];
                        SCHEDULE[num3 + 2] = SCHEDULE[num3];
                        SCHEDULE[num3] = num12;
                        SCHEDULE[num3 + 3] = SCHEDULE[num3 + 1];
                        SCHEDULE[num3 + 1] = num13;
                    }
                    num3 += 2;
                }
                num += 2;
            }
            num = 1;
            while (num < 11)
            {
                num3 = 0x72;
                while (num3 < 0x7c)
                {
                    if (SCHEDULE[num3] > SCHEDULE[num3 + 2])
                    {
                        long num14 = SCHEDULE[num3 + 2];
                        long num15 = SCHEDULE[num3 + 3];
                        SCHEDULE[num3 + 2] = SCHEDULE[num3];
                        SCHEDULE[num3] = num14;
                        SCHEDULE[num3 + 3] = SCHEDULE[num3 + 1];
                        SCHEDULE[num3 + 1] = num15;
                    }
                    num3 += 2;
                }
                num += 2;
            }
            num = 1;
            while (num < 11)
            {
                num3 = 0x7e;
                while (num3 < 0x88)
                {
                    if (SCHEDULE[num3] > SCHEDULE[num3 + 2])
                    {
                        long num16 = SCHEDULE[num3 + 2];
                        long num17 = SCHEDULE[num3 + 3];
                        SCHEDULE[num3 + 2] = SCHEDULE[num3];
                        SCHEDULE[num3] = num16;
                        SCHEDULE[num3 + 3] = SCHEDULE[num3 + 1];
                        SCHEDULE[num3 + 1] = num17;
                    }
                    num3 += 2;
                }
                num += 2;
            }
        }

        /// <summary>
        /// Widens the form to 725 × 500 (0x2d5 = 725) and swaps the two buttons. The initialization
        /// menu item is shown only when Galsavel.FormMain.heslo is 1. button7_Click narrows the
        /// form back to 320.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            this.Size = new Size(0x2d5, 500);
            this.button8.Visible = false;
            this.button7.Visible = true;
            if (Galsavel.FormMain.heslo == 1)
            {
                this.initializationToolStripMenuItem.Visible = true;
                this.closeInitializationToolStripMenuItem.Visible = false;
            }
        }

        private void button7_Click(object sender, EventArgs e)
        {
            this.Size = new Size(320, 500);
            this.button7.Visible = false;
            this.button8.Visible = true;
        }

        /// <summary>
        /// Parity uses mask 0x11 on 4: None writes 0 to both bits, Even writes bit 0 (1) and Odd
        /// writes bit 4 (0x10). Writes happen only while playserialportset is 1, and any other text
        /// sends nothing.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.playserialportset == 1)
            {
                if (this.comboBox4.Text == "None")
                {
                    this.SetMaskValue(0x11L, 0, 4);
                }
                if (this.comboBox4.Text == "Even")
                {
                    this.SetMaskValue(0x11L, 1, 4);
                }
                if (this.comboBox4.Text == "Odd")
                {
                    this.SetMaskValue(0x11L, 0x10, 4);
                }
            }
        }

        /// <summary>
        /// Stop bits use mask 2 on 4: One writes 0 and Two writes 2. The same playserialportset
        /// guard applies.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.playserialportset == 1)
            {
                if (this.comboBox5.Text == "One")
                {
                    this.SetMaskValue(2L, 0, 4);
                }
                if (this.comboBox5.Text == "Two")
                {
                    this.SetMaskValue(2L, 2, 4);
                }
            }
        }

        /// <summary>
        /// Maps the baud text to the code kept in br, which is later placed in the high byte of
        /// register 3. The codes go from 10 for 1200 up to 0x11 (17) for 115200, one step per
        /// listed rate. Text outside the list keeps the previous br.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CbNewBaudrate.Text == "1200")
            {
                this.br = 10;
            }
            if (this.CbNewBaudrate.Text == "2400")
            {
                this.br = 11;
            }
            if (this.CbNewBaudrate.Text == "4800")
            {
                this.br = 12;
            }
            if (this.CbNewBaudrate.Text == "9600")
            {
                this.br = 13;
            }
            if (this.CbNewBaudrate.Text == "19200")
            {
                this.br = 14;
            }
            if (this.CbNewBaudrate.Text == "38400")
            {
                this.br = 15;
            }
            if (this.CbNewBaudrate.Text == "57600")
            {
                this.br = 0x10;
            }
            if (this.CbNewBaudrate.Text == "115200")
            {
                this.br = 0x11;
            }
        }

        /// <summary>
        /// Each mode radio button writes 0x8000 plus one low bit to 0x16 through SetMaskValue, only
        /// while playsetmodes is 1. Only the button becoming checked writes, since CheckedChanged
        /// also fires when a button is unchecked. Buttons 14 and 17 both write 0x8001, 15 and 18
        /// write 0x8002, and 16 and 19 write 0x8004.
        /// </summary>
        private void radioButton14_CheckedChanged(object sender, EventArgs e)
        {
            if (this.playsetmodes == 1)
            {
                if (this.radioButton14.Checked)
                {
                    this.SetMaskValue(0xffffL, 0x8001, 0x16);
                }
            }
        }

        private void radioButton15_CheckedChanged(object sender, EventArgs e)
        {
            if (this.playsetmodes == 1)
            {
                if (this.radioButton15.Checked)
                {
                    this.SetMaskValue(0xffffL, 0x8002, 0x16);
                }
            }
        }

        private void radioButton16_CheckedChanged(object sender, EventArgs e)
        {
            if (this.playsetmodes == 1)
            {
                if (this.radioButton16.Checked)
                {
                    this.SetMaskValue(0xfffffL, 0x8004, 0x16);
                }
            }
        }

        private void radioButton17_CheckedChanged(object sender, EventArgs e)
        {
            if (this.playsetmodes == 1)
            {
                if (this.radioButton17.Checked)
                {
                    this.SetMaskValue(0xffffL, 0x8001, 0x16);
                }
            }
        }

        private void radioButton18_CheckedChanged(object sender, EventArgs e)
        {
            if (this.playsetmodes == 1)
            {
                if (this.radioButton18.Checked)
                {
                    this.SetMaskValue(0xffffL, 0x8002, 0x16);
                }
            }
        }

        private void radioButton19_CheckedChanged(object sender, EventArgs e)
        {
            if (this.playsetmodes == 1)
            {
                if (this.radioButton19.Checked)
                {
                    this.SetMaskValue(0xffffL, 0x8004, 0x16);
                }
            }
        }

        /// <summary>
        /// Continues the sequence: radioButton20 writes bit 3 (0x8008) and radioButton21 writes bit
        /// 4 (0x8010).
        /// </summary>
        private void radioButton20_CheckedChanged(object sender, EventArgs e)
        {
            if (this.playsetmodes == 1)
            {
                if (this.radioButton20.Checked)
                {
                    this.SetMaskValue(0xffffL, 0x8008, 0x16);
                }
            }
        }

        private void radioButton21_CheckedChanged(object sender, EventArgs e)
        {
            if (this.playsetmodes == 1)
            {
                if (this.radioButton21.Checked)
                {
                    this.SetMaskValue(0xffffL, 0x8010, 0x16);
                }
            }
        }

        /// <summary>
        /// Acts only on the Return key; other keys do nothing. The XOR test passes values above
        /// -200 and at most 199.99. The value is multiplied by 100, rounded and sent to 0x15, so
        /// 21.5 gives 2150 and -3.25 gives -325. Parsing follows the current culture, so the
        /// decimal separator is that culture's.
        /// </summary>
        private void textBox24_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.textBox24.Text) <= 199.99) ^ (Convert.ToDouble(this.textBox24.Text) <= -200.0))
                    {
                        lock (this)
                        {
                            long newValue = Convert.ToInt64(Convert.ToDouble(this.textBox24.Text) * 100.0);
                            SetValue(newValue, 0x15);
                            this.valueouttemp = this.textBox24.Text;
                        }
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
            catch (Exception)
            {
                string str3 = "Only number (-199,99 -> +199,99)";
                string str4 = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                DialogResult result2 = MessageBox.Show(str3, str4, buttons2);
                this.textBox24.Text = this.valueouttemp;
            }
        }

        /// <summary>
        /// Stops ReadingTimer while the box is being edited, and textBox24_Leave turns it back on.
        /// The text is reset to the last accepted value held in valueouttemp.
        /// </summary>
        private void textBox24_Enter(object sender, EventArgs e)
        {
            this.ReadingTimer.Enabled = false;
            this.textBox24.Text = this.valueouttemp;
        }

        /// <summary>
        /// Runs the same check and write as the Return path, so a value already confirmed with
        /// Return is sent again on leaving. ReadingTimer is re-enabled after the try/catch on every
        /// path, pairing with textBox24_Enter.
        /// </summary>
        private void textBox24_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.textBox24.Text) <= 199.99) ^ (Convert.ToDouble(this.textBox24.Text) <= -200.0))
                {
                    lock (this)
                    {
                        long newValue = Convert.ToInt64(Convert.ToDouble(this.textBox24.Text) * 100.0);
                        SetValue(newValue, 0x15);
                        this.valueouttemp = this.textBox24.Text;
                    }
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
            catch (Exception)
            {
                string str3 = "Only number (-199,99 -> +199,99)";
                string str4 = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                DialogResult result2 = MessageBox.Show(str3, str4, buttons2);
                this.textBox24.Text = this.valueouttemp;
            }
            this.ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Repaints the whole form after every move.
        /// </summary>
        private void FormUC300_LocationChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// On Return, accepts 1 to 255 for TbChangeOverPeriod and shifts the rounded number into
        /// the high byte, written to 0x2a with mask 0xff00, so 10 gives 0x0A00. The
        /// non-short-circuit &amp; makes both parses run. Accepted text is saved in
        /// valuestepminutes, which TbTimeSchedStep also uses.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.TbChangeOverPeriod.Text) <= 255.0) & (Convert.ToDouble(this.TbChangeOverPeriod.Text) >= 1.0))
                    {
                        lock (this)
                        {
                            ushort argValue = (ushort) (Convert.ToInt64(Convert.ToDouble(this.TbChangeOverPeriod.Text)) << 8);
                            SetMaskValue(0xff00L, argValue, 0x2a);
                            this.valuestepminutes = this.TbChangeOverPeriod.Text;
                        }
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
            catch (Exception)
            {
                string str3 = "Only number (1 -> 255)";
                string str4 = "Change over period";
                MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                DialogResult result2 = MessageBox.Show(str3, str4, buttons2);
                this.TbChangeOverPeriod.Text = this.valuestepminutes;
            }
        }

        /// <summary>
        /// Runs the same check and write when focus leaves the box, so a value confirmed with
        /// Return is written a second time.
        /// </summary>
        private void textBox1_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.TbChangeOverPeriod.Text) <= 255.0) & (Convert.ToDouble(this.TbChangeOverPeriod.Text) >= 1.0))
                {
                    lock (this)
                    {
                        ushort argValue = (ushort) (Convert.ToInt64(Convert.ToDouble(this.TbChangeOverPeriod.Text)) << 8);
                        SetMaskValue(0xff00L, argValue, 0x2a);
                        this.valuestepminutes = this.TbChangeOverPeriod.Text;
                    }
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
            catch (Exception)
            {
                string str3 = "Only number (1 -> 255)";
                string str4 = "Change over period";
                MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                DialogResult result2 = MessageBox.Show(str3, str4, buttons2);
                this.TbChangeOverPeriod.Text = this.valuestepminutes;
            }
        }

        private void textBox1_Enter(object sender, EventArgs e)
        {
            this.valuestepminutes = this.TbChangeOverPeriod.Text;
        }

        /// <summary>
        /// When activated while minimized, DoEvents processes the pending window messages before
        /// returning.
        /// </summary>
        private void FormUC300_Activated(object sender, EventArgs e)
        {
            if (base.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs the same SetMaskValue(1L, 1, 2) and register 3 write of baud code and address as
        /// button14_Click. It skips the 500 ms wait and the register 15 write.
        /// </summary>
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ReadingTimer.Enabled = false;
            this.SetMaskValue(1L, 1, 2);
            lock (this)
            {
                this.CreateAndRegisterVariables(3);
                this.mDriver.UpdateItem(this.mStatusItem);
                RuntimeValueAttributes runtimeValueAttributes;
                long num = this.mStatus.GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.None);
                num = (this.br << 8) + Convert.ToInt16(this.CbNewAddress.Text);
                ((CommunicationVariable) this.mStatus).SetInt64Value(ValueSelection.RequestedValue, num, runtimeValueAttributes, ValueTransformation.None);
                this.mDriver.WriteItem(this.mStatusItem);
            }
            string text = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(text, caption, buttons);
            this.ReadingTimer.Enabled = true;
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Each click opens another modeless FormGraph, and earlier ones stay open.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new graph_demo.FormGraph().Show();
        }

        /// <summary>
        /// Enlarges the form to 725 × 625 (0x271) and swaps which initialization menu item is
        /// visible. closeInitialization returns the form to 725 × 500, the size button8 also sets.
        /// </summary>
        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Size = new Size(0x2d5, 0x271);
            this.closeInitializationToolStripMenuItem.Visible = true;
            this.initializationToolStripMenuItem.Visible = false;
        }

        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Size = new Size(0x2d5, 500);
            this.closeInitializationToolStripMenuItem.Visible = false;
            this.initializationToolStripMenuItem.Visible = true;
        }
    }
}
