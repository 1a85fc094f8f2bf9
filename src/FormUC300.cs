/*
 * Window that talks Modbus to one MBR300 module on the channel picked in the transfer form,
 * showing its firmware and baud rate and writing bit-masked values back to its holding registers.
 * The constructor records the channel and builds a ModbusUpdateDriver over the matching serial or
 * TCP channel object. Load then takes the module address, reads the baud and firmware registers,
 * sizes the window by access level, records a resume entry and starts the reading timer. Every
 * register access goes through one of the CreateAndRegisterVariables helpers, which replace the
 * shared mStatus/mStatusItem pair and register it with the driver before the caller runs
 * UpdateItem and, for writes, WriteItem. Closing the form removes the module's blocks from the
 * transfer form and its description entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Threading;





namespace Caldelio
{
    public partial class FormUC300 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Scratch variable for single-register access; it is replaced by each
        /// CreateAndRegisterVariables or CreateAndRegisterVariables100 call, so a value must be
        /// read from it before the next register is set up.
        /// </summary>
        Int64CommunicationVariable mStatus;
        /// <summary>
        /// Updater item wrapping the current mStatus; it is passed to UpdateItem and WriteItem and
        /// is replaced together with mStatus.
        /// </summary>
        UpdaterItem mStatusItem;
        /// <summary>
        /// Assigned only in CreateAndOpenChannelAndDriver, and only when the channel type string
        /// matches one of the three handled types.
        /// </summary>
        ModbusUpdateDriver mDriver;
        /// <summary>
        /// Filled by CreateAndRegisterVariables100; baudratee reads element 0 of it.
        /// </summary>
        Int64CommunicationVariable[] m100Variables;

        /// <summary>
        /// Holding register numbers used as start addresses: baudrate (3) goes to
        /// CreateAndRegisterVariables100 and relay (6) goes to CreateAndRegisterVariables in
        /// SetRelayValue.
        /// </summary>
        int statusLSB = 2;
        int baudrate = 3;
        int serialportsettings = 4;
        int relay = 6;
       

      /// <summary>
      /// br holds the baud code decoded in baudratee. playpresencemode is 0 while presencemode and
      /// allowedmodes run during Load and 1 afterwards.
      /// </summary>
      public  int y, br, outputsplay, playserialportset, playregulatorset, playpresencemode, playinputs, playallowedopmodes,
            den, playsetmodes, playfanmodes, doba;
        int pidoutputheat = 7;
        /// <summary>
        /// Modbus station number of the module, copied from FormTransferChannel.adress in Load;
        /// Convert.ToByte throws OverflowException if it is outside 0–255.
        /// </summary>
        int adresamoduluUC300;

        public string cassec, casmin, cashod, valuesettempcorr,
       valuesetdayheating,valuesetnightheating, valuesetdepressheating, valuesetdaycooling,
       valuesetnightcooling, valuesetdepresscooling, valueminreltempcorr, valuemaxreltempcorr, valuemindndtemp,
       valuemaxdndtemp, valuetempsensorcorr, valueouttempsensorcorr, valuesteptemp,
       valuemanualheatout, valuemanualcoolout, valueshowtime, valueeditreturntime, valuesuperlongpushtime, valuestepminutes,
       valuepband, valueiconst, valuelongpushtime, valueouttemp, valuemaxexternaltemp, valuemaxtracingexternaltemp;
        int kanal;

        /// <summary>
        /// Static, so it is shared by all open instances and holds the channel of the most recently
        /// constructed form; kanal keeps each form's own channel.
        /// </summary>
        static int channel1;
        public long z;
        static public double lastvalue;
        FormTransferChannel frmTransfer;

        Button btdi1;
        TextBox Description1;
        GroupBox groupBox17;
        ComboBox CbNewBaudrate;
        ComboBox CbNewAddress;
        Label LbAddress;
        Label LbFirmrwareHex;
        Label LbModulHexa;
        Label LbBaudrate;
        Label label100;
        Label label98;
        Label LbFirmrware;
        Label LbModul;
        Button btoutcool;
        Button btoutheat;
        TextBox Description4;
        TextBox Description3;
        TextBox TbPIDHeat;
        TextBox Description8;
        TextBox Description12;
        TextBox textBox19;
        TextBox Description14;
        TextBox Description15;
        TextBox textBox23;
        TabControl tabControl1;
        TabPage tabPage1;
        Label label28;
        Label label19;
        TextBox TbSetDayHeatingTemp;
        Label label27;
        TextBox TbSetTempCorrection;
        TextBox TbMaxRelativeTempCorrection;
        TextBox TbSetDepressionHeatingTemp;
        TextBox TbSetNightHeatingTemp;
        TextBox TbMaxUserSettingsTemp;
        Label label12;
        Label label130;
        TextBox TbMinRelativeTempCorrection;
        Label label37;
        Label label23;
        Label label34;
        Label label36;
        Label label18;
        Label label22;
        Label label35;
        Label label128;
        Label label13;
        TabPage tabPage2;
        TabPage tabPage3;
        TabPage tabPage4;
        Label label73;
        TextBox TbSuperLongPushTime;
        TextBox TbIconst;
        Label label71;
        Label label20;
        Label label26;
        Label label16;
        Label label15;
        Label label14;
        Label label5;
        TextBox TbLongPushTime;
        TextBox TbPband;
        Label label17;
        TextBox TbTimeSchedStep;
        Label label21;
        TextBox TbEditReturnTime;
        Label label72;
        TextBox TbShowTime;
        Label label1;
        Label label11;
        Label label8;
        GroupBox groupBox7;
        RadioButton RbTcAbsolute;
        RadioButton RbTcRelative;
        GroupBox groupBox6;
        RadioButton RbPmResidential;
        RadioButton RbPmHotel;
        TabPage tabPage5;
        Label label2;
        ComboBox comboBox5;
        Label label3;
        ComboBox comboBox4;
        Label label7;
        ComboBox comboBox3;
        CheckBox checkBox20;
        Label label9;
        TextBox textBox38;
        TextBox Description16;
        TextBox textBox42;
        GroupBox groupBox8;
        Button button12;
        TextBox textBox43;
        System.Windows.Forms.Timer ReadingTimer;
        GroupBox groupBox10;
        CheckBox checkBox4;
        PictureBox pictureBox15;
        PictureBox pictureBox13;
        PictureBox pictureBox14;
        GroupBox groupBox9;
        CheckBox checkBox3;
        PictureBox pictureBox10;
        PictureBox pictureBox11;
        PictureBox pictureBox18;
        PictureBox pictureBox12;
        CheckBox checkBox22;
        PictureBox pictureBox16;
        PictureBox pictureBox17;
        CheckBox checkBox23;
        PictureBox pictureBox19;
        PictureBox pictureBox22;
        PictureBox pictureBox23;
        PictureBox pictureBox24;
        PictureBox pictureBox21;
        CheckBox checkBox27;
        CheckBox checkBox26;
        CheckBox checkBox24;
        CheckBox checkBox25;
        GroupBox groupBox11;
        Label label56;
        Label label58;
        TextBox textBox47;
        TextBox textBox48;
        TextBox textBox49;
        CheckBox checkBox28;
        ComboBox comboBox14;
        TextBox textBox44;
        TextBox textBox45;
        TextBox textBox46;
        Label LbDate;
        TextBox TbDate;
        Label LbDay;
        TextBox TbDay;
        Label LbTime;
        TextBox TbTime;
        Button button13;
        PictureBox pictureBox25;
        TabControl tabControl2;
        TabPage tabPage7;
        TabPage tabPage8;
        GroupBox groupBox12;
        PictureBox pictureBox1;
        PictureBox pictureBox2;
        PictureBox pictureBox3;
        PictureBox pictureBox4;
        GroupBox groupBox13;
        PictureBox pictureBox5;
        PictureBox pictureBox6;
        PictureBox pictureBox7;
        PictureBox pictureBox8;
        PictureBox pictureBox9;
        PictureBox pictureBox20;
        PictureBox pictureBox26;
        PictureBox pictureBox27;
        PictureBox pictureBox28;
        PictureBox pictureBox29;
        PictureBox pictureBox30;
        TabPage tabPage6;
        ComboBox comboBox6;
        Button button1;
        ComboBox comboBox8;
        GroupBox groupBox14;
        CheckBox ChbSmTime;
        CheckBox ChbSmOutTemp;
        CheckBox ChbSmTemp;
        ComboBox CbQuickEditMode;
        Label label4;
        TabPage tabPage9;
        CheckBox checkBox2;
        CheckBox checkBox5;
        CheckBox checkBox13;
        CheckBox checkBox6;
        CheckBox checkBox12;
        CheckBox checkBox7;
        CheckBox checkBox8;
        Label label51;
        TextBox TbTempStep;
        Label label48;
        Label label132;
        Label label47;
        TextBox TbTempSensCorr;
        TextBox TbOutTempSensCorr;
        Label label46;
        Label label131;
        Button button7;
        Button button8;
        TextBox textBox36;
        TextBox Description17;
        RadioButton radioButton16;
        RadioButton radioButton15;
        RadioButton radioButton14;
        RadioButton radioButton21;
        RadioButton radioButton20;
        RadioButton radioButton19;
        RadioButton radioButton18;
        RadioButton radioButton17;
        TextBox textBox24;
        ToolTip toolTip1;
        Button BtWriteAllToEeprom;
        GroupBox groupBox5;
        GroupBox groupBox15;
        GroupBox groupBox20;
        RadioButton radioButton33;
        RadioButton radioButton34;
        GroupBox groupBox21;
        Label label24;
        Label label6;
        TextBox TbChangeOverPeriod;
        MenuStrip menuStrip1;
        ToolStripMenuItem mainToolStripMenuItem;
        ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        ToolStripMenuItem closeToolStripMenuItem;
        ToolStripMenuItem toolsToolStripMenuItem;
        ToolStripMenuItem graphToolStripMenuItem;
        ToolStripMenuItem createRegisterFileToolStripMenuItem;
        ToolStripMenuItem openSettingFileToolStripMenuItem;
        ToolStripMenuItem initializationToolStripMenuItem;
        ToolStripMenuItem closeInitializationToolStripMenuItem;
        ToolStripMenuItem timeScheduleToolStripMenuItem;
        StatusStrip statusStrip1;
        ToolStripStatusLabel toolStripStatusLabel1;
        ToolStripProgressBar toolStripProgressBar1;
        SaveFileDialog saveFileDialog1;
        OpenFileDialog openFileDialog1;
        CheckBox checkBox19;
        System.IO.Ports.SerialPort serialPort1;
        GroupBox ValvePolarityFC010;
        RadioButton RbValvePolNCproFC;
        RadioButton RbValvePolNOproFC;
        GroupBox groupBox27;
        GroupBox groupBox26;
        GroupBox groupBox25;
        GroupBox groupBox24;
        PictureBox pbFirstStart;
        Label label127;
        Label label129;
        TextBox TbMinUserSettingsTemp;
        ComboBox CbDO2;
        CheckBox ChBDO2;
        GroupBox groupBox19;
        RadioButton RbVeOn;
        RadioButton RbVeOff;
        CheckBox ChBSmRegTemp;
        GroupBox groupBox1;
        RadioButton RbIRCAverage;
        RadioButton RbIRCExternal;
        RadioButton RbFloorControl;
        TextBox textBox1;
        TextBox textBox2;
        Label label10;
        Label label25;
        Label label29;
        Label label30;
        System.ComponentModel.IContainer components = null;

        public FormUC300(FormTransferChannel frmTransfer)
        {
            
            
// kanal is copied from the shared transfer form at construction, so each instance of this form
// keeps the channel it was opened on.
kanal = FormTransferChannel.kanal;            
            channel1 = kanal;           
            
            // Kept so FormClosed can remove this module's blocks from the same transfer form.
            this.frmTransfer = frmTransfer;

            InitializeComponent();

           

            // Must follow InitializeComponent and come before Load, which uses mDriver for its
            // first register reads.
            CreateAndOpenChannelAndDriver();

        }


        /// <summary>
        /// Builds a fresh one-register variable at the given address, reading with Read Holding
        /// Registers and writing with Write Multiple Registers, and registers it as a new update
        /// list. Callers then use mDriver.UpdateItem(mStatusItem) to read it or WriteItem to write
        /// it. The station byte comes from adresamoduluUC300, so this must run after Load has set
        /// that field.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            // A new variable is created on every call, so values from an earlier register are not
            // carried over.
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0, Guid.Empty);

            var updateList = new UpdaterItemsList();
            ModbusHWAddress hwAddress;

            hwAddress = new ModbusHWAddress();
            hwAddress.StationNumber = System.Convert.ToByte(adresamoduluUC300);
            hwAddress.AnalogType = AnalogType.IEEE;
            hwAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            hwAddress.ReadStartingAddress = register;
            // Exactly one register is read, so GetInt64 returns that single register's value.
            hwAddress.ReadQuantityInputs = 1;
            hwAddress.WriteStartingAddress = register;
            hwAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;

            mStatus.CommunicationParameters = hwAddress;

            mStatusItem = new UpdaterItem(mStatus);
            updateList.Add(mStatusItem);
            mDriver.RegisterData(updateList);
        }
        /// <summary>
        /// Reads holding register 1 and shows it in decimal and hexadecimal; for example, a value
        /// of 258 is shown as "Firmware: 258" and "(102)".
        /// </summary>
        void readfirmware()
        {

            CreateAndRegisterVariables(1);
            mDriver.UpdateItem(mStatusItem);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            long result = mStatus.GetInt64(ValueSelection.Actual, out attributes);

            LbFirmrware.Text = "Firmware: " + Convert.ToString(result);
            // The {0:X} format gives uppercase hex without a prefix, wrapped in parentheses by the
            // string concatenation.
            LbFirmrwareHex.Text = "("+String.Format("{0:X}", result)+")";
        }
        /// <summary>
        /// Picks the channel object from the channel type stored in COMCHANNEL for this channel:
        /// "Serial" uses the serial channel array, and both "TCP Gate" and "TCP" use the TCP
        /// channel array. If none of the three strings match, mDriver is not assigned.
        /// </summary>
        void CreateAndOpenChannelAndDriver()
        {

            // Compares against channel1 but indexes the channel arrays with kanal; the two are
            // equal when the constructor calls this.
            if (Galsavel.FormMain.COMCHANNEL[channel1, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[kanal];
                // InitDriver is passed null here in every branch.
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
        void readcontrolsystem()
        {
          
        }

        void writecontrolsystem()
        {
          

        }

  


        /// <summary>
        /// Sets up the form in a fixed order: the address first (every later read needs it as the
        /// station number), then the baud read, mode setup, access-level layout, the firmware read,
        /// the resume entry, and finally the reading timer.
        /// </summary>
        private void FormUC300_Load(object sender, System.EventArgs e)
        {

            // br is still 0 at this point; baudratee overwrites this text if the register holds a
            // known code.
            CbNewBaudrate.Text = Convert.ToString(br);
            adresamoduluUC300 = FormTransferChannel.adress;
            LbAddress.Text = Convert.ToString(adresamoduluUC300);
            CbNewAddress.Text = Convert.ToString(adresamoduluUC300);
            // Must come after adresamoduluUC300 is set, because CreateAndRegisterVariables100
            // converts it to the station byte.
            baudratee();
            // playpresencemode is held at 0 while presencemode and allowedmodes run and set to 1
            // after each one.
            playpresencemode = 0;
            presencemode();
            playpresencemode = 1;
            playpresencemode = 0;
            allowedmodes();
            playpresencemode = 1;
            // The readcontrolsystem call is made only when the main form's controlsystem flag is
            // 1.
            if (Galsavel.FormMain.controlsystem == 1)
            {
               
                readcontrolsystem();
            }
            // heslo 0 gives a compact 320×500 window with button7 and button8 hidden. Levels 1 and
            // 2 both widen the window to 725 and show the baud controls and the initialization
            // menu.
            if (Galsavel.FormMain.heslo == 0)
            { this.MaximumSize = new System.Drawing.Size(320, 500);
                this.Size = new System.Drawing.Size(320, 500);

                button7.Visible = false;
                button8.Visible = false;
            } 
            if (Galsavel.FormMain.heslo == 1 ) { 
                LbBaudrate.Visible = true;
                CbNewBaudrate.Visible = true;
            this.MaximumSize = new System.Drawing.Size(725, 625);
                this.Size = new System.Drawing.Size(725, 500);


                initializationToolStripMenuItem.Visible = true;
            }

           if (Galsavel.FormMain.heslo == 2)
            {
                LbBaudrate.Visible = true;
                CbNewBaudrate.Visible = true;
                this.MaximumSize = new System.Drawing.Size(725, 625);
                this.Size = new System.Drawing.Size(725, 500);

                initializationToolStripMenuItem.Visible = true;
            }



           // Firmware is read before register 0, and each read replaces mStatus, so the register 0
           // value below comes from a new variable.
           readfirmware();
            
            CreateAndRegisterVariables(0);
            

            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long result = mStatus.GetInt64(ValueSelection.Actual, out attributes);
            
           this.Text = "MBR300 (" + Convert.ToString(adresamoduluUC300) + ")"; 
            LbModul.Text = "MBR300";
            
            LbModulHexa.Text = "(302)";
           
            groupBox20.Visible = true;
            checkBox19.Visible = true;
            textBox24.ReadOnly = true;

            // Resume table of 3 rows by 13 columns: row 0 holds channel, address, module name and
            // the count of signal names, and row 1 holds those six names. Row 2 is left null.
            string[,] resume = new string[3, 13];

            resume[0, 0] = (kanal).ToString();
            resume[0, 1] = (adresamoduluUC300).ToString();
            resume[0, 2] = (LbModul.Text);
            // "6" matches the six entries placed in row 1 below.
            resume[0, 3] = "6";

            resume[1, 0] = "DI1";
            resume[1, 1] = "DO2";
            resume[1, 2] = "OUTHEAT";
            resume[1, 3] = "PIDOUTHEAT";
            resume[1, 4] = "ACTUALTEMP";
            resume[1, 5] = "ACTUALOUTTEMP";
            Galsavel.FormMain.FormResume.Add(resume);


            // Reuses the main form's calibrator port object rather than opening a port here.
            serialPort1 = Galsavel.FormMain.calibratorport;

            // Enabled last, so the timer starts only after the initial reads and the resume entry
            // are done.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Reads holding register 3 and decodes its high byte as a baud code. Codes 10–17 map to
        /// 1200 through 115200 in both combo boxes. For example, a register value of 0x0D05 gives
        /// (0x0D05 &amp; 0xFF00) &gt;&gt; 8 = 13, which shows "9600". Any other code leaves both
        /// combo boxes unchanged.
        /// </summary>
        void baudratee()
        {
            CreateAndRegisterVariables100(baudrate, 1);


            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            long result2 = m100Variables[0].GetInt64(ValueSelection.Actual, out attributes);
            // 65280 is 0xFF00, so this keeps bits 8–15 and shifts them down; the low byte is
            // ignored here.
            br = Convert.ToInt16((result2 & 65280) >> 8);
            if (br == 10)
            {
                CbNewBaudrate.Text = "1200";
                comboBox3.Text = "1200";
            }

            if (br == 11)
            {
                CbNewBaudrate.Text = "2400";
                comboBox3.Text = "2400";
            }

            if (br == 12)
            {
                CbNewBaudrate.Text = "4800";
                comboBox3.Text = "4800";
            }

            if (br == 13)
            {
                CbNewBaudrate.Text = "9600";
                comboBox3.Text = "9600";
            }

            if (br == 14)
            {
                CbNewBaudrate.Text = "19200";
                comboBox3.Text = "19200";
            }

            if (br == 15)
            {
                CbNewBaudrate.Text = "38400";
                comboBox3.Text = "38400";
            }

            if (br == 16)
            {
                CbNewBaudrate.Text = "57600";
                comboBox3.Text = "57600";
            }

            if (br == 17)
            {
                CbNewBaudrate.Text = "115200";
                comboBox3.Text = "115200";
            }
        }


        /// <summary>
        /// Clears bit 0 of holding register 2 and then sets it to 1. For example, a read value of 6
        /// becomes 6 &amp; ~1 = 6 and then 6 | 1 = 7, which is written back.
        /// </summary>
        void iniceprom()
        {
            SetMaskValue(1, 1, 2);

        }





        /// <summary>
        /// Builds length variables over consecutive registers from startadress, registers them in
        /// one list, and ties mStatus to the same address object as element 0. Element i reads from
        /// startadress+i with quantity length−i. For example, a start of 3 and a length of 3 gives
        /// reads of 3 (×3), 4 (×2) and 5 (×1). With length 1 it reads only the start register.
        /// </summary>
        void CreateAndRegisterVariables100(int startadress, int length)
        {

            m100Variables = new Int64CommunicationVariable[length];
            var updateList = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                // Only the first element gets a companion mStatus, so callers can run
                // UpdateItem(mStatusItem) for the block start.
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadOnly, 0, Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(Convert.ToString(i), "", ValueAccess.ReadOnly, 0, Guid.Empty);


                ModbusHWAddress hwAddress = new ModbusHWAddress();
                hwAddress.StationNumber = System.Convert.ToByte(adresamoduluUC300);
                hwAddress.AnalogType = AnalogType.IEEE;
                hwAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                hwAddress.ReadStartingAddress = startadress + i;
                // The quantity shrinks with i so that each read ends at the last register of the
                // block, startadress+length−1.
                hwAddress.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    mStatus.CommunicationParameters = hwAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    updateList.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = hwAddress;

                UpdaterItem updaterItem = new UpdaterItem(m100Variables[i]);

                updateList.Add(updaterItem);
            }



            mDriver.RegisterData(updateList);
        }


    

        /// <summary>
        /// Removes the transfer-form blocks for this module's address, then drops its description
        /// entry for the channel and address.
        /// </summary>
        private void FormUC300_FormClosed(object sender, FormClosedEventArgs e)
        {

            frmTransfer.BlockRemove((adresamoduluUC300), 1, 1);
            frmTransfer.BlockRemove((adresamoduluUC300), 3, 12);

            frmTransfer.BlockRemove((adresamoduluUC300), 4, 1);
            frmTransfer.BlockRemove((adresamoduluUC300), 4, 3);
            frmTransfer.BlockRemove((adresamoduluUC300), 7, 8);
            frmTransfer.BlockRemove((adresamoduluUC300), 21, 5);
          
            frmTransfer.BlockRemove((adresamoduluUC300), 49, 4);



            Popis popis = new Popis();
            popis.Remove(kanal, adresamoduluUC300);
        }
        /// <summary>
        /// Toggles the bits in mask in holding register 6 by reading, inverting and writing back.
        /// If any masked bit is set, all masked bits are cleared; otherwise all are set. For
        /// example, with result 0b0101 and mask 0b0100, the result becomes 0b0001; with mask
        /// 0b0010, it becomes 0b0111. The lock on this keeps the read-modify-write and the shared
        /// mStatus fields from interleaving with other code that locks on this form.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            lock (this)
            {
                CreateAndRegisterVariables(relay);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                long result = mStatus.GetInt64(ValueSelection.Actual, out attributes);
                if ((result & mask) > 0)
                {
                    result = result & (~mask);
                }
                else
                {
                    result = result | mask;
                }

                // The attributes from the read are passed back with the new value as the setpoint,
                // which WriteItem then sends.
                mStatus.SetInt64Value(ValueSelection.Setpoint, result, attributes);
                mDriver.WriteItem(mStatusItem);

            }
        }



        /// <summary>
        /// Read-modify-write of one register: clears the mask bits, then ORs in setvalue. setvalue
        /// is not limited to the mask, so any bit it carries outside the mask is also set. For
        /// example, register value 0b1010 with mask 0b0011 and setvalue 0b0001 becomes 0b1000 |
        /// 0b0001 = 0b1001.
        /// </summary>
        private void SetMaskValue(long mask,  ushort setvalue, int adresa)
        {
           
            CreateAndRegisterVariables(adresa);


            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            long result = mStatus.GetInt64(ValueSelection.Actual, out attributes);
            result = result & (~mask);
            result = result | setvalue;

            mStatus.SetInt64Value(ValueSelection.Setpoint, result, attributes);
            mDriver.WriteItem(mStatusItem);

        }

   



    }
}
