using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    /// <summary>
    /// The designer controls, the Modbus variables and the calibration state all live on this form.
    /// br, playrozsah, registr, oldregistr and x are static, so every open Form620 window reads and
    /// writes the same copies of them.
    /// </summary>
    public class Form620 : Form
    {

        #region Pole promenych

            //promenne
            public int y;
            public int s;
            public int s2;
            public int adresamodulu;
            /// <summary>
            /// Station number of the module this window talks to. Form620_Load sets it from
            /// FormTransferChannel.adress before any register access. CreateAndRegisterVariables100
            /// passes it through Convert.ToByte, so values outside 0 to 255 throw there. It also
            /// indexes the CONTROLSYSTEM row and keys the Blocks and FormResume lookups.
            /// </summary>
            private int adresamodulu620;

            /// <summary>
            /// Baud code that writealltoeeprom places in the high byte of register 3.
            /// CbBaudrate_SelectedIndexChanged sets it to 10 to 17 for the eight listed rates.
            /// Form620_Load resets it to 13, the code that handler gives to 9600.
            /// </summary>
            public static int br;

            /// <summary>
            /// The four CbSetAO*_SelectedIndexChanged handlers write to the module only while this
            /// is 1. Form620_Load holds it at 0 while readAO fills the boxes, so those fills are
            /// not sent back.
            /// </summary>
            public static int playrozsah;
            /// <summary>
            /// Trial value for the offset or span register during calibration. Each loop pass
            /// writes it, measures the output, and moves it by the computed step.
            /// </summary>
            public static int registr;
            /// <summary>
            /// Holds the value registr had before the last step, so oldregistr minus registr in the
            /// log is the negative of that step. Because it is static, it carries over between
            /// calls and between windows.
            /// </summary>
            public static int oldregistr;
            public static int x;

            public static double r1;
            public static double r2;
            public static double r3;
            public static double r4;
            public static double r5;
            public static double r6;
            public static double r7;
            public static double r8;

            public static double d1;
            public static double d2;
            public static double d3;
            public static double d4;
            public static double d5;
            public static double d6;
            public static double d7;
            public static double d8;

            public long m;
            public long value7;
            public long teplota;
            public long z;
            public double teplotacidla;
            public double value;
            /// <summary>
            /// AO1 to AO4 hold the last accepted text of CbSetAO1 to CbSetAO4. They are refreshed
            /// on click and after each successful write, and copied back into the box whenever an
            /// entry is rejected.
            /// </summary>
            public string AO1;
            public string AO2;
            public string AO3;
            public string AO4;
            public string AO5;
            public string AO6;
            public string AO7;
            public string AO8;
            public string limitaAO1;
            public string limitaAO2;
            public string time_now;
            public string v;
            public bool writeerror;
            public bool readerror;

            /// <summary>
            /// kanal and channel get the same value in the constructor. channel indexes COMCHANNEL,
            /// while kanal selects the channel object and keys the Blocks and FormResume lookups.
            /// </summary>
            private int kanal;
            private int channel;

            /// <summary>
            /// Last line read from the meter. It is parsed into zmerenyproud by fixed character
            /// positions, so its layout must match those positions.
            /// </summary>
            public string inputproud;
            public double zmerenyproud;

            /// <summary>
            /// Variable for the first register of the most recently registered block. Every write
            /// in this form, and several reads, go through it and mStatusItem, so the block for the
            /// target address has to be registered right before.
            /// </summary>
            private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
            /// <summary>
            /// One variable per register of the latest block; element i reads from the block's
            /// start plus i. A new array replaces it on each CreateAndRegisterVariables100 call.
            /// </summary>
            private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;
            private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
            /// <summary>
            /// Set by CreateAndOpenChannelAndDriver. It stays null, or keeps its earlier value,
            /// when the channel type string matches none of Serial, TCP Gate or TCP.
            /// </summary>
            private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
            /// <summary>
            /// Used only on close, to call BlockRemove for this module's address.
            /// </summary>
            private FormTransferChannel frmTransfer;
            /// <summary>
            /// Disposes the designer container, which holds ReadingTimer and the SerialPort made in
            /// InitializeComponent. The shared meter port that Form620_Load assigns to serialPort1
            /// is not added to that container.
            /// </summary>
            protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form620));
                this.groupBox7 = new System.Windows.Forms.GroupBox();
                this.BtWritetoeeprom = new System.Windows.Forms.Button();
                this.LbModul = new System.Windows.Forms.Label();
                this.LbModulHexa = new System.Windows.Forms.Label();
                this.LbFirmwareHexa = new System.Windows.Forms.Label();
                this.LbFirmware = new System.Windows.Forms.Label();
                this.label2 = new System.Windows.Forms.Label();
                this.LbAdress = new System.Windows.Forms.Label();
                this.label49 = new System.Windows.Forms.Label();
                this.CbBaudrate = new System.Windows.Forms.ComboBox();
                this.label48 = new System.Windows.Forms.Label();
                this.CbNewadress = new System.Windows.Forms.ComboBox();
                this.groupBox4 = new System.Windows.Forms.GroupBox();
                this.Description2 = new System.Windows.Forms.TextBox();
                this.Description1 = new System.Windows.Forms.TextBox();
                this.label64 = new System.Windows.Forms.Label();
                this.Description4 = new System.Windows.Forms.TextBox();
                this.Description3 = new System.Windows.Forms.TextBox();
                this.label63 = new System.Windows.Forms.Label();
                this.CbSetAO1 = new System.Windows.Forms.ComboBox();
                this.CbSetAO2 = new System.Windows.Forms.ComboBox();
                this.label62 = new System.Windows.Forms.Label();
                this.CbSetAO4 = new System.Windows.Forms.ComboBox();
                this.CbSetAO3 = new System.Windows.Forms.ComboBox();
                this.Lb = new System.Windows.Forms.Label();
                this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
                this.textBox4 = new System.Windows.Forms.TextBox();
                this.groupBox1 = new System.Windows.Forms.GroupBox();
                this.checkBox4 = new System.Windows.Forms.CheckBox();
                this.checkBox3 = new System.Windows.Forms.CheckBox();
                this.checkBox2 = new System.Windows.Forms.CheckBox();
                this.checkBox1 = new System.Windows.Forms.CheckBox();
                this.button1 = new System.Windows.Forms.Button();
                this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
                this.menuStrip1 = new System.Windows.Forms.MenuStrip();
                this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.initializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.closeInitializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.statusStrip1 = new System.Windows.Forms.StatusStrip();
                this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
                this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
                this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                this.groupBox7.SuspendLayout();
                this.groupBox4.SuspendLayout();
                this.groupBox1.SuspendLayout();
                this.menuStrip1.SuspendLayout();
                this.statusStrip1.SuspendLayout();
                this.SuspendLayout();
                // 
                // groupBox7
                // 
                this.groupBox7.Controls.Add(this.BtWritetoeeprom);
                this.groupBox7.Controls.Add(this.LbModul);
                this.groupBox7.Controls.Add(this.LbModulHexa);
                this.groupBox7.Controls.Add(this.LbFirmwareHexa);
                this.groupBox7.Controls.Add(this.LbFirmware);
                this.groupBox7.Controls.Add(this.label2);
                this.groupBox7.Controls.Add(this.LbAdress);
                this.groupBox7.Controls.Add(this.label49);
                this.groupBox7.Controls.Add(this.CbBaudrate);
                this.groupBox7.Controls.Add(this.label48);
                this.groupBox7.Controls.Add(this.CbNewadress);
                this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.groupBox7.Location = new System.Drawing.Point(156, 27);
                this.groupBox7.Name = "groupBox7";
                this.groupBox7.Size = new System.Drawing.Size(150, 210);
                this.groupBox7.TabIndex = 4;
                this.groupBox7.TabStop = false;
                this.groupBox7.Text = "Settings";
                // 
                // BtWritetoeeprom
                // 
                this.BtWritetoeeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.BtWritetoeeprom.Image = ((System.Drawing.Image)(resources.GetObject("BtWritetoeeprom.Image")));
                this.BtWritetoeeprom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.BtWritetoeeprom.Location = new System.Drawing.Point(9, 126);
                this.BtWritetoeeprom.Name = "BtWritetoeeprom";
                this.BtWritetoeeprom.Size = new System.Drawing.Size(135, 23);
                this.BtWritetoeeprom.TabIndex = 46;
                this.BtWritetoeeprom.Text = "Write to eeprom";
                this.BtWritetoeeprom.UseVisualStyleBackColor = true;
                this.BtWritetoeeprom.Click += new System.EventHandler(this.BtWritetoeeprom_Click);
                // 
                // LbModul
                // 
                this.LbModul.AutoSize = true;
                this.LbModul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.LbModul.ForeColor = System.Drawing.SystemColors.ControlText;
                this.LbModul.Location = new System.Drawing.Point(6, 19);
                this.LbModul.Name = "LbModul";
                this.LbModul.Size = new System.Drawing.Size(39, 13);
                this.LbModul.TabIndex = 0;
                this.LbModul.Text = "Modul:";
                // 
                // LbModulHexa
                // 
                this.LbModulHexa.AutoSize = true;
                this.LbModulHexa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.LbModulHexa.ForeColor = System.Drawing.SystemColors.ControlText;
                this.LbModulHexa.Location = new System.Drawing.Point(92, 19);
                this.LbModulHexa.Name = "LbModulHexa";
                this.LbModulHexa.Size = new System.Drawing.Size(13, 13);
                this.LbModulHexa.TabIndex = 0;
                this.LbModulHexa.Text = "0";
                // 
                // LbFirmwareHexa
                // 
                this.LbFirmwareHexa.AutoSize = true;
                this.LbFirmwareHexa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.LbFirmwareHexa.ForeColor = System.Drawing.SystemColors.ControlText;
                this.LbFirmwareHexa.Location = new System.Drawing.Point(92, 40);
                this.LbFirmwareHexa.Name = "LbFirmwareHexa";
                this.LbFirmwareHexa.Size = new System.Drawing.Size(13, 13);
                this.LbFirmwareHexa.TabIndex = 0;
                this.LbFirmwareHexa.Text = "0";
                // 
                // LbFirmware
                // 
                this.LbFirmware.AutoSize = true;
                this.LbFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.LbFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
                this.LbFirmware.Location = new System.Drawing.Point(6, 39);
                this.LbFirmware.Name = "LbFirmware";
                this.LbFirmware.Size = new System.Drawing.Size(52, 13);
                this.LbFirmware.TabIndex = 0;
                this.LbFirmware.Text = "Firmware:";
                // 
                // label2
                // 
                this.label2.AutoSize = true;
                this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.label2.Location = new System.Drawing.Point(6, 61);
                this.label2.Name = "label2";
                this.label2.Size = new System.Drawing.Size(42, 13);
                this.label2.TabIndex = 0;
                this.label2.Text = "Adress:";
                // 
                // LbAdress
                // 
                this.LbAdress.AutoSize = true;
                this.LbAdress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.LbAdress.Location = new System.Drawing.Point(92, 61);
                this.LbAdress.Name = "LbAdress";
                this.LbAdress.Size = new System.Drawing.Size(13, 13);
                this.LbAdress.TabIndex = 0;
                this.LbAdress.Text = "0";
                // 
                // label49
                // 
                this.label49.AutoSize = true;
                this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.label49.Location = new System.Drawing.Point(6, 105);
                this.label49.Name = "label49";
                this.label49.Size = new System.Drawing.Size(53, 13);
                this.label49.TabIndex = 0;
                this.label49.Text = "Baudrate:";
                this.label49.Visible = false;
                // 
                // CbBaudrate
                // 
                this.CbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.CbBaudrate.FormattingEnabled = true;
                this.CbBaudrate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
                this.CbBaudrate.Location = new System.Drawing.Point(81, 102);
                this.CbBaudrate.Name = "CbBaudrate";
                this.CbBaudrate.Size = new System.Drawing.Size(62, 21);
                this.CbBaudrate.TabIndex = 45;
                this.CbBaudrate.Text = "9600";
                this.CbBaudrate.Visible = false;
                this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
                // 
                // label48
                // 
                this.label48.AutoSize = true;
                this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.label48.Location = new System.Drawing.Point(6, 82);
                this.label48.Name = "label48";
                this.label48.Size = new System.Drawing.Size(66, 13);
                this.label48.TabIndex = 0;
                this.label48.Text = "New adress:";
                // 
                // CbNewadress
                // 
                this.CbNewadress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.CbNewadress.FormattingEnabled = true;
                this.CbNewadress.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
                this.CbNewadress.Location = new System.Drawing.Point(81, 79);
                this.CbNewadress.Name = "CbNewadress";
                this.CbNewadress.Size = new System.Drawing.Size(62, 21);
                this.CbNewadress.TabIndex = 44;
                this.CbNewadress.Text = "1";
                // 
                // groupBox4
                // 
                this.groupBox4.BackColor = System.Drawing.Color.Transparent;
                this.groupBox4.Controls.Add(this.Description2);
                this.groupBox4.Controls.Add(this.Description1);
                this.groupBox4.Controls.Add(this.label64);
                this.groupBox4.Controls.Add(this.Description4);
                this.groupBox4.Controls.Add(this.Description3);
                this.groupBox4.Controls.Add(this.label63);
                this.groupBox4.Controls.Add(this.CbSetAO1);
                this.groupBox4.Controls.Add(this.CbSetAO2);
                this.groupBox4.Controls.Add(this.label62);
                this.groupBox4.Controls.Add(this.CbSetAO4);
                this.groupBox4.Controls.Add(this.CbSetAO3);
                this.groupBox4.Controls.Add(this.Lb);
                this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.groupBox4.ForeColor = System.Drawing.SystemColors.ControlText;
                this.groupBox4.Location = new System.Drawing.Point(0, 27);
                this.groupBox4.Name = "groupBox4";
                this.groupBox4.Size = new System.Drawing.Size(150, 210);
                this.groupBox4.TabIndex = 5;
                this.groupBox4.TabStop = false;
                this.groupBox4.Text = "Analog Outputs";
                // 
                // Description2
                // 
                this.Description2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.Description2.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Description2.Location = new System.Drawing.Point(83, 37);
                this.Description2.Name = "Description2";
                this.Description2.Size = new System.Drawing.Size(61, 20);
                this.Description2.TabIndex = 40;
                this.Description2.Text = "AO2";
                // 
                // Description1
                // 
                this.Description1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.Description1.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Description1.Location = new System.Drawing.Point(83, 16);
                this.Description1.Name = "Description1";
                this.Description1.Size = new System.Drawing.Size(61, 20);
                this.Description1.TabIndex = 39;
                this.Description1.Text = "AO1";
                // 
                // label64
                // 
                this.label64.AutoSize = true;
                this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.label64.Location = new System.Drawing.Point(55, 81);
                this.label64.Name = "label64";
                this.label64.Size = new System.Drawing.Size(22, 13);
                this.label64.TabIndex = 0;
                this.label64.Text = "mA";
                // 
                // Description4
                // 
                this.Description4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.Description4.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Description4.Location = new System.Drawing.Point(83, 79);
                this.Description4.Name = "Description4";
                this.Description4.Size = new System.Drawing.Size(61, 20);
                this.Description4.TabIndex = 42;
                this.Description4.Text = "AO4";
                // 
                // Description3
                // 
                this.Description3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.Description3.ForeColor = System.Drawing.SystemColors.ControlText;
                this.Description3.Location = new System.Drawing.Point(83, 58);
                this.Description3.Name = "Description3";
                this.Description3.Size = new System.Drawing.Size(61, 20);
                this.Description3.TabIndex = 41;
                this.Description3.Text = "AO3";
                // 
                // label63
                // 
                this.label63.AutoSize = true;
                this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.label63.Location = new System.Drawing.Point(55, 60);
                this.label63.Name = "label63";
                this.label63.Size = new System.Drawing.Size(22, 13);
                this.label63.TabIndex = 0;
                this.label63.Text = "mA";
                // 
                // CbSetAO1
                // 
                this.CbSetAO1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.CbSetAO1.ForeColor = System.Drawing.SystemColors.ControlText;
                this.CbSetAO1.FormattingEnabled = true;
                this.CbSetAO1.Items.AddRange(new object[] {
            "4,00",
            "6,00",
            "8,00",
            "10,00",
            "12,00",
            "14,00",
            "16,00",
            "18,00",
            "20,00"});
                this.CbSetAO1.Location = new System.Drawing.Point(4, 16);
                this.CbSetAO1.Name = "CbSetAO1";
                this.CbSetAO1.Size = new System.Drawing.Size(50, 21);
                this.CbSetAO1.TabIndex = 34;
                this.CbSetAO1.Text = "0,00";
                this.CbSetAO1.SelectedIndexChanged += new System.EventHandler(this.CbSetAO1_SelectedIndexChanged);
                this.CbSetAO1.Leave += new System.EventHandler(this.CbSetAO1_Leave);
                this.CbSetAO1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSetAO1_KeyDown);
                this.CbSetAO1.Click += new System.EventHandler(this.CbSetAO1_Click);
                // 
                // CbSetAO2
                // 
                this.CbSetAO2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.CbSetAO2.ForeColor = System.Drawing.SystemColors.ControlText;
                this.CbSetAO2.FormattingEnabled = true;
                this.CbSetAO2.Items.AddRange(new object[] {
            "4,00",
            "6,00",
            "8,00",
            "10,00",
            "12,00",
            "14,00",
            "16,00",
            "18,00",
            "20,00"});
                this.CbSetAO2.Location = new System.Drawing.Point(4, 37);
                this.CbSetAO2.Name = "CbSetAO2";
                this.CbSetAO2.Size = new System.Drawing.Size(50, 21);
                this.CbSetAO2.TabIndex = 35;
                this.CbSetAO2.Text = "0,00";
                this.CbSetAO2.SelectedIndexChanged += new System.EventHandler(this.CbSetAO2_SelectedIndexChanged);
                this.CbSetAO2.Leave += new System.EventHandler(this.CbSetAO2_Leave);
                this.CbSetAO2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSetAO2_KeyDown);
                this.CbSetAO2.Click += new System.EventHandler(this.CbSetAO2_Click);
                // 
                // label62
                // 
                this.label62.AutoSize = true;
                this.label62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.label62.Location = new System.Drawing.Point(55, 39);
                this.label62.Name = "label62";
                this.label62.Size = new System.Drawing.Size(22, 13);
                this.label62.TabIndex = 0;
                this.label62.Text = "mA";
                // 
                // CbSetAO4
                // 
                this.CbSetAO4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.CbSetAO4.ForeColor = System.Drawing.SystemColors.ControlText;
                this.CbSetAO4.FormattingEnabled = true;
                this.CbSetAO4.Items.AddRange(new object[] {
            "4,00",
            "6,00",
            "8,00",
            "10,00",
            "12,00",
            "14,00",
            "16,00",
            "18,00",
            "20,00"});
                this.CbSetAO4.Location = new System.Drawing.Point(4, 79);
                this.CbSetAO4.Name = "CbSetAO4";
                this.CbSetAO4.Size = new System.Drawing.Size(50, 21);
                this.CbSetAO4.TabIndex = 37;
                this.CbSetAO4.Text = "0,00";
                this.CbSetAO4.SelectedIndexChanged += new System.EventHandler(this.CbSetAO4_SelectedIndexChanged);
                this.CbSetAO4.Leave += new System.EventHandler(this.CbSetAO4_Leave);
                this.CbSetAO4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSetAO4_KeyDown);
                this.CbSetAO4.Click += new System.EventHandler(this.CbSetAO4_Click);
                // 
                // CbSetAO3
                // 
                this.CbSetAO3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.CbSetAO3.ForeColor = System.Drawing.SystemColors.ControlText;
                this.CbSetAO3.FormattingEnabled = true;
                this.CbSetAO3.Items.AddRange(new object[] {
            "4,00",
            "6,00",
            "8,00",
            "10,00",
            "12,00",
            "14,00",
            "16,00",
            "18,00",
            "20,00"});
                this.CbSetAO3.Location = new System.Drawing.Point(4, 58);
                this.CbSetAO3.Name = "CbSetAO3";
                this.CbSetAO3.Size = new System.Drawing.Size(50, 21);
                this.CbSetAO3.TabIndex = 36;
                this.CbSetAO3.Text = "0,00";
                this.CbSetAO3.SelectedIndexChanged += new System.EventHandler(this.CbSetAO3_SelectedIndexChanged);
                this.CbSetAO3.Leave += new System.EventHandler(this.CbSetAO3_Leave);
                this.CbSetAO3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSetAO3_KeyDown);
                this.CbSetAO3.Click += new System.EventHandler(this.CbSetAO3_Click);
                // 
                // Lb
                // 
                this.Lb.AutoSize = true;
                this.Lb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.Lb.Location = new System.Drawing.Point(55, 19);
                this.Lb.Name = "Lb";
                this.Lb.Size = new System.Drawing.Size(22, 13);
                this.Lb.TabIndex = 0;
                this.Lb.Text = "mA";
                // 
                // ReadingTimer
                // 
                this.ReadingTimer.Tick += new System.EventHandler(this.timer1_Tick);
                // 
                // textBox4
                // 
                this.textBox4.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
                this.textBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.textBox4.Location = new System.Drawing.Point(6, 19);
                this.textBox4.Multiline = true;
                this.textBox4.Name = "textBox4";
                this.textBox4.ReadOnly = true;
                this.textBox4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
                this.textBox4.Size = new System.Drawing.Size(212, 90);
                this.textBox4.TabIndex = 109;
                // 
                // groupBox1
                // 
                this.groupBox1.Controls.Add(this.checkBox4);
                this.groupBox1.Controls.Add(this.checkBox3);
                this.groupBox1.Controls.Add(this.checkBox2);
                this.groupBox1.Controls.Add(this.checkBox1);
                this.groupBox1.Controls.Add(this.button1);
                this.groupBox1.Controls.Add(this.textBox4);
                this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.groupBox1.Location = new System.Drawing.Point(0, 243);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new System.Drawing.Size(306, 119);
                this.groupBox1.TabIndex = 110;
                this.groupBox1.TabStop = false;
                this.groupBox1.Text = "Initialization";
                // 
                // checkBox4
                // 
                this.checkBox4.AutoSize = true;
                this.checkBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.checkBox4.Location = new System.Drawing.Point(224, 70);
                this.checkBox4.Name = "checkBox4";
                this.checkBox4.Size = new System.Drawing.Size(47, 17);
                this.checkBox4.TabIndex = 111;
                this.checkBox4.Text = "AO4";
                this.checkBox4.UseVisualStyleBackColor = true;
                // 
                // checkBox3
                // 
                this.checkBox3.AutoSize = true;
                this.checkBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.checkBox3.Location = new System.Drawing.Point(224, 53);
                this.checkBox3.Name = "checkBox3";
                this.checkBox3.Size = new System.Drawing.Size(47, 17);
                this.checkBox3.TabIndex = 111;
                this.checkBox3.Text = "AO3";
                this.checkBox3.UseVisualStyleBackColor = true;
                // 
                // checkBox2
                // 
                this.checkBox2.AutoSize = true;
                this.checkBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.checkBox2.Location = new System.Drawing.Point(224, 36);
                this.checkBox2.Name = "checkBox2";
                this.checkBox2.Size = new System.Drawing.Size(47, 17);
                this.checkBox2.TabIndex = 111;
                this.checkBox2.Text = "AO2";
                this.checkBox2.UseVisualStyleBackColor = true;
                // 
                // checkBox1
                // 
                this.checkBox1.AutoSize = true;
                this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.checkBox1.Location = new System.Drawing.Point(224, 19);
                this.checkBox1.Name = "checkBox1";
                this.checkBox1.Size = new System.Drawing.Size(47, 17);
                this.checkBox1.TabIndex = 111;
                this.checkBox1.Text = "AO1";
                this.checkBox1.UseVisualStyleBackColor = true;
                // 
                // button1
                // 
                this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.button1.Location = new System.Drawing.Point(224, 87);
                this.button1.Name = "button1";
                this.button1.Size = new System.Drawing.Size(75, 23);
                this.button1.TabIndex = 110;
                this.button1.Text = "Initialization";
                this.button1.UseVisualStyleBackColor = true;
                this.button1.Click += new System.EventHandler(this.button1_Click);
                // 
                // menuStrip1
                // 
                this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
                this.menuStrip1.Location = new System.Drawing.Point(0, 0);
                this.menuStrip1.Name = "menuStrip1";
                this.menuStrip1.Size = new System.Drawing.Size(312, 24);
                this.menuStrip1.TabIndex = 146;
                this.menuStrip1.Text = "menuStrip1";
                // 
                // mainToolStripMenuItem
                // 
                this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.writeAllToEepromToolStripMenuItem,
            this.closeToolStripMenuItem});
                this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
                this.mainToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
                this.mainToolStripMenuItem.Text = "Main";
                // 
                // writeAllToEepromToolStripMenuItem
                // 
                this.writeAllToEepromToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("writeAllToEepromToolStripMenuItem.Image")));
                this.writeAllToEepromToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
                this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(180, 26);
                this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom";
                this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
                // 
                // closeToolStripMenuItem
                // 
                this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
                this.closeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
                this.closeToolStripMenuItem.Size = new System.Drawing.Size(180, 26);
                this.closeToolStripMenuItem.Text = "Close";
                this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
                // 
                // toolsToolStripMenuItem
                // 
                this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem,
            this.initializationToolStripMenuItem,
            this.closeInitializationToolStripMenuItem});
                this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
                this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
                this.toolsToolStripMenuItem.Text = "Tools";
                // 
                // graphToolStripMenuItem
                // 
                this.graphToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("graphToolStripMenuItem.Image")));
                this.graphToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
                this.graphToolStripMenuItem.Size = new System.Drawing.Size(178, 26);
                this.graphToolStripMenuItem.Text = "Graph";
                this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
                // 
                // createRegisterFileToolStripMenuItem
                // 
                this.createRegisterFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createRegisterFileToolStripMenuItem.Image")));
                this.createRegisterFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
                this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(178, 26);
                this.createRegisterFileToolStripMenuItem.Text = "Create register list";
                this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
                // 
                // openSettingFileToolStripMenuItem
                // 
                this.openSettingFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSettingFileToolStripMenuItem.Image")));
                this.openSettingFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
                this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(178, 26);
                this.openSettingFileToolStripMenuItem.Text = "Open register list";
                this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
                // 
                // initializationToolStripMenuItem
                // 
                this.initializationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("initializationToolStripMenuItem.Image")));
                this.initializationToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                this.initializationToolStripMenuItem.Name = "initializationToolStripMenuItem";
                this.initializationToolStripMenuItem.Size = new System.Drawing.Size(178, 26);
                this.initializationToolStripMenuItem.Text = "Open initialization";
                this.initializationToolStripMenuItem.Visible = false;
                this.initializationToolStripMenuItem.Click += new System.EventHandler(this.initializationToolStripMenuItem_Click);
                // 
                // closeInitializationToolStripMenuItem
                // 
                this.closeInitializationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeInitializationToolStripMenuItem.Image")));
                this.closeInitializationToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                this.closeInitializationToolStripMenuItem.Name = "closeInitializationToolStripMenuItem";
                this.closeInitializationToolStripMenuItem.Size = new System.Drawing.Size(178, 26);
                this.closeInitializationToolStripMenuItem.Text = "Close initialization";
                this.closeInitializationToolStripMenuItem.Visible = false;
                this.closeInitializationToolStripMenuItem.Click += new System.EventHandler(this.closeInitializationToolStripMenuItem_Click);
                // 
                // statusStrip1
                // 
                this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
                this.statusStrip1.Location = new System.Drawing.Point(0, 366);
                this.statusStrip1.Name = "statusStrip1";
                this.statusStrip1.Size = new System.Drawing.Size(312, 22);
                this.statusStrip1.SizingGrip = false;
                this.statusStrip1.TabIndex = 147;
                this.statusStrip1.Text = "statusStrip1";
                // 
                // toolStripStatusLabel1
                // 
                this.toolStripStatusLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
                this.toolStripStatusLabel1.Size = new System.Drawing.Size(38, 17);
                this.toolStripStatusLabel1.Text = "Status";
                // 
                // toolStripProgressBar1
                // 
                this.toolStripProgressBar1.Maximum = 20;
                this.toolStripProgressBar1.Name = "toolStripProgressBar1";
                this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
                this.toolStripProgressBar1.Visible = false;
                // 
                // openFileDialog1
                // 
                this.openFileDialog1.FileName = "openFileDialog1";
                // 
                // Form620
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(312, 388);
                this.Controls.Add(this.statusStrip1);
                this.Controls.Add(this.menuStrip1);
                this.Controls.Add(this.groupBox1);
                this.Controls.Add(this.groupBox4);
                this.Controls.Add(this.groupBox7);
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.MaximumSize = new System.Drawing.Size(320, 415);
                this.MinimumSize = new System.Drawing.Size(320, 290);
                this.Name = "Form620";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "Form620";
                this.Load += new System.EventHandler(this.Form620_Load);
                this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form620_FormClosed);
                this.groupBox7.ResumeLayout(false);
                this.groupBox7.PerformLayout();
                this.groupBox4.ResumeLayout(false);
                this.groupBox4.PerformLayout();
                this.groupBox1.ResumeLayout(false);
                this.groupBox1.PerformLayout();
                this.menuStrip1.ResumeLayout(false);
                this.menuStrip1.PerformLayout();
                this.statusStrip1.ResumeLayout(false);
                this.statusStrip1.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();

            }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button BtWritetoeeprom;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Label LbModulHexa;
        private System.Windows.Forms.Label LbFirmwareHexa;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LbAdress;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.ComboBox CbNewadress;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox Description2;
        private System.Windows.Forms.TextBox Description1;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox Description4;
        private System.Windows.Forms.TextBox Description3;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.ComboBox CbSetAO1;
        private System.Windows.Forms.ComboBox CbSetAO2;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.ComboBox CbSetAO4;
        private System.Windows.Forms.ComboBox CbSetAO3;
        private System.Windows.Forms.Label Lb;
        /// <summary>
        /// No Interval is set, so the Windows Forms default of 100 ms applies. Form620_Load starts
        /// it, and the register-list export stops it while the export runs.
        /// </summary>
        private System.Windows.Forms.Timer ReadingTimer;
        /// <summary>
        /// Read-only log of initialization and calibration. Each calibration step appends the raw
        /// reply, the trial register value and the step.
        /// </summary>
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Form620_Load replaces this with FormMain.calibratorport; the calibration methods open
        /// and close that shared port.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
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
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Maximum is 20, matching the last register index used by the register-list export and
        /// import loops.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        #endregion
    
        #region Construktory
        /// <summary>
        /// Captures the channel, builds the controls and creates a first driver. The station
        /// address isn't known yet, so no register is touched until Form620_Load.
        /// </summary>
        public Form620
        (
            FormTransferChannel frmTransfer
        )
        {
            // Read once from the static FormTransferChannel.kanal, so changing that static later
            // doesn't move an open window to another channel.
            kanal = FormTransferChannel.kanal;
            channel = kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        } 
        #endregion

        #region Nacitani programu

        #region nacitani popisu z registry systemu
        /// <summary>
        /// Fills the four description boxes from columns 1 to 4 of the CONTROLSYSTEM row indexed by
        /// the station address. That address must already be set, which Form620_Load does before
        /// calling this.
        /// </summary>
        private void readcontrolsystem()
        {
            Description1.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamodulu620, 1];
            Description2.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamodulu620, 2];
            Description3.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamodulu620, 3];
            Description4.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamodulu620, 4];
        }
        #endregion

        #region Cteni baudrate
        /// <summary>
        /// Reads register 3 on its own and shows the baud rate coded in its high byte.
        /// writealltoeeprom writes this same register, with the baud code in the high byte and the
        /// new address in the low byte.
        /// </summary>
        private void ReadBaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes qualityStats;
            // Read through mStatus, the first-register variable of the block just registered.
            long lgTagValue = (long)mStatus.GetInt64(ValueSelection.Value, out qualityStats, ValueTransformation.Linear);
            // Keeps bits 8 to 15. Example: 0x0D05 gives 0x0D, which selects 9600.
            lgTagValue = (lgTagValue & 0xff00) >> 8;
            // Codes 0x0a to 0x11 map in order to the eight rates; these are the same codes
            // CbBaudrate_SelectedIndexChanged stores in br. Any other code leaves the box text as
            // it was.
            if (lgTagValue == 0x0a) CbBaudrate.Text = "1200";
            if (lgTagValue == 0x0b) CbBaudrate.Text = "2400";
            if (lgTagValue == 0x0c) CbBaudrate.Text = "4800";
            if (lgTagValue == 0x0d) CbBaudrate.Text = "9600";
            if (lgTagValue == 0x0e) CbBaudrate.Text = "19200";
            if (lgTagValue == 0x0f) CbBaudrate.Text = "38400";
            if (lgTagValue == 0x10) CbBaudrate.Text = "57600";
            if (lgTagValue == 0x11) CbBaudrate.Text = "115200";
        }
        #endregion

        #region Load
        /// <summary>
        /// Order matters here. The driver is rebuilt and the station address is set before
        /// registers 1, 6 to 13 and 3 are read. playrozsah is raised only after readAO has filled
        /// the output boxes, and the timer starts last.
        /// </summary>
        private void Form620_Load(object sender, System.EventArgs e)
        {
            Galsavel.FormMain.reading++;
            // Creates a fresh driver, replacing the one the constructor made.
            CreateAndOpenChannelAndDriver();

            // Must come before every register access, since CreateAndRegisterVariables100 uses it
            // as the Modbus station number.
            adresamodulu620 = Caldelio.FormTransferChannel.adress;
            br = 13;
            LbAdress.Text = System.Convert.ToString(adresamodulu620);                   // přiřazení adresy zařízení do textu popisku
            // Example: address 3 gives the title M620(3).
            Text = "M620" + "(" + System.Convert.ToString(adresamodulu620) + ")";        // vytvoření hlavičky okna včetně adresy zařízení

            // Descriptions are loaded only when FormMain.controlsystem is 1; otherwise the boxes
            // keep their designer text AO1 to AO4.
            if (Galsavel.FormMain.controlsystem == 1)
            {
                readcontrolsystem();                                    // načte popisky vstupů a výstupů z registry       
            }

            if (System.Convert.ToInt16(LbAdress.Text) > 1)
            {

            }

            y = 1;
            // Reads register 1 on its own; its value is shown as the firmware.
            CreateAndRegisterVariables100(1, 1);            //čtení firmwaru
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes qualityStats;
            long lgTagValue = (long)m100Variables[0].GetInt64(ValueSelection.Value, out qualityStats, ValueTransformation.Linear);
            LbFirmware.Text = "Firmware: " + System.Convert.ToString(lgTagValue);
            // Example: a value of 26 shows Firmware: 26 and (1A).
            LbFirmwareHexa.Text = "(" + string.Format("{0:X}", lgTagValue) + ")";

            LbModul.Text = "M620";
            LbModulHexa.Text = "(62)";

            #region Nastaveni vzledu okna
            // The FormMain.heslo level decides what is shown. Level 0 hides the baud-rate
            // controls, level 1 shows them and opens the window to full height, and levels 2 and 3
            // show them at the short height. Any other value keeps the designer settings.
            if (Galsavel.FormMain.heslo == 0)
            {
                MinimumSize = new System.Drawing.Size(320, 290);
                MaximumSize = new System.Drawing.Size(320, 290);
                label49.Visible = false; //label baudrate
                CbBaudrate.Visible = false; //Combobox baudrate
                initializationToolStripMenuItem.Visible = false;
                closeInitializationToolStripMenuItem.Visible = false;
            }

            if (Galsavel.FormMain.heslo == 1)
            {
                // At height 415 the Initialization group, placed at y 243 with height 119, fits in
                // the window. The 290 height used by the other levels cuts it off.
                MinimumSize = new System.Drawing.Size(320, 415);
                MaximumSize = new System.Drawing.Size(320, 415);
                label49.Visible = true;
                CbBaudrate.Visible = true;
                initializationToolStripMenuItem.Visible = false;
                closeInitializationToolStripMenuItem.Visible = true;
            }

            if (Galsavel.FormMain.heslo == 2)
            {
                MinimumSize = new System.Drawing.Size(320, 290);
                MaximumSize = new System.Drawing.Size(320, 290);
                label49.Visible = true; //label baudrate
                CbBaudrate.Visible = true; //Combobox baudrate
                initializationToolStripMenuItem.Visible = false;
                closeInitializationToolStripMenuItem.Visible = false;
            }

            if (Galsavel.FormMain.heslo == 3)
            {
                MinimumSize = new System.Drawing.Size(320, 290);
                MaximumSize = new System.Drawing.Size(320, 290);
                label49.Visible = true;
                CbBaudrate.Visible = true;
                initializationToolStripMenuItem.Visible = false;
                closeInitializationToolStripMenuItem.Visible = false;
            }    
            #endregion

            // While playrozsah is 0, the SelectedIndexChanged handlers skip writing, so the values
            // readAO puts into the boxes aren't written back to registers 6 to 9.
            playrozsah = 0;
            readAO();
            playrozsah = 1;
            ReadBaudrate();

            // From here on serialPort1 is FormMain's shared meter port, which calibrationAO2 to
            // calibrationAO4 use without assigning it themselves.
            serialPort1 = Galsavel.FormMain.calibratorport;

            ReadingTimer.Enabled = true;

        }
        #endregion

        #region Cteni bloku       
        /// <summary>
        /// Builds a block of length holding-register variables starting at startadress for this
        /// module. It adds mStatus as a second variable on the first register and registers all of
        /// them with mDriver. Each call replaces m100Variables, mStatus and mStatusItem, so callers
        /// register the block they need immediately before UpdateItem or WriteItem.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];

            UpdaterItemsList updaterVariableList = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    // mStatus is made only for i = 0. A call with length 0 therefore leaves the
                    // previous mStatus and mStatusItem in place and registers an empty list.
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadOnly, 0, Guid.Empty);
                }

                m100Variables[i] = new Int64CommunicationVariable((i).ToString(), "", ValueAccess.ReadOnly, 0, Guid.Empty);
                ModbusHWAddress hwAddress = new ModbusHWAddress();
                // Convert.ToByte throws OverflowException for an address below 0 or above 255.
                hwAddress.StationNumber = System.Convert.ToByte(adresamodulu620);
                hwAddress.AnalogType = AnalogType.Unipolar;
                hwAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                // Element i reads from startadress + i, and the quantity shrinks so each read ends
                // at the block's last register. Example: start 6 and length 8 give i = 0 reading 6
                // to 13, and i = 3 reading 9 to 13.
                hwAddress.ReadStartingAddress = startadress + i;
                hwAddress.ReadQuantityInputs = length - i;
                // The write address is the block start for every element, so a write through
                // mStatusItem always targets startadress. SetMaskValue relies on this by
                // registering a one-register block at the target.
                hwAddress.WriteStartingAddress = startadress;
                hwAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegister;
                if (i == 0)
                {
                    // mStatus shares element 0's hwAddress object, so both point at the same
                    // register.
                    mStatus.CommunicationParameters = hwAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    updaterVariableList.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = hwAddress;
                UpdaterItem updaterItem = new UpdaterItem(m100Variables[i]);
                updaterVariableList.Add(updaterItem);
            }
            mDriver.RegisterData(updaterVariableList);
        } 
        #endregion

        #region Vytvoreni a otevreni kanalu a driveru
        /// <summary>
        /// Chooses the channel object by the type string in column 0 of this channel's COMCHANNEL
        /// row. TCP Gate and TCP both use mTCPChannel[kanal]. Any other string leaves mDriver
        /// untouched.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (Galsavel.FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[kanal];
                mDriver.InitDriver(null);
            }

            if (Galsavel.FormMain.COMCHANNEL[channel, 0] == "TCP Gate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
                mDriver.InitDriver(null);
            }

            if (Galsavel.FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
                mDriver.InitDriver(null);
            }
        } 
        #endregion

        #region Cteni analogovych vystupu
        /// <summary>
        /// Reads registers 6 to 13 in one block and shows the first four as milliamps in the output
        /// boxes. Elements 4 to 7 are read but not shown.
        /// </summary>
        private void readAO()
        {
            CreateAndRegisterVariables100(6, 8);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes qualityStats;
            long lgTagValue = (long)m100Variables[0].GetInt64(ValueSelection.Value, out qualityStats, ValueTransformation.Linear);
            // Computes raw / 1024 + 4, the inverse of the write formula. Example: 8192 gives 12, 0
            // gives 4, and 0x3fff gives 19.999, shown as 20 with two decimals. The decimal
            // separator follows the current culture.
            CbSetAO1.Text = string.Format("{0:F2}", ((double)lgTagValue * 0.0009765625 + 4));

            lgTagValue = (long)m100Variables[1].GetInt64(ValueSelection.Value, out qualityStats, ValueTransformation.Linear);
            CbSetAO2.Text = string.Format("{0:F2}", ((double)lgTagValue * 0.0009765625 + 4));

            lgTagValue = (long)m100Variables[2].GetInt64(ValueSelection.Value, out qualityStats, ValueTransformation.Linear);
            CbSetAO3.Text = string.Format("{0:F2}", ((double)lgTagValue * 0.0009765625 + 4));

            lgTagValue = (long)m100Variables[3].GetInt64(ValueSelection.Value, out qualityStats, ValueTransformation.Linear);
            CbSetAO4.Text = string.Format("{0:F2}", ((double)lgTagValue * 0.0009765625 + 4));

        } 
        #endregion
        #endregion
    
        #region Funkce
        #region Zapisani nastaveni do registru systemu
        void writecontrolsystem()
        {
            Galsavel.FormMain.CONTROLSYSTEM[adresamodulu620, 0] = System.Convert.ToString(adresamodulu620);
            Galsavel.FormMain.CONTROLSYSTEM[adresamodulu620, 1] = Description1.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamodulu620, 2] = Description2.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamodulu620, 3] = Description3.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamodulu620, 4] = Description4.Text;
        } 
        #endregion

        #region Zavreni okna
        /// <summary>
        /// On close, calls frmTransfer.BlockRemove twice with this module's address, once with 1, 1
        /// and once with 7, 8. It then drops this channel and address from FormResume.
        /// </summary>
        private void Form620_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(adresamodulu620, 1, 1);
            frmTransfer.BlockRemove(adresamodulu620, 7, 8);

            Popis popis = new Popis();
            popis.Remove(kanal, adresamodulu620);
        }
        #endregion

        #region Zapis hodnot do registru
        /// <summary>
        /// Read-modify-write of one register: it registers a one-register block at adress, reads
        /// it, clears the bits set in mask, ORs in setvalue and writes through mStatusItem.
        /// setvalue is not masked, so it must lie within mask to leave other bits intact. Every
        /// call in this form passes mask 0xffff, which makes it a full 16-bit overwrite.
        /// </summary>
        void SetMaskValue(long mask, ushort setvalue, int adress)
        {
            // Monitor is reentrant for the same thread, so callers that already hold the lock on
            // this form can call this without blocking themselves.
            Monitor.Enter(this);
            try
            {
            CreateAndRegisterVariables100(adress, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes qualityStats;
            long lgTagValue = (long)m100Variables[0].GetInt64(ValueSelection.Value, out qualityStats, ValueTransformation.Linear);
            // Example: a read of 0x12A5 with mask 0x00F0 becomes 0x1205, and setvalue 0x0030 then
            // gives 0x1235.
            lgTagValue &= ~mask;
            lgTagValue |= setvalue;
            mStatus.SetInt64Value(ValueSelection.Calculated, lgTagValue, qualityStats, ValueTransformation.Linear);
            mDriver.WriteItem(mStatusItem);
            }
            finally
            {
            Monitor.Exit(this);
            }
        }
        #endregion

        #region KeyDowns
        /// <summary>
        /// Pressing Enter in CbSetAO1 sends the typed milliamp value to register 6; the AO2 to AO4
        /// handlers below do the same for registers 7, 8 and 9. Input that is out of range or can't
        /// be parsed shows a message and restores the last accepted text from AO1.
        /// </summary>
        private void CbSetAO1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Other keys do nothing, so typing doesn't write partial values.
                if (e.KeyCode == Keys.Return)
                {
                    // Only the upper bound is checked here. A value below 4 makes z negative, so
                    // Convert.ToUInt16 throws and control lands in the catch below. The text is
                    // parsed with the current culture.
                    if (System.Convert.ToDouble(CbSetAO1.Text) <= 20)
                    {
                        // The lock is taken again inside SetMaskValue by the same thread, which
                        // Monitor allows.
                        Monitor.Enter(this);
                        // Inverse of readAO: mA * 1024 - 4096. Example: 12 gives 12288 - 4096 =
                        // 8192, 20 gives 16384, and 4 gives 0.
                        z = System.Convert.ToInt64((System.Convert.ToDouble(CbSetAO1.Text) * 1024) - 4096);
                        SetMaskValue(0xffff, System.Convert.ToUInt16(z), 6);
                        AO1 = CbSetAO1.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-20)";
                        string caption = "Only number (0-20)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        CbSetAO1.Text = AO1;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0-20)";
                string caption = "Only number (0-20)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                CbSetAO1.Text = AO1;
            }
        }

        /// <summary>
        /// Same as CbSetAO1_KeyDown, for CbSetAO2, register 7 and AO2.
        /// </summary>
        private void CbSetAO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (System.Convert.ToDouble(CbSetAO2.Text) <= 20)
                    {
                        Monitor.Enter(this);
                        z = System.Convert.ToInt64((System.Convert.ToDouble(CbSetAO2.Text) * 1024) - 4096);
                        SetMaskValue(0xffff, System.Convert.ToUInt16(z), 7);
                        AO2 = CbSetAO2.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-20)";
                        string caption = "Only number (0-20)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        CbSetAO2.Text = AO2;
                    }
                }
            }
            catch
            {
                string message = "Only number (0-20)";
                string caption = "Only number (0-20)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                CbSetAO2.Text = AO2;
            }
        }

        /// <summary>
        /// Same as CbSetAO1_KeyDown, for CbSetAO3, register 8 and AO3.
        /// </summary>
        private void CbSetAO3_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (System.Convert.ToDouble(CbSetAO3.Text) <= 20)
                    {
                        Monitor.Enter(this);
                        z = System.Convert.ToInt64((System.Convert.ToDouble(CbSetAO3.Text) * 1024) - 4096);
                        SetMaskValue(0xffff, System.Convert.ToUInt16(z), 8);
                        AO3 = CbSetAO3.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-20)";
                        string caption = "Only number (0-20)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        CbSetAO3.Text = AO3;
                    }
                }
            }
            catch
            {
                string message = "Only number (0-20)";
                string caption = "Only number (0-20)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                CbSetAO3.Text = AO3;
            }
        }

        /// <summary>
        /// Same as CbSetAO1_KeyDown, for CbSetAO4, register 9 and AO4.
        /// </summary>
        private void CbSetAO4_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (System.Convert.ToDouble(CbSetAO4.Text) <= 20)
                    {
                        Monitor.Enter(this);
                        z = System.Convert.ToInt64((System.Convert.ToDouble(CbSetAO4.Text) * 1024) - 4096);
                        SetMaskValue(0xffff, System.Convert.ToUInt16(z), 9);
                        AO4 = CbSetAO4.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-20)";
                        string caption = "Only number (0-20)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        CbSetAO4.Text = AO4;
                    }
                }
            }
            catch
            {
                string message = "Only number (0-20)";
                string caption = "Only number (0-20)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                CbSetAO4.Text = AO4;
            }
        }
        #endregion

        #region Click
        /// <summary>
        /// Clicking a box records its current text as the value to restore if the next entry is
        /// rejected; CbSetAO2 to CbSetAO4 below do the same.
        /// </summary>
        private void CbSetAO1_Click(object sender, EventArgs e)
        {
            AO1 = CbSetAO1.Text;
        }

        private void CbSetAO2_Click(object sender, EventArgs e)
        {
            AO2 = CbSetAO2.Text;
        }

        private void CbSetAO3_Click(object sender, EventArgs e)
        {
            AO3 = CbSetAO3.Text;
        }

        private void CbSetAO4_Click(object sender, EventArgs e)
        {
            AO4 = CbSetAO4.Text;
        }
        #endregion

        #region Leave
        /// <summary>
        /// Writes the box value each time focus leaves it, even when the text is unchanged. It uses
        /// the same range check, conversion and restore as the Enter handler; the next three
        /// handlers repeat this for registers 7, 8 and 9.
        /// </summary>
        private void CbSetAO1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(CbSetAO1.Text) <= 20)
                {
                    Monitor.Enter(this);
                    z = System.Convert.ToInt64((System.Convert.ToDouble(CbSetAO1.Text) * 1024) - 4096);
                    SetMaskValue(0xffff, System.Convert.ToUInt16(z), 6);
                    AO1 = CbSetAO1.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0-20)";
                    string caption = "Only number (0-20)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    CbSetAO1.Text = AO1;
                }
            }
            catch
            {
                string message = "Only number (0-20)";
                string caption = "Only number (0-20)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                CbSetAO1.Text = AO1;
            }
        }

        private void CbSetAO2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(CbSetAO2.Text) <= 20)
                {
                    Monitor.Enter(this);
                    z = System.Convert.ToInt64((System.Convert.ToDouble(CbSetAO2.Text) * 1024) - 4096);
                    SetMaskValue(0xffff, System.Convert.ToUInt16(z), 7);
                    AO2 = CbSetAO2.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0-20)";
                    string caption = "Only number (0-20)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    CbSetAO2.Text = AO2;
                }
            }
            catch
            {
                string message = "Only number (0-20)";
                string caption = "Only number (0-20)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                CbSetAO2.Text = AO2;
            }
        }

        private void CbSetAO3_Leave(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(CbSetAO3.Text) <= 20)
                {
                    Monitor.Enter(this);
                    z = System.Convert.ToInt64((System.Convert.ToDouble(CbSetAO3.Text) * 1024) - 4096);
                    SetMaskValue(0xffff, System.Convert.ToUInt16(z), 8);
                    AO3 = CbSetAO3.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0-20)";
                    string caption = "Only number (0-20)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    CbSetAO3.Text = AO3;
                }
            }
            catch
            {
                string message = "Only number (0-20)";
                string caption = "Only number (0-20)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                CbSetAO3.Text = AO3;
            }
        }

        private void CbSetAO4_Leave(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(CbSetAO4.Text) <= 20)
                {
                    Monitor.Enter(this);
                    z = System.Convert.ToInt64((System.Convert.ToDouble(CbSetAO4.Text) * 1024) - 4096);
                    SetMaskValue(0xffff, System.Convert.ToUInt16(z), 9);
                    AO4 = CbSetAO4.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0-20)";
                    string caption = "Only number (0-20)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    CbSetAO4.Text = AO4;
                }
            }
            catch
            {
                string message = "Only number (0-20)";
                string caption = "Only number (0-20)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                CbSetAO4.Text = AO4;
            }
        }
        #endregion

        #region Inicializace M620
        /// <summary>
        /// Sends 0x0010 to register 2, reads register 2 back, and proceeds only if bit 0x0400 is
        /// set. It then calibrates each checked output in order AO1 to AO4, sets registers 6 to 9
        /// to 0, and stores the settings with writealltoeeprom.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            textBox4.AppendText("");
            textBox4.AppendText("Initializating eeprom...\r\n");

            #region Zapis hodnoty 16 do registru 2
            // Writes without reading first: the value is set on mStatus and sent through
            // mStatusItem to register 2.
            CreateAndRegisterVariables100(2, 1);
            RuntimeValueAttributes qualityStats;
            long lgTagValue = (long)m100Variables[0].GetInt64(ValueSelection.Value, out qualityStats, ValueTransformation.Linear);
            lgTagValue = z;
            mStatus.SetInt64Value(ValueSelection.Calculated, 0x0010, qualityStats, ValueTransformation.Linear);
            mDriver.WriteItem(mStatusItem);
            // Registers register 2 again and updates it, so the read-back reflects the module's
            // answer to the write.
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            string status = ((long)m100Variables[0].GetInt64(ValueSelection.Value, out qualityStats, ValueTransformation.Linear)).ToString();
            #endregion

            // The read-back is turned into a string and back into an int; only bit 0x0400 decides
            // success.
            if ((System.Convert.ToInt32(status) & 0x0400) > 0)
            {
                textBox4.AppendText("Initialization eeprom: OK!\r\n");

                #region Kalibrace AO1, AO2, AO3 a AO4
                // Each checked output gets a prompt, and its calibration starts only after the box
                // is closed, giving the user time to move the meter first.
                if (checkBox1.Checked == true)
                {
                    string message1 = "Connect calibrator on AO1!";
                    string caption1 = "Connect calibrator on AO1";
                    MessageBoxButtons buttons1 = MessageBoxButtons.OK;
                    DialogResult result1;
                    result1 = MessageBox.Show(message1, caption1, buttons1); //zobrazeni "Connect calibrator on AO1"
                    calibrationAO1();
                }

                if (checkBox2.Checked == true)
                {
                    string message1 = "Connect calibrator on AO2!";
                    string caption1 = "Connect calibrator on AO2";
                    MessageBoxButtons buttons1 = MessageBoxButtons.OK;
                    DialogResult result1;
                    result1 = MessageBox.Show(message1, caption1, buttons1); //zobrazeni "Connect calibrator on AO2"
                    calibrationAO2();
                }

                if (checkBox3.Checked == true)
                {
                    string message1 = "Connect calibrator on AO3!";
                    string caption1 = "Connect calibrator on AO3";
                    MessageBoxButtons buttons1 = MessageBoxButtons.OK;
                    DialogResult result1;
                    result1 = MessageBox.Show(message1, caption1, buttons1); //zobrazeni "Connect calibrator on AO3"
                    calibrationAO3();
                }

                if (checkBox4.Checked == true)
                {
                    string message1 = "Connect calibrator on AO4!";
                    string caption1 = "Connect calibrator on AO4";
                    MessageBoxButtons buttons1 = MessageBoxButtons.OK;
                    DialogResult result1;
                    result1 = MessageBox.Show(message1, caption1, buttons1); //zobrazeni "Connect calibrator on AO4"
                    calibrationAO4();
                }
                #endregion

                // Puts all four outputs at raw 0, which is 4 mA by the readAO formula, before
                // storing.
                SetMaskValue(0xffff, 0, 6);
                SetMaskValue(0xffff, 0, 7);
                SetMaskValue(0xffff, 0, 8);
                SetMaskValue(0xffff, 0, 9);

                // Also writes register 2, and writes register 3 from the address and baud code
                // currently in the Settings boxes.
                writealltoeeprom();
            }
            else
            {
                textBox4.AppendText("Initialization eeprom: Failed!(switch init)\r\n");
            }
        }
        #endregion

        #region ButtonOpenInitialization
        private void BtOpeninitialization_Click(object sender, EventArgs e)
        {
            MinimumSize = new System.Drawing.Size(320, 415);
            MaximumSize = new System.Drawing.Size(320, 415);
            initializationToolStripMenuItem.Visible = false;
            closeInitializationToolStripMenuItem.Visible = true;
        }
        #endregion

        #region ButtonCloseInitialization
        private void BtCloseInitialization_Click(object sender, EventArgs e)
        {
            MinimumSize = new System.Drawing.Size(320, 290);
            MaximumSize = new System.Drawing.Size(320, 290);
            initializationToolStripMenuItem.Visible = true;
            closeInitializationToolStripMenuItem.Visible = false;
        }
        #endregion

        #region Zapsani do eeprom
        private void BtWritetoeeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        #endregion

        #region Vybrani baudrate
        /// <summary>
        /// Maps the selected rate to codes 10 to 17 in br, matching the codes ReadBaudrate decodes.
        /// Text that matches no entry leaves br unchanged. Nothing is sent to the module until
        /// writealltoeeprom.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbBaudrate.Text == "1200") br = 10;
            if (CbBaudrate.Text == "2400") br = 11;
            if (CbBaudrate.Text == "4800") br = 12;
            if (CbBaudrate.Text == "9600") br = 13;
            if (CbBaudrate.Text == "19200") br = 14;
            if (CbBaudrate.Text == "38400") br = 15;
            if (CbBaudrate.Text == "57600") br = 16;
            if (CbBaudrate.Text == "115200") br = 17;
        }
        #endregion

        #region zmenaroztahuAO
        /// <summary>
        /// Writes when a value is chosen from the list, gated by playrozsah so readAO's fills
        /// during loading are skipped; otherwise it works like the Enter handler. The next three
        /// handlers do the same for registers 7, 8 and 9.
        /// </summary>
        private void CbSetAO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                try
                {
                    if (System.Convert.ToDouble(CbSetAO1.Text) <= 20)
                    {
                        Monitor.Enter(this);
                        z = System.Convert.ToInt64((System.Convert.ToDouble(CbSetAO1.Text) * 1024) - 4096);
                        SetMaskValue(0xffff, System.Convert.ToUInt16(z), 6);
                        AO1 = CbSetAO1.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-20)";
                        string caption = "Only number (0-20)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        CbSetAO1.Text = AO1;
                    }
                }
                catch
                {
                    string message = "Only number (0-20)";
                    string caption = "Only number (0-20)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    CbSetAO1.Text = AO1;
                }
            }
        }

        private void CbSetAO2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                try
                {
                    if (System.Convert.ToDouble(CbSetAO2.Text) <= 20)
                    {
                        Monitor.Enter(this);
                        z = System.Convert.ToInt64((System.Convert.ToDouble(CbSetAO2.Text) * 1024) - 4096);
                        SetMaskValue(0xffff, System.Convert.ToUInt16(z), 7);
                        AO2 = CbSetAO2.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-20)";
                        string caption = "Only number (0-20)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        CbSetAO2.Text = AO2;
                    }
                }
                catch
                {
                    string message = "Only number (0-20)";
                    string caption = "Only number (0-20)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    CbSetAO2.Text = AO2;
                }
            }
        }

        private void CbSetAO3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                try
                {
                    if (System.Convert.ToDouble(CbSetAO3.Text) <= 20)
                    {
                        Monitor.Enter(this);
                        z = System.Convert.ToInt64((System.Convert.ToDouble(CbSetAO3.Text) * 1024) - 4096);
                        SetMaskValue(0xffff, System.Convert.ToUInt16(z), 8);
                        AO3 = CbSetAO3.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-20)";
                        string caption = "Only number (0-20)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        CbSetAO3.Text = AO3;
                    }
                }
                catch
                {
                    string message = "Only number (0-20)";
                    string caption = "Only number (0-20)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    CbSetAO3.Text = AO3;
                }
            }
        }

        private void CbSetAO4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                try
                {
                    if (System.Convert.ToDouble(CbSetAO4.Text) <= 20)
                    {
                        Monitor.Enter(this);
                        z = System.Convert.ToInt64((System.Convert.ToDouble(CbSetAO4.Text) * 1024) - 4096);
                        SetMaskValue(0xffff, System.Convert.ToUInt16(z), 9);
                        AO4 = CbSetAO4.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-20)";
                        string caption = "Only number (0-20)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        CbSetAO4.Text = AO4;
                    }
                }
                catch
                {
                    string message = "Only number (0-20)";
                    string caption = "Only number (0-20)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    CbSetAO4.Text = AO4;
                }
            }
        }
        #endregion

        #region Cteni stavu
        /// <summary>
        /// Checks register 1 in the FormMain.Blocks cache rather than on the bus. A value of 0, or
        /// no matching block, shows Disconnected!!!.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Register register = new Register(kanal, adresamodulu620, 1);
            Popis popis = new Popis();

            if (register.LongValue == 0)
            {
                toolStripStatusLabel1.Text = "Disconnected!!!";
            }
            else
            {
                toolStripStatusLabel1.Text = "Connected...";
            }
        }
        #endregion
        #endregion

        #region Kalibrace vystupu
        #region Kalibrace AO1
        /// <summary>
        /// Calibrates output AO1 with a meter on serialPort1. The offset phase drives output
        /// register 6 at raw 0 and raises register 14 until the meter reads at least 4. The span
        /// phase drives register 6 at 0x3fff and lowers register 15 until the reading is 20 or
        /// less. A timed-out or unparsable guarded read jumps to label a; both paths end at b,
        /// which sends LOC, closes the port and re-enables button1.
        /// </summary>
        void calibrationAO1()
        {
            button1.Enabled = false;
            // Assigns the shared meter port; calibrationAO2 to calibrationAO4 rely on this or on
            // Form620_Load having done it.
            serialPort1 = Galsavel.FormMain.calibratorport;

            textBox4.AppendText("Calibrator connected...\r\n");
            textBox4.AppendText("Calibrating...\r\n");

            #region Nastaveni offsetu
            // Raw 0 is the 4 mA point by the readAO formula.
            SetMaskValue(0xffff, 0, 6);

            serialPort1.Open();
            // ReadLine gives up after 2000 ms with a TimeoutException, which the catch blocks
            // below route to label a.
            serialPort1.ReadTimeout = 2000;
            serialPort1.Write("REM\n");
            serialPort1.Write("RANGE_IN MA50\n");
            // All waits in calibration run on the UI thread, so the window doesn't respond until
            // calibration ends.
            Thread.Sleep(1000);

            // The offset search starts from 0 and only increases.
            registr = 0;

            serialPort1.Write("MEAS?\n");
            try
            {
                inputproud = serialPort1.ReadLine();
            }
            catch
            {
                goto a;
            }
            // Builds a decimal from fixed positions: one digit, a comma, then three digits from
            // index 2. Example: 3.987 becomes 3,987. The comma parses as the decimal point only
            // under a culture that uses a comma.
            zmerenyproud = System.Convert.ToDouble(inputproud.Substring(0, 1) + "," + inputproud.Substring(2, 3) + "\r\n");
            // A first reading above 4 is replaced by 0, and register 14 is set to 0. This forces
            // at least one loop pass, so the search always starts from the bottom.
            if (zmerenyproud > 4)
            {
                zmerenyproud = 0;
                SetMaskValue(0xffff, 0, 14);
            }
            // Each pass checks the reading taken at the end of the previous pass.
            while (zmerenyproud < 4)
            {
                // Writes the current trial offset, waits 500 ms, then measures the result.
                SetMaskValue(0xffff, System.Convert.ToUInt16(registr), 14);
                Thread.Sleep(500);

                serialPort1.Write("MEAS?\n");
                try
                {
                    inputproud = serialPort1.ReadLine();
                }
                catch
                {
                    goto a;
                }
                // Log line: the reply, the trial value just written, and oldregistr minus registr.
                textBox4.AppendText(inputproud + " - " + System.Convert.ToString(registr) + " - " + System.Convert.ToString(oldregistr - registr) + "\r\n");

                Thread.Sleep(100);
                // Parsing inside the loop is guarded, so a malformed reply ends calibration
                // through label a.
                try
                {
                    zmerenyproud = System.Convert.ToDouble(inputproud.Substring(0, 1) + "," + inputproud.Substring(2, 3) + "\r\n");
                }
                catch
                {
                    goto a;
                }
                // The step grows with the shortfall below 4.01 mA, scaled by 1.2 and rounded to
                // the nearest integer. Example: 3.900 gives (401 - 390) * 1.2 = 13.2, so 13; 3.999
                // gives 1.32, so 1. The 401 target keeps the step at least 1 while the reading is
                // below 4.
                x = System.Convert.ToInt16((401 - (zmerenyproud * 100)) * 1.2);
                oldregistr = registr;
                registr = registr + x;
            }
            textBox4.AppendText("Offset calibration OK!\r\n");
            #endregion

            #region Nastaveni zaroveni
            // 0x3fff is 16383, or 19.999 mA by the readAO formula; it is the top point used for
            // span.
            SetMaskValue(0xffff, 0x3fff, 6);
            Thread.Sleep(1000);

            // The trial span value starts at 0x3fff and only decreases.
            registr = 0x3fff;

            serialPort1.Write("MEAS?\n");
            try
            {
                inputproud = serialPort1.ReadLine();
            }
            catch
            {
                goto a;
            }
            // Two digits come before the comma this time. Example: 20.153 becomes 20,153.
            zmerenyproud = System.Convert.ToDouble(inputproud.Substring(0, 2) + "," + inputproud.Substring(3, 3) + "\r\n");
            // A first reading below 20 is replaced by 25, and register 15 is set to 0xFFFF, which
            // forces at least one pass of the loop.
            if (zmerenyproud < 20)
            {
                zmerenyproud = 25;
                SetMaskValue(0xffff, 0xFFFF, 15);
            }
            // Loops while the reading is above 20 and stops at the first reading of 20 or less.
            while (zmerenyproud > 20)
            {
                // Each pass writes the trial span, waits 500 ms, measures, and then lowers registr
                // by the step.
                SetMaskValue(0xffff, System.Convert.ToUInt16(registr), 15);
                Thread.Sleep(500);

                serialPort1.Write("MEAS?\n");
                try
                {
                    inputproud = serialPort1.ReadLine();
                }
                catch
                {
                    goto a;
                }
                textBox4.AppendText(inputproud + " - " + System.Convert.ToString(registr) + " - " + System.Convert.ToString(oldregistr - registr) + "\r\n");
                Thread.Sleep(100);
                zmerenyproud = System.Convert.ToDouble(inputproud.Substring(0, 2) + "," + inputproud.Substring(3, 3) + "\r\n");
                // The step is 0.2 per µA above 20 mA. For example, 20.150 mA gives 150 * 0.2 = 30,
                // which is subtracted from the span register. The step is at least 1, so a reading
                // of 20.001 or 20.002 mA still moves the register.
                x = Math.Max(1, System.Convert.ToInt32(((zmerenyproud * 1000 - 20000)) * .2));
                oldregistr = registr;
                registr = registr - x;
            }
            textBox4.AppendText("Span calibration OK!\r\n");
            #endregion
            // Skips the error line on success; both paths run the finish code below.
            goto b;
        a:
            textBox4.AppendText("Calibrator response error!\r\n");
        b:
            textBox4.AppendText("Calibration AO1 finish!\r\n");
            // Sent on every exit path before the port is closed, including after a read error.
            serialPort1.Write("LOC\n");
            serialPort1.Close();

            button1.Enabled = true;
        }
        #endregion

        #region Kalibrace AO2
        /// <summary>
        /// This is the same procedure as calibrationAO1, using output register 7, offset register
        /// 16 and span register 17. The port must already be assigned, which calibrationAO1 does or
        /// Form620_Load did.
        /// </summary>
        void calibrationAO2()
        {
            button1.Enabled = false;
            textBox4.AppendText("Calibrator connected...\r\n");
            textBox4.AppendText("Calibrating...\r\n");

            #region Nastaveni offsetu
            SetMaskValue(0xffff, 0, 7);

            serialPort1.Open();
            serialPort1.ReadTimeout = 2000;
            serialPort1.Write("REM\n");
            serialPort1.Write("RANGE_IN MA50\n");
            Thread.Sleep(1000);

            registr = 0;

            serialPort1.Write("MEAS?\n");
            try
            {
                inputproud = serialPort1.ReadLine();
            }
            catch
            {
                goto a;
            }
            zmerenyproud = System.Convert.ToDouble(inputproud.Substring(0, 1) + "," + inputproud.Substring(2, 3) + "\r\n");
            if (zmerenyproud > 4)
            {
                zmerenyproud = 0;
                SetMaskValue(0xffff, 0, 16);
            }
            while (zmerenyproud < 4)
            {
                SetMaskValue(0xffff, System.Convert.ToUInt16(registr), 16);
                Thread.Sleep(500);

                serialPort1.Write("MEAS?\n");
                try
                {
                    inputproud = serialPort1.ReadLine();
                }
                catch
                {
                    goto a;
                }
                textBox4.AppendText(inputproud + " - " + System.Convert.ToString(registr) + " - " + System.Convert.ToString(oldregistr - registr) + "\r\n");
                Thread.Sleep(100);
                try
                {
                    zmerenyproud = System.Convert.ToDouble(inputproud.Substring(0, 1) + "," + inputproud.Substring(2, 3) + "\r\n");
                }
                catch
                {
                    goto a;
                }
                x = System.Convert.ToInt16((401 - (zmerenyproud * 100)) * 1.2);
                oldregistr = registr;
                registr = registr + x;
            }
            textBox4.AppendText("Offset calibration OK!\r\n");
            #endregion

            #region Nastaveni zaroveni
            SetMaskValue(0xffff, 0x3fff, 7);
            Thread.Sleep(1000);

            registr = 0x3fff;

            serialPort1.Write("MEAS?\n");
            try
            {
                inputproud = serialPort1.ReadLine();
            }
            catch
            {
                goto a;
            }
            zmerenyproud = System.Convert.ToDouble(inputproud.Substring(0, 2) + "," + inputproud.Substring(3, 3) + "\r\n");
            if (zmerenyproud < 20)
            {
                zmerenyproud = 25;
                SetMaskValue(0xffff, 0xFFFF, 17);
            }
            while (zmerenyproud > 20)
            {
                SetMaskValue(0xffff, System.Convert.ToUInt16(registr), 17);
                Thread.Sleep(500);

                serialPort1.Write("MEAS?\n");
                try
                {
                    inputproud = serialPort1.ReadLine();
                }
                catch
                {
                    goto a;
                }
                textBox4.AppendText(inputproud + " - " + System.Convert.ToString(registr) + " - " + System.Convert.ToString(oldregistr - registr) + "\r\n");
                Thread.Sleep(100);
                zmerenyproud = System.Convert.ToDouble(inputproud.Substring(0, 2) + "," + inputproud.Substring(3, 3) + "\r\n");
                x = Math.Max(1, System.Convert.ToInt32(((zmerenyproud * 1000 - 20000)) * .2));
                oldregistr = registr;
                registr = registr - x;
            }
            textBox4.AppendText("Span calibration OK!\r\n");
            #endregion
            goto b;
        a:
            textBox4.AppendText("Calibrator response error!\r\n");
        b:
            textBox4.AppendText("Calibration AO2 finish!\r\n");
            serialPort1.Write("LOC\n");
            serialPort1.Close();

            button1.Enabled = true;
        }
        #endregion

        #region Kalibrace AO3
        /// <summary>
        /// Same procedure as calibrationAO1, with output register 8, offset register 18 and span
        /// register 19. It uses serialPort1 as already assigned.
        /// </summary>
        void calibrationAO3()
        {
            button1.Enabled = false;
            textBox4.AppendText("Calibrator connected...\r\n");
            textBox4.AppendText("Calibrating...\r\n");

            #region Nastaveni offsetu
            SetMaskValue(0xffff, 0, 8);

            serialPort1.Open();
            serialPort1.ReadTimeout = 2000;
            serialPort1.Write("REM\n");
            serialPort1.Write("RANGE_IN MA50\n");
            Thread.Sleep(1000);

            registr = 0;

            serialPort1.Write("MEAS?\n");
            try
            {
                inputproud = serialPort1.ReadLine();
            }
            catch
            {
                goto a;
            }
            zmerenyproud = System.Convert.ToDouble(inputproud.Substring(0, 1) + "," + inputproud.Substring(2, 3) + "\r\n");
            if (zmerenyproud > 4)
            {
                zmerenyproud = 0;
                SetMaskValue(0xffff, 0, 18);
            }
            while (zmerenyproud < 4)
            {
                SetMaskValue(0xffff, System.Convert.ToUInt16(registr), 18);
                Thread.Sleep(500);

                serialPort1.Write("MEAS?\n");
                try
                {
                    inputproud = serialPort1.ReadLine();
                }
                catch
                {
                    goto a;
                }
                textBox4.AppendText(inputproud + " - " + System.Convert.ToString(registr) + " - " + System.Convert.ToString(oldregistr - registr) + "\r\n");
                Thread.Sleep(100);
                try
                {
                    zmerenyproud = System.Convert.ToDouble(inputproud.Substring(0, 1) + "," + inputproud.Substring(2, 3) + "\r\n");
                }
                catch
                {
                    goto a;
                }
                x = System.Convert.ToInt16((401 - (zmerenyproud * 100)) * 1.2);
                oldregistr = registr;
                registr = registr + x;
            }
            textBox4.AppendText("Offset calibration OK!\r\n");
            #endregion

            #region Nastaveni zaroveni
            SetMaskValue(0xffff, 0x3fff, 8);
            Thread.Sleep(1000);

            registr = 0x3fff;

            serialPort1.Write("MEAS?\n");
            try
            {
                inputproud = serialPort1.ReadLine();
            }
            catch
            {
                goto a;
            }
            zmerenyproud = System.Convert.ToDouble(inputproud.Substring(0, 2) + "," + inputproud.Substring(3, 3) + "\r\n");
            if (zmerenyproud < 20)
            {
                zmerenyproud = 25;
                SetMaskValue(0xffff, 0xFFFF, 19);
            }
            while (zmerenyproud > 20)
            {
                SetMaskValue(0xffff, System.Convert.ToUInt16(registr), 19);
                Thread.Sleep(500);

                serialPort1.Write("MEAS?\n");
                try
                {
                    inputproud = serialPort1.ReadLine();
                }
                catch
                {
                    goto a;
                }
                textBox4.AppendText(inputproud + " - " + System.Convert.ToString(registr) + " - " + System.Convert.ToString(oldregistr - registr) + "\r\n");
                Thread.Sleep(100);
                zmerenyproud = System.Convert.ToDouble(inputproud.Substring(0, 2) + "," + inputproud.Substring(3, 3) + "\r\n");
                x = Math.Max(1, System.Convert.ToInt32(((zmerenyproud * 1000 - 20000)) * .2));
                oldregistr = registr;
                registr = registr - x;
            }
            textBox4.AppendText("Span calibration OK!\r\n");
            #endregion
            goto b;
        a:
            textBox4.AppendText("Calibrator response error!\r\n");
        b:
            textBox4.AppendText("Calibration AO3 finish!\r\n");
            serialPort1.Write("LOC\n");
            serialPort1.Close();

            button1.Enabled = true;
        }
        #endregion

        #region Kalibrace AO4
        /// <summary>
        /// Same procedure as calibrationAO1, with output register 9, offset register 20 and span
        /// register 21. It uses serialPort1 as already assigned.
        /// </summary>
        void calibrationAO4()
        {
            button1.Enabled = false;
            textBox4.AppendText("Calibrator connected...\r\n");
            textBox4.AppendText("Calibrating...\r\n");

            #region Nastaveni offsetu
            SetMaskValue(0xffff, 0, 9);

            serialPort1.Open();
            serialPort1.ReadTimeout = 2000;
            serialPort1.Write("REM\n");
            serialPort1.Write("RANGE_IN MA50\n");
            Thread.Sleep(1000);

            registr = 0;

            serialPort1.Write("MEAS?\n");
            try
            {
                inputproud = serialPort1.ReadLine();
            }
            catch
            {
                goto a;
            }
            zmerenyproud = System.Convert.ToDouble(inputproud.Substring(0, 1) + "," + inputproud.Substring(2, 3) + "\r\n");
            if (zmerenyproud > 4)
            {
                zmerenyproud = 0;
                SetMaskValue(0xffff, 0, 20);
            }
            while (zmerenyproud < 4)
            {
                SetMaskValue(0xffff, System.Convert.ToUInt16(registr), 20);
                Thread.Sleep(500);

                serialPort1.Write("MEAS?\n");
                try
                {
                    inputproud = serialPort1.ReadLine();
                }
                catch
                {
                    goto a;
                }
                textBox4.AppendText(inputproud + " - " + System.Convert.ToString(registr) + " - " + System.Convert.ToString(oldregistr - registr) + "\r\n");
                Thread.Sleep(100);
                try
                {
                    zmerenyproud = System.Convert.ToDouble(inputproud.Substring(0, 1) + "," + inputproud.Substring(2, 3) + "\r\n");
                }
                catch
                {
                    goto a;
                }
                x = System.Convert.ToInt16((401 - (zmerenyproud * 100)) * 1.2);
                oldregistr = registr;
                registr = registr + x;
            }
            textBox4.AppendText("Offset calibration OK!\r\n");
            #endregion

            #region Nastaveni zaroveni
            SetMaskValue(0xffff, 0x3fff, 9);
            Thread.Sleep(1000);

            registr = 0x3fff;

            serialPort1.Write("MEAS?\n");
            try
            {
                inputproud = serialPort1.ReadLine();
            }
            catch
            {
                goto a;
            }
            zmerenyproud = System.Convert.ToDouble(inputproud.Substring(0, 2) + "," + inputproud.Substring(3, 3) + "\r\n");
            if (zmerenyproud < 20)
            {
                zmerenyproud = 25;
                SetMaskValue(0xffff, 0xFFFF, 21);
            }
            while (zmerenyproud > 20)
            {
                SetMaskValue(0xffff, System.Convert.ToUInt16(registr), 21);
                Thread.Sleep(500);

                serialPort1.Write("MEAS?\n");
                try
                {
                    inputproud = serialPort1.ReadLine();
                }
                catch
                {
                    goto a;
                }
                textBox4.AppendText(inputproud + " - " + System.Convert.ToString(registr) + " - " + System.Convert.ToString(oldregistr - registr) + "\r\n");
                Thread.Sleep(100);
                zmerenyproud = System.Convert.ToDouble(inputproud.Substring(0, 2) + "," + inputproud.Substring(3, 3) + "\r\n");
                x = Math.Max(1, System.Convert.ToInt32(((zmerenyproud * 1000 - 20000)) * .2));
                oldregistr = registr;
                registr = registr - x;
            }
            textBox4.AppendText("Span calibration OK!\r\n");
            #endregion
            goto b;
        a:
            textBox4.AppendText("Calibrator response error!\r\n");
        b:
            textBox4.AppendText("Calibration AO4 finish!\r\n");
            serialPort1.Write("LOC\n");
            serialPort1.Close();

            button1.Enabled = true;
        } 
        #endregion
        #endregion

        #region Zapsani vsech hodnot do eepromu
        /// <summary>
        /// Sends 0x01 to register 2, then writes register 3 in one piece from br and the New adress
        /// box, and tells the user that a controller reboot applies them. Nothing is written if the
        /// address text isn't a whole number within the short range.
        /// </summary>
        void writealltoeeprom()
        {
            short newadress;
            if (!short.TryParse(CbNewadress.Text, out newadress))
            {
                MessageBox.Show("Only number", "Only number", MessageBoxButtons.OK);
                return;
            }
            // SetMaskValue takes the lock itself, so this write happens before the lock below is
            // taken.
            SetMaskValue(0xffff, 0x01, 2);

            Monitor.Enter(this);

            // Registers register 3 so that the write below goes to it.
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes qualityStats;
            long lgTagValue = (long)m100Variables[0].GetInt64(ValueSelection.Value, out qualityStats, ValueTransformation.Linear);
            // The value read just before is discarded and register 3 is fully overwritten.
            // CbNewadress was checked to parse before anything was written.
            lgTagValue = (br << 8) + (System.Convert.ToInt16(CbNewadress.Text));
            // Example: br 13 and address 5 give (13 << 8) + 5 = 3333, or 0x0D05, which
            // ReadBaudrate decodes back to 9600. An address above 255 carries into the high byte
            // and changes the baud code.
            mStatus.SetInt64Value(ValueSelection.Calculated, lgTagValue, qualityStats, ValueTransformation.Linear);
            mDriver.WriteItem(mStatusItem);

            Monitor.Exit(this);
            string message1 = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption1 = "Writing to EEPROM finished";
            MessageBoxButtons buttons1 = MessageBoxButtons.OK;
            DialogResult result1;
            result1 = MessageBox.Show(message1, caption1, buttons1);
        } 
        #endregion

        #region Otevreni okna pro graf
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph graph = new graph_demo.FormGraph();
            graph.Show();
        } 
        #endregion

        #region Zavreni okna
        /// <summary>
        /// Close raises FormClosed, which removes this module's blocks and its FormResume entry.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        } 
        #endregion

        #region Menu_WriteAllToEeprom
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        #endregion
        
        #region Menu_OpenInitialization
        /// <summary>
        /// Shows the Initialization group by fixing the window at the full 415 height. It also
        /// swaps the two menu items so only Close initialization is visible.
        /// </summary>
        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MinimumSize = new System.Drawing.Size(320, 415);
            MaximumSize = new System.Drawing.Size(320, 415);
            initializationToolStripMenuItem.Visible = false;
            closeInitializationToolStripMenuItem.Visible = true;
        } 
        #endregion
        
        #region Menu_CloseInitialization
        /// <summary>
        /// Hides the Initialization group by fixing the window at height 290. It also swaps the
        /// menu items back so only Open initialization is visible.
        /// </summary>
        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MinimumSize = new System.Drawing.Size(320, 290);
            MaximumSize = new System.Drawing.Size(320, 290);
            initializationToolStripMenuItem.Visible = true;
            closeInitializationToolStripMenuItem.Visible = false;
        }
        #endregion

        #region Menu_CreateRegisterList
        /// <summary>
        /// Dumps registers 0 to 20 to a chosen file, one line per register as index, value and a //
        /// description, separated by semicolons and tabs. Descriptions come from a file named after
        /// LbModul.Text with extension .ddf, in the folder held in FormMain.SAVEDATA[43]. If
        /// anything in that pass fails, the whole file is written again without descriptions.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The timer is stopped during the export and restarted at the end whatever the dialog
            // result.
            ReadingTimer.Enabled = false;
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult status = saveFileDialog1.ShowDialog();
            if (status == DialogResult.OK)
            {
                try
                {
                    toolStripStatusLabel1.Text = "Creating set up...";
                    toolStripProgressBar1.Visible = true;
                    Refresh();
                    StreamReader reader1 = new StreamReader(Galsavel.FormMain.SAVEDATA[43] + "\\" + LbModul.Text + ".ddf");
                    string radek;
                    // The first two lines of the description file are skipped, so line three
                    // describes register 0.
                    radek = reader1.ReadLine();
                    radek = reader1.ReadLine();
                    Stream stream = saveFileDialog1.OpenFile();
                    StreamWriter writer = new StreamWriter(stream);

                    for (int i = 0; i < 21; i++)
                    {
                        CreateAndRegisterVariables100(i, 1);
                        mDriver.UpdateItem(mStatusItem);
                        RuntimeValueAttributes qualityStats;
                        long lgTagValue = (long)mStatus.GetInt64(ValueSelection.Value, out qualityStats, ValueTransformation.Linear);
                        // Example: register 6 holding 8192 writes 6;\t8192;\t// followed by the
                        // next description line. Past the end of the file ReadLine returns null,
                        // and nothing follows the //.
                        writer.WriteLine(i + ";\t" + lgTagValue + ";\t//" + reader1.ReadLine());
                        toolStripProgressBar1.Value = i;
                    }
                    writer.Close();
                    reader1.Close();
                }
                catch
                {
                    try
                    {
                        // SaveFileDialog.OpenFile creates the file anew, so anything the first
                        // pass wrote is replaced.
                        Stream stream = saveFileDialog1.OpenFile();
                        StreamWriter writer = new StreamWriter(stream);

                        for (int i = 0; i < 21; i++)
                        {
                            y = i;
                            CreateAndRegisterVariables100(i, 1);
                            mDriver.UpdateItem(mStatusItem);
                            RuntimeValueAttributes qualityStats;
                            long lgTagValue = (long)mStatus.GetInt64(ValueSelection.Value, out qualityStats, ValueTransformation.Linear);
                            writer.WriteLine(i + ";\t" + lgTagValue + ";\t//");
                            toolStripProgressBar1.Value = i;
                        }
                        writer.Close();
                    }
                    catch
                    {
                        string message1 = "Creating error!";
                        string caption1 = "Creating error!";
                        MessageBoxButtons buttons1 = MessageBoxButtons.OK;
                        DialogResult result1;
                        result1 = MessageBox.Show(message1, caption1, buttons1);
                        toolStripProgressBar1.Value = 0;
                    }
                }
                string message = "Creating finished!";
                string caption = "Ctreating finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
            }
            ReadingTimer.Enabled = true;
        }
        #endregion

        #region Menu_OpenRegisterList
        /// <summary>
        /// Reads up to 21 lines of register;value pairs and writes each value to its register, in
        /// the format createRegisterFile produces. The first failure to parse, read or register
        /// stops the loop. A WriteItem that returns false marks failure, but the loop goes on.
        /// Values shown in this window are not reread afterwards.
        /// </summary>
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult status = openFileDialog1.ShowDialog();
            if (status == DialogResult.OK)
            {
                toolStripStatusLabel1.Text = "Reading block list and writing to memory...";
                toolStripProgressBar1.Visible = true;
                Refresh();
                Stream stream = openFileDialog1.OpenFile();
                StreamReader reader1 = new StreamReader(stream);
                char[] cs = { ';' };

                bool failed = false;
                for (int i = 0; i < 21; i++)
                {
                    try
                    {
                        string line = reader1.ReadLine();
                        // A file with fewer lines ends the loop without counting as a failure.
                        if (line == null) break;
                        string[] sss = line.Split(cs);
                        // The first field is the register address. Fields after the second, such
                        // as the // description, are ignored.
                        y = System.Convert.ToInt32(sss[0]);
                        CreateAndRegisterVariables100(y, 1);
                        mDriver.UpdateItem(mStatusItem);
                        RuntimeValueAttributes qualityStats;
                        // The read value is discarded; only qualityStats is kept for the write.
                        long lgTagValue = (long)mStatus.GetInt64(ValueSelection.Value, out qualityStats, ValueTransformation.Linear);
                        // Convert.ToInt64 accepts the leading tab that createRegisterFile writes
                        // after each semicolon, so exported files load back unchanged.
                        lgTagValue = System.Convert.ToInt64(sss[1]);
                        mStatus.SetInt64Value(ValueSelection.Calculated, lgTagValue, qualityStats, ValueTransformation.Linear);
                        if (!mDriver.WriteItem(mStatusItem)) failed = true;
                        toolStripProgressBar1.Value = i;
                    }
                    catch 
                    {
                        failed = true;
                        // Setting i to 21 ends the loop after the catch.
                        i = 21; 
                    }
                }
                reader1.Close();

                string message = failed ? "Writing error! Restart this window!" : "Writing finished! Restart this window!";
                string caption = failed ? "Writing error" : "Writing finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
            }
        } 
        #endregion

        /// <summary>
        /// Looks up entries of FormMain.FormResume. Each entry is a string array whose [0,0] holds
        /// the channel and [0,1] the address, both compared as text.
        /// </summary>
        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            public Popis()
            {
            }

            public void Update(int kanal, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                channel = kanal;
                foreach (string[,] pole in Galsavel.FormMain.FormResume)
                {
                    if (pole[0, 0] == (kanal.ToString()))
                    {
                        if (pole[0, 1] == (adress.ToString()))
                        {
                            pole[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Removes the first FormResume entry matching channel and address; if nothing matches,
            /// the collection is left unchanged.
            /// </summary>
            public void Remove(int kanal, int adress)
            {
                this.adress = adress;
                channel = kanal;
                foreach (string[,] pole in Galsavel.FormMain.FormResume)
                {
                    if (pole[0, 0] == (kanal.ToString()))
                    {
                        if (pole[0, 1] == (adress.ToString()))
                        {
                            // Returning right after the removal keeps the foreach from advancing
                            // over the changed collection.
                            Galsavel.FormMain.FormResume.Remove(pole);
                            return;
                        }
                    }
                }
            }

            public string StringValue
            {
                get
                {
                    return statusvalue;
                }
            }
        }

        /// <summary>
        /// Reads one register's cached value from FormMain.Blocks for a channel. In each block, row
        /// 0 holds the address, the first register and the last offset; row 1 holds the values, and
        /// row 2 is the source of the string form.
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;

            /// <summary>
            /// Searches the channel's blocks for the first one with this address whose range
            /// contains register. If none matches, LongValue stays 0 and StringValue stays null.
            /// </summary>
            public Register(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                channel = kanal;

                foreach (long[,] pole in Galsavel.FormMain.Blocks[channel])
                {
                    if (pole[0, 0] == System.Convert.ToInt64(adress))
                    {
                        // The upper bound is first + last offset, inclusive. For example, a block
                        // starting at 7 with last offset 8 matches registers 7 to 15.
                        if (pole[0, 1] <= register & register <= pole[0, 2] + pole[0, 1])
                        {
                            // The column is the offset from the block's first register. Example:
                            // with first register 7, register 9 reads column 2.
                            longvalue = pole[1, register - pole[0, 1]];
                            stringvalue = System.Convert.ToString(pole[2, register - pole[0, 1]]);
                            return;
                        }
                    }
                }
            }

            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] pole in Galsavel.FormMain.Blocks[channel])
                {
                    if (pole[0, 0] == System.Convert.ToInt64(adress))
                    {
                        if (pole[0, 1] <= register & register <= pole[0, 2] + pole[0, 1])
                        {
                            longvalue = pole[1, register - pole[0, 1]];
                            stringvalue = System.Convert.ToString(pole[2, register - pole[0, 1]]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns 0 when no block matched, which the timer treats as disconnected.
            /// </summary>
            public long LongValue
            {
                get
                {
                    return longvalue;

                }
            }

            public string StringValue
            {
                get
                {
                    return stringvalue;
                }
            }
        }
    }
}
