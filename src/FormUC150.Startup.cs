/*
 * Drives a window for one UC150 module reached over Modbus. The constructor binds a
 * ModbusUpdateDriver to the serial or TCP channel chosen for the channel index. The Load handler
 * then uses that driver to read firmware registers, sizes the window by the access level in heslo,
 * adds a signal table to FormMain.FormResume and enables the reading timer. The tick handler reads
 * holding registers through FormUC150.Register, decodes flags, BCD clock fields and signed
 * hundredths into controls, and passes selected values to Popis under column indices that match
 * that signal table. Every direct driver read or write goes through registration helpers that
 * replace the shared mStatus, mStatusItem and m100Variables fields on each call, so a value must
 * be read right after its own registration. adresamoduluUC150 must be set before any of these
 * helpers run, because it becomes the Modbus station number.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.IO.Ports;

namespace Caldelio
{

	public partial class FormUC150 : System.Windows.Forms.Form
	{
		private IContainer components = null;

		/// <summary>
		/// The channel index comes from the static FormTransferChannel.kanal, not from the
		/// frmTransfer instance. The driver is built here so that it exists before the Load handler
		/// starts reading registers.
		/// </summary>
		public FormUC150(FormTransferChannel frmTransfer)
		{
			kanal = FormTransferChannel.kanal;
			channel1 = kanal;
			this.frmTransfer = frmTransfer;
			InitializeComponent();
			CreateAndOpenChannelAndDriver();
		}

		/// <summary>
		/// Builds one variable addressed to a single holding register at station adresamoduluUC150.
		/// It reads with Modbus function 3 (read holding registers) and writes with function 16
		/// (write multiple registers) at the same address. The variable is wrapped in an
		/// UpdaterItem and registered with the driver as a one-item list. Each call replaces
		/// mStatus and mStatusItem, so only the most recently registered register is reachable
		/// through those fields. Convert.ToByte throws OverflowException if the address is negative
		/// or above 255.
		/// </summary>
		private void CreateAndRegisterVariables(int register)
		{
			mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0, Guid.Empty);

			UpdaterItemsList updateItemsList = new UpdaterItemsList();

			ModbusHWAddress mWAddressingMode1 = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress();
			mWAddressingMode1.StationNumber = Convert.ToByte(adresamoduluUC150);
			mWAddressingMode1.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.HoldingRegister;
			mWAddressingMode1.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegistersCode;
			mWAddressingMode1.ReadStartingAddress = register;
			mWAddressingMode1.ReadQuantityInputs = 1;
			mWAddressingMode1.WriteStartingAddress = register;
			mWAddressingMode1.WriteFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.WriteMultipleRegistersCode;
			mStatus.CommunicationParameters = mWAddressingMode1;

			mStatusItem = new UpdaterItem(mStatus);
			updateItemsList.Add(mStatusItem);

			mDriver.RegisterData(updateItemsList);
		}

		/// <summary>
		/// Reads register 1 and shows it in decimal and hex: a raw 4660 gives "Firmware: 4660" and
		/// "(1234)". It then re-registers for register 5 and shows that value in LbFirmware.
		/// Register 1 must be displayed before the second registration, because the second one
		/// overwrites mStatus and value.
		/// </summary>
		private void readfirmware()
		{
			CreateAndRegisterVariables(1);
			mDriver.UpdateItem(mStatusItem);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes runtimeValueAttributes;
			value = mStatus.GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			label96.Text = "Firmware: " + Convert.ToString(value);
			label97.Text = "(" + string.Format("{0:X}", value) + ")";

			CreateAndRegisterVariables(5);
			mDriver.UpdateItem(mStatusItem);
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			LbFirmware.Text = value.ToString();
		}

		/// <summary>
		/// The text in COMCHANNEL[channel1, 0] chooses the channel. "Serial" uses
		/// mSerialChannel[kanal], while both "TCP Gate" and "TCP" use mTCPChannel[kanal]. The
		/// comparisons are exact, so at most one branch runs, and any other text creates no driver
		/// here. channel1 and kanal hold the same index, set in the constructor.
		/// </summary>
		private void CreateAndOpenChannelAndDriver()
		{
			// Serial
			if (Galsavel.FormMain.COMCHANNEL[channel1, 0] == "Serial")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[kanal];
				mDriver.InitDriver(null);
			}
			// TCP Gate
			if (Galsavel.FormMain.COMCHANNEL[channel1, 0] == "TCP Gate")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
				mDriver.InitDriver(null);
			}
			// TCP
			if (Galsavel.FormMain.COMCHANNEL[channel1, 0] == "TCP")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
				mDriver.InitDriver(null);
			}
		}

		/// <summary>
		/// Copies the description text boxes into the CONTROLSYSTEM row whose index is the module
		/// address: column 0 gets the address as text, then columns 3, 8, 9 and 12 to 17. The array
		/// must therefore have a row for that address.
		/// </summary>
		private void writecontrolsystem()
		{
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC150, 0] = Convert.ToString(adresamoduluUC150);
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC150, 3] = Description3.Text;
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC150, 8] = Description8.Text;
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC150, 9] = Description9.Text;
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC150, 12] = Description12.Text;
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC150, 13] = Description13.Text;
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC150, 14] = Description14.Text;
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC150, 15] = Description15.Text;
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC150, 16] = Description16.Text;
			Galsavel.FormMain.CONTROLSYSTEM[adresamoduluUC150, 17] = Description17.Text;
		}

		/// <summary>
		/// adresamoduluUC150 is assigned first because readfirmware, called later here, uses it as
		/// the Modbus station number.
		/// </summary>
		private void FormUC150_Load(System.Object sender, System.EventArgs e)
		{
			adresamoduluUC150 = FormTransferChannel.adress;

			FormUC150 fCaldelio = this;
			playpresencemode = 0;
			presencemode();
			playpresencemode = 0;
			allowedmodes();
			playpresencemode = 1;

			//heslo1
			if (Galsavel.FormMain.heslo == 0)
			{
				// Access level 0 locks the window at 320x500 and hides the resize buttons.
				fCaldelio.MaximumSize = new Size(320, 500);
				fCaldelio.MinimumSize = new Size(320, 500);
				fCaldelio.Size = new Size(320, 500);
				BtMinSize.Visible = false;
				BtMaxSize.Visible = false;
			}

			// heslo Service
			if (Galsavel.FormMain.heslo == 1)
			{
				// With MinimumSize at 725x625, Windows Forms raises the requested 725x500 to
				// 725x625. Levels other than 0, 1 and 2 keep the designer's size.
				fCaldelio.MaximumSize = new Size(725, 625);
				fCaldelio.MinimumSize = new Size(725, 625);
				fCaldelio.Size = new Size(725, 500);
				initializationToolStripMenuItem.Visible = true;
			}

			// heslo 2
			if (Galsavel.FormMain.heslo == 2)
			{
				fCaldelio.MaximumSize = new Size(725, 500);
				fCaldelio.MinimumSize = new Size(725, 500);
				fCaldelio.Size = new Size(725, 500);
				initializationToolStripMenuItem.Visible = true;
			}
			readfirmware();

			fCaldelio.Text = "UC150 (" + Convert.ToString(adresamoduluUC150) + ")";
			// Row 0 holds the channel, the address, the module label and the signal count "8". Row
			// 1 names the eight signals, and row 2 is left empty here. Each name's column index is
			// the index the tick handler passes to popis.Update: 0 heat output bit, 1 and 2 the
			// register 8 bytes, 3 and 4 the temperatures, 5 uptime, 6 and 7 the request bits.
			string[,] UC150FResume = new string[3, 8];
			UC150FResume[0, 0] = kanal.ToString();
			UC150FResume[0, 1] = adresamoduluUC150.ToString();
			UC150FResume[0, 2] = LbModul.Text;
			UC150FResume[0, 3] = "8";

			UC150FResume[1, 0] = "DOHEAT";
			UC150FResume[1, 1] = "PIDOUTHEAT";
			UC150FResume[1, 2] = "PIDOUTCOOL";
			UC150FResume[1, 3] = "ACTUALTEMP";
			UC150FResume[1, 4] = "ACTUALOUTTEMP";
			UC150FResume[1, 5] = "UPTIME";
			UC150FResume[1, 6] = "HEATREQUEST";
			UC150FResume[1, 7] = "COOLREQUEST";
			
			Galsavel.FormMain.FormResume.Add(UC150FResume);
			serialPort1 = Galsavel.FormMain.calibratorport;
			ReadingTimer.Enabled = true;
		}

		/// <summary>
		/// Calls SetMaskValue with mask 1 and value 1 on register 2, which forces bit 0 of that
		/// register to 1 and keeps its other bits.
		/// </summary>
		private void iniceprom()
		{
			SetMaskValue(1, 1, 2);
		}

		/// <summary>
		/// Registers length consecutive registers starting at startadress. Entry i reads from
		/// startadress + i with quantity length - i, so entry 0 spans the whole block. For (11, 9)
		/// this covers registers 11 to 19, and entry 3 starts at 14 with quantity 6. Entry 0's
		/// address is also given to mStatus, which is registered first, so the list holds length +
		/// 1 items. Callers update only mStatusItem and then read the m100Variables entries. No
		/// write address is set. With length 0 the array is empty, mStatus and mStatusItem keep
		/// their previous values, and an empty list is registered.
		/// </summary>
		private void CreateAndRegisterVariables100(int startadress, int length)
		{
			m100Variables = new Int64CommunicationVariable[length];
			UpdaterItemsList updateItemsList = new UpdaterItemsList();

			for (int i = 0; i < length; i++)
			{
				if (i == 0)
				{
					mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadOnly, 0, Guid.Empty);
				}
				m100Variables[i] = new Int64CommunicationVariable(Convert.ToString(i), "", ValueAccess.ReadOnly, 0, Guid.Empty);

				ModbusHWAddress mWAddressingMode1 = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress();
				mWAddressingMode1.StationNumber = Convert.ToByte(adresamoduluUC150);
				mWAddressingMode1.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.HoldingRegister;
				mWAddressingMode1.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegistersCode;
				mWAddressingMode1.ReadStartingAddress = startadress + i;
				mWAddressingMode1.ReadQuantityInputs = (length - i);

				if (i == 0)
				{
					mStatus.CommunicationParameters = mWAddressingMode1;

					mStatusItem = new UpdaterItem(mStatus);
					updateItemsList.Add(mStatusItem);
				}
				m100Variables[i].CommunicationParameters = mWAddressingMode1;
				UpdaterItem mArrayItem = new UpdaterItem(m100Variables[i]);
				updateItemsList.Add(mArrayItem);
			}

			mDriver.RegisterData(updateItemsList);
		}

		/// <summary>
		/// Read as start and count, the BlockRemove pairs cover registers 1 to 8, 12 to 14, 21 to
		/// 25 and 49 to 52, which match the registers the tick handler reads. Popis.Remove then
		/// drops the entries for this channel and address.
		/// </summary>
		private void FormUC150_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			frmTransfer.BlockRemove(adresamoduluUC150, 1, 8);
			frmTransfer.BlockRemove(adresamoduluUC150, 12, 3);
			frmTransfer.BlockRemove(adresamoduluUC150, 21, 5);
			frmTransfer.BlockRemove(adresamoduluUC150, 49, 4);
			Popis popis = new Popis();
			popis.Remove(kanal, adresamoduluUC150);
		}

		/// <summary>
		/// Read-modify-write of register 6, holding the lock on this form, which SetValue also
		/// takes and SetMaskValue does not. If any masked bit is set, all masked bits are cleared;
		/// otherwise all of them are set. With mask 0x03, 0x01 becomes 0x00 and 0x00 becomes 0x03.
		/// </summary>
		private void SetRelayValue(long mask)
		{
			Monitor.Enter(this);
			try
			{
			CreateAndRegisterVariables(6);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes runtimeValueAttributes;
			long wrValue1 = mStatus.GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			if ((wrValue1 & mask) > 0) wrValue1 &= ~mask; else wrValue1 |= mask;

			mStatus.SetInt64Value(ValueSelection.RequestedValue, wrValue1, runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			mDriver.WriteItem(mStatusItem);
			}
			finally
			{
			Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Clears the mask bits, then ORs in setvalue. setvalue is not limited to the mask, so its
		/// bits outside the mask are also set. With value 0x0F, mask 0x03 and setvalue 0x01 the
		/// written value is 0x0D. No lock is taken here.
		/// </summary>
		private void SetMaskValue(long mask, ushort setvalue, int adresa)
		{
			CreateAndRegisterVariables(adresa);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes runtimeValueAttributes;
			long wrValue1 = mStatus.GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			wrValue1 &= ~mask;
			wrValue1 |= setvalue;

			mStatus.SetInt64Value(ValueSelection.RequestedValue, wrValue1, runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			mDriver.WriteItem(mStatusItem);
		}

		/// <summary>
		/// The value read first is discarded, but the read is still needed: it supplies the
		/// runtimeValueAttributes that SetInt64Value takes.
		/// </summary>
		private void SetValue(long hodnota, int adresa)
		{
			Monitor.Enter(this);
			try
			{
			CreateAndRegisterVariables(adresa);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes runtimeValueAttributes;
			long wrValue1 = mStatus.GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			wrValue1 = hodnota;

			mStatus.SetInt64Value(ValueSelection.RequestedValue, wrValue1, runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			mDriver.WriteItem(mStatusItem);
			}
			finally
			{
			Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The Register object starts on register 1 and is then moved with Update, so each
		/// LongValue belongs to the register most recently updated. A zero in register 1 is shown
		/// as disconnected, and anything else as connected.
		/// </summary>
		private void timer1_Tick(System.Object sender, System.EventArgs e)
		{
			FormUC150.Register FormUC150Register = new FormUC150.Register(kanal, adresamoduluUC150, 1);
			FormUC150.Popis popis = new FormUC150.Popis();
			if (FormUC150Register.LongValue == 0) toolStripStatusLabel1.Text = "Disconnected!!!";
			else toolStripStatusLabel1.Text = "Connected...";

			FormUC150Register.Update(kanal, adresamoduluUC150, 3);
			//nastaveni firstbit
			if ((FormUC150Register.LongValue & 0x8000) > 0) pbFirstStart.Visible = true; else pbFirstStart.Visible = false;
			//uptime
			FormUC150Register.Update(kanal, adresamoduluUC150, 4); uptime = Convert.ToInt32(FormUC150Register.LongValue);
			// Register 4 is the low word and register 5 the high word, so 16 and 2 give 16 +
			// 131072 = 131088. If register 5 is 0x8000 or more, the shifted value exceeds
			// int.MaxValue and Convert.ToInt32 throws OverflowException.
			FormUC150Register.Update(kanal, adresamoduluUC150, 5); LbUptime.Text = Convert.ToString(uptime + Convert.ToInt32(FormUC150Register.LongValue << 16));
			popis.Update(kanal, adresamoduluUC150, LbUptime.Text, 5);
			//vystup topeni
			FormUC150Register.Update(kanal, adresamoduluUC150, 7);
			// In register 7, bit 0 is the heat output, bit 10 (0x400) the heat request and bit 11
			// (0x800) the cool request. Each bit colours its button and sends "1" or "0" to Popis
			// at index 0, 6 or 7.
			if ((FormUC150Register.LongValue & 1) > 0) { btoutheat.BackColor = System.Drawing.Color.LightGreen; popis.Update(kanal, adresamoduluUC150, "1", 0); }
			else { btoutheat.BackColor = System.Drawing.Color.Empty; popis.Update(kanal, adresamoduluUC150, "0", 0); }
			//Heat request
			if ((FormUC150Register.LongValue & 0x0400) > 0) { BtHeatRequest.BackColor = System.Drawing.Color.LightGreen; popis.Update(kanal, adresamoduluUC150, "1", 6); }
			else { BtHeatRequest.BackColor = System.Drawing.Color.Empty; popis.Update(kanal, adresamoduluUC150, "0", 6); }
			//Cool request
			if ((FormUC150Register.LongValue & 0x0800) > 0) { BtCoolRequest.BackColor = System.Drawing.Color.LightGreen; popis.Update(kanal, adresamoduluUC150, "1", 7); }
			else { BtCoolRequest.BackColor = System.Drawing.Color.Empty; popis.Update(kanal, adresamoduluUC150, "0", 7); }
			//cas
			FormUC150Register.Update(kanal, adresamoduluUC150, 49);
			// Register 49 is BCD: the low byte holds seconds and the high byte minutes. For
			// 0x3045, seconds are 5 + 4*10 = 45 and minutes are 0 + 3*10 = 30. Values below 10 get
			// a leading zero, and hours do not.
			double cas = (FormUC150Register.LongValue & 15) + ((FormUC150Register.LongValue & 240) >> 4) * 10;
			if (cas < 10) cassec = "0" + Convert.ToString(cas);
			else cassec = Convert.ToString(cas);
			double casmi = ((FormUC150Register.LongValue & 0xF00) >> 8) + ((FormUC150Register.LongValue & 0xF000) >> 12) * 10;
			if (casmi < 10) casmin = "0" + Convert.ToString(casmi);
			else casmin = Convert.ToString(casmi);
			//hours
			FormUC150Register.Update(kanal, adresamoduluUC150, 50);
			// The low byte of register 50 gives the hours. Its high byte, held in days, picks the
			// weekday name: 1 is Monday through 7 Sunday, and any other value leaves textBox51
			// unchanged.
			double hodiny = (FormUC150Register.LongValue & 15) + ((FormUC150Register.LongValue & 240) >> 4) * 10;
			textBox52.Text = Convert.ToString(hodiny) + ":" + casmin + ":" + cassec;
			//date
			double days = ((FormUC150Register.LongValue & 0x0F00) >> 8) + ((FormUC150Register.LongValue & 0xF000) >> 12) * 10;
			FormUC150Register.Update(kanal, adresamoduluUC150, 51);
			double months = (FormUC150Register.LongValue & 15) + ((FormUC150Register.LongValue & 240) >> 4) * 10;
			double roky = ((FormUC150Register.LongValue & 0x0F00) >> 8) + ((FormUC150Register.LongValue & 0xF000) >> 12) * 10;
			FormUC150Register.Update(kanal, adresamoduluUC150, 52);
			double dayOfWeek = (FormUC150Register.LongValue & 15) + ((FormUC150Register.LongValue & 240) >> 4) * 10;
			if (days == 1) textBox51.Text = "Monday";
			else if (days == 2) textBox51.Text = "Tuesday";
			else if (days == 3) textBox51.Text = "Wednesday";
			else if (days == 4) textBox51.Text = "Thursday";
			else if (days == 5) textBox51.Text = "Friday";
			else if (days == 6) textBox51.Text = "Saturday";
			else if (days == 7) textBox51.Text = "Sunday";
			// The text is built from the low byte of register 51, then its high byte, then 2000
			// plus the low byte of register 52, all BCD-decoded.
			textBox50.Text = Convert.ToString(months) + "." + roky + "." + Convert.ToString(2000 + dayOfWeek);
			//SetTime
			if (checkBox28.Checked == true)
			{
				// While the checkbox stays ticked, every tick copies the local clock into the edit
				// boxes. comboBox14 gets the English DayOfWeek name, such as "Monday".
				textBox47.Text = DateTime.Now.Second.ToString();
				textBox48.Text = DateTime.Now.Minute.ToString();
				textBox49.Text = DateTime.Now.Hour.ToString();
				textBox46.Text = DateTime.Now.Day.ToString();
				textBox45.Text = DateTime.Now.Month.ToString();
				textBox44.Text = DateTime.Now.Year.ToString();
				comboBox14.Text = DateTime.Now.DayOfWeek.ToString();
			}

			//Data2
			FormUC150Register.Update(kanal, adresamoduluUC150, 8);
			// Each byte of register 8 is shown as a signed percent. For 0x9C32, the low byte 0x32
			// gives "50%". The high byte goes through (short)0x9C00 = -25600 and an arithmetic
			// shift by 8 to give "-100%".
			long data = (short)(FormUC150Register.LongValue & 0xFF);
			sbyte data1 = (sbyte)data;
			textBox4.Text = Convert.ToString(data1) + "%";
			popis.Update(kanal, adresamoduluUC150, Convert.ToString(data1), 1);
			FormUC150Register.Update(kanal, adresamoduluUC150, 8);
			long data2 = (short)(FormUC150Register.LongValue & 0xFF00);
			data2 = data2 >> 8;
			sbyte data3 = (sbyte)data2;
			textBox5.Text = Convert.ToString(data3) + "%";
			popis.Update(kanal, adresamoduluUC150, Convert.ToString(data3), 2);
			//ActualTemp
			FormUC150Register.Update(kanal, adresamoduluUC150, 21);
			// The short cast sign-extends the 16-bit value, and (~x) + 1 equals -x, so dividing by
			// -100 yields x / 100. A raw 0xF830 is -2000 and shows as -20.00, and a raw 2150 shows
			// as 21.50. The F2 format uses the current culture's decimal separator.
			long actualtemp = (short)FormUC150Register.LongValue;
			double aktualtemp = Convert.ToDouble((~actualtemp) + 1) / -100;
			textBox23.Text = string.Format("{0:F2}", aktualtemp) + "°C";
			popis.Update(kanal, adresamoduluUC150, string.Format("{0:F2}", aktualtemp), 3);
			//ActualOutTemp
			FormUC150Register.Update(kanal, adresamoduluUC150, 22);
			long outdoortemp = (short)FormUC150Register.LongValue;
			double venkovnitemp = Convert.ToDouble((~outdoortemp) + 1) / -100;
			textBox24.Text = string.Format("{0:F2}", venkovnitemp);
			popis.Update(kanal, adresamoduluUC150, string.Format("{0:F2}", venkovnitemp), 4);
			//RequestMode
			FormUC150Register.Update(kanal, adresamoduluUC150, 25);
			// Bit 0 of register 25 takes priority, then bit 1, then bit 2. If none of these bits
			// is set, textBox42 keeps its previous text.
			if ((FormUC150Register.LongValue & 1) > 0) textBox42.Text = "Comfort/Day";
			else if ((FormUC150Register.LongValue & 2) > 0) textBox42.Text = "Precomfort/Night";
			else if ((FormUC150Register.LongValue & 4) > 0) textBox42.Text = "Economy/Depress";
			// PID Output Heat Cool
			FormUC150Register.Update(kanal, adresamoduluUC150, 12);
			// Registers 12, 13 and 14 use the same signed-hundredths conversion and are shown with
			// a °C suffix.
			long pidoutheat = (short)FormUC150Register.LongValue;
			double pidoutheatdata = Convert.ToDouble((~pidoutheat) + 1) / -100;
			textBox36.Text = string.Format("{0:F2}", pidoutheatdata) + "°C";
			FormUC150Register.Update(kanal, adresamoduluUC150, 13);
			long pidoutcool = (short)FormUC150Register.LongValue;
			double pidoutcooldata = Convert.ToDouble((~pidoutcool) + 1) / -100;
			textBox19.Text = string.Format("{0:F2}", pidoutcooldata) + "°C";
			//degrad value heat or cool
			FormUC150Register.Update(kanal, adresamoduluUC150, 14);
			long value = (short)FormUC150Register.LongValue;
			double value1 = Convert.ToDouble((~value) + 1) / -100;
			textBox20.Text = string.Format("{0:F2}", value1) + "°C";
		}
		/// <summary>
		/// The first block covers registers 11 to 19. Entries 0 and 3 to 8 (registers 11 and 14 to
		/// 19) are signed hundredths, so a raw 2150 shows as 21.50. The second
		/// CreateAndRegisterVariables100 call replaces m100Variables, so every value from the first
		/// block has to be read before it. In the second block, covering registers 32 to 38, entry
		/// 0 is divided by -100, so a stored 150 shows as -1.50. Entries 1 to 3 are divided by 100.
		/// The two relative correction texts are also kept in fields.
		/// </summary>
		private void temperature()
		{
			CreateAndRegisterVariables100(11, 9);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes runtimeValueAttributes;

			//nastavení teplotní korekce
			long stc = (short)m100Variables[0].GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			double setempcorrection = Convert.ToDouble(stc) / 100;
			TbSetTempCorrection.Text = string.Format("{0:F2}", setempcorrection);
			//nastaveni dennitemp
			long sdht = (short)m100Variables[3].GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			double settempday = Convert.ToDouble(sdht) / 100;
			TbSetDayHeatingTemp.Text = string.Format("{0:F2}", settempday);
			//nastaveni noctemp
			long snht = (short)m100Variables[4].GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			double settempnight = Convert.ToDouble(snht) / 100;
			TbSetNightHeatingTemp.Text = string.Format("{0:F2}", settempnight);
			//nastaveni topeni depress
			long smat = (short)m100Variables[5].GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			double settempdepress = Convert.ToDouble(smat) / 100;
			TbSetDepressionHeatingTemp.Text = string.Format("{0:F2}", settempdepress);
			//nastaveni chlazení den
			long sdct = (short)m100Variables[6].GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			double cooldaytemp = Convert.ToDouble(sdct) / 100;
			SetDayCoolingTemp.Text = string.Format("{0:F2}", cooldaytemp);
			//nastaveni chlazení noc
			long snct = (short)m100Variables[7].GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			double coolnighttemp = Convert.ToDouble(snct) / 100;
			TbSetNightCoolingTemp.Text = string.Format("{0:F2}", coolnighttemp);
			//nastaveni chlazení depress
			long smct = (short)m100Variables[8].GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			double coldepresstemp = Convert.ToDouble(smct) / 100;
			TbSetDepressionCoolingTemp.Text = string.Format("{0:F2}", coldepresstemp);

			//relativní teplotní korekce
			CreateAndRegisterVariables100(32, 7);
			mDriver.UpdateItem(mStatusItem);
			//relativní teplotní korekce min
			long smrtc = (short)m100Variables[0].GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			double minreltempcorrection = Convert.ToDouble(smrtc) / -100;
			TbMinRelativeTempCorrection.Text = string.Format("{0:F2}", minreltempcorrection);
			valueminreltempcorr = TbMinRelativeTempCorrection.Text;
			//relativní teplotní korekce max
			long sxrtc = (short)m100Variables[1].GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			double maxreltempcorrection = Convert.ToDouble(sxrtc) / 100;
			TbMaxRelativeTempCorrection.Text = string.Format("{0:F2}", maxreltempcorrection);
			valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;
			//user settings min
			long begus = (short)m100Variables[2].GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			double usministem = Convert.ToDouble(begus) / 100;
			TbMinUserSettingsTemp.Text = string.Format("{0:F2}", usministem);
			//user settings max
			long endus = (short)m100Variables[3].GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			double usmaxstem = Convert.ToDouble(endus) / 100;
			TbMaxUserSettingsTemp.Text = string.Format("{0:F2}", usmaxstem);
		}

		/// <summary>
		/// Reads registers 9 and 10. Bit 1 of register 9 sets the manual heat checkbox, and the low
		/// byte of register 10 is shown as an unsigned number from 0 to 255.
		/// </summary>
		private void outputs()
		{
			CreateAndRegisterVariables100(9, 2);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes runtimeValueAttributes;
			//setOutHeat
			value = m100Variables[0].GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			if ((value & 0x02) > 0) ChbManualOverHeat.Checked = true; else ChbManualOverHeat.Checked = false;
			//setHeatPower
			value = m100Variables[1].GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
			TbManualOverHeat.Text = Convert.ToString(value & 0xFF);
		}
	}
}
