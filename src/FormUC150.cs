/*
 * Declares the state of a Windows Forms window and how it is torn down. The state is the controls
 * it holds, spread over two tab controls with a menu, status strip, file dialogs, tooltip, a
 * serial port and a UI timer, then a block of communication objects, public counters and cached
 * strings. The only method is the Dispose override, which releases the component container before
 * the base form's resources. Most of the state belongs to each window, but four static fields
 * (uptime, channel1, value and lastvalue) are shared by every open instance of the form.
 */
using System.IO.Ports;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;


namespace Caldelio
{
    public partial class FormUC150 : Form
    {
        /// <summary>
        /// Control fields have no initializers, so each holds null until it is assigned; reading a
        /// property of one before then throws NullReferenceException.
        /// </summary>
        private GroupBox groupBox17;
        private Label label97;
        private Label LbModulHexa;
        private Label label96;
        private Label LbModul;
        private Button btoutheat;
        private TextBox Description3;
        private TextBox textBox4;
        private TextBox Description8;
        private TextBox textBox5;
        private TextBox Description9;
        private TextBox Description12;
        private TextBox Description13;
        private TextBox textBox19;
        private TextBox textBox20;
        private TextBox Description14;
        private TextBox Description15;
        private TextBox textBox23;
        /// <summary>
        /// tabControl1 is the first of two tab controls; tabControl2 is declared separately further
        /// down, with its own pages.
        /// </summary>
        private TabControl tabControl1;
        private TabPage TabPageTemperature;
        private Label label126;
        private Label label28;
        private Label label19;
        private Label label125;
        private TextBox TbSetDayHeatingTemp;
        private Label label27;
        private TextBox TbSetTempCorrection;
        private TextBox SetDayCoolingTemp;
        private TextBox TbSetDepressionCoolingTemp;
        private TextBox TbMaxRelativeTempCorrection;
        private TextBox TbSetDepressionHeatingTemp;
        private TextBox TbSetNightHeatingTemp;
        private TextBox TbMaxUserSettingsTemp;
        private Label label124;
        private TextBox TbSetNightCoolingTemp;
        private Label label12;
        private Label label130;
        private TextBox TbMinRelativeTempCorrection;
        private Label label37;
        private TextBox TbMinUserSettingsTemp;
        private Label label123;
        private Label label23;
        private Label label34;
        private Label label129;
        private Label label127;
        private Label label36;
        private Label label18;
        private Label label22;
        private Label label121;
        private Label label35;
        private Label label122;
        private Label label128;
        private Label label13;
        private TabPage TabPageOutputs;
        private TabPage TabPagePresenceMode;
        private TabPage TabPageControllerSettings;
        private Label label73;
        private TextBox TbSuperLongPushTime;
        private TextBox TbIconst;
        private Label label71;
        private Label label20;
        private Label label26;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label5;
        private TextBox TbLongPushTime;
        private TextBox TbPband;
        private Label label17;
        private TextBox TbTimeSchedStep;
        private Label label21;
        private TextBox TbEditReturnTime;
        private Label label72;
        private TextBox TbShowTime;
        private Label label1;
        private Label label11;
        private Label label8;
        private GroupBox groupBox7;
        /// <summary>
        /// Radio buttons that share a parent container clear one another automatically while
        /// AutoCheck is on, so which buttons exclude each other depends on the control each one is
        /// placed in, not on the order of these declarations.
        /// </summary>
        private RadioButton RbTcAbsolute;
        private RadioButton RbTcRelative;
        private GroupBox groupBox6;
        private RadioButton RbPmResidential;
        private RadioButton RbPmHotel;
        private CheckBox ChbManualOverHeat;
        private Label label9;
        private TextBox TbManualOverHeat;
        private TextBox Description16;
        private TextBox textBox42;
        private GroupBox groupBox8;
        private Button button12;
        private TextBox TbInitialization;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so a Tick handler can read
        /// and write the controls above directly, but long work inside it stalls the window.
        /// </summary>
        private Timer ReadingTimer;
        private GroupBox groupBox10;
        private CheckBox ChbAllowResidentDay;
        private PictureBox pictureBox15;
        private PictureBox pictureBox13;
        private PictureBox pictureBox14;
        private GroupBox groupBox9;
        private CheckBox ChbAllowHotelComfort;
        private PictureBox pictureBox10;
        private PictureBox pictureBox11;
        private PictureBox pictureBox18;
        private PictureBox pictureBox12;
        private CheckBox ChbAllowResidentNight;
        private PictureBox pictureBox16;
        private PictureBox pictureBox17;
        private CheckBox ChbAllowHotelPrecomfort;
        private PictureBox pictureBox19;
        private PictureBox pictureBox22;
        private PictureBox pictureBox23;
        private PictureBox pictureBox24;
        private PictureBox pictureBox21;
        private CheckBox ChbAllowResidentParty;
        private CheckBox ChbAllowResidentAuto;
        private CheckBox ChbAllowResidentDepression;
        private CheckBox ChbAllowHotelEconomy;
        private GroupBox groupBox11;
        private Label label56;
        private Label label58;
        private TextBox textBox47;
        private TextBox textBox48;
        private TextBox textBox49;
        private CheckBox checkBox28;
        private ComboBox comboBox14;
        private TextBox textBox44;
        private TextBox textBox45;
        private TextBox textBox46;
        private Label label52;
        private TextBox textBox50;
        private Label label54;
        private TextBox textBox51;
        private Label label55;
        private TextBox textBox52;
        private Button button13;
        private PictureBox pictureBox25;
        private TabControl tabControl2;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private GroupBox groupBox12;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private GroupBox groupBox13;
        private PictureBox pictureBox5;
        private PictureBox pictureBox6;
        private PictureBox pictureBox7;
        private PictureBox pictureBox8;
        private PictureBox pictureBox9;
        private PictureBox pictureBox20;
        private PictureBox pictureBox26;
        private PictureBox pictureBox27;
        private PictureBox pictureBox28;
        private PictureBox pictureBox29;
        private PictureBox pictureBox30;
        private GroupBox groupBox14;
        private CheckBox ChbSmTime;
        private CheckBox ChbSmOutTemp;
        private CheckBox ChbSmTemp;
        private ComboBox CbQuickEditMode;
        private Label label4;
        private TabPage TabPageEditModes;
        private CheckBox ChbTimeProgram;
        private CheckBox ChbTempCorrection;
        private CheckBox ChbPresenceMode;
        private CheckBox ChbDayTemp;
        private CheckBox ChbTime;
        private CheckBox ChbNightTemp;
        private CheckBox ChbCoolingDepressTemp;
        private CheckBox ChbDepressTemp;
        private CheckBox ChbCoolingNightTemp;
        private CheckBox ChbCoolingDayTemp;
        private Label label51;
        private TextBox TbTempStep;
        private Label label48;
        private Label label47;
        private TextBox TbTempSensCorr;
        private Label label46;
        private Button BtMinSize;
        private Button BtMaxSize;
        private TextBox textBox36;
        private TextBox Description17;
        /// <summary>
        /// These eight fields are RadioButton, not CheckBox, so checking one can clear another that
        /// shares its parent.
        /// </summary>
        private RadioButton ChbSetHotelEconomy;
        private RadioButton ChbSetHotelPrecomfort;
        private RadioButton ChbSetHotelComfort;
        private RadioButton ChbSetResidentParty;
        private RadioButton ChbSetResidentAuto;
        private RadioButton ChbSetResidentDepress;
        private RadioButton ChbSetResidentNight;
        private RadioButton ChbSetResidentDay;
        private TextBox textBox24;
        /// <summary>
        /// One ToolTip instance can supply the tooltip text for any number of controls.
        /// </summary>
        private ToolTip toolTip1;
        private Button button10;
        private GroupBox groupBox15;
        private GroupBox groupBox2;
        private RadioButton RbValvePolNCproUC;
        private RadioButton RbValvePolNOproUC;
        private GroupBox groupBox19;
        private RadioButton RbVeOn;
        private RadioButton RbVeOff;
        private Label label24;
        private Label label6;
        private TextBox TbChangeOverPeriod;
        private Label label25;
        private Label LbUptime;
        private Label LbFirmware;
        private Label label31;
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
        private ToolStripMenuItem timeScheduleToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripProgressBar toolStripProgressBar1;
        /// <summary>
        /// The save and open dialogs block only while ShowDialog runs, and they return a
        /// DialogResult that callers must check before using FileName.
        /// </summary>
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// SerialPort raises DataReceived on a worker thread rather than the UI thread, so any
        /// handler that updates controls from it must marshal the call through Invoke or
        /// BeginInvoke.
        /// </summary>
        private SerialPort serialPort1;
        private GroupBox groupBox27;
        private GroupBox groupBox26;
        private GroupBox groupBox25;
        private GroupBox groupBox24;
        private PictureBox pbFirstStart;
        private GroupBox GbRegulationType;
        private RadioButton RbRegTypeOnOff;
        private RadioButton RbRegTypePI;
        private GroupBox groupBox18;
        private RadioButton RbSymbolStateValveState;
        private RadioButton RbSymbolStateMediaState;
        private Button BtCoolRequest;
        private TextBox textBox2;
        private Button BtHeatRequest;
        private TextBox textBox1;
        private GroupBox groupBox1;
 
  #region Premenné
          
     /// <summary>
     /// The communication objects start as null, and the array holds no elements until one is
     /// created and assigned; its length is not fixed by this declaration.
     /// </summary>
     private Int64CommunicationVariable mStatus;
     private UpdaterItem mStatusItem;
     /// <summary>
     /// The driver is held in one field per window, so each open form keeps its own driver
     /// reference.
     /// </summary>
     private ModbusUpdateDriver mDriver;
     private Int64CommunicationVariable[] m100Variables;

     /// <summary>
     /// Public counters start at 0 and can be written by any code holding a reference to the form.
     /// </summary>
     public int y = 0;
     public int br = 0; 
     public int outputsplay = 0;
     public int playserialportset = 0;
     /// <summary>
     /// playregulatorset starts at -1 rather than 0, so a comparison with 0 does not match it
     /// before its first assignment.
     /// </summary>
     public int playregulatorset = -1;
     public int playpresencemode = 0;
     public int playinputs = 0;
     public int playallowedopmodes = 0;
     public int den = 0;
     public int playsetmodes = 0;
     public int playfanmodes = 0;
     public int doba = 0;    
     /// <summary>
     /// Private and without an initializer, adresamoduluUC150 holds the default 0 until assigned.
     /// </summary>
     private int adresamoduluUC150;
     /// <summary>
     /// These strings start as a single space rather than empty or null, so string.IsNullOrEmpty
     /// returns false for them and calling string methods on them does not throw before they are
     /// first set.
     /// </summary>
     public string cassec = " ";
     public string casmin = " ";

     /// <summary>
     /// Every value string below starts as a single space for the same reason; a caller that parses
     /// one before it is set gets a FormatException from int.Parse or double.Parse.
     /// </summary>
     public string valuesettempcorr = " ";
     public string valuesetdayheating = " ";
     public string valuesetnightheating = " ";
     public string valuesetdepressheating = " ";
     public string valuesetdaycooling = " ";
     public string valuesetnightcooling = " ";
     public string valuesetdepresscooling = " ";
     public string valueminreltempcorr = " ";
     public string valuemaxreltempcorr = " ";
     public string valuemindndtemp = " ";
     public string valuemaxdndtemp = " ";
     public string valuetempsensorcorr = " ";
     public string valueouttempsensorcorr = " ";
     public string valuesteptemp = " ";
     public string valuemanualheatout = " ";
     public string valuemanualcoolout = " ";
     public string valueshowtime = " ";
     public string valueeditreturntime = " ";
     public string valuesuperlongpushtime = " ";
     public string valuestepminutes = " ";
     public string valuepband = " ";
     public string valueiconst = " ";
     public string valuelongpushtime = " ";
     public string valueouttemp = " ";

    
     /// <summary>
     /// Static, so one value is shared by every FormUC150 instance. If two of these forms are open
     /// at once, they read and overwrite the same uptime and channel1; kanal belongs to each window.
     /// </summary>
     private int kanal = 0;
     /// <summary>
     /// Being static, uptime and channel1 persist after a window closes and are seen unchanged by
     /// the next window opened.
     /// </summary>
     private static int uptime = 0;
     private static int channel1 = 0;


     /// <summary>
     /// value is static too, so writes to it from one window show up in every other open instance,
     /// while z below is kept separately by each window.
     /// </summary>
     private static long value = 0;
     public long z = 0;
     /// <summary>
     /// lastvalue is public and static, so any code can read or overwrite it through the class name
     /// without a form instance.
     /// </summary>
     public static double lastvalue = 0; 

 #endregion
        /// <summary>
        /// frmTransfer holds null until a transfer window is assigned to it; closing that window
        /// does not reset this field.
        /// </summary>
        private FormTransferChannel frmTransfer;

        #region Metódy
        /// <summary>
        /// Called with disposing true from Dispose() and with false from a finalizer; only the true
        /// path may touch other managed objects, because during finalization they may already be
        /// collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the form holds no component that needs a container, so
            // the null check keeps Dispose from throwing in that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs on both paths and runs last, so the form's window handle and
            // child controls are released after the container has been disposed.
            base.Dispose(disposing);
        }

        #endregion

    }
}
