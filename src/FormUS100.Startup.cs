/*
 * Sets up a US100 module window. The constructor reads the channel index from FormTransferChannel
 * and builds a Modbus driver on the serial or TCP channel that FormMain.COMCHANNEL names for that
 * index. FormUS100_Load then takes the station address, sizes the window by the access level in
 * FormMain.heslo, adds a summary entry to FormMain.FormResume and starts ReadingTimer.
 * CreateAndRegisterVariables builds a one-register item, so it needs both the driver from the
 * constructor and the address from Load.
 */
using System;
using System.Drawing;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUS100 : System.Windows.Forms.Form
    {
        Int64CommunicationVariable mStatus;
        UpdaterItem mStatusItem;
        ModbusUpdateDriver mDriver;
        Int64CommunicationVariable[] m100Variables;

        // Register numbers of the status word, the serial port settings and the PID outputs
        // (heating in the low byte and cooling in the high byte of register 8).
        int statusLSB = 2;
        int serialportsettings = 4;
        int pidoutputheat = 7;
        int pidoutputcool = 7;
        /// <summary>
        /// Modbus station number. It stays 0 until FormUS100_Load copies it from
        /// FormTransferChannel.adress, and Convert.ToByte throws OverflowException for values
        /// outside 0 to 255.
        /// </summary>
        int adresamoduluUS100;

        public int br, den, outputsplay, playserialportset, playpresencemode, playsetmodes, playblindsettings;

        public string cassec, casmin, memory, valuesetdayheating, valuesetnightheating, valuesetdepressheating,
            valuesetdaycooling, valuesetnightcooling, valuesetdepresscooling, valueminreltempcorr, valuemaxreltempcorr,
            valuemindndtemp, valuemaxdndtemp, valuetempsensorcorr, valueouttempsensorcorr, valuesteptemp,
            valuemanualheatout, valueouttemp;

        int kanal;
        /// <summary>
        /// Static, so all FormUS100 instances share it and the last constructor to run sets it.
        /// Inside one constructor it equals kanal.
        /// </summary>
        static int channel1;
        FormTransferChannel frmTransfer;

        public FormUS100(FormTransferChannel frmTransfer)
        {
            // The static FormTransferChannel.kanal must already hold this module's channel,
            // because the driver is chosen from it right after InitializeComponent.
            kanal = FormTransferChannel.kanal;
            channel1 = kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        private void CreateAndRegisterVariables(int register)
        {
            // Each call replaces mStatus and mStatusItem with a new single-register item.
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0, Guid.Empty);

            UpdaterItemsList updateItemsList = new UpdaterItemsList();

            // One holding register is read and then written back at the same address with the
            // multiple-register write code. The station comes from adresamoduluUS100, so this only
            // makes sense after FormUS100_Load.
            ModbusHWAddress homeaddress = new ModbusHWAddress();
            homeaddress.StationNumber = Convert.ToByte(adresamoduluUS100);
            homeaddress.AnalogType = AnalogType.HoldingRegister;
            homeaddress.ReadFunctionCode = FunctionCode.ReadHoldingRegistersCode;
            homeaddress.ReadStartingAddress = register;
            homeaddress.ReadQuantityInputs = 1;
            homeaddress.WriteStartingAddress = register;
            homeaddress.WriteFunctionCode = FunctionCode.WriteMultipleRegistersCode;
            mStatus.CommunicationParameters = homeaddress;

            mStatusItem = new UpdaterItem(mStatus);
            updateItemsList.Add(mStatusItem);

            mDriver.RegisterData(updateItemsList);
        }

        /// <summary>
        /// Column 0 of COMCHANNEL picks the channel: "Serial" uses mSerialChannel, while "TCP" and
        /// "TCP Gate" both use mTCPChannel. Any other kind leaves mDriver null.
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
            // TCP Gate and TCP
            if (Galsavel.FormMain.COMCHANNEL[channel1, 0] == "TCP Gate" || Galsavel.FormMain.COMCHANNEL[channel1, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
                mDriver.InitDriver(null);
            }
        }

        private void iniceprom()
        {
            SetMaskValue(1, 1, 2);
        }

        private void FormUS100_Load(object sender, EventArgs e)
        {
            // Read here rather than in the constructor. The title, the summary entry and every
            // register item built later take the station from it.
            adresamoduluUS100 = FormTransferChannel.adress;

            playpresencemode = 0;
            presencemode();
            allowedmodes();
            playpresencemode = 1;

            //heslo1
            if (Galsavel.FormMain.heslo == 0)
            {
                // Setting minimum, maximum and size together fixes the window size. Level 3
                // matches no branch, so the designer size and visibility stay.
                MaximumSize = MinimumSize = Size = new Size(320, 500);
                button7.Visible = false;
                button8.Visible = false;
            }
            // heslo Service
            if (Galsavel.FormMain.heslo == 1)
            {
                MaximumSize = MinimumSize = Size = new Size(0x2d9, 0x271);
                initializationToolStripMenuItem.Visible = true;
            }
            // heslo 2
            if (Galsavel.FormMain.heslo == 2)
            {
                MaximumSize = MinimumSize = Size = new Size(0x2d9, 500);
                initializationToolStripMenuItem.Visible = true;
            }

            Text = "US100 (" + Convert.ToString(adresamoduluUS100) + ")";
            // Summary entry for the main form: row 1 names the status slots 0 to 8 that timer1_Tick
            // fills through Popis.
            string[,] US100FResume = new string[3, 9];
            // Row 0 holds the channel index, the station address, the module label and the count 9
            // of slots in row 1. Row 2 is left empty.
            US100FResume[0, 0] = kanal.ToString();
            US100FResume[0, 1] = adresamoduluUS100.ToString();
            US100FResume[0, 2] = LbModul.Text;
            US100FResume[0, 3] = "9";

            US100FResume[1, 0] = "DI1";
            US100FResume[1, 1] = "HEATREQUEST";
            US100FResume[1, 2] = "COOLREQUEST";
            US100FResume[1, 3] = "DOHEAT";
            US100FResume[1, 4] = "DOSBUP";
            US100FResume[1, 5] = "DOSBDOWN";
            US100FResume[1, 6] = "SBPOSITION";
            US100FResume[1, 7] = "ACTUALTEMP";
            US100FResume[1, 8] = "ACTUALOUTTEMP";

            Galsavel.FormMain.FormResume.Add(US100FResume);
            // Uses the one SerialPort created in FormMain_Load instead of a port of its own.
            serialPort1 = Galsavel.FormMain.calibratorport;
            // Started last, so ticks begin only after the address and summary entry exist.
            ReadingTimer.Enabled = true;
        }
    }
}
