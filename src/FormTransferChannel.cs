/*
 * Probes one Modbus station for a type code and, depending on the answer, fills the form's block
 * list and opens a view for that station. showform copies the requested address and the channel
 * into form fields and applies the polling interval and telegram timeout typed into the form. It
 * then builds a one-register read variable, registers it with mDriver and reads it back as a
 * number, holding the form's monitor for that whole stretch and releasing it before any UI work.
 * The number picks a case that appends rows to DgFormBlocks, calls BtConnect_Click with the
 * caller's sender and e, shows a view constructed with this form, and enables ReadingTimer.
 * Failures at any stage end in a message box rather than leaving showform as an exception.
 */
using Galsavel;
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using Display_V2;

namespace Caldelio
{
    public partial class FormTransferChannel : Form
    {
        #region  Otevírání formùlá¯ jednotlivých tern
        /// <summary>
        /// Otevøe odpovídající formu  pro termostat
        /// </summary>
        /// <param name="adresa">Adresa termosttu</param>
        private void showform(int adresa, object sender, EventArgs e)
        {
            // Reads the type code of station adresa from holding register 0. For a known code it
            // then adds that type's register blocks to DgFormBlocks, calls BtConnect_Click with
            // the caller's sender and e, opens the matching view built with this form, and enables
            // ReadingTimer. Any exception inside the try goes to the catch, which shows its message and ends the
            // method at that point. This covers non-numeric text in CbInterval or TbTimeout, a
            // value outside the Int16 range there, and an address outside 0 to 255. Whatever rows
            // or views were already created before the throw stay as they are.
            bool locked = false;
            // Everything from the field assignments onward sits inside this try. A bad interval, a
            // bad timeout, an address out of range, a driver failure, or an exception from
            // BtConnect_Click or a view constructor all end in the catch below instead of
            // propagating out of showform.
            try
            {
                #region setting
                // kanal and adress are form fields, not locals, and they are written before the
                // lock and before any value is checked. If the method fails later, they keep the
                // new values, so code that reads them afterwards sees the station that was asked
                // for even though no view opened.
                kanal = channel1;
                // adress goes into the first cell of every row added below, and into the last cell
                // of the four-value rows. Convert.ToByte also turns it into the station number. An
                // adresa of 300, for example, is stored here without complaint and only fails
                // further down at Convert.ToByte.
                adress = adresa;
                // The lock is taken before the timer and driver settings change and is held until
                // the type code has been read. Monitor is reentrant for the thread that owns it,
                // so it doesn't block a second call on the same thread. It only keeps other
                // threads that lock this same form object waiting until the Exit below.
                System.Threading.Monitor.Enter(this);
                // locked records whether this method currently owns the monitor, so the catch
                // releases it exactly once. It turns true right after Enter and false right after
                // Exit. An exception thrown after the Exit therefore leaves it false, which keeps
                // the catch from calling Monitor.Exit on a lock it no longer holds; that call
                // would throw SynchronizationLockException from inside the catch itself.
                locked = true;
                // CbInterval.Text, and TbTimeout.Text on the next line, must parse as whole
                // numbers from -32768 to 32767. For example, 1000 gives a 1000 ms timer interval
                // and a TbTimeout of 500 gives a 500 ms MaxTelegramDuration. Text like 40000
                // throws OverflowException and abc or an empty box throws FormatException. A
                // WinForms Timer also rejects an Interval below 1, so 0 or a negative value throws
                // here too. The cast to ModbusDriverParameters on the next line throws
                // InvalidCastException if mDriver carries another parameter type.
                ReadingTimer.Interval = Convert.ToInt16(CbInterval.Text);
                ((ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusDriverParameters)(this.mDriver.DriverParameters)).MaxTelegramDuration = TimeSpan.FromMilliseconds(Convert.ToInt16(TbTimeout.Text));
                #endregion
                
                // A new status variable is created on every call and replaces whatever mStatus
                // referred to before. It is created with read access, and within this method it
                // serves only to fetch the type code that drives the switch.
                mStatus = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("Stavy", "", ESG.RcWare.SCADA.Runtime.Shared.Data.ValueAccess.Read, 0, Guid.Empty);
                // This hardware address describes the single probe read that follows: one INT16
                // value taken from the holding registers of the chosen station.
                ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress modbusChannelIItem3 = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress();
                // Convert.ToByte accepts only 0 to 255, so an adress of 256 or -1 throws
                // OverflowException. The monitor is held at this point and locked is already true,
                // so the catch releases it before showing the message.
                modbusChannelIItem3.StationNumber = Convert.ToByte(adress);
                modbusChannelIItem3.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.INT16;
                modbusChannelIItem3.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.HoldingRegister;
                // Starting address 0 together with a quantity of 1 reads exactly one register.
                // That register is the value GetInt64 returns below and the number the switch
                // compares against the case labels.
                modbusChannelIItem3.ReadStartingAddress = 0;
                modbusChannelIItem3.ReadQuantityInputs = 1;
                // The write side is also set to address 0, using the Modbus
                // write-multiple-registers function. The variable itself was created with read
                // access, and nothing in this method writes through it.
                modbusChannelIItem3.WriteStartingAddress = 0;
                modbusChannelIItem3.WriteFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.PresetMultipleRegisters;
                // The finished address is attached to the variable before the variable is wrapped
                // in an UpdaterItem. The item built on the next line therefore carries the
                // complete read description.
                this.mStatus.CommunicationParameters = modbusChannelIItem3;
                this.mStatusItem = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(mStatus);
                // The list passed to RegisterData contains only mStatusItem, so this registration
                // concerns the probe variable alone.
                ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList itemslist = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList();
                itemslist.Add(mStatusItem);
                // RegisterData runs before UpdateItem, and every call of showform registers a
                // fresh list with a fresh item. Probing several stations one after another
                // therefore hands the driver one more registration per call; nothing here
                // unregisters the earlier ones.
                mDriver.RegisterData(itemslist);
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attr;
                // Element 0 is read with scaled transformation, and the result is taken as the
                // type code at once. There is no wait or retry, and attr is received but not
                // looked at, so whatever the variable holds when UpdateItem returns decides the
                // case. A value with no matching label, such as 0, reaches default and nothing
                // further happens.
                long I = mStatus.GetInt64(0, out attr, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Scaled);
                // The monitor is released before the switch. Row additions, BtConnect_Click and
                // the new views therefore all run without holding it, and a view whose code locks
                // this form from another thread isn't blocked by showform.
                System.Threading.Monitor.Exit(this);
                locked = false;
                // Every case except 61696 and 61698 follows the same order: append rows to
                // DgFormBlocks, call BtConnect_Click, construct a view with this form and Show it,
                // then enable ReadingTimer. Rows are only ever appended here, never cleared, so
                // probing the same station twice adds its blocks a second time after the first
                // set.
                switch (I)
                {
                    // Code 256 (CHANNEL_1) appends three rows. Their middle numbers are 1 and 1,
                    // then 10 and 1, then 16 and 9, each framed by adress on both sides. For
                    // adresa 5 the first row is {5, 1, 1, 5} and the last is {5, 16, 9, 5}.
                    case 256:
                        #region CHANNEL_1
                        // rowsColl and rowValues are declared in this first case, and every later
                        // case assigns to them without declaring them again. C# gives all switch
                        // sections one shared scope, but a use may not come before the declaration
                        // in the text. Deleting this case, or moving it below another, stops the
                        // later cases from compiling.
                        System.Windows.Forms.DataGridViewRowCollection rowsColl = this.DgFormBlocks.Rows;
                        // Each array fills the new row's cells in column order: adress, two
                        // block-specific numbers, then adress again.
                        object[] rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 16, 9, adress };
                        rowsColl.Add(rowValues);
                        // BtConnect_Click runs only after all of this case's rows are in
                        // DgFormBlocks. It is handed the same sender and e that showform received.
                        BtConnect_Click(sender, e);
                        // The view is given this form in its constructor and opened with Show,
                        // which is modeless. showform therefore returns while the window stays
                        // open, and each probe opens an additional window.
                        FormMultiIO formMIO = new FormMultiIO(this);
                        formMIO.Show();
                        // ReadingTimer is enabled last, after the view exists, using the Interval
                        // taken from CbInterval at the start of the method. For a CbInterval of
                        // 1000 it ticks roughly once a second.
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 257 (CHANNEL_1_II) differs from 256 in two pairs. Its first row is 1
                    // and 3 instead of 1 and 1, and its last is 17 and 9 instead of 16 and 9; the
                    // 10 and 1 row is shared. The view is FormMultiIOII instead of FormMultiIO.
                    case 257:
                        #region CHANNEL_1_II

                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 9, adress };
                        rowsColl.Add(rowValues);

                        // As in 256, the connect step comes only after the three rows are in the
                        // grid, and the timer is switched on only after the view has been shown.
                        BtConnect_Click(sender, e);
                        FormMultiIOII formMIOII = new FormMultiIOII(this);
                        formMIOII.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 258 (MINI_MULTI) adds a single row, 1 and 16. For adresa 5,
                    // DgFormBlocks gains just {5, 1, 16, 5} before BtConnect_Click runs and
                    // FormMiniMulti opens.
                    case 258:
                        #region MINI_MULTI

                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 16, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        FormMiniMulti formMiniMulti = new FormMiniMulti(this);
                        formMiniMulti.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 259 (MAXI_MULTI) adds three rows: 1 and 1, then 24 and 2, then 34 and
                    // 20. It opens FormMaxiMulti.
                    case 259:
                        #region MAXI_MULTI
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 24, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 34, 20, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        FormMaxiMulti formmultimaxi = new FormMaxiMulti(this);
                        formmultimaxi.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 112 (GALSAVEL_70) pairs 1 and 1 with 5 and 14 and opens Form700 from
                    // the Galsavel namespace. Code 113 directly below keeps the same first row but
                    // uses 5 and 18.
                    case 112:
                        #region GALSAVEL_70
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 5, 14, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        Galsavel.Form700 form70 = new Galsavel.Form700(this);
                        form70.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 113 (GALSAVEL_71) differs from 112 only in its second row and its view.
                    // The second row is 5 and 18, four more than 112's 14, and the view is
                    // Form710.
                    case 113:
                        #region GALSAVEL_71
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 5, 18, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        Galsavel.Form710 form710 = new Galsavel.Form710(this);
                        form710.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Codes 80, 81 and 85 (GALSAVEL_50, 51 and 55) all add 1 and 1 followed by 7
                    // and 8, and differ only in the view: Form500, Form510 or Form550. The same
                    // two rows come back for codes 97 and 98 further down.
                    case 80:
                        #region GALSAVEL_50
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 7, 8, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        Galsavel.Form500 form50 = new Galsavel.Form500(this);
                        form50.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 81 (GALSAVEL_51) repeats 80's rows exactly. Only the view, Form510,
                    // tells the two codes apart.
                    case 81:
                        #region GALSAVEL_51
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 7, 8, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        Galsavel.Form510 form510 = new Galsavel.Form510(this);
                        form510.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 85 (GALSAVEL_55) again uses the 1 and 1, 7 and 8 rows and opens
                    // Form550. For adresa 5 the rows added are {5, 1, 1, 5} and {5, 7, 8, 5}.
                    case 85:
                        #region GALSAVEL_55
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 7, 8, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        Galsavel.Form550 form550 = new Galsavel.Form550(this);
                        form550.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;
  

                    // Code 97 adds the same blocks as code 80 and opens Form610, written here
                    // without the Galsavel prefix.
                    case 97:

                        #region GALSAVEL_61P


                        // For adresa 12 these two rows become {12, 1, 1, 12} and {12, 7, 8, 12},
                        // the same values code 80 would append for that station.
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 7, 8, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        Form610 form610 = new Form610(this);
                        form610.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 98 (GALSAVEL_62) repeats the 1 and 1, 7 and 8 rows and opens Form620,
                    // named here without a namespace prefix like Form610 above.
                    case 98:

                        #region GALSAVEL_62
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 7, 8, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        Form620 form620 = new Form620(this);
                        form620.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 61696 (GALSAVEL_510_P) only constructs and shows FormAE510P. No rows
                    // are added, BtConnect_Click is not called, and ReadingTimer keeps whatever
                    // Enabled value it already had.
                    case 61696:

                        #region GALSAVEL_510_P
                        FormAE510P formAE510 = new FormAE510P(this);
                        formAE510.Show();
                        #endregion
                        break;

                    // Code 61698 (GALSAVEL_510_A) is handled the same way as 61696. It only opens
                    // FormAE510A with this form, leaving DgFormBlocks, the connection step and
                    // ReadingTimer untouched.
                    case 61698:

                        #region GALSAVEL_510_A
                        FormAE510A formAE510A = new FormAE510A(this);
                        formAE510A.Show();
                        #endregion
                        break;

                    // Codes 32 (GALSAVEL_20) and 33 (GALSAVEL_21) add the same two rows, 1 and 1
                    // then 5 and 1. They differ only in the view: Galsavel.Form200 here, Form210
                    // for 33.
                    case 32:
                        #region GALSAVEL_20
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 5, 1, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        Galsavel.Form200 form200 = new Galsavel.Form200(this);
                        form200.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // form210 is declared in this case, and code 37 below assigns to the same
                    // variable. The shared switch scope keeps the name visible there.
                    case 33:
                        #region GALSAVEL_21
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 5, 1, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        Form210 form210 = new Form210(this);
                        form210.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 37 (GALSAVEL_21N) adds 33's two rows plus a third, 9 and 1, and opens
                    // the same Form210 as 33. For adresa 5 the rows are {5, 1, 1, 5}, {5, 5, 1, 5}
                    // and {5, 9, 1, 5}.
                    case 37:
                        #region GALSAVEL_21N
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 5, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 9, 1, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        // This is an assignment, not a declaration, because form210 was declared
                        // in case 33. A new Form210 is still constructed, so each probe opens its
                        // own window.
                        form210 = new Form210(this);
                        form210.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 288 (GALSAVEL_10) uses 1 and 1, then 5 and 3, and opens FormAlarm010.
                    // Apart from those values it follows the same sequence as the 32 to 66 group.
                    case 288:
                        #region GALSAVEL_10
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 5, 3, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        Galsavel.FormAlarm010 formAlarm = new Galsavel.FormAlarm010(this);
                        formAlarm.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Codes 48 (GALSAVEL_30) and 50 (GALSAVEL_32) reuse the 1 and 1, 5 and 1 rows
                    // of 32 and 33. They open Form300 and Form320 respectively.
                    case 48:
                        #region GALSAVEL_30
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 5, 1, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        Galsavel.Form300 form300 = new Galsavel.Form300(this);
                        form300.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // form320 is declared in this case, and code 53 below assigns a new Form320 to
                    // it.
                    case 50:
                        #region GALSAVEL_32
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 5, 1, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        Galsavel.Form320 form320 = new Galsavel.Form320(this);
                        form320.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 53 (GALSAVEL_32N) extends 50's two rows with a third, 11 and 2, and
                    // then opens a Form320 like code 50.
                    case 53:
                        #region GALSAVEL_32N
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 5, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 11, 2, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        // form320 is assigned here rather than declared, because its declaration
                        // in case 50 covers the whole switch block.
                        form320 = new Form320(this);
                        form320.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Codes 64 (GALSAVEL_40) and 65 (GALSAVEL_40N) add identical rows, 1 and 1
                    // then 5 and 1, and both show a Form400. Only the matched number separates
                    // them.
                    case 64:
                        #region GALSAVEL_40
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 5, 1, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        Galsavel.Form400 form400 = new Galsavel.Form400(this);
                        form400.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    case 65:
                        #region GALSAVEL_40N
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 5, 1, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        // form400 here refers to the variable declared in case 64, and a fresh
                        // Form400 is constructed for this call.
                        form400 = new Form400(this);
                        form400.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 66 (GALSAVEL_42) widens the second row to 5 and 2 where 64 and 65 use 5
                    // and 1. It opens Form420.
                    case 66:
                        #region GALSAVEL_42
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 5, 2, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        Galsavel.Form420 form420 = new Galsavel.Form420(this);
                        form420.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 1024 (RC _UNIT_EVC) adds a single row, 1 and 28, and opens FormUI400
                    // from the Galsavel namespace. For adresa 5 the grid gains {5, 1, 28, 5}.
                    case 1024:
                        #region RC _UNIT_EVC

                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 28, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        Galsavel.FormUI400 formUI400 = new Galsavel.FormUI400(this);
                        formUI400.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 1040 (RC _UNIT_ECO) adds 1 and 1, then 10 and 4, and opens FormUI410.
                    case 1040:
                        #region RC _UNIT_ECO

                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        FormUI410 formUI410 = new FormUI410(this);
                        formUI410.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Codes 1536 (MUI450) and 1541 (MUI455) add 1 and 1 and then 11 and 4, and
                    // open FormUI450.
                    case 1536:
                    // case 1536 above has no statements of its own, so it shares this section with
                    // 1541. C# permits stacked labels only when the earlier label's section is
                    // empty.
                    case 1541:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 11, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        FormUI450 formUI450 = new FormUI450(this);
                        formUI450.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    // Code 512 begins a long run of cases, through 4677, that all append the same
                    // four rows and all open FormUI. The rows are 1 and 8, 10 and 2, 17 and 3, and
                    // 77 and 4. For adresa 5 they are {5, 1, 8, 5}, {5, 10, 2, 5}, {5, 17, 3, 5}
                    // and {5, 77, 4, 5}.
                    case 512:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        // formUI is declared in this case. Every later FormUI case assigns a new
                        // FormUI to this same variable, so a rename or removal here affects all of
                        // them.
                        FormUI formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    // Codes 513 and 514 differ from 512 only in the number matched. Each has its
                    // own copy of the section rather than a stacked label, so changing these four
                    // rows means editing every copy through 4677.
                    case 513:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    // Code 514 is another copy of the 512 section: four rows, BtConnect_Click,
                    // FormUI, then the timer.
                    case 514:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    // Code 544 repeats the 512 section unchanged. An odd or missing row in any
                    // single copy would only affect stations reporting that one code.
                    case 544:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    // Code 577 begins a group of three, 577, 578 and 581, that are handled exactly
                    // like 512.
                    case 577:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 578:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 581:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    // Codes 593, 594 and 597 again append the four 512 rows and open FormUI.
                    case 593:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        // Codes 609, 610 and 613 follow the same pattern as the groups before
                        // them.
                        ReadingTimer.Enabled = true;
                        break;

                    case 594:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        // Codes 625, 626 and 629 are again plain copies of the 512 section.
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 597:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        // Codes 641, 642 and 645 close the 500 to 600 range of FormUI codes. The
                        // next FormUI code in the switch is 1537.
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 609:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 610:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 613:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 625:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 626:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 629:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 641:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 642:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 645:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    // Codes 1537 and 1538 open FormUI with the 512 rows, while 1536 beside them
                    // goes to FormUI450 with different rows. Neighbouring codes don't imply the
                    // same handling, and each label has to be checked on its own.
                    case 1537:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1538:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    // Code 1568 and the 1600 to 1669 codes that follow are all further copies of
                    // the 512 section.
                    case 1568:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1601:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1602:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1605:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1617:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1618:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1621:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1633:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1634:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1637:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1649:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1650:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1653:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1665:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1666:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1669:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    // Codes 1793 through 1925 continue the same copies: four rows,
                    // BtConnect_Click, a new FormUI and the timer.
                    case 1793:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1794:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1824:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1857:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1858:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1861:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1873:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1874:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1877:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1889:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1890:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1893:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1905:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1906:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1909:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1921:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1922:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 1925:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    // Codes 4609, 4640, 4673 and 4677 are the last FormUI sections. After them the
                    // switch returns to smaller codes, starting at 784.
                    case 4609:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 4640:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    case 4673:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    // Code 4677 is the final copy of the 512 section. A new FormUI code added
                    // after it would need all four rows, the connect call, the view and the timer
                    // step to behave like the others.
                    case 4677:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 10, 2, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 17, 3, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 77, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUI = new FormUI(this);
                        formUI.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    // Code 784 (UCD-010) adds four rows: 1 and 1, 7 and 8, 21 and 5, and 49 and 4.
                    // It opens FormUC010. Its 7 and 8 row is the same pair used by 80, 81, 85, 97
                    // and 98.
                    case 784:
                        #region UCD-010

                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 7, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 21, 5, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 49, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        FormUC010 formUC010 = new FormUC010(this);
                        formUC010.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 1280 (UCD-020) adds exactly the rows of 784 but opens FormFC010, stored
                    // in a variable named formUC020.
                    case 1280:
                        #region UCD-020

                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 7, 8, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 21, 5, adress };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 49, 4, adress };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        // formUC020 is declared here with type FormFC010. Cases 768, 769, 771 and
                        // 850 assign new FormFC010 views to it, so it must stay declared above
                        // them.
                        FormFC010 formUC020 = new FormFC010(this);
                        formUC020.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // From 768 onward rows are built from three values instead of four, because
                    // the trailing adress placed in the fourth cell elsewhere is not supplied. For
                    // adresa 5 the first row added is {5, 1, 1}, and the fourth cell gets no value
                    // from this call. Codes 768, 769, 771 and 850 share the rows 1 and 1, 3 and
                    // 12, 21 and 5, and 49 and 4, and all open FormFC010.
                    case 768:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 3, 12 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 21, 5 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 49, 4 };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUC020 = new FormFC010(this);
                        formUC020.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    // Code 769 is a copy of 768: the same three-value rows and the same FormFC010
                    // view, assigned to formUC020.
                    case 769:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 3, 12 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 21, 5 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 49, 4 };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUC020 = new FormFC010(this);
                        formUC020.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    // Code 770 adds the same four three-value rows as 768 but opens FormUC300
                    // instead of FormFC010.
                    case 770:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 3, 12 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 21, 5 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 49, 4 };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        FormUC300 formUC300 = new FormUC300(this);
                        formUC300.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    // Code 771 repeats 768 once more, ending in a new FormFC010 held in formUC020.
                    case 771:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 3, 12 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 21, 5 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 49, 4 };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUC020 = new FormFC010(this);
                        formUC020.Show();
                        ReadingTimer.Enabled = true;
                        break;

                    // Code 772 (UC_220) uses the 768 rows and opens FormUC220.
                    case 772:
                        #region UC_220

                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 3, 12 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 21, 5 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 49, 4 };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        FormUC220 formUC220 = new FormUC220(this);
                        formUC220.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 773 (US_100) adds five three-value rows: 1 and 1, then 3 and 1 where
                    // 768 has 3 and 12, followed by 7 and 8, 21 and 5, and 49 and 4. It opens
                    // FormUS100.
                    case 773:
                        #region US_100

                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 3, 1 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 7, 8 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 21, 5 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 49, 4 };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        FormUS100 formUS100 = new FormUS100(this);
                        formUS100.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Codes 848 (UC_150) and 849 (UC_250) start with 1 and 8, then 12 and 3,
                    // before the 21 and 5 and 49 and 4 rows they share with 768. They open
                    // FormUC150 and FormUC250.
                    case 848:
                        #region UC_150

                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 12, 3 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 21, 5 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 49, 4 };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        FormUC150 formUC150 = new FormUC150(this);
                        formUC150.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 849 differs from 848 only in its view, FormUC250. Both build
                    // three-value rows without the trailing adress.
                    case 849:
                        #region UC_250

                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 8 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 12, 3 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 21, 5 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 49, 4 };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        FormUC250 formUC250 = new FormUC250(this);
                        formUC250.Show();
                        ReadingTimer.Enabled = true;
                        #endregion
                        break;

                    // Code 850 goes back to the 768 rows and reuses formUC020 for a new FormFC010.
                    case 850:
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 1, 1 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 3, 12 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 21, 5 };
                        rowsColl.Add(rowValues);
                        rowsColl = this.DgFormBlocks.Rows;
                        rowValues = new object[] { adress, 49, 4 };
                        rowsColl.Add(rowValues);
                        BtConnect_Click(sender, e);
                        formUC020 = new FormFC010(this);
                        formUC020.Show();
                        ReadingTimer.Enabled = true;
                        break;
                    // Any code not listed, such as 0 or 100, ends here. No rows are added,
                    // BtConnect_Click is not called, no view opens, ReadingTimer is unchanged, and
                    // no message is shown.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // locked is true only if the exception came before the Exit that follows GetInt64.
                // Exceptions thrown inside the switch, for example by BtConnect_Click or a view's
                // constructor, arrive with locked false. Rows appended before such an exception
                // stay in DgFormBlocks, and ReadingTimer keeps its previous Enabled value.
                if (locked)
                    System.Threading.Monitor.Exit(this);
                // Only ex.Message is shown, without the exception type. showform then returns
                // normally, so its caller gets no signal that the probe or the view failed.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }


}
