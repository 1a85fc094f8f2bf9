using System;
using System.Threading;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

using Caldelio;

namespace Galsavel
{
    public partial class Form320 : Form
    {
        private FormTransferChannel frmTransfer;
        private ModbusUpdateDriver mDriver;
        private Int64CommunicationVariable mStatus;
        private UpdaterItem mStatusItem;

        private int kanal;
        private int channel1;
        private int adresamodulu320;
        // y: register used by CreateAndRegisterVariables; s: 1 once Load has filled the boxes,
        // handlers write only then; m: value for SetrozsahValue1; br: baud code (13 = 9600).
        public int y;
        public int s;
        public int m;
        public int br;

        public Form320(FormTransferChannel frmTransfer)
        {
            kanal = FormTransferChannel.kanal;
            channel1 = kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        private void CreateAndOpenChannelAndDriver()
        {
            // "TCP" and "TCP Gate" both use the TCP channel of this index.
            if (FormMain.COMCHANNEL[channel1, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[kanal];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel1, 0] == "TCP" || FormMain.COMCHANNEL[channel1, 0] == "TCP Gate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
                mDriver.InitDriver(null);
            }
        }

        /// <summary>
        /// Builds and registers mStatus / mStatusItem for the one holding register y of this module.
        /// </summary>
        private void CreateAndRegisterVariables()
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0, Guid.Empty);
            ModbusHWAddress address = new ModbusHWAddress();
            address.StationNumber = Convert.ToByte(adresamodulu320);
            address.AnalogType = AnalogType.Holding;
            address.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            address.ReadStartingAddress = y;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = y;
            address.WriteFunctionCode = FunctionCode.PresetMultipleRegisters;
            mStatus.CommunicationParameters = address;
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList items = new UpdaterItemsList();
            items.Add(mStatusItem);
            mDriver.RegisterData(items);
        }

        /// <summary>
        /// Read-modify-write of register adress: the bits of mask are cleared, then setvalue is ORed
        /// in; the other bits keep their value.
        /// </summary>
        private void SetMaskValue(long mask, UInt16 setvalue, int adress)
        {
            Monitor.Enter(this);
            try
            {
            y = adress;
            CreateAndRegisterVariables();
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long cursor = mStatus.GetInt64(ValueSelection.Old, out attributes, ValueTransformation.NoTransformation);
            cursor = (cursor & ~mask) | setvalue;
            mStatus.SetInt64Value(ValueSelection.New, cursor, attributes, ValueTransformation.NoTransformation);
            mDriver.WriteItem(mStatusItem);
            }
            finally
            {
            Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Sets the bits of value in register y (y = 2, value 1: write all to EEPROM).
        /// </summary>
        private void SetrozsahValue1(int value)
        {
            SetMaskValue(value, (UInt16)value, y);
        }

        /// <summary>
        /// Reads registers 0..9 and shows them; s stays 0 meanwhile so that filling the boxes
        /// writes nothing back.
        /// </summary>
        private void Form320_Load(object sender, EventArgs e)
        {
            adresamodulu320 = FormTransferChannel.adress;
            br = 13;
            CBnewadress.Text = Convert.ToString(adresamodulu320);
            Text = "320 (" + Convert.ToString(adresamodulu320) + ")";
            long[] value = new long[10];
            RuntimeValueAttributes attributes;
            Monitor.Enter(this);
            for (y = 0; y < 10; y++)
            {
                CreateAndRegisterVariables();
                mDriver.UpdateItem(mStatusItem);
                value[y] = mStatus.GetInt64(ValueSelection.Old, out attributes, ValueTransformation.NoTransformation);
            }
            Monitor.Exit(this);
            LbModul.Text = "320";
            toolStripStatusLabel1.Text = "Type: " + value[0] + "  Firmware: " + value[1];
            // OC7..OC16: bits 64..32768 of registers 5 (action on) and 6 (OC on); the second group:
            // bits 1..32768 of registers 8 and 9.
            ComboBox[] boxes = { CBofflineactionoc7, CBofflineactionoc8, CBofflineactionoc9, CBofflineactionoc10, CBofflineactionoc11,
                CBofflineactionoc12, CBofflineactionoc13, CBofflineactionoc14, CBofflineactionoc15, CBofflineactionoc16,
                comboBox3, comboBox4, comboBox5, comboBox6, comboBox7, comboBox8, comboBox9, comboBox10,
                comboBox35, comboBox34, comboBox33, comboBox32, comboBox31, comboBox30, comboBox29, comboBox28 };
            for (int i = 0; i < boxes.Length; i++)
            {
                int r = i < 10 ? 5 : 8;
                long bit = i < 10 ? 64 << i : 1 << (i - 10);
                boxes[i].Text = (value[r] & bit) == 0 ? "None" : (value[r + 1] & bit) != 0 ? "OC On" : "OC Off";
            }
            CBofflineactiontime.Text = Convert.ToString(value[7] & 0x0FFF);
            s = 1;
        }
    }
}
