/*
 * Shows and edits one UC250 device at one Modbus station address on one communication channel. The
 * constructor builds a ModbusUpdateDriver over the channel type named in
 * Galsavel.FormMain.COMCHANNEL. The Load handler then takes the station address, reads the
 * firmware registers and descriptions, sizes the form by the heslo level, adds a resume entry and
 * enables ReadingTimer. Direct register reads and writes go through CreateAndRegisterVariables,
 * which rebinds the shared mStatus/mStatusItem pair to a single register, so each read or write
 * must follow its own call. timer1_Tick decodes values through Register and passes them to Popis
 * at indexes that match the names in the resume entry; FormClosed removes those blocks and the
 * descriptions again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Xml.Serialization;


namespace Caldelio
{
    public partial class FormUC250 : Form
    {


        /// <summary>
        /// The channel index comes from the static FormTransferChannel.kanal, not from the passed
        /// instance. The instance is kept only for BlockRemove on close. The driver is created
        /// here, before Load, because every register access in Load needs mDriver.
        /// </summary>
        public FormUC250(FormTransferChannel frmTransfer)
        {
            kanal = FormTransferChannel.kanal;
            channel1 = kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();

            CreateAndOpenChannelAndDriver();       
        }

        /// <summary>
        /// Replaces mStatus and mStatusItem with a fresh variable bound to one holding register,
        /// read and written as Float32ReadWrite, and registers it with the driver. Any value read
        /// or written through mStatus afterwards refers to this register. Convert.ToByte throws
        /// OverflowException if adresamoduluUC250 is outside 0–255.
        /// </summary>
        private void CreateAndRegisterVariables(Int32 register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.Write, 0, Guid.Empty);

            UpdaterItemsList items = new UpdaterItemsList();

            ModbusHWAddress hwAd = new ModbusHWAddress();

            // The station number is taken at call time, so FormUC250_Load must set
            // adresamoduluUC250 before the first call.
            hwAd.StationNumber = Convert.ToByte(adresamoduluUC250);
            hwAd.AnalogType = AnalogType.Float32ReadWrite;

            hwAd.ReadFunctionCode = FunctionCode.ReadHoldingRegistersAnalog;
            hwAd.ReadStartingAddress = register;
            hwAd.ReadQuantityInputs = 1;

            hwAd.WriteStartingAddress = register;

            hwAd.WriteFunctionCode = FunctionCode.WriteMultipleRegistersAnalog;

            mStatus.CommunicationParameters = hwAd;

            mStatusItem = new UpdaterItem(mStatus);
            items.Add(mStatusItem);

            mDriver.RegisterData(items);
        }

        /// <summary>
        /// Reads register 1 into two labels, once as decimal and once as hexadecimal, then reads
        /// register 5 into LbFirmware. Each register is rebound before reading because mStatus
        /// holds only one register at a time.
        /// </summary>
        void readfirmware()
        {
        CreateAndRegisterVariables(1);
        mDriver.UpdateItem(mStatusItem);
        mDriver.UpdateItem(mStatusItem);

        RuntimeValueAttributes attrs;
        // TransformToHWFormat returns the raw device value, so the hex label shows the register
        // bits; for example 300 is shown as "(12C)".
        value = mStatus.GetInt64(ValueSelection.DefaultValue, out attrs, ValueTransformation.TransformToHWFormat);
        LbFirmwareDeci.Text = "Firmware: " + System.Convert.ToString(value);

        LbFirmwareHexa.Text = "(" + String.Format("{0:X}", value) + ")";

        //Verze firmware
        CreateAndRegisterVariables(5);
        mDriver.UpdateItem(mStatusItem);
        mDriver.UpdateItem(mStatusItem);

        value = mStatus.GetInt64(ValueSelection.DefaultValue,out attrs,ValueTransformation.TransformToHWFormat);
        LbFirmware.Text = value.ToString();
        }

        /// <summary>
        /// Picks the channel object by the type string in column 0 of COMCHANNEL. "TCP Gate" and
        /// "TCP" both use mTCPChannel[kanal]. Any other string leaves mDriver unassigned, and the
        /// first register access in Load then fails.
        /// </summary>
        void CreateAndOpenChannelAndDriver()
        {
            if (Galsavel.FormMain.COMCHANNEL[channel1, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[kanal];
                mDriver.InitDriver(null);
            }
            if (Galsavel.FormMain.COMCHANNEL[channel1, 0] == "TCP Gate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
                mDriver.InitDriver(null);
            }
            if (Galsavel.FormMain.COMCHANNEL[channel1, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
                mDriver.InitDriver(null);
            }
        }

        /// <summary>
        /// Copies the stored description columns for this station into the text boxes. The column
        /// order is 1–4, 8, 9 and 12–17, the same mapping writecontrolsystem uses, and the row
        /// index is the station address itself.
        /// </summary>
        private void readcontrolsystem()
        {
                Description1.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 1];
                Description2.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 2];
                Description5.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 3];
                Description6.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 4];
                Description7.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250,8];
                Description8.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 9];
                Description9.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 12];
                Description10.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 13];
                Description11.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 14];
                Description12.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 15];
                Description13.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 16];
                Description14.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 17];
        }

        /// <summary>
        /// Saves the text boxes back into this station's row, using the same column mapping as
        /// readcontrolsystem. Column 0 receives the address as text; columns 5–7, 10 and 11 are
        /// left as they were.
        /// </summary>
        private void writecontrolsystem()
        {
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 0] = Convert.ToString(adresamoduluUC250);
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 1] = Description1.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 2] = Description2.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 3] = Description5.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 4] = Description6.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 8] = Description7.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 9] = Description8.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 12] = Description9.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 13] = Description10.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 14] = Description11.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 15] = Description12.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 16] = Description13.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC250, 17] = Description14.Text;
        }

        /// <summary>
        /// The order of steps matters here: the address must be set before the register reads, the
        /// driver from the constructor must exist, and the timer is enabled last, once the resume
        /// entry has been added.
        /// </summary>
        private void FormUC250_Load(object sender, EventArgs e)
        {
            Galsavel.FormMain.reading++;
            adresamoduluUC250 = FormTransferChannel.adress;

            FormUC250 form = this; //Definice formu, kteremu chceme menit parametry

            playpresencemode = 0;
            presencemode();
            playpresencemode = 1;
            playpresencemode = 0;
            allowedmodes();
            playpresencemode = 1;

            // Descriptions are loaded only when the control-system flag is 1; otherwise the boxes
            // keep their designer text.
            if (Galsavel.FormMain.controlsystem == 1)
                readcontrolsystem();         
         

          

            // heslo 0 fixes the form at 320×500 and hides the size buttons. Levels 1 and 2 fix it
            // at 725×625 and show the initialization menu. Any other value leaves the designer
            // size.
            if (Galsavel.FormMain.heslo == 0)
            {
                form.MaximumSize = new System.Drawing.Size(320, 500);
                form.MinimumSize = new System.Drawing.Size(320, 500);
                form.Size = new System.Drawing.Size(320, 500);
                BtMinSize.Visible = false;
                BtMaxSize.Visible = false;
                
            }
            if (Galsavel.FormMain.heslo == 1)
            {
                form.MaximumSize = new System.Drawing.Size(725, 625);
                form.MinimumSize = new System.Drawing.Size(725, 625);
                // Because MinimumSize is 725×625, WinForms raises this 725×500 size to 725×625.
                form.Size = new System.Drawing.Size(725, 500);
                initializationToolStripMenuItem.Visible = true;
            }

            if (Galsavel.FormMain.heslo == 2)
            {
                form.MaximumSize = new System.Drawing.Size(725, 625);
                form.MinimumSize = new System.Drawing.Size(725, 625);
                form.Size = new System.Drawing.Size(725, 500);
                initializationToolStripMenuItem.Visible = true;
            }

            readfirmware();

            // Reads register 0 into devtyp. The labels below are filled with constant text
            // instead.
            CreateAndRegisterVariables(0);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrs;
            Int64 devtyp = mStatus.GetInt64(ValueSelection.DefaultValue, out attrs, ValueTransformation.TransformToHWFormat);
            form.Text = "UC250 (" + Convert.ToString(adresamoduluUC250) + ")";
            LbModul.Text = "UC250";
            LbModulHexa.Text = "(351)";

            // Row 0 holds the channel, the address, the module name and the name count "10". Row 1
            // holds ten signal names whose index equals the last argument passed to popis.Update
            // in timer1_Tick, for example OUTHEAT at 2 and ACTUALOUTTEMP at 9. Row 2 is left null.
            string[,] pole = new string[3,10];

            pole[0, 0] = kanal.ToString();
            pole[0, 1] = adresamoduluUC250.ToString();
            pole[0, 2] = LbModul.Text;
            pole[0, 3] = "10";

            pole[1,0]="DI1";
            pole[1,1]="DI2";
            pole[1,2]="OUTHEAT";
            pole[1,3]="OUTCOOL";
            pole[1,4]="HEATREQUEST";
            pole[1,5]="COOLREQUEST";
            pole[1,6]="PIDOUTHEAT";
            pole[1,7]="PIDOUTCOOL";
            pole[1,8]="ACTUALTEMP";
            pole[1,9]="ACTUALOUTTEMP";



            Galsavel.FormMain.FormResume.Add (pole);

           
            serialPort1 = Galsavel.FormMain.calibratorport;
            ReadingTimer.Enabled = true;
        }


        /// <summary>
        /// Sets bit 0 of register 2 to 1 and leaves the other bits as read. For example, a read
        /// value of 6 becomes 7.
        /// </summary>
        void iniceprom()
        {
            SetMaskValue(1, 1, 2);
        }

        /// <summary>
        /// Builds length variables for the consecutive registers startadress to
        /// startadress+length-1. Element i reads from startadress+i with quantity length-i. For i =
        /// 0, mStatus and mStatusItem share the same address object as m100Variables[0], so
        /// updating mStatusItem targets the first register of the range. With (11, 9),
        /// m100Variables[3] is register 14.
        /// </summary>
        private void CreateAndRegisterVariables100(Int32 startadress, Int32 length)
        {
            m100Variables = new Int64CommunicationVariable[length];

            UpdaterItemsList items = new UpdaterItemsList();
            for (Int32 i = 0; i < length; i++)
            {
                if (i == 0) mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Write, 0, Guid.Empty);
                m100Variables[i] = new Int64CommunicationVariable
                    (i.ToString(),"", ValueAccess.Write, 0, Guid.Empty);

                ModbusHWAddress hwAd = new ModbusHWAddress();

                hwAd.StationNumber = Convert.ToByte(adresamoduluUC250);
                hwAd.AnalogType = AnalogType.Float32ReadWrite;

                hwAd.ReadFunctionCode = FunctionCode.ReadHoldingRegistersAnalog;
                hwAd.ReadStartingAddress = startadress + i;
                hwAd.ReadQuantityInputs = length-i;

                if (i == 0)
                {
                    mStatus.CommunicationParameters = hwAd;
                    mStatusItem = new UpdaterItem(mStatus);
                    items.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = hwAd;
                UpdaterItem item = new UpdaterItem(m100Variables[i]);

                items.Add(item);
            }

            mDriver.RegisterData(items);
        }

        /// <summary>
        /// The four BlockRemove calls use this station and the start registers polled in
        /// timer1_Tick (1, 12, 21 and 49). The Popis entries for this channel and address are then
        /// removed.
        /// </summary>
        private void FormUC250_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(adresamoduluUC250, 1, 8);
            frmTransfer.BlockRemove(adresamoduluUC250, 12, 3);
            frmTransfer.BlockRemove(adresamoduluUC250, 21, 5);
            frmTransfer.BlockRemove(adresamoduluUC250, 49, 4);

            //smazat popis
            FormUC250.Popis oknoPopis = new FormUC250.Popis();
            oknoPopis.Remove(kanal, adresamoduluUC250);
        }

        /// <summary>
        /// Toggles the bits of mask in register 6 with a read-modify-write. For example, with value
        /// 5 (0101), mask 4 is set and is cleared, giving 1, while mask 2 is clear and is set,
        /// giving 7. The lock on this form keeps the rebinding of mStatus, the read and the write
        /// together against other callers that lock the form.
        /// </summary>
        private void SetRelayValue(Int64 mask)
        {
            Monitor.Enter(this);
            try
            {

            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrs;
            Int64 value = mStatus.GetInt64(ValueSelection.DefaultValue, out attrs, ValueTransformation.TransformToHWFormat);
            // Uses any overlap with mask, so a mask of several bits is cleared as a whole if even
            // one of its bits is set.
            if ((value & mask) > 0)
            {
                value &= ~mask;
            }
            else
            {
                value |= mask;
            }
            mStatus.SetInt64Value(ValueSelection.PublicValue, value, attrs, ValueTransformation.TransformToHWFormat);
            mDriver.WriteItem(mStatusItem);

            }
            finally
            {
            Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Clears the bits of mask in register adresa, ORs in setvalue and writes the result back.
        /// Bits of setvalue outside mask are set as well. This method does not take the lock that
        /// SetRelayValue and SetValue use.
        /// </summary>
        private void SetMaskValue(Int64 mask, UInt16 setvalue, Int32 adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrs;
            Int64 value = mStatus.GetInt64(ValueSelection.DefaultValue, out attrs, ValueTransformation.TransformToHWFormat);

            value &= ~mask;
            value |= setvalue;

            mStatus.SetInt64Value(ValueSelection.PublicValue, value, attrs, ValueTransformation.TransformToHWFormat);
            mDriver.WriteItem(mStatusItem);
        }

        /// <summary>
        /// Writes hodnota to register adresa. The register is read first so its attrs can be passed
        /// to SetInt64Value; the value read is then replaced entirely.
        /// </summary>
        private void SetValue(Int64 hodnota, Int32 adresa)
        {
            Monitor.Enter(this);
            try
            {

            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrs;
            Int64 value = mStatus.GetInt64(ValueSelection.DefaultValue, out attrs, ValueTransformation.TransformToHWFormat);
            value = hodnota;

            mStatus.SetInt64Value(ValueSelection.PublicValue, value, attrs, ValueTransformation.TransformToHWFormat);
            mDriver.WriteItem(mStatusItem);

            }
            finally
            {
            Monitor.Exit(this);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

            // Starts at register 1, the register readfirmware shows, and treats a zero value there
            // as no connection. The same Register object is then pointed at further registers with
            // Update before each read.
            FormUC250.Register register = new FormUC250.Register(kanal, adresamoduluUC250, 1);
            FormUC250.Popis popis = new FormUC250.Popis();

            if (register.LongValue == 0)
            {
                toolStripStatusLabel1.Text = "Disconnected!!!";
            }
            else
            {
                toolStripStatusLabel1.Text = "Connected...";
            }



            //kód chyby
            register.Update(kanal, adresamoduluUC250, 3);
            // Only bit 15 of register 3 is used, to show or hide pbFirstStart.
            if ((register.LongValue & 0x8000) > 0)
            {
                //Byl provedeny prvotni start a nastaveni radiu
                pbFirstStart.Visible = true;
            }
            else
            {
                pbFirstStart.Visible = false;
            }


            //UPTIME
            register.Update(kanal, adresamoduluUC250, 4);
            // Register 4 supplies the low 16 bits and register 5 the high 16 bits. For example, 16
            // and 2 give 16 + 131072 = 131088. Convert.ToInt32 throws OverflowException once the
            // shifted value passes Int32.MaxValue.
            uptime = Convert.ToInt32(register.LongValue);

            register.Update(kanal, adresamoduluUC250, 5);
            LbUptime.Text = Convert.ToString(uptime + Convert.ToInt32(register.LongValue << 16));


            //DI1,DI2,OUTHEAT,OUTCOOL,HEATREQUEST,COOLREQUEST
            register.Update(kanal, adresamoduluUC250, 7);

            // Register 7 bits: 0x0001 OUTHEAT, 0x0002 OUTCOOL, 0x0100 DI1, 0x0200 DI2, 0x0400 heat
            // request, 0x0800 cool request. Each bit colours its button and sends "1" or "0" to
            // the matching resume index.
            if ((register.LongValue & 0x0001) > 0)
            {
                btoutheat.BackColor = Color.LightGreen;
                popis.Update(kanal, adresamoduluUC250, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;
                popis.Update(kanal, adresamoduluUC250, "0", 2);
            }

            if ((register.LongValue & 0x0002) > 0)
            {
                btoutcool.BackColor = Color.LightGreen;
                popis.Update(kanal, adresamoduluUC250, "1", 3);
            }
            else
            {
                btoutcool.BackColor = Color.Empty;
                popis.Update(kanal, adresamoduluUC250, "0", 3);
            }

            if ((register.LongValue & 0x0100) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                popis.Update(kanal, adresamoduluUC250, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                popis.Update(kanal, adresamoduluUC250, "0", 0);
            }

            if ((register.LongValue & 0x0200) > 0)
            {
                btdi2.BackColor = Color.LightGreen;
                popis.Update(kanal, adresamoduluUC250, "1", 1);
            }
            else
            {
                btdi2.BackColor = Color.Empty;
                popis.Update(kanal, adresamoduluUC250, "0", 1);
            }

            if ((register.LongValue & 0x0400) > 0)
            {
                BtHeatRequest.BackColor = Color.LightGreen;
                popis.Update(kanal, adresamoduluUC250, "1", 4);
            }
            else
            {
                BtHeatRequest.BackColor = Color.Empty;
                popis.Update(kanal, adresamoduluUC250, "0", 4);
            }

            if ((register.LongValue & 0x0800) > 0)
            {
                BtCoolRequest.BackColor = Color.LightGreen;
                popis.Update(kanal, adresamoduluUC250, "1", 5);
            }
            else
            {
                BtCoolRequest.BackColor = Color.Empty;
                popis.Update(kanal, adresamoduluUC250, "0", 5);
            }
            
            
            //Čas  ss.mm.hh. 50.51
            register.Update(kanal, adresamoduluUC250, 49);
            // Register 49 holds BCD seconds in the low byte and BCD minutes in the high byte. For
            // example, 0x0537 gives 37 seconds and 5 minutes, and the minutes are padded to "05".
            double sec = (register.LongValue & 0x0F) + ((register.LongValue & 0xF0) >> 4) * 10;
            if (sec < 10)
            {
                cassec = "0" + Convert.ToString(sec);
            }
            else
                cassec = Convert.ToString(sec);


            double min = ((register.LongValue & 0x0F00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10;
            if (min < 10)
            {
                casmin = "0" + Convert.ToString(min);
            }
            else
            {
                casmin = Convert.ToString(min);
            }

            register.Update(kanal, adresamoduluUC250, 50);
            // The hour from the low byte of register 50 is not zero-padded, unlike minutes and
            // seconds. The day of week is taken from the high byte of the same register.
            double hour = (register.LongValue & 0x0F) + ((register.LongValue & 0xF0) >> 4) * 10;

            textBox52.Text = Convert.ToString(hour) + ":" + casmin + ":" + cassec;

            //DOW
            double DOW = ((register.LongValue & 0x0F00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10;

            //Datum dd ss yy 51.52
            register.Update(kanal, adresamoduluUC250, 51);
            // Register 51 holds the day (low byte) and month (high byte) in BCD. The year byte of
            // register 52 is added to 2000 for display.
            double day = (register.LongValue & 0x0F) + ((register.LongValue & 0xF0) >> 4) * 10;

            double month = ((register.LongValue & 0x0F00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10;

            register.Update(kanal, adresamoduluUC250, 52);
            double year = (register.LongValue & 0x0F) + ((register.LongValue & 0xF0) >> 4) * 10;


            // A day-of-week value outside 1–7 leaves textBox51 showing its previous text.
            if (DOW == 1)
                textBox51.Text = "Monday";

            else if (DOW == 2)
                textBox51.Text = "Tuesday";

            else if (DOW == 3)
                textBox51.Text = "Wednesday";

            else if (DOW == 4)
                textBox51.Text = "Thursday";

            else if (DOW == 5)
                textBox51.Text = "Friday";

            else if (DOW == 6)
                textBox51.Text = "Saturday";

            else if (DOW == 7)
                textBox51.Text = "Sunday";

            textBox50.Text = Convert.ToString(day) + "." + month + "." + Convert.ToString(2000 + year);

            // While checkBox28 is ticked, each tick copies the PC clock into the edit boxes,
            // overwriting any manual entry.
            if (checkBox28.Checked)
            {
                textBox47.Text = System.DateTime.Now.Second.ToString();
                textBox48.Text = System.DateTime.Now.Minute.ToString();
                textBox49.Text = System.DateTime.Now.Hour.ToString();

                textBox46.Text = System.DateTime.Now.Day.ToString();
                textBox45.Text = System.DateTime.Now.Month.ToString();
                textBox44.Text = System.DateTime.Now.Year.ToString();
                comboBox14.Text = (System.DateTime.Now.DayOfWeek).ToString();
            }

            //PIDs
            register.Update(kanal, adresamoduluUC250, 8);
            // Register 8 packs two signed bytes: the low byte is PID heat and the high byte is PID
            // cool. For example, 0x14F6 gives -10% heat and 20% cool. The casts to SByte restore
            // the sign of each byte.
            Int64 int1 = ((Int16)register.LongValue & 0xFF);
            SByte byte1 = (SByte)int1;
            TbPIDHeat.Text = Convert.ToString(byte1) + "%";
            popis.Update(kanal, adresamoduluUC250, Convert.ToString(byte1), 6);

            Int64 int2 = (Int16)register.LongValue & 0xFF00;
            int2 >>= 8;
            SByte byte2 = (SByte)int2;
            TbPIDCool.Text = Convert.ToString(byte2) + "%";
            popis.Update(kanal, adresamoduluUC250, Convert.ToString(byte2), 7);

            //ACTTEMP
            register.Update(kanal, adresamoduluUC250, 21);
            // The register is truncated to a signed 16-bit value. ~x + 1 equals -x, and dividing
            // by -100 gives x/100. For example, 0xFF38 is -200, which is shown as -2.00 °C, and
            // 2200 is shown as 22.00 °C.
            Int64 int4 = ((Int16)register.LongValue);
            double double4 = Convert.ToDouble(~int4 + 1) / (-100);
            TbActualTemp.Text = String.Format("{0:F2}", double4) + "°C";
            popis.Update(kanal, adresamoduluUC250, String.Format("{0:F2}", double4), 8);

            //OUTTEMP
            register.Update(kanal, adresamoduluUC250, 22);
            Int64 int5 = ((Int16)register.LongValue);
            double double5 = Convert.ToDouble(~int5 + 1) / (-100);
            TbOutsideTemp.Text = String.Format("{0:F2}", double5);
            popis.Update(kanal, adresamoduluUC250, String.Format("{0:F2}", double5), 9);


            //ACTMODE
            register.Update(kanal, adresamoduluUC250, 25);
            // Checks bit 0 first, then bit 1, then bit 2, so the lowest set bit decides the mode.
            // If none of these bits is set, the previous text stays.
            if ((register.LongValue & 0x0001) > 0)
            {
                TbActMode.Text = "Comfort/Day";
            }
            else if ((register.LongValue & 0x0002) > 0)
            {
                TbActMode.Text = "Precomfort/Night";
            }
            else if ((register.LongValue & 0x0004) > 0)
            {
                TbActMode.Text = "Economy/Depress";
            }




            //"SETTEMPCORR"
            register.Update(kanal, adresamoduluUC250, 12);
            // Setpoint registers 12–14 use the same signed 16-bit value divided by 100 as the
            // temperatures above.
            Int64 int6 = ((Int16)register.LongValue);
            double double6 = Convert.ToDouble(~int6 + 1) / (-100);
            TbSetTempCorr.Text = String.Format("{0:F2}", double6) + "°C";

            //"SETPOINT_HEAT"
            register.Update(kanal, adresamoduluUC250, 13);
            Int64 int7 = ((Int16)register.LongValue);
            double double7 = Convert.ToDouble(~int7 + 1) / (-100);
            TbSetptHeat.Text = String.Format("{0:F2}", double7) + "°C";

            //"SETPOINT_COOL"
            register.Update(kanal, adresamoduluUC250, 14);
            Int64 int8 = ((Int16)register.LongValue);
            double double8 = Convert.ToDouble(~int8 + 1) / (-100);
            TbSetptCool.Text = String.Format("{0:F2}", double8) + "°C";
        }

        /// <summary>
        /// Fills the setpoint boxes from the register ranges 11–19 and 32–38. The index k of
        /// m100Variables maps to start + k; for example, index 5 of the first range is register 16.
        /// Each value is a signed 16-bit register divided by 100.
        /// </summary>
        void temperature()
        {
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attrs;
            Int64 int0 = (Int16)m100Variables[0].GetInt64(ValueSelection.DefaultValue, out attrs, ValueTransformation.TransformToHWFormat);
            Double double0 = Convert.ToDouble(int0) / (100);
            TbSetTempCorrection.Text = String.Format("{0:F2}", double0);

            Int64 int3 = (Int16)m100Variables[3].GetInt64(ValueSelection.DefaultValue, out attrs, ValueTransformation.TransformToHWFormat);
            Double double3 = Convert.ToDouble(int3) / (100);
            TbSetDayHeatingTemp.Text = String.Format("{0:F2}", double3);

            Int64 int4 = (Int16)m100Variables[4].GetInt64(ValueSelection.DefaultValue, out attrs, ValueTransformation.TransformToHWFormat);
            Double double4 = Convert.ToDouble(int4) / (100);
            TbSetNightHeatingTemp.Text = String.Format("{0:F2}", double4);

            Int64 int5 = (Int16)m100Variables[5].GetInt64(ValueSelection.DefaultValue, out attrs, ValueTransformation.TransformToHWFormat);
            Double double5 = Convert.ToDouble(int5) / (100);
            TbSetDepressionHeatingTemp.Text = String.Format("{0:F2}", double5);

            Int64 int6 = (Int16)m100Variables[6].GetInt64(ValueSelection.DefaultValue, out attrs, ValueTransformation.TransformToHWFormat);
            Double double6 = Convert.ToDouble(int6) / (100);
            SetDayCoolingTemp.Text = String.Format("{0:F2}", double6);

            Int64 int7 = (Int16)m100Variables[7].GetInt64(ValueSelection.DefaultValue, out attrs, ValueTransformation.TransformToHWFormat);
            Double double7 = Convert.ToDouble(int7) / (100);
            TbSetNightCoolingTemp.Text = String.Format("{0:F2}", double7);

            Int64 int8 = (Int16)m100Variables[8].GetInt64(ValueSelection.DefaultValue, out attrs, ValueTransformation.TransformToHWFormat);
            Double double8 = Convert.ToDouble(int8) / (100);
            TbSetDepressionCoolingTemp.Text = String.Format("{0:F2}", double8);

            



            // Rebinding to 32–38 replaces m100Variables, so the first range has to be fully read
            // before this call.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attrs2;
            Int64 int10 = (Int16)m100Variables[0].GetInt64(ValueSelection.DefaultValue, out attrs2, ValueTransformation.TransformToHWFormat);
            Double double10 = Convert.ToDouble(int10) / (-100);
            TbMinRelativeTempCorrection.Text = String.Format("{0:F2}", double10);
            // The displayed texts of the two relative-correction limits are kept in fields along
            // with the text boxes.
            valueminreltempcorr = TbMinRelativeTempCorrection.Text;

            Int64 int11 = (Int16)m100Variables[1].GetInt64(ValueSelection.DefaultValue, out attrs2, ValueTransformation.TransformToHWFormat);
            Double double11 = Convert.ToDouble(int11) / (100);
            TbMaxRelativeTempCorrection.Text = String.Format("{0:F2}", double11);
            valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;

            Int64 int12 = (Int16)m100Variables[2].GetInt64(ValueSelection.DefaultValue, out attrs2, ValueTransformation.TransformToHWFormat);
            Double double12 = Convert.ToDouble(int12) / (100);
            TbMinUserSettingsTemp.Text = String.Format("{0:F2}", double12);

            Int64 int13 = (Int16)m100Variables[3].GetInt64(ValueSelection.DefaultValue, out attrs2, ValueTransformation.TransformToHWFormat);
            Double double13 = Convert.ToDouble(int13) / (100);
            TbMaxUserSettingsTemp.Text = String.Format("{0:F2}", double13);
        }

    }
}
