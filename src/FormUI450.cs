/*
 * A Windows Forms window that configures and monitors one Modbus module, addressed by its station
 * number on one communication channel. The constructor picks the channel and builds a Modbus
 * driver for it. FormUI450_Load then reads the module ID and firmware registers, loads the stored
 * descriptions and settings, and sizes the window by the FormMain.heslo level before it starts the
 * polling timer. The timer and the relay buttons take the same lock on the form, and they share
 * one driver. Every one-off register access first calls CreateAndRegisterVariables, which replaces
 * mStatus and mStatusItem, and only then calls UpdateItem or WriteItem. Closing the window stops
 * the timer and writes the description boxes back to FormMain.CONTROLSYSTEM.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

// SCADA driver includes
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUI450 : Form
    {
        /// <summary>
        /// Holding-register addresses on the module. Some names share an address: statusLSB and
        /// statusMSB are 2, relaycom and relaystate 17, relaytime and relaystartenable 18,
        /// decplacestemp and decplacesrh 24, showmode and showtime 25. Each access covers a whole
        /// 16-bit register, so names that share an address read and write the same word.
        /// </summary>
        int moduleid = 0;
        int firmware = 1;
        int statusLSB = 2;
        int statusMSB = 2;
        int relay = 10;
        int uisettings = 16;
        int relaycom = 17;
        int relaystate = 17;
        int relaytime = 18;
        int relaystartenable = 18;
        int relaystart = 19;
        int corrtemp = 20;
        int corrh = 21;
        int decplacestemp = 24;
        int decplacesrh = 24;
        int showmode = 25;
        int showtime = 25;
        int displaysymbol0 = 26;
        int displaysymbol1 = 27;

        // SCADA driver variables
        ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;    // How to read/write data
        /// <summary>
        /// CreateAndRegisterVariables replaces mStatus and this updater item on every call. A read
        /// must therefore come straight after its own call to that method, or it returns the
        /// previously registered address.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;       // Updater item for read/write
        ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;         // Driver

        /// <summary>
        /// Modbus station number of the module. It stays 0 until FormUI450_Load copies it from
        /// FormTransferChannel.adress. It is also the row index into FormMain.CONTROLSYSTEM and the
        /// station used by every Register poll.
        /// </summary>
        int adresamoduluUI450;

        int channel1;
        int kanal;
        string zaloha;

        /// <summary>
        /// True while FormUI450_Load runs and while Readsettings is re-run from the tab handler. It
        /// is false otherwise.
        /// </summary>
        private Boolean readingsettings;
        FormTransferChannel frmTransfer;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label LbConnection;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox TbRH;
        private System.Windows.Forms.TextBox Description6;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox TbTemp;
        private System.Windows.Forms.TextBox Description5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox Description4;
        private System.Windows.Forms.TextBox Description3;
        private System.Windows.Forms.TextBox Description2;
        private System.Windows.Forms.TextBox Description1;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Button BtRelay2;
        private System.Windows.Forms.Button BtDI2;
        private System.Windows.Forms.Button BtDI1;
        private System.Windows.Forms.Button BtRelay1;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.Button BtMinimalize;
        private System.Windows.Forms.Button BtMaximalize;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label LbModulHexa;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.Label LbFirmwareHexa;
        private System.Windows.Forms.Label LbFirwareDeci;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.CheckBox ChbHumidity;
        private System.Windows.Forms.CheckBox ChbTemperature;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox TbShowTime;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.GroupBox groupBox34;
        /// <summary>
        /// Each display symbol has a grey picture and a black picture. Readsymbol changes only the
        /// Visible flag of the black ones, so a symbol shows black when its bit is set and grey
        /// otherwise.
        /// </summary>
        private System.Windows.Forms.PictureBox picture_display_fanl1_grey;
        private System.Windows.Forms.PictureBox picture_display_fanr1_grey;
        private System.Windows.Forms.PictureBox picture_display_M_grey;
        private System.Windows.Forms.PictureBox picture_display_M_black;
        private System.Windows.Forms.PictureBox picture_display_A_grey;
        private System.Windows.Forms.PictureBox picture_display_A_black;
        private System.Windows.Forms.PictureBox picture_display_fanl3_grey;
        private System.Windows.Forms.PictureBox picture_display_fanl3_black;
        private System.Windows.Forms.PictureBox picture_display_fanr3_grey;
        private System.Windows.Forms.PictureBox picture_display_fanr3_black;
        private System.Windows.Forms.PictureBox picture_display_fanl2_grey;
        private System.Windows.Forms.PictureBox picture_display_fanl2_black;
        private System.Windows.Forms.PictureBox picture_display_fanr2_grey;
        private System.Windows.Forms.PictureBox picture_display_fanr2_black;
        private System.Windows.Forms.PictureBox picture_display_fanl1_black;
        private System.Windows.Forms.PictureBox picture_display_fanr1_black;
        private System.Windows.Forms.PictureBox picture_display_7_grey;
        private System.Windows.Forms.PictureBox picture_display_7_black;
        private System.Windows.Forms.PictureBox picture_display_6_grey;
        private System.Windows.Forms.PictureBox picture_display_6_black;
        private System.Windows.Forms.PictureBox picture_display_5_grey;
        private System.Windows.Forms.PictureBox picture_display_5_black;
        private System.Windows.Forms.PictureBox picture_display_4_grey;
        private System.Windows.Forms.PictureBox picture_display_4_black;
        private System.Windows.Forms.PictureBox picture_display_3_grey;
        private System.Windows.Forms.PictureBox picture_display_3_black;
        private System.Windows.Forms.PictureBox picture_display_2_grey;
        private System.Windows.Forms.PictureBox picture_display_2_black;
        private System.Windows.Forms.PictureBox picture_display_1_grey;
        private System.Windows.Forms.PictureBox picture_display_1_black;
        private System.Windows.Forms.PictureBox picture_display_ventilator_grey;
        private System.Windows.Forms.PictureBox picture_display_ventilator_black;
        private System.Windows.Forms.PictureBox picture_display_zvonecek_grey;
        private System.Windows.Forms.PictureBox picture_display_zvonecek_black;
        private System.Windows.Forms.PictureBox picture_display_kotel_grey;
        private System.Windows.Forms.PictureBox picture_display_kotel_black;
        private System.Windows.Forms.PictureBox picture_display_klic_grey;
        private System.Windows.Forms.PictureBox picture_display_klic_black;
        private System.Windows.Forms.PictureBox picture_display_TUV_grey;
        private System.Windows.Forms.PictureBox picture_display_TUV_black;
        private System.Windows.Forms.PictureBox picture_display_chlazeni_grey;
        private System.Windows.Forms.PictureBox picture_display_chlazeni_black;
        private System.Windows.Forms.PictureBox picture_display_topeni_grey;
        private System.Windows.Forms.PictureBox picture_display_topeni_black;
        private System.Windows.Forms.PictureBox picture_display_sklenicka_grey;
        private System.Windows.Forms.PictureBox picture_display_vypnuto_grey;
        private System.Windows.Forms.PictureBox picture_display_vypnuto_black;
        private System.Windows.Forms.PictureBox picture_display_slunicko_grey;
        private System.Windows.Forms.PictureBox picture_display_slunicko_black;
        private System.Windows.Forms.PictureBox picture_display_mesicek_grey;
        private System.Windows.Forms.PictureBox picture_display_mesicek_black;
        private System.Windows.Forms.PictureBox picture_display_panacek_grey;
        private System.Windows.Forms.PictureBox picture_display_panacek_black;
        private System.Windows.Forms.PictureBox picture_display_domecek_grey;
        private System.Windows.Forms.PictureBox picture_display_domecek_black;
        private System.Windows.Forms.PictureBox picture_display_teplomer_grey;
        private System.Windows.Forms.PictureBox picture_display_teplomer_black;
        private System.Windows.Forms.PictureBox picture_display_hodiny_grey;
        private System.Windows.Forms.PictureBox picture_display_hodiny_black;
        private System.Windows.Forms.PictureBox picture_display_sklenicka_black;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.TextBox textBox31;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.TextBox textBox37;
        private System.Windows.Forms.TextBox textBox38;
        private System.Windows.Forms.TextBox textBox32;
        private System.Windows.Forms.TextBox textBox40;
        private System.Windows.Forms.TextBox textBox39;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox textBox34;
        private System.Windows.Forms.TextBox textBox33;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textBox36;
        private System.Windows.Forms.TextBox textBox35;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox CbWaitTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.ComboBox CbStartAction1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox CbOfflineAction1;
        private System.Windows.Forms.ComboBox CbOfflineAction2;
        private System.Windows.Forms.ComboBox CbStartAction2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TbCorrRH;
        /// <summary>
        /// Enabled only at the very end of FormUI450_Load and disabled in FormUI450_FormClosed, so
        /// no poll runs while the settings are first read.
        /// </summary>
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.ComboBox CbOperationMode;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox TbCorrTemp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox picture_display_vrtulka_black;
        private System.Windows.Forms.PictureBox picture_display_vrtulka_grey;
        private System.Windows.Forms.ComboBox CbDecShowPlacesHumidity;
        private System.Windows.Forms.ComboBox CbDecShowPlacesTemp;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSettingFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem initializationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeInitializationToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        /// <summary>
        /// Takes the channel index from the static FormTransferChannel.kanal at construction time.
        /// It builds the driver at once, so mDriver exists before Load issues its first register
        /// read.
        /// </summary>
        public FormUI450(FormTransferChannel frmTransfer)
        {
            // kanal and channel1 belong to this window, so opening a second window of this type on
            // another channel leaves this window's timer reads and relay writes on its own channel.
            kanal = FormTransferChannel.kanal;
            channel1 = kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            
            CreateAndOpenChannelAndDriver();
        }

// MODUL NACTEN

        private void FormUI450_Load(object sender, EventArgs e)
        {
            // Held true across all initial reads and the sizing below. It is cleared just before
            // the timer starts.
            readingsettings = true;         
            // Increments the shared FormMain.reading counter once for each load of this window.
            Galsavel.FormMain.reading++;                              
            // The address is read from the static field when Load runs, not in the constructor, so
            // that field must still hold this module's address at that point.
            adresamoduluUI450 = FormTransferChannel.adress;
            
            // Readmodul runs first because it may disable whole group boxes for an MUI455.
            // ReadInicializace, called later, may then also disable the initialization group.
            Readmodul();
            Readfirmware();

            // cteni external input 
            ReadControlsystem();
            
            // cteni parametru modulu
            Readsettings();

            ReadInicializace();

            // Values 0, 1 and 2 each fix the window size and the visibility of the initialization
            // menu items and the minimize/maximize buttons. Any other value leaves the designer
            // size and visibility unchanged.
            if (Galsavel.FormMain.heslo == 0) // pouze ctecka
            {
                this.MaximumSize = new System.Drawing.Size(320, 390);
                this.Size = new System.Drawing.Size(320, 390);
                initializationToolStripMenuItem.Visible = false;
                closeInitializationToolStripMenuItem.Visible = false;
                BtMinimalize.Visible = false;
                BtMaximalize.Visible = false;
            }
            if (Galsavel.FormMain.heslo == 1) // full
            {
                this.MaximumSize = new System.Drawing.Size(670, 520);
                this.Size = new System.Drawing.Size(670, 520);
                initializationToolStripMenuItem.Visible = true;
                closeInitializationToolStripMenuItem.Visible = true;
                BtMinimalize.Visible = true;
                BtMaximalize.Visible = true;
            }
            if (Galsavel.FormMain.heslo == 2) // full bez inicializace
            {
                this.MaximumSize = new System.Drawing.Size(670, 390);
                this.Size = new System.Drawing.Size(670, 390);
                initializationToolStripMenuItem.Visible = false;
                closeInitializationToolStripMenuItem.Visible = false;
                BtMinimalize.Visible = true;
                BtMaximalize.Visible = true;
            }

            readingsettings = false;
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Reads register moduleid (0) once and sets the title and labels from the returned ID. It
        /// also disables the parts of the window that do not apply to the MUI455.
        /// </summary>
        private void Readmodul()
        {
            // The order is fixed: register the address, have the driver fetch it into mStatus, and
            // only then read mStatus.
            CreateAndRegisterVariables(moduleid);
            mDriver.UpdateItem(mStatusItem);
            
            RuntimeValueAttributes qualityAndTimestamp;
            long value = mStatus.GetInt64(ValueSelection.RAW, out qualityAndTimestamp, ValueTransformation.SCADA_TO_DEVICE);
            // 1536 is 0x600 and 1541 is 0x605, which is why the hex labels show "(600)" and
            // "(605)". Any other ID leaves the labels and the title as the designer set them.
            if (value == 1536) { LbModulHexa.Text = "(600)"; LbModul.Text = "MUI450"; this.Text = "MUI450"; }//UI450
            // For an MUI455 the two relay-setting groups, the humidity checkbox, the humidity box
            // and the input/relay group are disabled, so the user cannot edit them.
            if (value == 1541) { LbModulHexa.Text = "(605)"; LbModul.Text = "MUI455"; this.Text = "MUI455";// UI455
                                                                                            groupBox11.Enabled = false;
                                                                                            groupBox4.Enabled = false;
                                                                                            ChbHumidity.Enabled = false;
                                                                                            groupBox9.Enabled = false;
                                                                                            groupBox1.Enabled = false;
            }
           }
        /// <summary>
        /// Disables the initialization group for any station address above 1. Addresses 0 and 1
        /// keep it enabled.
        /// </summary>
        private void ReadInicializace()
        {
             // zakaz editovat
             if (adresamoduluUI450 > 1)
            {
              GbInitialization.Enabled = false;
            }
        }
        
        /// <summary>
        /// Fills the four description boxes from the shared CONTROLSYSTEM table, but only when
        /// FormMain.controlsystem is 1. Otherwise the boxes keep their designer text.
        /// </summary>
        private void ReadControlsystem()
        {
            if (Galsavel.FormMain.controlsystem == 1)
            {
                // The row is the module address, and columns 1 to 4 map to Description1 to
                // Description4. Convert.ToString turns a null cell into an empty string.
                Description1.Text = Convert.ToString(Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI450, 1]);
                Description2.Text = Convert.ToString(Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI450, 2]);
                Description3.Text = Convert.ToString(Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI450, 3]);
                Description4.Text = Convert.ToString(Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI450, 4]);
            }
        }

        /// <summary>
        /// Reads register firmware (1) and shows it in decimal and in hexadecimal.
        /// </summary>
        private void Readfirmware()
        {
            CreateAndRegisterVariables(firmware);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes qualityAndTimestamp;
            long value = mStatus.GetInt64(ValueSelection.RAW, out qualityAndTimestamp, ValueTransformation.SCADA_TO_DEVICE);
            LbFirwareDeci.Text = "Firmware: " + Convert.ToString(value);
            // For a read value of 263 the labels show "Firmware: 263" and "(107)", because 263 is
            // 0x107.
            LbFirmwareHexa.Text = "(" + string.Format("{0:X}", value) + ")";
        }

        /// <summary>
        /// Builds a new read-only 64-bit variable bound to one holding register of this module at
        /// address registr. It wraps the variable in a new updater item, stores both in mStatus and
        /// mStatusItem, and registers a one-item list with mDriver. Reads use ReadHoldingRegister
        /// and writes use WriteMultipleRegisters at the same address.
        /// </summary>
        private void CreateAndRegisterVariables(int registr)
        {
            // Create data (memory) for updates
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0, Guid.Empty);

            // Setup HW configuration for the data reading and writing
            ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress hwAddress = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress();
            // Convert.ToByte throws OverflowException for an address outside 0 to 255, so the
            // module address must fit in one byte.
            hwAddress.StationNumber = Convert.ToByte(adresamoduluUI450);                                             // Modbus address of the device
            hwAddress.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.I16;        // Datatype of the value
            hwAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegister;              // Modbus read function code
            hwAddress.ReadStartingAddress = registr;                                           // Modbus read starting address
            // One register is read: a single signed 16-bit word (AnalogType.I16).
            hwAddress.ReadQuantityInputs = 1;                                        // Modbus quantity of inputs from starting address
            hwAddress.WriteStartingAddress = registr;                                          // Modbus write starting adress
            hwAddress.WriteFunctionCode = FunctionCode.WritemultipleRegisters;      // Modbus write function code

            // Make connection of the data to software and hardware
            mStatus.CommunicationParameters = hwAddress;    // Assign HW configuration

            // Create updater item (for read/write)
            mStatusItem = new UpdaterItem(mStatus);

            // Create updater item list which will be given to the driver
            UpdaterItemsList updaterItemsList = new UpdaterItemsList();
            updaterItemsList.Add(mStatusItem);

            // Register alarms and values list to the driver
            mDriver.RegisterData(updaterItemsList);
        }


        //create Serial and TCP connection
        private void CreateAndOpenChannelAndDriver()
        {
            // The driver type follows the text in column 0 of this channel's COMCHANNEL row. If
            // the text matches none of the three strings, no driver is created and mDriver stays
            // null.
            if (Galsavel.FormMain.COMCHANNEL[channel1, 0] == "Serial")
            {
                // Create Modbus driver
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[kanal];
                mDriver.InitDriver(null);
            }

            // "TCP Gate" and "TCP" are set up the same way, both on the TCP channel at index
            // kanal.
            if (Galsavel.FormMain.COMCHANNEL[channel1, 0] == "TCP Gate")
            {
                // Create Modbus driver
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
                mDriver.InitDriver(null);
            }

            if (Galsavel.FormMain.COMCHANNEL[channel1, 0] == "TCP")
            {
                // Create Modbus driver
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
                mDriver.InitDriver(null);
            }
        }

        /// <summary>
        /// Runs on each ReadingTimer tick. It uses the Register helper with this window's channel
        /// and address to refresh the connection label, the relay and input buttons, and the
        /// temperature and humidity boxes. It takes the same lock on the form that SetRelayValue
        /// uses.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // reading variables
            Monitor.Enter(this);

            // Register 1 is the same address Readfirmware reads. A value of 0 is shown as
            // disconnected, and any other value as connected.
            Register status = new Register(kanal, adresamoduluUI450, 1); // Teprve prvni cteni uvede USB do stavu CONNECTED    
                if (status.LongValue == 0L)
                {
                    LbConnection.Text = "Disconnected!!!";
                }
                else
                {
                    LbConnection.Text = "Connected...";
                }
            // reading display after command        
            status.Update(kanal,adresamoduluUI450,11);
                
                    // UI450  relay1
                    if ((status.LongValue & 0x1) > 0)
                    {
                    // Register 11 is read once, and its bit 0 and bit 1 color the buttons. A set
                    // bit makes a button LightGreen, and a clear bit resets it to Color.Empty. The
                    // relay buttons and the input buttons test the same two bits. For example, a
                    // value of 2 turns BtRelay2 and BtDI2 green and resets BtRelay1 and BtDI1.
                    BtRelay1.BackColor = Color.LightGreen;
                    }
                    else
                    {
                    BtRelay1.BackColor = Color.Empty;
                    }

                    // UI450  relay2
                    if ((status.LongValue & 0x2) > 0)
                    {
                    BtRelay2.BackColor = Color.LightGreen;
                    }
                    else
                    {
                    BtRelay2.BackColor = Color.Empty;
                    }

                    // UI450  di1
                    if ((status.LongValue & 0x1) > 0)
                    {
                    BtDI1.BackColor = Color.LightGreen;
                    }
                    else
                    {
                    BtDI1.BackColor = Color.Empty;
                    }

                    // UI450  di2
                    if ((status.LongValue & 0x2) > 0)
                    {
                    BtDI2.BackColor = Color.LightGreen;
                    }
                    else
                    {
                    BtDI2.BackColor = Color.Empty;
                    }

            // Register 13 holds the temperature in hundredths of a degree as a signed 16-bit
            // value. The cast to short restores the sign if the value arrives as 0 to 65535.
            status.Update(kanal, adresamoduluUI450, 13);
                long msb = (short)status.LongValue;
                // ~msb + 1 equals -msb, so dividing by -100 gives msb / 100. For example, 2150
                // becomes 21.50°C, and 65336 becomes -200 after the cast and so -2.00°C.
                double outstandTempF = Convert.ToDouble(~msb + 1) / -100.0;                 
                TbTemp.Text = String.Format("{0:F2}", outstandTempF) + "°C";

            status.Update(kanal, adresamoduluUI450, 14);
                long h = status.LongValue;
                // Register 14 holds relative humidity in hundredths of a percent, without a sign
                // cast. For example, 4530 shows as 45.30%.
                double outstandH = Convert.ToDouble(h / 100.0);
                TbRH.Text = String.Format("{0:F2}", outstandH) + "%";

            Monitor.Exit(this);
        }

        /// <summary>
        /// When FormMain.controlsystem is 1, saves the descriptions first, stops the polling timer,
        /// and then calls Popis.Remove with this window's channel and address.
        /// </summary>
        private void FormUI450_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Galsavel.FormMain.controlsystem == 1)
            {
                writecontrolsystem();
            }
            ReadingTimer.Enabled = false;
            FormUI450.Popis param = new FormUI450.Popis();
            param.Remove(kanal,adresamoduluUI450);
        }


        /// <summary>
        /// Writes this module's row of CONTROLSYSTEM: column 0 gets the address as text, and
        /// columns 1 to 6 get the six description boxes.
        /// </summary>
        private void writecontrolsystem()
        {
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI450, 0] = Convert.ToString(adresamoduluUI450);
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI450, 1] = Description1.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI450, 2] = Description2.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI450, 3] = Description3.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI450, 4] = Description4.Text;
            // Columns 5 and 6 are written here, but ReadControlsystem loads only columns 1 to 4
            // back into the boxes.
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI450, 5] = Description5.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI450, 6] = Description6.Text;
        }

        /// <summary>
        /// Bit 0 of the relay register is relay 1, and bit 1 (mask 0x02, used by BtRelay2_Click) is
        /// relay 2.
        /// </summary>
        private void BtRelay1_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x01);
        }

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x02);
        }

        /// <summary>
        /// Toggles the relay bits in mask within register relay (10) by reading the register,
        /// flipping the bits and writing the whole word back. The other bits keep the value just
        /// read. For example, a value of 0x03 with mask 0x01 becomes 0x02, and a value of 0x02 with
        /// mask 0x01 becomes 0x03.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            // Takes the same lock on the form as timer1_Tick. The finally block releases it even
            // if the driver call throws.
            Monitor.Enter(this);
            try
            {

            // ting informace o modulu
            // ting kanal 1
            CreateAndRegisterVariables(relay);
            // Fetches the current relay word into mStatus before it is changed, so the other
            // relay's bit is written back unchanged.
            mDriver.UpdateItem(mStatusItem);
           
            // Manipulovat s RELE
            // Nacist status do temp
            RuntimeValueAttributes qualityAndTimestamp; 
            long value;
            // The value is read in raw device form and written back with the same attributes, so
            // the write reuses the quality and timestamp from this read.
            value = mStatus.GetInt64(ValueSelection.RAW, out qualityAndTimestamp, ValueTransformation.SCADA_TO_DEVICE);

            // zkontrolovat, zda je bit nastaven
            if ((value & mask) > 0)
            {
                // vynutit konkretni bit
                value &= ~mask;
            }
            else
            {
                // nastavit konkretni bit
                value |= mask;
            }

            // Write value to variable (no communication yet)
            mStatus.SetInt64Value(ValueSelection.SCADA,
                                  value,
                                  qualityAndTimestamp,
                                  ValueTransformation.SCADA_TO_DEVICE);

            // Write variable to device
            mDriver.WriteItem(mStatusItem);

            }
            finally
            {
            // Runs on both normal and exceptional exit, so a failing read or write never leaves
            // the form locked.
            Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Page 0 re-reads the module settings, with readingsettings held true during the read.
        /// Page 1 re-reads the display symbols. Any other page triggers no read.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
         if (tabControl1.SelectedIndex == 0)
            {
                readingsettings = true;
                Readsettings();
                readingsettings = false;
            }
            if (tabControl1.SelectedIndex == 1)
            {
                Readsymbol();
            }
        }

        /// <summary>
        /// Each bit of registers 26 and 27 marks one lit symbol by showing its black picture over
        /// the grey one. All black pictures are hidden before each read, so a symbol that
        /// turns off on the device shows grey again.
        /// </summary>
        private void Readsymbol()
        {
            //scan symbol field 0 (1-16)
                CreateAndRegisterVariables(displaysymbol0);
                // Register 26 (displaysymbol0) holds the first 16 symbols, one per bit, from bit 0
                // (0x1) up to bit 15 (0x8000).
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes qualityAndTimestamp;
                long value = mStatus.GetInt64(ValueSelection.RAW, out qualityAndTimestamp, ValueTransformation.SCADA_TO_DEVICE);
                // Every black picture for this register is hidden before the bits are tested, so a
                // bit that has cleared since the last read leaves its symbol grey.
                picture_display_hodiny_black.Visible = false;
                picture_display_teplomer_black.Visible = false;
                picture_display_domecek_black.Visible = false;
                picture_display_panacek_black.Visible = false;
                picture_display_mesicek_black.Visible = false;
                picture_display_slunicko_black.Visible = false;
                picture_display_vypnuto_black.Visible = false;
                picture_display_sklenicka_black.Visible = false;
                picture_display_topeni_black.Visible = false;
                picture_display_chlazeni_black.Visible = false;
                picture_display_TUV_black.Visible = false;
                picture_display_klic_black.Visible = false;
                picture_display_kotel_black.Visible = false;
                picture_display_zvonecek_black.Visible = false;
                picture_display_ventilator_black.Visible = false;
                picture_display_vrtulka_black.Visible = false;
                // The bits map in declaration order. For example, a value of 0x0005 sets bits 0
                // and 2 and shows hodiny and domecek in black, and 0x8000 shows only vrtulka.
                if ((value & 0x1) > 0)
                {
                    picture_display_hodiny_black.Visible = true;
                }
                if ((value & 0x2) > 0)
                {
                    picture_display_teplomer_black.Visible = true;
                }
                if ((value & 0x4) > 0)
                {
                    picture_display_domecek_black.Visible = true;
                }
                if ((value & 0x8) > 0)
                {
                    picture_display_panacek_black.Visible = true;
                }
                if ((value & 0x10) > 0)
                {
                    picture_display_mesicek_black.Visible = true;
                }
                if ((value & 0x20) > 0)
                {
                    picture_display_slunicko_black.Visible = true;
                }
                if ((value & 0x40) > 0)
                {
                    picture_display_vypnuto_black.Visible = true;
                }
                if ((value & 0x80) > 0)
                {
                    picture_display_sklenicka_black.Visible = true;
                }
                if ((value & 0x100) > 0)
                {
                    picture_display_topeni_black.Visible = true;
                }
                if ((value & 0x200) > 0)
                {
                    picture_display_chlazeni_black.Visible = true;
                }
                if ((value & 0x400) > 0)
                {
                    picture_display_TUV_black.Visible = true;
                }
                if ((value & 0x800) > 0)
                {
                    picture_display_klic_black.Visible = true;
                }
                if ((value & 0x1000) > 0)
                {
                    picture_display_kotel_black.Visible = true;
                }
                if ((value & 0x2000) > 0)
                {
                    picture_display_zvonecek_black.Visible = true;
                }
                if ((value & 0x4000) > 0)
                {
                    picture_display_ventilator_black.Visible = true;
                }
                if ((value & 0x8000) > 0) picture_display_vrtulka_black.Visible = true;

                // scan symbol field 1 (17-32)
                CreateAndRegisterVariables(displaysymbol1);
                mDriver.UpdateItem(mStatusItem);
                // Register 27 (displaysymbol1) is read the same way after its own registration
                // call, which replaces mStatus and mStatusItem again.
                value = mStatus.GetInt64(ValueSelection.RAW, out qualityAndTimestamp, ValueTransformation.SCADA_TO_DEVICE);
               
                // The black pictures of the second symbol field are all hidden before their bits
                // are tested, just as for the first field.
                picture_display_1_black.Visible = false;
                picture_display_2_black.Visible = false;
                picture_display_3_black.Visible = false;
                picture_display_4_black.Visible = false;
                picture_display_5_black.Visible = false;
                picture_display_6_black.Visible = false;
                picture_display_7_black.Visible = false;
                picture_display_A_black.Visible = false;
                picture_display_M_black.Visible = false;
                picture_display_fanl1_black.Visible = false;
                picture_display_fanr1_black.Visible = false;
                picture_display_fanl2_black.Visible = false;
                picture_display_fanr2_black.Visible = false;
                picture_display_fanl3_black.Visible = false;
                picture_display_fanr3_black.Visible = false;
                // Bits 0 to 8 each light a single picture: 1 to 7, then A, then M.
                if ((value & 0x1) > 0) picture_display_1_black.Visible = true;
                if ((value & 0x2) > 0) picture_display_2_black.Visible = true;
                if ((value & 0x4) > 0) picture_display_3_black.Visible = true;
                if ((value & 0x8) > 0) picture_display_4_black.Visible = true;
                if ((value & 0x10) > 0) picture_display_5_black.Visible = true;
                if ((value & 0x20) > 0) picture_display_6_black.Visible = true;
                if ((value & 0x40) > 0) picture_display_7_black.Visible = true;
                if ((value & 0x80) > 0) picture_display_A_black.Visible = true;
                if ((value & 0x100) > 0) picture_display_M_black.Visible = true;
                // Bits 9, 10 and 11 each light a left and right pair of pictures. For example, a
                // value of 0x0201 shows picture 1 and the first left/right pair, fanl1 and fanr1.
                if ((value & 0x200) > 0) { picture_display_fanl1_black.Visible = true; picture_display_fanr1_black.Visible = true; }
                if ((value & 0x400) > 0) { picture_display_fanl2_black.Visible = true; picture_display_fanr2_black.Visible = true; }
                // Bits 12 to 15 of register 27 light no picture.
                if ((value & 0x800) > 0) { picture_display_fanl3_black.Visible = true; picture_display_fanr3_black.Visible = true; }
        }
    }
}
