/*
 * Event handlers for the controller form turn user input into writes to numbered controller items
 * and keep the form's size and menus in step. Writing one whole item follows a fixed sequence:
 * iniceprom, CreateAndRegisterVariables with the item number, mDriver.UpdateItem, read the current
 * value with its attributes, set the user value, then mDriver.WriteItem. Bit-level settings go
 * through SetMaskValue and plain numbers through SetValue. Most writing handlers switch
 * ReadingTimer off first and back on afterwards. Several hold Monitor on the form itself so the
 * shared mStatus and mStatusItem are not used by other code locking the same object halfway
 * through a sequence. The flags playsetmodes and playregulatorset gate the radio-button handlers,
 * and sortprogram reorders the SCHEDULE array in place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUC250 : System.Windows.Forms.Form
    {
        // CALLBACK FUNCTIONS

        //check values in textbox
        private void textBox33_Enter(object sender, System.EventArgs e)
        {
            // Keeps the box text as it was when focus arrived, so the value before editing stays
            // available in a field; the three handlers below do the same for their own boxes.
            valuepband = TbPband.Text;
        }
        private void textBox30_Enter(object sender, System.EventArgs e)
        {
            // Same snapshot pattern, kept in valueiconst.
            valueiconst = TbIconst.Text;
        }
        private void textBox34_Enter(object sender, System.EventArgs e)
        {
            // Same snapshot pattern, kept in valuestepminutes.
            valuestepminutes = TbTimeSchedStep.Text;
        }
        private void textBox35_Enter(object sender, System.EventArgs e)
        {
            // Same snapshot pattern, kept in valueeditreturntime.
            valueeditreturntime = TbEditReturnTime.Text;
        }

        //write SRV 23 REALTIME SETTING ------------------------------------------------------
        private void button13_Click(object sender, System.EventArgs e)
        {
            // Polling stops for the whole write of items 48 to 51; the finally block turns it back
            // on, even if a text box fails to convert and the exception leaves this handler.
            ReadingTimer.Enabled = false;
            //zacatek kriticke sekce
            System.Threading.Monitor.Enter(this);
            try
            {


            //time setting
            iniceprom();
            // Item 48 gets its value from textBox48 in the high byte and textBox47 in the low
            // byte.
            CreateAndRegisterVariables(48);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            // Only the attributes from this read are used later; the value is replaced by the
            // packed digits before the write.
            Int64 value = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.Scaled);

            // The two text boxes are packed as four BCD digits, one digit per nibble, so "12" and
            // "34" give 0x1234.
            value = ((Convert.ToInt16(textBox48.Text) / 10) << 12) +
                ((Convert.ToInt16(textBox48.Text) % 10) << 8) +
                ((Convert.ToInt16(textBox47.Text) / 10) << 4) +
                (Convert.ToInt16(textBox47.Text) % 10);

            // Each box fills two nibbles, so only 0 to 99 fits; Convert.ToInt16 throws on empty or
            // non-numeric text, which skips this and all later writes.
            mStatus.SetInt64Value(ValueSelection.UserValue, value, attributes, ValueTransformation.Scaled);
            mDriver.WriteItem(mStatusItem);



            //day of week setting
            iniceprom();
            CreateAndRegisterVariables(49);
            mDriver.UpdateItem(mStatusItem);
            
            Int64 value2 = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.Scaled);

            // Day names map to 1 (Monday) through 7 (Sunday); any other text leaves den at
            // whatever value the field already holds.
            if (comboBox14.Text == "Monday")
            {
                den = 1;
            }
            else if (comboBox14.Text == "Tuesday")
            {
                den = 2;
            }
            else if (comboBox14.Text == "Wednesday")
            {
                den = 3;
            }
            else if (comboBox14.Text == "Thursday")
            {
                den = 4;
            }
            else if (comboBox14.Text == "Friday")
            {
                den = 5;
            }
            else if (comboBox14.Text == "Saturday")
            {
                den = 6;
            }
            else if (comboBox14.Text == "Sunday")
            {
                den = 7;
            }

            // The day number goes in the high byte and textBox49 becomes two BCD digits in the low
            // byte: Wednesday and "15" give (3 << 8) + (1 << 4) + 5 = 0x315.
            value2 = (den << 8) + (((Convert.ToInt16(textBox49.Text) / 10) << 4) + (Convert.ToInt16(textBox49.Text) % 10));
            mStatus.SetInt64Value(ValueSelection.UserValue, value2, attributes, ValueTransformation.Scaled);
            mDriver.WriteItem(mStatusItem);


            
            //24 hour setting
            iniceprom();
            CreateAndRegisterVariables(50);
            mDriver.UpdateItem(mStatusItem);

            Int64 value3 = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.Scaled);

            // "07" and "30" pack to (0 << 12) + (7 << 8) + (3 << 4) + 0 = 0x0730.
            value3 = ((Convert.ToInt16(textBox45.Text) / 10) << 12) + //hodiny
                ((Convert.ToInt16(textBox45.Text) % 10) << 8) +
                (((Convert.ToInt16(textBox46.Text) / 10) << 4) + //minuty
                (Convert.ToInt16(textBox46.Text) % 10));  
                
            mStatus.SetInt64Value(ValueSelection.UserValue, value3, attributes, ValueTransformation.Scaled);
            mDriver.WriteItem(mStatusItem);



            //aware of 24 hour
            iniceprom();
            CreateAndRegisterVariables(51);
            mDriver.UpdateItem(mStatusItem);

            Int64 value4 = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.Scaled);

            // Only the low four bits of the number are kept: "18" gives 18 & 15 = 2, and "-1"
            // gives 15.
            value4 = (Convert.ToInt16(textBox44.Text) & 15);
            
            mStatus.SetInt64Value(ValueSelection.UserValue, value4, attributes, ValueTransformation.Scaled);
            mDriver.WriteItem(mStatusItem);

            }
            finally
            {
            //konec kriticke sekce
            System.Threading.Monitor.Exit(this);

            // Runs after Monitor.Exit, so polling resumes only once the lock is released.
            ReadingTimer.Enabled = true;
            }
        }

        //write all parameters to eeprom ----------------------
        private void button14_Click(object sender, System.EventArgs e)
        {
            // Shares its whole behaviour with the menu command, including the confirmation message
            // box.
            writeAllToEepromToolStripMenuItem_Click(sender, e);
        }

        //write eeprom initialization ------------------------------
        private void button12_Click(object sender, System.EventArgs e)
        {
            ReadingTimer.Enabled = false;
            //initialization EEPROM
            textBox43.AppendText("");
            // Polling stays off from here to the end of the handler, so the status read below is
            // not raced by the timer.
            textBox43.AppendText("Initializating eeprom...\r\n");
            // Uses the same mask and value pair (16, 16), on item 2, that the toggles further down
            // use to switch a bit on.
            SetMaskValue(16, 16, 2);
            // Waits half a second before reading the result; the UI thread is blocked for that
            // time.
            System.Threading.Thread.Sleep(500);

            //check error in eprom
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 value;
            value = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.Scaled);
            // Bit 10 (1024) reports the outcome: a status of 0x0410 has it set and prints OK,
            // while 0x0010 prints ERROR.
            if ((value & 1024) > 0)
            {
                textBox43.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                textBox43.AppendText("Initialization eeprom: ERROR!\r\n");
            }
            ReadingTimer.Enabled = true;                             
        }

        /// <summary>
        /// Sorts seven blocks of SCHEDULE (starting at 54, 66, 78, 90, 102, 114 and 126) of six
        /// two-slot pairs each, ordering each block's pairs by their first slot and moving the
        /// second slot along with it; index 137 is the highest one touched.
        /// </summary>
        private void sortprogram()
        {
            
            // With the extra i += 1, the outer loop runs for i = 1, 3, 5, 7 and 9: five bubble
            // passes, which is enough to sort six pairs.
            for (int i = 1; i < 11; i++)
            {
                // The extra y += 1 in the body makes y step by two, so y takes the values 54, 56,
                // 58, 60 and 62, and the last comparison reads index 64 and moves 65.
                for (int y = 54; y < 64; y = y + 1)
                {
                    // A swap happens only when the key is strictly greater, so pairs with equal
                    // keys keep their order; for example (600, 1), (300, 2) become (300, 2), (600,
                    // 1).
                    if (SCHEDULE[y] > SCHEDULE[y + 2])
                    {
                        long xMin, yMin;
                        xMin = SCHEDULE[y + 2];
                        yMin = SCHEDULE[y + 3];
                        SCHEDULE[y + 2] = SCHEDULE[y];
                        SCHEDULE[y] = xMin;
                        SCHEDULE[y + 3] = SCHEDULE[y + 1];
                        SCHEDULE[y + 1] = yMin;
                    }

                    y += 1;
                }

                i += 1;
            }

            // The next six blocks repeat the same five passes, each starting 12 indices further
            // on.
            for (int i = 1; i < 11; i++)
            {
                for (int y = 66; y < 76; y = y + 1)
                {
                    if (SCHEDULE[y] > SCHEDULE[y + 2])
                    {
                        long xMin, yMin;
                        xMin = SCHEDULE[y + 2];
                        yMin = SCHEDULE[y + 3];
                        SCHEDULE[y + 2] = SCHEDULE[y];
                        SCHEDULE[y] = xMin;
                        SCHEDULE[y + 3] = SCHEDULE[y + 1];
                        SCHEDULE[y + 1] = yMin;
                    }

                    y += 1;
                }

                i += 1;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int y = 78; y < 88; y = y + 1)
                {
                    if (SCHEDULE[y] > SCHEDULE[y + 2])
                    {
                        long xMin, yMin;
                        xMin = SCHEDULE[y + 2];
                        yMin = SCHEDULE[y + 3];
                        SCHEDULE[y + 2] = SCHEDULE[y];
                        SCHEDULE[y] = xMin;
                        SCHEDULE[y + 3] = SCHEDULE[y + 1];
                        SCHEDULE[y + 1] = yMin;
                    }

                    y += 1;
                }

                i += 1;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int y = 90; y < 100; y = y + 1)
                {
                    if (SCHEDULE[y] > SCHEDULE[y + 2])
                    {
                        long xMin, yMin;
                        xMin = SCHEDULE[y + 2];
                        yMin = SCHEDULE[y + 3];
                        SCHEDULE[y + 2] = SCHEDULE[y];
                        SCHEDULE[y] = xMin;
                        SCHEDULE[y + 3] = SCHEDULE[y + 1];
                        SCHEDULE[y + 1] = yMin;
                    }

                    y += 1;
                }

                i += 1;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int y = 102; y < 112; y = y + 1)
                {
                    if (SCHEDULE[y] > SCHEDULE[y + 2])
                    {
                        long xMin, yMin;
                        xMin = SCHEDULE[y + 2];
                        yMin = SCHEDULE[y + 3];
                        SCHEDULE[y + 2] = SCHEDULE[y];
                        SCHEDULE[y] = xMin;
                        SCHEDULE[y + 3] = SCHEDULE[y + 1];
                        SCHEDULE[y + 1] = yMin;
                    }

                    y += 1;
                }

                i += 1;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int y = 114; y < 124; y = y + 1)
                {
                    if (SCHEDULE[y] > SCHEDULE[y + 2])
                    {
                        long xMin, yMin;
                        xMin = SCHEDULE[y + 2];
                        yMin = SCHEDULE[y + 3];
                        SCHEDULE[y + 2] = SCHEDULE[y];
                        SCHEDULE[y] = xMin;
                        SCHEDULE[y + 3] = SCHEDULE[y + 1];
                        SCHEDULE[y + 1] = yMin;
                    }

                    y += 1;
                }

                i += 1;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int y = 126; y < 136; y = y + 1)
                {
                    if (SCHEDULE[y] > SCHEDULE[y + 2])
                    {
                        long xMin, yMin;
                        xMin = SCHEDULE[y + 2];
                        yMin = SCHEDULE[y + 3];
                        SCHEDULE[y + 2] = SCHEDULE[y];
                        SCHEDULE[y] = xMin;
                        SCHEDULE[y + 3] = SCHEDULE[y + 1];
                        SCHEDULE[y + 1] = yMin;
                    }

                    y += 1;
                }

                i += 1;
            }

        }

        //button for maximize ----------------------------------------
        private void button8_Click(object sender, System.EventArgs e)
        {           
            // Setting minimum and maximum to the same size stops the user from resizing; 725 wide
            // shows the full layout.
            this.MaximumSize = new System.Drawing.Size(725, 500);
            this.MinimumSize = new System.Drawing.Size(725, 500);
            this.Size = new System.Drawing.Size(725, 500);
            BtMaxSize.Visible = false;
            BtMinSize.Visible = true;

            //Pokud je heslo, aktivace menu "Initialization" (sender TopMenuStrip)
            if (Galsavel.FormMain.heslo == 1)
            {
                initializationToolStripMenuItem.Visible = true;
                closeInitializationToolStripMenuItem.Visible = false;
            }

        }

        //button for minimalization ----------------------------------
        private void button7_Click(object sender, System.EventArgs e)
        {
            // Narrows the window to 320 wide and swaps which size button is shown.
            this.MaximumSize = new System.Drawing.Size(320, 500);
            this.MinimumSize = new System.Drawing.Size(320, 500);
            this.Size = new System.Drawing.Size(320, 500);
            BtMinSize.Visible = false;
            BtMaxSize.Visible = true;
        }     

        //radiobutton settings ------------------------------------
        private void radioButton14_CheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged fires for the button losing the check as well as the one gaining it,
            // so the Checked test makes only the newly selected mode write to item 22.
            if (playsetmodes == 1)
            {
                if (radioButton14.Checked)
                {
                    // Mode buttons write bit 15 together with one mode bit over the whole low word
                    // of item 22: 0x8001, 0x8002, 0x8004, 0x8008 or 0x8010.
                    SetMaskValue(0XFFFF, 0x8001, 22);
                }
            }
        }

        private void radioButton15_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playsetmodes == 1)
            {
                if (radioButton15.Checked)
                {
                    SetMaskValue(0XFFFF, 0x8002, 22);
                }
            }
        }

        private void radioButton16_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playsetmodes == 1)
            {
                if (radioButton16.Checked)
                {
                    SetMaskValue(0xFFFFF, 0x8004, 22);
                }
            }
        }


        private void radioButton17_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playsetmodes == 1)
            {
                if (radioButton17.Checked)
                {
                    // radioButton17 to radioButton19 write the same values as radioButton14 to
                    // radioButton16.
                    SetMaskValue(0XFFFF, 0x8001, 22);
                }
            }
        }

        private void radioButton18_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playsetmodes == 1)
            {
                if (radioButton18.Checked)
                {
                    SetMaskValue(0XFFFF, 0x8002, 22);
                }
            }
        }

        private void radioButton19_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playsetmodes == 1)
            {
                if (radioButton19.Checked)
                {
                    SetMaskValue(0XFFFF, 0x8004, 22);
                }
            }
        }

        private void radioButton20_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playsetmodes == 1)
            {
                if (radioButton20.Checked)
                {
                    SetMaskValue(0XFFFF, 0x8008, 22);
                }
            }
        }

        private void radioButton21_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playsetmodes == 1)
            {
                if (radioButton21.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8010, 22); 
                }
            }
        }

        //textbox - outside temperature
        private void textBox24_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                //pokud je enter
                if (e.KeyCode == Keys.Enter)
                {
                    //pokud se cislo pohybuje v rozmezi
                    if (((Convert.ToDouble(TbOutsideTemp.Text)) <= 199.99) ^ ((Convert.ToDouble(TbOutsideTemp.Text)) <= -200))
                    {
                        //zacatek kriticke sekce
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // Sent as hundredths: 21.5 becomes 2150, and Convert.ToInt64 rounds halves
                        // to even, so 12.345 becomes 1234. Parsing follows the current culture's
                        // decimal separator.
                        Int64 value = (Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100));
                        SetValue(value, 21);
                        // Only a value that was actually sent becomes the new restore value.
                        valueouttemp = TbOutsideTemp.Text;

                        //konec kriticke sekce
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    //pokud je mimo rozmezi
                    else
                    {
                        String messageBoxText = "Only number (-199,99 -> +199,99)"; String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        // Rejected input is replaced by the last value that was sent.
                        TbOutsideTemp.Text = valueouttemp;
                    }
                }

            }
            //pokud neni cislo
            catch (Exception)
            {
                String messageBoxText = "Only number (-199,99 -> +199,99)"; String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                TbOutsideTemp.Text = valueouttemp;
            }
        }

        private void textBox24_Enter(object sender, System.EventArgs e)
        {
            //zastaveni timeru
            ReadingTimer.Enabled = false;
            //zapis hodnoty do textboxu
            TbOutsideTemp.Text = valueouttemp;
        }

        //pri odchodu z textboxu
        private void textBox24_Leave(object sender, System.EventArgs e)
        {
            // Leaving runs the same check and write as Enter, so pressing Enter and then leaving
            // sends the value twice.
            try
            {
                //pokud se cislo pohybuje v rozmezi
                if (((Convert.ToDouble(TbOutsideTemp.Text)) <= 199.99) ^ ((Convert.ToDouble(TbOutsideTemp.Text)) <= -200))
                {
                    //zacatek kriticke sekce
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    Int64 value = (Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100));
                    SetValue(value, 21);
                    valueouttemp = TbOutsideTemp.Text;

                    //konec kriticke sekce
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                //pokud je mimo rozmezi
                else
                {
                    String messageBoxText = "Only number (-199,99 -> +199,99)"; String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    TbOutsideTemp.Text = valueouttemp;
                }
            }
            //pokud neni cislo
            catch (Exception)
            {
                String messageBoxText = "Only number (-199,99 -> +199,99)"; String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                TbOutsideTemp.Text = valueouttemp;
            }
            //aktivace timeru
            ReadingTimer.Enabled = true;

        }

        private void FormUC250_LocationChanged(object sender, System.EventArgs e)
        {
            // Repaints the whole form on every move.
            this.Refresh();
        }
     
        //regulator sets --------------------------------------------
        private void radioButton27_CheckedChanged(object sender, System.EventArgs e)
        {
            // These handlers write on both check and uncheck, turning one bit of item 25 on or
            // off; nothing is written while playregulatorset is not 1.
            if (playregulatorset == 1)
            {
                if (RbValvePolNOproUC.Checked)
                {
                    // Bit 0x20 of item 25 follows RbValvePolNOproUC.Checked.
                    SetMaskValue(0x20, 0x20, 25);                 
                }
                else
                {
                    SetMaskValue(0x20, 0x0, 25); 
                }
            }          
        }

        //ochrana proti odpojeni vstupniho cidla teploty u aktivniho UC
        private void radioButton31_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playregulatorset == 1)
            {
                if (RbVeOn.Checked)
                {
                    // Bit 0x10 of item 25 follows RbVeOn.Checked.
                    SetMaskValue(0x10, 0x10, 25);
                }
                else
                {
                    SetMaskValue(0x10, 0x0, 25);
                }
            }
        }

        //Weekly schedule
        private void radioButton33_CheckedChanged(object sender, System.EventArgs e)
        {
            if (playregulatorset == 1)
            {       
                if (RbVeOn.Checked)
                {
                    // Bit 0x40 of item 25 follows RbVeOn.Checked.
                    SetMaskValue(0x40, 0x40, 25);
                }
                else
                {
                    SetMaskValue(0x40, 0x0, 25);
                }
            }
        }

        private void FormUC250_Activated(object sender, System.EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                // Handles pending window messages when the form is activated while minimized.
                System.Windows.Forms.Application.DoEvents();
            }
        }


        private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new, modeless graph window.
            graph_demo.FormGraph graph = new graph_demo.FormGraph();
            graph.Show();
        }

        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            // The taller 625 size shows the initialization area; the menu item swaps with its
            // close item.
            this.MaximumSize = new System.Drawing.Size(725, 625);
            this.MinimumSize = new System.Drawing.Size(725, 625);
            this.Size = new System.Drawing.Size(725, 625);
            closeInitializationToolStripMenuItem.Visible = true;
            initializationToolStripMenuItem.Visible = false;
        }

        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            // Goes back to the 725 by 500 layout and swaps the menu items back.
            this.MaximumSize = new System.Drawing.Size(725, 500);
            this.MinimumSize = new System.Drawing.Size(725, 500);
            this.Size = new System.Drawing.Size(725, 500);

            closeInitializationToolStripMenuItem.Visible = false;
            initializationToolStripMenuItem.Visible = true;
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {               
            ReadingTimer.Enabled = false;     
            //write to eeprom
            SetMaskValue(0x1, 0x1, 2);

            //save variables ---> critical section
            System.Threading.Monitor.Enter(this);
                   

            // Item 15 is read and written back unchanged, under the form lock.
            CreateAndRegisterVariables(15);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            // value here is the form's field, not a local variable, so it keeps item 15's value
            // after this handler.
            value = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.Scaled);

            mStatus.SetInt64Value(ValueSelection.UserValue, value, attributes, ValueTransformation.Scaled);
            mDriver.WriteItem(mStatusItem);
                        

            //critical section ended
            System.Threading.Monitor.Exit(this);

            String messageBoxText = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller."; String caption = "Writing to EEPROM finished";
            MessageBoxButtons button = MessageBoxButtons.OK;
            DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);

            // The message box is modal, so polling stays off until the user closes it.
            ReadingTimer.Enabled = true;
        }
    }
}
