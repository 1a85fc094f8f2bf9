/*
 * Declares the state of one partial Form class: the Windows Forms controls of the window, a Modbus
 * update driver with its communication variables, and a set of public and static fields that other
 * members and other classes can read and change. Control fields hold the window's text boxes,
 * labels, buttons, radio buttons, check boxes, picture boxes, tab pages and menu items, while the
 * SCADA runtime fields hold the driver, a status variable, its updater item and an array of
 * variables. Instance fields belong to one open window, but the static fields are shared by every
 * FormUC250 instance and outlive any single window. Dispose releases the component container only
 * when called with disposing set to true, and then always hands over to the Form base class.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;


namespace Caldelio
{
	public partial class FormUC250 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Every control field starts as null and stays so until a control instance is assigned to
		/// it, so any member that runs before that assignment must not read or subscribe to these
		/// fields or it will throw a NullReferenceException.
		/// </summary>
		private System.Windows.Forms.Button btdi2;
		private System.Windows.Forms.Button btdi1;
		private System.Windows.Forms.TextBox Description2;
		private System.Windows.Forms.TextBox Description1;
		private System.Windows.Forms.GroupBox groupBox17;
		private System.Windows.Forms.Label LbFirmwareHexa;
		private System.Windows.Forms.Label LbModulHexa;
		private System.Windows.Forms.Label label100;
		private System.Windows.Forms.Label LbFirmwareDeci;
		private System.Windows.Forms.Label LbModul;
		private System.Windows.Forms.Button btoutcool;
		private System.Windows.Forms.Button btoutheat;
		private System.Windows.Forms.TextBox Description6;
		private System.Windows.Forms.TextBox Description5;
		private System.Windows.Forms.TextBox TbPIDHeat;
		private System.Windows.Forms.TextBox Description7;
		private System.Windows.Forms.TextBox TbPIDCool;
		private System.Windows.Forms.TextBox Description8;
		private System.Windows.Forms.TextBox Description9;
		private System.Windows.Forms.TextBox Description10;
		private System.Windows.Forms.TextBox TbSetptHeat;
		private System.Windows.Forms.TextBox TbSetptCool;
		private System.Windows.Forms.TextBox Description11;
		private System.Windows.Forms.TextBox Description12;
		private System.Windows.Forms.TextBox TbActualTemp;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Label label126;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label125;
		private System.Windows.Forms.TextBox TbSetDayHeatingTemp;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox TbSetTempCorrection;
		private System.Windows.Forms.TextBox SetDayCoolingTemp;
		private System.Windows.Forms.TextBox TbSetDepressionCoolingTemp;
		private System.Windows.Forms.TextBox TbMaxRelativeTempCorrection;
		private System.Windows.Forms.TextBox TbSetDepressionHeatingTemp;
		private System.Windows.Forms.TextBox TbSetNightHeatingTemp;
		private System.Windows.Forms.TextBox TbMaxUserSettingsTemp;
		private System.Windows.Forms.Label label124;
		private System.Windows.Forms.TextBox TbSetNightCoolingTemp;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label130;
		private System.Windows.Forms.TextBox TbMinRelativeTempCorrection;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.TextBox TbMinUserSettingsTemp;
		private System.Windows.Forms.Label label123;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label129;
		private System.Windows.Forms.Label label127;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label121;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label122;
		private System.Windows.Forms.Label label128;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Label label73;
		private System.Windows.Forms.TextBox TbSuperLongPushTime;
		private System.Windows.Forms.TextBox TbIconst;
		private System.Windows.Forms.Label label71;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox TbLongPushTime;
		private System.Windows.Forms.TextBox TbPband;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox TbTimeSchedStep;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox TbEditReturnTime;
		private System.Windows.Forms.Label label72;
		private System.Windows.Forms.TextBox TbShowTime;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox GbTempCorrection;
		private System.Windows.Forms.RadioButton RbTcAbsolute;
		private System.Windows.Forms.RadioButton RbTcRelative;
		private System.Windows.Forms.GroupBox GbPresenceModeType;
		private System.Windows.Forms.RadioButton RbPmResidential;
		private System.Windows.Forms.RadioButton RbPmHotel;
		private System.Windows.Forms.CheckBox ChbManualovercool;
		private System.Windows.Forms.CheckBox ChbManualoverheat;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox TbManualoverCool;
		private System.Windows.Forms.TextBox TbManualoverHeat;
		private System.Windows.Forms.TextBox Description13;
		private System.Windows.Forms.TextBox TbActMode;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Button BtInitialization;
		private System.Windows.Forms.TextBox textBox43;
		/// <summary>
		/// A System.Windows.Forms.Timer raises its Tick event on the UI thread, so any Tick handler
		/// can update these controls directly without Invoke, but a long-running handler blocks the
		/// window for as long as it runs.
		/// </summary>
		private System.Windows.Forms.Timer ReadingTimer;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.PictureBox pictureBox15;
		private System.Windows.Forms.PictureBox pictureBox13;
		private System.Windows.Forms.PictureBox pictureBox14;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.PictureBox pictureBox10;
		private System.Windows.Forms.PictureBox pictureBox11;
		private System.Windows.Forms.PictureBox pictureBox18;
		private System.Windows.Forms.PictureBox pictureBox12;
		private System.Windows.Forms.CheckBox checkBox22;
		private System.Windows.Forms.PictureBox pictureBox16;
		private System.Windows.Forms.PictureBox pictureBox17;
		private System.Windows.Forms.CheckBox checkBox23;
		private System.Windows.Forms.PictureBox pictureBox19;
		private System.Windows.Forms.PictureBox pictureBox22;
		private System.Windows.Forms.PictureBox pictureBox23;
		private System.Windows.Forms.PictureBox pictureBox24;
		private System.Windows.Forms.PictureBox pictureBox21;
		private System.Windows.Forms.CheckBox checkBox27;
		private System.Windows.Forms.CheckBox checkBox26;
		private System.Windows.Forms.CheckBox checkBox24;
		private System.Windows.Forms.CheckBox checkBox25;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.TextBox textBox47;
		private System.Windows.Forms.TextBox textBox48;
		private System.Windows.Forms.TextBox textBox49;
		private System.Windows.Forms.CheckBox checkBox28;
		private System.Windows.Forms.ComboBox comboBox14;
		private System.Windows.Forms.TextBox textBox44;
		private System.Windows.Forms.TextBox textBox45;
		private System.Windows.Forms.TextBox textBox46;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.TextBox textBox50;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.TextBox textBox51;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.TextBox textBox52;
		private System.Windows.Forms.Button TbSynchronize;
		private System.Windows.Forms.PictureBox pictureBox25;
		private System.Windows.Forms.TabControl tabControl2;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.TabPage tabPage8;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.PictureBox pictureBox7;
		private System.Windows.Forms.PictureBox pictureBox8;
		private System.Windows.Forms.PictureBox pictureBox9;
		private System.Windows.Forms.PictureBox pictureBox20;
		private System.Windows.Forms.PictureBox pictureBox26;
		private System.Windows.Forms.PictureBox pictureBox27;
		private System.Windows.Forms.PictureBox pictureBox28;
		private System.Windows.Forms.PictureBox pictureBox29;
		private System.Windows.Forms.PictureBox pictureBox30;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.ComboBox comboBox6;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ComboBox comboBox9;
		private System.Windows.Forms.ComboBox comboBox8;
		private System.Windows.Forms.ComboBox comboBox7;
		private System.Windows.Forms.GroupBox GbShowMode;
		private System.Windows.Forms.CheckBox ChbSmTime;
		private System.Windows.Forms.CheckBox ChbSmOutTemp;
		private System.Windows.Forms.CheckBox ChbSmTemp;
		private System.Windows.Forms.ComboBox CbQuickEditMode;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TabPage tabPage9;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox5;
		private System.Windows.Forms.CheckBox checkBox13;
		private System.Windows.Forms.CheckBox checkBox6;
		private System.Windows.Forms.CheckBox checkBox12;
		private System.Windows.Forms.CheckBox checkBox7;
		private System.Windows.Forms.CheckBox checkBox11;
		private System.Windows.Forms.CheckBox checkBox8;
		private System.Windows.Forms.CheckBox checkBox10;
		private System.Windows.Forms.CheckBox checkBox9;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.TextBox TbTempStep;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.TextBox TbTempSensCorr;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Button BtMinSize;
		private System.Windows.Forms.Button BtMaxSize;
		private System.Windows.Forms.TextBox TbSetTempCorr;
		private System.Windows.Forms.TextBox Description14;
		private System.Windows.Forms.RadioButton radioButton16;
		private System.Windows.Forms.RadioButton radioButton15;
		private System.Windows.Forms.RadioButton radioButton14;
		private System.Windows.Forms.RadioButton radioButton21;
		private System.Windows.Forms.RadioButton radioButton20;
		private System.Windows.Forms.RadioButton radioButton19;
		private System.Windows.Forms.RadioButton radioButton18;
		private System.Windows.Forms.RadioButton radioButton17;
		private System.Windows.Forms.TextBox TbOutsideTemp;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button BtWriteAllToEeprom;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.GroupBox GbValvePolarity;
		private System.Windows.Forms.RadioButton RbValvePolNCproUC;
		private System.Windows.Forms.RadioButton RbValvePolNOproUC;
		private System.Windows.Forms.GroupBox GbValveExercise;
		private System.Windows.Forms.RadioButton RbVeOn;
		private System.Windows.Forms.RadioButton RbVeOff;
		private System.Windows.Forms.GroupBox groupBox21;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label LbUptime;
		private System.Windows.Forms.Label LbFirmware;
		private System.Windows.Forms.Label label31;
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
		private System.Windows.Forms.ToolStripMenuItem timeScheduleToolStripMenuItem;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		/// <summary>
		/// A ToolStripProgressBar throws ArgumentOutOfRangeException when Value is set outside
		/// Minimum to Maximum, which default to 0 and 100, so any progress count written here has
		/// to be scaled or clamped to that range first.
		/// </summary>
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		/// <summary>
		/// SerialPort raises DataReceived on a thread-pool thread rather than the UI thread, so any
		/// handler attached to it has to marshal through Invoke or BeginInvoke before it touches a
		/// control; the port also must be opened before reads or writes, which otherwise throw
		/// InvalidOperationException.
		/// </summary>
		private System.IO.Ports.SerialPort serialPort1;
		private System.Windows.Forms.GroupBox groupBox27;
		private System.Windows.Forms.GroupBox groupBox26;
		private System.Windows.Forms.GroupBox groupBox25;
		private System.Windows.Forms.GroupBox groupBox24;
		private System.Windows.Forms.GroupBox GbRegulationType;
		private System.Windows.Forms.RadioButton RbRegTypeOnOff;
		private System.Windows.Forms.RadioButton RbRegTypePI;
		private System.Windows.Forms.PictureBox pbFirstStart;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button BtCoolRequest;
		private System.Windows.Forms.TextBox Description4;
		private System.Windows.Forms.Button BtHeatRequest;
		private System.Windows.Forms.TextBox Description3;
		
		/// <summary>
		/// Holds the Modbus update driver from the SCADA runtime; it is null until assigned, so any
		/// call through it before then fails with a NullReferenceException.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
		
		/// <summary>
		/// Status variable and its updater item are kept as separate instance fields, so each open
		/// window holds its own pair rather than sharing one with other windows.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus; 
		private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
	
		/// <summary>
		/// The array reference is null until one is created and assigned, and once created its
		/// length is fixed, so each index used to reach a variable must stay below that length or
		/// an IndexOutOfRangeException is thrown.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;

		#region Public variables mFormUC250
		
		/// <summary>
		/// These counters are public instance fields, explicitly set to 0, which is also their
		/// default; because they are public, any object that holds a reference to this window can
		/// change them between uses.
		/// </summary>
		public  int y = 0; 
		public  int br=0;
		public int outputsplay=0;
		public int playserialportset =0;
		public int playregulatorset =0;
		public int playpresencemode =0;
		public int playinputs=0;
		public int playallowedopmodes=0;
		public int den=0;
		public int playsetmodes=0;
		public int playfanmodes=0;

		/// <summary>
		/// Like the fields above, this one starts at zero and is public, so its value at any moment
		/// depends on every piece of code that writes it.
		/// </summary>
		public int doba=0;
		/// <summary>
		/// Having no access modifier, this field is private to the class even though it sits inside
		/// the region labelled as public variables; it starts at 0 for every new window.
		/// </summary>
		int adresamoduluUC250 = 0;
		
		
		#endregion 
		
		#region Public variables mFormSettingsNGR
		
		/// <summary>
		/// These strings have no initializer, so each is null until assigned; string concatenation
		/// and interpolation treat null as empty, but calling a member such as Length or Trim on
		/// one that was never set throws a NullReferenceException.
		/// </summary>
		public string cassec;
		public string casmin;
		public string valuesettempcorr;
		public string valuesetdayheating;
		public string valuesetnightheating;
		public string valuesetdepressheating;
		public string valuesetdaycooling;
		public string valuesetnightcooling;
		public string valuesetdepresscooling;
		public string valueminreltempcorr;
		public string valuemaxreltempcorr;
		public string valuemindndtemp;
		public string valuemaxdndtemp;
		public string valuetempsensorcorr;
		public string valueouttempsensorcorr;
		public string valuesteptemp;
		public string valuemanualheatout;
		public string valuemanualcoolout;
		public string valueshowtime;
		public string valueeditreturntime;
		public string valuesuperlongpushtime;
		public string valuestepminutes;
		public string valuepband;
		public string valueiconst;
		public string valuelongpushtime;
		/// <summary>
		/// As with the other strings in this region, a reader cannot tell a never-assigned value
		/// from one that was deliberately cleared to null, so code that fills or reads these fields
		/// should treat null as "not yet set".
		/// </summary>
		public string valueouttemp;
		
		#endregion
		
		
		#region Public variables frmScheduler
		
		/// <summary>
		/// Per window, so each open FormUC250 window keeps the channel it was opened on.
		/// </summary>
		private int kanal;
		
		
		#endregion
		
		#region
		/// <summary>
		/// uptime, channel1 and value are static and are shared across all instances of the
		/// form rather than kept per window.
		/// </summary>
		private static int uptime;		
		/// <summary>
		/// Being static, these values persist after a window closes, so a second window opened
		/// later starts with whatever the last window left in them rather than with 0; two windows
		/// open at once also overwrite each other's values.
		/// </summary>
		private static int channel1;
		private static long value;
		/// <summary>
		/// Unlike the static value field just above it, z is an instance field, so each window
		/// keeps its own copy, starting at 0.
		/// </summary>
		public long z;
		
		
		#endregion 
		
		/// <summary>
		/// Because this field is public and static, it can be read and written as
		/// FormUC250.lastvalue from any class without an instance; it holds 0.0 until the first
		/// assignment, and every window sees the same value.
		/// </summary>
		public static double lastvalue;
		/// <summary>
		/// With no access modifier this reference is private; it stays null until a
		/// FormTransferChannel instance is assigned, so code using it must check for null or assign
		/// it first.
		/// </summary>
		FormTransferChannel frmTransfer;
		
		/// <summary>
		///  Free used resources.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The disposing flag is true when Dispose is called explicitly, for example through
			// Close on a non-modal form or a using block, and false when called from a finalizer,
			// where other managed objects may already have been finalized; that is why the
			// component container is touched only on the true path.
			if (disposing) {
				// The container field is initialized to null, so this check lets a window that
				// never created a container dispose without error; when one exists, disposing it
				// releases every component that was added to it.
				if (components != null) {
					components.Dispose();
				}
			}
			// This call runs on both paths and must come last, so that the component container is
			// released before Form and Control tear down the window handle and dispose the child
			// controls in the Controls collection.
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// Designer variables.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	}
}
