/*
 * Drives one module window over the channel and station that FormTransferChannel published in its
 * static kanal and adress. The constructor copies the channel index, then binds a fresh
 * ModbusUpdateDriver to the channel object already stored for that index. Load takes the station
 * address, then calls presencemode and allowedmodes. Every register access goes through
 * CreateAndRegisterVariables or its block variant, which replace the shared mStatus and
 * mStatusItem, so each read or write must use them before the next registration. Closing the
 * window removes the polling blocks for this station.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
	public partial class FormFC010 : System.Windows.Forms.Form
	{
		private Int64CommunicationVariable mStatus;
		private UpdaterItem mStatusItem;
		private ModbusUpdateDriver mDriver;
		private Int64CommunicationVariable[] m100Variables;

		int serialportsettings = 4;
		/// <summary>
		/// Register holding the relay bits that SetRelayValue flips; like every address here it
		/// goes to the driver without the N-1 shift used by FormSetRegisterdec.
		/// </summary>
		int relay = 6;
		/// <summary>
		/// Station number for every register; Convert.ToByte throws OverflowException for values
		/// above 255 when a register is registered.
		/// </summary>
		int adresamoduluFC010;

		public int outputsplay, playserialportset, playregulatorset, playpresencemode, playinputs, playallowedopmodes,
			playsetmodes, playfanmodes;

		public string valuesettempcorr, valuesetdayheating, valuesetnightheating, valuesetdepressheating, valuesetdaycooling,
			valuesetnightcooling, valuesetdepresscooling, valueminreltempcorr, valuemaxreltempcorr, valuemindndtemp,
			valuemaxdndtemp, valuetempsensorcorr, valueouttempsensorcorr, valuesteptemp, valuemanualheatout,
			valuemanualcoolout, valuelongpushtime;

		/// <summary>
		/// Static, so all FC010 windows share one channel index; the latest constructor sets it.
		/// </summary>
		static int kanal;
		static int channel1;
		FormTransferChannel frmTransfer;

		public FormFC010(FormTransferChannel frmTransfer)
		{
			// The channel index is copied before CreateAndOpenChannelAndDriver, which reads
			// channel1 and kanal.
			kanal = FormTransferChannel.kanal;
			channel1 = kanal;
			this.frmTransfer = frmTransfer;
			InitializeComponent();
			CreateAndOpenChannelAndDriver();
		}

		void CreateAndOpenChannelAndDriver()
		{
			// Uses the serial or TCP channel object FormTransferChannel keeps for this index
			// instead of opening one; TCP Gate and TCP share the mTCPChannel entry.
			if (Galsavel.FormMain.COMCHANNEL[channel1, 0] == "Serial")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[kanal];
				mDriver.InitDriver(null);
			}
			if (Galsavel.FormMain.COMCHANNEL[channel1, 0] == "TCP Gate")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
				mDriver.InitDriver(null);
			}
			if (Galsavel.FormMain.COMCHANNEL[channel1, 0] == "TCP")
			{
				mDriver = new ModbusUpdateDriver();
				mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
				mDriver.InitDriver(null);
			}
		}

		// mStatus and mStatusItem become the one register given; use them before the next call.
		private void CreateAndRegisterVariables(int register)
		{
			mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0, Guid.Empty);
			UpdaterItemsList updateItemsList = new UpdaterItemsList();

			ModbusHWAddress mWAddressingMode1 = new ModbusHWAddress();
			mWAddressingMode1.StationNumber = Convert.ToByte(adresamoduluFC010);
			mWAddressingMode1.AnalogType = AnalogType.HoldingRegister;
			mWAddressingMode1.ReadFunctionCode = FunctionCode.ReadHoldingRegistersCode;
			mWAddressingMode1.ReadStartingAddress = register;
			// One register is read and written at the same address, for example register 6 for the
			// relays.
			mWAddressingMode1.ReadQuantityInputs = 1;
			mWAddressingMode1.WriteStartingAddress = register;
			mWAddressingMode1.WriteFunctionCode = FunctionCode.WriteMultipleRegistersCode;
			mStatus.CommunicationParameters = mWAddressingMode1;

			mStatusItem = new UpdaterItem(mStatus);
			updateItemsList.Add(mStatusItem);
			mDriver.RegisterData(updateItemsList);
		}

		// m100Variables[i] is register startadress + i; updating mStatusItem (element 0's address,
		// quantity length) fills the whole block.
		private void CreateAndRegisterVariables100(int startadress, int length)
		{
			m100Variables = new Int64CommunicationVariable[length];
			UpdaterItemsList updateItemsList = new UpdaterItemsList();

			for (int i = 0; i < length; i++)
			{
				m100Variables[i] = new Int64CommunicationVariable(Convert.ToString(i), "", ValueAccess.ReadOnly, 0, Guid.Empty);

				// No write address or write function is set here, so these block variables are
				// only read.
				ModbusHWAddress mWAddressingMode1 = new ModbusHWAddress();
				mWAddressingMode1.StationNumber = Convert.ToByte(adresamoduluFC010);
				mWAddressingMode1.AnalogType = AnalogType.HoldingRegister;
				mWAddressingMode1.ReadFunctionCode = FunctionCode.ReadHoldingRegistersCode;
				mWAddressingMode1.ReadStartingAddress = startadress + i;
				// Element i reads from startadress + i with quantity length - i, so element 0
				// spans the whole block; for startadress 3 and length 4, element 2 reads addresses
				// 5 and 6.
				mWAddressingMode1.ReadQuantityInputs = (length - i);

				if (i == 0)
				{
					mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadOnly, 0, Guid.Empty);
					mStatus.CommunicationParameters = mWAddressingMode1;
					mStatusItem = new UpdaterItem(mStatus);
					updateItemsList.Add(mStatusItem);
				}
				m100Variables[i].CommunicationParameters = mWAddressingMode1;
				updateItemsList.Add(new UpdaterItem(m100Variables[i]));
			}

			mDriver.RegisterData(updateItemsList);
		}

		private void FormFC010_Load(object sender, System.EventArgs e)
		{
			// The station address must be set before the first read: every register uses it.
			adresamoduluFC010 = FormTransferChannel.adress;
			this.Text = "FC010 (" + Convert.ToString(adresamoduluFC010) + ")";
			LbModul.Text = "FC010";
			// Tab 0 (presence and allowed modes) is the one shown first.
			playpresencemode = 0;
			// playpresencemode stays 0 only while these two calls run and is 1 afterwards.
			presencemode();
			allowedmodes();
			playpresencemode = 1;
		}

		private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The blocks showform added for this station (type 1280 polls 7-14 instead of 3-14).
			frmTransfer.BlockRemove(adresamoduluFC010, 1, 1);
			frmTransfer.BlockRemove(adresamoduluFC010, 3, 12);
			frmTransfer.BlockRemove(adresamoduluFC010, 7, 8);
			frmTransfer.BlockRemove(adresamoduluFC010, 21, 5);
			frmTransfer.BlockRemove(adresamoduluFC010, 49, 4);
		}

		// Toggles the masked relay bits: if any of them is set all are cleared, otherwise all are set.
		private void SetRelayValue(long mask)
		{
			// The monitor on the form serializes this read-modify-write with SetValue, since both
			// rebuild and reuse mStatus and mStatusItem.
			Monitor.Enter(this);
			try
			{
				CreateAndRegisterVariables(relay);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes attributes;
				long wrValue1 = mStatus.GetInt64(ValueSelection.OriginalValue, out attributes, ValueTransformation.FromIntegerScaling);
				// Example: 0b0101 with mask 0b0110 has bit 2 set, so both masked bits are cleared,
				// giving 0b0001; with mask 0b1010 none is set, so both are set, giving 0b1111.
				if ((wrValue1 & mask) > 0) wrValue1 &= ~mask; else wrValue1 |= mask;

				mStatus.SetInt64Value(ValueSelection.RequestedValue, wrValue1, attributes, ValueTransformation.FromIntegerScaling);
				mDriver.WriteItem(mStatusItem);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		// Read-modify-write of one register: the masked bits are cleared, then setvalue is ORed in.
		private void SetMaskValue(long mask, ushort setvalue, int adresa)
		{
			// Unlike SetRelayValue and SetValue, this runs without the form's monitor.
			CreateAndRegisterVariables(adresa);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			long wrValue1 = mStatus.GetInt64(ValueSelection.OriginalValue, out attributes, ValueTransformation.FromIntegerScaling);
			wrValue1 &= ~mask;
			// Example: 0x00F3 with mask 0x000F and setvalue 0x0005 becomes 0x00F5; bits of
			// setvalue outside the mask are ORed in as well.
			wrValue1 |= setvalue;

			mStatus.SetInt64Value(ValueSelection.RequestedValue, wrValue1, attributes, ValueTransformation.FromIntegerScaling);
			mDriver.WriteItem(mStatusItem);
		}

		private void SetValue(long hodnota, int adresa)
		{
			Monitor.Enter(this);
			try
			{
				CreateAndRegisterVariables(adresa);
				// Read first only for the attributes that go with the write.
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes attributes;
				long wrValue1 = mStatus.GetInt64(ValueSelection.OriginalValue, out attributes, ValueTransformation.FromIntegerScaling);
				wrValue1 = hodnota;

				// The requested value is written with the attributes from the read, so the
				// register ends up holding hodnota whatever it held before.
				mStatus.SetInt64Value(ValueSelection.RequestedValue, wrValue1, attributes, ValueTransformation.FromIntegerScaling);
				mDriver.WriteItem(mStatusItem);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
	}
}
