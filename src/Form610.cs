/*
 * Shows and edits an eight-channel Modbus analog-output module in a Windows Forms window. The
 * constructor builds a ModbusUpdateDriver on the channel picked by the shared COMCHANNEL table.
 * Load then reads the firmware word, the eight output registers and the baud code. Before each
 * driver read or write, CreateAndRegisterVariables100 is called to point mStatus and m100Variables
 * at the register involved. Each output combo converts volts to a register count and writes it
 * through SetMaskValue, while a timer reports the link state from the shared block cache. Menu
 * items export and import register lists, write the address and baud code, and initialize the
 * eeprom; closing saves the descriptions and removes this module's shared entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
namespace Caldelio
{
    public class Form610 : Form
    {
        /// <summary>
        /// Baud code that the eeprom writers put in the high byte of register 3. It is static, so
        /// every open Form610 window shares one value. Load resets it to 13, and
        /// CbBaudrate_SelectedIndexChanged sets it to a code from 10 to 17.
        /// </summary>
        public static int br;

        /// <summary>
        /// Static gate for the output combos' SelectedIndexChanged handlers, which write only while
        /// it is 1. Load holds it at 0 while readAO fills the combos, so values just read from the
        /// module are not written straight back. Being static, it is shared by every open instance.
        /// </summary>
        public static int playrozsah = 0;

        public static double r1, r2, r3, r4, r5, r6, r7, r8;
        public static double d1, d2, d3, d4, d5, d6, d7, d8;
        /// <summary>
        /// Set to 1 in Load, and to the current register number by the export fallback loop and the
        /// import loop.
        /// </summary>
        public int y;
        public long m;
        public long value7;
        public long teplota;
		/// <summary>
		/// Last register count computed from an output voltage; every output handler writes it.
		/// </summary>
		public long z;
		public int s;
		public int s2;
		public double teplotacidla;
		public double value;
		

		
		/// <summary>
		/// Channel index copied from FormTransferChannel.kanal at construction. It selects the
		/// serial or TCP channel and the entries in the shared tables; channel holds the same
		/// value.
		/// </summary>
		private int kanal; 
        private int channel;
        public int adresamodulu;
        /// <summary>
        /// Modbus station number of the module, taken from FormTransferChannel.adress in Load. It
        /// indexes CONTROLSYSTEM rows and filters the block cache and FormResume entries.
        /// </summary>
        private int adresamodulu610;


        /// <summary>
        /// Last accepted text of each output combo; a rejected entry restores the combo from here.
        /// The Click handlers and every successful write update it.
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

        public bool writeerror = false;
        public bool readerror = false;
        //runtime atributes

        

		#region Variables
		
		private Int64CommunicationVariable mStatus;
        /// <summary>
        /// Built by the last CreateAndRegisterVariables100 call, where index i addresses
        /// startadress + i. The array is replaced on each call, so an earlier reference points at
        /// the previous register set.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;  //ACI
        /// <summary>
        /// Updater for mStatus and the only item this form passes to UpdateItem and WriteItem;
        /// mStatus shares its hardware address object with m100Variables[0].
        /// </summary>
        private UpdaterItem mStatusItem;
		/// <summary>
		/// Created by CreateAndOpenChannelAndDriver; stays null when the channel type matches none
		/// of its three strings.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
		
		#endregion Variables



        //Dispose
		#region Dispose

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds ReadingTimer, before the base form
            // disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Windows Form Designer generated code

		/// <summary>
		/// Each output combo wires SelectedIndexChanged, Leave, KeyDown and Click to its own
		/// handler. ReadingTimer gets no Interval, so once Load enables it, it ticks at the
		/// WinForms default of 100 ms. The output combos list 0,00 to 10,00 with a comma decimal
		/// mark, and CbNewadress offers 1 to 9.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form610));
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
            this.Description8 = new System.Windows.Forms.TextBox();
            this.Description5 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.Description2 = new System.Windows.Forms.TextBox();
            this.Description1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.Description7 = new System.Windows.Forms.TextBox();
            this.Description4 = new System.Windows.Forms.TextBox();
            this.Description6 = new System.Windows.Forms.TextBox();
            this.Description3 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.CbSetAO1 = new System.Windows.Forms.ComboBox();
            this.CbSetAO2 = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.CbSetAO7 = new System.Windows.Forms.ComboBox();
            this.CbSetAO4 = new System.Windows.Forms.ComboBox();
            this.CbSetAO6 = new System.Windows.Forms.ComboBox();
            this.CbSetAO3 = new System.Windows.Forms.ComboBox();
            this.CbSetAO8 = new System.Windows.Forms.ComboBox();
            this.Lb = new System.Windows.Forms.Label();
            this.CbSetAO5 = new System.Windows.Forms.ComboBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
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
            this.groupBox4.Controls.Add(this.Description8);
            this.groupBox4.Controls.Add(this.Description5);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label67);
            this.groupBox4.Controls.Add(this.Description2);
            this.groupBox4.Controls.Add(this.Description1);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label64);
            this.groupBox4.Controls.Add(this.Description7);
            this.groupBox4.Controls.Add(this.Description4);
            this.groupBox4.Controls.Add(this.Description6);
            this.groupBox4.Controls.Add(this.Description3);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.label63);
            this.groupBox4.Controls.Add(this.CbSetAO1);
            this.groupBox4.Controls.Add(this.CbSetAO2);
            this.groupBox4.Controls.Add(this.label62);
            this.groupBox4.Controls.Add(this.CbSetAO7);
            this.groupBox4.Controls.Add(this.CbSetAO4);
            this.groupBox4.Controls.Add(this.CbSetAO6);
            this.groupBox4.Controls.Add(this.CbSetAO3);
            this.groupBox4.Controls.Add(this.CbSetAO8);
            this.groupBox4.Controls.Add(this.Lb);
            this.groupBox4.Controls.Add(this.CbSetAO5);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox4.Location = new System.Drawing.Point(0, 27);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(150, 210);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Analog Outputs";
            // 
            // Description8
            // 
            this.Description8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Description8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Description8.Location = new System.Drawing.Point(75, 164);
            this.Description8.Name = "Description8";
            this.Description8.Size = new System.Drawing.Size(69, 20);
            this.Description8.TabIndex = 43;
            this.Description8.Text = "AO8";
            // 
            // Description5
            // 
            this.Description5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Description5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Description5.Location = new System.Drawing.Point(75, 100);
            this.Description5.Name = "Description5";
            this.Description5.Size = new System.Drawing.Size(69, 20);
            this.Description5.TabIndex = 43;
            this.Description5.Text = "AO5";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(55, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "V";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label67.Location = new System.Drawing.Point(55, 102);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(14, 13);
            this.label67.TabIndex = 0;
            this.label67.Text = "V";
            // 
            // Description2
            // 
            this.Description2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Description2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Description2.Location = new System.Drawing.Point(75, 37);
            this.Description2.Name = "Description2";
            this.Description2.Size = new System.Drawing.Size(69, 20);
            this.Description2.TabIndex = 40;
            this.Description2.Text = "AO2";
            // 
            // Description1
            // 
            this.Description1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Description1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Description1.Location = new System.Drawing.Point(75, 16);
            this.Description1.Name = "Description1";
            this.Description1.Size = new System.Drawing.Size(69, 20);
            this.Description1.TabIndex = 39;
            this.Description1.Text = "AO1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(55, 145);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "V";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label64.Location = new System.Drawing.Point(55, 81);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(14, 13);
            this.label64.TabIndex = 0;
            this.label64.Text = "V";
            // 
            // Description7
            // 
            this.Description7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Description7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Description7.Location = new System.Drawing.Point(75, 142);
            this.Description7.Name = "Description7";
            this.Description7.Size = new System.Drawing.Size(69, 20);
            this.Description7.TabIndex = 42;
            this.Description7.Text = "AO7";
            // 
            // Description4
            // 
            this.Description4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Description4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Description4.Location = new System.Drawing.Point(75, 79);
            this.Description4.Name = "Description4";
            this.Description4.Size = new System.Drawing.Size(69, 20);
            this.Description4.TabIndex = 42;
            this.Description4.Text = "AO4";
            // 
            // Description6
            // 
            this.Description6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Description6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Description6.Location = new System.Drawing.Point(75, 121);
            this.Description6.Name = "Description6";
            this.Description6.Size = new System.Drawing.Size(69, 20);
            this.Description6.TabIndex = 41;
            this.Description6.Text = "AO6";
            // 
            // Description3
            // 
            this.Description3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Description3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Description3.Location = new System.Drawing.Point(75, 58);
            this.Description3.Name = "Description3";
            this.Description3.Size = new System.Drawing.Size(69, 20);
            this.Description3.TabIndex = 41;
            this.Description3.Text = "AO3";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(55, 124);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "V";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label63.Location = new System.Drawing.Point(55, 60);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(14, 13);
            this.label63.TabIndex = 0;
            this.label63.Text = "V";
            // 
            // CbSetAO1
            // 
            this.CbSetAO1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbSetAO1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbSetAO1.FormattingEnabled = true;
            this.CbSetAO1.Items.AddRange(new object[] {
            "0,00",
            "2,00",
            "4,00",
            "6,00",
            "8,00",
            "10,00"});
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
            "0,00",
            "2,00",
            "4,00",
            "6,00",
            "8,00",
            "10,00"});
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
            this.label62.Size = new System.Drawing.Size(14, 13);
            this.label62.TabIndex = 0;
            this.label62.Text = "V";
            // 
            // CbSetAO7
            // 
            this.CbSetAO7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbSetAO7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbSetAO7.FormattingEnabled = true;
            this.CbSetAO7.Items.AddRange(new object[] {
            "0,00",
            "2,00",
            "4,00",
            "6,00",
            "8,00",
            "10,00"});
            this.CbSetAO7.Location = new System.Drawing.Point(4, 142);
            this.CbSetAO7.Name = "CbSetAO7";
            this.CbSetAO7.Size = new System.Drawing.Size(50, 21);
            this.CbSetAO7.TabIndex = 37;
            this.CbSetAO7.Text = "0,00";
            this.CbSetAO7.SelectedIndexChanged += new System.EventHandler(this.CbSetAO7_SelectedIndexChanged);
            this.CbSetAO7.Leave += new System.EventHandler(this.CbSetAO7_Leave);
            this.CbSetAO7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSetAO7_KeyDown);
            this.CbSetAO7.Click += new System.EventHandler(this.CbSetAO7_Click);
            // 
            // CbSetAO4
            // 
            this.CbSetAO4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbSetAO4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbSetAO4.FormattingEnabled = true;
            this.CbSetAO4.Items.AddRange(new object[] {
            "0,00",
            "2,00",
            "4,00",
            "6,00",
            "8,00",
            "10,00"});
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
            // CbSetAO6
            // 
            this.CbSetAO6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbSetAO6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbSetAO6.FormattingEnabled = true;
            this.CbSetAO6.Items.AddRange(new object[] {
            "0,00",
            "2,00",
            "4,00",
            "6,00",
            "8,00",
            "10,00"});
            this.CbSetAO6.Location = new System.Drawing.Point(4, 121);
            this.CbSetAO6.Name = "CbSetAO6";
            this.CbSetAO6.Size = new System.Drawing.Size(50, 21);
            this.CbSetAO6.TabIndex = 36;
            this.CbSetAO6.Text = "0,00";
            this.CbSetAO6.SelectedIndexChanged += new System.EventHandler(this.CbSetAO6_SelectedIndexChanged);
            this.CbSetAO6.Leave += new System.EventHandler(this.CbSetAO6_Leave);
            this.CbSetAO6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSetAO6_KeyDown);
            this.CbSetAO6.Click += new System.EventHandler(this.CbSetAO6_Click);
            // 
            // CbSetAO3
            // 
            this.CbSetAO3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbSetAO3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbSetAO3.FormattingEnabled = true;
            this.CbSetAO3.Items.AddRange(new object[] {
            "0,00",
            "2,00",
            "4,00",
            "6,00",
            "8,00",
            "10,00"});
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
            // CbSetAO8
            // 
            this.CbSetAO8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbSetAO8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbSetAO8.FormattingEnabled = true;
            this.CbSetAO8.Items.AddRange(new object[] {
            "0,00",
            "2,00",
            "4,00",
            "6,00",
            "8,00",
            "10,00"});
            this.CbSetAO8.Location = new System.Drawing.Point(4, 163);
            this.CbSetAO8.Name = "CbSetAO8";
            this.CbSetAO8.Size = new System.Drawing.Size(50, 21);
            this.CbSetAO8.TabIndex = 38;
            this.CbSetAO8.Text = "0,00";
            this.CbSetAO8.SelectedIndexChanged += new System.EventHandler(this.CbSetAO8_SelectedIndexChanged);
            this.CbSetAO8.Leave += new System.EventHandler(this.CbSetAO8_Leave);
            this.CbSetAO8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSetAO8_KeyDown);
            this.CbSetAO8.Click += new System.EventHandler(this.CbSetAO8_Click);
            // 
            // Lb
            // 
            this.Lb.AutoSize = true;
            this.Lb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Lb.Location = new System.Drawing.Point(55, 19);
            this.Lb.Name = "Lb";
            this.Lb.Size = new System.Drawing.Size(14, 13);
            this.Lb.TabIndex = 0;
            this.Lb.Text = "V";
            // 
            // CbSetAO5
            // 
            this.CbSetAO5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbSetAO5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbSetAO5.FormattingEnabled = true;
            this.CbSetAO5.Items.AddRange(new object[] {
            "0,00",
            "2,00",
            "4,00",
            "6,00",
            "8,00",
            "10,00"});
            this.CbSetAO5.Location = new System.Drawing.Point(4, 100);
            this.CbSetAO5.Name = "CbSetAO5";
            this.CbSetAO5.Size = new System.Drawing.Size(50, 21);
            this.CbSetAO5.TabIndex = 38;
            this.CbSetAO5.Text = "0,00";
            this.CbSetAO5.SelectedIndexChanged += new System.EventHandler(this.CbSetAO5_SelectedIndexChanged);
            this.CbSetAO5.Leave += new System.EventHandler(this.CbSetAO5_Leave);
            this.CbSetAO5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbSetAO5_KeyDown);
            this.CbSetAO5.Click += new System.EventHandler(this.CbSetAO5_Click);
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
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button1.Location = new System.Drawing.Point(224, 86);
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
            this.menuStrip1.TabIndex = 145;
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 367);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(312, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 146;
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
            this.toolStripProgressBar1.Maximum = 15;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Form610
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 389);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox7);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(320, 275);
            this.Name = "Form610";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form610";
            this.Load += new System.EventHandler(this.Form610_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form610_FormClosed);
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
		#endregion Windows Form Designer generated code
        /// <summary>
        /// groupBox4 holds the eight outputs with their description boxes, groupBox7 the module,
        /// address and baud settings, and groupBox1 the initialization log and button.
        /// </summary>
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
        private System.Windows.Forms.TextBox Description5;
        private System.Windows.Forms.Label label67;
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
        private System.Windows.Forms.ComboBox CbSetAO5;
        private System.Windows.Forms.TextBox Description8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox Description7;
        private System.Windows.Forms.TextBox Description6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CbSetAO7;
        private System.Windows.Forms.ComboBox CbSetAO6;
        private System.Windows.Forms.ComboBox CbSetAO8;
        private System.Windows.Forms.Timer ReadingTimer;
        private TextBox textBox4;
        private GroupBox groupBox1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mainToolStripMenuItem;
        private ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem graphToolStripMenuItem;
        private ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private ToolStripMenuItem openSettingFileToolStripMenuItem;
        private ToolStripMenuItem initializationToolStripMenuItem;
        private ToolStripMenuItem closeInitializationToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripProgressBar toolStripProgressBar1;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private Button button1;
        /// <summary>
        /// Created first in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        
        /// <summary>
        /// Form that opened this window; used only on close, to call BlockRemove.
        /// </summary>
        private FormTransferChannel frmTransfer;



		#region Konstruktors

        /// <summary>
        /// Reads the channel index before building the controls and opens the driver after them, so
        /// mDriver exists when Load starts its reads. The module address is not read here; Load
        /// fetches it.
        /// </summary>
        public Form610(FormTransferChannel frmTransfer)
        {
            kanal = FormTransferChannel.kanal;
            channel = kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }
		#endregion Konstruktors





		#region Recyklace programu
        private void readcontrolsystem()
        {
            // Copies columns 1–8 of the module's CONTROLSYSTEM row into the eight description
            // boxes; writecontrolsystem does the reverse on close.
            Description1.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamodulu610, 1];
            Description2.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamodulu610, 2];
            Description3.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamodulu610, 3];
            Description4.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamodulu610, 4];
            Description5.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamodulu610, 5];
            Description6.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamodulu610, 6];
            Description7.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamodulu610, 7];
            Description8.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamodulu610, 8];
        }

        /// <summary>
        /// Reads register 3 and selects the baud rate whose code sits in its high byte. Codes 10–17
        /// map to 1200–115200 in the same order CbBaudrate_SelectedIndexChanged uses, so 0x0D05
        /// gives 13 and "9600". Any other code leaves the combo text as it was.
        /// </summary>
        private void ReadBaudrate()
        {
			CreateAndRegisterVariables100(3, 1);
            

            // mStatusItem now refers to register 3, and the read below comes from mStatus.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrs;
            //here we read the status from the controller
            //first parameter is ValueSelection.VALUE, that means that we want to read the value 
            //from the HW. The attribute "attrs" is output.
            long status = mStatus.GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE);
            //the baudrate code occupies bits 8-15 of the register, so we mask it
            //and shift it 8 bits to the correct position.
            status = (status & 0xff00)>>8;

			if (status == 10) { CbBaudrate.Text = "1200"; }
			if (status == 11) { CbBaudrate.Text = "2400"; }
			if (status == 12) { CbBaudrate.Text = "4800"; }
			if (status == 13) { CbBaudrate.Text = "9600"; }
			if (status == 14) { CbBaudrate.Text = "19200"; }
			if (status == 15) { CbBaudrate.Text = "38400"; }
			if (status == 16) { CbBaudrate.Text = "57600"; }
			if (status == 17) { CbBaudrate.Text = "115200"; }
        }
		
		#endregion Recyklace programu


		#region Načtení modulu

		//Load formuláře v1.01
		private void Form610_Load(object sender, System.EventArgs e)
        {
            Galsavel.FormMain.reading++;
			//Formatování, názvu a adresy modulu
			adresamodulu610 =FormTransferChannel.adress;
			
			// Default code 13, the one CbBaudrate_SelectedIndexChanged assigns to "9600", matching
			// the combo's initial text. It is used if the user writes to eeprom without picking a
			// rate.
			br = 13;
			
			LbAdress.Text = Convert.ToString(adresamodulu610);
            // Shows the address in the window title, so address 5 gives "M610(5)".
            Text = "M610(" + Convert.ToString(adresamodulu610) + ")";

            // Descriptions are loaded from the shared table only when controlsystem is 1;
            // otherwise the designer texts AO1–AO8 stay.
            if (Galsavel.FormMain.controlsystem == 1) { readcontrolsystem(); }
            
            //jestliže je adresa modulu > 1
            if (Convert.ToInt16(LbAdress.Text) > 1)
            {
            }

            y = 1;

            // Register 1 holds the firmware word, shown in decimal and hex: 258 becomes "Firmware:
            // 258" and "(102)". The timer checks this same register in the block cache.
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrs;
            long value = m100Variables[0].GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE);
            LbFirmware.Text = "Firmware: " + Convert.ToString(value);
            LbFirmwareHexa.Text = "(" + string.Format("{0:X}", value) + ")";

            // Fixed module label; the export also uses this text as the name of the description
            // file.
            LbModul.Text = "M610";
            LbModulHexa.Text = "(61)";

			// heslo sets the access level. Level 0 hides the baud and eeprom controls. Level 1
			// opens the 415-pixel window with the Initialization group and offers Close
			// initialization. Levels 2 and 3 show the baud controls in the 290-pixel window. Any
			// other value keeps the designer sizes and visibility. At 290 pixels the
			// Initialization group, placed at y 243, lies mostly below the visible area.
			if (Galsavel.FormMain.heslo == 0) // set 0 (hiding set up)
            {
                this.MinimumSize = new Size(320, 290);
                this.MaximumSize = new Size(320, 290);

				label49.Visible = false;
				CbBaudrate.Visible = false;
                initializationToolStripMenuItem.Visible = false;
                closeInitializationToolStripMenuItem.Visible = false;
                BtWritetoeeprom.Visible = false;
            }
            if (Galsavel.FormMain.heslo == 1) // set 1 (normal set)
            {
                this.MinimumSize = new Size(320, 415);
                this.MaximumSize = new Size(320, 415);

                label49.Visible = true;
				CbBaudrate.Visible = true;
                initializationToolStripMenuItem.Visible = false;
                closeInitializationToolStripMenuItem.Visible = true;
            }
            if (Galsavel.FormMain.heslo == 2) // set 2
            {
                this.MinimumSize = new Size(320, 290);
                this.MaximumSize = new Size(320, 290);

                label49.Visible = true;
				CbBaudrate.Visible = true;
                initializationToolStripMenuItem.Visible = false;
                closeInitializationToolStripMenuItem.Visible = false;
			}
			
			if (Galsavel.FormMain.heslo == 3) // set 3
			{
				this.MinimumSize = new Size(320, 290);
                this.MaximumSize = new Size(320, 290);

				label49.Visible = true;
				CbBaudrate.Visible = true;
				initializationToolStripMenuItem.Visible = false;
				closeInitializationToolStripMenuItem.Visible = false;
			}

            // Writes stay off while readAO and ReadBaudrate set the combo texts, so those changes
            // are not sent back. Only afterwards are the handlers armed and polling started, so
            // ticks run only once the address is set.
            playrozsah = 0;
            readAO();
            ReadBaudrate();

            playrozsah = 1;
            ReadingTimer.Enabled = true;
        }
		#endregion Načtení modulu




        /// <summary>
        /// Points the shared variables at a register range before a read or write. For each i it
        /// builds a variable for register startadress + i that reads length - i registers from
        /// there; every variable's write starts at startadress. For i == 0 it also builds mStatus
        /// and mStatusItem on that same address. All items go to the driver in one RegisterData
        /// call. For example, (6, 8) gives variables for registers 6–13, with mStatus on 6. With
        /// length 0 the loop is skipped and mStatus keeps its previous address.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            //here we create an array of variables
            m100Variables = new Int64CommunicationVariable[length];
            //and a list of updater items, one for each variable and one for the status item.
            UpdaterItemsList mItemList = new UpdaterItemsList();

            //therefore we 1. create a variable
            //the array of these variables is treated by runtime furter on, therefore it is neccessarry to name them uniquely. 
            //the remaining parts of the construtor are also for the runtime, they describe the variable - where is represented in
            //the DIL tree and what operations can be enabled over it.
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                { 
                mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.READ_WRITE, 0, Guid.Empty);

                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.READ_WRITE, 0, Guid.Empty);

                //especially register the adress and type of the variable on the particular device.
                //with this communicationvariable, we can get the data from the device on this adress - shift it to the runtime variable using GetValue and so on.
                ModbusHWAddress mAddr = new ModbusHWAddress();
				// Convert.ToByte throws for an address outside 0–255.
				mAddr.StationNumber = Convert.ToByte(adresamodulu610);
                mAddr.AnalogType = AnalogType.UINT;
                mAddr.ReadFunctionCode = FunctionCode.READ_HOLDING_REGISTERS;//read as register
                mAddr.ReadStartingAddress = startadress + i;
                mAddr.ReadQuantityInputs = length - i;
                mAddr.WriteStartingAddress = startadress;
                mAddr.WriteFunctionCode = FunctionCode.WRITE_MULTIPLE_REGISTERS;//write as registers
                //and register the variable to its updater
                if (i == 0)
                {
                mStatus.CommunicationParameters = mAddr;
                mStatusItem = new UpdaterItem(mStatus);
                //assign the updater to the driver!!!! It is necessary.
                mItemList.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = mAddr;

                //each variable has own updater
                UpdaterItem mUpdaterItem = new UpdaterItem(m100Variables[i]);

                //and register the updater.
                mItemList.Add(mUpdaterItem);
            }

            //here we register the list of updater items at the driver for updating
            mDriver.RegisterData(mItemList);
        }

        /// <summary>
        /// Picks the channel by the type string in COMCHANNEL. "Serial" uses the serial channel,
        /// while "TCP Gate" and "TCP" both use the TCP channel at the same index. Each branch
        /// creates a fresh driver and initializes it with a null argument.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
			//create new driver object
			if (Galsavel.FormMain.COMCHANNEL[channel, 0] == "Serial")
			{

				mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[kanal];
				mDriver.InitDriver(null);
			}


			if (Galsavel.FormMain.COMCHANNEL[channel, 0] == "TCP Gate")
			{
				mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
				mDriver.InitDriver(null);
			}

			if (Galsavel.FormMain.COMCHANNEL[channel, 0] == "TCP")
			{
				mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
				mDriver.InitDriver(null);
			}
        }

        /// <summary>
        /// Fills the eight output combos from registers 6–13, AO1 to AO8 in order. Each count is
        /// multiplied by 0.002442002442002442 and shown with two decimals in the current culture:
        /// 4095 gives 10.00 and 2048 gives 5.00.
        /// </summary>
        private void readAO()
        {
			CreateAndRegisterVariables100(6, 8);
            //the item is registered in the variable, acquire it from there
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrs;
            //here we read the values from the controller
            long value = m100Variables[0].GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE);
            CbSetAO1.Text = string.Format("{0:F2}", (value * 0.002442002442002442));
            value = m100Variables[1].GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE);
            CbSetAO2.Text = string.Format("{0:F2}", (value * 0.002442002442002442));
            value = m100Variables[2].GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE);
            CbSetAO3.Text = string.Format("{0:F2}", (value * 0.002442002442002442));
            value = m100Variables[3].GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE);
            CbSetAO4.Text = string.Format("{0:F2}", (value * 0.002442002442002442));
            value = m100Variables[4].GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE);
            CbSetAO5.Text = string.Format("{0:F2}", (value * 0.002442002442002442));
            value = m100Variables[5].GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE);
            CbSetAO6.Text = string.Format("{0:F2}", (value * 0.002442002442002442));
            value = m100Variables[6].GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE);
            CbSetAO7.Text = string.Format("{0:F2}", (value * 0.002442002442002442));
            value = m100Variables[7].GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE);
            CbSetAO8.Text = string.Format("{0:F2}", (value * 0.002442002442002442));
            
        }
		/// <summary>
		/// Stores the address in column 0 and the eight description texts in columns 1–8 of the
		/// module's CONTROLSYSTEM row, the row readcontrolsystem loads next time.
		/// </summary>
		private void writecontrolsystem()
        {
            Galsavel.FormMain.CONTROLSYSTEM[adresamodulu610, 0] = Convert.ToString(adresamodulu610);
            Galsavel.FormMain.CONTROLSYSTEM[adresamodulu610, 1] = Description1.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamodulu610, 2] = Description2.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamodulu610, 3] = Description3.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamodulu610, 4] = Description4.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamodulu610, 5] = Description5.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamodulu610, 6] = Description6.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamodulu610, 7] = Description7.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamodulu610, 8] = Description8.Text;
            
        }
		
		#region Zavření formuláře
        /// <summary>
        /// Saves the descriptions when controlsystem is 1, calls BlockRemove on the opening form
        /// for (address, 1, 1) and (address, 7, 8), then drops this channel-and-address entry from
        /// FormResume.
        /// </summary>
        private void Form610_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Galsavel.FormMain.controlsystem == 1) { writecontrolsystem(); }

            frmTransfer.BlockRemove(adresamodulu610, 1, 1);
            frmTransfer.BlockRemove(adresamodulu610, 7,8);
			
            
            Popis pr = new Popis();
            pr.Remove(kanal, adresamodulu610);

   
        }
        #endregion Zavření formuláře



        //Zápis do modulu

		#region Write to module

		private void SetMaskValue(long mask, ushort setvalue, int adress)
		{
			// Read-modify-write of one register under a lock on this form: it reads the register,
			// clears the bits in mask, ORs in setvalue and writes the result through mStatus.
			// Monitor is reentrant, so the output handlers, which already hold the lock, can call
			// it. With mask 0xFFFF the low 16 bits are replaced outright, so reading 0x1234 and
			// setting 0x0001 writes 0x0001. The read goes through m100Variables[0] and the write
			// through mStatus; both point at the same register.
			System.Threading.Monitor.Enter(this);
			try
			{
			CreateAndRegisterVariables100(adress, 1);

			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attrs;
			//here we read the value from the controller
			long status = m100Variables[0].GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE);
			status = status & (~mask); // clear the masked bits
			status = status | setvalue; // and set the new value
			// The attrs from the read go back with the MODIFIED value, and WriteItem then sends
			// it.
			mStatus.SetInt64Value(ValueSelection.MODIFIED, status, attrs, ValueTransformation.NONE);
			mDriver.WriteItem(mStatusItem);
			}
			finally
			{
			System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Commits AO1 only on Enter; other keys pass through. The text must parse and be at most
		/// 10. Volts become a count by dividing by 2.442002442002442e-8, rounding to a long, then
		/// dividing by 100000 with truncation: 10 gives 409500000 and then 4095, and 5 gives
		/// 204750000 and then 2047. The count goes to register 6, and the text becomes the new
		/// restore value.
		/// </summary>
		private void CbSetAO1_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{

					if (Convert.ToDouble(CbSetAO1.Text) <= 10.00)
					{
						System.Threading.Monitor.Enter(this);
						z = Convert.ToInt64(Convert.ToDouble(CbSetAO1.Text) / 0.00000002442002442002442) / 100000;
						SetMaskValue(0xFFFF, Convert.ToUInt16(z), 6);
						AO1 = CbSetAO1.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0-10)";
						string caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						CbSetAO1.Text = AO1;
					}
				}
			}
			catch (Exception)
			{
				// Reached when the text does not parse or the count fails Convert.ToUInt16. For
				// example, "-1" gives a count of -409, which has no ushort form. The last accepted
				// text is restored.
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbSetAO1.Text = AO1;
			}
		}

		/// <summary>
		/// Same steps as the AO1 Enter handler, writing register 7.
		/// </summary>
		private void CbSetAO2_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(CbSetAO2.Text) <= 10.00)
					{
						System.Threading.Monitor.Enter(this);
						z = Convert.ToInt64(Convert.ToDouble(CbSetAO2.Text) / 0.00000002442002442002442) / 100000;
						SetMaskValue(0xFFFF, Convert.ToUInt16(z), 7);
						AO2 = CbSetAO2.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0-10)";
						string caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						CbSetAO2.Text = AO2;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbSetAO2.Text = AO2;
			}
		}

		/// <summary>
		/// Same steps as the AO1 Enter handler, writing register 8.
		/// </summary>
		private void CbSetAO3_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(CbSetAO3.Text) <= 10.00)
					{
						System.Threading.Monitor.Enter(this);
						z = Convert.ToInt64(Convert.ToDouble(CbSetAO3.Text) / 0.00000002442002442002442) / 100000;
						SetMaskValue(0xFFFF, Convert.ToUInt16(z), 8);
						AO3 = CbSetAO3.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0-10)";
						string caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						CbSetAO3.Text = AO3;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbSetAO3.Text = AO3;
			}
		}

		/// <summary>
		/// Same steps as the AO1 Enter handler, writing register 9.
		/// </summary>
		private void CbSetAO4_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(CbSetAO4.Text) <= 10.00)
					{
						System.Threading.Monitor.Enter(this);
						z = Convert.ToInt64(Convert.ToDouble(CbSetAO4.Text) / 0.00000002442002442002442) / 100000;
						SetMaskValue(0xFFFF, Convert.ToUInt16(z), 9);
						AO4 = CbSetAO4.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0-10)";
						string caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						CbSetAO4.Text = AO4;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbSetAO4.Text = AO4;
			}
		}

		/// <summary>
		/// Same steps as the AO1 Enter handler, writing register 10.
		/// </summary>
		private void CbSetAO5_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(CbSetAO5.Text) <= 10.00)
					{
						System.Threading.Monitor.Enter(this);
						z = Convert.ToInt64(Convert.ToDouble(CbSetAO5.Text) / 0.00000002442002442002442) / 100000;
						SetMaskValue(0xFFFF, Convert.ToUInt16(z), 10);
						AO5 = CbSetAO5.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0-10)";
						string caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						CbSetAO5.Text = AO5;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbSetAO5.Text = AO5;
			}
		}

		/// <summary>
		/// Same steps as the AO1 Enter handler, writing register 11.
		/// </summary>
		private void CbSetAO6_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(CbSetAO6.Text) <= 10.00)
					{
						System.Threading.Monitor.Enter(this);
						z = Convert.ToInt64(Convert.ToDouble(CbSetAO6.Text) / 0.00000002442002442002442) / 100000;
						SetMaskValue(0xFFFF, Convert.ToUInt16(z), 11);
						AO6 = CbSetAO6.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0-10)";
						string caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						CbSetAO6.Text = AO6;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbSetAO6.Text = AO6;
			}

		}

		/// <summary>
		/// Same steps as the AO1 Enter handler, writing register 12.
		/// </summary>
		private void CbSetAO7_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(CbSetAO7.Text) <= 10.00)
					{
						System.Threading.Monitor.Enter(this);
						z = Convert.ToInt64(Convert.ToDouble(CbSetAO7.Text) / 0.00000002442002442002442) / 100000;
						SetMaskValue(0xFFFF, Convert.ToUInt16(z), 12);
						AO7 = CbSetAO7.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0-10)";
						string caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						CbSetAO7.Text = AO7;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbSetAO7.Text = AO7;
			}
		}

		/// <summary>
		/// Same steps as the AO1 Enter handler, writing register 13.
		/// </summary>
		private void CbSetAO8_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(CbSetAO8.Text) <= 10.00)
					{
						System.Threading.Monitor.Enter(this);
						z = Convert.ToInt64(Convert.ToDouble(CbSetAO8.Text) / 0.00000002442002442002442) / 100000;
						SetMaskValue(0xFFFF, Convert.ToUInt16(z), 13);
						AO8 = CbSetAO8.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0-10)";
						string caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						CbSetAO8.Text = AO8;
					}
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbSetAO8.Text = AO8;
			}
		}

		/// <summary>
		/// Clicking a combo records its current text as the value to restore if the next entry is
		/// rejected.
		/// </summary>
		private void CbSetAO1_Click(object sender, EventArgs e) { AO1 = CbSetAO1.Text; }
		private void CbSetAO2_Click(object sender, EventArgs e) { AO2 = CbSetAO2.Text; }
		private void CbSetAO3_Click(object sender, EventArgs e) { AO3 = CbSetAO3.Text; }
		private void CbSetAO4_Click(object sender, EventArgs e) { AO4 = CbSetAO4.Text; }
		private void CbSetAO5_Click(object sender, EventArgs e) { AO5 = CbSetAO5.Text; }
		private void CbSetAO6_Click(object sender, EventArgs e) { AO6 = CbSetAO6.Text; }
		/// <summary>
		/// Selecting an AO7 list item writes it to register 12 with the same checks and conversion
		/// as the Enter handler, but only once playrozsah is 1.
		/// </summary>
		private void CbSetAO7_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (playrozsah == 1)
			{
				try
				{
					if (Convert.ToDouble(CbSetAO7.Text) <= 10.00)
					{
						System.Threading.Monitor.Enter(this);
						z = Convert.ToInt64(Convert.ToDouble(CbSetAO7.Text) / 0.00000002442002442002442) / 100000;
						SetMaskValue(0xFFFF, Convert.ToUInt16(z), 12);
						AO7 = CbSetAO7.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = "Only number (0-10)";
						string caption = "Only number (0-10)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						CbSetAO7.Text = AO7;
					}
				}
				catch (Exception)
				{
					string message = "Only number (0-10)";
					string caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					CbSetAO7.Text = AO7;
				}
			}

		}
		private void CbSetAO7_Click(object sender, EventArgs e) { AO7 = CbSetAO7.Text; }
		private void CbSetAO8_Click(object sender, EventArgs e) { AO8 = CbSetAO8.Text; }

		#region Změna v Combo Boxech
		
		/// <summary>
		/// Leaving the combo commits the text as Enter does, writing register 6. The value is
		/// therefore sent each time focus moves away, even if it is unchanged.
		/// </summary>
		private void CbSetAO1_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(CbSetAO1.Text) <= 10.00)
				{
					System.Threading.Monitor.Enter(this);
					z = Convert.ToInt64(Convert.ToDouble(CbSetAO1.Text) / 0.00000002442002442002442) / 100000;
					SetMaskValue(0xFFFF, Convert.ToUInt16(z), 6);
					AO1 = CbSetAO1.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0-10)";
					string caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					CbSetAO1.Text = AO1;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbSetAO1.Text = AO1;
			}
		}

		/// <summary>
		/// Same as the AO1 Leave handler, writing register 7.
		/// </summary>
		private void CbSetAO2_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(CbSetAO2.Text) <= 10.00)
				{
					System.Threading.Monitor.Enter(this);
					z = Convert.ToInt64(Convert.ToDouble(CbSetAO2.Text) / 0.00000002442002442002442) / 100000;
					SetMaskValue(0xFFFF, Convert.ToUInt16(z), 7);
					AO2 = CbSetAO2.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0-10)";
					string caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					CbSetAO2.Text = AO2;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbSetAO2.Text = AO2;
			}
		}

		/// <summary>
		/// Same as the AO1 Leave handler, writing register 8.
		/// </summary>
		private void CbSetAO3_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(CbSetAO3.Text) <= 10.00)
				{
					System.Threading.Monitor.Enter(this);
					z = Convert.ToInt64(Convert.ToDouble(CbSetAO3.Text) / 0.00000002442002442002442) / 100000;
					SetMaskValue(0xFFFF, Convert.ToUInt16(z), 8);
					AO3 = CbSetAO3.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0-10)";
					string caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					CbSetAO3.Text = AO3;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbSetAO3.Text = AO3;
			}
		}

		/// <summary>
		/// Same as the AO1 Leave handler, writing register 9.
		/// </summary>
		private void CbSetAO4_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(CbSetAO4.Text) <= 10.00)
				{
					System.Threading.Monitor.Enter(this);
					z = Convert.ToInt64(Convert.ToDouble(CbSetAO4.Text) / 0.00000002442002442002442) / 100000;
					SetMaskValue(0xFFFF, Convert.ToUInt16(z), 9);
					AO4 = CbSetAO4.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0-10)";
					string caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					CbSetAO4.Text = AO4;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbSetAO4.Text = AO4;
			}
		}

		/// <summary>
		/// Same as the AO1 Leave handler, writing register 10.
		/// </summary>
		private void CbSetAO5_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(CbSetAO5.Text) <= 10.00)
				{
					System.Threading.Monitor.Enter(this);
					z = Convert.ToInt64(Convert.ToDouble(CbSetAO5.Text) / 0.00000002442002442002442) / 100000;
					SetMaskValue(0xFFFF, Convert.ToUInt16(z), 10);
					AO5 = CbSetAO5.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0-10)";
					string caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					CbSetAO5.Text = AO5;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbSetAO5.Text = AO5;
			}
		}

		/// <summary>
		/// Same as the AO1 Leave handler, writing register 11.
		/// </summary>
		private void CbSetAO6_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(CbSetAO6.Text) <= 10.00)
				{
					System.Threading.Monitor.Enter(this);
					z = Convert.ToInt64(Convert.ToDouble(CbSetAO6.Text) / 0.00000002442002442002442) / 100000;
					SetMaskValue(0xFFFF, Convert.ToUInt16(z), 11);
					AO6 = CbSetAO6.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0-10)";
					string caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					CbSetAO6.Text = AO6;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbSetAO6.Text = AO6;
			}
		}

		/// <summary>
		/// Same as the AO1 Leave handler, writing register 12.
		/// </summary>
		private void CbSetAO7_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(CbSetAO7.Text) <= 10.00)
				{
					System.Threading.Monitor.Enter(this);
					z = Convert.ToInt64(Convert.ToDouble(CbSetAO7.Text) / 0.00000002442002442002442) / 100000;
					SetMaskValue(0xFFFF, Convert.ToUInt16(z), 12);
					AO7 = CbSetAO7.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0-10)";
					string caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					CbSetAO7.Text = AO7;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbSetAO7.Text = AO7;
			}
		}

		/// <summary>
		/// Same as the AO1 Leave handler, writing register 13.
		/// </summary>
		private void CbSetAO8_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(CbSetAO8.Text) <= 10.00)
				{
					System.Threading.Monitor.Enter(this);
					z = Convert.ToInt64(Convert.ToDouble(CbSetAO8.Text) / 0.00000002442002442002442) / 100000;
					SetMaskValue(0xFFFF, Convert.ToUInt16(z), 13);
					AO8 = CbSetAO8.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = "Only number (0-10)";
					string caption = "Only number (0-10)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					CbSetAO8.Text = AO8;
				}
			}
			catch (Exception)
			{
				string message = "Only number (0-10)";
				string caption = "Only number (0-10)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				CbSetAO8.Text = AO8;
			}
		}
		


		#endregion Změna v Combo Boxech

		#region Inicializace
		/// <summary>
		/// Writes 0x10 to register 2, reads register 2 back and reports OK when bit 0x400 is set:
		/// 0x0410 gives OK and 0x0010 gives Failed.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			textBox4.AppendText("");
			textBox4.AppendText("Initializating eeprom...\r\n");


			CreateAndRegisterVariables100(2, 1);

			RuntimeValueAttributes attrs;
			// This read only supplies attrs for SetInt64Value; no UpdateItem is made before it.
			long value = m100Variables[0].GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE);


			value = z;
			mStatus.SetInt64Value(ValueSelection.MODIFIED, 0x10, attrs, ValueTransformation.NONE);
			mDriver.WriteItem(mStatusItem);


			//iniflag flag
			CreateAndRegisterVariables100(2, 1);
			// Re-registering builds fresh variables for register 2, and UpdateItem then fetches
			// the value from the module.
			mDriver.UpdateItem(mStatusItem);
			string ini = Convert.ToString(m100Variables[0].GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE));
			if ((Convert.ToInt32(ini) & 0x400) > 0)
			{
				textBox4.AppendText("Initialization eeprom: OK!\r\n");
			}
			else
			{
				textBox4.AppendText("Initialization eeprom: Failed!\r\n");
			}

		}
		#endregion Inicializace
		#region Populate
		/// <summary>
		/// Helper over the shared FormResume list, whose entries are string tables holding the
		/// channel at [0,0] and the address at [0,1]. Update writes row 2, column statusindex, of
		/// the first matching entry; Remove deletes that entry.
		/// </summary>
		class Popis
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

				foreach (string[,] item in Galsavel.FormMain.FormResume)
				{
					if (item[0, 0] == kanal.ToString()) { if (item[0, 1] == adress.ToString()) { item[2, statusindex] = statusvalue; break; } }
				}
			}
			public void Remove(int kanal, int adress)
			{
				this.adress = adress;
				channel = kanal;

				foreach (string[,] item in Galsavel.FormMain.FormResume)
				{
					// The break ends the loop right after the removal, so enumeration does not
					// continue over the changed collection; any later duplicate entry stays.
					if (item[0, 0] == kanal.ToString()) { if (item[0, 1] == adress.ToString()) { Galsavel.FormMain.FormResume.Remove(item); break; } }
				}
			}
			public string StringValue
			{
				get { return statusvalue; }
			}
		}

		/// <summary>
		/// Looks a register value up in the cached blocks of one channel, not on the module. Each
		/// block has the address at [0,0], the first register at [0,1] and a count at [0,2]; row 1
		/// holds the values and row 2 the values as text. For example, a block for address 5
		/// starting at 1 with count 1 serves registers 1 and 2, with register 1 taken from column
		/// 0. When nothing matches, LongValue is 0 and StringValue null.
		/// </summary>
		class Register
		{

			private int channel;
			private int adress;
			private int register;
			private long longvalue;
			private string stringvalue;

			public Register(int kanal, int adress, int register)
			{
				this.adress = adress;
				this.register = register;

				channel = kanal;

				foreach (long[,] item in Galsavel.FormMain.Blocks[(channel)])
				{
					if (item[0, 0] == Convert.ToInt64(adress))
					{
						// The bound check uses <=: start + last offset is the block's last register.
						if (item[0, 1] <= register && register <= ((item[0, 2]) + (item[0, 1])))
						{
							longvalue = item[1, register - item[0, 1]];
							stringvalue = Convert.ToString(item[2, register - item[0, 1]]);
							break;
						}
					}
				}
			}
			/// <summary>
			/// Repeats the lookup for a new channel, address and register. The channel field is
			/// left unchanged, and with no match the previous values stay.
			/// </summary>
			public void Update(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;

				foreach (long[,] item in Galsavel.FormMain.Blocks[channel])
				{
					if (item[0, 0] == Convert.ToInt64(adress))
					{
						if (item[0, 1] <= register && register <= ((item[0, 2]) + (item[0, 1])))
						{
							longvalue = item[1, register - item[0, 1]];
							stringvalue = Convert.ToString(item[2, register - item[0, 1]]);
							break;
						}
					}
				}
			}
			public long LongValue
			{
				get { return longvalue; }
			}
			public string StringValue
			{
				get { return stringvalue; }
			}
		}
		#endregion Populate

		#region Timer
		/// <summary>
		/// Each tick looks up this module's register 1, the firmware register Load reads, in the
		/// block cache. A zero value, or no cached block covering it, shows "Disconnected!!!"; any
		/// other value shows "Connected...". No device traffic happens here.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			Register item = new Register(kanal, adresamodulu610, 1);
			Popis channelstatus = new Popis();
			if (item.LongValue == 0)
			{
				toolStripStatusLabel1.Text = "Disconnected!!!";
			}
			else
			{
				toolStripStatusLabel1.Text = "Connected...";
			}

		}
		#endregion Timer

		#region Tools menu
		private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
		}
		private void graphToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Each click opens another independent graph window.
			graph_demo.FormGraph newcfgrm = new graph_demo.FormGraph();
			newcfgrm.Show();
		}
		/// <summary>
		/// Enlarges the window to 415 pixels to show the Initialization group and swaps the two
		/// menu items; closeInitialization reverses this at 290 pixels.
		/// </summary>
		private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.MinimumSize = new Size(320, 415);
			this.MaximumSize = new Size(320, 415);

			this.initializationToolStripMenuItem.Visible = false;
			this.closeInitializationToolStripMenuItem.Visible = true;
		}
		private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.MinimumSize = new Size(320, 290);
			this.MaximumSize = new Size(320, 290);

			this.initializationToolStripMenuItem.Visible = true;
			this.closeInitializationToolStripMenuItem.Visible = false;
		}
		/// <summary>
		/// Writes registers 0–12 to the chosen file, one line each in the form
		/// "register;\tvalue;\t//description", such as "6;\t4095;\t//" followed by text. Polling
		/// stops for the export and restarts at the end, also when the dialog is cancelled.
		/// </summary>
		private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ReadingTimer.Enabled = false;
			this.saveFileDialog1.FileName = "";
			this.saveFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
			DialogResult saveD = this.saveFileDialog1.ShowDialog();
			if (saveD == DialogResult.OK)
			{
				bool created = false;
				try
				{
					this.toolStripStatusLabel1.Text = "Creating set up...";
					this.toolStripProgressBar1.Visible = true;
					this.Refresh();
					// Descriptions come from "M610.ddf" in the folder held by SAVEDATA[43]; the
					// next two reads skip its first two lines.
					StreamReader descriptions = new StreamReader(Galsavel.FormMain.SAVEDATA[43] + "\\" + this.LbModul.Text + ".ddf");
					string line;
					line = descriptions.ReadLine();
					line = descriptions.ReadLine();
					Stream s = saveFileDialog1.OpenFile();
					StreamWriter stremWtr = new StreamWriter(s);
					for (int registr = 0; registr < 13; registr++)
					{
						CreateAndRegisterVariables100(registr, 1);

						mDriver.UpdateItem(mStatusItem);
						RuntimeValueAttributes attrs;
						long value = mStatus.GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE);
						// Past the end of the description file ReadLine gives null, and the line
						// then ends in "//".
						stremWtr.WriteLine(registr + ";\t" + value + ";\t//" + descriptions.ReadLine());
						this.toolStripProgressBar1.Value = registr;
					}
					stremWtr.Close();
					descriptions.Close();
					created = true;
				}
				catch
				{
				}
				// Any failure in the first pass, such as a missing description file, leads to a
				// second pass. It reopens the file from the save dialog and writes the same
				// registers without descriptions.
				if (!created)
				{
					try
					{
						Stream s = saveFileDialog1.OpenFile();
						StreamWriter stremWtr = new StreamWriter(s);
						for (int registr = 0; registr < 13; registr++)
						{
							y = registr;
							CreateAndRegisterVariables100(registr, 1);

							mDriver.UpdateItem(mStatusItem);
							RuntimeValueAttributes attrs;
							long value = mStatus.GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE);
							stremWtr.WriteLine(registr + ";\t" + value + ";\t//");
							this.toolStripProgressBar1.Value = registr;
						}
						stremWtr.Close();
						created = true;
					}
					catch
					{
					}
				}
				string message;
				string caption;
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				// After the error box the finished box still follows, and the progress bar is
				// reset and hidden either way.
				if (!created)
				{
					message = "Creating error!";
					caption = "Creating error!";
					result = MessageBox.Show(message, caption, buttons);
					this.toolStripProgressBar1.Value = 0;
				}
				message = "Creating finished!";
				caption = "Ctreating finished";
				result = MessageBox.Show(message, caption, buttons);
				this.toolStripProgressBar1.Value = 0;
				this.toolStripProgressBar1.Visible = false;
			}
			ReadingTimer.Enabled = true;
		}
		/// <summary>
		/// Reads a register list in the export's format and writes each value to the register named
		/// on its line. A line "6;\t4095;\t//..." splits on ';' into "6", "\t4095" and the comment;
		/// Convert.ToInt64 accepts the leading tab, so register 6 gets 4095. Polling keeps running
		/// during the import.
		/// </summary>
		private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.openFileDialog1.FileName = "";
			this.openFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
			DialogResult openD = this.openFileDialog1.ShowDialog();
			if (openD == DialogResult.OK)
			{
				this.toolStripStatusLabel1.Text = "Reading block list and writing to memory...";
				this.toolStripProgressBar1.Visible = true;
				this.Refresh();
				Stream s = this.openFileDialog1.OpenFile();
				StreamReader stremRdr = new StreamReader(s);
				char[] znak = { ';' };
				string[] vstup;
				// Each line gives a register number and a value separated by ';'. The first
				// unreadable line stops the import by forcing registr to 13, and the end of the
				// file stops it too. The rows are written in file order, up to 13 of them.
				bool failed = false;
				for (int registr = 0; registr < 13; registr++)
				{
					try
					{
						string line = stremRdr.ReadLine();
						if (line == null) break;
						vstup = line.Split(znak);

						y = Convert.ToInt32(vstup[0]);
						CreateAndRegisterVariables100(y, 1);
						mDriver.UpdateItem(mStatusItem);
						RuntimeValueAttributes attrs;
						// This read only supplies attrs for the write; its value is replaced by
						// the file's value.
						long value = mStatus.GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE);

						value = Convert.ToInt64(vstup[1]);
						mStatus.SetInt64Value(ValueSelection.MODIFIED, value, attrs, ValueTransformation.NONE);
						// A false return from WriteItem marks the import as failed, but the
						// remaining rows are still written.
						if (!mDriver.WriteItem(mStatusItem)) failed = true;
						this.toolStripProgressBar1.Value = registr;
					}
					catch
					{
						failed = true;
						registr = 13;
					}
				}
				stremRdr.Close();
				string message = failed ? "Writing error! Restart this window!" : "Writing finished! Restart this window!";
				string caption = failed ? "Writing error" : "Writing finished";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				this.toolStripProgressBar1.Value = 0;
				this.toolStripProgressBar1.Visible = false;
			}
		}
		/// <summary>
		/// Rejects an address text that does not parse as a short, writes 1 to register 2, then
		/// writes the baud code and new address to register 3 and asks for a controller reboot. It
		/// follows the same sequence as BtWritetoeeprom_Click.
		/// </summary>
		private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
		{
			short newadress;
			if (!short.TryParse(CbNewadress.Text, out newadress))
			{
				MessageBox.Show("Only number", "Only number", MessageBoxButtons.OK);
				return;
			}
			// SetMaskValue takes the lock itself; the lock below covers only the register 3 read
			// and write.
			SetMaskValue(0xFFFF, 0x1, 2);
            
			System.Threading.Monitor.Enter(this);
			CreateAndRegisterVariables100(3, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attrs;
			long value = m100Variables[0].GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE);


			
			// Register 3 packs the baud code in the high byte and the new address in the low byte.
			// For example br 13 with address 5 gives 0x0D05 = 3333. The address is taken from the
			// combo text, which is checked to parse before anything is written.
			value = (br << 8) + Convert.ToInt16(CbNewadress.Text);
			mStatus.SetInt64Value(ValueSelection.MODIFIED, value, attrs, ValueTransformation.NONE);
			mDriver.WriteItem(mStatusItem);
			System.Threading.Monitor.Exit(this);
            
			string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
			string caption = "Writing to EEPROM finished";
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result;
			result = MessageBox.Show(message, caption, buttons);
		}
		#endregion Tools menu

		#endregion Zápis do modulu

		#region Write to eeprom
		/// <summary>
		/// Button version of the Write all to eeprom menu item, with the same checks and the same
		/// two register writes.
		/// </summary>
		private void BtWritetoeeprom_Click(object sender, EventArgs e)
        {
			short newadress;
			if (!short.TryParse(CbNewadress.Text, out newadress))
			{
				MessageBox.Show("Only number", "Only number", MessageBoxButtons.OK);
				return;
			}
			// Register 2 gets 1 before register 3 is written.
			SetMaskValue(0xFFFF, 0x1, 2);
            
			System.Threading.Monitor.Enter(this);
			CreateAndRegisterVariables100(3, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attrs;
			long value = m100Variables[0].GetInt64(ValueSelection.VALUE, out attrs, ValueTransformation.NONE);


			// The baud code goes in the high byte and the address in the low byte. An address that
			// parses but exceeds 255 carries into the high byte: code 13 with address 300 gives
			// 3628, which is 0x0E2C.
			value = (br << 8) + Convert.ToInt16(CbNewadress.Text);
			mStatus.SetInt64Value(ValueSelection.MODIFIED, value, attrs, ValueTransformation.NONE);
			mDriver.WriteItem(mStatusItem);
			System.Threading.Monitor.Exit(this);
            
			string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
			string caption = "Writing to EEPROM finished";
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result;
			result = MessageBox.Show(message, caption, buttons);
        }
		#endregion Write to eeprom




        /// <summary>
        /// Maps the chosen rate to the code the eeprom writers put in the high byte of register 3,
        /// from 1200 to 10 up to 115200 to 17, the inverse of ReadBaudrate. Text matching none of
        /// them keeps br as it was.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
			if (CbBaudrate.Text == "1200") { br = 10; }
			if (CbBaudrate.Text == "2400") { br = 11; }
			if (CbBaudrate.Text == "4800") { br = 12; }
			if (CbBaudrate.Text == "9600") { br = 13; }
			if (CbBaudrate.Text == "19200") { br = 14; }
			if (CbBaudrate.Text == "38400") { br = 15; }
			if (CbBaudrate.Text == "57600") { br = 16; }
			if (CbBaudrate.Text == "115200") { br = 17; }
        }

        /// <summary>
        /// Selecting an AO1 list item writes it to register 6 at once, with the same checks and
        /// conversion as the Enter handler; it is ignored until Load sets playrozsah to 1.
        /// </summary>
        private void CbSetAO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                try
                {
                    if (Convert.ToDouble(CbSetAO1.Text) <= 10.00)
                    {
                        System.Threading.Monitor.Enter(this);
                        z = Convert.ToInt64(Convert.ToDouble(CbSetAO1.Text) / 0.00000002442002442002442) / 100000;
						SetMaskValue(0xFFFF, Convert.ToUInt16(z), 6);
                        AO1 = CbSetAO1.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        CbSetAO1.Text = AO1;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0-10)";
                    string caption = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    CbSetAO1.Text = AO1;
                }
            }   
        }

        /// <summary>
        /// Same as the AO1 selection handler, writing register 7.
        /// </summary>
        private void CbSetAO2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                try
                {
                    if (Convert.ToDouble(CbSetAO2.Text) <= 10.00)
                    {
                        System.Threading.Monitor.Enter(this);
                        z = Convert.ToInt64(Convert.ToDouble(CbSetAO2.Text) / 0.00000002442002442002442) / 100000;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(z), 7);
                        AO2 = CbSetAO2.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        CbSetAO2.Text = AO2;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0-10)";
                    string caption = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    CbSetAO2.Text = AO2;
                }
            }   
        }

        /// <summary>
        /// Same as the AO1 selection handler, writing register 8.
        /// </summary>
        private void CbSetAO3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                try
                {
                    if (Convert.ToDouble(CbSetAO3.Text) <= 10.00)
                    {
                        System.Threading.Monitor.Enter(this);
                        z = Convert.ToInt64(Convert.ToDouble(CbSetAO3.Text) / 0.00000002442002442002442) / 100000;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(z), 8);
                        AO3 = CbSetAO3.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        CbSetAO3.Text = AO3;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0-10)";
                    string caption = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    CbSetAO3.Text = AO3;
                }
            }   
        }

        /// <summary>
        /// Same as the AO1 selection handler, writing register 9.
        /// </summary>
        private void CbSetAO4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                try
                {
                    if (Convert.ToDouble(CbSetAO4.Text) <= 10.00)
                    {
                        System.Threading.Monitor.Enter(this);
                        z = Convert.ToInt64(Convert.ToDouble(CbSetAO4.Text) / 0.00000002442002442002442) / 100000;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(z), 9);
                        AO4 = CbSetAO4.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        CbSetAO4.Text = AO4;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0-10)";
                    string caption = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    CbSetAO4.Text = AO4;
                }

            }  
        }

        /// <summary>
        /// Same as the AO1 selection handler, writing register 10.
        /// </summary>
        private void CbSetAO5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                try
                {
                    if (Convert.ToDouble(CbSetAO5.Text) <= 10.00)
                    {
                        System.Threading.Monitor.Enter(this);
                        z = Convert.ToInt64(Convert.ToDouble(CbSetAO5.Text) / 0.00000002442002442002442) / 100000;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(z), 10);
                        AO5 = CbSetAO5.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        CbSetAO5.Text = AO5;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0-10)";
                    string caption = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    CbSetAO5.Text = AO5;
                }
            } 
        }

        /// <summary>
        /// Same as the AO1 selection handler, writing register 11.
        /// </summary>
        private void CbSetAO6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                try
                {
                    if (Convert.ToDouble(CbSetAO6.Text) <= 10.00)
                    {
                        System.Threading.Monitor.Enter(this);
                        z = Convert.ToInt64(Convert.ToDouble(CbSetAO6.Text) / 0.00000002442002442002442) / 100000;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(z), 11);
                        AO6 = CbSetAO6.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        CbSetAO6.Text = AO6;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0-10)";
                    string caption = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    CbSetAO6.Text = AO6;
                }
            } 
           
        }

        /// <summary>
        /// Same as the AO1 selection handler, writing register 13.
        /// </summary>
        private void CbSetAO8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                try
                {
                    if (Convert.ToDouble(CbSetAO8.Text) <= 10.00)
                    {
                        System.Threading.Monitor.Enter(this);
                        z = Convert.ToInt64(Convert.ToDouble(CbSetAO8.Text) / 0.00000002442002442002442) / 100000;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(z), 13);
                        AO8 = CbSetAO8.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        CbSetAO8.Text = AO8;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0-10)";
                    string caption = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    CbSetAO8.Text = AO8;
                }
            }

        }

	}
}
