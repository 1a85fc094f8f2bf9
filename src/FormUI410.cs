/*
 * A Windows Forms window for one Modbus module, picked by a channel number and a station address,
 * that reads the module's settings registers when it loads and shows live outputs, inputs and
 * temperatures on a 500 ms timer. It writes settings back as masked bit changes, exports and
 * imports register lists as text files, and runs a calibration sequence that drives an external
 * calibrator over a serial port. Every direct register access sets the shared field y, calls
 * CreateAndRegisterVariables to rebuild mStatus for that register, and then either reads it with
 * UpdateItem or stages a Secondary value and sends it with WriteItem. The live view does not use
 * the driver: the nested Register class reads the FormMain.Blocks poll tables, and Popis copies
 * states into the FormMain.FormResume entry that Load adds and FormClosed removes. The reading
 * flag stops the combo-box handlers from writing back while Load and readnastaveni fill them from
 * the device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.IO;
using System.Threading;
using System.IO.Ports;

namespace Caldelio
{
	/// <summary>
	/// Each instance serves one module: the channel is fixed in the constructor and the station
	/// address is fixed in Load.
	/// </summary>
	public class FormUI410 : Form
	{
		#region Header

		#region variable 

		/// <summary>
		/// Replaced on every CreateAndRegisterVariables call, so it always describes the one
		/// register at the current y. Read it only after that call has run for the address you
		/// want.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
		/// <summary>
		/// The handle passed to UpdateItem and WriteItem. It is rebuilt together with mStatus, so
		/// an item held from an earlier call points at the old register.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
		/// <summary>
		/// Created once in CreateAndOpenChannelAndDriver and shared by every register access in the
		/// form. Each CreateAndRegisterVariables call hands it a new one-item list.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
		#endregion

		#region constructor

		/// <summary>
		/// The channel comes from the static FormTransferChannel.kanal, not from the instance
		/// passed in. That instance is kept only for BlockRemove on close.
		/// </summary>
		public FormUI410(FormTransferChannel frmTransfer)
		{
			kanal = FormTransferChannel.kanal;
			channel = kanal;
			this.frmTransfer = frmTransfer;
			// InitializeComponent runs before the driver is built, and kanal and channel are set
			// first because CreateAndOpenChannelAndDriver indexes COMCHANNEL and the channel
			// arrays with them.
			InitializeComponent();
			CreateAndOpenChannelAndDriver();
		}

		#endregion

		#region close window

		/// <summary>
		/// Closing raises FormClosed, which removes this module's poll blocks and its FormResume
		/// entry.
		/// </summary>
		private void closeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#endregion

		#region CreateAndOpenChannelAndDriver

		/// <summary>
		/// Picks the communication channel from the text in COMCHANNEL[channel, 0]. "TCP Gate" and
		/// "TCP" both take their channel from mTCPChannel. If the text matches none of the three
		/// strings, mDriver is left unassigned (null).
		/// </summary>
		private void CreateAndOpenChannelAndDriver()
		{
			//Serial
			if (Galsavel.FormMain.COMCHANNEL[channel, 0] == "Serial")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[kanal];
				mDriver.InitDriver(null);
			}
			//TCP Gate
			if (Galsavel.FormMain.COMCHANNEL[channel, 0] == "TCP Gate")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
				mDriver.InitDriver(null);
			}
			//TCP
			if (Galsavel.FormMain.COMCHANNEL[channel, 0] == "TCP")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
				mDriver.InitDriver(null);
			}
		}

		#endregion

		#endregion

		#region Variable
		private FormTransferChannel frmTransfer;
		/// <summary>
		/// Station number used in every Modbus address this form builds. It is set in Load from
		/// FormTransferChannel.adress, so the constructor's driver setup runs before it holds a
		/// value.
		/// </summary>
		int adresamoduluUI410; //Address of UI410 modul
		/// <summary>
		/// Register index shared by all driver access: each method sets it immediately before
		/// CreateAndRegisterVariables, which copies it into both the read and the write starting
		/// address.
		/// </summary>
		public int y; //Address for reading/writing register to UI410
		/// <summary>
		/// Baud code kept in the high byte of register 3: 10 is 1200, rising to 17 for 115200.
		/// writeAllToEeprom uses it when it writes that register.
		/// </summary>
		public int br;
		public int den;
		public int kanal;
		public int channel;
		public ushort m;
		public string cassec;
		public string casmin;
		public string cashod;
		public string text;
		public string vysledek;
		public string time_now;
		public string valuetime;
		public long z;
		public long value;
		/// <summary>
		/// True while values read from the device are being placed into combo boxes. The
		/// SelectedIndexChanged and TextChanged handlers check it so that filling a box does not
		/// write the value straight back.
		/// </summary>
		private bool reading;
		#endregion

		#region write all to eeprom

		/// <summary>
		/// Also wired to BtWriteAllToEeprom. It first runs iniceprom (0x0001 to register 2), then
		/// writes the baud code and the new address packed into register 3.
		/// </summary>
		private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
		{
			iniceprom();
			y = 3;
			System.Threading.Monitor.Enter(this);
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes o;
			// The read is made only to obtain the attributes o that SetInt64Value needs. The value
			// itself is overwritten on the next line.
			long value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
			// High byte is the baud code and low byte is the address. For example, br 13 and
			// address 5 give (13 << 8) + 5 = 0x0D05 = 3333.
			value = (br << 8) + Convert.ToInt16(CbNewAddress.Text);
			mStatus.SetInt64Value(ValueSelection.Secondary, value, o, ValueTransformation.Raw);
			mDriver.WriteItem(mStatusItem);
			string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
			string caption = "Writing to EEPROM finished";
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			DialogResult result;
			result = MessageBox.Show(message, caption, buttons);
			// Turns the timer on whether it was running before or not.
			ReadingTimer.Enabled = true;
		}

		#endregion
		
		#region Init eeprom

		/// <summary>
		/// Writes the fixed value in z to register 2 without reading it first. kalibruj and
		/// writeAllToEeprom both call this before they continue.
		/// </summary>
		private void iniceprom()
		{
			y = 2;
			z = 0x0001;
			CreateAndRegisterVariables();
			RuntimeValueAttributes o;
			// GetInt64 is called only for its out attributes o; the value written is z.
			long value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
			value = z;
			mStatus.SetInt64Value(ValueSelection.Secondary, value, o, ValueTransformation.Raw);
			mDriver.WriteItem(mStatusItem);
		}

		#endregion

		#region CreateAndRegisterVariable

		/// <summary>
		/// Builds a fresh Int64CommunicationVariable for holding register y of station
		/// adresamoduluUI410, one register long, written with WritePreset at the same address. It
		/// wraps the variable in a new UpdaterItem and registers a one-item list with mDriver.
		/// Callers must set y before calling it.
		/// </summary>
		private void CreateAndRegisterVariables()
		{
			// create runtime variables and associated with system variables in HW
			mStatus = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Bidirectional);
			ModbusHWAddress mdbAddress = new ModbusHWAddress();
			// Convert.ToByte throws OverflowException for addresses above 255 or below 0.
			mdbAddress.StationNumber = Convert.ToByte(adresamoduluUI410);
			mdbAddress.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.UInt9;

			mdbAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
			mdbAddress.ReadStartingAddress = y;
			mdbAddress.ReadQuantityInputs = 1;
			mdbAddress.WriteStartingAddress = y;
			mdbAddress.WriteFunctionCode = FunctionCode.WritePreset;
			mStatus.CommunicationParameters = mdbAddress;
			// create updater item
			mStatusItem = new UpdaterItem(mStatus);
			// associate it to the module
			UpdaterItemsList list = new UpdaterItemsList();

			// add the runtime variables to the list
			list.Add(mStatusItem);
			// register data updater
			mDriver.RegisterData(list);
		}

		#endregion

		#region masksettingvalue

		/// <summary>
		/// Read-modify-write of register adress: bits in mask are cleared, then the bits of
		/// setvalue are ORed in. For example, register 0x0305 with mask 0x100 and setvalue 0 gives
		/// 0x0205, and with setvalue 0x100 it stays 0x0305. The lock is released in finally even if
		/// a driver call throws.
		/// </summary>
		private void SetMaskValue(long mask, ushort setvalue, int adress)
		{
			
			System.Threading.Monitor.Enter(this);
			try
			{
			y = adress;
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes o;
			long value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
			// setvalue is not masked, so a bit in setvalue outside mask is still set.
			value = (value & (~mask)) | setvalue;
			mStatus.SetInt64Value(ValueSelection.Secondary, value, o, ValueTransformation.Raw);
			mDriver.WriteItem(mStatusItem);
			}
			finally
			{
			System.Threading.Monitor.Exit(this);
			}
		}

		#endregion

		#region FormUI410_Load

		/// <summary>
		/// Order matters: reading is raised before any combo box is filled, and the station address
		/// must be stored before readfirmware, because CreateAndRegisterVariables takes the station
		/// number from it.
		/// </summary>
		private void FormUI410_Load(object sender, EventArgs e)
		{
			Galsavel.FormMain.reading++;
			reading = true;
			adresamoduluUI410 = FormTransferChannel.adress;
			// Default baud code (9600) in case register 3 holds a code that readnastaveni does not
			// recognise.
			br = 13;
			label6.Text = Convert.ToString(adresamoduluUI410);
			CbNewAddress.Text = Convert.ToString(adresamoduluUI410);
			this.Text = "UI410 (" + Convert.ToString(adresamoduluUI410) + ")";
			readfirmware();
			readnastaveni();
			ReadBaudrate();
			// From here on, calibration uses the port object held by FormMain.calibratorport
			// instead of the one the designer created.
			serialPort1 = Galsavel.FormMain.calibratorport ;

			if (Galsavel.FormMain.controlsystem == 1)
			{
				readcontrolsystem();
			}
			// heslo selects the layout: 0 gives the small 320×320 window with no resize buttons, 1
			// gives 630×440 with the baud-rate box and the initialization entry, and 2 gives
			// 630×320 with the baud-rate box.
			if (Galsavel.FormMain.heslo == 0)
			{
				this.MaximumSize = new System.Drawing.Size(320,320);
				this.Size = new System.Drawing.Size(320,320);
				BtMaxSize.Visible = false;
				BtMinSize.Visible = false;
			}
			if (Galsavel.FormMain.heslo == 1)
			{
				this.MaximumSize = new System.Drawing.Size(630, 440);
				this.Size = new System.Drawing.Size(630, 440);
				closeInitializationToolStripMenuItem.Visible = true;
				label8.Visible = true;
				CbBaudrate.Visible = true;
				BtMaxSize.Visible = false;
				BtMinSize.Visible = true;

			}
			if (Galsavel.FormMain.heslo == 2)
			{
				this.MaximumSize = new System.Drawing.Size(630, 320);
				this.Size = new System.Drawing.Size(630, 320);
				BtMaxSize.Visible = false;
				BtMinSize.Visible = true;
				label8.Visible = true;
				CbBaudrate.Visible = true;
			}

			ReadingTimer.Enabled = true;
			// Summary entry for this module. Row 0 holds the channel, the address and two fixed
			// tags. Row 1 holds five column labels. Row 2 stays empty until Popis.Update fills
			// index 0 to 4 in the same order as row 1.
			string[,] res=new string [3,5];
			res[0,0] = kanal.ToString();
			res[0, 1] = adresamoduluUI410.ToString();
			res[0, 2] = "MUI410";
			res[0, 3] = "4";
			res[1, 0] = "SSR";
			res[1, 1] = "LED";
			res[1, 2] = "BEEP";
			res[1, 3] = "ACTUAL TEMP";
			res[1, 4] = "EXTERNAL TEMP";
	
			Galsavel.FormMain.FormResume.Add(res);
			// Cleared here as well as at the end of readnastaveni, because ReadBaudrate and
			// readcontrolsystem also change control text after that method has returned.
			reading = false;
		}
		#endregion

		#region Read xettings

		/// <summary>
		/// Reads registers 3, 5, 4, 6 and 9 in turn and sets the combo boxes from their bits. The
		/// "None" and "Disabled" checks come after the On/Off checks for the same box, so they win
		/// when the enable bit is clear.
		/// </summary>
		private void readnastaveni()
		{
			reading = true;
			System.Threading.Monitor.Enter(this);
			y = 3;
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes o;
			value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
			// Only the high byte is kept and compared. For example, a register value of 0x0D05
			// becomes 0x0D00, which gives "9600" and br 13. Codes 15 to 17 are left for
			// ReadBaudrate.
			value = value & 0xFF00;
			if (value == 0x0A00) { CbBaudrate.Text = "1200"; br = 10; }
			if (value == 0x0B00) { CbBaudrate.Text = "2400"; br = 11; }
			if (value == 0x0C00) { CbBaudrate.Text = "4800"; br = 12; }
			if (value == 0x0D00) { CbBaudrate.Text = "9600"; br = 13; }
			if (value == 0x0E00) { CbBaudrate.Text = "19200"; br = 14; }

			y = 5;
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
			// Register 5: bits 0, 1 and 2 give the offline state of SSR, LED and BEEP, and the
			// high byte gives the time.
			if ((value & 0x01) > 0) CbOfflineActionSSR.Text = "SSR On";
			if ((value & 0x02) > 0) CbOfflineActionLED.Text = "LED On";
			if ((value & 0x04) > 0) CbOfflineActionBEEP.Text = "BEEP On";
			if ((value & 0x01) == 0) CbOfflineActionSSR.Text = "SSR Off";
			if ((value & 0x02) == 0) CbOfflineActionLED.Text = "LED Off";
			if ((value & 0x04) == 0) CbOfflineActionBEEP.Text = "BEEP Off";
			// For example, 0x0A03 gives (0x0A03 & 0xFF00) >> 8 = 10, and SSR and LED are shown as
			// On.
			CbOfflineActionTime.Text = Convert.ToString((value & 0xFF00) >> 8);
			
			y = 4;
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
			// Register 4: bit 0 is the DI1 latch level, and bits 8 to 10 enable the offline action
			// for SSR, LED and BEEP. A clear bit replaces the On/Off text set from register 5 with
			// "None".
			if ((value & 0x00001) > 0) CbLatchStateDI1.Text = "Log(1)";
			if ((value & 0x00001) == 0) CbLatchStateDI1.Text = "Log(0)";
			if ((value & 0x100) == 0) CbOfflineActionSSR.Text = "None";
			if ((value & 0x200) == 0) CbOfflineActionLED.Text = "None";
			if ((value & 0x400) == 0) CbOfflineActionBEEP.Text = "None";
		

			y = 6;
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
			// Register 6 has the opposite layout from registers 4 and 5: bits 8 to 10 hold On/Off,
			// and bits 0 to 2 are the enables that are checked next.
			if ((value & 0x100) > 0) CbStartActionSSR.Text = "SSR On";
			if ((value & 0x200) > 0) CbStartActionLED.Text = "LED On";
			if ((value & 0x400) > 0) CbStartActionBEEP.Text = "BEEP On";
			if ((value & 0x100) == 0) CbStartActionSSR.Text = "SSR Off";
			if ((value & 0x200) == 0) CbStartActionLED.Text = "LED Off";
			if ((value & 0x400) == 0) CbStartActionBEEP.Text = "BEEP Off";
			y = 6;
			System.Threading.Monitor.Enter(this);
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
			if ((value & 0x1) == 0) CbStartActionSSR.Text = "None";
			if ((value & 0x2) == 0) CbStartActionLED.Text = "None";
			if ((value & 0x4) == 0) CbStartActionBEEP.Text = "None";


			y = 9;
			System.Threading.Monitor.Enter(this);
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
			// Bit 8 of register 9 enables the latch. When it is clear, "Disabled" replaces the
			// level text taken from register 4.
			if ((value & 0x100) == 0) CbLatchStateDI1.Text = "Disabled";

			System.Threading.Monitor.Exit(this);
			reading = false;
		}

		#endregion

		#region readfirmware

		/// <summary>
		/// Reads register 1 and shows it in decimal and in hex. For example, 258 is shown as
		/// "Firmware: 258" and "(102)".
		/// </summary>
		private void readfirmware()
		{
			y = 1;
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes o;
			long value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
			label3.Text = "Firmware: " + Convert.ToString(value);
			label4.Text = "(" + string.Format("{0:X}",value) + ")";
		}

		#endregion

		#region readbaudrate

		/// <summary>
		/// Decodes the same high byte of register 3 as readnastaveni but covers codes 10 to 17. It
		/// runs after readnastaveni in Load, so its text is the one left showing. A code outside 10
		/// to 17 leaves the box as it was.
		/// </summary>
		private void ReadBaudrate()
		{
			y = 3;
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes o;
			long value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
			value = (value & 0xFF00) >> 8;
			if (value == 10) { CbBaudrate.Text = "1200"; }
			if (value == 11) { CbBaudrate.Text = "2400"; }
			if (value == 12) { CbBaudrate.Text = "4800"; }
			if (value == 13) { CbBaudrate.Text = "9600"; }
			if (value == 14) { CbBaudrate.Text = "19200"; }
			if (value == 15) { CbBaudrate.Text = "38400"; }
			if (value == 16) { CbBaudrate.Text = "57600"; }
			if (value == 17) { CbBaudrate.Text = "115200"; }
		}

		#endregion

		#region readcontrolsystem

		/// <summary>
		/// Copies four description texts for this station from CONTROLSYSTEM[address, 1..4]. This
		/// runs only when FormMain.controlsystem is 1.
		/// </summary>
		private void readcontrolsystem()
		{
			Description1.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI410, 1];
			Description2.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI410, 2];
			Description3.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI410, 3];
			Description4.Text = Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUI410, 4];
		}

		#endregion

		#region graphToolStripMenuItem_Click

		/// <summary>
		/// Opens a separate, non-modal graph window each time it is clicked.
		/// </summary>
		private void graphToolStripMenuItem_Click(object sender, EventArgs e)
		{
			graph_demo.FormGraph Graph = new graph_demo.FormGraph();
			Graph.Show();
		}

		#endregion

		#region createRegisterFileToolStripMenuItem_Click

		/// <summary>
		/// Saves registers 0 to 11 read live from the device, one
		/// "index;&lt;tab&gt;value;&lt;tab&gt;//comment" line each. Comments come from a .ddf file
		/// named after label48 in folder SAVEDATA[43]. The timer is off during the export so that
		/// no tick runs while the dialogs pump messages.
		/// </summary>
		private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ReadingTimer.Enabled = false;
			saveFileDialog1.FileName = "";
			saveFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";

			DialogResult result = saveFileDialog1.ShowDialog();
			if (result == DialogResult.OK)
			{
				try
				{
					toolStripStatusLabel1.Text = "Creating set up...";
					toolStripProgressBar1.Visible = true;
					this.Refresh();
					StreamReader srd = new StreamReader(Galsavel.FormMain.SAVEDATA[43] + "\\" + label48.Text + ".ddf");
					string registrer = srd.ReadLine();
					// The first two lines of the .ddf file are skipped. Each later line is the
					// comment for the next register. Once the file runs out, ReadLine returns null
					// and the comment part is left empty.
					registrer = srd.ReadLine();
					System.IO.Stream fileStream = saveFileDialog1.OpenFile();
					StreamWriter sw1 = new StreamWriter(fileStream);
				
					for (int i = 0; i < 12; i++)
					{
						y = i;
						CreateAndRegisterVariables();
						mDriver.UpdateItem(mStatusItem);
						RuntimeValueAttributes o;
						long value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
						sw1.WriteLine(i.ToString() + ";\t" +value.ToString() +";\t//" +srd.ReadLine());
						toolStripProgressBar1.Value = i;
					}
					sw1.Close();
					srd.Close();
				}
				catch
				{
					// Any exception in the first pass, including a missing .ddf file, restarts the
					// export with empty comments. It reopens the chosen file through
					// saveFileDialog1.
					try
					{
						System.IO.Stream fileStream = saveFileDialog1.OpenFile();
						StreamWriter sw1 = new StreamWriter(fileStream);

						for (int i = 0; i < 12; i++)
						{
							y = i;
							CreateAndRegisterVariables();
							mDriver.UpdateItem(mStatusItem);
							RuntimeValueAttributes o;
							long value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
							sw1.WriteLine(i.ToString() + ";\t" + value.ToString() + ";\t//");
							toolStripProgressBar1.Value = i;
						}
						sw1.Close();
					}
					catch
					{
						string message = "Creating error!";
						string caption = "Creating error!";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result1;
						result1 = MessageBox.Show(message, caption, buttons);
						toolStripProgressBar1.Value = 0;
					}

				}
				// This message is reached after both the normal path and the caught-error path.
				string messagef = "Creating finished!";
				string captionf = "Ctreating finished";
				MessageBoxButtons buttonsf = MessageBoxButtons.OK;
				DialogResult resultf;
				resultf = MessageBox.Show(messagef, captionf, buttonsf);
				toolStripProgressBar1.Value = 0;
				toolStripProgressBar1.Visible = false;
			}
			ReadingTimer.Enabled = true;
		}

		#endregion

		#region openSettingFileToolStripMenuItem_Click

		/// <summary>
		/// Writes a register list back to the device. The file is expected in the format created by
		/// createRegisterFileToolStripMenuItem_Click. Up to 12 lines are read.
		/// </summary>
		private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			
			openFileDialog1.FileName = "";
			openFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
			DialogResult result = openFileDialog1.ShowDialog();
			if (result == DialogResult.OK)
			{
				toolStripStatusLabel1.Text = "Reading block list and writing to memory...";
				toolStripProgressBar1.Visible = true;
				this.Refresh();
				System.IO.Stream fileStream = openFileDialog1.OpenFile();
				StreamReader sr2 = new StreamReader(fileStream);
				char[] split = new char[1];
				split[0] = ';';
				// Each line needs the register index before the first ';' and the value after it.
				// Any failure stops the loop by pushing i to 12, and the remaining lines are not
				// written. The end of the file also ends the loop.
				bool failed = false;
				for (int i = 0; i < 12; i++)
				{
					try
					{
						string line = sr2.ReadLine();
						if (line == null) break;
						string[] texts = line.Split(split);
						// The register index is taken from the text before the first ';', so the
						// line order in the file does not decide which register is written.
						y = Convert.ToInt32(texts[0]);
						CreateAndRegisterVariables();
						mDriver.UpdateItem(mStatusItem);
						RuntimeValueAttributes o;
						value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
						// The second field still carries its leading tab. Convert.ToInt64 accepts
						// leading and trailing white space, so "\t3333" parses as 3333. The
						// trailing "//comment" field is ignored.
						value = Convert.ToInt64(texts[1]);
						mStatus.SetInt64Value(ValueSelection.Secondary, value, o, ValueTransformation.Raw);
						// A false return from WriteItem marks the run as failed but does not stop
						// it; only an exception ends the loop early.
						if (!mDriver.WriteItem(mStatusItem)) failed = true;
						toolStripProgressBar1.Value = i;
					}
					catch { failed = true; i = 12; }
				}
				sr2.Close();

				string message2 = failed ? "Writing error! Restart this window!" : "Writing finished! Restart this window!";
				string caption2 = failed ? "Writing error" : "Writing finished";
				MessageBoxButtons buttons2 = MessageBoxButtons.OK;
				DialogResult result2;
				result2 = MessageBox.Show(message2, caption2, buttons2);
				toolStripProgressBar1.Value = 0;
				toolStripProgressBar1.Visible = false;
			}
		}

		#endregion

		#region initializationToolStripMenuItem_Click

		/// <summary>
		/// Widens the window to 630×430 so that the initialization group is shown, and swaps which
		/// of the two menu entries is visible.
		/// </summary>
		private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.MaximumSize = new System.Drawing.Size(630, 430);
			this.Size = new System.Drawing.Size(630, 430);
			BtMaxSize.Visible = false;
			BtMinSize.Visible = true;
			initializationToolStripMenuItem.Visible = false;
			closeInitializationToolStripMenuItem.Visible = true;
		}

		#endregion

		#region closeInitializationToolStripMenuItem_Click

		/// <summary>
		/// Returns to the 630×320 layout, which places the initialization group outside the client
		/// area, and swaps the menu entries back.
		/// </summary>
		private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.MaximumSize = new System.Drawing.Size(630, 320);
			this.Size = new System.Drawing.Size(630, 320);
			closeInitializationToolStripMenuItem.Visible = false;
			initializationToolStripMenuItem.Visible = true;
		}

		#endregion

		#region ReadingTimer_Tick

		/// <summary>
		/// Runs every 500 ms. It takes every value from the shared FormMain.Blocks tables through
		/// Register; it makes no driver call. It uses registers 1 and 10 to 13 and copies the
		/// output and temperature states into FormResume through Popis.
		/// </summary>
		private void ReadingTimer_Tick(object sender, EventArgs e)
		{

			System.Threading.Monitor.Enter(this);


			// A zero in register 1 is shown as "Disconnected!!!". This includes the case where no
			// block holds register 1, because the value then stays at its default of 0.
			Register Input = new Register(kanal, adresamoduluUI410, 1);
			Popis Status = new Popis();
			if (Input.LongValue == 0) toolStripStatusLabel1.Text = "Disconnected!!!";
			else toolStripStatusLabel1.Text = "Connected...";

			// If no block covers a register, Update keeps the previous value. The bit tests below
			// would then use the register 1 value.
			Input.Update(kanal, adresamoduluUI410, 10);
			if ((Input.LongValue & 0x01) > 0)
			{
				BtSSR.BackColor = Color.LightGreen;
				// The last argument is the column of row 2 in the FormResume entry: 0 SSR, 1 LED,
				// 2 BEEP, 3 actual temperature and 4 external temperature, matching the labels set
				// in Load.
				Status.Update(kanal, adresamoduluUI410, "1", 0);
			}
			else
			{
				BtSSR.BackColor = Color.Empty;
				Status.Update(kanal, adresamoduluUI410, "0", 0);
			}
			if ((Input.LongValue & 0x02) > 0)
			{
				BtLED.BackColor = Color.LightGreen;
				Status.Update(kanal, adresamoduluUI410, "1", 1);
			}
			else
			{
				BtLED.BackColor = Color.Empty;
				Status.Update(kanal, adresamoduluUI410, "0", 1);
			}
			if ((Input.LongValue & 0x04) > 0)
			{
				BtBEEP.BackColor = Color.LightGreen;
				Status.Update(kanal, adresamoduluUI410, "1", 2);
			}
			else
			{
				BtBEEP.BackColor = Color.Empty;
				Status.Update(kanal, adresamoduluUI410, "0", 2);
			}

			// Register 11: bit 0 is the live DI1 level and bit 8 the latched DI1 state.
			Input.Update(kanal, adresamoduluUI410, 11);
			if ((Input.LongValue & 0x00001) > 0) BtDI1.BackColor = Color.LightGreen;
			else BtDI1.BackColor = Color.Empty;
			if ((Input.LongValue & 0x00100) > 0)
			{
				BtLatchDI1.BackColor = Color.LightGreen;
			}
			else
			{
				BtLatchDI1.BackColor = Color.Empty;
			}

			Input.Update(kanal, adresamoduluUI410, 12);
			// The cast to short reads the low 16 bits as signed. For example, 0xFFF6 becomes -10.
			long v3 = (short)Input.LongValue;
			double c = Convert.ToDouble(v3);
			// External temperature is raw / 100 - 50. For example, raw 7500 gives 75.00 - 50 =
			// 25.00°C, and raw 0 gives -50.00°C.
			TbExtTemp.Text = (string.Format("{0:F2}", (c / 100.0) - 50.0)) + "°C";
			// FormResume receives the raw count, formatted with two decimals, not the converted °C
			// value.
			Status.Update(kanal, adresamoduluUI410, string.Format("{0:F2}", c), 4);


			Input.Update(kanal, adresamoduluUI410, 13);
			long v = (short)Input.LongValue;
			double d = Convert.ToDouble(v);
			// Actual temperature is raw / 10. For example, 235 gives 23.50°C, and 0xFFF6 (-10)
			// gives -1.00°C.
			TbActualTemp.Text = (string.Format("{0:F2}", d / 10.0)) + "°C";
			Status.Update(kanal, adresamoduluUI410, string.Format("{0:F2}", d), 3);

			System.Threading.Monitor.Exit(this);
		}


		#endregion

		#region SetRelayValue

		/// <summary>
		/// Toggles the bits in mask within register 9. If any masked bit is set, all masked bits
		/// are cleared; otherwise they are set. For example, 0x0101 with mask 0x1 becomes 0x0100,
		/// and 0x0100 becomes 0x0101.
		/// </summary>
		private void SetRelayValue(long mask)
		{
			System.Threading.Monitor.Enter(this);
			try
			{

			y = 9;
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes o;
			long value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
			if ((value & mask) > 0) value = value & (~mask);
			else value = value | mask;
			mStatus.SetInt64Value(ValueSelection.Secondary, value, o, ValueTransformation.Raw);
			mDriver.WriteItem(mStatusItem);

			}
			finally
			{
			System.Threading.Monitor.Exit(this);
			}
		}

		#endregion

		#region BtSSR_Click

		/// <summary>
		/// The output toggles and the matching live colours come from different registers: clicks
		/// write register 9, and the timer shows bits 0 to 2 of register 10.
		/// </summary>
		private void BtSSR_Click(object sender, EventArgs e)
		{
			SetRelayValue(0x0001);
		}

		#endregion

		#region BtLED_Click

		private void BtLED_Click(object sender, EventArgs e)
		{
			SetRelayValue(0x0002);
		}

		#endregion

		#region BtBEEP_Click

		private void BtBEEP_Click(object sender, EventArgs e)
		{
			SetRelayValue(0x0004);
		}

		#endregion

		#region FormUI410_FormClosed

		/// <summary>
		/// The two BlockRemove calls name register 1 and the run that starts at register 10, which
		/// are the registers the timer takes from the shared blocks. The summary entry added in
		/// Load is removed with them.
		/// </summary>
		private void FormUI410_FormClosed(object sender, FormClosedEventArgs e)
		{
			frmTransfer.BlockRemove(adresamoduluUI410, 1, 1);
			frmTransfer.BlockRemove(adresamoduluUI410, 10, 4);
			
			Popis Status = new Popis();
			Status.Remove(kanal, adresamoduluUI410);
		}
		#endregion

		#region BtMaxSize_Click

		/// <summary>
		/// Restores the 630×320 layout. When heslo is 1, it also resets the initialization menu
		/// entries to their closed state.
		/// </summary>
		private void BtMaxSize_Click(object sender, EventArgs e)
		{
			this.MaximumSize = new System.Drawing.Size(630, 320);
			this.Size = new System.Drawing.Size(630, 320);
			BtMaxSize.Visible = false;
			BtMinSize.Visible = true;
			if (Galsavel.FormMain.heslo == 1)
			{
				initializationToolStripMenuItem.Visible = true;
				closeInitializationToolStripMenuItem.Visible = false;
			}

		}
		#endregion

		#region BtMinSize_Click

		/// <summary>
		/// Shrinks the window to the 320×320 minimum so that only the left column of groups is
		/// visible.
		/// </summary>
		private void BtMinSize_Click(object sender, EventArgs e)
		{
			this.MaximumSize = new System.Drawing.Size(320,320);
			this.Size = new System.Drawing.Size(320,320);
			BtMinSize.Visible = false;
			BtMaxSize.Visible = true;
			if (Galsavel.FormMain.heslo == 1)
			{
				initializationToolStripMenuItem.Visible = true;
				closeInitializationToolStripMenuItem.Visible = false;
			}

		}

		#endregion

		#region CbOfflineActionSSR_SelectedIndexChanged

		/// <summary>
		/// Uses the same bit layout that readnastaveni decodes: register 4 bit 8 enables the SSR
		/// offline action, and register 5 bit 0 selects On or Off. "None" clears only the enable
		/// bit and leaves bit 0 unchanged.
		/// </summary>
		private void CbOfflineActionSSR_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!reading)
			{
				if (CbOfflineActionSSR.Text == "None") SetMaskValue(0x100, 0, 4);
				if (CbOfflineActionSSR.Text == "SSR On") { SetMaskValue(0x100, 0x100, 4); SetMaskValue(0x01, 0x01, 5); }
				if (CbOfflineActionSSR.Text == "SSR Off") { SetMaskValue(0x100, 0x100, 4); SetMaskValue(0x01, 0x0000, 5); }
			}
		}

		#endregion

		#region CbOfflineActionLED_SelectedIndexChanged

		/// <summary>
		/// Same pattern as the SSR box, using register 4 bit 9 and register 5 bit 1.
		/// </summary>
		private void CbOfflineActionLED_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!reading)
			{
				if (CbOfflineActionLED.Text == "None") SetMaskValue(0x200, 0, 4);
				if (CbOfflineActionLED.Text == "LED On") { SetMaskValue(0x200, 0x200, 4); SetMaskValue(0x02, 0x02, 5); }
				if (CbOfflineActionLED.Text == "LED Off") { SetMaskValue(0x200, 0x200, 4); SetMaskValue(0x02, 0x0000, 5); }
			}
		}

		#endregion

		#region CbOfflineActionBEEP_SelectedIndexChanged

		/// <summary>
		/// Same pattern as the SSR box, using register 4 bit 10 and register 5 bit 2.
		/// </summary>
		private void CbOfflineActionBEEP_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!reading)
			{
				if (CbOfflineActionBEEP.Text == "None") SetMaskValue(0x400, 0, 4);
				if (CbOfflineActionBEEP.Text == "BEEP On") { SetMaskValue(0x400, 0x400, 4); SetMaskValue(0x04, 0x04, 5); }
				if (CbOfflineActionBEEP.Text == "BEEP Off") { SetMaskValue(0x400, 0x400, 4); SetMaskValue(0x04, 0x0000, 5); }
			}

		}

		#endregion

		#region CbOfflineActionTime_TextChanged

		/// <summary>
		/// Stores the typed time in the high byte of register 5 and leaves the low byte unchanged.
		/// Text that is not a number, or that is 256 or more, is replaced by the last accepted
		/// value in valuetime.
		/// </summary>
		private void CbOfflineActionTime_TextChanged(object sender, EventArgs e)
		{
			if (!reading)
			{
				try
				{
					if (Convert.ToInt64(CbOfflineActionTime.Text) < 0x100)
					{

						// For example, "10" becomes 10 << 8 = 0x0A00, written with mask 0xFF00. A
						// negative entry such as "-1" gives -256, which makes Convert.ToUInt16
						// throw; the catch then restores valuetime.
						int value = Convert.ToInt32(CbOfflineActionTime.Text) << 8;

						SetMaskValue(0xFF00, Convert.ToUInt16(value), 5);
						valuetime = CbOfflineActionTime.Text;
					}
					else
						CbOfflineActionTime.Text = valuetime;

				}
				catch (System.Exception) { CbOfflineActionTime.Text = valuetime; }
			}

		}

		#endregion

		#region CbOfflineActionTime_Enter

		/// <summary>
		/// Stores the text present when the box gains focus, so that an invalid entry can be
		/// reverted to it.
		/// </summary>
		private void CbOfflineActionTime_Enter(object sender, EventArgs e)
		{
			valuetime = CbOfflineActionTime.Text;
		}

		#endregion

		#region CbStartActionSSR_SelectedIndexChanged

		/// <summary>
		/// Register 6 bit 0 enables the SSR start action, and bit 8 selects On or Off. For example,
		/// "SSR Off" uses mask 0x0101 with value 0x0001, which sets the enable bit and clears bit
		/// 8. "None" clears only bit 0.
		/// </summary>
		private void CbStartActionSSR_SelectedIndexChanged(object sender, EventArgs e)
        {
			if (!reading)
			{
				if (CbStartActionSSR.Text == "None") SetMaskValue(0x01, 0x00, 6);
				if (CbStartActionSSR.Text == "SSR On") SetMaskValue(0x0101, 0x0101, 6);
				if (CbStartActionSSR.Text == "SSR Off") SetMaskValue(0x0101, 0x0001, 6);
			}
		}
		#endregion

		#region CbStartActionLED_SelectedIndexChanged

		/// <summary>
		/// Same pattern as the SSR box, using register 6 bits 1 and 9.
		/// </summary>
		private void CbStartActionLED_SelectedIndexChanged(object sender, EventArgs e)
        {
			if (!reading)
			{
				if (CbStartActionLED.Text == "None") SetMaskValue(0x02, 0x00, 6);
				if (CbStartActionLED.Text == "LED On") SetMaskValue(0x0202, 0x0202, 6);
				if (CbStartActionLED.Text == "LED Off") SetMaskValue(0x0202, 0x0002, 6);
			}
		}
		#endregion

		#region CbStartActionBEEP_SelectedIndexChanged

		/// <summary>
		/// Same pattern as the SSR box, using register 6 bits 2 and 10.
		/// </summary>
		private void CbStartActionBEEP_SelectedIndexChanged(object sender, EventArgs e)
        {
			if (!reading)
			{
				if (CbStartActionBEEP.Text == "None") SetMaskValue(0x04, 0x00, 6);
				if (CbStartActionBEEP.Text == "BEEP On") SetMaskValue(0x0404, 0x0404, 6);
				if (CbStartActionBEEP.Text == "BEEP Off") SetMaskValue(0x0404, 0x0004, 6);
			}
        }
		#endregion

		#region CbBaudrate_SelectedIndexChanged

		/// <summary>
		/// Maps the selected rate to the baud code in br. Nothing is sent to the device here; the
		/// code reaches register 3 only through writeAllToEeprom. Text that matches no rate leaves
		/// br unchanged.
		/// </summary>
		private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CbBaudrate.Text == "1200")
			{
				br = 10;
			}
			if (CbBaudrate.Text == "2400")
			{
				br = 11;
			}
			if (CbBaudrate.Text == "4800")
			{
				br = 12;
			}
			if (CbBaudrate.Text == "9600")
			{
				br = 13;
			}
			if (CbBaudrate.Text == "19200")
			{
				br = 14;
			}
			if (CbBaudrate.Text == "38400")
			{
				br = 15;
			}
			if (CbBaudrate.Text == "57600")
			{
				br = 16;
			}
			if (CbBaudrate.Text == "115200")
			{
				br = 17;
			}
		}


		#endregion

		#region BtInitialization_Click

		/// <summary>
		/// Writes 0x0010 to register 2, then rebuilds the variable and reads register 2 back. Bit
		/// 0x0400 of the value read back decides whether OK or Failed is reported.
		/// </summary>
		private void BtInitialization_Click(object sender, EventArgs e)
		{
			TbInitialization.AppendText("");
			TbInitialization.AppendText("Initializating eeprom...\r\n");
			y = 2;
			// This local z hides the field z, which keeps whatever value it had before.
			long z = 0x0010;
			CreateAndRegisterVariables();
			RuntimeValueAttributes o;
			long value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
			value = z;
			mStatus.SetInt64Value(ValueSelection.Secondary, value, o, ValueTransformation.Raw);
			mDriver.WriteItem(mStatusItem);
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			// Reads the Formatted value and converts it to text and back to int so that bit 0x0400
			// can be tested.
			string vysledek = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Formatted).ToString();
			if ((Convert.ToInt32(vysledek) & 0x0400) > 0) TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
			else TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");

		}
		#endregion

		#region BtCalibration_Click

		/// <summary>
		/// readdata is set to 0 for the whole calibration and set back to 1 afterwards. Because
		/// kalibruj catches its own exceptions, the line that sets it back is reached even when
		/// calibration fails.
		/// </summary>
		private void BtCalibration_Click(object sender, EventArgs e)
		{
			TbInitialization.Text = "";
			Galsavel.FormMain.readdata = 0;
			kalibruj();
			Galsavel.FormMain.readdata = 1;
		}
		#endregion

		#region showinit

		/// <summary>
		/// Reads register 2 into vysledek, trying up to three times while bit 1 (value 2) of
		/// o.Quality is set. The third attempt reads register 1 instead of register 2. Bit 0x100 of
		/// the last value read is then reported as the init-mode state.
		/// </summary>
		private void showinit()
		{
			y = 2;
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes o;
			vysledek = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Formatted).ToString();
			// A set bit 1 in the quality flags counts as a communication error here and triggers a
			// retry.
			bool flag = ((int)o.Quality & 2) == 2;
			if (flag)
			{
				TbInitialization.AppendText("Com error 1... read once more!(read init mode)\r\n");
				y = 2;
				CreateAndRegisterVariables();
				mDriver.UpdateItem(mStatusItem);
				vysledek = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Formatted).ToString();
				flag = ((int)o.Quality & 2) == 2;
			}
			if (flag)
			{
				TbInitialization.AppendText("Com error 2... read once more!(read init mode)\r\n");
				y = 1;
				CreateAndRegisterVariables();
				mDriver.UpdateItem(mStatusItem);
				vysledek = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Formatted).ToString();
				flag = ((int)o.Quality & 2) == 2;
			}
			if (flag)
			{
				TbInitialization.AppendText("Com error 3... read once more!(read init mode)\r\n");
			}
			if ((Convert.ToInt32(vysledek) & 0x0100) > 0)
			{
				TbInitialization.AppendText("Init mode: Switched to init mode\r\n");
			}
			else
			{
				TbInitialization.AppendText("Init mode: Must set init mode!\r\n");
			}
		}

		#endregion

		#region readiniceprom

		/// <summary>
		/// Reads register 2 into vysledek, retrying up to twice on the same quality bit that
		/// showinit checks. kalibruj tests bit 0x0400 of the result right after it runs iniceprom.
		/// </summary>
		private void readiniceprom()
		{
			y = 2;
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes o;
			vysledek = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Formatted).ToString();
			bool flag = ((int)o.Quality & 2) == 2;
			if (flag)
			{
				TbInitialization.AppendText("Com error 1... read once more!(read inic. eeprom)\r\n");
				CreateAndRegisterVariables();
				mDriver.UpdateItem(mStatusItem);
				vysledek = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Formatted).ToString();
				flag = ((int)o.Quality & 2) == 2;
			}
			if (flag)
			{
				TbInitialization.AppendText("Com error 2... read once more!(read inic. eeprom)\r\n");
				CreateAndRegisterVariables();
				mDriver.UpdateItem(mStatusItem);
				vysledek = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Formatted).ToString();
				mDriver.UpdateItem(mStatusItem);
				flag = ((int)o.Quality & 2) == 2;
			}
			if (flag)
			{
				TbInitialization.AppendText("Com error 3... write once more!(read inic. eeprom)\r\n");
			}
		}

		#endregion

		#region povolenikal

		/// <summary>
		/// Writes z = 0xA580 to register 2 without reading it first. kalibruj calls it before each
		/// call to offsetkalib and spankalib.
		/// </summary>
		private void povolenikal()
		{
			y = 2;
			z = 0xA580;
			CreateAndRegisterVariables();
			RuntimeValueAttributes o;
			long value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
			value = z;
			mStatus.SetInt64Value(ValueSelection.Secondary, value, o, ValueTransformation.Raw);
			mDriver.WriteItem(mStatusItem);
		}

		#endregion

		#region offsetkalib

		/// <summary>
		/// Same write pattern as povolenikal, with z = 0xA520.
		/// </summary>
		private void offsetkalib()
		{
			y = 2;
			z = 0xA520;
			CreateAndRegisterVariables();
			RuntimeValueAttributes o;
			long value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
			value = z;
			mStatus.SetInt64Value(ValueSelection.Secondary, value, o, ValueTransformation.Raw);
			mDriver.WriteItem(mStatusItem);
		}

		#endregion

		#region spankalib

		/// <summary>
		/// Same write pattern as povolenikal, with z = 0xA540.
		/// </summary>
		private void spankalib()
		{
			y = 2;
			z = 0xA540;
			CreateAndRegisterVariables();
			RuntimeValueAttributes o;
			long value = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Raw);
			value = z;
			mStatus.SetInt64Value(ValueSelection.Secondary, value, o, ValueTransformation.Raw);
			mDriver.WriteItem(mStatusItem);
		}

		#endregion

		#region hodnotakanalu

		/// <summary>
		/// Reads register 0xB (11) into vysledek, retrying up to twice while quality bit 1 is set.
		/// The retries reuse the item already registered and do not rebuild it.
		/// </summary>
		private void hodnotakanalu()
		{
			y = 0xB;
			CreateAndRegisterVariables();
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes o;
			vysledek = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Formatted).ToString();
			bool flag = ((int)o.Quality & 2) == 2;
			if (flag)
			{
				TbInitialization.AppendText("Com error 1... read once more!(read half value)\r\n");
				mDriver.UpdateItem(mStatusItem);
				vysledek = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Formatted).ToString();
				flag = ((int)o.Quality & 2) == 2;
			}
			if (flag)
			{
				TbInitialization.AppendText("Com error 2... read once more!(read half value)\r\n");
				mDriver.UpdateItem(mStatusItem);
				vysledek = mStatus.GetInt64(ValueSelection.Primary, out o, ValueTransformation.Formatted).ToString();
				flag = ((int)o.Quality & 2) == 2;
			}
			if (flag)
			{
				TbInitialization.AppendText("Com error 3... read once more!(read half value)\r\n");
			}
		}

		#endregion

		#region kalibruj

		/// <summary>
		/// Runs the full calibration in order. It confirms init mode, sends iniceprom and checks
		/// bit 0x0400 of register 2. It then steps the calibrator output through 0, 1500 and 1000
		/// with povolenikal/offsetkalib and povolenikal/spankalib between steps, and reads back
		/// register 11. Every exception is caught, reported and followed by turning the timer back
		/// on.
		/// </summary>
		private void kalibruj()
        {

			try {
				// Timer off so that no tick runs while the message boxes below pump messages. The
				// next line raises the driver's MaxTelegramDuration to 600 ms for the whole
				// sequence.
				ReadingTimer.Enabled = false;
				(mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(600);
				showinit();
				this.Refresh();
				iniceprom();
				readiniceprom();
				this.Refresh();
				// vysledek holds the register 2 value that readiniceprom read just before. Without
				// bit 0x0400 the calibrator is never contacted.
				if ((Convert.ToInt32(vysledek) & 0x0400)>0) {
					TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
					string message = "Connect calibrator on clips AI1 - AGND";
					string caption = "Connect calibrator";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					this.Refresh();
					// The port is opened and closed around each group of commands. Each command is
					// a text line ending in "\n", and the pauses give the calibrator time between
					// open, write and close.
					serialPort1.Open();
					System.Threading.Thread.Sleep(550);
					serialPort1.Write("REM\n");
					serialPort1.Close();
					TbInitialization.AppendText("Calibrator connected\r\n");
					this.Refresh();
					
				
				
					// When the checkbox is cleared, the measurement steps are skipped, but the
					// disconnect prompt and the closing calibrator commands still run.
					if (checkBox1.Checked)
					{
						System.Threading.Monitor.Enter(this);
						TbInitialization.AppendText("Calibration 1.range 0-1500 Ohm...\r\n");
						this.Refresh();
						serialPort1.Open();
						serialPort1.Write("RANGE_OUT OHM5000\n");
						serialPort1.Write("OUT +0.0000e+0000\n");
						System.Threading.Thread.Sleep(2000);
						serialPort1.Close();
						// Each register 2 command pair is sent while the calibrator output from
						// the step before is settling: 0 before offsetkalib and 1.5e3 before
						// spankalib.
						povolenikal();
						offsetkalib();
						serialPort1.Open();
						System.Threading.Thread.Sleep(2000);
						serialPort1.Write("OUT +1.5000e+0003\n");
						System.Threading.Thread.Sleep(2000);
						serialPort1.Close();
						povolenikal();
						spankalib();
						serialPort1.Open();
						System.Threading.Thread.Sleep(2000);
						serialPort1.Write("OUT +1.0000e+0003\n");
						System.Threading.Thread.Sleep(2000);
						serialPort1.Close();
						System.Threading.Thread.Sleep(1000);
						// After the output is set to 1.0e3, register 11 is read and its value is
						// checked against 5000.
						hodnotakanalu();
						System.Threading.Thread.Sleep(1000);
						// For example, vysledek "5050" gives a deviation of 50 and 50 / 100 =
						// 0.5°C, which is reported as OK. "5150" gives 1.5°C, which is reported as
						// too big.
						double temp = Convert.ToDouble(vysledek);
						double drift = temp - 5000.0;
						double teplota = (Math.Abs(temp - 5000.0) / 100.0);
						TbInitialization.AppendText("Deviation is :" + drift + "\r\n");
						TbInitialization.AppendText("Temperature deviation :" + teplota + "°C "+ "\r\n");
						TbInitialization.AppendText("Range 0-1500\r\n");
						if (teplota < 1) TbInitialization.AppendText("Deviation is : OK\r\n");
						else TbInitialization.AppendText("Deviation is : Too big !\r\n");
						System.Threading.Monitor.Exit(this);
					}
					
					this.Refresh();
					string message1 = "Disconnect calibrator!";
					string caption1 = "Disconnect calibrator";
					MessageBoxButtons buttons1 = MessageBoxButtons.OK;
					DialogResult result1;
					result1 = MessageBox.Show(message1, caption1, buttons1);
					TbInitialization.AppendText("Calibrator disconnected!\r\n");
					// The timer is turned on here and again after the if/else. Both are reached on
					// the success path.
					ReadingTimer.Enabled = true;
					TbInitialization.AppendText("Protection calibrator ...set 0 Ohm\r\n");
					this.Refresh();
					serialPort1.Open();
					System.Threading.Thread.Sleep(1000);
					// Before the port is finally closed, the output is set back to 0 and a last
					// "LOC\n" command is sent.
					serialPort1.Write("OUT +0.0000e+0000\n");
					this.Refresh();
					System.Threading.Thread.Sleep(1000);
					serialPort1.Write("LOC\n");
					serialPort1.Close();
					this.Refresh();
				}
				else
				{
					// Reached when bit 0x0400 of register 2 is clear after iniceprom. Nothing is
					// sent to the calibrator on this path.
					string message = "Initialization failure";
					string caption = "Initialization";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					TbInitialization.AppendText("Must set init mode!\r\n");
					TbInitialization.AppendText("Calibration break!\r\n");
				}
				this.Refresh();
				ReadingTimer.Enabled = true;
			}
			catch (Exception f) 
			{
				// The exception message is both appended to the log box and shown in a dialog.
				TbInitialization.AppendText(f.Message + "\r\n");
				string message = f.Message;
				string caption = "Exception!";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				ReadingTimer.Enabled = true;
			}
        }

		#endregion

		#region BtLatchZeroSSR_Click

		/// <summary>
		/// Two writes in a row to register 9: bit 8 is first cleared, then set again, so it ends
		/// set.
		/// </summary>
		private void BtLatchZeroSSR_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x100, 0, 9);
			SetMaskValue(0x100, 0x100, 9);
		}
		#endregion

		#region CbLatchStateSSR_SelectedIndexChanged

		/// <summary>
		/// Wired to CbLatchStateDI1. "Disabled" clears register 9 bit 8. Log(0) and Log(1) set that
		/// bit and write the chosen level to register 4 bit 0, which is the bit readnastaveni reads
		/// back.
		/// </summary>
		private void CbLatchStateSSR_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!reading)
			{
				if (CbLatchStateDI1.Text == "Disabled") SetMaskValue(0x100,0, 9);
				if (CbLatchStateDI1.Text == "Log(0)") { SetMaskValue(0x100, 0x100, 9); SetMaskValue(0x1, 0, 4); }
				if (CbLatchStateDI1.Text == "Log(1)") { SetMaskValue(0x100, 0x100, 9); SetMaskValue(0x1, 0x1, 4); }
			}
		}
		#endregion

		#region Register

		/// <summary>
		/// Read-only view of one register taken from the shared poll blocks of a channel. Each
		/// block is a long[3, n] table. Row 0 holds the station address in [0,0], the first
		/// register in [0,1] and the last offset in [0,2]. Row 1 holds the raw values and row 2
		/// the values written as text.
		/// </summary>
		private class Register
		{
			private int channel;
			private int adress;
			private int register;
			private long longvalue;
			private string stringvalue;

			/// <summary>
			/// Scans the channel's blocks for the first one whose station matches and whose range
			/// holds the register. For example, a block starting at 10 with last offset 3 covers
			/// registers 10 to 13, and register 12 is read from column 2. Without a match, both
			/// values stay at their defaults (0 and null).
			/// </summary>
			public Register(int kanal, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				channel = kanal;
				foreach (long[,] block in Galsavel.FormMain.Blocks[channel])
				{
					if (block[0, 0] == Convert.ToInt64(adress))
					{
						// The upper bound is inclusive (start + last offset). The block must
						// therefore have at least offset + 1 columns in rows 1 and 2.
						if (block[0, 1] <= register & register <= block[0, 2] + block[0, 1])
						{
							longvalue = block[1, register - block[0, 1]];
							stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
							return;
						}
					}
				}
			}

			/// <summary>
			/// Uses the channel passed in rather than the stored field, and leaves the stored
			/// channel as it was. When nothing matches, the values from the previous lookup are
			/// kept.
			/// </summary>
			public void Update(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				foreach (long[,] block in Galsavel.FormMain.Blocks[channel])
				{
					if (block[0, 0] == Convert.ToInt64(adress))
					{
						if (block[0, 1] <= register & register <= block[0, 2] + block[0, 1])
						{
							longvalue = block[1, register - block[0, 1]];
							stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
							return;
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

		#endregion

		#region Popis

		/// <summary>
		/// Writes and removes this module's entry in FormMain.FormResume. Entries are found by
		/// comparing the channel and address, as strings, with row 0 columns 0 and 1.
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

			/// <summary>
			/// Sets row 2 at statusindex of the first matching entry; statusindex must be 0 to 4
			/// for the string[3,5] table created in Load. If no entry matches, the value is kept in
			/// this object only.
			/// </summary>
			public void Update(int kanal, int adress, string statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;
				channel = kanal;
				foreach (string[,] res in Galsavel.FormMain.FormResume)
				{
					if (res[0, 0] == kanal.ToString())
					{
						if (res[0, 1] == adress.ToString())
						{
							res[2, statusindex] = statusvalue;
							return;
						}
					}
				}
			}

			/// <summary>
			/// Removes the first matching entry and returns at once, so the foreach does not
			/// continue over the changed collection. If there is no match, nothing changes.
			/// </summary>
			public void Remove(int kanal, int adress)
			{
				this.adress = adress;
				channel = kanal;
				foreach (string[,] res in Galsavel.FormMain.FormResume)
				{
					if (res[0, 0] == kanal.ToString())
					{
						if (res[0, 1] == adress.ToString())
						{
							Galsavel.FormMain.FormResume.Remove(res);
							return;
						}
					}
				}
			}

			public string StringValue
			{
				get { return statusvalue; }
			}
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Controls created by InitializeComponent. The handlers above reach them by these field
		/// names.
		/// </summary>
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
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
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Button BtCalibration;
		private System.Windows.Forms.Button BtInitialization;
		private System.Windows.Forms.TextBox TbInitialization;
		private System.Windows.Forms.Button BtMaxSize;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox TbActualTemp;
		private System.Windows.Forms.TextBox Description4;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Button BtBEEP;
		private System.Windows.Forms.Button BtLED;
		private System.Windows.Forms.Button BtSSR;
		private System.Windows.Forms.TextBox Description3;
		private System.Windows.Forms.TextBox Description2;
		private System.Windows.Forms.TextBox Description1;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label LbModul;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button BtWriteAllToEeprom;
		private System.Windows.Forms.ComboBox CbBaudrate;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox CbNewAddress;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button BtMinSize;
		private System.Windows.Forms.Timer ReadingTimer;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.ComboBox CbStartActionBEEP;
		private System.Windows.Forms.ComboBox CbStartActionSSR;
		private System.Windows.Forms.ComboBox CbStartActionLED;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.ComboBox CbOfflineActionTime;
		private System.Windows.Forms.ComboBox CbOfflineActionBEEP;
		private System.Windows.Forms.ComboBox CbOfflineActionSSR;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox CbOfflineActionLED;
		/// <summary>
		/// Created by InitializeComponent, then replaced in Load by FormMain.calibratorport, which
		/// kalibruj then opens and closes.
		/// </summary>
		private System.IO.Ports.SerialPort serialPort1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox CbLatchStateDI1;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Button BtLatchDI1;
		private System.Windows.Forms.Button BtLatchZeroSSR;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Button BtDI1;
		private System.Windows.Forms.TextBox vstup1;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.TextBox TbExtTemp;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox1;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer's container, which holds ReadingTimer and the designer's
		/// serialPort1, before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the events. ReadingTimer ticks every 500 ms, and the
		/// progress bar's Maximum is 28, while the file loops only reach 11. BtWriteAllToEeprom
		/// shares the menu's writeAllToEeprom handler, and CbLatchStateDI1 uses
		/// CbLatchStateSSR_SelectedIndexChanged. The Start and Offline combo boxes are
		/// DropDownList, while CbOfflineActionTime, CbBaudrate and CbNewAddress accept typed text.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUI410));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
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
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.BtCalibration = new System.Windows.Forms.Button();
			this.BtInitialization = new System.Windows.Forms.Button();
			this.TbInitialization = new System.Windows.Forms.TextBox();
			this.BtMaxSize = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.BtBEEP = new System.Windows.Forms.Button();
			this.BtLED = new System.Windows.Forms.Button();
			this.BtSSR = new System.Windows.Forms.Button();
			this.Description3 = new System.Windows.Forms.TextBox();
			this.Description2 = new System.Windows.Forms.TextBox();
			this.Description1 = new System.Windows.Forms.TextBox();
			this.TbActualTemp = new System.Windows.Forms.TextBox();
			this.Description4 = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label48 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.LbModul = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
			this.CbBaudrate = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.CbNewAddress = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.BtMinSize = new System.Windows.Forms.Button();
			this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.CbStartActionBEEP = new System.Windows.Forms.ComboBox();
			this.CbStartActionSSR = new System.Windows.Forms.ComboBox();
			this.CbStartActionLED = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label27 = new System.Windows.Forms.Label();
			this.CbOfflineActionTime = new System.Windows.Forms.ComboBox();
			this.CbOfflineActionBEEP = new System.Windows.Forms.ComboBox();
			this.CbOfflineActionSSR = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.CbOfflineActionLED = new System.Windows.Forms.ComboBox();
			this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.CbLatchStateDI1 = new System.Windows.Forms.ComboBox();
			this.label20 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.BtLatchDI1 = new System.Windows.Forms.Button();
			this.BtLatchZeroSSR = new System.Windows.Forms.Button();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.BtDI1 = new System.Windows.Forms.Button();
			this.vstup1 = new System.Windows.Forms.TextBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.TbExtTemp = new System.Windows.Forms.TextBox();
			this.statusStrip1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1,
			this.toolStripProgressBar1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 381);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(622, 22);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 160;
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
			this.toolStripProgressBar1.Maximum = 28;
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
			this.toolStripProgressBar1.Visible = false;
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mainToolStripMenuItem,
			this.toolsToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(622, 24);
			this.menuStrip1.TabIndex = 159;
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
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.checkBox1);
			this.groupBox7.Controls.Add(this.BtCalibration);
			this.groupBox7.Controls.Add(this.BtInitialization);
			this.groupBox7.Controls.Add(this.TbInitialization);
			this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox7.Location = new System.Drawing.Point(-1, 272);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(619, 111);
			this.groupBox7.TabIndex = 158;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Initialization";
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.checkBox1.Location = new System.Drawing.Point(521, 58);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(63, 17);
			this.checkBox1.TabIndex = 55;
			this.checkBox1.Text = "Pt 1000";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// BtCalibration
			// 
			this.BtCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtCalibration.Location = new System.Drawing.Point(521, 81);
			this.BtCalibration.Name = "BtCalibration";
			this.BtCalibration.Size = new System.Drawing.Size(86, 23);
			this.BtCalibration.TabIndex = 54;
			this.BtCalibration.Text = "Calibration";
			this.BtCalibration.UseVisualStyleBackColor = true;
			this.BtCalibration.Click += new System.EventHandler(this.BtCalibration_Click);
			// 
			// BtInitialization
			// 
			this.BtInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtInitialization.Location = new System.Drawing.Point(521, 19);
			this.BtInitialization.Name = "BtInitialization";
			this.BtInitialization.Size = new System.Drawing.Size(86, 23);
			this.BtInitialization.TabIndex = 53;
			this.BtInitialization.Text = "Initialization";
			this.BtInitialization.UseVisualStyleBackColor = true;
			this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
			// 
			// TbInitialization
			// 
			this.TbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.TbInitialization.Location = new System.Drawing.Point(6, 19);
			this.TbInitialization.Multiline = true;
			this.TbInitialization.Name = "TbInitialization";
			this.TbInitialization.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TbInitialization.Size = new System.Drawing.Size(509, 87);
			this.TbInitialization.TabIndex = 52;
			// 
			// BtMaxSize
			// 
			this.BtMaxSize.Location = new System.Drawing.Point(236, 243);
			this.BtMaxSize.Name = "BtMaxSize";
			this.BtMaxSize.Size = new System.Drawing.Size(70, 23);
			this.BtMaxSize.TabIndex = 156;
			this.BtMaxSize.Text = ">>";
			this.BtMaxSize.UseVisualStyleBackColor = true;
			this.BtMaxSize.Visible = false;
			this.BtMaxSize.Click += new System.EventHandler(this.BtMaxSize_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.BtBEEP);
			this.groupBox1.Controls.Add(this.BtLED);
			this.groupBox1.Controls.Add(this.BtSSR);
			this.groupBox1.Controls.Add(this.Description3);
			this.groupBox1.Controls.Add(this.Description2);
			this.groupBox1.Controls.Add(this.Description1);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox1.Location = new System.Drawing.Point(0, 27);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(150, 85);
			this.groupBox1.TabIndex = 155;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Digital outputs";
			// 
			// BtBEEP
			// 
			this.BtBEEP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtBEEP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtBEEP.Location = new System.Drawing.Point(6, 56);
			this.BtBEEP.Name = "BtBEEP";
			this.BtBEEP.Size = new System.Drawing.Size(46, 21);
			this.BtBEEP.TabIndex = 32;
			this.BtBEEP.Text = "BEEP";
			this.BtBEEP.UseVisualStyleBackColor = true;
			this.BtBEEP.Click += new System.EventHandler(this.BtBEEP_Click);
			// 
			// BtLED
			// 
			this.BtLED.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtLED.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtLED.Location = new System.Drawing.Point(6, 35);
			this.BtLED.Name = "BtLED";
			this.BtLED.Size = new System.Drawing.Size(46, 21);
			this.BtLED.TabIndex = 31;
			this.BtLED.Text = "LED";
			this.BtLED.UseVisualStyleBackColor = true;
			this.BtLED.Click += new System.EventHandler(this.BtLED_Click);
			// 
			// BtSSR
			// 
			this.BtSSR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtSSR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtSSR.Location = new System.Drawing.Point(6, 14);
			this.BtSSR.Name = "BtSSR";
			this.BtSSR.Size = new System.Drawing.Size(46, 21);
			this.BtSSR.TabIndex = 27;
			this.BtSSR.Text = "SSR";
			this.BtSSR.UseVisualStyleBackColor = true;
			this.BtSSR.Click += new System.EventHandler(this.BtSSR_Click);
			// 
			// Description3
			// 
			this.Description3.Location = new System.Drawing.Point(70, 56);
			this.Description3.Name = "Description3";
			this.Description3.Size = new System.Drawing.Size(73, 20);
			this.Description3.TabIndex = 20;
			this.Description3.Text = "Beep";
			// 
			// Description2
			// 
			this.Description2.Location = new System.Drawing.Point(70, 35);
			this.Description2.Name = "Description2";
			this.Description2.Size = new System.Drawing.Size(73, 20);
			this.Description2.TabIndex = 19;
			this.Description2.Text = "LED";
			// 
			// Description1
			// 
			this.Description1.Location = new System.Drawing.Point(70, 15);
			this.Description1.Name = "Description1";
			this.Description1.Size = new System.Drawing.Size(73, 20);
			this.Description1.TabIndex = 18;
			this.Description1.Text = "Relay";
			// 
			// TbActualTemp
			// 
			this.TbActualTemp.Enabled = false;
			this.TbActualTemp.Location = new System.Drawing.Point(5, 18);
			this.TbActualTemp.Name = "TbActualTemp";
			this.TbActualTemp.ReadOnly = true;
			this.TbActualTemp.Size = new System.Drawing.Size(46, 20);
			this.TbActualTemp.TabIndex = 18;
			// 
			// Description4
			// 
			this.Description4.Location = new System.Drawing.Point(69, 18);
			this.Description4.Name = "Description4";
			this.Description4.Size = new System.Drawing.Size(73, 20);
			this.Description4.TabIndex = 34;
			this.Description4.Text = "Actual temp";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label35.Location = new System.Drawing.Point(51, 21);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(18, 13);
			this.label35.TabIndex = 29;
			this.label35.Text = "°C";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label48);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.LbModul);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Controls.Add(this.BtWriteAllToEeprom);
			this.groupBox4.Controls.Add(this.CbBaudrate);
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Controls.Add(this.CbNewAddress);
			this.groupBox4.Controls.Add(this.label9);
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox4.Location = new System.Drawing.Point(156, 27);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(150, 210);
			this.groupBox4.TabIndex = 154;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Settings";
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label48.Location = new System.Drawing.Point(92, 19);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(36, 13);
			this.label48.TabIndex = 38;
			this.label48.Text = "UI410";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label6.Location = new System.Drawing.Point(92, 61);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(13, 13);
			this.label6.TabIndex = 29;
			this.label6.Text = "0";
			// 
			// LbModul
			// 
			this.LbModul.AutoSize = true;
			this.LbModul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbModul.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LbModul.Location = new System.Drawing.Point(6, 19);
			this.LbModul.Name = "LbModul";
			this.LbModul.Size = new System.Drawing.Size(39, 13);
			this.LbModul.TabIndex = 24;
			this.LbModul.Text = "Modul:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label5.Location = new System.Drawing.Point(6, 61);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 13);
			this.label5.TabIndex = 28;
			this.label5.Text = "Address:";
			// 
			// BtWriteAllToEeprom
			// 
			this.BtWriteAllToEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtWriteAllToEeprom.Image = ((System.Drawing.Image)(resources.GetObject("BtWriteAllToEeprom.Image")));
			this.BtWriteAllToEeprom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BtWriteAllToEeprom.Location = new System.Drawing.Point(9, 126);
			this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
			this.BtWriteAllToEeprom.Size = new System.Drawing.Size(135, 23);
			this.BtWriteAllToEeprom.TabIndex = 34;
			this.BtWriteAllToEeprom.Text = "Write all to eeprom";
			this.BtWriteAllToEeprom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
			this.BtWriteAllToEeprom.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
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
			this.CbBaudrate.TabIndex = 32;
			this.CbBaudrate.Text = "9600";
			this.CbBaudrate.Visible = false;
			this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label4.Location = new System.Drawing.Point(92, 40);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(13, 13);
			this.label4.TabIndex = 27;
			this.label4.Text = "0";
			// 
			// CbNewAddress
			// 
			this.CbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbNewAddress.FormattingEnabled = true;
			this.CbNewAddress.Items.AddRange(new object[] {
			"1",
			"2",
			"3",
			"4",
			"5",
			"6",
			"7",
			"8",
			"9"});
			this.CbNewAddress.Location = new System.Drawing.Point(81, 79);
			this.CbNewAddress.Name = "CbNewAddress";
			this.CbNewAddress.Size = new System.Drawing.Size(62, 21);
			this.CbNewAddress.TabIndex = 33;
			this.CbNewAddress.Text = "1";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label9.Location = new System.Drawing.Point(6, 82);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(72, 13);
			this.label9.TabIndex = 31;
			this.label9.Text = "New address:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label8.Location = new System.Drawing.Point(6, 105);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(53, 13);
			this.label8.TabIndex = 30;
			this.label8.Text = "Baudrate:";
			this.label8.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label3.Location = new System.Drawing.Point(6, 40);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(52, 13);
			this.label3.TabIndex = 26;
			this.label3.Text = "Firmware:";
			// 
			// BtMinSize
			// 
			this.BtMinSize.Location = new System.Drawing.Point(236, 243);
			this.BtMinSize.Name = "BtMinSize";
			this.BtMinSize.Size = new System.Drawing.Size(70, 23);
			this.BtMinSize.TabIndex = 157;
			this.BtMinSize.Text = "<<";
			this.BtMinSize.UseVisualStyleBackColor = true;
			this.BtMinSize.Visible = false;
			this.BtMinSize.Click += new System.EventHandler(this.BtMinSize_Click);
			// 
			// ReadingTimer
			// 
			this.ReadingTimer.Interval = 500;
			this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.CbStartActionBEEP);
			this.groupBox5.Controls.Add(this.CbStartActionSSR);
			this.groupBox5.Controls.Add(this.CbStartActionLED);
			this.groupBox5.Controls.Add(this.label13);
			this.groupBox5.Controls.Add(this.label15);
			this.groupBox5.Controls.Add(this.label14);
			this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox5.Location = new System.Drawing.Point(312, 143);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(150, 94);
			this.groupBox5.TabIndex = 163;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Start action";
			// 
			// CbStartActionBEEP
			// 
			this.CbStartActionBEEP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbStartActionBEEP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbStartActionBEEP.FormattingEnabled = true;
			this.CbStartActionBEEP.Items.AddRange(new object[] {
			"None",
			"BEEP On",
			"BEEP Off"});
			this.CbStartActionBEEP.Location = new System.Drawing.Point(70, 58);
			this.CbStartActionBEEP.Name = "CbStartActionBEEP";
			this.CbStartActionBEEP.Size = new System.Drawing.Size(68, 21);
			this.CbStartActionBEEP.TabIndex = 28;
			this.CbStartActionBEEP.SelectedIndexChanged += new System.EventHandler(this.CbStartActionBEEP_SelectedIndexChanged);
			// 
			// CbStartActionSSR
			// 
			this.CbStartActionSSR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbStartActionSSR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbStartActionSSR.FormattingEnabled = true;
			this.CbStartActionSSR.Items.AddRange(new object[] {
			"None",
			"SSR On",
			"SSR Off"});
			this.CbStartActionSSR.Location = new System.Drawing.Point(70, 16);
			this.CbStartActionSSR.Name = "CbStartActionSSR";
			this.CbStartActionSSR.Size = new System.Drawing.Size(68, 21);
			this.CbStartActionSSR.TabIndex = 26;
			this.CbStartActionSSR.SelectedIndexChanged += new System.EventHandler(this.CbStartActionSSR_SelectedIndexChanged);
			// 
			// CbStartActionLED
			// 
			this.CbStartActionLED.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbStartActionLED.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbStartActionLED.FormattingEnabled = true;
			this.CbStartActionLED.Items.AddRange(new object[] {
			"None",
			"LED On",
			"LED Off"});
			this.CbStartActionLED.Location = new System.Drawing.Point(70, 37);
			this.CbStartActionLED.Name = "CbStartActionLED";
			this.CbStartActionLED.Size = new System.Drawing.Size(68, 21);
			this.CbStartActionLED.TabIndex = 27;
			this.CbStartActionLED.SelectedIndexChanged += new System.EventHandler(this.CbStartActionLED_SelectedIndexChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label13.Location = new System.Drawing.Point(6, 19);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(29, 13);
			this.label13.TabIndex = 0;
			this.label13.Text = "SSR";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label15.Location = new System.Drawing.Point(6, 61);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(35, 13);
			this.label15.TabIndex = 0;
			this.label15.Text = "BEEP";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label14.Location = new System.Drawing.Point(6, 40);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(28, 13);
			this.label14.TabIndex = 0;
			this.label14.Text = "LED";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label27);
			this.groupBox3.Controls.Add(this.CbOfflineActionTime);
			this.groupBox3.Controls.Add(this.CbOfflineActionBEEP);
			this.groupBox3.Controls.Add(this.CbOfflineActionSSR);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.CbOfflineActionLED);
			this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox3.Location = new System.Drawing.Point(312, 27);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(150, 110);
			this.groupBox3.TabIndex = 162;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Offline action";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label27.Location = new System.Drawing.Point(6, 82);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(30, 13);
			this.label27.TabIndex = 39;
			this.label27.Text = "Time";
			// 
			// CbOfflineActionTime
			// 
			this.CbOfflineActionTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbOfflineActionTime.FormattingEnabled = true;
			this.CbOfflineActionTime.Items.AddRange(new object[] {
			"1",
			"2",
			"3",
			"4",
			"5",
			"6",
			"7",
			"8",
			"9",
			"10",
			"60"});
			this.CbOfflineActionTime.Location = new System.Drawing.Point(70, 79);
			this.CbOfflineActionTime.Name = "CbOfflineActionTime";
			this.CbOfflineActionTime.Size = new System.Drawing.Size(68, 21);
			this.CbOfflineActionTime.TabIndex = 40;
			this.CbOfflineActionTime.Enter += new System.EventHandler(this.CbOfflineActionTime_Enter);
			this.CbOfflineActionTime.TextChanged += new System.EventHandler(this.CbOfflineActionTime_TextChanged);
			// 
			// CbOfflineActionBEEP
			// 
			this.CbOfflineActionBEEP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbOfflineActionBEEP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbOfflineActionBEEP.FormattingEnabled = true;
			this.CbOfflineActionBEEP.Items.AddRange(new object[] {
			"None",
			"BEEP On",
			"BEEP Off"});
			this.CbOfflineActionBEEP.Location = new System.Drawing.Point(70, 58);
			this.CbOfflineActionBEEP.Name = "CbOfflineActionBEEP";
			this.CbOfflineActionBEEP.Size = new System.Drawing.Size(68, 21);
			this.CbOfflineActionBEEP.TabIndex = 24;
			this.CbOfflineActionBEEP.SelectedIndexChanged += new System.EventHandler(this.CbOfflineActionBEEP_SelectedIndexChanged);
			// 
			// CbOfflineActionSSR
			// 
			this.CbOfflineActionSSR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbOfflineActionSSR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbOfflineActionSSR.FormattingEnabled = true;
			this.CbOfflineActionSSR.Items.AddRange(new object[] {
			"None",
			"SSR On",
			"SSR Off"});
			this.CbOfflineActionSSR.Location = new System.Drawing.Point(70, 16);
			this.CbOfflineActionSSR.Name = "CbOfflineActionSSR";
			this.CbOfflineActionSSR.Size = new System.Drawing.Size(68, 21);
			this.CbOfflineActionSSR.TabIndex = 22;
			this.CbOfflineActionSSR.SelectedIndexChanged += new System.EventHandler(this.CbOfflineActionSSR_SelectedIndexChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label11.Location = new System.Drawing.Point(6, 61);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(35, 13);
			this.label11.TabIndex = 0;
			this.label11.Text = "BEEP";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label10.Location = new System.Drawing.Point(6, 40);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(28, 13);
			this.label10.TabIndex = 0;
			this.label10.Text = "LED";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(6, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "SSR";
			// 
			// CbOfflineActionLED
			// 
			this.CbOfflineActionLED.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbOfflineActionLED.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbOfflineActionLED.FormattingEnabled = true;
			this.CbOfflineActionLED.Items.AddRange(new object[] {
			"None",
			"LED On",
			"LED Off"});
			this.CbOfflineActionLED.Location = new System.Drawing.Point(70, 37);
			this.CbOfflineActionLED.Name = "CbOfflineActionLED";
			this.CbOfflineActionLED.Size = new System.Drawing.Size(68, 21);
			this.CbOfflineActionLED.TabIndex = 23;
			this.CbOfflineActionLED.SelectedIndexChanged += new System.EventHandler(this.CbOfflineActionLED_SelectedIndexChanged);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.CbLatchStateDI1);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox2.Location = new System.Drawing.Point(468, 143);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(150, 94);
			this.groupBox2.TabIndex = 165;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Latch state";
			// 
			// CbLatchStateDI1
			// 
			this.CbLatchStateDI1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbLatchStateDI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbLatchStateDI1.FormattingEnabled = true;
			this.CbLatchStateDI1.Items.AddRange(new object[] {
			"Disabled",
			"Log(1)",
			"Log(0)"});
			this.CbLatchStateDI1.Location = new System.Drawing.Point(70, 16);
			this.CbLatchStateDI1.Name = "CbLatchStateDI1";
			this.CbLatchStateDI1.Size = new System.Drawing.Size(68, 21);
			this.CbLatchStateDI1.TabIndex = 30;
			this.CbLatchStateDI1.SelectedIndexChanged += new System.EventHandler(this.CbLatchStateSSR_SelectedIndexChanged);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label20.Location = new System.Drawing.Point(6, 19);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(24, 13);
			this.label20.TabIndex = 0;
			this.label20.Text = "DI1";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.BtLatchDI1);
			this.groupBox6.Controls.Add(this.BtLatchZeroSSR);
			this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox6.Location = new System.Drawing.Point(468, 27);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(150, 110);
			this.groupBox6.TabIndex = 164;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Latch";
			// 
			// BtLatchDI1
			// 
			this.BtLatchDI1.Enabled = false;
			this.BtLatchDI1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtLatchDI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtLatchDI1.Location = new System.Drawing.Point(6, 15);
			this.BtLatchDI1.Name = "BtLatchDI1";
			this.BtLatchDI1.Size = new System.Drawing.Size(53, 21);
			this.BtLatchDI1.TabIndex = 0;
			this.BtLatchDI1.Text = "DI1";
			this.BtLatchDI1.UseVisualStyleBackColor = true;
			// 
			// BtLatchZeroSSR
			// 
			this.BtLatchZeroSSR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtLatchZeroSSR.Location = new System.Drawing.Point(70, 16);
			this.BtLatchZeroSSR.Name = "BtLatchZeroSSR";
			this.BtLatchZeroSSR.Size = new System.Drawing.Size(68, 20);
			this.BtLatchZeroSSR.TabIndex = 22;
			this.BtLatchZeroSSR.Text = "Zero";
			this.BtLatchZeroSSR.UseVisualStyleBackColor = true;
			this.BtLatchZeroSSR.Click += new System.EventHandler(this.BtLatchZeroSSR_Click);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.BtDI1);
			this.groupBox8.Controls.Add(this.vstup1);
			this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox8.Location = new System.Drawing.Point(0, 114);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(150, 48);
			this.groupBox8.TabIndex = 166;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Digital input";
			// 
			// BtDI1
			// 
			this.BtDI1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtDI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtDI1.Location = new System.Drawing.Point(6, 18);
			this.BtDI1.Name = "BtDI1";
			this.BtDI1.Size = new System.Drawing.Size(46, 21);
			this.BtDI1.TabIndex = 27;
			this.BtDI1.Text = "DI1";
			this.BtDI1.UseVisualStyleBackColor = true;
			// 
			// vstup1
			// 
			this.vstup1.Location = new System.Drawing.Point(69, 19);
			this.vstup1.Name = "vstup1";
			this.vstup1.Size = new System.Drawing.Size(73, 20);
			this.vstup1.TabIndex = 20;
			this.vstup1.Text = "DI1";
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.TbExtTemp);
			this.groupBox9.Controls.Add(this.label2);
			this.groupBox9.Controls.Add(this.TbActualTemp);
			this.groupBox9.Controls.Add(this.textBox1);
			this.groupBox9.Controls.Add(this.label35);
			this.groupBox9.Controls.Add(this.Description4);
			this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox9.Location = new System.Drawing.Point(0, 164);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(150, 73);
			this.groupBox9.TabIndex = 166;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Temp";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(69, 44);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(73, 20);
			this.textBox1.TabIndex = 34;
			this.textBox1.Text = "Ext. temp";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label2.Location = new System.Drawing.Point(51, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(18, 13);
			this.label2.TabIndex = 29;
			this.label2.Text = "°C";
			// 
			// TbExtTemp
			// 
			this.TbExtTemp.Enabled = false;
			this.TbExtTemp.Location = new System.Drawing.Point(5, 44);
			this.TbExtTemp.Name = "TbExtTemp";
			this.TbExtTemp.ReadOnly = true;
			this.TbExtTemp.Size = new System.Drawing.Size(46, 20);
			this.TbExtTemp.TabIndex = 18;
			// 
			// FormUI410
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(622, 403);
			this.Controls.Add(this.groupBox9);
			this.Controls.Add(this.groupBox8);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.BtMaxSize);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.BtMinSize);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(320, 320);
			this.Name = "FormUI410";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormUI410";
			this.Load += new System.EventHandler(this.FormUI410_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormUI410_FormClosed);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
