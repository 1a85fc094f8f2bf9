/*
 * Window for one MMIO module on a Modbus channel. The constructor stores the channel number and
 * opens the channel and driver. Load reads the module address, firmware, baud rate and other
 * settings, then sizes the window by access level. kalibruj walks an operator through calibrating
 * the analog inputs with an external calibrator on a serial port. Reads follow one pattern
 * throughout: CreateAndRegisterVariables with a register number, then
 * mDriver.UpdateItem(mStatusItem), then mStatus.GetInt64; writes go through SetMaskValue(mask,
 * value, register).
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.IO.Ports;


namespace Caldelio
{
    public partial class FormMiniMulti : Form
    {

        /// <summary>
        /// Holds the value of the register most recently set up by CreateAndRegisterVariables; it
        /// is read with GetInt64 right after mDriver.UpdateItem(mStatusItem) refreshes it.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        private UpdaterItem mStatusItem;
        private SerialClientUpdateChannel mSerialChannel;
        private TcpClientUpdateChannel mTCPChannel;
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// Transfer window passed into the constructor; the static channel number and module
        /// address on FormTransferChannel are what this window copies at construction and on Load.
        /// </summary>
        private FormTransferChannel frmTransfer;

        public int y;
        public int s;
        public int s2;
        public int adresamodulu;
        /// <summary>
        /// Static, so the value set in Load is shared by every open FormMiniMulti, not just this
        /// one.
        /// </summary>
        public static int br;
        /// <summary>
        /// Static flag shared by all instances, set to 0 while readrozsahy runs during Load and
        /// after calibration, and back to 1 afterwards.
        /// </summary>
        public static int playrozsah;

        /// <summary>
        /// Register numbers for the module; where used below they are passed as the register
        /// argument of SetMaskValue or CreateAndRegisterVariables. Several names share one number
        /// (5, 6, 7, 8 and 11), so they address the same register.
        /// </summary>
        private int moduleid = 0;
        private int adresamoduluMiniIO;
        private int statusLSB = 2;
        private int adress = 3;
        private int inputrangeAI1AI2 = 4;
        private int latchstate = 5;
        private int relecom = 5;
        private int relestate = 6;
        private int reletime = 6;
        private int relestartenable = 7;
        private int relestart = 7;
        private int rele = 8;
        private int latchenable = 8;
        private int AO1value = 9;
        private int AO2value = 10;
        private int inputs = 11;
        private int latchedvalue = 11;
        private int AI1value = 12;
        private int AI2value = 13;
        private int AI3value = 14;
        private int AI4value = 15;
        private int kanal;
        private int channel;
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
        public double value; //pro kalibraci offsetu AI
        public string AO1;
        public string AO2;
        public string AO3;
        public string AO4;
        public string AO5;
        public string limitaAO1;
        public string limitaAO2;
        public string time_now;
        public string v;
        public bool writeerror;
        public bool readerror;

        /// <summary>
        /// Filled by CreateAndRegisterVariables100; Load reads element 0 as the firmware value
        /// after one update.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;

        private GroupBox groupBox6;
        private Label LbAOvalueHexa4;
        private ComboBox CbAOChangeRange2;
        private ComboBox CbAOChangeRange1;
        private Label LbAOvalueHexa3;
        private Label LbAOvalueHexa2;
        private Label LbAOvalueHexa1;
        private TextBox Description13;
        private TextBox Description12;
        private TextBox Description11;
        private TextBox Description10;
        private Label LbAIRange4;
        private Label LbAIRange3;
        private Label LbAIRange2;
        private Label LbAIRange1;
        private Label LbAIValue4;
        private Label LbAIValue3;
        private Label LbAIValue2;
        private Label LbAIvalue1;
        private GroupBox groupBox7;
        private Button BtWritealleeprom;
        private Label LbModul;
        private Label LbModulHexa;
        private Label LbFirmwareHexa;
        private Label LbFirmware;
        private Label label2;
        private Label LbAdress;
        private Label label49;
        private ComboBox CbBaudrate;
        private Label label48;
        private ComboBox CbNewAdress;
        private GroupBox GbSettings;
        private Label label53;
        private ComboBox CbLDIState1;
        private Label label9;
        private ComboBox CbLDIState2;
        private Button BtLDI4;
        private ComboBox CbLDIState3;
        private Button BtLDI3;
        private ComboBox comboxstart3;
        private Button BtLDI2;
        private Button BtZeroLDI4;
        private ComboBox CbLDIState4;
        private Button BtLDI1;
        private Label label12;
        private Button BtZeroLDI3;
        private ComboBox comboxoffline4;
        private Button BtZeroLDI2;
        private Button BtZeroLDI1;
        private ComboBox comboxoffline6;
        private Label label65;
        private ComboBox comboxstart7;
        private ComboBox comboxoffline2;
        private Label label52;
        private Label label5;
        private Label label57;
        private Label label11;
        private Label label59;
        private Label label50;
        private Label label4;
        private ComboBox CbWaitTime;
        private ComboBox comboxstart2;
        private ComboBox comboxoffline5;
        private Label label13;
        private ComboBox comboxoffline1;
        private ComboBox comboxstart6;
        private Label label1;
        private ComboBox comboxoffline7;
        private Label label46;
        private Label label10;
        private ComboBox comboxoffline3;
        private ComboBox comboxstart4;
        private ComboBox comboxstart1;
        private ComboBox comboxstart5;
        private Label label14;
        private Label label47;
        private Label label6;
        private Label label7;
        private GroupBox groupBox4;
        private TextBox Description9;
        private TextBox Description8;
        private ComboBox CbAO1;
        private ComboBox CbAO2;
        private Label label62;
        private Label label61;
        private GroupBox groupBox3;
        private Button BtDI4;
        private Button BtDI3;
        private TextBox Description17;
        private Button BtDI2;
        private TextBox Description16;
        private Button BtDI1;
        private TextBox Description15;
        private TextBox Description14;
        private GroupBox groupBox1;
        private TextBox Description7;
        private TextBox Description6;
        private TextBox Description5;
        private TextBox Description4;
        private TextBox Description3;
        private TextBox Description2;
        private TextBox Description1;
        private Button BtRelay7;
        private Button BtRelay6;
        private Button BtRelay5;
        private Button BtRelay4;
        private Button BtRelay3;
        private Button BtRelay2;
        private Button BtRelay1;
        private System.Windows.Forms.Timer ReadingTimer;
        private ComboBox CbAOChangeRange4;
        private ComboBox CbAOChangeRange3;
        private GroupBox Gbinitializace;
        private TextBox textBox1;
        private Button BtAbortInitialzitation;
        private CheckBox ChbSetAO;
        private SerialPort CalibratorPort;
        private Button Btminimumsize;
        private Button Btmaximumsize;
        private Button BtInitialization;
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
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private CheckBox Chb20mA;
        private CheckBox Chb10V;
        private CheckBox Chb5000Ohm;
        private CheckBox Chb1600Ohm;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Build order is: copy the channel number, create the controls, then open the channel and
        /// driver. Load depends on mDriver being ready when it runs.
        /// </summary>
        public FormMiniMulti(FormTransferChannel frmTransfer)
        {
            // kanal and channel belong to this window, so a second FormMiniMulti on another
            // channel leaves this window on its own channel.
            kanal = FormTransferChannel.kanal;
            channel = kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }


        private void FormMiniMulti_Load(object sender, EventArgs e)
        {
            // Increments the main form's reading counter before any register traffic from this
            // window.
            Galsavel.FormMain.reading++;
            adresamoduluMiniIO = FormTransferChannel.adress;   //adresa modulu

            // Sets the static br for every open window, not only this one.
            br = 13;
            LbAdress.Text = Convert.ToString(adresamoduluMiniIO);
            CbNewAdress.Text = Convert.ToString(adresamoduluMiniIO);
            this.Text = "MMIO(" + Convert.ToString(adresamoduluMiniIO) + ")";

            // Only modules at address 0 or 1 keep the initialization group and button enabled.
            // With heslo 1 the group stays visible but greyed out for other addresses.
            if (adresamoduluMiniIO > 1)
            {
                Gbinitializace.Enabled = false;
                BtInitialization.Enabled = false;
            }

            // Sets up one variable in the 100 block and refreshes it, so m100Variables[0] holds
            // the firmware value read just below.
            CreateAndRegisterVariables100(1, 1);  //vytvori a aktualizuje 1 promennou - 1 krok
            mDriver.UpdateItem(mStatusItem);
            CommunicationVariable VarFirm = m100Variables[0] as CommunicationVariable;  //metoda pro cteni hodnoty
            RuntimeValueAttributes attrValue;
            // Both labels show the same firmware value, once in decimal and once in hex; a value
            // of 26 gives "Firmware: 26" and "(1A)".
            LbFirmware.Text = "Firmware: " + Convert.ToString(VarFirm.GetInt64(0, out attrValue, ValueTransformation.None));
            LbFirmwareHexa.Text = "(" + string.Format("{0:X}", VarFirm.GetInt64(0, out attrValue, ValueTransformation.None)) + ")";
            LbModul.Text = "MMIO";
            LbModulHexa.Text = "(102)";
            // Holds the form's monitor across these reads, so other code that locks on this form
            // waits until all four have finished. playrozsah is 0 only while readrozsahy runs.
            Monitor.Enter(this);
            readAO();
            playrozsah = 0;
            readrozsahy();
            ReadBaudrate();
            readnastaveni();
            Monitor.Exit(this);
            // Descriptions are filled from the main form's table only when the control-system mode
            // is 1; otherwise the text boxes keep their designer text.
            if (Galsavel.FormMain.controlsystem == 1)
            {
                readcontrolsystem();
            }

            // Access level decides layout. Level 0 fixes the window at 320x480 and hides settings
            // and initialization. Level 1 allows up to 640x650 and shows both. Levels 2 and 3
            // behave the same, allowing 640x480 with settings but no initialization. Any other
            // value leaves the designer sizes. The initialization menu item is hidden in every
            // branch.
            if (Galsavel.FormMain.heslo == 0)
            {
                this.MinimumSize = new Size(320, 480);
                this.MaximumSize = new Size(320, 480);
                this.Size = new Size(320, 480);
                Btminimumsize.Visible = false;
                Btmaximumsize.Visible = false;
                Gbinitializace.Visible = false;
                GbSettings.Visible = false;
                closeInitializationToolStripMenuItem.Visible = false;
                initializationToolStripMenuItem.Visible = false;
            }
            else if (Galsavel.FormMain.heslo == 1)
            {
                this.MinimumSize = new Size(320, 480);
                this.MaximumSize = new Size(640, 650);
                this.Size = new Size(640, 650);
                Btminimumsize.Visible = true;
                Btmaximumsize.Visible = false;
                Gbinitializace.Visible = true;
                GbSettings.Visible = true;
                closeInitializationToolStripMenuItem.Visible = true;
                initializationToolStripMenuItem.Visible = false;
            }
            else if (Galsavel.FormMain.heslo == 2)
            {
                this.MinimumSize = new Size(320, 480);
                this.MaximumSize = new Size(640, 480);
                this.Size = new Size(640, 480);
                Btminimumsize.Visible = true;
                Btmaximumsize.Visible = false;
                Gbinitializace.Visible = false;
                GbSettings.Visible = true;
                closeInitializationToolStripMenuItem.Visible = false;
                initializationToolStripMenuItem.Visible = false;
            }
            else if (Galsavel.FormMain.heslo == 3)
            {
                this.MinimumSize = new Size(320, 480);
                this.MaximumSize = new Size(640, 480);
                this.Size = new Size(640, 480);
                Btminimumsize.Visible = true;
                Btmaximumsize.Visible = false;
                Gbinitializace.Visible = false;
                GbSettings.Visible = true;
                closeInitializationToolStripMenuItem.Visible = false;
                initializationToolStripMenuItem.Visible = false;
            }
            playrozsah = 1;

            // Summary record for the main form. Row 0 holds channel, module address, type name and
            // point count. Row 1 holds the fifteen point names in order: DI1–DI4, DO1–DO7,
            // AI1–AI4. Row 2 is left null.
            string[,] text = new string[3, 15];
            text[0, 0] = kanal.ToString();
            text[0, 1] = adresamoduluMiniIO.ToString();
            text[0, 2] = "MMIO";
            // Point count written as text; it must match the fifteen names placed in row 1.
            text[0, 3] = "15";
            text[1, 0] = "DI1";
            text[1, 1] = "DI2";
            text[1, 2] = "DI3";
            text[1, 3] = "DI4";
            text[1, 4] = "DO1";
            text[1, 5] = "DO2";
            text[1, 6] = "DO3";
            text[1, 7] = "DO4";
            text[1, 8] = "DO5";
            text[1, 9] = "DO6";
            text[1, 10] = "DO7";
            text[1, 11] = "AI1";
            text[1, 12] = "AI2";
            text[1, 13] = "AI3";
            text[1, 14] = "AI4";
            Galsavel.FormMain.FormResume.Add(text);

            // kalibruj opens and closes this port object, which belongs to the main form.
            CalibratorPort = Galsavel.FormMain.calibratorport;

        }


        /// <summary>
        /// Reads register 3 and shows the module's baud rate in CbBaudrate. The rate code sits in
        /// the high byte.
        /// </summary>
        private void ReadBaudrate()
        {
            // zjistim si jake baudy jsou nastavene v modulu
            CreateAndRegisterVariables(3);                      //vytvori a aktualizuje 1 promennou - 1 krok
            mDriver.UpdateItem(mStatusItem);
            // Read the current value
            RuntimeValueAttributes attrValue;
            long aa = mStatus.GetInt64(0, out attrValue, ValueTransformation.None);
            // Masking with 65280 (0xFF00) and shifting right 8 keeps only the high byte. Raw
            // 0x0D05 gives 13, which selects "9600".
            aa = (aa & 65280) >> 8;

            // Codes 10 to 17 map to 1200 through 115200; any other code leaves CbBaudrate's text
            // as it was.
            if (aa == 10) { CbBaudrate.Text = "1200"; }
            if (aa == 11) { CbBaudrate.Text = "2400"; }
            if (aa == 12) { CbBaudrate.Text = "4800"; }
            if (aa == 13) { CbBaudrate.Text = "9600"; }
            if (aa == 14) { CbBaudrate.Text = "19200"; }
            if (aa == 15) { CbBaudrate.Text = "38400"; }
            if (aa == 16) { CbBaudrate.Text = "57600"; }
            if (aa == 17) { CbBaudrate.Text = "115200"; }
        }

        /// <summary>
        /// Copies columns 1 to 17 of the module's row in CONTROLSYSTEM into
        /// Description1–Description17 in order; column 0 is not read. The row index is the module
        /// address, so the table needs a row for that address and at least 18 columns.
        /// </summary>
        private void readcontrolsystem()
        {
            Description1.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 1];
            Description2.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 2];
            Description3.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 3];
            Description4.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 4];
            Description5.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 5];
            Description6.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 6];
            Description7.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 7];
            Description8.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 8];
            Description9.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 9];
            Description10.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 10];
            Description11.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 11];
            Description12.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 12];
            Description13.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 13];
            Description14.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 14];
            Description15.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 15];
            Description16.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 16];
            Description17.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 17];
        }

        /// <summary>
        /// Interactive calibration. For each checked range (1600 Ohm, 5000 Ohm, 20 mA, 10 V) it
        /// sets the input range, does an offset step at 0 and a span step at full scale, then
        /// checks AI1 at half scale. Afterwards it puts the calibrator at 0 V, can set both analog
        /// outputs, and restores the input ranges. Any exception jumps to the catch, skipping all
        /// later steps.
        /// </summary>
        private void kalibruj()
        {
            // Lets pending UI messages run before the blocking dialogs and sleeps below, which
            // freeze the window while they run.
            System.Windows.Forms.Application.DoEvents();

            double hodnotaprorozdil1;
            double hodnotaprorozdil2;
            RuntimeValueAttributes attrValue;
            string message;
            string caption;
            MessageBoxButtons buttons;
            DialogResult result;
            FormMMIOChangeinputs f9;
            string message1;
            string caption1;
            MessageBoxButtons buttons1;
            DialogResult result1;
            FormMMIOChangeinputs f10;

            string messageC;
            string captionC;
            MessageBoxButtons buttonsC;
            DialogResult resultC;


            try
            {
                message = "Connect calibrator on clips AI1 - AGND";
                caption = "Connect calibrator";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);

                // Opening the port and sending the first command are separated by a 500 ms pause.
                CalibratorPort.Open();
                Thread.Sleep(500);

                // REM comes before any RANGE_OUT or OUT command. It is paired with LOC at the end
                // and in the catch.
                CalibratorPort.Write("REM\n");
                textBox1.AppendText("Calibrator connected\r\n"); 
                textBox1.AppendText("Calibrating...\r\n");

                // Each range block follows the same order: wiring dialog, range write, calibrator
                // at 0, offset bits, calibrator at full scale, span bits, calibrator at half
                // scale, then a read-back check. The sleeps give output and module time to settle
                // between steps.
                if (Chb1600Ohm.Checked == true)
                {
                    f9 = new FormMMIOChangeinputs();
                    // The static picture index is set before ShowDialog: 1 for both resistance
                    // ranges, 2 for current, 3 for voltage and 4 for the final dialog.
                    FormMMIOChangeinputs.picture = 1;
                    f9.ShowDialog();
                    this.Refresh();

                    // Full 16-bit mask, so the whole range register is replaced for these inputs.
                    SetMaskValue(65535, 0x33, inputrangeAI1AI2);
                    CalibratorPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);

                    // Bit 0x80 is set first; then, under mask 0xF0, value 0x20 is written. These
                    // are the same pairs povolenikal and offsetkalib write, here to register 4
                    // while the calibrator outputs zero.
                    SetMaskValue(0x80, 0x80, 4); // povoleni kalibrace - nastaveni bitu v tomto parametru
                    SetMaskValue(0xF0, 0x20, 4); // offset kalibrace - nastaveni bitu v tomto parametru
                    Thread.Sleep(1000);

                    // Full-scale output for the span step. Value 0x40 under mask 0xF0 matches
                    // spankalib's pair.
                    CalibratorPort.Write("OUT +1.6000e+0003\n");
                    Thread.Sleep(2000);

                    SetMaskValue(0x80, 0x80, 4);
                    SetMaskValue(0xF0, 0x40, 4);
                    Thread.Sleep(1000);

                    // Half-scale output used only to check the result, not to calibrate.
                    CalibratorPort.Write("OUT +8.0000e+0002\n");
                    Thread.Sleep(3000);

                    // Register 12 is AI1value; only AI1 is read back, though the log line covers
                    // AI1–AI4.
                    CreateAndRegisterVariables(12);  // nactou se hodnoty vstupu AI1
                    mDriver.UpdateItem(mStatusItem);
                    // The cast treats the reading as signed 16-bit, so raw 0xFFFF becomes -1. That
                    // gives a deviation of 8001 and a BAD result.
                    value = (Int16)mStatus.GetInt64(0, out attrValue, ValueTransformation.None);
                    // 800 Ohm is expected to read 8000 counts, and dividing by 10 gives Ohm. A
                    // reading of 7994 gives 6 pieces and "-0.6 Ohm", which is OK because 6 < 10.
                    hodnotaprorozdil1 = Math.Abs(value - 8000);
                    hodnotaprorozdil2 = value - 8000;
                    hodnotaprorozdil2 = hodnotaprorozdil2 / 10;
                    string nejakytext;
                    nejakytext = String.Format("{0:F1}", hodnotaprorozdil2);

                    // The test is strict, so a deviation of exactly 10 counts is logged as BAD.
                    if (hodnotaprorozdil1 < 10) textBox1.AppendText("AI1-AI4 (0-1600 Ohm)\t" + "Dev. pieces: " + hodnotaprorozdil1 + "\t" + "Devi. range: " + nejakytext + " Ohm\t" + "|OK|" + "\r\n");
                    else textBox1.AppendText("AI1-AI4 (0-1600 Ohm)\t" + "Dev. pieces: " + hodnotaprorozdil1 + "\t" + "Devi. range: " + nejakytext + " Ohm\t" + "|BAD|" + "\r\n");
                    

                    // When the 5000 Ohm block follows, the calibrator stays on its OHM5000 range;
                    // otherwise it drops to V5 at 0.
                    if (Chb5000Ohm.Checked == false)
                    {
                        CalibratorPort.Write("RANGE_OUT V5\n");
                        CalibratorPort.Write("OUT 0.0000e+0000\n");
                    }
                }

                if (Chb5000Ohm.Checked == true)
                {
                    // Both resistance blocks use picture 1, so the wiring dialog appears only once
                    // when both are checked.
                    if (Chb1600Ohm.Checked == false)
                    {
                        f9 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        f9.ShowDialog();
                        this.Refresh();

                    }

                    // Whole-register write with 0x55 instead of 0x33 for this range.
                    SetMaskValue(65535, 0x55, inputrangeAI1AI2);  // vsechny ai na 5000 ohm
                    CalibratorPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);

                    SetMaskValue(0x80, 0x80, 4);
                    SetMaskValue(0xF0, 0x20, 4);
                    Thread.Sleep(3000);

                    CalibratorPort.Write("OUT +5.0000e+0003\n");
                    Thread.Sleep(3000);

                    SetMaskValue(0x80, 0x80, 4);
                    SetMaskValue(0xF0, 0x40, 4);
                    Thread.Sleep(2000);

                    CalibratorPort.Write("OUT +2.5000e+0003\n");
                    Thread.Sleep(3000);

                    CreateAndRegisterVariables(12);  // nactou se hodnoty vstupu AI1
                    mDriver.UpdateItem(mStatusItem);
                    value = (Int16)mStatus.GetInt64(0, out attrValue, ValueTransformation.None);
                    // 2500 Ohm is expected to read 25000 counts, which still fits in Int16 (max
                    // 32767). A reading of 25013 gives 13 pieces and "1.3 Ohm", which is BAD.
                    hodnotaprorozdil1 = Math.Abs(value - 25000);
                    hodnotaprorozdil2 = value - 25000;
                    hodnotaprorozdil2 = hodnotaprorozdil2 / 10;
                    string nejakytext;
                    nejakytext = String.Format("{0:F1}", hodnotaprorozdil2);

                    if (hodnotaprorozdil1 < 10) textBox1.AppendText("AI1-AI4 (0-5000 Ohm)\t" + "Dev. pieces: " + hodnotaprorozdil1 + "\t" + "Devi. range: " + nejakytext + " Ohm\t" + "|OK|" + "\r\n");
                    else textBox1.AppendText("AI1-AI4 (0-5000 Ohm)\t" + "Dev. pieces: " + hodnotaprorozdil1 + "\t" + "Devi. range: " + nejakytext + " Ohm\t" + "|BAD|" + "\r\n");

                    CalibratorPort.Write("RANGE_OUT V5\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");

                }


                // Current check with calibrator range V5. The expected count and divisor differ
                // from the resistance blocks.
                if (Chb20mA.Checked == true)
                {
                    f9 = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 2;
                    f9.ShowDialog();
                    this.Refresh();

                    // Mask 0xFF changes only the low byte of the range register, while the
                    // resistance blocks used a 16-bit mask.
                    SetMaskValue(0xFF, 0x44, inputrangeAI1AI2);
                    CalibratorPort.Write("RANGE_OUT V5\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);

                    // For current and voltage, the offset and span bits are written to register 5,
                    // not register 4 as in the resistance blocks.
                    SetMaskValue(0x80, 0x80, 5);
                    SetMaskValue(0xF0, 0x20, 5);
                    Thread.Sleep(3000);

                    CalibratorPort.Write("OUT +2.5000e+0000\n");
                    Thread.Sleep(3000);

                    SetMaskValue(0x80, 0x80, 5);
                    SetMaskValue(0xF0, 0x40, 5);
                    Thread.Sleep(2000);

                    CalibratorPort.Write("OUT +1.2500e+0000\n");
                    Thread.Sleep(3000);

                    CreateAndRegisterVariables(12);  // nactou se hodnoty vstupu AI1
                    mDriver.UpdateItem(mStatusItem);
                    value = (Int16)mStatus.GetInt64(0, out attrValue, ValueTransformation.None);
                    // A 1.25 V output is expected to read 10000 counts, and dividing by 1000 gives
                    // three decimals. A reading of 10012 gives 12 pieces and 0.012 mA, which is
                    // BAD.
                    hodnotaprorozdil1 = Math.Abs(value - 10000);
                    hodnotaprorozdil2 = value - 10000;
                    hodnotaprorozdil2 = hodnotaprorozdil2 / 1000;
                    string nejakytext;
                    nejakytext = String.Format("{0:F3}", hodnotaprorozdil2);

                    if (hodnotaprorozdil1 < 10) textBox1.AppendText("AI1-AI4 (0-20 mA)   \t" + "Dev. pieces: " + hodnotaprorozdil1 + "\t" + "Devi. range: " + nejakytext + " mA\t" + "|OK|" + "\r\n");
                    else textBox1.AppendText("AI1-AI4 (0-20 mA)   \t" + "Dev. pieces: " + hodnotaprorozdil1 + "\t" + "Devi. range: " + nejakytext + " mA\t" + "|BAD|" + "\r\n");
                    

                    CalibratorPort.Write("RANGE_OUT V5\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                }

                if (Chb10V.Checked == true)
                {
                    f9 = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 3;
                    f9.ShowDialog();
                    this.Refresh();

                    // The voltage range needs calibrator range V50, since the span step outputs 10
                    // V.
                    SetMaskValue(0xFF, 0x22, inputrangeAI1AI2);
                    CalibratorPort.Write("RANGE_OUT V50\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);

                    SetMaskValue(0x80, 0x80, 5);
                    SetMaskValue(0xF0, 0x20, 5);
                    
                    Thread.Sleep(3000);

                    CalibratorPort.Write("OUT +1.0000e+0001\n");
                    Thread.Sleep(3000);

                    SetMaskValue(0x80, 0x80, 5);
                    SetMaskValue(0xF0, 0x40, 5);
                    
                    Thread.Sleep(2000);

                    CalibratorPort.Write("OUT +5.0000e+0000\n");
                    Thread.Sleep(3000);

                    CreateAndRegisterVariables(12);  // nactou se hodnoty vstupu AI1
                    mDriver.UpdateItem(mStatusItem);
                    value = (Int16)mStatus.GetInt64(0, out attrValue, ValueTransformation.None);
                    // A 5 V output is expected to read 5000 counts. A reading of 4995 gives 5
                    // pieces and -0.005 V, which is OK.
                    hodnotaprorozdil1 = Math.Abs(value - 5000);
                    hodnotaprorozdil2 = value - 5000;
                    hodnotaprorozdil2 = hodnotaprorozdil2 / 1000;
                    string nejakytext;
                    nejakytext = String.Format("{0:F3}", hodnotaprorozdil2);

                    if (hodnotaprorozdil1 < 10) textBox1.AppendText("AI1-AI4 (0-10 V)   \t" + "Dev. pieces: " + hodnotaprorozdil1 + "\t" + "Devi. range: " + nejakytext + " V\t" + "|OK|" + "\r\n");
                    else textBox1.AppendText("AI1-AI4 (0-10 V)   \t" + "Dev. pieces: " + hodnotaprorozdil1 + "\t" + "Devi. range: " + nejakytext + " V\t" + "|BAD|" + "\r\n");

                    CalibratorPort.Write("RANGE_OUT V5\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                }

                // Reached even when no range box is checked; the port has still been opened and
                // sent REM.
                messageC = "Disconnect calibrator!";
                captionC = "Disconnect calibrator";
                buttonsC = MessageBoxButtons.OK;
                resultC = MessageBox.Show(messageC, captionC, buttonsC);
                this.Refresh();

                textBox1.AppendText("Calibrator disconnected!\r\n");
                // The timer is switched on here, off again before the final dialog, and back on at
                // the end.
                ReadingTimer.Enabled = true;

                textBox1.AppendText("Protection calibrator ...set 0 V\r\n"); 
                Thread.Sleep(1000);
                // Leaves the calibrator at 0 V on range V50 and in local mode before the port is
                // closed.
                CalibratorPort.Write("RANGE_OUT V50\n");
                CalibratorPort.Write("OUT +0.0000e+0000\n");
                Thread.Sleep(1000);
                CalibratorPort.Write("LOC\n");
                CalibratorPort.Close();


                // Writes 0xFFF to both analog output registers (9 and 10) and sets the combo text
                // to "10,00" without reading the value back.
                if (ChbSetAO.Checked == true)
                {
                    textBox1.AppendText("Setting analog outputs...\r\n"); 
                    SetMaskValue(65535, 0xFFF, AO1value);
                    CbAO1.Text = "10,00";
                    SetMaskValue(65535, 0xFFF, AO2value);
                    CbAO2.Text = "10,00";
                }

                
                // The timer is stopped so the status write and final dialog run without timer
                // reads in between.
                ReadingTimer.Enabled = false;
                // Sets bit 0 of register 2; the mask limits the write to that bit.
                SetMaskValue(0x1, 0x1, statusLSB); // disable - nastaveni bitu v tomto parametru
                f10 = new FormMMIOChangeinputs();
                FormMMIOChangeinputs.picture = 4;
                f10.ShowDialog();

                // Whole-register write of 0x1112 to the range register. Then readrozsahy reloads
                // the ranges with playrozsah held at 0, as during Load.
                SetMaskValue(65535, 0x1112, inputrangeAI1AI2);
                playrozsah = 0;
                readrozsahy();
                playrozsah = 1;
                ReadingTimer.Enabled = true;

                
            }
            catch (Exception exc)
            {
                // Only an open port gets 0 V and LOC. Errors from those writes are swallowed so
                // the original message is still logged and shown. Range restore and AO setting are
                // not run on this path.
                if (CalibratorPort != null && CalibratorPort.IsOpen)
                {
                    try
                    {
                        CalibratorPort.Write("RANGE_OUT V50\n");
                        CalibratorPort.Write("OUT +0.0000e+0000\n");
                        CalibratorPort.Write("LOC\n");
                    }
                    catch (Exception) { }
                }
                textBox1.AppendText(exc.Message + "\r\n");
                message1 = exc.Message;
                caption1 = "Exception!";
                buttons1 = MessageBoxButtons.OK;
                result1 = MessageBox.Show(message1, caption1, buttons1);
                ReadingTimer.Enabled = true;
            }
            // Runs after both the normal and the exception path.
            CalibratorPort.Close();
        }


        /// <summary>
        /// Writes bit 0x80 to statusLSB (register 2), while kalibruj writes the same pair to
        /// register 4 or 5 directly.
        /// </summary>
        private void povolenikal() // nastaveni bitu pro povoleni kalibrace 
        {
            SetMaskValue(0x80, 0x80, statusLSB);
        }

        /// <summary>
        /// Writes value 0x20 under mask 0xF0 to register 2, so the other upper-nibble bits, 0x80
        /// included, are cleared while the low nibble is kept.
        /// </summary>
        private void offsetkalib() // nastaveni bitu pro offset kalibraci
        {
            SetMaskValue(0xF0, 0x20, statusLSB);
        }

        /// <summary>
        /// Writes value 0x40 under mask 0xF0 to register 2, replacing any offset selection in the
        /// same nibble.
        /// </summary>
        private void spankalib() // nastaveni bitu pro span kalibraci
        {
            SetMaskValue(0xF0, 0x40, statusLSB);
        }


    }
}
