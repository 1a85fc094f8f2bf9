/*
 * Drives one MCIO 2 I/O module through a Modbus driver from a Windows Forms window. Load opens the
 * channel and driver, takes the module address from Caldelio.FormTransferChannel and shows the
 * firmware value read through mStatus. It then runs readAO, readnastaveni, ReadBaudrate and
 * readrozsahy under the form's lock, starts ReadingTimer and sizes the window by FormMain.heslo.
 * The playrozsah flag links Load to the six CbRozsah handlers: it stays 0 during the initial reads
 * so those handlers ignore changes, and once it is 1 each choice pauses ReadingTimer, shows a
 * check message naming the sensor and sends a four-bit input code through SetMaskValue. The
 * initialization button stops polling, lengthens MaxTelegramDuration, runs the eeprom steps and
 * optional calibration, then restores timing and polling, while closing the form stops the timer,
 * closes CalibratorPort and removes the address through frmTransfer and Popis.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
namespace Galsavel
{
    public partial class FormMultiIOII : Form
    {
        #region //   Module

        /// <summary>
        /// Builds the form's starting state in a fixed order: open channel and driver, take the
        /// module address, register variables and read firmware, load device values under the form
        /// lock with playrozsah held at 0, start polling, size the window for FormMain.heslo, and
        /// finally add a description table to FormMain.FormResume.
        /// </summary>
        private void FormMultiIOII_Load(object sender, EventArgs e)
        {
            // Runs first because mDriver is used further down in this handler for UpdateItem, and
            // its DriverParameters are changed later by the initialization button.
            CreateAndOpenChannelAndDriver();
            // The module address is taken from Caldelio.FormTransferChannel.adress when the form
            // loads; the caption, the FormResume table, every BlockRemove on close and the Popis
            // removal all use adresamoduluIO.
            adresamoduluIO = Caldelio.FormTransferChannel.adress;
            br = 13;
            // The same address is shown in Adress, in CbNewAdress and in the caption, so address 5
            // gives the window title MCIO 2(5).
            Adress.Text = Convert.ToString(adresamoduluIO);
            CbNewAdress.Text = Convert.ToString(adresamoduluIO);
            Text = "MCIO 2(" + Convert.ToString(adresamoduluIO) + ")";
            // Adress.Text is parsed back with Convert.ToInt16: address 1 keeps initialization
            // available, while 2 or more disables both GbInitialization and BtInitialization;
            // heslo 1 later only sets Visible, so the group then shows but stays disabled.
            if (Convert.ToInt16(Adress.Text) > 1)
            {
                GbInitialization.Enabled = false;
                BtInitialization.Enabled = false;
            }
            y = 1;
            // Variables are registered before mStatusItem is passed to UpdateItem and mStatus is
            // read just below.
            CreateAndRegisterVariables();
            // mStatusItem goes through UpdateItem before mStatus is read with GetInt64; the
            // attributes returned in abc are not looked at, so the value is displayed whatever its
            // attributes are.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes abc;
            Int64 FirmVerzion = mStatus.GetInt64(ValueSelection.Value, out abc);
            // The same number is shown twice, decimal in LbFirmware and hexadecimal with the {0:X}
            // format in Firmware: a value of 258 shows Firmware: 258 and (102).
            LbFirmware.Text = "Firmware: " + (Convert.ToString(FirmVerzion));
            Firmware.Text = "(" + string.Format("{0:X}", FirmVerzion) + ")";
            // Model name and module ID are fixed text here, not values read from the device.
            LbModul.Text = "MCIO 2";
            ModulID.Text = "(101)";
            // Monitor.Enter on this form instance is held across readAO, readnastaveni,
            // ReadBaudrate and readrozsahy; any other code locking on the same form waits until
            // Monitor.Exit below. The lock is reentrant, so those calls may take it again on this
            // thread without blocking.
            Monitor.Enter(this);
            readAO();
            readnastaveni();
            ReadBaudrate();
            // playrozsah is 0 while readrozsahy runs, so if it changes the CbRozsah selections the
            // SelectedIndexChanged handlers return at once instead of showing CHECK! boxes and
            // writing the ranges back to the module.
            playrozsah = 0;
            readrozsahy();
            // From here on a change in any CbRozsah box is treated as a user choice and passed to
            // SetMaskValue.
            playrozsah = 1;
            Monitor.Exit(this);

            // Polling starts only after the initial reads are done and the form lock has been
            // released.
            ReadingTimer.Enabled = true;

            //after login
            if (FormMain.heslo == 0)
            {
                // heslo 0 fixes the window at 475x500 by setting MinimumSize, MaximumSize and Size
                // to the same value, so it cannot be resized; none of the extra controls shown for
                // heslo 1 or 2 are made visible.
                MinimumSize = new Size(475, 500);
                MaximumSize = new Size(475, 500);
                Size = new Size(475, 500);
            }
            if (FormMain.heslo == 1)
            {
                // heslo 1 is the largest view: it shows the initialization group and its close
                // menu item, the baudrate label and combo box, groupBox12 and BtMinSize, at a
                // fixed 800x675.
                GbInitialization.Visible = true;
                closeInitializationToolStripMenuItem.Visible = true;
                MinimumSize = new Size(800, 675);
                MaximumSize = new Size(800, 675);
                Size = new Size(800, 675);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                groupBox12.Visible = true;
                BtMinSize.Visible = true;
            }
            else if (FormMain.heslo == 2)
            {
                // heslo 2 gives 800x500 with both size buttons, the baudrate controls and
                // groupBox12, but leaves GbInitialization as the designer set it. Any heslo value
                // other than 0, 1 or 2 keeps the designer size and visibility.
                MinimumSize = new Size(800, 500);
                MaximumSize = new Size(800, 500);
                Size = new Size(800, 500);
                BtMinSize.Visible = true;
                BtMaxSize.Visible = true;
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                groupBox12.Visible = true;
            }
            s = 1;

            // A 3 by 24 string table describing this module: row 0 uses only its first four cells,
            // for channel kanal, module address, model name and the signal count; row 1 holds the
            // 24 signal names; row 2 and the rest of row 0 stay null.
            string[,] abcd = new string[3, 24];
            abcd[0, 0] = kanal.ToString();
            abcd[0, 1] = adresamoduluIO.ToString();
            abcd[0, 2] = "MCIO 2";
            // The count is stored as text and matches the 24 names filled into row 1.
            abcd[0, 3] = "24";
           
                // Columns 0 to 7 are DI1 to DI8, 8 to 15 are DO1 to DO8 and 16 to 23 are AI1 to
                // AI8, so a column is group times 8 plus number minus 1; AI3 is 2 times 8 plus 3
                // minus 1 = 18.
                abcd[1, 0] = "DI1";
                abcd[1, 1] = "DI2";
                abcd[1, 2] = "DI3";
                abcd[1, 3] = "DI4";
                abcd[1, 4] = "DI5";
                abcd[1, 5] = "DI6";
                abcd[1, 6] = "DI7";
                abcd[1, 7] = "DI8";
                abcd[1, 8] = "DO1";
                abcd[1, 9] = "DO2";
                abcd[1, 10] = "DO3";
                abcd[1, 11] = "DO4";
                abcd[1, 12] = "DO5";
                abcd[1, 13] = "DO6";
                abcd[1, 14] = "DO7";
                abcd[1, 15] = "DO8";
                abcd[1, 16] = "AI1";
                abcd[1, 17] = "AI2";
                abcd[1, 18] = "AI3";
                abcd[1, 19] = "AI4";
                abcd[1, 20] = "AI5";
                abcd[1, 21] = "AI6";
                abcd[1, 22] = "AI7";
                abcd[1, 23] = "AI8";

            // The finished table is appended to FormMain.FormResume once per load of this form.
            FormMain.FormResume.Add(abcd);
            // CalibratorPort is taken from FormMain.calibratorport here, and the port object
            // assigned is the one closed in FormMultiIOII_FormClosed.
            CalibratorPort = FormMain.calibratorport;
        }
        
        /// <summary>
        /// Runs module initialization: stops polling, raises the Modbus telegram limit, runs
        /// showinit, iniceprom and readiniceprom, checks bit 0x400 of teplota to decide whether
        /// calibration may run, always runs nastavrozsah10v, then restores the limit, readdata and
        /// polling.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Application.DoEvents processes queued window messages before polling is stopped and
            // again after readdata is cleared, so waiting ticks and repaints are handled before
            // the long sequence starts.
            Application.DoEvents();
            ReadingTimer.Enabled = false;
           // FormMain.readdata stays 0 for the whole sequence and is set back to 1 only at the end
           // of this handler.
           FormMain.readdata = 0;
            Application.DoEvents();

            // The button is hidden during the run; because DoEvents lets clicks through, this
            // keeps a second initialization from starting on top of the first.
            BtInitialization.Visible = false;
            FormMain.readdata = 0;
            // textBox1 is cleared so it holds only the log of this run.
            textBox1.Text = "";
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(200);
            // MaxTelegramDuration has just been raised from 100 to 200 ms for the initialization
            // telegrams; the same cast on DriverParameters sets it back to 100 ms near the end.
            ReadingTimer.Enabled = false;
            // showinit, iniceprom and readiniceprom run in this order, and the check below reads
            // teplota only after readiniceprom has run.
            showinit();
            iniceprom();
            readiniceprom();
            // Bit 0x400 of teplota decides the outcome: 0x0405 AND 0x400 gives 0x400, which logs
            // OK; 0x0005 AND 0x400 gives 0, which logs the two break messages and skips
            // calibration.
            if ((Convert.ToInt32(teplota) & 0x400) > 0)
            {
                textBox1.AppendText("Initialization eeprom: OK!\r\n");
                // kalibruj runs only when FormMain.calibratornumber is 10; for 150 the branch is
                // empty, and any other number also skips calibration, although the OK line has
                // already been logged.
                if (FormMain.calibratornumber == 10)
                {
                    kalibruj();
                }
                if (FormMain.calibratornumber == 150)
                {
                }
            }
            else
            {
                // No return or exception here: the method still goes on to nastavrozsah10v and
                // restores polling.
                textBox1.AppendText("Must set init mode!\r\n");
                textBox1.AppendText("Calibration break!\r\n");
            }
            // nastavrozsah10v runs whatever result the eeprom check gave.
            nastavrozsah10v();
            ReadingTimer.Enabled = true;
            Application.DoEvents();
            // Finish! is logged in both outcomes, so the lines above it tell whether calibration
            // ran.
            textBox1.AppendText("Finish!\r\n");
            BtInitialization.Visible = true;
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(100);
            // readdata is set back to 1 only after MaxTelegramDuration has returned to 100 ms.
            FormMain.readdata = 1;
            ReadingTimer.Enabled = true;
        }
       
        /// <summary>
        /// Runs when the window has closed and undoes what Load set up: it clears s, closes
        /// CalibratorPort, stops ReadingTimer and removes this module's address through frmTransfer
        /// and Popis.
        /// </summary>
        private void FormMultiIOII_FormClosed(object sender, FormClosedEventArgs e)
        {
             s = 0;
             // CalibratorPort is the object taken from FormMain.calibratorport during Load.
             CalibratorPort.Close();
             ReadingTimer.Enabled = false;
             // Each BlockRemove call passes adresamoduluIO with a different pair of numbers, 1 and
             // 3, 10 and 1, 17 and 9; all three run on every close.
             frmTransfer.BlockRemove(adresamoduluIO, 1, 3);
             frmTransfer.BlockRemove(adresamoduluIO, 10, 1);
             frmTransfer.BlockRemove(adresamoduluIO, 17, 9);
             // A new Popis instance is created only to call Remove with the channel kanal and this
             // module address.
             Popis odebrani = new Popis();
             odebrani.Remove(kanal, adresamoduluIO);
        }
        #endregion

        #region TestButton

        /// <summary>
        /// Each test button passes SetRelayValue a value with exactly one bit set; button9 to
        /// button16 map to bits 0 to 7, starting with 0x01 for button9.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            Int64 Wert = 0x01;
            SetRelayValue(Wert);
        }

        private void button10_Click(object sender, EventArgs e)
        {
            // button10 sends 0x02, bit 1.
            Int64 Wert = 0x02;
            SetRelayValue(Wert);
        }

        private void button11_Click(object sender, EventArgs e)
        {
            // button11 sends 0x04, bit 2.
            Int64 Wert = 0x04;
            SetRelayValue(Wert);
        }

        private void button12_Click(object sender, EventArgs e)
        {
            // button12 sends 0x08, bit 3.
            Int64 Wert = 0x08;
            SetRelayValue(Wert);
        }

        private void button13_Click(object sender, EventArgs e)
        {
            // button13 sends 0x10, bit 4.
            Int64 Wert = 0x10;
            SetRelayValue(Wert);
        }

        private void button14_Click(object sender, EventArgs e)
        {
            // button14 sends 0x20, bit 5.
            Int64 Wert = 0x20;
            SetRelayValue(Wert);
        }

        private void button15_Click(object sender, EventArgs e)
        {
            // button15 sends 0x40, bit 6.
            Int64 Wert = 0x40;
            SetRelayValue(Wert);
        }

        private void button16_Click(object sender, EventArgs e)
        {
            // button16 sends 0x80, bit 7, the highest of the eight.
            Int64 Wert = 0x80;
            SetRelayValue(Wert);
        }
        #endregion

        #region AIRange
        /// <summary>
        /// Applies a new CbRozsah1 choice to AI1 while playrozsah is 1: it pauses ReadingTimer,
        /// shows a modal CHECK! box naming the sensor, calls SetMaskValue with mask 0x0F, a code in
        /// the low nibble and 4 as the last argument, and sets AI1Jednotka. Codes: 1 for Pt1000 and
        /// Pt1000/3850, 2 for 0-10V, 3 for 0-1600Ohm and both Ni1000 types, 4 for 0-20mA, 5 for
        /// 0-5000Ohm; other text does nothing.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While Load holds playrozsah at 0, selections changed by code pass through here
            // without a dialog or a write.
            if(playrozsah == 1)
            {
                if (CbRozsah1.Text == "Pt1000")
                {
                                                // ReadingTimer is off while the box is up;
                                                // MessageBox.Show runs its own message loop, so an
                                                // enabled Windows Forms timer would keep ticking
                                                // behind the dialog.
                                                ReadingTimer.Enabled = false;

                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Pt1000 sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        // Only an OK button is offered and result is not checked, so the write
                        // below always follows once the box is closed.
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    // Mask 0x0F selects the low four bits, and value 1 is the Pt1000 code placed
                    // there.
                    SetMaskValue(Convert.ToInt64(0x0F), 1,4);
                    AI1Jednotka.Text = "°C";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah1.Text == "0-10V")
                {
                        ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if voltage sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // 0-10V writes code 2 into the 0x0F nibble.
                    SetMaskValue(Convert.ToInt64(0x0F), 2,4);
                    AI1Jednotka.Text = "V";
                }
                else if (CbRozsah1.Text == "0-1600Ohm")
                {
                    ReadingTimer.Enabled = false;

                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if resistance sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // 0-1600Ohm writes code 3, the same code the two Ni1000 branches send.
                    SetMaskValue(Convert.ToInt64(0x0F), 3,4);
                    AI1Jednotka.Text = "Ohm";
                }

                // A new if starts here instead of else if; the texts are all different, so at most
                // one branch of the two chains runs for a given selection.
                if (CbRozsah1.Text == "0-20mA")
                {

                        ReadingTimer.Enabled = false;

                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if current sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    // 0-20mA writes code 4 and sets the unit to mA.
                    SetMaskValue(Convert.ToInt64(0x0F), 4,4);
                    AI1Jednotka.Text = "mA";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah1.Text == "0-5000Ohm")
                {
                        ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if resistance sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    // 0-5000Ohm writes code 5, the highest code used, and shares the Ohm unit with
                    // 0-1600Ohm.
                    SetMaskValue(Convert.ToInt64(0x0F), 5,4);
                    AI1Jednotka.Text = "Ohm";
                    ReadingTimer.Enabled = true;
                }

                else if (CbRozsah1.Text == "Ni1000/5000")
                {
                    ReadingTimer.Enabled = false;

                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // Ni1000/5000 sends the same code 3 as 0-1600Ohm; only the dialog text and the
                    // °C unit differ.
                    SetMaskValue(Convert.ToInt64(0x0F), 3, 4);
                    AI1Jednotka.Text = "°C";
                }
                else if (CbRozsah1.Text == "Ni1000/6180")
                {
                    ReadingTimer.Enabled = false;

                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // Ni1000/6180 also sends code 3, so the module receives the same value for all
                    // three code 3 choices.
                    SetMaskValue(Convert.ToInt64(0x0F), 3, 4);
                    AI1Jednotka.Text = "°C";
                }
                else if (CbRozsah1.Text == "Pt1000/3850")
                {
                    ReadingTimer.Enabled = false;
                    string messageText;
                    string caption;
                    System.Windows.Forms.MessageBoxButtons buttons;
                    System.Windows.Forms.DialogResult result;
                    messageText = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
                    caption = "CHECK!";
                    buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // Pt1000/3850 sends code 1, the same value as Pt1000.
                    SetMaskValue(Convert.ToInt64(0x0F), 1, 4);
                    AI1Jednotka.Text = "°C";
                }
            }
        }
        /// <summary>
        /// Same handling as comboBox1 for CbRozsah2 and AI2, but the mask is 0xF0 and each code is
        /// shifted four bits up: code 2 becomes 0x20, code 5 becomes 0x50. The last argument stays
        /// 4, with AI1 in bits 0 to 3 and AI2 in bits 4 to 7 under it.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same playrozsah gate keeps the initial load from triggering dialogs or writes.
            if(playrozsah == 1)
            {
                if (CbRozsah2.Text == "Pt1000")
                {
                    // Timer paused for the modal box, as for AI1.
                    ReadingTimer.Enabled = false;

                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Pt1000 sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    // 0x10 is code 1 moved into bits 4 to 7: 1 shifted left 4 = 0x10.
                    SetMaskValue(Convert.ToInt64(0xF0), 0x10, 4);
                    AI2Jednotka.Text = "°C";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah2.Text == "0-10V")
                {
  
                        ReadingTimer.Enabled = false;
   
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if voltage sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // 0x20 = 2 shifted left 4, the 0-10V code.
                    SetMaskValue(Convert.ToInt64(0xF0), 0x20, 4);
                    AI2Jednotka.Text = "V";
                }
                else if (CbRozsah2.Text == "0-1600Ohm")
                {
                    ReadingTimer.Enabled = false;
  
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if resistance sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // 0x30 = 3 shifted left 4, the code also sent below for both Ni1000 types.
                    SetMaskValue(Convert.ToInt64(0xF0), 0x30, 4);
                    AI2Jednotka.Text = "Ohm";
                }

                // Separate if chain as in comboBox1; only one branch matches a given text.
                if (CbRozsah2.Text == "0-20mA")
                {
                    ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if current sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    // 0x40 = 4 shifted left 4, for 0-20mA.
                    SetMaskValue(Convert.ToInt64(0xF0), 0x40, 4);
                    AI2Jednotka.Text = "mA";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah2.Text == "0-5000Ohm")
                {
                    ReadingTimer.Enabled = false;
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if resistance sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    // 0x50 = 5 shifted left 4, for 0-5000Ohm.
                    SetMaskValue(Convert.ToInt64(0xF0), 0x50, 4);
                    AI2Jednotka.Text = "Ohm";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah2.Text == "Ni1000/5000")
                {
                    ReadingTimer.Enabled = false;
  
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // Ni1000/5000 writes 0x30, identical to 0-1600Ohm.
                    SetMaskValue(Convert.ToInt64(0xF0), 0x30, 4);
                    AI2Jednotka.Text = "°C";
                }
                else if (CbRozsah2.Text == "Ni1000/6180")
                {
                    ReadingTimer.Enabled = false;

                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // Ni1000/6180 writes 0x30 as well.
                    SetMaskValue(Convert.ToInt64(0xF0), 0x30, 4);
                    AI2Jednotka.Text = "°C";
                }
                else if (CbRozsah2.Text == "Pt1000/3850")
                {
                    ReadingTimer.Enabled = false;

                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // Pt1000/3850 writes 0x10, identical to Pt1000.
                    SetMaskValue(Convert.ToInt64(0xF0), 0x10, 4);
                    AI2Jednotka.Text = "°C";
                }
            }
        }
        /// <summary>
        /// AI3 version: mask 0xF00 with codes shifted eight bits, so 0-20mA becomes 4 shifted left
        /// 8 = 0x400; the last argument is still 4.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The playrozsah gate again keeps Load from triggering this handler's writes.
            if(playrozsah == 1)
            {
                if (CbRozsah3.Text == "Pt1000")
                {
                    ReadingTimer.Enabled = false;

                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Pt1000 sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    // 0x100 = 1 shifted left 8, the Pt1000 code.
                    SetMaskValue(Convert.ToInt64(0xF00), 0x100, 4);
                    AI3Jednotka.Text = "°C";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah3.Text == "0-10V")
                {
                        ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if voltage sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // 0x200 = 2 shifted left 8, the 0-10V code.
                    SetMaskValue(Convert.ToInt64(0xF00), 0x200, 4);
                    AI3Jednotka.Text = "V";
                }
                else if (CbRozsah3.Text == "0-1600Ohm")
                {
                    ReadingTimer.Enabled = false;

                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if resistance sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // 0x300 = 3 shifted left 8, the 0-1600Ohm code.
                    SetMaskValue(Convert.ToInt64(0xF00), 0x300, 4);
                    AI3Jednotka.Text = "Ohm";
                }

                // Separate if chain; the distinct texts keep it to one matching branch.
                if (CbRozsah3.Text == "0-20mA")
                {
                    ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if current sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    // 0x400 for 0-20mA.
                    SetMaskValue(Convert.ToInt64(0xF00), 0x400, 4);
                    AI3Jednotka.Text = "mA";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah3.Text == "0-5000Ohm")
                {
                    ReadingTimer.Enabled = false;
  
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if resistance sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    // 0x500 for 0-5000Ohm.
                    SetMaskValue(Convert.ToInt64(0xF00), 0x500, 4);
                    AI3Jednotka.Text = "Ohm";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah3.Text == "Ni1000/5000")
                {
                        ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // Ni1000/5000 writes 0x300, like 0-1600Ohm.
                    SetMaskValue(Convert.ToInt64(0xF00), 0x300, 4);
                    AI3Jednotka.Text = "°C";
                }
                else if (CbRozsah3.Text == "Ni1000/6180")
                {
                        ReadingTimer.Enabled = false;
    
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // Ni1000/6180 writes 0x300 too.
                    SetMaskValue(Convert.ToInt64(0xF00), 0x300, 4);
                    AI3Jednotka.Text = "°C";
                }
                else if (CbRozsah3.Text == "Pt1000/3850")
                {
                    ReadingTimer.Enabled = false;

                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // Pt1000/3850 writes 0x100, like Pt1000.
                    SetMaskValue(Convert.ToInt64(0xF00), 0x100, 4);
                    AI3Jednotka.Text = "°C";

                }
            }
        }
        /// <summary>
        /// AI4 version: mask 0xF000 with codes shifted twelve bits, so 0-5000Ohm becomes 5 shifted
        /// left 12 = 0x5000; together the four masks 0x0F, 0xF0, 0xF00 and 0xF000 used with
        /// argument 4 cover 0xFFFF.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The playrozsah gate keeps Load from triggering this handler's writes.
            if(playrozsah == 1)
            {
                if (CbRozsah4.Text == "Pt1000")
                {
                    ReadingTimer.Enabled = false;

                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Pt1000 sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    // 0x1000 = 1 shifted left 12, the Pt1000 code.
                    SetMaskValue(Convert.ToInt64(0xF000), 0x1000, 4);
                    AI4Jednotka.Text = "°C";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah4.Text == "0-10V")
                {
                        ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if voltage sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // 0x2000 for 0-10V.
                    SetMaskValue(Convert.ToInt64(0xF000), 0x2000, 4);
                    AI4Jednotka.Text = "V";
                }
                else if (CbRozsah4.Text == "0-1600Ohm")
                {
                    ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if resistance sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // 0x3000 for 0-1600Ohm.
                    SetMaskValue(Convert.ToInt64(0xF000), 0x3000, 4);
                    AI4Jednotka.Text = "Ohm";
                }

                // Separate if chain; only one branch can match.
                if (CbRozsah4.Text == "0-20mA")
                {

                        ReadingTimer.Enabled = false;
  
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if current sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    // 0x4000 for 0-20mA.
                    SetMaskValue(Convert.ToInt64(0xF000), 0x4000, 4);
                    AI4Jednotka.Text = "mA";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah4.Text == "0-5000Ohm")
                {
                    ReadingTimer.Enabled = false;
 
                    string messageText;
                    string caption;
                    System.Windows.Forms.MessageBoxButtons buttons;
                    System.Windows.Forms.DialogResult result;
                    messageText = "Check if resistance sensor connected!";
                    caption = "CHECK!";
                    buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    // 0x5000 for 0-5000Ohm.
                    SetMaskValue(Convert.ToInt64(0xF000), 0x5000, 4);
                    AI4Jednotka.Text = "Ohm";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah4.Text == "Ni1000/5000")
                {
                    ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // Ni1000/5000 writes 0x3000, like 0-1600Ohm.
                    SetMaskValue(Convert.ToInt64(0xF000), 0x3000, 4);
                    AI4Jednotka.Text = "°C";
                }
                else if (CbRozsah4.Text == "Ni1000/6180")
                {
                        ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);


                    ReadingTimer.Enabled = true;
                    // Ni1000/6180 writes 0x3000 too.
                    SetMaskValue(Convert.ToInt64(0xF000), 0x3000, 4);
                    AI4Jednotka.Text = "°C";
                }
                else if (CbRozsah4.Text == "Pt1000/3850")
                {
                    ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);
                    ReadingTimer.Enabled = true;

                    // Pt1000/3850 writes 0x1000, like Pt1000.
                    SetMaskValue(Convert.ToInt64(0xF000), 0x1000, 4);
                    AI4Jednotka.Text = "°C";

                }
            }
        }
        /// <summary>
        /// AI5 starts again at mask 0x0F with unshifted codes but passes 5 as the last argument
        /// instead of 4. This handler has no 0-20mA branch, so that text shows no box, writes
        /// nothing and leaves AI5Jednotka unchanged.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The playrozsah gate keeps Load from triggering this handler's writes.
            if(playrozsah == 1)
            {
                if (CbRozsah5.Text == "Pt1000")
                {
                    ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Pt1000 sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    // Code 1 with last argument 5, for Pt1000.
                    SetMaskValue(Convert.ToInt64(0x0F), 1, 5);
                    AI5Jednotka.Text = "°C";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah5.Text == "0-10V")
                {
                        ReadingTimer.Enabled = false;
  
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if voltage sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // Code 2 for 0-10V.
                    SetMaskValue(Convert.ToInt64(0x0F), 2, 5);
                    AI5Jednotka.Text = "V";
                }
                else if (CbRozsah5.Text == "0-1600Ohm")
                {
                    ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if resistance sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // Code 3 for 0-1600Ohm.
                    SetMaskValue(Convert.ToInt64(0x0F), 3, 5);
                    AI5Jednotka.Text = "Ohm";
                }
                else if (CbRozsah5.Text == "0-5000Ohm")
                {
                    ReadingTimer.Enabled = false;

                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if resistance sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    // Code 5 for 0-5000Ohm; code 4 is never sent for AI5.
                    SetMaskValue(Convert.ToInt64(0x0F), 5, 5);
                    AI5Jednotka.Text = "Ohm";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah5.Text == "Ni1000/5000")
                {
                    ReadingTimer.Enabled = false;

                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // Ni1000/5000 sends code 3, like 0-1600Ohm.
                    SetMaskValue(Convert.ToInt64(0x0F), 3, 5);
                    AI5Jednotka.Text = "°C";
                }
                else if (CbRozsah5.Text == "Ni1000/6180")
                {
                    ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // Ni1000/6180 sends code 3 as well.
                    SetMaskValue(Convert.ToInt64(0x0F), 3, 5);
                    AI5Jednotka.Text = "°C";
                }
                else if (CbRozsah5.Text == "Pt1000/3850")
                {
                    ReadingTimer.Enabled = false;
    
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // Pt1000/3850 sends code 1, like Pt1000.
                    SetMaskValue(Convert.ToInt64(0x0F), 1, 5);
                    AI5Jednotka.Text = "°C";
                }
            }
        }

        /// <summary>
        /// AI6 uses mask 0xF0 with codes shifted four bits and last argument 5; as for AI5 there is
        /// no 0-20mA branch.
        /// </summary>
        private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same playrozsah gate as in the other range handlers.
            if (playrozsah == 1)
            {
                if (CbRozsah6.Text == "Pt1000")
                {
                    ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Pt1000 sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    // 0x10 = 1 shifted left 4, for Pt1000.
                    SetMaskValue(Convert.ToInt64(0xF0), 0x10, 5);
                    AI6Jednotka.Text = "°C";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah6.Text == "0-10V")
                {
                       ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if voltage sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // 0x20 for 0-10V.
                    SetMaskValue(Convert.ToInt64(0xF0), 0x20, 5);
                    AI6Jednotka.Text = "V";
                }
                else if (CbRozsah6.Text == "0-1600Ohm")
                {
                    ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if resistance sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // 0x30 for 0-1600Ohm.
                    SetMaskValue(Convert.ToInt64(0xF0), 0x30, 5);
                    AI6Jednotka.Text = "Ohm";
                }
                else if (CbRozsah6.Text == "0-5000Ohm")
                {
                    ReadingTimer.Enabled = false;

                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if resistance sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    // 0x50 for 0-5000Ohm; 0x40 is never sent for AI6.
                    SetMaskValue(Convert.ToInt64(0xF0), 0x50, 5);
                    AI6Jednotka.Text = "Ohm";
                    ReadingTimer.Enabled = true;
                }
                else if (CbRozsah6.Text == "Ni1000/5000")
                {
                    ReadingTimer.Enabled = false;
 
                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Ni1000 (Tk = 5000ppm/°C) sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // Ni1000/5000 writes 0x30, like 0-1600Ohm.
                    SetMaskValue(Convert.ToInt64(0xF0), 0x30, 5);
                    AI6Jednotka.Text = "°C";
                }
                else if (CbRozsah6.Text == "Ni1000/6180")
                {
                    ReadingTimer.Enabled = false;

                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Ni1000 (Tk = 6180ppm/°C) sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);

                    ReadingTimer.Enabled = true;
                    // Ni1000/6180 writes 0x30 too.
                    SetMaskValue(Convert.ToInt64(0xF0), 0x30, 5);
                    AI6Jednotka.Text = "°C";
                }
                else if (CbRozsah6.Text == "Pt1000/3850")
                {
                    ReadingTimer.Enabled = false;

                        string messageText;
                        string caption;
                        System.Windows.Forms.MessageBoxButtons buttons;
                        System.Windows.Forms.DialogResult result;
                        messageText = "Check if Pt1000 (Tk = 3850ppm/°C) sensor connected!";
                        caption = "CHECK!";
                        buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(messageText, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // Pt1000/3850 writes 0x10, like Pt1000.
                    SetMaskValue(Convert.ToInt64(0xF0), 0x10, 5);
                    AI6Jednotka.Text = "°C";
                }
            }
        }

        #endregion
    }
}
