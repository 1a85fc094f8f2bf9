using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Galsavel
{
    /// <summary>
    /// Registers of the module: 1 firmware, 2 status (bit 0 writes the EEPROM, 0x0100 init mode,
    /// 0x0400 EEPROM initialised), 3 baud code (high byte) and address (low byte), 4 and 5 the
    /// range nibbles of AI1-AI4 and AI5-AI8, 6 latch levels (low byte) and offline enables (high
    /// byte), 7 offline relay states (low byte) and offline time (high byte), 8 start enables (low
    /// byte) and start states (high byte), 9 relays (low byte) and latch enables (high byte),
    /// 10-15 AO1-AO6 (0-4095 for 0-10 V), 17-24 AI1-AI8.
    /// </summary>
    public partial class FormMultiIOII : Form
    {
        #region Variables

        private Int64CommunicationVariable mStatus;
        private UpdaterItem mStatusItem;
        private ModbusUpdateDriver mDriver;
        private Caldelio.FormTransferChannel frmTransfer;
        private SerialPort CalibratorPort;

        private int kanal;
        private int adresamoduluIO;
        public static int br;
        public static int playrozsah;
        public int y;
        public int s;
        public long z;
        public long teplota;
        public string v;
        public string AO1;
        public string AO2;
        public string AO3;
        public string AO4;
        public string AO5;
        public string AO6;

        #endregion

        /// <summary>
        /// The driver is opened by Load, before its first read.
        /// </summary>
        public FormMultiIOII(Caldelio.FormTransferChannel frmTransfer)
        {
            kanal = Caldelio.FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
        }

        #region Driver

        private void CreateAndOpenChannelAndDriver()
        {
            // "TCP" and "TCP Gate" both use the channel window's TCP channel.
            if (FormMain.COMCHANNEL[kanal, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = Caldelio.FormTransferChannel.mSerialChannel[kanal];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[kanal, 0] == "TCP" || FormMain.COMCHANNEL[kanal, 0] == "TCP Gate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = Caldelio.FormTransferChannel.mTCPChannel[kanal];
                mDriver.InitDriver(null);
            }
        }

        /// <summary>
        /// Binds a new variable to register y of this module and registers it with the driver.
        /// </summary>
        private void CreateAndRegisterVariables()
        {
            mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0);
            ModbusHWAddress HWAddress = new ModbusHWAddress();
            HWAddress.StationNumber = Convert.ToByte(adresamoduluIO);
            HWAddress.AnalogType = AnalogType.Holding;
            HWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            HWAddress.ReadStartingAddress = y;
            HWAddress.ReadQuantityInputs = 1;
            HWAddress.WriteStartingAddress = y;
            HWAddress.WriteFunctionCode = FunctionCode.PresetMultipleRegisters;
            mStatus.CommunicationParameters = HWAddress;
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList updateItems = new UpdaterItemsList();
            updateItems.Add(mStatusItem);
            mDriver.RegisterData(updateItems);
        }

        /// <summary>
        /// Reads one register; y and mStatus stay on it, so a write can follow.
        /// </summary>
        private long readregister(int register)
        {
            y = register;
            CreateAndRegisterVariables();
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            return mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.UsePassThroughCalculations);
        }

        private void writeregister(long value)
        {
            mStatus.SetInt64Value(ValueSelection.NewValue, value, RuntimeValueAttributes.AttrDefault, ValueTransformation.UsePassThroughCalculations);
            mDriver.WriteItem(mStatusItem);
        }

        /// <summary>
        /// Read-modify-write of register adress: the bits in mask get setvalue, the others keep
        /// their value. For example 0x1234 with mask 0x00F0 and setvalue 0x0050 gives 0x1254.
        /// </summary>
        private void SetMaskValue(long mask, ushort setvalue, int adress)
        {
            Monitor.Enter(this);
            try
            {
                writeregister((readregister(adress) & ~mask) | setvalue);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Toggles the relay bits in mask in register 9, from the state just read.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            Monitor.Enter(this);
            try
            {
                writeregister(readregister(9) ^ mask);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Writes z (0-4095 for 0-10 V) to the analog output register y. A z outside 0-65535 throws
        /// here, which the callers catch.
        /// </summary>
        private void rozsah()
        {
            SetMaskValue(0xFFFF, Convert.ToUInt16(z), y);
        }

        #endregion

        #region Reading

        private void readAO()
        {
            ComboBox[] boxes = { CbAO1, CbAO2, CbAO3, CbAO4, CbAO5, CbAO6 };
            // 4095 counts are 10 V, the inverse of the scaling in the AO handlers.
            for (int i = 0; i < 6; i++)
                boxes[i].Text = String.Format("{0:F2}", readregister(10 + i) * 0.002442002442002442);
        }

        /// <summary>
        /// Shows the range of each input from its nibble of registers 4 and 5 (AI1 in bits 0-3 of
        /// register 4, AI8 in bits 12-15 of register 5). Code 3 is shown as 0-1600Ohm, which Ni1000
        /// shares; an unknown code leaves the box as it was. Called with playrozsah at 0.
        /// </summary>
        private void readrozsahy()
        {
            ComboBox[] boxes = { CbRozsah1, CbRozsah2, CbRozsah3, CbRozsah4, CbRozsah5, CbRozsah6, CbRozsah7, CbRozsah8 };
            Label[] units = { AI1Jednotka, AI2Jednotka, AI3Jednotka, AI4Jednotka, AI5Jednotka, AI6Jednotka, AI7Jednotka, AI8Jednotka };
            string[] names = { "", "Pt1000/3850", "0-10V", "0-1600Ohm", "0-20mA", "0-5000Ohm" };
            string[] unit = { "", "°C", "V", "Ohm", "mA", "Ohm" };
            long ranges = readregister(4) | (readregister(5) << 16);
            for (int i = 0; i < 8; i++)
            {
                long code = (ranges >> (4 * i)) & 0x0F;
                if (code >= 1 && code <= 5)
                {
                    boxes[i].Text = names[code];
                    units[i].Text = unit[code];
                }
            }
        }

        /// <summary>
        /// Fills the latch, start and offline boxes of the eight channels and the offline time. A
        /// clear enable bit shows "None" whatever the state bit holds. Called while s is 0.
        /// </summary>
        private void readnastaveni()
        {
            ComboBox[] latch = { comboBox33, comboBox34, comboBox35, comboBox36, comboBox37, comboBox38, comboBox39, comboBox40 };
            ComboBox[] start = { comboxstart1, comboxstart2, comboxstart3, comboxstart4, comboxstart5, comboxstart6, comboxstart7, comboxstart8 };
            ComboBox[] offline = { comboxoffline1, comboxoffline2, comboxoffline3, comboxoffline4, comboxoffline5, comboxoffline6, comboxoffline7, comboxoffline8 };
            long latchoffline = readregister(6);
            long offlinestate = readregister(7);
            long startstate = readregister(8);
            long latchenable = readregister(9) >> 8;
            for (int i = 0; i < 8; i++)
            {
                long bit = 1 << i;
                latch[i].Text = (latchenable & bit) == 0 ? "None" : (latchoffline & bit) > 0 ? "Log(1)" : "Log(0)";
                offline[i].Text = ((latchoffline >> 8) & bit) == 0 ? "None" : (offlinestate & bit) > 0 ? "Relay On" : "Relay Off";
                start[i].Text = (startstate & bit) == 0 ? "None" : ((startstate >> 8) & bit) > 0 ? "Relay On" : "Relay Off";
            }
            comboBox18.Text = Convert.ToString(offlinestate >> 8);
        }

        /// <summary>
        /// Baud code in the high byte of register 3: 10-17 are 1200-115200. Another code leaves the
        /// box as it was. The box's handler sets br.
        /// </summary>
        private void ReadBaudrate()
        {
            string[] rates = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
            long code = (readregister(3) & 0xFF00) >> 8;
            if (code >= 10 && code <= 17) CbBaudrate.Text = rates[code - 10];
        }

        #endregion

        #region Initialization and calibration

        private void showinit()
        {
            if ((readregister(2) & 0x0100) > 0) textBox1.AppendText("Init mode: Switched to init mode\r\n");
            else textBox1.AppendText("Init mode: Must set init mode!\r\n");
        }

        /// <summary>
        /// Writes 0x0001 to register 2, as FormUI410 does.
        /// </summary>
        private void iniceprom()
        {
            SetMaskValue(0xFFFF, 0x0001, 2);
        }

        private void readiniceprom()
        {
            teplota = readregister(2);
        }

        /// <summary>
        /// Puts all eight inputs on 0-10V (code 2 in every nibble) and shows it.
        /// </summary>
        private void nastavrozsah10v()
        {
            SetMaskValue(0xFFFF, 0x2222, 4);
            SetMaskValue(0xFFFF, 0x2222, 5);
            playrozsah = 0;
            readrozsahy();
            playrozsah = 1;
        }

        /// <summary>
        /// Calibrates the inputs in each ticked range with the calibrator on CalibratorPort, as
        /// FormMiniMulti does: the inputs are set to the range, the calibrator gives 0 for the offset
        /// step and full scale for the span step (bit 0x80, then 0x20 or 0x40 under 0xF0 in
        /// register 2), then half scale, which AI1 must read within 10 counts of the expected
        /// count. 0-20mA exists on AI1-AI4 only. Then the analog outputs are set to 10 V and the
        /// relays walked, if ticked.
        /// </summary>
        private void kalibruj()
        {
            CheckBox[] ranges = { Calibration1600Ohm, Calibration5000Ohm, Calibration20mA, Calibration10V };
            ushort[] codes = { 0x3333, 0x5555, 0x4444, 0x2222 };
            // Name, calibrator range, full scale, half scale, expected count, counts per unit, format.
            string[,] steps = {
                { "AI1-AI8 (0-1600 Ohm)", "OHM5000", "+1.6000e+0003", "+8.0000e+0002", "8000", "10", "{0:F1} Ohm" },
                { "AI1-AI8 (0-5000 Ohm)", "OHM5000", "+5.0000e+0003", "+2.5000e+0003", "25000", "10", "{0:F1} Ohm" },
                { "AI1-AI4 (0-20 mA)", "MA24", "+2.0000e+0001", "+1.0000e+0001", "10000", "1000", "{0:F3} mA" },
                { "AI1-AI8 (0-10 V)", "V50", "+1.0000e+0001", "+5.0000e+0000", "5000", "1000", "{0:F3} V" } };
            try
            {
                MessageBox.Show("Connect calibrator on clips AI1 - AGND", "Connect calibrator", MessageBoxButtons.OK);
                CalibratorPort.Open();
                Thread.Sleep(500);
                CalibratorPort.Write("REM\n");
                textBox1.AppendText("Calibrator connected\r\nCalibrating...\r\n");
                for (int i = 0; i < 4; i++)
                {
                    if (!ranges[i].Checked) continue;
                    SetMaskValue(0xFFFF, codes[i], 4);
                    if (i != 2) SetMaskValue(0xFFFF, codes[i], 5);
                    CalibratorPort.Write("RANGE_OUT " + steps[i, 1] + "\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, 2);
                    SetMaskValue(0xF0, 0x20, 2);
                    Thread.Sleep(3000);
                    CalibratorPort.Write("OUT " + steps[i, 2] + "\n");
                    Thread.Sleep(3000);
                    SetMaskValue(0x80, 0x80, 2);
                    SetMaskValue(0xF0, 0x40, 2);
                    Thread.Sleep(2000);
                    CalibratorPort.Write("OUT " + steps[i, 3] + "\n");
                    Thread.Sleep(3000);
                    // The cast makes a reading below zero negative.
                    long deviation = (Int16)readregister(17) - Convert.ToInt64(steps[i, 4]);
                    textBox1.AppendText(steps[i, 0] + "\tDev. pieces: " + Math.Abs(deviation) + "\tDevi. range: "
                        + String.Format(steps[i, 6], deviation / Convert.ToDouble(steps[i, 5])) + (Math.Abs(deviation) < 10 ? "\t|OK|\r\n" : "\t|BAD|\r\n"));
                    CalibratorPort.Write("RANGE_OUT V5\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                }
                MessageBox.Show("Disconnect calibrator!", "Disconnect calibrator", MessageBoxButtons.OK);
                textBox1.AppendText("Calibrator disconnected!\r\nProtection calibrator ...set 0 V\r\n");
                CalibratorPort.Write("RANGE_OUT V50\n");
                CalibratorPort.Write("OUT +0.0000e+0000\n");
                Thread.Sleep(1000);
                CalibratorPort.Write("LOC\n");
                CalibratorPort.Close();
                if (CbAnalogOutputsTest.Checked)
                {
                    textBox1.AppendText("Setting analog outputs...\r\n");
                    for (int i = 10; i <= 15; i++) SetMaskValue(0xFFFF, 0xFFF, i);
                    readAO();
                }
                // Relays 1-8 on one after another, then off in the same order.
                if (CbRelaysTest.Checked)
                {
                    textBox1.AppendText("Testing relays...\r\n");
                    for (int i = 0; i < 16; i++)
                    {
                        SetMaskValue(1 << (i % 8), (ushort)(i < 8 ? 1 << i : 0), 9);
                        Thread.Sleep(101);
                    }
                }
            }
            catch (Exception exc)
            {
                textBox1.AppendText(exc.Message + "\r\n");
                MessageBox.Show(exc.Message, "Exception!", MessageBoxButtons.OK);
            }
            CalibratorPort.Close();
        }

        #endregion
    }
}
