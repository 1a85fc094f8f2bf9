/*
 * Event handlers for the FormUC220 settings form that check user input and pass it on through
 * SetMaskValue, SetValue and the mDriver read-and-write cycle. Numeric text boxes check a range
 * and scale the value to an integer (×10 or ×100, sometimes shifted into the high byte). On bad
 * input they show a message and restore the text saved by the matching Enter handler or by the
 * last accepted write. Combo boxes, radio buttons and check boxes turn selections into bit
 * patterns, but only while their play* flag is 1, so code can set a flag to 0 and change controls
 * without writing. The EEPROM buttons pause ReadingTimer and hold the form's monitor, the same one
 * the text-box handlers take with lock(this), while they read, pack and write numbered items.
 */
using System;
using System.Resources;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
namespace Caldelio
{
    public partial class FormUC220 : Form
    {
        /// <summary>
        /// On Return, accepts 0 to 25.5 for the super long push time, puts tenths in the high byte
        /// and keeps the text as the new fallback. Example: 12.3 → 123 → 123 &lt;&lt; 8 = 0x7B00,
        /// sent with mask 0xff00 and number 43. Keys other than Return do nothing.
        /// </summary>
        private void textBox53_KeyDown(object sender, KeyEventArgs e)
        {
            UInt16 minutesuperlongpushtime;
            String messageBoxText3 = "Only number (0 -> 25,5)";
            String caption3 = "Super long push time";
            MessageBoxButtons button3 = MessageBoxButtons.OK;
            DialogResult result3;

            if (e.KeyCode == Keys.Return)
                try
                {
                    if ((Convert.ToDouble(TbSuperLongPushTime.Text) <= 25.5) && (Convert.ToDouble(TbSuperLongPushTime.Text) >= 0.0))
                    {
                        // Takes the same monitor that button13_Click and button14_Click hold with
                        // Monitor.Enter(this) during their item writes.
                        lock (this)
                        {
                            // Multiplying before rounding keeps one decimal, so 25.5 becomes 255,
                            // the most a byte holds, and the shift by 8 still fits in UInt16.
                            // Convert.ToInt64 rounds to nearest, so 12.34 gives 123.
                            minutesuperlongpushtime = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbSuperLongPushTime.Text) * 10) << 8);
                            SetMaskValue(0xff00, minutesuperlongpushtime, 43);
                            valuesuperlongpushtime = TbSuperLongPushTime.Text;
                        }
                    }
                    else
                    {
                        // Out of range: warn, then put back the last accepted text, captured by
                        // textBox53_Enter or by an earlier successful write.
                        result3 = MessageBox.Show(messageBoxText3, caption3, button3);  
                        TbSuperLongPushTime.Text = valuesuperlongpushtime;
                    }
                }
                catch (Exception exception)
                {
                    // Parse failures from empty text, letters or overflow end here and get the
                    // same message and restore as a range failure.
                    result3 = MessageBox.Show(messageBoxText3, caption3, button3);  
                    TbSuperLongPushTime.Text = valuesuperlongpushtime;
                }
        }

        //---line---

        private void textBox34_KeyDown(object sender, KeyEventArgs e)
        {
            // On Return, accepts 0 to 255 for the schedule step and places it, unscaled, in the
            // high byte for number 38 under mask 0xff00. Example: 10 → 10 << 8 = 0x0A00. A
            // fractional entry is rounded, so 10.6 is sent as 11 and 255.4 passes the check and is
            // sent as 255, while the typed text, not the rounded figure, becomes the fallback.
            UInt16 mintmesch;

            const string messageBoxText = "Only number (0 -> 255)";
            const string caption = "Time sched. step";
            const MessageBoxButtons button = MessageBoxButtons.OK;
            DialogResult result;

            if (e.KeyCode == Keys.Return)
                try
                {
                    if ((Convert.ToDouble(TbTimeSchedStep.Text) <= 255) && (Convert.ToDouble(TbTimeSchedStep.Text) >= 0))
                    {
                        lock (this)
                        {
                            mintmesch = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbTimeSchedStep.Text)) << 8);
                            SetMaskValue(0xff00, mintmesch, 38);
                            valuestepminutes = TbTimeSchedStep.Text;
                        }
                    }
                    else
                    {
                        // Restores the text saved by textBox34_Enter or by the last accepted
                        // write.
                        result = MessageBox.Show(messageBoxText, caption, button);  
                        TbTimeSchedStep.Text = valuestepminutes;
                    }
                }
                catch (Exception exception)
                {
                    result = MessageBox.Show(messageBoxText, caption, button);  
                    TbTimeSchedStep.Text = valuestepminutes;
                }
        }

        //---line---

        private void textBox53_Leave(object sender, EventArgs e)
        {
            // Runs the same check, scaling and write as textBox53_KeyDown each time the box loses
            // focus, so a value already confirmed with Return goes to SetMaskValue a second time
            // on leaving. A rejected value is replaced by the stored text before focus moves on.
            UInt16 minutesuperlongpushtime;
            //---Only number (0 -> 25,5)---
            String messageBoxText3 = "Only number (0 -> 25,5)";
            String caption3 = "Super long push time";
            MessageBoxButtons button3 = MessageBoxButtons.OK;
            DialogResult result3;
            //---line---
            try
            {
                if ((Convert.ToDouble(TbSuperLongPushTime.Text) <= 25.5) && (Convert.ToDouble(TbSuperLongPushTime.Text) >= 0.0))
                {
                    lock (this)
                    {
                        //---line---
                        minutesuperlongpushtime = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbSuperLongPushTime.Text) * 10) << 8);
                        SetMaskValue(0xff00, minutesuperlongpushtime, 43);
                        valuesuperlongpushtime = TbSuperLongPushTime.Text;
                    }
                }
                else
                {
                    result3 = MessageBox.Show(messageBoxText3, caption3, button3);  
                    TbSuperLongPushTime.Text = valuesuperlongpushtime;
                }
            }
            catch (Exception exception)
            {
                result3 = MessageBox.Show(messageBoxText3, caption3, button3);  
                TbSuperLongPushTime.Text = valuesuperlongpushtime;
            }
        }

        //---line---
        
        private void textBox34_Leave(object sender, EventArgs e)
        {
            // Runs on focus loss with the same 0 to 255 rule, rounding and high-byte placement for
            // number 38 as textBox34_KeyDown.
            UInt16 mintmesch;
            string messageBoxText = "Only number (0 -> 255)";
            string caption = "Time sched. step";
            MessageBoxButtons button = MessageBoxButtons.OK;
            DialogResult result;
            //---line---
            try
            {
                if ((Convert.ToDouble(TbTimeSchedStep.Text) <= 255) && (Convert.ToDouble(TbTimeSchedStep.Text) >= 0))
                {
                    lock (this)
                    {
                        //---line---
                        mintmesch = (UInt16)(Convert.ToInt64(Convert.ToDouble(TbTimeSchedStep.Text)) << 8);
                        SetMaskValue(0xff00, mintmesch, 38);
                        valuestepminutes = TbTimeSchedStep.Text;
                    }
                }
                else
                {
                    result = MessageBox.Show(messageBoxText, caption, button);  
                    TbTimeSchedStep.Text = valuestepminutes;
                }
            }
            catch (Exception exception)
            {
                result = MessageBox.Show(messageBoxText, caption, button);  
                TbTimeSchedStep.Text = valuestepminutes;
            }
        }

        //---line---

        private void textBox33_KeyDown(object sender, KeyEventArgs e)
        {
            // On Return, accepts the P band from 0 to 6553.5 and sends tenths as a whole value to
            // number 26 through SetValue. The upper bound maps to 65535, the largest unsigned
            // 16-bit value. Example: 123.4 → 1234.
            Int64 pband;
            //---Only number (0 -> 6553,5)---
            String messageBoxText2 = "Only number (0 -> 6553,5)";
            String caption2 = "P band";
            MessageBoxButtons button2 = MessageBoxButtons.OK;
            DialogResult result2;
            //---line---
            if (e.KeyCode == Keys.Return)
                try
                {
                    if ((Convert.ToDouble(TbPband.Text) <= 6553.5) && (Convert.ToDouble(TbPband.Text) >= 0.0))
                    {
                        lock (this)
                        {
                            //---line---
                            pband = Convert.ToInt64(Convert.ToDouble(TbPband.Text) * 10);
                            // SetValue gets the whole scaled number, with no mask or shift, unlike
                            // the push-time and step handlers.
                            SetValue(pband, 26);
                            valuepband = TbPband.Text;
                        }
                    }
                    else
                    {
                        result2 = MessageBox.Show(messageBoxText2, caption2, button2);  
                        TbPband.Text = valuepband;
                    }
                }
                catch (Exception exception)
                {
                    result2 = MessageBox.Show(messageBoxText2, caption2, button2);  
                    TbPband.Text = valuepband;
                }
        }

        //---line---
       
        private void textBox33_Leave(object sender, EventArgs e)
        {
            // Runs on focus loss with the same range, ×10 scaling and number 26 as
            // textBox33_KeyDown.
            Int64 pband;
            //---Only number (0 -> 6553,5)---
            string messageBoxText = "Only number (0 -> 6553,5)";
            string caption = "P band";
            MessageBoxButtons button = MessageBoxButtons.OK;
            DialogResult result;
            //---line---
            try
            {
                if ((Convert.ToDouble(TbPband.Text) <= 6553.5) && (Convert.ToDouble(TbPband.Text) >= 0.0))
                {
                    lock (this)
                    {
                        //---line---
                        pband = Convert.ToInt64(Convert.ToDouble(TbPband.Text) * 10);
                        SetValue(pband, 26);
                        valuepband = TbPband.Text;
                    }
                }
                else
                {
                    result = MessageBox.Show(messageBoxText, caption, button);  
                    TbPband.Text = valuepband;
                }
            }
            catch (Exception exception)
            {
                result = MessageBox.Show(messageBoxText, caption, button);  
                TbPband.Text = valuepband;
            }
        }

        //---line---

        private void textBox30_KeyDown(object sender, KeyEventArgs e)
        {
            Int64 iconst;
            //---Only number (0 -> 65535)---
            string messageBoxText1 = "Only number (0 -> 65535)";
            string caption1 = "I const";
            MessageBoxButtons button1 = MessageBoxButtons.OK;
            DialogResult result1;
            //---line---
            if (e.KeyCode == Keys.Return)
                try
                {
                    if ((Convert.ToDouble(TbIconst.Text) <= 65535) && (Convert.ToDouble(TbIconst.Text) >= 0))
                    {
                        lock (this)
                        {
                            //---line---
                            iconst = Convert.ToInt64(Convert.ToDouble(TbIconst.Text));
                            SetValue(iconst, 27);
                            valueiconst = TbIconst.Text;
                        }
                    }
                    else
                    {
                        result1 = MessageBox.Show(messageBoxText1, caption1, button1);  
                        TbIconst.Text = valueiconst;                       
                    }
                }
                catch (Exception exception)
                {
                    result1 = MessageBox.Show(messageBoxText1, caption1, button1);  
                    TbIconst.Text = valueiconst;
                }
        }

        //---line---

        private void textBox30_Leave(object sender, EventArgs e)
        {
            // Runs on focus loss and writes number 27 under the same rules as textBox30_KeyDown.
            Int64 iconst;
            //---Only number (0 -> 65535)---
            string messageBoxText = "Only number (0 -> 65535)";
            string caption = "I const";
            MessageBoxButtons button = MessageBoxButtons.OK;
            DialogResult result;
            //---line---
            try
            {
                if ((Convert.ToDouble(TbIconst.Text) <= 65535) && (Convert.ToDouble(TbIconst.Text) >= 0))
                {
                    lock (this)
                    {
                        //---line---
                        iconst = Convert.ToInt64(Convert.ToDouble(TbIconst.Text));
                        SetValue(iconst, 27);
                        valueiconst = TbIconst.Text;
                    }
                }
                else
                {
                    result = MessageBox.Show(messageBoxText, caption, button);  
                    TbIconst.Text = valueiconst;   
                }
            }
            catch (Exception exception)
            {
                result = MessageBox.Show(messageBoxText, caption, button);  
                TbIconst.Text = valueiconst; 
            }
        }

        //---line---

        private void textBox55_Enter(object sender, EventArgs e)
        {
            // Each Enter handler from here on records the box's text when it gains focus. The
            // KeyDown and Leave handlers then have a value to restore if the next entry is
            // rejected. This one stores TbShowTime into valuesettempcorr.
            valuesettempcorr = TbShowTime.Text;
        }

        //---line---

        private void textBox54_Enter(object sender, EventArgs e)
        {
            valuelongpushtime = TbLongPushTime.Text;
        }

        //---line---

        private void textBox53_Enter(object sender, EventArgs e)
        {
            valuesuperlongpushtime = TbSuperLongPushTime.Text;
        }

        //---line---

        private void textBox33_Enter(object sender, EventArgs e)
        {
            valuepband = TbPband.Text;
        }

        //---line---

        private void textBox30_Enter(object sender, EventArgs e)
        {
            valueiconst = TbIconst.Text;
        }

        //---line---

        private void textBox34_Enter(object sender, EventArgs e)
        {
            valuestepminutes = TbTimeSchedStep.Text;
        }

        //---line---

        private void textBox35_Enter(object sender, EventArgs e)
        {
            valueeditreturntime = TbEditReturnTime.Text;
        }

        //---line---

        private void button13_Click(object sender, EventArgs e)
        {
            // Writes four packed values to items 48, 49, 50 and 51 in that order. ReadingTimer is
            // off for the whole sequence and is turned back on both after success and before an
            // exception is rethrown.
            ReadingTimer.Enabled = false;

            // Monitor.Enter and Exit on this use the same lock the text-box handlers take with
            // lock(this).
            Monitor.Enter(this);
            try
            {
            // Each item follows the same order: iniceprom, CreateAndRegisterVariables with the
            // item number, UpdateItem to read it, GetInt64 for its attributes, then SetInt64Value
            // on the New selection and WriteItem. The value read is replaced before the write;
            // only the attributes returned with it are reused.
            iniceprom();

            CreateAndRegisterVariables(48);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 statusLSB = mStatus.GetInt64(ValueSelection.Current, out attributes);
            // Packs two two-digit fields as BCD nibbles. Example: textBox48 = 23, textBox47 = 45
            // gives 0x2000 + 0x300 + 0x40 + 5 = 0x2345.
            statusLSB = ((Convert.ToInt16(textBox48.Text) / 10) << 12) + ((Convert.ToInt16(textBox48.Text) % 10) << 8) + ((Convert.ToInt16(textBox47.Text) / 10) << 4) + (Convert.ToInt16(textBox47.Text) % 10);
            
            mStatus.SetInt64Value(ValueSelection.New, statusLSB, attributes);
            mDriver.WriteItem(mStatusItem);

            
             iniceprom();

            CreateAndRegisterVariables(49);
            mDriver.UpdateItem(mStatusItem);
            Int64 statusMSB = mStatus.GetInt64(ValueSelection.Current, out attributes);
            // Maps the day name to 1 for Monday through 7 for Sunday in den. Any other text leaves
            // den at the value it already held.
            if (comboBox14.Text == "Monday")
            { den = 1; }
            else if (comboBox14.Text == "Tuesday") { den = 2; }
            else if (comboBox14.Text == "Wednesday") { den = 3; }
            else if (comboBox14.Text == "Thursday") { den = 4; }
            else if (comboBox14.Text == "Friday") { den = 5; }
            else if (comboBox14.Text == "Saturday") { den = 6; }
            else if (comboBox14.Text == "Sunday") { den = 7; }
            // The high byte is the day number and the low byte is textBox49 as two BCD digits.
            // Example: Wednesday and 7 give (3 << 8) + (0 << 4) + 7 = 0x0307.
            statusMSB = (den << 8) + (((Convert.ToInt16(textBox49.Text) / 10) << 4) + (Convert.ToInt16(textBox49.Text) % 10));


            mStatus.SetInt64Value(ValueSelection.New, statusMSB, attributes);
            mDriver.WriteItem(mStatusItem);

            
             iniceprom();
            
            CreateAndRegisterVariables(50);
            mDriver.UpdateItem(mStatusItem);
            Int64 vals = mStatus.GetInt64(ValueSelection.Current, out attributes);
            // Uses the same BCD packing as item 48, with textBox45 in the high byte and textBox46
            // in the low byte, so 12 and 30 give 0x1230.
            vals = ((Convert.ToInt16(textBox45.Text) / 10) << 12) + ((Convert.ToInt16(textBox45.Text) % 10) << 8) + ((Convert.ToInt16(textBox46.Text) / 10) << 4) + (Convert.ToInt16(textBox46.Text) % 10);
            
            mStatus.SetInt64Value(ValueSelection.New, vals, attributes);
            mDriver.WriteItem(mStatusItem);
            

             iniceprom();

            CreateAndRegisterVariables(51);
            mDriver.UpdateItem(mStatusItem);
            Int64 statusen = mStatus.GetInt64(ValueSelection.Current, out attributes);
            // Keeps only the low four bits of textBox44, so 18 is sent as 2 and 15 as 15.
            statusen = Convert.ToInt16(textBox44.Text) & 15;
            
            mStatus.SetInt64Value(ValueSelection.New, statusen, attributes);
            mDriver.WriteItem(mStatusItem);
            }
            catch
            {
                // A failed parse or write stops the sequence where it is: items already written
                // keep their new values, and an empty textBox48 throws before item 48 is written.
                // The timer is restored, the exception goes on to the caller, and finally still
                // releases the monitor.
                ReadingTimer.Enabled = true;
                throw;
            }
            finally
            {
                Monitor.Exit(this);
            }
            
            ReadingTimer.Enabled = true;
        }

        //---line---

        private void button14_Click(object sender, EventArgs e)
        {
            // Pauses ReadingTimer, passes bit 0 of number 2 to SetMaskValue, then writes item 3
            // with the baud-rate code from comboBox2 in the high byte and the address from
            // comboBox1 in the low byte. Example: 9600 (br 13) and address 5 give (13 << 8) + 5 =
            // 0x0D05.
            ReadingTimer.Enabled = false;

            // This call happens before the monitor is taken, outside the try block.
            SetMaskValue((Int64)((1<<0)), (UInt16)(1 << 0), 2);


            Monitor.Enter(this);
            try
            {
            CreateAndRegisterVariables(3);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 statusLSB = mStatus.GetInt64(ValueSelection.Current, out attributes);
            statusLSB = (br << 8) + Convert.ToInt16(comboBox1.Text); //baudrate + PSc
            mStatus.SetInt64Value(ValueSelection.New, statusLSB, attributes);
            mDriver.WriteItem(mStatusItem);
            }
            catch
            {
                // On failure the timer is restored and the exception rethrown, so the completion
                // message below appears only after a successful write.
                ReadingTimer.Enabled = true;
                throw;
            }
            finally
            {
                Monitor.Exit(this);
            }

            string messageBoxText4 = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption4 = "Writing to EEPROM finished";
            MessageBoxButtons button4 = MessageBoxButtons.OK;
            DialogResult result4;
            result4 = MessageBox.Show(messageBoxText4, caption4, button4);
            ReadingTimer.Enabled = true;
        }

        //---line---

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forces the address to 1 when the text is 0, above 255, or not a valid Int16
            // (letters, empty, or beyond 32767, which throws). Negative numbers pass this check
            // unchanged.
            try
            {
                if ((Convert.ToInt16(comboBox1.Text) > 255) || (Convert.ToInt16(comboBox1.Text) == 0))
                {
                    comboBox1.Text = "1";
                }
            }
            catch (Exception exception)
            {
                comboBox1.Text = "1";
            }
        }

        //---line---
        
        private void button12_Click(object sender, EventArgs e)
        {
            // Requests EEPROM initialization by passing bit 4 of number 2 to SetMaskValue, then
            // reads the status back through m100Variables[0] and reports bit 10: set means OK,
            // clear means ERROR. ReadingTimer is off from the start and is turned back on after
            // the report.
            ReadingTimer.Enabled = false;

            textBox43.AppendText("");
            textBox43.AppendText("Initializating eeprom..." + "\r\n");

            SetMaskValue((Int64)((1<<4)), (UInt16)(1 << 4), 2);
            // Blocks the UI thread for 500 ms between the request and the read-back.
            Thread.Sleep(500);
            // statusLSB here is the form's field, not a local variable; its current value is
            // passed to CreateAndRegisterVariables100.
            CreateAndRegisterVariables100(statusLSB, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 ml100variables = (m100Variables[0]).GetInt64(ValueSelection.Current, out attributes);
            // Bit 10 is 0x400, so a status of 0x0400 or 0x0C01 reports OK, while 0x0001 reports
            // ERROR.
            if ((ml100variables & (1 << 10)) > 0)
            {
                textBox43.AppendText("Initialization eeprom: OK!" + "\r\n");
            }
            else
            {
                textBox43.AppendText("Initialization eeprom: ERROR!" + "\r\n");
            } 
            ReadingTimer.Enabled = true;

        }

        //---line---

        private void sortprogram()
        {
            // Sorts seven blocks of SCHEDULE, each twelve entries long and starting at 54, 66, 78,
            // 90, 102, 114 and 126, as six (key, value) pairs in ascending key order, moving each
            // value with its key. Both counters step by two (the for header plus the extra
            // increment in the body), so each block gets five bubble passes, enough to fully order
            // six pairs. Only keys are compared, and equal keys are not swapped, so their order
            // stays the same.
            int a1,i;
            Int64 pomoc, pomoc1;
            // a1 takes 1, 3, 5, 7 and 9: five passes.
            for (a1 = 1; a1 < 11; a1++)
            {
                // i takes 54, 56, 58, 60 and 62, so the last comparison is SCHEDULE[62] against
                // SCHEDULE[64] and the block ends at index 65.
                for (i = 54; i < 64; i++)
                {
                    // Example: keys 900 at 54 and 600 at 56 swap, and the values at 55 and 57 swap
                    // with them.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        pomoc = SCHEDULE[i + 2];
                        pomoc1 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pomoc;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pomoc1;
                    }
                    // This step plus the header's i++ moves i to the next pair's key.
                    i++;
                }
                a1++;
            }
        
            // Same five-pass pair sort for indexes 66 to 77.
            for (a1=1; a1 <11; a1++){
            /* And again...*/
                for(i=66; i<76; i++) {
                    if ( SCHEDULE[i] > SCHEDULE[i+2]) {
                        pomoc = SCHEDULE[i+2];
                        pomoc1 = SCHEDULE[i+3];
                        SCHEDULE[i+2] = SCHEDULE[i];
                        SCHEDULE[i]=pomoc;
                        SCHEDULE[i+3] = SCHEDULE[i+1];
                        SCHEDULE[i+1]=pomoc1;
                   }
                   i++;
                }
                a1++;
            }
        
            // Same pair sort for indexes 78 to 89.
            for (a1=1; a1 <11; a1++){
            /* And again...*/
                for(i=78; i<88; i++){
                    if ( SCHEDULE[i] > SCHEDULE[i+2]) {
                        pomoc = SCHEDULE[i+2];
                        pomoc1 = SCHEDULE[i+3];
                        SCHEDULE[i+2] = SCHEDULE[i];
                        SCHEDULE[i]=pomoc;
                        SCHEDULE[i+3] = SCHEDULE[i+1];
                        SCHEDULE[i+1]=pomoc1;
                    }
                    i++;
                }
                a1++;
            }
        
            // Same pair sort for indexes 90 to 101.
            for (a1=1; a1 <11; a1++){
            /* And again...*/
                for(i=90; i<100; i++){
                    if ( SCHEDULE[i] > SCHEDULE[i+2]) {
                        pomoc = SCHEDULE[i+2];
                        pomoc1 = SCHEDULE[i+3];
                        SCHEDULE[i+2] = SCHEDULE[i];
                        SCHEDULE[i]=pomoc;
                        SCHEDULE[i+3] = SCHEDULE[i+1];
                        SCHEDULE[i+1]=pomoc1;
                    }
                    i++;
                }
                a1++;
            }
        
            // Same pair sort for indexes 102 to 113.
            for (a1=1; a1 <11; a1++){
            /* And again...*/
                for(i=102; i<112; i++){
                    if ( SCHEDULE[i] > SCHEDULE[i+2]) {
                        pomoc = SCHEDULE[i+2];
                        pomoc1 = SCHEDULE[i+3];
                        SCHEDULE[i+2] = SCHEDULE[i];
                        SCHEDULE[i]=pomoc;
                        SCHEDULE[i+3] = SCHEDULE[i+1];
                        SCHEDULE[i+1]=pomoc1;
                    }
                    i++;
                }
                a1++;
            }
        
            // Same pair sort for indexes 114 to 125.
            for (a1=1; a1 <11; a1++){
            /* And again...*/
                for(i=114; i<124; i++){
                    if ( SCHEDULE[i] > SCHEDULE[i+2]) {
                        pomoc = SCHEDULE[i+2];
                        pomoc1 = SCHEDULE[i+3];
                        SCHEDULE[i+2] = SCHEDULE[i];
                        SCHEDULE[i]=pomoc;
                        SCHEDULE[i+3] = SCHEDULE[i+1];
                        SCHEDULE[i+1]=pomoc1;
                    }
                    i++;
                }
                a1++;
            }
        
            // Same pair sort for indexes 126 to 137, so SCHEDULE must hold at least 138 entries or
            // SCHEDULE[i + 3] throws.
            for (a1=1; a1 <11; a1++){
            /* And again...*/
                for(i=126; i<136; i++){
                    if ( SCHEDULE[i] > SCHEDULE[i+2]) {
                        pomoc = SCHEDULE[i+2];
                        pomoc1 = SCHEDULE[i+3];
                        SCHEDULE[i+2] = SCHEDULE[i];
                        SCHEDULE[i]=pomoc;
                        SCHEDULE[i+3] = SCHEDULE[i+1];
                        SCHEDULE[i+1]=pomoc1;
                    }
                    i++;
                }
                a1++;
            }
        }

        //---line---

        private void button8_Click(object sender, EventArgs e)
        {
            // Widens the form to 725 × 500 and swaps which of button8 and button7 is visible;
            // button7_Click narrows it back to 320 and swaps them again.
            this.Size = new System.Drawing.Size(725, 500);
            button8.Visible = false;
            button7.Visible = true;
            // The initialization menu item is shown only when Galsavel.FormMain.heslo equals 1.
            if (Galsavel.FormMain.heslo == 1)
            {
                initializationToolStripMenuItem.Visible = true;
                closeInitializationToolStripMenuItem.Visible = false;
            }
        }

        //---line---

        private void button7_Click(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(320, 500);
            button7.Visible = false;
            button8.Visible = true;
        }

        //---line---

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parity uses bits 0 and 4 of number 4 under one mask, so every choice sets both bits:
            // None clears both, Even sets only bit 0, Odd sets only bit 4. Other text writes
            // nothing, and nothing is written while playserialportset is not 1.
            if (playserialportset == 1)
            {
                if (comboBox4.Text == "None")
                {
                    SetMaskValue((Int64)((1 << 0) | (1 << 4)), (UInt16)(0 << 0), 4);
                }
                if (comboBox4.Text == "Even")
                {
                    SetMaskValue((Int64)((1 << 0) | (1 << 4)), (UInt16)(1 << 0), 4);
                }
                if (comboBox4.Text == "Odd")
                {
                    SetMaskValue((Int64)((1 << 0) | (1 << 4)), (UInt16)(1 << 4), 4);
                }
            }
        }

        //---line---

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stop bits use bit 1 of number 4: One clears it and Two sets it, under the same
            // playserialportset gate.
            if (playserialportset == 1)
            {
                if (comboBox5.Text == "One")
                {
                    SetMaskValue((Int64)((1<<1)), (UInt16)(0 << 1), 4);
                }
                if (comboBox5.Text == "Two")
                {
                    SetMaskValue((Int64)((1<<1)), (UInt16)(1 << 1), 4);
                }
            }
        }

        //---line---

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Turns the baud-rate text into the code br that button14_Click packs into the high
            // byte of item 3, from 1200 → 10 up to 115200 → 17, one step per listed rate. Text
            // outside the list keeps the previous br. Nothing is sent from here.
            if (comboBox2.Text == "1200")
            {
                br = 10;
            }
            if (comboBox2.Text == "2400")
            {
                br = 11;
            }
            if (comboBox2.Text == "4800")
            {
                br = 12;
            }
            if (comboBox2.Text == "9600")
            {
                br = 13;
            }
            if (comboBox2.Text == "19200")
            {
                br = 14;
            }
            if (comboBox2.Text == "38400")
            {
                br = 15;
            }
            if (comboBox2.Text == "57600")
            {
                br = 16;
            }
            if (comboBox2.Text == "115200")
            {
                br = 17;
            }
        }

        //---line---

        private void radioButton14_CheckedChanged(object sender, EventArgs e)
        {
            // Each mode radio button passes number 22 a value with bit 15 set plus one bit from 0
            // to 4: 32769 = 0x8001, 32770 = 0x8002, 32772 = 0x8004, 32776 = 0x8008, 32784 =
            // 0x8010. CheckedChanged also fires for the button being turned off, so only the one
            // turned on writes, and only while playsetmodes is 1.
            if (playsetmodes == 1)
            {
                if (radioButton14.Checked)
                {
                    SetMaskValue((Int64)(65535), (UInt16)(32769), 22);
                }
            }
        }

        //---line---

        private void radioButton15_CheckedChanged(object sender, EventArgs e)
        {
            if (playsetmodes == 1)
            {
                if (radioButton15.Checked)
                {
                    SetMaskValue((Int64)(65535), (UInt16)(32770), 22);
                }
            }
        }

        //---line---
        
        private void radioButton16_CheckedChanged(object sender, EventArgs e)
        {
            if (playsetmodes == 1)
            {
                if (radioButton16.Checked)
                {
                    SetMaskValue((Int64)(1048575), (UInt16)(32772), 22);
                }
            }
        }

        //---line---

        private void radioButton17_CheckedChanged(object sender, EventArgs e)
        {
            // Sends the same value as radioButton14, just as radioButton18 matches radioButton15
            // and radioButton19 matches radioButton16.
            if (playsetmodes == 1)
            {
                if (radioButton17.Checked)
                {
                    SetMaskValue((Int64)(65535), (UInt16)(32769), 22);
                }
            }
        }

        //---line---

        private void radioButton18_CheckedChanged(object sender, EventArgs e)
        {
            if (playsetmodes == 1)
            {
                if (radioButton18.Checked)
                {
                    SetMaskValue((Int64)(65535), (UInt16)(32770), 22);
                }
            }
        }

        //---line---

        private void radioButton19_CheckedChanged(object sender, EventArgs e)
        {
            if (playsetmodes == 1)
            {
                if (radioButton19.Checked)
                {
                    SetMaskValue((Int64)(65535), (UInt16)(32772), 22);
                }
            }
        }

        //---line---

        private void radioButton20_CheckedChanged(object sender, EventArgs e)
        {
            if (playsetmodes == 1)
            {
                if (radioButton20.Checked)
                {
                    SetMaskValue((Int64)(65535), (UInt16)(32776), 22);
                }
            }
        }

        //---line---

        private void radioButton21_CheckedChanged(object sender, EventArgs e)
        {
            if (playsetmodes == 1)
            {
                if (radioButton21.Checked)
                {
                    SetMaskValue((Int64)(65535), (UInt16)(32784), 22);
                }
            }
        }

        //---line---

        private void checkBox18_CheckedChanged(object sender, EventArgs e)
        {
            // Check boxes 18 down to 14 each own one bit of number 46, bits 0 to 4 in that order.
            // Each sets its bit when checked and clears it when unchecked, with a mask naming only
            // that bit, and writes nothing unless playfanmodes is 1.
            if (playfanmodes == 1)
            {
                if (checkBox18.Checked)
                {
                    SetMaskValue((Int64)(1 << 0), (UInt16)(1 << 0), 46);
                }
                else
                {
                    SetMaskValue((Int64)(1 << 0), (UInt16)(0 << 0), 46);
                }
            }
        }

        //---line---

        private void checkBox17_CheckedChanged(object sender, EventArgs e)
        {
            if (playfanmodes == 1)
            {
                if (checkBox17.Checked)
                {
                    SetMaskValue((Int64)(1 << 1), (UInt16)(1 << 1), 46);
                }
                else
                {
                    SetMaskValue((Int64)(1 << 1), (UInt16)(0 << 1), 46);
                }
            }
        }

        //---line---

        private void checkBox16_CheckedChanged(object sender, EventArgs e)
        {
            if (playfanmodes == 1)
            {
                if (checkBox16.Checked)
                {
                    SetMaskValue((Int64)(1 << 2), (UInt16)(1 << 2), 46);
                }
                else
                {
                    SetMaskValue((Int64)(1 << 2), (UInt16)(0 << 2), 46);
                }
            }
        }

        //---line---

        private void checkBox15_CheckedChanged_1(object sender, EventArgs e)
        {
             if (playfanmodes == 1)
            {
                if (checkBox15.Checked)
                {
                    SetMaskValue((Int64)(1 << 3), (UInt16)(1 << 3), 46);
                }
                else
                {
                    SetMaskValue((Int64)(1 << 3), (UInt16)(0 << 3), 46);
                }
            }
        }

        //---line---

        private void checkBox14_CheckedChanged_1(object sender, EventArgs e)
        {
             if (playfanmodes == 1)
            {
                if (checkBox14.Checked)
                {
                    SetMaskValue((Int64)(1 << 4), (UInt16)(1 << 4), 46);
                }
                else
                {
                    SetMaskValue((Int64)(1 << 4), (UInt16)(0 << 4), 46);
                }
            }
        }

        //---line---

        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For tabs 0 and 1, playfanmodes is 0 while fanmode() runs, so any fan check box or
            // radio handler raised during it sees 0 and writes nothing. The flag is back to 1
            // afterwards. Other tab indexes change nothing.
            if (tabControl3.SelectedIndex == 0)
            {
                playfanmodes = 0;
                fanmode();
                playfanmodes = 1;
            }
            if (tabControl3.SelectedIndex == 1)
            {
                playfanmodes = 0;
                fanmode();
                playfanmodes = 1;
            }
        }

        //---line---

        private void radioButton22_CheckedChanged(object sender, EventArgs e)
        {
            // Fan radio buttons 22 to 26 replace number 23 as a whole through SetValue, using the
            // same 0x8001 to 0x8010 pattern as the mode buttons. They act only when turned on and
            // only while playfanmodes is 1.
            if (playfanmodes == 1)
            {
                if (radioButton22.Checked)
                {
                    SetValue((Int64)(32769), 23);
                }
            }
        }

        //---line---

        private void radioButton23_CheckedChanged(object sender, EventArgs e)
        {
            if (playfanmodes == 1)
            {
                if (radioButton23.Checked)
                {
                    SetValue((Int64)(32770), 23);
                }
            }
        }

        //---line---

        private void radioButton24_CheckedChanged(object sender, EventArgs e)
        {
            if (playfanmodes == 1)
            {
                if (radioButton24.Checked)
                {
                    SetValue((Int64)(32772), 23);
                }
            }
        }

        //---line---

        private void radioButton25_CheckedChanged(object sender, EventArgs e)
        {
             if (playfanmodes == 1)
            {
                if (radioButton25.Checked)
                {
                    SetValue((Int64)(32776), 23);
                }
            }
        }

        //---line---

        private void radioButton26_CheckedChanged(object sender, EventArgs e)
        {
            if (playfanmodes == 1)
            {
                if (radioButton26.Checked)
                {
                    SetValue((Int64)(32784), 23);
                }
            }
        }

        //---line---

        private void textBox24_KeyDown(object sender, KeyEventArgs e)
        {
            // On Return, accepts an outside temperature above -200 and up to 199.99 and sends
            // hundredths to number 21. Example: -12.5 → -1250. The lower bound excludes only -200
            // itself, so -199.999 passes and rounds to -20000.
            Int64 outside_temp_actual;
            //---Only number (-199,99 -> +199,99)---
            string messageBoxText1 = "Only number (-199,99 -> +199,99)";
            string caption1 = "Only number (-199,99 -> +199,99)";
            MessageBoxButtons button1 = MessageBoxButtons.OK;
            DialogResult result1;
            //---line---
            if (e.KeyCode == Keys.Return)
                try
                {
                    if ((Convert.ToDouble(textBox24.Text) <= 199.99) && (Convert.ToDouble(textBox24.Text) > -200))
                    {
                        lock (this)
                        {
                            //---line---
                            outside_temp_actual = Convert.ToInt64(Convert.ToDouble(textBox24.Text) * 100);
                            SetValue(outside_temp_actual, 21);
                            // The typed text, not the scaled number, is what a later rejection
                            // restores.
                            valueouttemp = textBox24.Text;
                        }
                    }
                    else
                    {
                        result1 = MessageBox.Show(messageBoxText1, caption1, button1);  
                        textBox24.Text = valueouttemp;
                    }
                }
                catch (Exception exception)
                {
                    result1 = MessageBox.Show(messageBoxText1, caption1, button1);  
                    textBox24.Text = valueouttemp;
                }
        }

        //---line---

        private void textBox24_Enter(object sender, EventArgs e)
        {
            // On focus, stops ReadingTimer and writes the last accepted value back into the box.
            // The other Enter handlers work the other way round: they copy the box into their
            // stored field.
            ReadingTimer.Enabled = false;
            textBox24.Text = valueouttemp;
        }
       }
      }
