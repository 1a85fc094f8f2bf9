/*
 * Holds the state of a Windows Forms window for a Modbus device. Its data fields are a Modbus
 * update driver, serial and TCP client update channels, a 64-bit communication variable with an
 * updater item, an array of further 64-bit variables, and a set of counters, flags and text
 * values. Most fields are controls: tab pages, buttons, combo boxes, check boxes, radio buttons,
 * picture boxes, menu items, status-strip items and seven custom Display_V2 controls, plus five
 * more named for user patterns. Only the five communication objects have initializers, so they
 * exist as soon as the form is constructed. Every other reference field starts as null until
 * something assigns it.
 */
using System.Threading;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


namespace Caldelio
{
  public partial class FormUI : Form
  {
    /// <summary>
    /// Created by its field initializer, so it exists before any constructor body of the form runs.
    /// Code that reads it during construction therefore finds a live object rather than null.
    /// </summary>
    private Int64CommunicationVariable mStatus = new Int64CommunicationVariable();
    /// <summary>
    /// Written with its full namespace because ESG.RcWare.SCADA.Runtime.Shared.DataUpdating is not
    /// among the using directives above. Shortening it to UpdaterItem would fail to resolve unless
    /// that using is added.
    /// </summary>
    private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem();
    /// <summary>
    /// Both this serial channel and the TCP channel below are allocated for every form instance,
    /// whichever one the form later talks through. Each form therefore owns one of each from the
    /// start.
    /// </summary>
    private SerialClientUpdateChannel mSerialChannel = new SerialClientUpdateChannel();
    private TcpClientUpdateChannel mTCPChannel = new TcpClientUpdateChannel();
    /// <summary>
    /// Driver of type ModbusUpdateDriver, created eagerly like the two channels. Nothing in these
    /// declarations ties the driver to either channel, so any such link has to be made when the
    /// form runs.
    /// </summary>
    private ModbusUpdateDriver mDriver = new ModbusUpdateDriver();

    /// <summary>
    /// Has no initializer, so it is null until a FormTransferChannel is assigned. Any member access
    /// before that assignment throws NullReferenceException.
    /// </summary>
    private FormTransferChannel frmTransfer;

    /// <summary>
    /// Two private integers declared together; both start at 0 by default.
    /// </summary>
    private int adresamoduluUI, br;

    /// <summary>
    /// Public fields, so any class holding a FormUI can read and change them directly, not just
    /// this form. All of them start at 0; the explicit "= 0" on playserialportset gives the same
    /// value as the default.
    /// </summary>
    public int y, den,
           playserialportset = 0, playdigital, channel, kanal,
           uptime;

    /// <summary>
    /// The explicit false is the same as the default value of a bool field, so the flag starts
    /// cleared either way.
    /// </summary>
    private bool readsettings = false;

    /// <summary>
    /// A ushort, so it can hold only 0 to 65535. Assigning a larger int needs an explicit cast, and
    /// that cast wraps in an unchecked context, for example (ushort)70000 gives 4464.
    /// </summary>
    public ushort m;
    private bool readtype = false;
    
    /// <summary>
    /// The five valueremote strings start as "0 ", a zero followed by a space. The space is part of
    /// the value, so an equality test against "0" fails until one is reassigned. cassec, casmin,
    /// cashod and filename have no initializer and start as null, not as an empty string.
    /// </summary>
    public string cassec, casmin, cashod, valueremote1 = "0 ", 
                  valueremote0= "0 ", valueremote2 = "0 ",
                  valueremote3 = "0 ", valueremote4 = "0 ", filename;

    /// <summary>
    /// z and the four cas values are 64-bit and all start at 0. The explicit zeros on cas through
    /// cas3 change nothing, because long fields default to 0.
    /// </summary>
    public long z, cas = 0, cas1 = 0, cas2 = 0, cas3 = 0;
    /// <summary>
    /// Four more public 64-bit fields, each starting at 0.
    /// </summary>
    public long value6, value25, value26, value27;

    #region TAB 1 - Variables zapis

    /// <summary>
    /// Only declared, never sized here, so the array reference is null. Indexing it before an array
    /// is assigned throws NullReferenceException rather than IndexOutOfRangeException.
    /// </summary>
    private Int64CommunicationVariable[] m100Variables;

    #endregion

    /// <summary>
    /// A System.Windows.Forms.Timer, which raises Tick on the UI thread through the message loop.
    /// Its handlers can update controls directly without Invoke, but a slow handler blocks the
    /// window while it runs. The field is null until a timer is created and assigned.
    /// </summary>
    private System.Windows.Forms.Timer ReadingTimer;
    /// <summary>
    /// Top-level tab control. Like every control field from here down, it has no initializer and is
    /// null until an instance is created and assigned.
    /// </summary>
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.GroupBox groupBox1;
    /// <summary>
    /// Ten Description text boxes are declared in this class, Description1 to Description10, not in
    /// numeric order; 6 and 8 sit further down the list.
    /// </summary>
    private System.Windows.Forms.TextBox Description9;
    private System.Windows.Forms.TextBox textBox7;
    private System.Windows.Forms.TextBox Description7;
    private System.Windows.Forms.TextBox Description5;
    private System.Windows.Forms.TextBox Description4;
    private System.Windows.Forms.TextBox Description3;
    private System.Windows.Forms.TextBox Description2;
    private System.Windows.Forms.TextBox Description1;
    /// <summary>
    /// BtRelay2, BTRelay1 and BtRelay3 differ in case. C# identifiers are case-sensitive, so
    /// BtRelay1 would not find BTRelay1.
    /// </summary>
    private System.Windows.Forms.Button BtRelay2;
    private System.Windows.Forms.Button BtDI2;
    private System.Windows.Forms.Button BtDI1;
    private System.Windows.Forms.Button BtPush;
    private System.Windows.Forms.Button BTRelay1;
    private System.Windows.Forms.TextBox Description10;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox textBox19;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBox18;
    private System.Windows.Forms.TextBox textBox17;
    private System.Windows.Forms.TextBox textBox16;
    private System.Windows.Forms.TextBox textBox14;
    private System.Windows.Forms.TextBox textBox15;
    private System.Windows.Forms.Label LbLatchStateDI1;
    /// <summary>
    /// Three combo boxes, one each for DI1, DI2 and PUSH, matched by three latch buttons, two clear
    /// buttons (DI1 and DI2 only) and three latch state labels below.
    /// </summary>
    private System.Windows.Forms.ComboBox CbLatchStateDI1Enabled;
    private System.Windows.Forms.ComboBox CbLatchStateDI2Enabled;
    private System.Windows.Forms.ComboBox CbLatchStatePUSHEnabled;
    private System.Windows.Forms.Button BtLatchPush;
    private System.Windows.Forms.Button BtLatchDI2;
    private System.Windows.Forms.Button BtLatchDI1;
    private System.Windows.Forms.Button button19;
    private System.Windows.Forms.Button BtLatchDI2Clear;
    private System.Windows.Forms.Button BtLatchDI1Clear;
    private System.Windows.Forms.Label LbLatchStatePUSH;
    private System.Windows.Forms.Label LbLatchStateDI2;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.ComboBox comboxoffline2;
    private System.Windows.Forms.ComboBox comboxstart2;
    private System.Windows.Forms.ComboBox comboxoffline1;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.ComboBox comboxstart1;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.TextBox textBox21;
    private System.Windows.Forms.TextBox textBox22;
    private System.Windows.Forms.TextBox textBox23;
    private System.Windows.Forms.TextBox textBox24;
    private System.Windows.Forms.TextBox textBox25;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.TabPage tabPage4;
    private System.Windows.Forms.TextBox TbTimeActualRH;
    private System.Windows.Forms.TextBox TbTimeSetRH;
    private System.Windows.Forms.TextBox TbTimeActualTemp;
    private System.Windows.Forms.TextBox TbTimeSetTemp;
    private System.Windows.Forms.Label LabelFirwareDeci;
    private System.Windows.Forms.Label LabelModul;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Label LbModulID;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.ComboBox CbNewAdress;
    private System.Windows.Forms.ComboBox CbBaudrate;
    private System.Windows.Forms.Label LabelBaudrate;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.TabPage tabPage5;
    private System.Windows.Forms.TextBox textBox26;
    private System.Windows.Forms.Button BtWriteAllToEeprom;
    private System.Windows.Forms.Button BtMaxSize;
    private System.Windows.Forms.Button BtMinSize;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.Label label30;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.TextBox TbInitialization;
    private System.Windows.Forms.TextBox Description8;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.ComboBox comboBox3;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.Label label37;
    private System.Windows.Forms.Label label36;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.Label label34;
    private System.Windows.Forms.TextBox textBox32;
    private System.Windows.Forms.TextBox textBox31;
    private System.Windows.Forms.GroupBox groupBox6;
    private System.Windows.Forms.Label label45;
    private System.Windows.Forms.Label label43;
    private System.Windows.Forms.Label label44;
    private System.Windows.Forms.Label label42;
    private System.Windows.Forms.TextBox textBox35;
    private System.Windows.Forms.TextBox textBox36;
    private System.Windows.Forms.Label label41;
    private System.Windows.Forms.Label label40;
    private System.Windows.Forms.Label label38;
    private System.Windows.Forms.TextBox textBox33;
    private System.Windows.Forms.TextBox textBox34;
    private System.Windows.Forms.Label label39;
    private System.Windows.Forms.Label label47;
    private System.Windows.Forms.Label label49;
    private System.Windows.Forms.Label label48;
    private System.Windows.Forms.Label label46;
    private System.Windows.Forms.TextBox textBox39;
    private System.Windows.Forms.TextBox textBox38;
    private System.Windows.Forms.TextBox textBox37;
    private System.Windows.Forms.Label label50;
    private System.Windows.Forms.TextBox textBox40;
    private System.Windows.Forms.Label label51;
    private System.Windows.Forms.GroupBox GboxRTC;
    private System.Windows.Forms.Label label52;
    private System.Windows.Forms.TextBox TbDate;
    private System.Windows.Forms.Label label54;
    private System.Windows.Forms.TextBox TbDay;
    private System.Windows.Forms.Label label55;
    private System.Windows.Forms.TextBox TbTime;
    private System.Windows.Forms.CheckBox checkBox1;
    /// <summary>
    /// Despite the Tb prefix this is a ComboBox, so it exposes SelectedIndex and Items rather than
    /// behaving as a text box.
    /// </summary>
    private System.Windows.Forms.ComboBox TbTimeStringDay;
    private System.Windows.Forms.TextBox TbTimeYear;
    private System.Windows.Forms.Button BtSynchronize;
    private System.Windows.Forms.TextBox TbTimeMonth;
    private System.Windows.Forms.TextBox TbTimeDay;
    private System.Windows.Forms.Label label56;
    private System.Windows.Forms.Label label58;
    private System.Windows.Forms.TextBox TbTimeSeconds;
    private System.Windows.Forms.TextBox TbTimeMinutes;
    private System.Windows.Forms.TextBox TbTimeHours;
    private System.Windows.Forms.GroupBox groupBox8;
    private System.Windows.Forms.GroupBox GboxRH;
    private System.Windows.Forms.ComboBox comboBox18;
    private System.Windows.Forms.Label label59;
    private System.Windows.Forms.Label label60;
    private System.Windows.Forms.TextBox textBox29;
    private System.Windows.Forms.Label label62;
    private System.Windows.Forms.Label label61;
    private System.Windows.Forms.TextBox textBox30;
    private System.Windows.Forms.Button BtInitialization;
    private System.Windows.Forms.Label label63;
    /// <summary>
    /// GboxDigitalOutputs and GbDigitalDI are plain GroupBox containers with no behavior of their
    /// own.
    /// </summary>
    private System.Windows.Forms.GroupBox GboxDigitalOutputs;
    private System.Windows.Forms.GroupBox GbDigitalDI;
    private System.Windows.Forms.GroupBox groupBox12;
    private System.Windows.Forms.TabPage tabPage6;
    private System.Windows.Forms.TabPage tabPage7;
    private System.Windows.Forms.TabPage tabPage8;
    /// <summary>
    /// The CbModes combo boxes from here down cover presence, day temperature, humidity, Remote1,
    /// outside temperature, DHW temperature, Remote0, temperature, night temperature, day/night
    /// mode, fan, heat/cool and heating curve. CbModesRemote2 to CbModesRemote4 appear later.
    /// </summary>
    private System.Windows.Forms.ComboBox CbModesPresencemode;
    private System.Windows.Forms.TabControl tabControl2;
    private System.Windows.Forms.TabPage TabRemote;
    private System.Windows.Forms.TabPage TabDisplay;
    private System.Windows.Forms.GroupBox GbShowMode;
    private System.Windows.Forms.CheckBox checkBox2;
    private System.Windows.Forms.CheckBox checkBox3;
    private System.Windows.Forms.Label label71;
    private System.Windows.Forms.TextBox textBox51;
    private System.Windows.Forms.Label label70;
    private System.Windows.Forms.TextBox textBox50;
    private System.Windows.Forms.CheckBox checkBox6;
    private System.Windows.Forms.CheckBox checkBox5;
    private System.Windows.Forms.CheckBox checkBox4;
    private System.Windows.Forms.Label label73;
    private System.Windows.Forms.TextBox textBox53;
    private System.Windows.Forms.TextBox textBox20;
    private System.Windows.Forms.GroupBox GbQuickEdit;
    private System.Windows.Forms.RadioButton radioButton5;
    private System.Windows.Forms.RadioButton radioButton4;
    private System.Windows.Forms.RadioButton radioButton3;
    private System.Windows.Forms.RadioButton radioButton2;
    private System.Windows.Forms.RadioButton radioButton1;
    /// <summary>
    /// Picture boxes with no image or handler declared here; they hold whatever image is assigned
    /// to them.
    /// </summary>
    private System.Windows.Forms.PictureBox picture_presence_panacek_black;
    private System.Windows.Forms.PictureBox picture_presence_domecek_black;
    private System.Windows.Forms.Label label76;
    private System.Windows.Forms.ComboBox CbModesDaytemp;
    private System.Windows.Forms.Label label64;
    private System.Windows.Forms.ComboBox CbModesHumidity;
    private System.Windows.Forms.ComboBox CbModesRemote1;
    private System.Windows.Forms.Label label69;
    private System.Windows.Forms.ComboBox CbModesOutsidetemp;
    private System.Windows.Forms.ComboBox CbModesDhwtemp;
    private System.Windows.Forms.ComboBox CbModesRemote0;
    private System.Windows.Forms.Label label78;
    private System.Windows.Forms.Label label67;
    private System.Windows.Forms.Label label68;
    private System.Windows.Forms.ComboBox CbModesTemp;
    private System.Windows.Forms.ComboBox CbModesNighttemp;
    private System.Windows.Forms.Label label77;
    private System.Windows.Forms.Label label66;
    private System.Windows.Forms.ComboBox CbModesDaynightmode;
    private System.Windows.Forms.PictureBox picture_fan_A_black;
    private System.Windows.Forms.ComboBox CbModesFan;
    private System.Windows.Forms.ComboBox CbModesHeatCool;
    private System.Windows.Forms.PictureBox picture_daynight_slunicko_black;
    private System.Windows.Forms.PictureBox picture_daynight_hodiny_black;
    private System.Windows.Forms.PictureBox picture_heatcoo_vypnuto_black;
    private System.Windows.Forms.Label label79;
    private System.Windows.Forms.ComboBox CbModesHeatingcurve;
    /// <summary>
    /// Despite the Cb prefix this is a TabControl, not a ComboBox. It has pages and SelectedTab,
    /// but no Items or SelectedIndexChanged in the combo-box sense.
    /// </summary>
    private System.Windows.Forms.TabControl CbModesHeatcoolmode;
    private System.Windows.Forms.TabPage tabPage11;
    private System.Windows.Forms.TabPage tabPage12;
    private System.Windows.Forms.TabPage tabPage13;
    private System.Windows.Forms.TabPage tabPage14;
    private System.Windows.Forms.TabPage tabPage15;
    /// <summary>
    /// Five fan check boxes in all: Man3, Man2, Man1 and Auto here, and ChbModesFanOff further
    /// down. RbModesFanSetMan3, Man2, Man1, Off and Auto are five matching radio buttons.
    /// </summary>
    private System.Windows.Forms.CheckBox ChbModesFanMan3;
    private System.Windows.Forms.CheckBox ChbModesFanMan2;
    private System.Windows.Forms.CheckBox ChbModesFanMan1;
    private System.Windows.Forms.CheckBox ChbModesFanAuto;
    private System.Windows.Forms.PictureBox pictureBox21;
    private System.Windows.Forms.PictureBox pictureBox15;
    private System.Windows.Forms.PictureBox pictureBox18;
    private System.Windows.Forms.PictureBox pictureBox17;
    private System.Windows.Forms.PictureBox pictureBox16;
    private System.Windows.Forms.PictureBox pictureBox8;
    private System.Windows.Forms.PictureBox pictureBox7;
    private System.Windows.Forms.PictureBox pictureBox12;
    private System.Windows.Forms.PictureBox pictureBox27;
    private System.Windows.Forms.PictureBox pictureBox25;
    private System.Windows.Forms.PictureBox pictureBox24;
    private System.Windows.Forms.PictureBox pictureBox23;
    private System.Windows.Forms.PictureBox pictureBox22;
    private System.Windows.Forms.CheckBox checkBox16;
    private System.Windows.Forms.CheckBox checkBox15;
    private System.Windows.Forms.CheckBox checkBox14;
    private System.Windows.Forms.CheckBox checkBox13;
    private System.Windows.Forms.CheckBox checkBox12;
    private System.Windows.Forms.PictureBox pictureBox33;
    private System.Windows.Forms.PictureBox pictureBox28;
    private System.Windows.Forms.PictureBox pictureBox4;
    private System.Windows.Forms.PictureBox pictureBox10;
    private System.Windows.Forms.PictureBox pictureBox1;
    /// <summary>
    /// Five heat/cool check boxes (Auto, Fanonly, Coolonly, Heatonly, Off), matched name for name
    /// by the five RbModesHeatCoolSet radio buttons further down.
    /// </summary>
    private System.Windows.Forms.CheckBox ChbModesHeatCoolAuto;
    private System.Windows.Forms.CheckBox ChbModesHeatCoolFanonly;
    private System.Windows.Forms.CheckBox ChbModesHeatCoolCoolonly;
    private System.Windows.Forms.CheckBox ChbModesHeatCoolHeatonly;
    private System.Windows.Forms.CheckBox ChbModesHeatCoolOff;
    private System.Windows.Forms.PictureBox pictureBox34;
    private System.Windows.Forms.PictureBox pictureBox36;
    private System.Windows.Forms.PictureBox pictureBox35;
    private System.Windows.Forms.PictureBox pictureBox19;
    private System.Windows.Forms.PictureBox pictureBox5;
    /// <summary>
    /// Four presence check boxes here; ChbModesPresenceAuto and ChbModesPresenceVacation further
    /// down make six. There are six RbModesPresenceSet radio buttons with the same six suffixes.
    /// </summary>
    private System.Windows.Forms.CheckBox ChbModesPresenceParty;
    private System.Windows.Forms.CheckBox ChbModesPresenceOff;
    private System.Windows.Forms.CheckBox ChbModesPresenceStandby;
    private System.Windows.Forms.CheckBox ChbModesPresenceComfort;
    private System.Windows.Forms.PictureBox pictureBox50;
    private System.Windows.Forms.PictureBox pictureBox45;
    private System.Windows.Forms.PictureBox pictureBox48;
    private System.Windows.Forms.PictureBox pictureBox47;
    private System.Windows.Forms.PictureBox pictureBox39;
    /// <summary>
    /// Four write-to-EEPROM buttons follow, one each for fan, day/night, heat/cool and presence,
    /// each declared before a GroupBox. BtModesUserpatternWriteToEeprom and BtWriteAllToEeprom are
    /// declared separately.
    /// </summary>
    private System.Windows.Forms.Button BtModesFanWriteToEeprom;
    private System.Windows.Forms.GroupBox groupBox19;
    private System.Windows.Forms.Button BtModesDayNightWriteToEeprom;
    private System.Windows.Forms.GroupBox groupBox24;
    private System.Windows.Forms.Button BtModesHeatCoolWriteToEeprom;
    private System.Windows.Forms.GroupBox groupBox29;
    private System.Windows.Forms.Button BtModesPresenceWriteToEeprom;
    private System.Windows.Forms.GroupBox groupBox33;
    private System.Windows.Forms.PictureBox pictureBox26;
    private System.Windows.Forms.PictureBox pictureBox29;
    private System.Windows.Forms.PictureBox pictureBox30;
    private System.Windows.Forms.PictureBox pictureBox31;
    private System.Windows.Forms.Button button26;
    private System.Windows.Forms.Label label74;
    private System.Windows.Forms.Label label75;
    private System.Windows.Forms.Label label82;
    private System.Windows.Forms.Label label85;
    private System.Windows.Forms.ComboBox comboBox17;
    private System.Windows.Forms.ComboBox comboBox19;
    private System.Windows.Forms.ComboBox comboBox20;
    private System.Windows.Forms.Label label87;
    private System.Windows.Forms.Label label89;
    private System.Windows.Forms.ComboBox comboBox21;
    private System.Windows.Forms.ComboBox comboBox23;
    private System.Windows.Forms.ComboBox comboBox24;
    private System.Windows.Forms.Label label91;
    private System.Windows.Forms.Label label93;
    private System.Windows.Forms.Label label94;
    private System.Windows.Forms.ComboBox comboBox25;
    private System.Windows.Forms.ComboBox comboBox26;
    private System.Windows.Forms.ComboBox comboBox27;
    /// <summary>
    /// The open and save file dialogs are declared next to each other. The string field filename
    /// above is the only other file-related field in this class.
    /// </summary>
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.Label label72;
    private System.Windows.Forms.GroupBox groupBox38;
    private System.Windows.Forms.Label label103;
    private System.Windows.Forms.ComboBox comboBox28;
    private System.Windows.Forms.Label label104;
    private System.Windows.Forms.ComboBox comboBox29;
    private System.Windows.Forms.GroupBox groupBox39;
    private System.Windows.Forms.ComboBox comboBox31;
    private System.Windows.Forms.ComboBox comboBox30;
    private System.Windows.Forms.Label label106;
    private System.Windows.Forms.Label label105;
    private System.Windows.Forms.TabPage tabPage16;
    /// <summary>
    /// TbRemote2Value, TbRemote3Value and TbRemote4Value are declared here. The later TbRemoteN
    /// Min, Max and Step boxes and the TbSetPlaces and TbShowPlaces boxes each come in sets of
    /// three for remotes 2, 3 and 4, and none of these exist for remotes 0 and 1.
    /// </summary>
    private System.Windows.Forms.TextBox TbRemote2Value;
    private System.Windows.Forms.TabPage tabPage17;
    private System.Windows.Forms.TabPage tabPage18;
    private System.Windows.Forms.TextBox TbRemote3Value;
    private System.Windows.Forms.TextBox TbRemote4Value;
    private System.Windows.Forms.CheckBox checkBox28;
    private System.Windows.Forms.CheckBox checkBox27;
    private System.Windows.Forms.CheckBox checkBox26;
    private System.Windows.Forms.CheckBox checkBox33;
    private System.Windows.Forms.CheckBox checkBox32;
    private System.Windows.Forms.CheckBox checkBox31;
    private System.Windows.Forms.CheckBox checkBox30;
    private System.Windows.Forms.CheckBox checkBox29;
    private System.Windows.Forms.Label label123;
    /// <summary>
    /// Combo boxes for remotes 3, 4 and 2, next to the Remote0 and Remote1 combo boxes declared
    /// earlier.
    /// </summary>
    private System.Windows.Forms.ComboBox CbModesRemote3;
    private System.Windows.Forms.Label label124;
    private System.Windows.Forms.Label label122;
    private System.Windows.Forms.ComboBox CbModesRemote4;
    private System.Windows.Forms.ComboBox CbModesRemote2;
    /// <summary>
    /// RadioButtons placed in the same parent container uncheck each other automatically. Buttons
    /// in different containers act as separate groups, so where each radio button is placed decides
    /// which choices exclude one another.
    /// </summary>
    private System.Windows.Forms.RadioButton radioButton6;
    private System.Windows.Forms.GroupBox GbInstantEdit;
    /// <summary>
    /// Twelve RbInstantedit radio buttons, covering the same quantities as the CbModes combo boxes:
    /// temperatures, humidity, heating curve and remotes 0 to 4.
    /// </summary>
    private System.Windows.Forms.RadioButton RbInstanteditDHWtemp;
    private System.Windows.Forms.RadioButton RbInstanteditOutsidetemp;
    private System.Windows.Forms.RadioButton RbInstanteditNighttemp;
    private System.Windows.Forms.RadioButton RbInstanteditDaytemp;
    private System.Windows.Forms.RadioButton RbInstanteditHumidity;
    private System.Windows.Forms.RadioButton RbInstanteditTemp;
    private System.Windows.Forms.RadioButton RbInstanteditRemote4;
    private System.Windows.Forms.RadioButton RbInstanteditRemote1;
    private System.Windows.Forms.RadioButton RbInstanteditRemote3;
    private System.Windows.Forms.RadioButton RbInstanteditRemote0;
    private System.Windows.Forms.RadioButton RbInstanteditRemote2;
    private System.Windows.Forms.RadioButton RbInstanteditHeatingcurve;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Button BtModesPresenceReset;
    private System.Windows.Forms.CheckBox checkBox34;
    private System.Windows.Forms.PictureBox pictureBox9;
    private System.Windows.Forms.RadioButton radioButton7;
    private System.Windows.Forms.RadioButton radioButton12;
    private System.Windows.Forms.RadioButton radioButton11;
    private System.Windows.Forms.RadioButton radioButton10;
    private System.Windows.Forms.RadioButton radioButton9;
    private System.Windows.Forms.RadioButton radioButton8;
    private System.Windows.Forms.Button BtModesDayNightReset;
    private System.Windows.Forms.RadioButton RbModesPresenceSetParty;
    private System.Windows.Forms.RadioButton RbModesPresenceSetOff;
    private System.Windows.Forms.RadioButton RbModesPresenceSetStandby;
    private System.Windows.Forms.RadioButton RbModesPresenceSetComfort;
    private System.Windows.Forms.CheckBox ChbModesFanOff;
    private System.Windows.Forms.PictureBox pictureBox2;
    private System.Windows.Forms.PictureBox pictureBox6;
    private System.Windows.Forms.RadioButton RbModesFanSetMan3;
    private System.Windows.Forms.RadioButton RbModesFanSetMan2;
    private System.Windows.Forms.RadioButton RbModesFanSetMan1;
    private System.Windows.Forms.RadioButton RbModesFanSetOff;
    private System.Windows.Forms.RadioButton RbModesFanSetAuto;
    private System.Windows.Forms.Button BtModesFanReset;
    private System.Windows.Forms.RadioButton RbModesHeatCoolSetAuto;
    private System.Windows.Forms.RadioButton RbModesHeatCoolSetFanonly;
    private System.Windows.Forms.RadioButton RbModesHeatCoolSetCoolonly;
    private System.Windows.Forms.RadioButton RbModesHeatCoolSetHeatonly;
    private System.Windows.Forms.RadioButton RbModesHeatCoolSetOff;
    private System.Windows.Forms.Button BtModesHeatCoolReset;
    private System.Windows.Forms.GroupBox groupBox10;
    private System.Windows.Forms.Label label125;
    private System.Windows.Forms.CheckBox checkBox7;
    /// <summary>
    /// Combo box for the answer delay. CbSettingsTimeout is a second settings combo box declared
    /// further down.
    /// </summary>
    private System.Windows.Forms.ComboBox CbSettingsAnswerDelay;
    private System.Windows.Forms.TextBox textBox61;
    private System.Windows.Forms.Label label97;
    private System.Windows.Forms.Label label98;
    private System.Windows.Forms.TextBox textBox62;
    private System.Windows.Forms.Label label88;
    private System.Windows.Forms.TextBox textBox58;
    private System.Windows.Forms.Label label90;
    private System.Windows.Forms.TextBox textBox59;
    private System.Windows.Forms.Label label92;
    private System.Windows.Forms.TextBox textBox60;
    private System.Windows.Forms.TextBox textBox55;
    private System.Windows.Forms.Label label96;
    private System.Windows.Forms.Label label95;
    private System.Windows.Forms.TextBox textBox52;
    private System.Windows.Forms.Label label86;
    private System.Windows.Forms.TextBox textBox57;
    private System.Windows.Forms.Label label84;
    private System.Windows.Forms.TextBox textBox54;
    private System.Windows.Forms.Label label83;
    private System.Windows.Forms.TextBox textBox56;
    /// <summary>
    /// The remote 2 group: decimal-place boxes for set and show, then step, maximum and minimum
    /// text boxes. Remotes 3 and 4 repeat the same five-box layout below.
    /// </summary>
    private System.Windows.Forms.TextBox TbSetPlacesRemote2;
    private System.Windows.Forms.Label label107;
    private System.Windows.Forms.Label label108;
    private System.Windows.Forms.TextBox TbShowPlacesRemote2;
    private System.Windows.Forms.Label label109;
    private System.Windows.Forms.TextBox TbRemote2Step;
    private System.Windows.Forms.Label label110;
    private System.Windows.Forms.TextBox TbRemote2Max;
    private System.Windows.Forms.Label label111;
    private System.Windows.Forms.TextBox TbRemote2Min;
    private System.Windows.Forms.TextBox TbShowPlacesRemote3;
    private System.Windows.Forms.Label label112;
    private System.Windows.Forms.Label label113;
    private System.Windows.Forms.TextBox TbSetPlacesRemote3;
    private System.Windows.Forms.Label label114;
    private System.Windows.Forms.TextBox TbRemote3Step;
    private System.Windows.Forms.Label label115;
    private System.Windows.Forms.TextBox TbRemote3Max;
    private System.Windows.Forms.Label label116;
    private System.Windows.Forms.TextBox TbRemote3Min;
    private System.Windows.Forms.TextBox TbSetPlacesRemote4;
    private System.Windows.Forms.Label label117;
    private System.Windows.Forms.Label label118;
    private System.Windows.Forms.TextBox TbShowPlacesRemote4;
    private System.Windows.Forms.Label label119;
    private System.Windows.Forms.TextBox TbRemote4Step;
    private System.Windows.Forms.Label label120;
    private System.Windows.Forms.TextBox TbRemote4Max;
    private System.Windows.Forms.Label label121;
    private System.Windows.Forms.TextBox TbRemote4Min;
    private System.Windows.Forms.GroupBox GbShowTime;
    private System.Windows.Forms.Label label126;
    private System.Windows.Forms.GroupBox groupBox13;
    /// <summary>
    /// TbTPO is a text box; ChbTPO, declared later, is a separate check box with a similar name.
    /// </summary>
    private System.Windows.Forms.TextBox TbTPO;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.RadioButton RbModesPresenceSetVacation;
    private System.Windows.Forms.RadioButton RbModesPresenceSetAuto;
    private System.Windows.Forms.CheckBox ChbModesPresenceAuto;
    private System.Windows.Forms.CheckBox ChbModesPresenceVacation;
    private System.Windows.Forms.PictureBox pictureBox20;
    private System.Windows.Forms.PictureBox pictureBox11;
    private System.Windows.Forms.PictureBox pictureBox32;
    private System.Windows.Forms.PictureBox pictureBox38;
    private System.Windows.Forms.RadioButton RbModesDayNightVacations;
    private System.Windows.Forms.CheckBox ChbModesDayNightVacations;
    private System.Windows.Forms.PictureBox pictureBox37;
    private System.Windows.Forms.GroupBox groupBox14;
    private System.Windows.Forms.Label label101;
    private System.Windows.Forms.TextBox TbDelayTime;
    private System.Windows.Forms.TabPage tabPage19;
    private System.Windows.Forms.GroupBox groupBox16;
    private System.Windows.Forms.GroupBox groupBox15;
    /// <summary>
    /// TPGTypeAnalog, TPGTypeOnOff and TPGTypePresence, together with TPGTypeDayNight declared
    /// later, make four TPG type radio buttons. They exclude one another only if they share a
    /// parent container.
    /// </summary>
    private System.Windows.Forms.RadioButton TPGTypeAnalog;
    private System.Windows.Forms.RadioButton TPGTypeOnOff;
    private System.Windows.Forms.RadioButton TPGTypePresence;
    private System.Windows.Forms.GroupBox groupBox20;
    private System.Windows.Forms.GroupBox groupBox18;
    private System.Windows.Forms.GroupBox groupBox17;
    /// <summary>
    /// TPG time step, decimal places, maximum and minimum text boxes. TPGStepMinutes, declared
    /// later, is another TPG text box without the Tb prefix.
    /// </summary>
    private System.Windows.Forms.TextBox TbTPGTimeStep;
    private System.Windows.Forms.TextBox TbTPGTimeDecPlaces;
    private System.Windows.Forms.TextBox TbTPGMaxTime;
    private System.Windows.Forms.TextBox TbTPGMinTime;
    private System.Windows.Forms.Label label100;
    private System.Windows.Forms.ComboBox CbModesOthersTPG;
    private System.Windows.Forms.Label label99;
    private System.Windows.Forms.ComboBox CbModesOthersTime;
    private System.Windows.Forms.Button BtTimeSchedule;
    private System.Windows.Forms.Label label130;
    private System.Windows.Forms.ComboBox CbSettingsTimeout;
    private System.Windows.Forms.Label label129;
    /// <summary>
    /// Display_V2.Display_V2 names a type called Display_V2 inside a namespace of the same name.
    /// The full form is needed here because there is no using directive for that namespace, and a
    /// bare Display_V2 would name the namespace.
    /// </summary>
    private Display_V2.Display_V2 Display_Display;
    private Display_V2.Display_V2 Display_Remote;
    /// <summary>
    /// Five displays, display_Remote0 to display_Remote4, one per remote index, in addition to
    /// Display_Display and Display_Remote above.
    /// </summary>
    private Display_V2.Display_V2 display_Remote0;
    private Display_V2.Display_V2 display_Remote1;
    private Display_V2.Display_V2 display_Remote2;
    private Display_V2.Display_V2 display_Remote3;
    private Display_V2.Display_V2 display_Remote4;
    private System.Windows.Forms.Label label80;
    private System.Windows.Forms.Label label81;
    private System.Windows.Forms.Label LabelCFFirmware;
    private System.Windows.Forms.Label LabelUptime;
    /// <summary>
    /// The menu strip and its items: main and close, tools with graph, create register file, write
    /// all to EEPROM, initialization, close initialization, open setting file, web settings, time
    /// schedule and refresh.
    /// </summary>
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    private System.Windows.Forms.ToolStripMenuItem initializationToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem closeInitializationToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem openSettingFileToolStripMenuItem;
    /// <summary>
    /// A progress bar hosted in the status strip, so its Value must stay between its Minimum and
    /// Maximum or an ArgumentOutOfRangeException is thrown.
    /// </summary>
    private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
    private System.Windows.Forms.ToolStripMenuItem webSettingsToolStripMenuItem;
    private System.Windows.Forms.TabPage tabPage9;
    /// <summary>
    /// Despite the Cb prefix, CbModesUserPatern1 to 5 are CheckBoxes. CbModesUserPaternEnable, just
    /// below, is the one real ComboBox of the group.
    /// </summary>
    private System.Windows.Forms.CheckBox CbModesUserPatern5;
    private System.Windows.Forms.CheckBox CbModesUserPatern4;
    private System.Windows.Forms.CheckBox CbModesUserPatern3;
    private System.Windows.Forms.CheckBox CbModesUserPatern2;
    private System.Windows.Forms.CheckBox CbModesUserPatern1;
    private System.Windows.Forms.Button BtModesUserPatternReset;
    private System.Windows.Forms.Button BtModesUserpatternWriteToEeprom;
    private System.Windows.Forms.ComboBox CbModesUserPaternEnable;
    private System.Windows.Forms.GroupBox groupBox21;
    /// <summary>
    /// Five user pattern radio buttons, RbModesUserPaternSet1 to 5, matching the five user pattern
    /// check boxes in number.
    /// </summary>
    private System.Windows.Forms.RadioButton RbModesUserPaternSet5;
    private System.Windows.Forms.RadioButton RbModesUserPaternSet4;
    private System.Windows.Forms.RadioButton RbModesUserPaternSet3;
    private System.Windows.Forms.RadioButton RbModesUserPaternSet2;
    private System.Windows.Forms.RadioButton RbModesUserPaternSet1;
    private System.Windows.Forms.RadioButton TPGTypeDayNight;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.ToolStripMenuItem timeScheduleToolStripMenuItem;
    private System.Windows.Forms.CheckBox ChbTPO;
    private System.Windows.Forms.RadioButton RbUserPatternMode;
    private System.Windows.Forms.TabPage tabPage10;
    /// <summary>
    /// Despite its display_V2 name this is a TabControl. The five user pattern displays,
    /// display_V2_UserPattern1 to 5, are separate Display_V2 fields declared after tabPage20 to
    /// tabPage24.
    /// </summary>
    private System.Windows.Forms.TabControl display_V2_UserPattern;
    private System.Windows.Forms.TabPage tabPage20;
    private System.Windows.Forms.TabPage tabPage21;
    private System.Windows.Forms.TabPage tabPage22;
    private System.Windows.Forms.TabPage tabPage23;
    private System.Windows.Forms.TabPage tabPage24;
    private Display_V2.Display_V2 display_V2_UserPattern2;
    private Display_V2.Display_V2 display_V2_UserPattern3;
    private Display_V2.Display_V2 display_V2_UserPattern4;
    private Display_V2.Display_V2 display_V2_UserPattern5;
    private Display_V2.Display_V2 display_V2_UserPattern1;
    /// <summary>
    /// PictureInit and PictureWriteLock are ToolStripStatusLabel items, not PictureBoxes. Any image
    /// they show is set through the status label's Image property.
    /// </summary>
    private System.Windows.Forms.ToolStripStatusLabel PictureInit;
    private System.Windows.Forms.ToolStripStatusLabel PictureWriteLock;
    private System.Windows.Forms.GroupBox groupBox22;
    private System.Windows.Forms.TextBox TPGStepMinutes;
    private System.Windows.Forms.TabPage tabPage25;
    private System.Windows.Forms.GroupBox groupBox23;
    /// <summary>
    /// Text boxes whose names start with TbSB: rotation time, actual position, short move and
    /// switch times, whole position time, up/down waiting time and position command.
    /// </summary>
    private System.Windows.Forms.TextBox TbSBRotationTime;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.TextBox TbSBActualPosition;
    private System.Windows.Forms.GroupBox groupBox26;
    private System.Windows.Forms.CheckBox ChbSBManualControl;
    private System.Windows.Forms.TextBox TbSBMoveShortTime;
    private System.Windows.Forms.TextBox TbSBSwitchShortTime;
    private System.Windows.Forms.TextBox TbSBWholePositionTime;
    private System.Windows.Forms.Label label128;
    private System.Windows.Forms.Label label127;
    private System.Windows.Forms.Label label102;
    private System.Windows.Forms.TextBox TbSBWaitingTimeUpDown;
    private System.Windows.Forms.Label label131;
    private System.Windows.Forms.Label label132;
    private System.Windows.Forms.Label label133;
    private System.Windows.Forms.TextBox TbSBPositionCommand;
    /// <summary>
    /// RbSBDown, RbSBUp and RbSBNone are three radio buttons that exclude one another if placed in
    /// the same container.
    /// </summary>
    private System.Windows.Forms.RadioButton RbSBDown;
    private System.Windows.Forms.RadioButton RbSBUp;
    private System.Windows.Forms.RadioButton RbSBNone;
    private System.Windows.Forms.Label label138;
    private System.Windows.Forms.Label label137;
    private System.Windows.Forms.Label label136;
    private System.Windows.Forms.Label label134;
    private System.Windows.Forms.Label label135;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label label139;
    private System.Windows.Forms.TextBox Description6;
    private System.Windows.Forms.Button BtRelay3;
    /// <summary>
    /// Five plain Panels: three latch panels (DI2, DI1, PUSH) and two DO panels.
    /// </summary>
    private System.Windows.Forms.Panel PanelLatchDI2;
    private System.Windows.Forms.Panel PanelLatchDI1;
    private System.Windows.Forms.Panel PanelLatchPUSH;
    private System.Windows.Forms.Panel PanelDO2;
    private System.Windows.Forms.Panel PanelDO1;
    /// <summary>
    /// Last member declared in FormUI, a menu item with no handler attached in these declarations.
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
  }
}
