/*
 * Runs the UC220 module window over the channel and station that FormTransferChannel published in
 * its statics. The constructor records the channel index and binds a new ModbusUpdateDriver to the
 * channel object stored for it. Load then reads the baud code from register 3 and calls
 * presencemode and allowedmodes with playpresencemode at 0. It also sizes the window by the access
 * level in FormMain.heslo. Register access goes through the one-register or block registration
 * helpers, which overwrite the shared mStatus and mStatusItem, and the set helpers read a register
 * before writing it back. Closing removes this station's polling blocks.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUC220 : Form
    {
        private Int64CommunicationVariable mStatus;
        private UpdaterItem mStatusItem;
        private ModbusUpdateDriver mDriver;
        private Int64CommunicationVariable[] m100Variables;

        int statusLSB = 2;
        int serialportsettings = 4;
        /// <summary>
        /// Station number for every register; Convert.ToByte throws OverflowException above 255.
        /// </summary>
        private int adresamoduluUC220;

        public int br = 0;
        public int den = 0;
        public int outputsplay = 0;
        public int playserialportset = 0;
        public int playregulatorset = -1;
        public int playinputs = 0;
        public int playallowedopmodes = 0;
        public int playsetmodes = 0;
        public int playfanmodes = 0;

        public string valuemaxdndtemp = " ";
        public string valuetempsensorcorr = " ";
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
        /// Static, so all UC220 windows share one channel index; each constructor overwrites it.
        /// </summary>
        private static int kanal = 0;
        private static int channel1 = 0;
        private FormTransferChannel frmTransfer;

        public FormUC220(FormTransferChannel frmTransfer)
        {
            // Set before CreateAndOpenChannelAndDriver, which selects the channel by channel1 and
            // kanal.
            kanal = FormTransferChannel.kanal;
            channel1 = kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        private void CreateAndOpenChannelAndDriver()
        {
            // Serial
            if (Galsavel.FormMain.COMCHANNEL[channel1, 0] == "Serial")
            {
                // Uses the channel object kept by FormTransferChannel for this index; the driver
                // does not open a channel of its own.
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[kanal];
                mDriver.InitDriver(null);
            }
            // TCP Gate and TCP
            if (Galsavel.FormMain.COMCHANNEL[channel1, 0] == "TCP Gate" || Galsavel.FormMain.COMCHANNEL[channel1, 0] == "TCP")
            {
                // Both TCP kinds share the mTCPChannel entry of the index.
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
                mDriver.InitDriver(null);
            }
        }

        private void FormUC220_Load(object sender, EventArgs e)
        {
            // The station address is taken before any read, because every registration uses
            // adresamoduluUC220.
            adresamoduluUC220 = FormTransferChannel.adress;
            comboBox1.Text = Convert.ToString(adresamoduluUC220);
            // The baud code is the high byte of register 3: codes 10 to 17 are the rates of comboBox2.
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            // Example: register value 0x0C01 gives br = 0x0C = 12, selecting index 2 of comboBox2;
            // a code outside 10 to 17 leaves the selection as it was.
            br = Convert.ToInt16((m100Variables[0].GetInt64(ValueSelection.Actual, out _) & 0xFF00) >> 8);
            if (br >= 10 && br <= 17) comboBox2.SelectedIndex = br - 10;

            // The first tab is filled with playpresencemode at 0, so its check boxes write nothing.
            playpresencemode = 0;
            presencemode();
            allowedmodes();
            playpresencemode = 1;

            // Level 0 gets the narrow window without button7 and button8; levels 1 and 2 get the
            // wide one with the initialization menu item; any other value keeps the designer size.
            if (Galsavel.FormMain.heslo == 0)
            {
                this.MaximumSize = new Size(320, 500);
                this.Size = new Size(320, 500);
                button7.Visible = false;
                button8.Visible = false;
            }
            if (Galsavel.FormMain.heslo == 1 || Galsavel.FormMain.heslo == 2)
            {
                this.MaximumSize = new Size(725, 625);
                this.Size = new Size(725, 500);
                initializationToolStripMenuItem.Visible = true;
            }

            this.Text = "UC220 (" + Convert.ToString(adresamoduluUC220) + ")";
            LbModul.Text = "UC220";
        }

        private void FormUC220_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The blocks showform added for this module.
            frmTransfer.BlockRemove(adresamoduluUC220, 1, 1);
            frmTransfer.BlockRemove(adresamoduluUC220, 3, 12);
            frmTransfer.BlockRemove(adresamoduluUC220, 21, 5);
            frmTransfer.BlockRemove(adresamoduluUC220, 49, 4);
        }

        private void iniceprom()
        {
            // Sets bit 0 of address 2 and keeps its other bits, through a read-modify-write
            // without the form lock.
            SetMaskValue(1, 1, 2);
        }

        private void CreateAndRegisterVariables(int register)
        {
            // Replaces the shared mStatus and mStatusItem, so callers must read or write them
            // before the next registration replaces them again.
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0, Guid.Empty);
            UpdaterItemsList updateItemsList = new UpdaterItemsList();

            ModbusHWAddress hwAddress = new ModbusHWAddress();
            hwAddress.StationNumber = Convert.ToByte(adresamoduluUC220);
            hwAddress.AnalogType = AnalogType.HoldingRegister;
            hwAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegistersCode;
            // The address goes to the driver as given, for both read and write, without a shift by
            // one.
            hwAddress.ReadStartingAddress = register;
            hwAddress.ReadQuantityInputs = 1;
            hwAddress.WriteStartingAddress = register;
            hwAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegistersCode;
            mStatus.CommunicationParameters = hwAddress;

            mStatusItem = new UpdaterItem(mStatus);
            updateItemsList.Add(mStatusItem);
            mDriver.RegisterData(updateItemsList);
        }

        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList updateItemsList = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                // mStatus shares element 0's addressing, so updating mStatusItem reads the whole block.
                if (i == 0) mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadOnly, 0, Guid.Empty);
                m100Variables[i] = new Int64CommunicationVariable(Convert.ToString(i), "", ValueAccess.ReadOnly, 0, Guid.Empty);

                // No write address is set, so the block variables are only read.
                ModbusHWAddress hwAddress = new ModbusHWAddress();
                hwAddress.StationNumber = Convert.ToByte(adresamoduluUC220);
                hwAddress.AnalogType = AnalogType.HoldingRegister;
                hwAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegistersCode;
                hwAddress.ReadStartingAddress = startadress + i;
                // Element i reads from startadress + i for length - i registers; with startadress
                // 3 and length 4, element 1 reads addresses 4 to 6.
                hwAddress.ReadQuantityInputs = (length - i);

                if (i == 0)
                {
                    mStatus.CommunicationParameters = hwAddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    updateItemsList.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = hwAddress;
                updateItemsList.Add(new UpdaterItem(m100Variables[i]));
            }

            mDriver.RegisterData(updateItemsList);
        }

        private void SetRelayValue(long mask)
        {
            // The form lock serializes this with SetValue, as both rebuild and reuse mStatus and
            // mStatusItem.
            lock (this)
            {
                CreateAndRegisterVariables(6);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                long wrValue1 = mStatus.GetInt64(ValueSelection.OriginalValue, out attributes, ValueTransformation.FromIntegerScaling);
                // Flips the masked bits of register 6 and keeps the others.
                if ((wrValue1 & mask) > 0) wrValue1 &= ~mask; else wrValue1 |= mask;

                // Example: 0b0101 with mask 0b0110 has a masked bit set, so both are cleared to
                // 0b0001; with mask 0b1010 both are set, giving 0b1111.
                mStatus.SetInt64Value(ValueSelection.RequestedValue, wrValue1, attributes, ValueTransformation.FromIntegerScaling);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Runs without the form lock, unlike SetRelayValue and SetValue.
        /// </summary>
        private void SetMaskValue(long mask, ushort setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long wrValue1 = mStatus.GetInt64(ValueSelection.OriginalValue, out attributes, ValueTransformation.FromIntegerScaling);
            wrValue1 &= ~mask;
            // Example: 0x00F3 with mask 0x000F and setvalue 0x0005 becomes 0x00F5; setvalue bits
            // outside the mask are ORed in too.
            wrValue1 |= setvalue;

            mStatus.SetInt64Value(ValueSelection.RequestedValue, wrValue1, attributes, ValueTransformation.FromIntegerScaling);
            mDriver.WriteItem(mStatusItem);
        }

        private void SetValue(long hodnota, int adresa)
        {
            lock (this)
            {
                CreateAndRegisterVariables(adresa);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                // The read supplies the attributes for the write.
                long wrValue1 = mStatus.GetInt64(ValueSelection.OriginalValue, out attributes, ValueTransformation.FromIntegerScaling);
                // The read value is discarded, and the register is written with hodnota whatever
                // it held.
                wrValue1 = hodnota;

                mStatus.SetInt64Value(ValueSelection.RequestedValue, wrValue1, attributes, ValueTransformation.FromIntegerScaling);
                mDriver.WriteItem(mStatusItem);
            }
        }
    }
}
