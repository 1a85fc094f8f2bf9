using System.Drawing;
using System.Windows.Forms;

namespace Caldelio
{
    partial class FormUI
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabPage1 = new TabPage();
            this.textBox14 = new TextBox();
            this.label22 = new Label();
            this.textBox15 = new TextBox();
            this.label23 = new Label();
            this.textBox16 = new TextBox();
            this.label27 = new Label();
            this.textBox17 = new TextBox();
            this.label28 = new Label();
            this.textBox18 = new TextBox();
            this.label29 = new Label();
            this.textBox19 = new TextBox();
            this.textBox32 = new TextBox();
            this.label36 = new Label();
            this.textBox31 = new TextBox();
            this.label37 = new Label();
            this.textBox34 = new TextBox();
            this.label40 = new Label();
            this.textBox33 = new TextBox();
            this.label41 = new Label();
            this.textBox35 = new TextBox();
            this.label44 = new Label();
            this.textBox36 = new TextBox();
            this.label45 = new Label();
            this.textBox37 = new TextBox();
            this.label47 = new Label();
            this.textBox39 = new TextBox();
            this.label51 = new Label();
            this.comboBox3 = new ComboBox();
            this.textBox38 = new TextBox();
            this.textBox40 = new TextBox();
            this.tabPage2 = new TabPage();
            this.textBox30 = new TextBox();
            this.textBox24 = new TextBox();
            this.textBox25 = new TextBox();
            this.textBox23 = new TextBox();
            this.textBox22 = new TextBox();
            this.textBox21 = new TextBox();
            this.textBox29 = new TextBox();
            this.tabPage3 = new TabPage();
            this.GbDigitalDI = new GroupBox();
            this.CbLatchStateDI1Enabled = new ComboBox();
            this.BtLatchDI1 = new Button();
            this.BtLatchDI1Clear = new Button();
            this.CbLatchStateDI2Enabled = new ComboBox();
            this.BtLatchDI2 = new Button();
            this.BtLatchDI2Clear = new Button();
            this.groupBox39 = new GroupBox();
            this.CbLatchStatePUSHEnabled = new ComboBox();
            this.BtLatchPush = new Button();
            this.button19 = new Button();
            this.GboxDigitalOutputs = new GroupBox();
            this.comboxstart1 = new ComboBox();
            this.comboxstart2 = new ComboBox();
            this.comboxoffline1 = new ComboBox();
            this.comboxoffline2 = new ComboBox();
            this.comboBox18 = new ComboBox();
            this.button26 = new Button();
            this.tabPage4 = new TabPage();
            this.comboBox29 = new ComboBox();
            this.comboBox28 = new ComboBox();
            this.CbSettingsAnswerDelay = new ComboBox();
            this.CbSettingsTimeout = new ComboBox();
            this.TbDelayTime = new TextBox();
            this.textBox53 = new TextBox();
            this.comboBox31 = new ComboBox();
            this.comboBox30 = new ComboBox();
            this.checkBox7 = new CheckBox();
            this.GbShowTime = new GroupBox();
            this.textBox50 = new TextBox();
            this.textBox51 = new TextBox();
            this.GbShowMode = new GroupBox();
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.checkBox4 = new CheckBox();
            this.checkBox5 = new CheckBox();
            this.checkBox6 = new CheckBox();
            this.checkBox26 = new CheckBox();
            this.checkBox27 = new CheckBox();
            this.checkBox28 = new CheckBox();
            this.checkBox29 = new CheckBox();
            this.checkBox30 = new CheckBox();
            this.checkBox31 = new CheckBox();
            this.checkBox32 = new CheckBox();
            this.checkBox33 = new CheckBox();
            this.ChbTPO = new CheckBox();
            this.GbQuickEdit = new GroupBox();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.radioButton5 = new RadioButton();
            this.radioButton6 = new RadioButton();
            this.RbUserPatternMode = new RadioButton();
            this.GbInstantEdit = new GroupBox();
            this.RbInstanteditTemp = new RadioButton();
            this.RbInstanteditHumidity = new RadioButton();
            this.RbInstanteditDaytemp = new RadioButton();
            this.RbInstanteditNighttemp = new RadioButton();
            this.RbInstanteditOutsidetemp = new RadioButton();
            this.RbInstanteditDHWtemp = new RadioButton();
            this.RbInstanteditHeatingcurve = new RadioButton();
            this.RbInstanteditRemote0 = new RadioButton();
            this.RbInstanteditRemote1 = new RadioButton();
            this.RbInstanteditRemote2 = new RadioButton();
            this.RbInstanteditRemote3 = new RadioButton();
            this.RbInstanteditRemote4 = new RadioButton();
            this.tabPage5 = new TabPage();
            this.CbModesHeatcoolmode = new TabControl();
            this.tabPage11 = new TabPage();
            this.CbModesTemp = new ComboBox();
            this.CbModesHumidity = new ComboBox();
            this.CbModesDaytemp = new ComboBox();
            this.CbModesNighttemp = new ComboBox();
            this.CbModesOutsidetemp = new ComboBox();
            this.CbModesDhwtemp = new ComboBox();
            this.CbModesFan = new ComboBox();
            this.CbModesHeatingcurve = new ComboBox();
            this.CbModesPresencemode = new ComboBox();
            this.CbModesDaynightmode = new ComboBox();
            this.CbModesHeatCool = new ComboBox();
            this.CbModesRemote0 = new ComboBox();
            this.CbModesRemote1 = new ComboBox();
            this.CbModesRemote2 = new ComboBox();
            this.CbModesRemote3 = new ComboBox();
            this.CbModesRemote4 = new ComboBox();
            this.CbModesOthersTPG = new ComboBox();
            this.CbModesOthersTime = new ComboBox();
            this.tabPage12 = new TabPage();
            this.ChbModesPresenceComfort = new CheckBox();
            this.ChbModesPresenceStandby = new CheckBox();
            this.ChbModesPresenceOff = new CheckBox();
            this.ChbModesPresenceParty = new CheckBox();
            this.ChbModesPresenceAuto = new CheckBox();
            this.ChbModesPresenceVacation = new CheckBox();
            this.groupBox33 = new GroupBox();
            this.RbModesPresenceSetComfort = new RadioButton();
            this.RbModesPresenceSetStandby = new RadioButton();
            this.RbModesPresenceSetOff = new RadioButton();
            this.RbModesPresenceSetParty = new RadioButton();
            this.RbModesPresenceSetAuto = new RadioButton();
            this.RbModesPresenceSetVacation = new RadioButton();
            this.BtModesPresenceReset = new Button();
            this.BtModesPresenceWriteToEeprom = new Button();
            this.tabPage13 = new TabPage();
            this.checkBox12 = new CheckBox();
            this.checkBox13 = new CheckBox();
            this.checkBox14 = new CheckBox();
            this.checkBox15 = new CheckBox();
            this.checkBox16 = new CheckBox();
            this.checkBox34 = new CheckBox();
            this.ChbModesDayNightVacations = new CheckBox();
            this.groupBox24 = new GroupBox();
            this.radioButton7 = new RadioButton();
            this.radioButton8 = new RadioButton();
            this.radioButton9 = new RadioButton();
            this.radioButton10 = new RadioButton();
            this.radioButton11 = new RadioButton();
            this.radioButton12 = new RadioButton();
            this.RbModesDayNightVacations = new RadioButton();
            this.BtModesDayNightReset = new Button();
            this.BtModesDayNightWriteToEeprom = new Button();
            this.tabPage14 = new TabPage();
            this.ChbModesFanAuto = new CheckBox();
            this.ChbModesFanOff = new CheckBox();
            this.ChbModesFanMan1 = new CheckBox();
            this.ChbModesFanMan2 = new CheckBox();
            this.ChbModesFanMan3 = new CheckBox();
            this.groupBox19 = new GroupBox();
            this.RbModesFanSetAuto = new RadioButton();
            this.RbModesFanSetOff = new RadioButton();
            this.RbModesFanSetMan1 = new RadioButton();
            this.RbModesFanSetMan2 = new RadioButton();
            this.RbModesFanSetMan3 = new RadioButton();
            this.BtModesFanReset = new Button();
            this.BtModesFanWriteToEeprom = new Button();
            this.tabPage15 = new TabPage();
            this.ChbModesHeatCoolOff = new CheckBox();
            this.ChbModesHeatCoolHeatonly = new CheckBox();
            this.ChbModesHeatCoolCoolonly = new CheckBox();
            this.ChbModesHeatCoolFanonly = new CheckBox();
            this.ChbModesHeatCoolAuto = new CheckBox();
            this.groupBox29 = new GroupBox();
            this.RbModesHeatCoolSetOff = new RadioButton();
            this.RbModesHeatCoolSetHeatonly = new RadioButton();
            this.RbModesHeatCoolSetCoolonly = new RadioButton();
            this.RbModesHeatCoolSetFanonly = new RadioButton();
            this.RbModesHeatCoolSetAuto = new RadioButton();
            this.BtModesHeatCoolReset = new Button();
            this.BtModesHeatCoolWriteToEeprom = new Button();
            this.tabPage9 = new TabPage();
            this.CbModesUserPaternEnable = new ComboBox();
            this.CbModesUserPatern1 = new CheckBox();
            this.CbModesUserPatern2 = new CheckBox();
            this.CbModesUserPatern3 = new CheckBox();
            this.CbModesUserPatern4 = new CheckBox();
            this.CbModesUserPatern5 = new CheckBox();
            this.groupBox21 = new GroupBox();
            this.RbModesUserPaternSet1 = new RadioButton();
            this.RbModesUserPaternSet2 = new RadioButton();
            this.RbModesUserPaternSet3 = new RadioButton();
            this.RbModesUserPaternSet4 = new RadioButton();
            this.RbModesUserPaternSet5 = new RadioButton();
            this.BtModesUserPatternReset = new Button();
            this.BtModesUserpatternWriteToEeprom = new Button();
            this.tabPage6 = new TabPage();
            this.tabControl2 = new TabControl();
            this.TabRemote = new TabPage();
            this.Display_Remote = new Display_V2.Display_V2();
            this.TabDisplay = new TabPage();
            this.Display_Display = new Display_V2.Display_V2();
            this.tabPage7 = new TabPage();
            this.textBox26 = new TextBox();
            this.textBox62 = new TextBox();
            this.textBox61 = new TextBox();
            this.textBox60 = new TextBox();
            this.textBox59 = new TextBox();
            this.textBox58 = new TextBox();
            this.display_Remote0 = new Display_V2.Display_V2();
            this.tabPage8 = new TabPage();
            this.textBox20 = new TextBox();
            this.textBox52 = new TextBox();
            this.textBox55 = new TextBox();
            this.textBox56 = new TextBox();
            this.textBox54 = new TextBox();
            this.textBox57 = new TextBox();
            this.display_Remote1 = new Display_V2.Display_V2();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.tabPage16 = new TabPage();
            this.TbRemote2Value = new TextBox();
            this.TbShowPlacesRemote2 = new TextBox();
            this.TbSetPlacesRemote2 = new TextBox();
            this.TbRemote2Min = new TextBox();
            this.TbRemote2Max = new TextBox();
            this.TbRemote2Step = new TextBox();
            this.display_Remote2 = new Display_V2.Display_V2();
            this.tabPage17 = new TabPage();
            this.TbRemote3Value = new TextBox();
            this.TbShowPlacesRemote3 = new TextBox();
            this.TbSetPlacesRemote3 = new TextBox();
            this.TbRemote3Min = new TextBox();
            this.TbRemote3Max = new TextBox();
            this.TbRemote3Step = new TextBox();
            this.display_Remote3 = new Display_V2.Display_V2();
            this.tabPage18 = new TabPage();
            this.TbRemote4Value = new TextBox();
            this.TbShowPlacesRemote4 = new TextBox();
            this.TbSetPlacesRemote4 = new TextBox();
            this.TbRemote4Min = new TextBox();
            this.TbRemote4Max = new TextBox();
            this.TbRemote4Step = new TextBox();
            this.display_Remote4 = new Display_V2.Display_V2();
            this.tabPage19 = new TabPage();
            this.groupBox15 = new GroupBox();
            this.TPGTypeOnOff = new RadioButton();
            this.TPGTypePresence = new RadioButton();
            this.TPGTypeDayNight = new RadioButton();
            this.TPGTypeAnalog = new RadioButton();
            this.TbTPGMinTime = new TextBox();
            this.TbTPGMaxTime = new TextBox();
            this.TbTPGTimeDecPlaces = new TextBox();
            this.TbTPGTimeStep = new TextBox();
            this.TPGStepMinutes = new TextBox();
            this.BtTimeSchedule = new Button();
            this.tabPage10 = new TabPage();
            this.display_V2_UserPattern = new TabControl();
            this.tabPage20 = new TabPage();
            this.display_V2_UserPattern1 = new Display_V2.Display_V2();
            this.tabPage21 = new TabPage();
            this.display_V2_UserPattern2 = new Display_V2.Display_V2();
            this.tabPage22 = new TabPage();
            this.display_V2_UserPattern3 = new Display_V2.Display_V2();
            this.tabPage23 = new TabPage();
            this.display_V2_UserPattern4 = new Display_V2.Display_V2();
            this.tabPage24 = new TabPage();
            this.display_V2_UserPattern5 = new Display_V2.Display_V2();
            this.tabPage25 = new TabPage();
            this.groupBox23 = new GroupBox();
            this.TbSBActualPosition = new TextBox();
            this.ChbSBManualControl = new CheckBox();
            this.TbSBPositionCommand = new TextBox();
            this.groupBox26 = new GroupBox();
            this.RbSBNone = new RadioButton();
            this.RbSBUp = new RadioButton();
            this.RbSBDown = new RadioButton();
            this.TbSBRotationTime = new TextBox();
            this.TbSBWholePositionTime = new TextBox();
            this.TbSBSwitchShortTime = new TextBox();
            this.TbSBMoveShortTime = new TextBox();
            this.TbSBWaitingTimeUpDown = new TextBox();
            this.tabControl1 = new TabControl();
            this.LabelModul = new Label();
            this.LbModulID = new Label();
            this.LabelFirwareDeci = new Label();
            this.label20 = new Label();
            this.label8 = new Label();
            this.label17 = new Label();
            this.label25 = new Label();
            this.CbNewAdress = new ComboBox();
            this.LabelBaudrate = new Label();
            this.CbBaudrate = new ComboBox();
            this.LabelUptime = new Label();
            this.label81 = new Label();
            this.LabelCFFirmware = new Label();
            this.label80 = new Label();
            this.BtMaxSize = new Button();
            this.BtMinSize = new Button();
            this.BtWriteAllToEeprom = new Button();
            this.groupBox1 = new GroupBox();
            this.BtDI1 = new Button();
            this.Description1 = new TextBox();
            this.PanelLatchDI1 = new Panel();
            this.BtDI2 = new Button();
            this.Description2 = new TextBox();
            this.PanelLatchDI2 = new Panel();
            this.BtPush = new Button();
            this.Description3 = new TextBox();
            this.PanelLatchPUSH = new Panel();
            this.BTRelay1 = new Button();
            this.Description4 = new TextBox();
            this.PanelDO1 = new Panel();
            this.BtRelay2 = new Button();
            this.Description5 = new TextBox();
            this.PanelDO2 = new Panel();
            this.BtRelay3 = new Button();
            this.Description6 = new TextBox();
            this.groupBox2 = new GroupBox();
            this.TbTimeSetTemp = new TextBox();
            this.Description7 = new TextBox();
            this.TbTimeActualTemp = new TextBox();
            this.Description8 = new TextBox();
            this.TbTPO = new TextBox();
            this.GboxRH = new GroupBox();
            this.TbTimeSetRH = new TextBox();
            this.Description9 = new TextBox();
            this.TbTimeActualRH = new TextBox();
            this.Description10 = new TextBox();
            this.GboxRTC = new GroupBox();
            this.TbTime = new TextBox();
            this.TbDay = new TextBox();
            this.TbDate = new TextBox();
            this.checkBox1 = new CheckBox();
            this.TbTimeHours = new TextBox();
            this.TbTimeMinutes = new TextBox();
            this.TbTimeSeconds = new TextBox();
            this.TbTimeDay = new TextBox();
            this.TbTimeMonth = new TextBox();
            this.TbTimeYear = new TextBox();
            this.TbTimeStringDay = new ComboBox();
            this.BtSynchronize = new Button();
            this.groupBox3 = new GroupBox();
            this.BtInitialization = new Button();
            this.TbInitialization = new TextBox();
            this.menuStrip1 = new MenuStrip();
            this.mainToolStripMenuItem = new ToolStripMenuItem();
            this.toolsToolStripMenuItem = new ToolStripMenuItem();
            this.closeToolStripMenuItem = new ToolStripMenuItem();
            this.refreshToolStripMenuItem = new ToolStripMenuItem();
            this.graphToolStripMenuItem = new ToolStripMenuItem();
            this.timeScheduleToolStripMenuItem = new ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new ToolStripMenuItem();
            this.initializationToolStripMenuItem = new ToolStripMenuItem();
            this.closeInitializationToolStripMenuItem = new ToolStripMenuItem();
            this.webSettingsToolStripMenuItem = new ToolStripMenuItem();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.PictureInit = new ToolStripStatusLabel();
            this.PictureWriteLock = new ToolStripStatusLabel();
            this.openFileDialog1 = new OpenFileDialog();
            this.saveFileDialog1 = new SaveFileDialog();
            this.ReadingTimer = new Timer(this.components);
            this.label22.Text = "°C";
            this.label23.Text = "°C";
            this.label27.Text = "°C";
            this.label28.Text = "°C";
            this.label29.Text = "°C";
            this.label36.Text = "°C";
            this.label37.Text = "°C";
            this.label40.Text = "°C";
            this.label41.Text = "°C";
            this.label44.Text = "°C";
            this.label45.Text = "°C";
            this.label47.Text = "°C";
            this.label51.Text = "°C";
            this.comboBox3.Items.AddRange(new object[] { "°C", "°F" });
            this.CbLatchStateDI1Enabled.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.BtLatchDI1.Text = "Latch";
            this.BtLatchDI1Clear.Text = "Clear";
            this.CbLatchStateDI2Enabled.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.BtLatchDI2.Text = "Latch";
            this.BtLatchDI2Clear.Text = "Clear";
            this.CbLatchStatePUSHEnabled.Items.AddRange(new object[] { "Disabled", "Log(1)" });
            this.BtLatchPush.Text = "Latch";
            this.button19.Text = "Clear";
            this.comboxstart1.Items.AddRange(new object[] { "None", "Relay Off", "Relay On" });
            this.comboxstart2.Items.AddRange(new object[] { "None", "Relay Off", "Relay On" });
            this.comboxoffline1.Items.AddRange(new object[] { "None", "Relay Off", "Relay On" });
            this.comboxoffline2.Items.AddRange(new object[] { "None", "Relay Off", "Relay On" });
            this.button26.Text = "Set";
            this.comboBox29.Items.AddRange(new object[] { "None", "Even", "Odd" });
            this.comboBox28.Items.AddRange(new object[] { "One", "Two" });
            this.checkBox7.Text = "Settings bit 1";
            this.checkBox2.Text = "1";
            this.checkBox3.Text = "2";
            this.checkBox4.Text = "4";
            this.checkBox5.Text = "8";
            this.checkBox6.Text = "16";
            this.checkBox26.Text = "32";
            this.checkBox27.Text = "64";
            this.checkBox28.Text = "128";
            this.checkBox29.Text = "256";
            this.checkBox30.Text = "512";
            this.checkBox31.Text = "1024";
            this.checkBox32.Text = "2048";
            this.checkBox33.Text = "4096";
            this.ChbTPO.Text = "TPO";
            this.radioButton1.Text = "0";
            this.radioButton2.Text = "1";
            this.radioButton3.Text = "2";
            this.radioButton4.Text = "3";
            this.radioButton5.Text = "4";
            this.radioButton6.Text = "5";
            this.RbUserPatternMode.Text = "User pattern";
            this.RbInstanteditTemp.Text = "Temp";
            this.RbInstanteditHumidity.Text = "Humidity";
            this.RbInstanteditDaytemp.Text = "Day temp";
            this.RbInstanteditNighttemp.Text = "Night temp";
            this.RbInstanteditOutsidetemp.Text = "Outside temp";
            this.RbInstanteditDHWtemp.Text = "DHW temp";
            this.RbInstanteditHeatingcurve.Text = "Heating curve";
            this.RbInstanteditRemote0.Text = "Remote 0";
            this.RbInstanteditRemote1.Text = "Remote 1";
            this.RbInstanteditRemote2.Text = "Remote 2";
            this.RbInstanteditRemote3.Text = "Remote 3";
            this.RbInstanteditRemote4.Text = "Remote 4";
            this.CbModesTemp.Text = "Disabled";
            this.CbModesTemp.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesHumidity.Text = "Disabled";
            this.CbModesHumidity.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesDaytemp.Text = "Disabled";
            this.CbModesDaytemp.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesNighttemp.Text = "Disabled";
            this.CbModesNighttemp.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesOutsidetemp.Text = "Disabled";
            this.CbModesOutsidetemp.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesDhwtemp.Text = "Disabled";
            this.CbModesDhwtemp.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesFan.Text = "Disabled";
            this.CbModesFan.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesHeatingcurve.Text = "Disabled";
            this.CbModesHeatingcurve.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesPresencemode.Text = "Disabled";
            this.CbModesPresencemode.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesDaynightmode.Text = "Disabled";
            this.CbModesDaynightmode.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesHeatCool.Text = "Disabled";
            this.CbModesHeatCool.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesRemote0.Text = "Disabled";
            this.CbModesRemote0.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesRemote1.Text = "Disabled";
            this.CbModesRemote1.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesRemote2.Text = "Disabled";
            this.CbModesRemote2.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesRemote3.Text = "Disabled";
            this.CbModesRemote3.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesRemote4.Text = "Disabled";
            this.CbModesRemote4.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesOthersTPG.Text = "Disabled";
            this.CbModesOthersTPG.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesOthersTime.Text = "Disabled";
            this.CbModesOthersTime.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.ChbModesPresenceComfort.Text = "Comfort";
            this.ChbModesPresenceStandby.Text = "Standby";
            this.ChbModesPresenceOff.Text = "Off";
            this.ChbModesPresenceParty.Text = "Party";
            this.ChbModesPresenceAuto.Text = "Auto";
            this.ChbModesPresenceVacation.Text = "Vacation";
            this.RbModesPresenceSetComfort.Text = "Comfort";
            this.RbModesPresenceSetStandby.Text = "Standby";
            this.RbModesPresenceSetOff.Text = "Off";
            this.RbModesPresenceSetParty.Text = "Party";
            this.RbModesPresenceSetAuto.Text = "Auto";
            this.RbModesPresenceSetVacation.Text = "Vacation";
            this.BtModesPresenceReset.Text = "Reset";
            this.BtModesPresenceWriteToEeprom.Text = "Write to eeprom";
            this.BtModesPresenceWriteToEeprom.AutoSize = true;
            this.checkBox12.Text = "Mode 1";
            this.checkBox13.Text = "Mode 2";
            this.checkBox14.Text = "Mode 3";
            this.checkBox15.Text = "Mode 4";
            this.checkBox16.Text = "Mode 5";
            this.checkBox34.Text = "Mode 6";
            this.ChbModesDayNightVacations.Text = "Vacations";
            this.radioButton7.Text = "Mode 1";
            this.radioButton8.Text = "Mode 2";
            this.radioButton9.Text = "Mode 3";
            this.radioButton10.Text = "Mode 4";
            this.radioButton11.Text = "Mode 5";
            this.radioButton12.Text = "Mode 6";
            this.RbModesDayNightVacations.Text = "Vacations";
            this.BtModesDayNightReset.Text = "Reset";
            this.BtModesDayNightWriteToEeprom.Text = "Write to eeprom";
            this.BtModesDayNightWriteToEeprom.AutoSize = true;
            this.ChbModesFanAuto.Text = "Auto";
            this.ChbModesFanOff.Text = "Off";
            this.ChbModesFanMan1.Text = "Manual 1";
            this.ChbModesFanMan2.Text = "Manual 2";
            this.ChbModesFanMan3.Text = "Manual 3";
            this.RbModesFanSetAuto.Text = "Auto";
            this.RbModesFanSetOff.Text = "Off";
            this.RbModesFanSetMan1.Text = "Manual 1";
            this.RbModesFanSetMan2.Text = "Manual 2";
            this.RbModesFanSetMan3.Text = "Manual 3";
            this.BtModesFanReset.Text = "Reset";
            this.BtModesFanWriteToEeprom.Text = "Write to eeprom";
            this.BtModesFanWriteToEeprom.AutoSize = true;
            this.ChbModesHeatCoolOff.Text = "Off";
            this.ChbModesHeatCoolHeatonly.Text = "Heat only";
            this.ChbModesHeatCoolCoolonly.Text = "Cool only";
            this.ChbModesHeatCoolFanonly.Text = "Fan only";
            this.ChbModesHeatCoolAuto.Text = "Auto";
            this.RbModesHeatCoolSetOff.Text = "Off";
            this.RbModesHeatCoolSetHeatonly.Text = "Heat only";
            this.RbModesHeatCoolSetCoolonly.Text = "Cool only";
            this.RbModesHeatCoolSetFanonly.Text = "Fan only";
            this.RbModesHeatCoolSetAuto.Text = "Auto";
            this.BtModesHeatCoolReset.Text = "Reset";
            this.BtModesHeatCoolWriteToEeprom.Text = "Write to eeprom";
            this.BtModesHeatCoolWriteToEeprom.AutoSize = true;
            this.CbModesUserPaternEnable.Text = "Disabled";
            this.CbModesUserPaternEnable.Items.AddRange(new object[] { "Disabled", "Enabled" });
            this.CbModesUserPatern1.Text = "Pattern 1";
            this.CbModesUserPatern2.Text = "Pattern 2";
            this.CbModesUserPatern3.Text = "Pattern 3";
            this.CbModesUserPatern4.Text = "Pattern 4";
            this.CbModesUserPatern5.Text = "Pattern 5";
            this.RbModesUserPaternSet1.Text = "Pattern 1";
            this.RbModesUserPaternSet2.Text = "Pattern 2";
            this.RbModesUserPaternSet3.Text = "Pattern 3";
            this.RbModesUserPaternSet4.Text = "Pattern 4";
            this.RbModesUserPaternSet5.Text = "Pattern 5";
            this.BtModesUserPatternReset.Text = "Reset";
            this.BtModesUserpatternWriteToEeprom.Text = "Write to eeprom";
            this.BtModesUserpatternWriteToEeprom.AutoSize = true;
            this.pictureBox2.BackColor = Color.Black;
            this.pictureBox2.Size = new Size(20, 20);
            this.pictureBox1.Visible = false;
            this.pictureBox1.BackColor = Color.White;
            this.pictureBox1.Size = new Size(20, 20);
            this.TPGTypeOnOff.Text = "On/Off";
            this.TPGTypePresence.Text = "Presence";
            this.TPGTypeDayNight.Text = "Day/night";
            this.TPGTypeAnalog.Text = "Analog";
            this.BtTimeSchedule.Text = "Time schedule";
            this.BtTimeSchedule.AutoSize = true;
            this.ChbSBManualControl.Text = "Manual control";
            this.RbSBNone.Text = "None";
            this.RbSBUp.Text = "Up";
            this.RbSBDown.Text = "Down";
            this.LabelModul.Text = "UI";
            this.LabelFirwareDeci.Text = "Firmware:";
            this.label8.Text = "Address:";
            this.label17.Text = "0";
            this.label25.Text = "New address:";
            this.LabelBaudrate.Text = "Baudrate:";
            this.CbBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            this.LabelUptime.Text = "Uptime:";
            this.LabelUptime.Visible = false;
            this.label81.Text = "0";
            this.label81.Visible = false;
            this.LabelCFFirmware.Text = "CF firmware:";
            this.LabelCFFirmware.Visible = false;
            this.label80.Text = "0";
            this.label80.Visible = false;
            this.BtMaxSize.Text = ">>";
            this.BtMinSize.Text = "<<";
            this.BtWriteAllToEeprom.Text = "Write all to eeprom";
            this.BtWriteAllToEeprom.AutoSize = true;
            this.BtDI1.Text = "DI1";
            this.Description1.Text = "DI1";
            this.PanelLatchDI1.BorderStyle = BorderStyle.FixedSingle;
            this.PanelLatchDI1.Size = new Size(12, 20);
            this.BtDI2.Text = "DI2";
            this.Description2.Text = "DI2";
            this.PanelLatchDI2.BorderStyle = BorderStyle.FixedSingle;
            this.PanelLatchDI2.Size = new Size(12, 20);
            this.BtPush.Text = "PUSH";
            this.Description3.Text = "Push";
            this.PanelLatchPUSH.BorderStyle = BorderStyle.FixedSingle;
            this.PanelLatchPUSH.Size = new Size(12, 20);
            this.BTRelay1.Text = "Relay 1";
            this.Description4.Text = "Relay 1";
            this.PanelDO1.BorderStyle = BorderStyle.FixedSingle;
            this.PanelDO1.Size = new Size(12, 20);
            this.BtRelay2.Text = "Relay 2";
            this.Description5.Text = "Relay 2";
            this.PanelDO2.BorderStyle = BorderStyle.FixedSingle;
            this.PanelDO2.Size = new Size(12, 20);
            this.BtRelay3.Text = "Relay 3";
            this.Description6.Text = "Relay 3";
            this.Description7.Text = "Set temp";
            this.Description8.Text = "Actual temp";
            this.Description9.Text = "Set RH";
            this.Description10.Text = "Actual RH";
            this.checkBox1.Text = "PC time";
            this.TbTimeStringDay.Items.AddRange(new object[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" });
            this.BtSynchronize.Text = "Synchronize";
            this.BtSynchronize.AutoSize = true;
            this.BtInitialization.Text = "Initialization";
            this.BtInitialization.AutoSize = true;
            this.TbInitialization.Multiline = true;
            this.TbInitialization.ScrollBars = ScrollBars.Vertical;
            this.TbInitialization.Size = new Size(280, 80);
            this.mainToolStripMenuItem.Text = "Main";
            this.toolsToolStripMenuItem.Text = "Tools";
            this.closeToolStripMenuItem.Text = "Close";
            this.refreshToolStripMenuItem.Text = "Refresh (F5)";
            this.graphToolStripMenuItem.Text = "Graph";
            this.timeScheduleToolStripMenuItem.Text = "Time schedule";
            this.createRegisterFileToolStripMenuItem.Text = "Create register list";
            this.openSettingFileToolStripMenuItem.Text = "Open register list";
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom";
            this.initializationToolStripMenuItem.Text = "Open initialization";
            this.closeInitializationToolStripMenuItem.Text = "Close initialization";
            this.closeInitializationToolStripMenuItem.Visible = false;
            this.webSettingsToolStripMenuItem.Text = "Web settings";
            this.toolStripStatusLabel1.Text = "Status";
            this.toolStripProgressBar1.Maximum = 256;
            this.toolStripProgressBar1.Visible = false;
            this.PictureInit.Text = "Init";
            this.PictureInit.Visible = false;
            this.PictureWriteLock.Text = "Write lock";
            this.PictureWriteLock.Visible = false;
            this.ReadingTimer.Interval = 500;
            for (int i = 0; i <= 15; i++)
            {
                this.comboBox30.Items.Add(i.ToString());
                this.comboBox31.Items.Add(i.ToString());
            }
            for (int i = 0; i <= 180; i += 5)
            {
                this.CbSettingsTimeout.Items.Add(i.ToString());
                this.CbSettingsAnswerDelay.Items.Add(i.ToString());
            }
            for (int i = 1; i <= 247; i++)
            {
                this.CbNewAdress.Items.Add(i.ToString());
            }
            Box(this.tabPage1, "Temperature",
                Row("Set temp", this.textBox14, this.label22),
                Row("Day temp", this.textBox15, this.label23),
                Row("Night temp", this.textBox16, this.label27),
                Row("Outside temp", this.textBox17, this.label28),
                Row("DHW temp", this.textBox18, this.label29),
                Row("Heating curve", this.textBox19),
                Row("Min temp", this.textBox32, this.label36),
                Row("Max temp", this.textBox31, this.label37),
                Row("Min outside", this.textBox34, this.label40),
                Row("Max outside", this.textBox33, this.label41),
                Row("Min DHW", this.textBox35, this.label44),
                Row("Max DHW", this.textBox36, this.label45),
                Row("Correction", this.textBox37, this.label47),
                Row("Step", this.textBox39, this.label51),
                Row("Unit", this.comboBox3),
                Row("Show places", this.textBox38),
                Row("Set places", this.textBox40));
            Box(this.tabPage2, "Humidity",
                Row("Set RH", this.textBox30),
                Row("Min RH", this.textBox24),
                Row("Max RH", this.textBox25),
                Row("Correction", this.textBox23),
                Row("Show places", this.textBox22),
                Row("Set places", this.textBox21),
                Row("Step", this.textBox29));
            Box(this.tabPage3, "Inputs/outputs",
                Box(this.GbDigitalDI, "Latch",
                    Row("DI1", this.CbLatchStateDI1Enabled, this.BtLatchDI1, this.BtLatchDI1Clear),
                    Row("DI2", this.CbLatchStateDI2Enabled, this.BtLatchDI2, this.BtLatchDI2Clear)),
                Box(this.groupBox39, "Push",
                    Row("Push", this.CbLatchStatePUSHEnabled, this.BtLatchPush, this.button19)),
                Box(this.GboxDigitalOutputs, "Relays",
                    Row("Start relay 1", this.comboxstart1),
                    Row("Start relay 2", this.comboxstart2),
                    Row("Offline relay 1", this.comboxoffline1),
                    Row("Offline relay 2", this.comboxoffline2),
                    Row("Offline time", this.comboBox18),
                    this.button26));
            Box(this.tabPage4, "Settings",
                Row("Parity", this.comboBox29),
                Row("Stop bits", this.comboBox28),
                Row("Answer delay", this.CbSettingsAnswerDelay),
                Row("Timeout", this.CbSettingsTimeout),
                Row("Delay time", this.TbDelayTime),
                Row("Long push time", this.textBox53),
                Row("Settings 8-11", this.comboBox31),
                Row("Settings 12-15", this.comboBox30),
                this.checkBox7,
                Box(this.GbShowTime, "Time",
                    Row("Show time", this.textBox50),
                    Row("Edit return", this.textBox51)),
                Box(this.GbShowMode, "Show mode",
                    this.checkBox2,
                    this.checkBox3,
                    this.checkBox4,
                    this.checkBox5,
                    this.checkBox6,
                    this.checkBox26,
                    this.checkBox27,
                    this.checkBox28,
                    this.checkBox29,
                    this.checkBox30,
                    this.checkBox31,
                    this.checkBox32,
                    this.checkBox33,
                    this.ChbTPO),
                Box(this.GbQuickEdit, "Quick edit",
                    this.radioButton1,
                    this.radioButton2,
                    this.radioButton3,
                    this.radioButton4,
                    this.radioButton5,
                    this.radioButton6,
                    this.RbUserPatternMode),
                Box(this.GbInstantEdit, "Instant edit",
                    this.RbInstanteditTemp,
                    this.RbInstanteditHumidity,
                    this.RbInstanteditDaytemp,
                    this.RbInstanteditNighttemp,
                    this.RbInstanteditOutsidetemp,
                    this.RbInstanteditDHWtemp,
                    this.RbInstanteditHeatingcurve,
                    this.RbInstanteditRemote0,
                    this.RbInstanteditRemote1,
                    this.RbInstanteditRemote2,
                    this.RbInstanteditRemote3,
                    this.RbInstanteditRemote4));
            Box(this.tabPage11, "Allowed",
                Row("Temp", this.CbModesTemp),
                Row("Humidity", this.CbModesHumidity),
                Row("Day temp", this.CbModesDaytemp),
                Row("Night temp", this.CbModesNighttemp),
                Row("Outside temp", this.CbModesOutsidetemp),
                Row("DHW temp", this.CbModesDhwtemp),
                Row("Fan", this.CbModesFan),
                Row("Heating curve", this.CbModesHeatingcurve),
                Row("Presence", this.CbModesPresencemode),
                Row("Day/night", this.CbModesDaynightmode),
                Row("Heat/cool", this.CbModesHeatCool),
                Row("Remote 0", this.CbModesRemote0),
                Row("Remote 1", this.CbModesRemote1),
                Row("Remote 2", this.CbModesRemote2),
                Row("Remote 3", this.CbModesRemote3),
                Row("Remote 4", this.CbModesRemote4),
                Row("Time program", this.CbModesOthersTPG),
                Row("Time", this.CbModesOthersTime));
            Box(this.tabPage12, "Presence",
                this.ChbModesPresenceComfort,
                this.ChbModesPresenceStandby,
                this.ChbModesPresenceOff,
                this.ChbModesPresenceParty,
                this.ChbModesPresenceAuto,
                this.ChbModesPresenceVacation,
                Box(this.groupBox33, "Set",
                    this.RbModesPresenceSetComfort,
                    this.RbModesPresenceSetStandby,
                    this.RbModesPresenceSetOff,
                    this.RbModesPresenceSetParty,
                    this.RbModesPresenceSetAuto,
                    this.RbModesPresenceSetVacation),
                this.BtModesPresenceReset,
                this.BtModesPresenceWriteToEeprom);
            Box(this.tabPage13, "Day/night",
                this.checkBox12,
                this.checkBox13,
                this.checkBox14,
                this.checkBox15,
                this.checkBox16,
                this.checkBox34,
                this.ChbModesDayNightVacations,
                Box(this.groupBox24, "Set",
                    this.radioButton7,
                    this.radioButton8,
                    this.radioButton9,
                    this.radioButton10,
                    this.radioButton11,
                    this.radioButton12,
                    this.RbModesDayNightVacations),
                this.BtModesDayNightReset,
                this.BtModesDayNightWriteToEeprom);
            Box(this.tabPage14, "Fan",
                this.ChbModesFanAuto,
                this.ChbModesFanOff,
                this.ChbModesFanMan1,
                this.ChbModesFanMan2,
                this.ChbModesFanMan3,
                Box(this.groupBox19, "Set",
                    this.RbModesFanSetAuto,
                    this.RbModesFanSetOff,
                    this.RbModesFanSetMan1,
                    this.RbModesFanSetMan2,
                    this.RbModesFanSetMan3),
                this.BtModesFanReset,
                this.BtModesFanWriteToEeprom);
            Box(this.tabPage15, "Heat/cool",
                this.ChbModesHeatCoolOff,
                this.ChbModesHeatCoolHeatonly,
                this.ChbModesHeatCoolCoolonly,
                this.ChbModesHeatCoolFanonly,
                this.ChbModesHeatCoolAuto,
                Box(this.groupBox29, "Set",
                    this.RbModesHeatCoolSetOff,
                    this.RbModesHeatCoolSetHeatonly,
                    this.RbModesHeatCoolSetCoolonly,
                    this.RbModesHeatCoolSetFanonly,
                    this.RbModesHeatCoolSetAuto),
                this.BtModesHeatCoolReset,
                this.BtModesHeatCoolWriteToEeprom);
            Box(this.tabPage9, "User patterns",
                Row("User patterns", this.CbModesUserPaternEnable),
                this.CbModesUserPatern1,
                this.CbModesUserPatern2,
                this.CbModesUserPatern3,
                this.CbModesUserPatern4,
                this.CbModesUserPatern5,
                Box(this.groupBox21, "Set",
                    this.RbModesUserPaternSet1,
                    this.RbModesUserPaternSet2,
                    this.RbModesUserPaternSet3,
                    this.RbModesUserPaternSet4,
                    this.RbModesUserPaternSet5),
                this.BtModesUserPatternReset,
                this.BtModesUserpatternWriteToEeprom);
            this.CbModesHeatcoolmode.Dock = DockStyle.Fill;
            this.CbModesHeatcoolmode.TabPages.AddRange(new TabPage[] { this.tabPage11, this.tabPage12, this.tabPage13, this.tabPage14, this.tabPage15, this.tabPage9 });
            this.tabPage5.Text = "Modes";
            this.tabPage5.Controls.Add(this.CbModesHeatcoolmode);
            this.TabRemote.Text = "Remote";
            this.TabRemote.Controls.Add(this.Display_Remote);
            this.TabDisplay.Text = "Display";
            this.TabDisplay.Controls.Add(this.Display_Display);
            this.tabControl2.Dock = DockStyle.Fill;
            this.tabControl2.TabPages.AddRange(new TabPage[] { this.TabRemote, this.TabDisplay });
            this.tabPage6.Text = "Display";
            this.tabPage6.Controls.Add(this.tabControl2);
            Box(this.tabPage7, "Remote 0",
                Row("Value", this.textBox26),
                Row("Show places", this.textBox62),
                Row("Set places", this.textBox61),
                Row("Min", this.textBox60),
                Row("Max", this.textBox59),
                Row("Step", this.textBox58),
                this.display_Remote0);
            Box(this.tabPage8, "Remote 1",
                Row("Value", this.textBox20),
                Row("Show places", this.textBox52),
                Row("Set places", this.textBox55),
                Row("Min", this.textBox56),
                Row("Max", this.textBox54),
                Row("Step", this.textBox57),
                this.display_Remote1,
                Row("Symbols 0", this.pictureBox2, this.pictureBox1));
            Box(this.tabPage16, "Remote 2",
                Row("Value", this.TbRemote2Value),
                Row("Show places", this.TbShowPlacesRemote2),
                Row("Set places", this.TbSetPlacesRemote2),
                Row("Min", this.TbRemote2Min),
                Row("Max", this.TbRemote2Max),
                Row("Step", this.TbRemote2Step),
                this.display_Remote2);
            Box(this.tabPage17, "Remote 3",
                Row("Value", this.TbRemote3Value),
                Row("Show places", this.TbShowPlacesRemote3),
                Row("Set places", this.TbSetPlacesRemote3),
                Row("Min", this.TbRemote3Min),
                Row("Max", this.TbRemote3Max),
                Row("Step", this.TbRemote3Step),
                this.display_Remote3);
            Box(this.tabPage18, "Remote 4",
                Row("Value", this.TbRemote4Value),
                Row("Show places", this.TbShowPlacesRemote4),
                Row("Set places", this.TbSetPlacesRemote4),
                Row("Min", this.TbRemote4Min),
                Row("Max", this.TbRemote4Max),
                Row("Step", this.TbRemote4Step),
                this.display_Remote4);
            Box(this.tabPage19, "Time program",
                Box(this.groupBox15, "Type",
                    this.TPGTypeOnOff,
                    this.TPGTypePresence,
                    this.TPGTypeDayNight,
                    this.TPGTypeAnalog),
                Row("Min", this.TbTPGMinTime),
                Row("Max", this.TbTPGMaxTime),
                Row("Decimal places", this.TbTPGTimeDecPlaces),
                Row("Step", this.TbTPGTimeStep),
                Row("Step minutes", this.TPGStepMinutes),
                this.BtTimeSchedule);
            this.tabPage20.Text = "Pattern 1";
            this.tabPage20.Controls.Add(this.display_V2_UserPattern1);
            this.tabPage21.Text = "Pattern 2";
            this.tabPage21.Controls.Add(this.display_V2_UserPattern2);
            this.tabPage22.Text = "Pattern 3";
            this.tabPage22.Controls.Add(this.display_V2_UserPattern3);
            this.tabPage23.Text = "Pattern 4";
            this.tabPage23.Controls.Add(this.display_V2_UserPattern4);
            this.tabPage24.Text = "Pattern 5";
            this.tabPage24.Controls.Add(this.display_V2_UserPattern5);
            this.display_V2_UserPattern.Dock = DockStyle.Fill;
            this.display_V2_UserPattern.TabPages.AddRange(new TabPage[] { this.tabPage20, this.tabPage21, this.tabPage22, this.tabPage23, this.tabPage24 });
            this.tabPage10.Text = "User patterns";
            this.tabPage10.Controls.Add(this.display_V2_UserPattern);
            Box(this.tabPage25, "Sun blind",
                Box(this.groupBox23, "Position",
                    Row("Actual", this.TbSBActualPosition),
                    this.ChbSBManualControl,
                    Row("Command", this.TbSBPositionCommand)),
                Box(this.groupBox26, "Move",
                    this.RbSBNone,
                    this.RbSBUp,
                    this.RbSBDown),
                Row("Rotation time", this.TbSBRotationTime),
                Row("Whole position", this.TbSBWholePositionTime),
                Row("Switch short", this.TbSBSwitchShortTime),
                Row("Move short", this.TbSBMoveShortTime),
                Row("Wait up/down", this.TbSBWaitingTimeUpDown));
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.TabPages.AddRange(new TabPage[] {
                this.tabPage1,
                this.tabPage2,
                this.tabPage3,
                this.tabPage4,
                this.tabPage5,
                this.tabPage6,
                this.tabPage7,
                this.tabPage8,
                this.tabPage16,
                this.tabPage17,
                this.tabPage18,
                this.tabPage19,
                this.tabPage10,
                this.tabPage25 });
            FlowLayoutPanel left = new FlowLayoutPanel();
            left.FlowDirection = FlowDirection.TopDown;
            left.WrapContents = false;
            left.AutoScroll = true;
            left.Dock = DockStyle.Left;
            left.Width = 318;
            left.Controls.AddRange(new Control[] {
                Row(null, this.LabelModul, this.LbModulID),
                Row(null, this.LabelFirwareDeci, this.label20),
                Row(null, this.label8, this.label17),
                Row(null, this.label25, this.CbNewAdress),
                Row(null, this.LabelBaudrate, this.CbBaudrate),
                Row(null, this.LabelUptime, this.label81),
                Row(null, this.LabelCFFirmware, this.label80),
                Row(null, this.BtMaxSize, this.BtMinSize, this.BtWriteAllToEeprom),
                Box(this.groupBox1, "Inputs and outputs",
                    Row(null, this.BtDI1, this.Description1, this.PanelLatchDI1),
                    Row(null, this.BtDI2, this.Description2, this.PanelLatchDI2),
                    Row(null, this.BtPush, this.Description3, this.PanelLatchPUSH),
                    Row(null, this.BTRelay1, this.Description4, this.PanelDO1),
                    Row(null, this.BtRelay2, this.Description5, this.PanelDO2),
                    Row(null, this.BtRelay3, this.Description6)),
                Box(this.groupBox2, "Temperature",
                    Row("Set", this.TbTimeSetTemp, this.Description7),
                    Row("Actual", this.TbTimeActualTemp, this.Description8),
                    Row("TPO", this.TbTPO)),
                Box(this.GboxRH, "Humidity",
                    Row("Set", this.TbTimeSetRH, this.Description9),
                    Row("Actual", this.TbTimeActualRH, this.Description10)),
                Box(this.GboxRTC, "Clock",
                    Row("Time", this.TbTime),
                    Row("Day", this.TbDay),
                    Row("Date", this.TbDate),
                    this.checkBox1,
                    Row("h:m:s", this.TbTimeHours, this.TbTimeMinutes, this.TbTimeSeconds),
                    Row("d.m.y", this.TbTimeDay, this.TbTimeMonth, this.TbTimeYear),
                    Row("Day", this.TbTimeStringDay),
                    this.BtSynchronize),
                Box(this.groupBox3, "Initialization",
                    this.BtInitialization,
                    this.TbInitialization) });
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.mainToolStripMenuItem,
                this.toolsToolStripMenuItem });
            this.mainToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.closeToolStripMenuItem });
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.refreshToolStripMenuItem,
                this.graphToolStripMenuItem,
                this.timeScheduleToolStripMenuItem,
                this.createRegisterFileToolStripMenuItem,
                this.openSettingFileToolStripMenuItem,
                this.writeAllToEepromToolStripMenuItem,
                this.initializationToolStripMenuItem,
                this.closeInitializationToolStripMenuItem,
                this.webSettingsToolStripMenuItem });
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripStatusLabel1,
                this.toolStripProgressBar1,
                this.PictureInit,
                this.PictureWriteLock });
            this.Load += this.FormUI_Load;
            this.ReadingTimer.Tick += this.tmTick_Tick;
            this.BTRelay1.Click += this.button5_Click;
            this.BtRelay2.Click += this.button9_Click;
            this.FormClosed += this.FormUI_FormClosed;
            this.tabControl1.SelectedIndexChanged += this.tabControl1_SelectedIndexChanged;
            this.comboBox3.SelectedIndexChanged += this.comboBox3_SelectedIndexChanged;
            this.BtSynchronize.Click += this.button13_Click;
            this.BtLatchDI1Clear.Click += this.button17_Click;
            this.BtLatchDI2Clear.Click += this.button18_Click;
            this.button19.Click += this.button19_Click;
            this.button26.Click += this.button6_Click;
            this.pictureBox2.Click += this.pictureBox2_Click;
            this.pictureBox1.Click += this.pictureBox1_Click;
            this.textBox20.KeyDown += this.textBox20_KeyDown;
            this.textBox20.Click += this.textBox20_Click;
            this.textBox26.KeyDown += this.textBox26_KeyDown;
            this.textBox26.Click += this.textBox26_Click;
            this.textBox26.Leave += this.textBox26_Leave;
            this.textBox20.Leave += this.textBox20_Leave;
            this.BtMaxSize.Click += this.button10_Click;
            this.BtMinSize.Click += this.button11_Click;
            this.checkBox2.CheckedChanged += this.checkBox2_CheckedChanged;
            this.checkBox3.CheckedChanged += this.checkBox3_CheckedChanged;
            this.checkBox4.CheckedChanged += this.checkBox4_CheckedChanged;
            this.checkBox5.CheckedChanged += this.checkBox5_CheckedChanged;
            this.checkBox6.CheckedChanged += this.checkBox6_CheckedChanged;
            this.textBox50.KeyDown += this.textBox50_KeyDown;
            this.textBox51.KeyDown += this.textBox51_KeyDown;
            this.textBox53.KeyDown += this.textBox53_KeyDown;
            this.radioButton1.CheckedChanged += this.radioButton1_CheckedChanged;
            this.radioButton2.CheckedChanged += this.radioButton2_CheckedChanged;
            this.radioButton3.CheckedChanged += this.radioButton3_CheckedChanged;
            this.radioButton4.CheckedChanged += this.radioButton4_CheckedChanged;
            this.radioButton5.CheckedChanged += this.radioButton5_CheckedChanged;
            this.CbModesDaytemp.SelectedIndexChanged += this.comboBox11_SelectedIndexChanged;
            this.CbModesTemp.SelectedIndexChanged += this.comboBox12_SelectedIndexChanged;
            this.CbModesHumidity.SelectedIndexChanged += this.comboBox10_SelectedIndexChanged;
            this.CbModesRemote0.SelectedIndexChanged += this.comboBox9_SelectedIndexChanged;
            this.CbModesRemote1.SelectedIndexChanged += this.comboBox5_SelectedIndexChanged;
            this.CbModesNighttemp.SelectedIndexChanged += this.comboBox7_SelectedIndexChanged;
            this.CbModesOutsidetemp.SelectedIndexChanged += this.comboBox13_SelectedIndexChanged;
            this.CbModesDhwtemp.SelectedIndexChanged += this.comboBox6_SelectedIndexChanged_1;
            this.CbModesFan.SelectedIndexChanged += this.comboBox14_SelectedIndexChanged;
            this.CbModesPresencemode.SelectedIndexChanged += this.comboBox8_SelectedIndexChanged;
            this.CbModesDaynightmode.SelectedIndexChanged += this.comboBox15_SelectedIndexChanged;
            this.CbModesHeatCool.SelectedIndexChanged += this.comboBox16_SelectedIndexChanged;
            this.CbModesHeatingcurve.SelectedIndexChanged += this.comboBox22_SelectedIndexChanged;
            this.textBox32.KeyDown += this.textBox32_KeyDown;
            this.textBox57.KeyDown += this.textBox57_KeyDown;
            this.textBox56.KeyDown += this.textBox56_KeyDown;
            this.textBox54.KeyDown += this.textBox54_KeyDown;
            this.textBox58.KeyDown += this.textBox58_KeyDown;
            this.textBox60.KeyDown += this.textBox60_KeyDown;
            this.textBox59.KeyDown += this.textBox59_KeyDown;
            this.ChbModesFanAuto.CheckedChanged += this.checkBox7_CheckedChanged;
            this.ChbModesFanOff.CheckedChanged += this.checkBox8_CheckedChanged;
            this.ChbModesFanMan1.CheckedChanged += this.checkBox9_CheckedChanged;
            this.ChbModesFanMan2.CheckedChanged += this.checkBox10_CheckedChanged;
            this.ChbModesFanMan3.CheckedChanged += this.checkBox11_CheckedChanged;
            this.checkBox12.CheckedChanged += this.checkBox12_CheckedChanged;
            this.checkBox13.CheckedChanged += this.checkBox13_CheckedChanged;
            this.checkBox14.CheckedChanged += this.checkBox14_CheckedChanged;
            this.checkBox15.CheckedChanged += this.checkBox15_CheckedChanged;
            this.checkBox16.CheckedChanged += this.checkBox16_CheckedChanged;
            this.ChbModesHeatCoolOff.CheckedChanged += this.checkBox17_CheckedChanged;
            this.ChbModesHeatCoolHeatonly.CheckedChanged += this.checkBox18_CheckedChanged;
            this.ChbModesHeatCoolCoolonly.CheckedChanged += this.checkBox19_CheckedChanged;
            this.ChbModesHeatCoolFanonly.CheckedChanged += this.checkBox20_CheckedChanged;
            this.ChbModesHeatCoolAuto.CheckedChanged += this.checkBox21_CheckedChanged;
            this.ChbModesPresenceComfort.CheckedChanged += this.checkBox22_CheckedChanged;
            this.ChbModesPresenceStandby.CheckedChanged += this.checkBox23_CheckedChanged;
            this.ChbModesPresenceOff.CheckedChanged += this.checkBox24_CheckedChanged;
            this.ChbModesPresenceParty.CheckedChanged += this.checkBox25_CheckedChanged;
            this.BtModesFanWriteToEeprom.Click += this.button20_Click;
            this.BtModesPresenceWriteToEeprom.Click += this.button21_Click;
            this.BtModesHeatCoolWriteToEeprom.Click += this.button22_Click;
            this.BtModesDayNightWriteToEeprom.Click += this.button23_Click;
            this.textBox50.Enter += this.textBox50_Enter;
            this.textBox51.Enter += this.textBox51_Enter;
            this.textBox53.Enter += this.textBox53_Enter;
            this.textBox14.KeyDown += this.textBox14_KeyDown;
            this.textBox15.KeyDown += this.textBox15_KeyDown;
            this.textBox16.KeyDown += this.textBox16_KeyDown;
            this.textBox38.KeyDown += this.textBox38_KeyDown;
            this.textBox17.KeyDown += this.textBox17_KeyDown;
            this.textBox18.KeyDown += this.textBox18_KeyDown;
            this.textBox19.KeyDown += this.textBox19_KeyDown;
            this.textBox31.KeyDown += this.textBox31_KeyDown;
            this.textBox37.KeyDown += this.textBox37_KeyDown;
            this.textBox34.KeyDown += this.textBox34_KeyDown;
            this.textBox33.KeyDown += this.textBox33_KeyDown;
            this.textBox35.KeyDown += this.textBox35_KeyDown;
            this.textBox36.KeyDown += this.textBox36_KeyDown;
            this.textBox40.KeyDown += this.textBox40_KeyDown;
            this.textBox39.KeyDown += this.textBox39_KeyDown;
            this.textBox14.Leave += this.textBox14_Leave;
            this.textBox15.Leave += this.textBox15_Leave;
            this.textBox16.Leave += this.textBox16_Leave;
            this.textBox38.Leave += this.textBox38_Leave;
            this.textBox40.Leave += this.textBox40_Leave;
            this.textBox17.Leave += this.textBox17_Leave;
            this.textBox18.Leave += this.textBox18_Leave;
            this.textBox19.Leave += this.textBox19_Leave;
            this.textBox32.Leave += this.textBox32_Leave;
            this.textBox31.Leave += this.textBox31_Leave;
            this.textBox37.Leave += this.textBox37_Leave;
            this.textBox39.Leave += this.textBox39_Leave;
            this.textBox34.Leave += this.textBox34_Leave;
            this.textBox33.Leave += this.textBox33_Leave;
            this.textBox35.Leave += this.textBox35_Leave;
            this.textBox36.Leave += this.textBox36_Leave;
            this.textBox30.KeyDown += this.textBox30_KeyDown;
            this.textBox24.KeyDown += this.textBox24_KeyDown;
            this.textBox25.KeyDown += this.textBox25_KeyDown;
            this.textBox23.KeyDown += this.textBox23_KeyDown;
            this.textBox22.KeyDown += this.textBox22_KeyDown;
            this.textBox21.KeyDown += this.textBox21_KeyDown;
            this.textBox29.KeyDown += this.textBox29_KeyDown;
            this.textBox30.Leave += this.textBox30_Leave;
            this.textBox24.Leave += this.textBox24_Leave;
            this.textBox25.Leave += this.textBox25_Leave;
            this.textBox23.Leave += this.textBox23_Leave;
            this.textBox22.Leave += this.textBox22_Leave;
            this.textBox21.Leave += this.textBox21_Leave;
            this.textBox29.Leave += this.textBox29_Leave;
            this.textBox14.Enter += this.textBox14_Enter;
            this.textBox15.Enter += this.textBox15_Enter;
            this.textBox16.Enter += this.textBox16_Enter;
            this.textBox38.Enter += this.textBox38_Enter;
            this.textBox40.Enter += this.textBox40_Enter;
            this.textBox17.Enter += this.textBox17_Enter;
            this.textBox18.Enter += this.textBox18_Enter;
            this.textBox19.Enter += this.textBox19_Enter;
            this.textBox32.Enter += this.textBox32_Enter;
            this.textBox31.Enter += this.textBox31_Enter;
            this.textBox37.Enter += this.textBox37_Enter;
            this.textBox39.Enter += this.textBox39_Enter;
            this.textBox34.Enter += this.textBox34_Enter;
            this.textBox33.Enter += this.textBox33_Enter;
            this.textBox35.Enter += this.textBox35_Enter;
            this.textBox36.Enter += this.textBox36_Enter;
            this.textBox30.Enter += this.textBox30_Enter;
            this.textBox24.Enter += this.textBox24_Enter;
            this.textBox25.Enter += this.textBox25_Enter;
            this.textBox23.Enter += this.textBox23_Enter;
            this.textBox22.Enter += this.textBox22_Enter;
            this.textBox21.Enter += this.textBox21_Enter;
            this.textBox29.Enter += this.textBox29_Enter;
            this.textBox20.Enter += this.remote1Box_Enter;
            this.TbRemote2Value.Enter += this.remote1Box_Enter;
            this.TbRemote3Value.Enter += this.remote1Box_Enter;
            this.TbRemote4Value.Enter += this.remote1Box_Enter;
            this.TbSetPlacesRemote3.Enter += this.remote1Box_Enter;
            this.TbShowPlacesRemote3.Enter += this.remote1Box_Enter;
            this.TbRemote2Min.Enter += this.remote2Box_Enter;
            this.TbRemote2Max.Enter += this.remote2Box_Enter;
            this.TbShowPlacesRemote2.Enter += this.remote2Box_Enter;
            this.TbSetPlacesRemote2.Enter += this.remote2Box_Enter;
            this.TbRemote3Step.Enter += this.remote2Box_Enter;
            this.TbRemote4Step.Enter += this.remote2Box_Enter;
            this.TbShowPlacesRemote4.Enter += this.remote2Box_Enter;
            this.TbSetPlacesRemote4.Enter += this.remote2Box_Enter;
            this.textBox57.Enter += this.textBox57_Enter;
            this.textBox56.Enter += this.textBox56_Enter;
            this.textBox54.Enter += this.textBox54_Enter;
            this.textBox58.Enter += this.textBox58_Enter;
            this.textBox60.Enter += this.textBox60_Enter;
            this.textBox59.Enter += this.textBox59_Enter;
            this.textBox50.Leave += this.textBox50_Leave;
            this.textBox51.Leave += this.textBox51_Leave;
            this.textBox53.Leave += this.textBox53_Leave;
            this.BtInitialization.Click += this.button14_Click;
            this.textBox57.Leave += this.textBox57_Leave;
            this.textBox56.Leave += this.textBox56_Leave;
            this.textBox54.Leave += this.textBox54_Leave;
            this.textBox25.TextChanged += this.textBox25_TextChanged;
            this.textBox52.KeyDown += this.textBox52_KeyDown;
            this.textBox55.KeyDown += this.textBox55_KeyDown;
            this.textBox52.Enter += this.textBox52_Enter;
            this.textBox55.Enter += this.textBox55_Enter;
            this.textBox52.Leave += this.textBox52_Leave;
            this.textBox55.Leave += this.textBox55_Leave;
            this.textBox62.KeyDown += this.textBox62_KeyDown;
            this.textBox61.KeyDown += this.textBox61_KeyDown;
            this.textBox62.Leave += this.textBox62_Leave;
            this.textBox61.Leave += this.textBox61_Leave;
            this.textBox62.Enter += this.textBox62_Enter;
            this.textBox61.Enter += this.textBox61_Enter;
            this.CbBaudrate.SelectedIndexChanged += this.comboBox1_SelectedIndexChanged;
            this.LocationChanged += this.FormUI_LocationChanged;
            this.comboBox29.SelectedIndexChanged += this.comboBox29_SelectedIndexChanged;
            this.comboBox28.SelectedIndexChanged += this.comboBox28_SelectedIndexChanged;
            this.CbLatchStateDI1Enabled.SelectedIndexChanged += this.comboBox33_SelectedIndexChanged;
            this.comboBox31.SelectedIndexChanged += this.comboBox31_SelectedIndexChanged;
            this.comboBox30.SelectedIndexChanged += this.comboBox30_SelectedIndexChanged;
            this.checkBox26.CheckedChanged += this.checkBox26_CheckedChanged;
            this.checkBox27.CheckedChanged += this.checkBox27_CheckedChanged;
            this.checkBox28.CheckedChanged += this.checkBox28_CheckedChanged;
            this.checkBox29.CheckedChanged += this.checkBox29_CheckedChanged;
            this.checkBox30.CheckedChanged += this.checkBox30_CheckedChanged;
            this.checkBox31.CheckedChanged += this.checkBox31_CheckedChanged;
            this.checkBox32.CheckedChanged += this.checkBox32_CheckedChanged;
            this.checkBox33.CheckedChanged += this.checkBox33_CheckedChanged;
            this.TbRemote2Step.Enter += this.TbRemote2Step_Enter;
            this.TbRemote2Step.KeyDown += this.TbRemote2Step_KeyDown;
            this.TbRemote2Min.KeyDown += this.TbRemote2Min_KeyDown;
            this.TbRemote2Max.KeyDown += this.TbRemote2Max_KeyDown;
            this.TbShowPlacesRemote2.KeyDown += this.TbShowPlacesRemote2_KeyDown;
            this.TbSetPlacesRemote2.KeyDown += this.TbSetPlacesRemote2_KeyDown;
            this.TbRemote2Value.KeyDown += this.TbRemote2Value_KeyDown;
            this.TbRemote3Value.KeyDown += this.TbRemote3Value_KeyDown;
            this.TbRemote3Step.KeyDown += this.TbRemote3Step_KeyDown;
            this.TbRemote3Min.KeyDown += this.TbRemote3Min_KeyDown;
            this.TbRemote3Max.KeyDown += this.TbRemote3Max_KeyDown;
            this.TbSetPlacesRemote3.KeyDown += this.TbSetPlacesRemote3_KeyDown;
            this.TbShowPlacesRemote3.KeyDown += this.TbShowPlacesRemote3_KeyDown;
            this.TbRemote4Value.KeyDown += this.TbRemote4Value_KeyDown;
            this.TbRemote4Step.KeyDown += this.TbRemote4Step_KeyDown;
            this.TbRemote4Min.KeyDown += this.TbRemote4Min_KeyDown;
            this.TbRemote4Max.KeyDown += this.TbRemote4Max_KeyDown;
            this.TbShowPlacesRemote4.KeyDown += this.TbShowPlacesRemote4_KeyDown;
            this.TbSetPlacesRemote4.KeyDown += this.TbSetPlacesRemote4_KeyDown;
            this.textBox37.TextChanged += this.textBox37_TextChanged;
            this.CbModesRemote2.SelectedIndexChanged += this.comboBox32_SelectedIndexChanged;
            this.CbModesRemote3.SelectedIndexChanged += this.comboBox36_SelectedIndexChanged;
            this.CbModesRemote4.SelectedIndexChanged += this.comboBox37_SelectedIndexChanged;
            this.radioButton6.CheckedChanged += this.radioButton6_CheckedChanged;
            this.RbInstanteditTemp.CheckedChanged += this.RbInstanteditTemp_CheckedChanged;
            this.RbInstanteditHumidity.CheckedChanged += this.RbInstanteditHumidity_CheckedChanged;
            this.RbInstanteditDaytemp.CheckedChanged += this.RbInstanteditDaytemp_CheckedChanged;
            this.RbInstanteditNighttemp.CheckedChanged += this.RbInstanteditNighttemp_CheckedChanged;
            this.RbInstanteditOutsidetemp.CheckedChanged += this.RbInstanteditOutsidetemp_CheckedChanged;
            this.RbInstanteditDHWtemp.CheckedChanged += this.RbInstanteditDHWtemp_CheckedChanged;
            this.RbInstanteditHeatingcurve.CheckedChanged += this.RbInstanteditHeatingcurve_CheckedChanged;
            this.RbInstanteditRemote0.CheckedChanged += this.RbInstanteditRemote0_CheckedChanged;
            this.RbInstanteditRemote1.CheckedChanged += this.RbInstanteditRemote1_CheckedChanged;
            this.RbInstanteditRemote2.CheckedChanged += this.RbInstanteditRemote2_CheckedChanged;
            this.RbInstanteditRemote3.CheckedChanged += this.RbInstanteditRemote3_CheckedChanged;
            this.RbInstanteditRemote4.CheckedChanged += this.RbInstanteditRemote4_CheckedChanged;
            this.CbLatchStateDI2Enabled.SelectedIndexChanged += this.comboBox34_SelectedIndexChanged;
            this.CbLatchStatePUSHEnabled.SelectedIndexChanged += this.comboBox35_SelectedIndexChanged;
            this.TbRemote2Step.Leave += this.TbRemote2Step_Leave;
            this.TbRemote2Min.Leave += this.TbRemote2Min_Leave;
            this.TbRemote2Max.Leave += this.TbRemote2Max_Leave;
            this.TbShowPlacesRemote2.Leave += this.TbShowPlacesRemote2_Leave;
            this.TbSetPlacesRemote2.Leave += this.TbSetPlacesRemote2_Leave;
            this.TbRemote3Step.Leave += this.TbRemote3Step_Leave;
            this.TbRemote3Min.Leave += this.TbRemote3Min_Leave;
            this.TbRemote3Max.Leave += this.TbRemote3Max_Leave;
            this.TbShowPlacesRemote3.Leave += this.TbShowPlacesRemote3_Leave;
            this.TbSetPlacesRemote3.Leave += this.TbSetPlacesRemote3_Leave;
            this.TbRemote3Value.Leave += this.TbRemote3Value_Leave;
            this.TbRemote4Value.Leave += this.TbRemote4Value_Leave;
            this.TbRemote4Step.Leave += this.TbRemote4Step_Leave;
            this.TbRemote4Min.Leave += this.TbRemote4Min_Leave;
            this.TbRemote4Max.Leave += this.TbRemote4Max_Leave;
            this.TbShowPlacesRemote4.Leave += this.TbShowPlacesRemote4_Leave;
            this.TbSetPlacesRemote4.Leave += this.TbSetPlacesRemote4_Leave;
            this.TbRemote2Value.Leave += this.TbRemote2Value_Leave;
            this.textBox57.TextChanged += this.textBox57_TextChanged;
            this.textBox58.Leave += this.textBox58_Leave;
            this.BtModesPresenceReset.Click += this.button1_Click;
            this.checkBox34.CheckedChanged += this.checkBox34_CheckedChanged;
            this.BtModesDayNightReset.Click += this.button6_Click_1;
            this.radioButton7.CheckedChanged += this.radioButton7_CheckedChanged;
            this.radioButton8.CheckedChanged += this.radioButton8_CheckedChanged;
            this.radioButton9.CheckedChanged += this.radioButton9_CheckedChanged;
            this.radioButton10.CheckedChanged += this.radioButton10_CheckedChanged;
            this.radioButton11.CheckedChanged += this.radioButton11_CheckedChanged;
            this.radioButton12.CheckedChanged += this.radioButton12_CheckedChanged;
            this.RbModesPresenceSetComfort.CheckedChanged += this.RbModesPresenceSetComfort_CheckedChanged;
            this.RbModesPresenceSetStandby.CheckedChanged += this.RbModesPresenceSetStandby_CheckedChanged;
            this.RbModesPresenceSetOff.CheckedChanged += this.RbModesPresenceSetOff_CheckedChanged;
            this.RbModesPresenceSetParty.CheckedChanged += this.RbModesPresenceSetParty_CheckedChanged;
            this.RbModesFanSetAuto.CheckedChanged += this.RbModesFanSetAuto_CheckedChanged;
            this.RbModesFanSetOff.CheckedChanged += this.RbModesFanSetOff_CheckedChanged;
            this.RbModesFanSetMan1.CheckedChanged += this.RbModesFanSetMan1_CheckedChanged;
            this.RbModesFanSetMan2.CheckedChanged += this.RbModesFanSetMan2_CheckedChanged;
            this.RbModesFanSetMan3.CheckedChanged += this.RbModesFanSetMan3_CheckedChanged;
            this.BtModesFanReset.Click += this.button7_Click;
            this.BtModesHeatCoolReset.Click += this.button15_Click;
            this.RbModesHeatCoolSetOff.CheckedChanged += this.RbModesHeatCoolSetOff_CheckedChanged;
            this.RbModesHeatCoolSetHeatonly.CheckedChanged += this.RbModesHeatCoolSetHeatonly_CheckedChanged;
            this.RbModesHeatCoolSetCoolonly.CheckedChanged += this.RbModesHeatCoolSetCoolonly_CheckedChanged;
            this.RbModesHeatCoolSetFanonly.CheckedChanged += this.RbModesHeatCoolSetFanonly_CheckedChanged;
            this.RbModesHeatCoolSetAuto.CheckedChanged += this.RbModesHeatCoolSetAuto_CheckedChanged;
            this.checkBox7.CheckedChanged += this.checkBox7_CheckedChanged_1;
            this.CbSettingsAnswerDelay.SelectedIndexChanged += this.comboBox5_SelectedIndexChanged_1;
            this.CbSettingsAnswerDelay.KeyDown += this.comboBox5_KeyDown;
            this.CbSettingsAnswerDelay.Enter += this.comboBox5_Enter;
            this.CbSettingsAnswerDelay.Leave += this.comboBox5_Leave;
            this.ChbModesPresenceAuto.CheckedChanged += this.ChbModesPresenceAuto_CheckedChanged;
            this.ChbModesPresenceVacation.CheckedChanged += this.ChbModesPresenceVacation_CheckedChanged;
            this.RbModesPresenceSetAuto.CheckedChanged += this.RbModesPresenceSetAuto_CheckedChanged;
            this.RbModesPresenceSetVacation.CheckedChanged += this.RbModesPresenceSetVacation_CheckedChanged;
            this.ChbModesDayNightVacations.CheckedChanged += this.ChbModesDayNightVacations_CheckedChanged;
            this.TbDelayTime.Enter += this.TbDelayTime_Enter;
            this.TbDelayTime.KeyDown += this.TbDelayTime_KeyDown;
            this.TbDelayTime.Leave += this.TbDelayTime_Leave;
            this.TbTPGMinTime.KeyDown += this.TbTPGMinTime_KeyDown;
            this.TbTPGMinTime.Leave += this.TbTPGMinTime_Leave;
            this.TbTPGMinTime.Enter += this.TbTPGMinTime_Enter;
            this.TbTPGMaxTime.KeyDown += this.TbTPGMaxTime_KeyDown;
            this.TbTPGMaxTime.Leave += this.TbTPGMaxTime_Leave;
            this.TbTPGMaxTime.Enter += this.TbTPGMaxTime_Enter;
            this.TbTPGTimeStep.KeyDown += this.TbTPGTimeStep_KeyDown;
            this.TbTPGTimeStep.Leave += this.TbTPGTimeStep_Leave;
            this.BtTimeSchedule.Click += this.button16_Click;
            this.CbSettingsTimeout.SelectedIndexChanged += this.comboBox6_SelectedIndexChanged;
            this.KeyDown += this.FormUI_KeyDown;
            this.TbSBRotationTime.KeyDown += this.TbSBRotationTime_KeyDown;
            this.TbSBRotationTime.Leave += this.TbSBRotationTime_Leave;
            this.TbSBRotationTime.Enter += this.TbSBRotationTime_Enter;
            this.TbSBSwitchShortTime.KeyDown += this.TbSBSwitchShortTime_KeyDown;
            this.TbSBSwitchShortTime.Enter += this.TbSBSwitchShortTime_Enter;
            this.TbSBSwitchShortTime.Leave += this.TbSBSwitchShortTime_Leave;
            this.TbSBWholePositionTime.KeyDown += this.TbSBWholePositionTime_KeyDown;
            this.TbSBWholePositionTime.Leave += this.TbSBWholePositionTime_Leave;
            this.TbSBWholePositionTime.Enter += this.TbSBWholePositionTime_Enter;
            this.TbSBMoveShortTime.KeyDown += this.TbSBMoveShortTime_KeyDown;
            this.TbSBMoveShortTime.Leave += this.TbSBMoveShortTime_Leave;
            this.TbSBMoveShortTime.Enter += this.TbSBMoveShortTime_Enter;
            this.TbSBWaitingTimeUpDown.KeyDown += this.TbSBWaitingTimeUpDown_KeyDown;
            this.TbSBWaitingTimeUpDown.Leave += this.TbSBWaitingTimeUpDown_Leave;
            this.TbSBWaitingTimeUpDown.Enter += this.TbSBWaitingTimeUpDown_Enter;
            this.ChbSBManualControl.CheckedChanged += this.ChbSBManualControl_CheckedChanged;
            this.TbSBPositionCommand.KeyDown += this.TbSBPositionCommand_KeyDown;
            this.TbSBPositionCommand.Leave += this.TbSBPositionCommand_Leave;
            this.TbSBPositionCommand.Enter += this.TbSBPositionCommand_Enter;
            this.RbSBNone.CheckedChanged += this.RbSBNone_CheckedChanged;
            this.refreshToolStripMenuItem.Click += this.refreshToolStripMenuItem_Click;
            this.CbSettingsTimeout.KeyDown += this.comboBox6_KeyDown;
            this.CbSettingsTimeout.Leave += this.comboBox6_Leave;
            this.CbSettingsTimeout.Enter += this.comboBox6_Enter;
            this.Activated += this.FormUI_Activated;
            this.tabControl2.SelectedIndexChanged += this.tabControl2_SelectedIndexChanged_1;
            this.Display_Display.SymbolRegisterChange += this.display_V22_SymbolRegisterChange;
            this.Display_Remote.SymbolRegisterChange += this.display_V21_SymbolRegisterChange;
            this.display_Remote0.SymbolRegisterChange += this.display_Remote0_SymbolRegisterChange;
            this.display_Remote1.SymbolRegisterChange += this.display_Remote1_SymbolRegisterChange;
            this.display_Remote2.SymbolRegisterChange += this.display_Remote2_SymbolRegisterChange;
            this.display_Remote3.SymbolRegisterChange += this.display_Remote3_SymbolRegisterChange;
            this.display_Remote4.SymbolRegisterChange += this.display_Remote4_SymbolRegisterChange;
            this.closeToolStripMenuItem.Click += this.closeToolStripMenuItem_Click;
            this.createRegisterFileToolStripMenuItem.Click += this.createRegisterFileToolStripMenuItem_Click;
            this.graphToolStripMenuItem.Click += this.graphToolStripMenuItem_Click;
            this.writeAllToEepromToolStripMenuItem.Click += this.writeAllToEepromToolStripMenuItem_Click;
            this.initializationToolStripMenuItem.Click += this.initializationToolStripMenuItem_Click;
            this.closeInitializationToolStripMenuItem.Click += this.closeInitializationToolStripMenuItem_Click;
            this.openSettingFileToolStripMenuItem.Click += this.openSettingFileToolStripMenuItem_Click;
            this.webSettingsToolStripMenuItem.Click += this.webSettingsToolStripMenuItem_Click;
            this.RbModesDayNightVacations.CheckedChanged += this.RbModesDayNightVacations_CheckedChanged;
            this.BtModesUserpatternWriteToEeprom.Click += this.BtModesUserpatternWriteToEeprom_Click;
            this.timeScheduleToolStripMenuItem.Click += this.timeScheduleToolStripMenuItem_Click;
            this.ChbTPO.CheckedChanged += this.ChbTPO_CheckedChanged;
            this.RbUserPatternMode.CheckedChanged += this.radioButton13_CheckedChanged;
            this.CbModesUserPaternEnable.SelectedIndexChanged += this.CbModesUserPaternEnable_SelectedIndexChanged;
            this.CbModesUserPatern1.CheckedChanged += this.CbModesUserPatern1_CheckedChanged;
            this.CbModesUserPatern2.CheckedChanged += this.CbModesUserPatern2_CheckedChanged;
            this.CbModesUserPatern3.CheckedChanged += this.CbModesUserPatern3_CheckedChanged;
            this.CbModesUserPatern4.CheckedChanged += this.CbModesUserPatern4_CheckedChanged;
            this.CbModesUserPatern5.CheckedChanged += this.CbModesUserPatern5_CheckedChanged;
            this.RbModesUserPaternSet1.CheckedChanged += this.RbModesUserPaternSet1_CheckedChanged;
            this.RbModesUserPaternSet2.CheckedChanged += this.RbModesUserPaternSet2_CheckedChanged;
            this.RbModesUserPaternSet3.CheckedChanged += this.RbModesUserPaternSet3_CheckedChanged;
            this.RbModesUserPaternSet4.CheckedChanged += this.RbModesUserPaternSet4_CheckedChanged;
            this.RbModesUserPaternSet5.CheckedChanged += this.RbModesUserPaternSet5_CheckedChanged;
            this.display_V2_UserPattern1.SymbolRegisterChange += this.display_V2_UserPattern1_SymbolRegisterChange;
            this.display_V2_UserPattern2.SymbolRegisterChange += this.display_V2_UserPattern2_SymbolRegisterChange;
            this.display_V2_UserPattern3.SymbolRegisterChange += this.display_V2_UserPattern3_SymbolRegisterChange;
            this.display_V2_UserPattern4.SymbolRegisterChange += this.display_V2_UserPattern4_SymbolRegisterChange;
            this.display_V2_UserPattern5.SymbolRegisterChange += this.display_V2_UserPattern5_SymbolRegisterChange;
            this.BtModesUserPatternReset.Click += this.BtModesUserPatternReset_Click;
            this.TPGStepMinutes.KeyDown += this.textBox2_KeyDown;
            this.TPGStepMinutes.Leave += this.textBox2_Leave;
            this.TPGStepMinutes.Enter += this.textBox2_Enter;
            this.TbTPGTimeStep.Enter += this.TbTPGTimeStep_Enter;
            this.TbTPGTimeDecPlaces.Leave += this.TbTPGTimeDecPlaces_Leave;
            this.TbTPGTimeDecPlaces.KeyDown += this.TbTPGTimeDecPlaces_KeyDown;
            this.TbTPGTimeDecPlaces.Enter += this.TbTPGTimeDecPlaces_Enter;
            this.CbModesOthersTPG.SelectedIndexChanged += this.CbModesOthersTPG_SelectedIndexChanged;
            this.CbModesOthersTime.SelectedIndexChanged += this.CbModesOthersTime_SelectedIndexChanged;
            this.BtWriteAllToEeprom.Click += this.writeAllToEepromToolStripMenuItem_Click;
            this.TPGTypeOnOff.CheckedChanged += this.TPGTypePresenceDay_CheckedChanged;
            this.TPGTypePresence.CheckedChanged += this.TPGTypePresenceDay_CheckedChanged;
            this.TPGTypeDayNight.CheckedChanged += this.TPGTypePresenceDay_CheckedChanged;
            this.TPGTypeAnalog.CheckedChanged += this.TPGTypePresenceDay_CheckedChanged;
            this.RbSBUp.CheckedChanged += this.RbSBNone_CheckedChanged;
            this.RbSBDown.CheckedChanged += this.RbSBNone_CheckedChanged;
            this.ClientSize = new Size(764, 421);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(left);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.KeyPreview = true;
            this.Text = "FormUI";
        }

        /// <summary>
        /// Fills box (a tab page, or a group box sized to fit) with a flow panel that puts the
        /// controls top to bottom (on a tab page wrapping into columns).
        /// </summary>
        private static Control Box(Control box, string text, params Control[] controls)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.FlowDirection = FlowDirection.TopDown;
            if (box is TabPage)
            {
                panel.Dock = DockStyle.Fill;
                panel.AutoScroll = true;
            }
            else
            {
                panel.Location = new Point(3, 16);
                panel.AutoSize = true;
            }
            panel.Controls.AddRange(controls);
            box.Text = text;
            box.Controls.Add(panel);
            if (panel.AutoSize)
                box.Size = panel.PreferredSize + new Size(12, 20);
            return box;
        }

        /// <summary>
        /// One line: a caption (if any), then the controls side by side.
        /// </summary>
        private static Control Row(string caption, params Control[] controls)
        {
            FlowLayoutPanel row = new FlowLayoutPanel();
            row.AutoSize = true;
            row.WrapContents = false;
            row.Margin = new Padding(0);
            if (caption != null)
                row.Controls.Add(new Label() { Text = caption, Width = 80, TextAlign = ContentAlignment.MiddleLeft });
            foreach (Control c in controls)
            {
                if (c is Label) c.AutoSize = true;
                if (c is TextBox) c.Width = 55;
                if (c is ComboBox) c.Width = 75;
                row.Controls.Add(c);
            }
            return row;
        }
    }
}
