/*
 * Lets this form read and write single Modbus holding registers and short blocks of them on the
 * device at station adresamoduluUI, through a ModbusUpdateDriver bound to the channel chosen at
 * construction. Every access first calls CreateAndRegisterVariables or
 * CreateAndRegisterVariables100, which registers a variable with the driver once per station and
 * register (or block), caches it, and points the shared fields mStatus and mStatusItem at it.
 * Reads call UpdateItem and then GetInt64. Writes read the register, change the value, put it in
 * the Scratch slot and call WriteItem. Because every call overwrites those shared fields, the
 * setters and readtemperature hold the monitor on this from selection through use.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Galsavel;
using System.Threading;

namespace Caldelio
{
    public partial class FormUI : System.Windows.Forms.Form
    {

        /// <summary>
        /// Holding-register numbers on the device. Several names share a number (statusLSB and
        /// statusMSB at 2, relay and latchenable at 6, and more below), and such names address the
        /// same register.
        /// </summary>
        int firmware = 1;
        int statusLSB = 2;
        int statusMSB = 2;
        int baudrate = 3;
        int serialportsettings = 4;
        int relay = 6;
        int latchenable = 6;
        int settemp = 10;
        int setdaytemp = 11;
        int setnighttemp = 12;
        int setoutsidetemp = 13;
        int setdhwtemp = 14;
        int setheatingcurve = 15;
        int setrh = 17;
        int setpresencemode = 19;
        int setdaynightmode = 19;
        int setfanmode = 20;
        int settings = 22;
        int latchstate = 23;
        int relaystate = 24;
        int relaystartenable = 25;
        int relaystart = 25;
        int mintemp = 26; 
        int maxtemp = 27;
        int minoutsidetemp = 28;
        int maxoutsidetemp = 29;
        int mindhwtemp = 30;
        int maxdhwtemp = 31;
        int corrtemp = 32;
        int minrh = 33;
        int maxrh = 34;
        int corrh = 35;
        int minremote0 = 36;
        int maxremote0 = 37;
        int minremote1 = 38;
        int maxremote1 = 39;
        int minremote2 = 40;
        int maxremote2 = 41;
        int minremote3 = 42;
        int maxremote3 = 43;
        int minremote4 = 44;
        int maxremote4 = 45;
        int decplaces1 = 48;
        int decplaces2 = 49;
        int decplaces3 = 50;
        int decplaces4 = 51;
        int decplaces5 = 52;
        int decplaces6 = 53;
        int decplaces7 = 54;
        int step1 = 56;
        int step2 = 57;
        int step3 = 58;
        int step4 = 59;
        int mbtimeout = 60;
        int showmode = 61;
        int showtime = 62;
        int editreturntime = 62;
        int instantedit = 63;
        int quckeditmodenumber = 63;
        int longpushtime = 64;
        int allowedoperationmodes  = 65;
        int presencemodeeditmask  = 66;
        int daynightmodeeditmask = 66;
        int fanmodeeditmask  = 67;
        int remotelocalsymbols0 = 70;
        int remotelocalsymbols1 = 71;
        int remotelocalsymbols2 = 72;
        int displaysymbols0 = 73;
        int displaysymbols1 = 74;
        int displaysymbols2 = 75;
        int rtcsekundy = 76;
        int rtchodiny = 77;
        int rtcden = 77;
        int rtcdatum = 78;
        int rtcmesic = 78;
        int rtcrok = 79;
        /// <summary>
        /// Each remote block takes four consecutive registers: remoteN and its three symbol
        /// registers, from 80 for remote0 up to 99 for remote4.
        /// </summary>
        int remote0 = 80;
        int remote0symbols0 = 81;
        int remote0symbols1 = 82;
        int remote0symbols2 = 83;
        int remote1 = 84;
        int remote1symbols0 = 85;
        int remote1symbols1 = 86;
        int remote1symbols2 = 87;
        int remote2 = 88;
        int remote2symbols0 = 89;
        int remote2symbols1 = 90;
        int remote2symbols2 = 91;
        int remote3 = 92;
        int remote3symbols0 = 93;
        int remote3symbols1 = 94;
        int remote3symbols2 = 95;
        int remote4 = 96;
        int remote4symbols0 = 97;
        int remote4symbols1 = 98;
        int remote4symbols2 = 99;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Variables built by CreateAndRegisterVariables, keyed by the station byte shifted 16 bits
        /// left OR the register number, so each single register is registered with the driver only
        /// once.
        /// </summary>
        private readonly Dictionary<int, Int64CommunicationVariable> mRegisteredVariables = new Dictionary<int, Int64CommunicationVariable>();
        /// <summary>
        /// Holds the UpdaterItem for the same key as mRegisteredVariables. A hit here is what makes
        /// CreateAndRegisterVariables skip registration, so both dictionaries gain entries
        /// together.
        /// </summary>
        private readonly Dictionary<int, UpdaterItem> mRegisteredItems = new Dictionary<int, UpdaterItem>();
        /// <summary>
        /// Block cache for CreateAndRegisterVariables100: the head variable, its item and the
        /// per-offset variables, keyed by station, start address and length packed into one long.
        /// </summary>
        private readonly Dictionary<long, Tuple<Int64CommunicationVariable, UpdaterItem, Int64CommunicationVariable[]>> mRegisteredBlocks = new Dictionary<long, Tuple<Int64CommunicationVariable, UpdaterItem, Int64CommunicationVariable[]>>();

        /// <summary>
        /// Takes the channel index from the static FormTransferChannel.kanal and then opens the
        /// driver. The driver has to be created before any read or write method runs, because they
        /// all call mDriver.
        /// </summary>
        public FormUI(FormTransferChannel frmTransfer)
        {

            kanal = FormTransferChannel.kanal;

            channel = kanal;

            this.frmTransfer = frmTransfer;

            // The form's controls must exist before CreateAndOpenChannelAndDriver, because its
            // Serial branch disables webSettingsToolStripMenuItem.
            InitializeComponent();
            
            
            channel = FormTransferChannel.kanal;

            // Runs last, because the transport it picks depends on channel, which is set above.
            CreateAndOpenChannelAndDriver();

        }

        /// <summary>
        /// Read-modify-write of one register: clears the mask bits and ORs in the shared field m.
        /// Example: register 0x00F3, mask 0x00F0, m 0x0020 gives 0x0003 | 0x0020 = 0x0023.
        /// </summary>
        private void SetrozsahValue1(long mask, int registr)
        {
            // The monitor on this guards mStatus and mStatusItem between selection and write. The
            // monitor is reentrant, so nested calls on the same thread do not block.
            System.Threading.Monitor.Enter(this);
            try
            {

            CreateAndRegisterVariables(registr);
            // The fresh read supplies the bits outside the mask and the attributes that are reused
            // for the write.
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes ptribut;
            long vysledek = mStatus.GetInt64(ValueSelection.Current, out ptribut,
                ValueTransformation.Scaled);

            vysledek &= ~mask;
            // m is ORed in as it is, so bits of m outside mask are set as well. Callers keep m
            // within mask.
            vysledek |= m;

            // The new value goes to the Scratch slot, and WriteItem then sends it to the device.
            mStatus.SetInt64Value(ValueSelection.Scratch, vysledek, ptribut, ValueTransformation.Scaled);
            mDriver.WriteItem(mStatusItem);

            }
            finally
            {
            System.Threading.Monitor.Exit(this);
            }

        }

        /// <summary>
        /// Registers a block of length consecutive registers starting at startadress, or reuses it
        /// from the cache. The result is left in mStatus, mStatusItem and m100Variables. The block
        /// variables get no write address, so this path is for reading only.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Station in bits 32 and up, start in bits 16–31, length in bits 0–15. Example:
            // station 5, start 10, length 6 gives 0x5000A0006.
            long key = ((long)Convert.ToByte(adresamoduluUI) << 32) | ((long)(startadress & 0xFFFF) << 16) | (long)(length & 0xFFFF);
            Tuple<Int64CommunicationVariable, UpdaterItem, Int64CommunicationVariable[]> cached;
            if (mRegisteredBlocks.TryGetValue(key, out cached))
            {
                this.mStatus = cached.Item1;
                this.mStatusItem = cached.Item2;
                m100Variables = cached.Item3;
                return;
            }
      
            m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList items = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {

                // The first offset also builds mStatus, which shares the same address object as
                // m100Variables[0]. Its item is the one that callers update.
                if (i == 0)
                {
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", string.Empty, ValueAccess.Read, 0, Guid.Empty);
                }
                this.m100Variables[i] = new Int64CommunicationVariable(i.ToString(), string.Empty, ValueAccess.Read, 0, Guid.Empty);

                ModbusHWAddress mParameterAddressRead = new ModbusHWAddress();
                mParameterAddressRead.StationNumber = Convert.ToByte(adresamoduluUI);
                mParameterAddressRead.AnalogType = AnalogType.Integer;
                mParameterAddressRead.ReadFunctionCode = FunctionCode.Read03HoldingRegistersReadWrite;
                // Offset i reads from startadress+i to the end of the block. Example: start 10,
                // length 6 gives variable 0 reading 10–15 (6 registers) and variable 5 reading
                // only 15.
                mParameterAddressRead.ReadStartingAddress = startadress + i;
                mParameterAddressRead.ReadQuantityInputs = length - i;
               

                if (i == 0)
                {
                    this.mStatus.CommunicationParameters = mParameterAddressRead;
                    this.mStatusItem = new UpdaterItem(this.mStatus);
                    items.Add(this.mStatusItem);
                }

                this.m100Variables[i].CommunicationParameters = mParameterAddressRead;
                // This local shadows the field of the same name. Only the head item is kept in the
                // field.
                UpdaterItem mStatusItem = new UpdaterItem(this.m100Variables[i]);
                items.Add(mStatusItem);
                
            }

            // One registration covers length+1 items: the head plus one per offset.
            this.mDriver.RegisterData(items);
            mRegisteredBlocks[key] = Tuple.Create(this.mStatus, this.mStatusItem, m100Variables);
        }

        /// <summary>
        /// Writes hodnota to register registr, replacing the whole value. The prior read is kept
        /// only for its attributes.
        /// </summary>
        private void SetValue(long hodnota, int registr)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes ptribut;
            long vysledek = mStatus.GetInt64(ValueSelection.Current, out ptribut,
                ValueTransformation.Scaled);

            vysledek = hodnota;

            mStatus.SetInt64Value(ValueSelection.Scratch, vysledek, ptribut, ValueTransformation.Scaled);
            mDriver.WriteItem(mStatusItem);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }

        }

        /// <summary>
        /// First sets bit 0 of register 2 through SetMaskValue, which the existing comment
        /// describes as writing to EEPROM. Then it reads registr and writes the same value back.
        /// </summary>
        private void SetValuetoeeprom(int registr)
        {
            System.Threading.Monitor.Enter(this);
            try
            {

            // m is left at 1 after this method returns, and SetMaskValue and SetrozsahValue1 read
            // it.
            m = 1;
            // This runs while the monitor is already held. That works because Monitor is reentrant
            // for the same thread.
            SetMaskValue(1, 2); // write to EEPROM
            
            CreateAndRegisterVariables(registr);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes ptribut;
            long vysledek = mStatus.GetInt64(ValueSelection.Current, out ptribut,
                ValueTransformation.Scaled);

            // The value read is written back unchanged, so the device receives a write of its
            // current contents.
            mStatus.SetInt64Value(ValueSelection.Scratch, vysledek, ptribut, ValueTransformation.Scaled);
            mDriver.WriteItem(mStatusItem);

            }
            finally
            {
            System.Threading.Monitor.Exit(this);
            }

        }

        /// <summary>
        /// Fills the form from registers 10–15, 26–31, 22, 48, 32 and 56. Each read first reselects
        /// mStatusItem and updates it. Values for a block are taken from m100Variables after
        /// updating only the head item, whose address spans the whole block.
        /// </summary>
        public void readtemperature()
        {
            System.Threading.Monitor.Enter(this);

            // Registers 10 to 15: settemp through setheatingcurve.
            CreateAndRegisterVariables100(settemp, 6);

            mDriver.UpdateItem(mStatusItem);

            

            RuntimeValueAttributes prvky;
            long vysledek1 = (System.Int16)m100Variables[0].GetInt64(ValueSelection.Current, out prvky,
                ValueTransformation.Scaled);

            // The cast to Int16 sign-extends the 16-bit register, and (~x)+1 is -x, so dividing by
            // -100 gives x/100. Example: raw 0xFF38 is -200, becomes 200, then -2.00. Raw 2150
            // shows 21.50.
            double vysledek = Convert.ToDouble((~vysledek1) + 1) / -100;

            textBox14.Text = string.Format("{0:F2}", vysledek);

            long vysledek2 = (System.Int16)m100Variables[1].GetInt64(ValueSelection.Current, out prvky,
    ValueTransformation.Scaled);

            double vysledek3 = Convert.ToDouble((~vysledek2) + 1) / -100;

            textBox15.Text = string.Format("{0:F2}", vysledek3);

            long vysledek4 = (System.Int16)m100Variables[2].GetInt64(ValueSelection.Current, out prvky,
    ValueTransformation.Scaled);

            double vysledek5 = Convert.ToDouble((~vysledek4) + 1) / -100;

            textBox16.Text = string.Format("{0:F2}", vysledek5);

            long vysledek6 = (System.Int16)m100Variables[3].GetInt64(ValueSelection.Current, out prvky,
ValueTransformation.Scaled);

            double vysledek7 = Convert.ToDouble((~vysledek6) + 1) / -100;

            textBox17.Text = string.Format("{0:F2}", vysledek7);

            long vysledek8 = (System.Int16)m100Variables[4].GetInt64(ValueSelection.Current, out prvky,
ValueTransformation.Scaled);

            double vysledek9 = Convert.ToDouble((~vysledek8) + 1) / -100;

            textBox18.Text = string.Format("{0:F2}", vysledek9);

            // Offset 5 is register 15. It is shown as a whole number, with no sign cast or
            // scaling.
            long vysledek10 = m100Variables[5].GetInt64(ValueSelection.Current, out prvky,
ValueTransformation.Scaled);

            textBox19.Text = string.Format("{0:F0}", vysledek10);

            y = mintemp;

            // Registers 26 to 31: mintemp through maxdhwtemp, all signed hundredths.
            CreateAndRegisterVariables100(mintemp, 6);

            mDriver.UpdateItem(mStatusItem);

            long vysledek11 = (System.Int16)m100Variables[0].GetInt64(ValueSelection.Current, out prvky,
ValueTransformation.Scaled);

            double vysledek12 = Convert.ToDouble((~vysledek11) + 1) / -100;

            textBox32.Text = string.Format("{0:F2}", vysledek12);

            long vysledek13 = (System.Int16)m100Variables[1].GetInt64(ValueSelection.Current, out prvky,
ValueTransformation.Scaled);

            double vysledek14 = Convert.ToDouble((~vysledek13) + 1) / -100;

            textBox31.Text = string.Format("{0:F2}", vysledek14);

            long vysledek15 = (System.Int16)m100Variables[2].GetInt64(ValueSelection.Current, out prvky,
ValueTransformation.Scaled);

            double vysledek16 = Convert.ToDouble((~vysledek15) + 1) / -100;

            textBox34.Text = string.Format("{0:F2}", vysledek16);

            long vysledek17 = (System.Int16)m100Variables[3].GetInt64(ValueSelection.Current, out prvky,
ValueTransformation.Scaled);

            double vysledek18 = Convert.ToDouble((~vysledek17) + 1) / -100;

            textBox33.Text = string.Format("{0:F2}", vysledek18);

            long vysledek19 = (System.Int16)m100Variables[4].GetInt64(ValueSelection.Current, out prvky,
ValueTransformation.Scaled);

            double vysledek20 = Convert.ToDouble((~vysledek19) + 1) / -100;

            textBox35.Text = string.Format("{0:F2}", vysledek20);

            long vysledek21 = (System.Int16)m100Variables[5].GetInt64(ValueSelection.Current, out prvky,
ValueTransformation.Scaled);

            double vysledek22 = Convert.ToDouble((~vysledek21) + 1) / -100;

            textBox36.Text = string.Format("{0:F2}", vysledek22);

            // Bit 0 of register 22 picks the unit: 0 shows °C and 1 shows °F.
            CreateAndRegisterVariables(settings);       

            mDriver.UpdateItem(mStatusItem);

            long vysledek23 = mStatus.GetInt64(ValueSelection.Current, out prvky,
ValueTransformation.Scaled);

            if ((vysledek23 & 0x01) == 0)
            {
                comboBox3.Text = "°C";
            }
            else
            {
                comboBox3.Text = "°F";
            }

            // Register 48 holds two fields. The low nibble goes to textBox38 and bits 8–11 go to
            // textBox40. Only values 0 to 2 update a box, and any other value leaves its text as
            // it was. Example: 0x0201 shows 1 and 2.
            CreateAndRegisterVariables(decplaces1);

            mDriver.UpdateItem(mStatusItem);

            vysledek23 = mStatus.GetInt64(ValueSelection.Current, out prvky,
ValueTransformation.Scaled);

            if ((vysledek23 & 0x0F) == 0)
            {
                textBox38.Text = "0";

            }

            if ((vysledek23 & 0x0F) == 0x01)
            {
                textBox38.Text = "1";

            }

            if ((vysledek23 & 0x0F) == 0x02)
            {
                textBox38.Text = "2";

            }

            if ((vysledek23 & 0x0F00) == 0)
            {
                textBox40.Text = "0";

            }

            if ((vysledek23 & 0x0F00) == 0x0100)
            {
                textBox40.Text = "1";

            }

            if ((vysledek23 & 0x0F00) == 0x0200)
            {
                textBox40.Text = "2";

            }

            CreateAndRegisterVariables(corrtemp);

            mDriver.UpdateItem(mStatusItem);

            // Register 32 uses the same signed-hundredths conversion as the temperatures.
            long vysledek24 = (System.Int16)mStatus.GetInt64(ValueSelection.Current, out prvky,
ValueTransformation.Scaled);

            double vysledek25 = Convert.ToDouble((~vysledek24) + 1) / -100;

            textBox37.Text = string.Format("{0:F2}", vysledek25);

            CreateAndRegisterVariables(step1);

            mDriver.UpdateItem(mStatusItem);

            long vysledek26 = mStatus.GetInt64(ValueSelection.Current, out prvky,
ValueTransformation.Scaled);

            // Only the low byte of register 56 counts, in hundredths. Example: 0x0119 keeps 0x19 =
            // 25, which shows 0.25.
            vysledek26 &= 0xFF;

            double vysledek27 = Convert.ToDouble(vysledek26) / 100;

            textBox39.Text = string.Format("{0:F2}", vysledek27);

            // Releases the monitor taken at the start of this method.
            System.Threading.Monitor.Exit(this);
        }     

        /// <summary>
        /// Same read-modify-write as SetrozsahValue1: it clears mask and ORs in m. SetValuetoeeprom
        /// calls it with mask 1 on register 2.
        /// </summary>
        private void SetMaskValue(long mask, int adress)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes ptribut;
            long vysledek = mStatus.GetInt64(ValueSelection.Current, out ptribut,
                ValueTransformation.Scaled);

            vysledek &= ~mask;
            vysledek |= m;

            mStatus.SetInt64Value(ValueSelection.Scratch, vysledek, ptribut, ValueTransformation.Scaled);
            mDriver.WriteItem(mStatusItem);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }      

        /// <summary>
        /// Sets z to 1 and writes 1 to register statusLSB (2). It does not take the monitor.
        /// </summary>
        private void iniceprom()
        {
            z = 1;

            CreateAndRegisterVariables(statusLSB);

            RuntimeValueAttributes ptribut;
            // No UpdateItem comes first, so the discarded value and ptribut come from the
            // variable's last update, or from its initial state if the register was never read.
            long vysledek = mStatus.GetInt64(ValueSelection.Current, out ptribut,
                ValueTransformation.Scaled);

            vysledek = z;
 
            mStatus.SetInt64Value(ValueSelection.Scratch, vysledek, ptribut, ValueTransformation.Scaled);
            mDriver.WriteItem(mStatusItem);
        }


        /// <summary>
        /// The readtime methods only select and refresh the register. The value stays in mStatus
        /// until the next selection, so the caller must read it right away.
        /// </summary>
        private void readtime1()
        {         
            CreateAndRegisterVariables(rtcsekundy);
            mDriver.UpdateItem(mStatusItem);
        }
        private void readtime2()
        {
            CreateAndRegisterVariables(rtchodiny);
            mDriver.UpdateItem(mStatusItem);
        }
        private void readtime3()
        {
            // rtcmesic shares register 78 with rtcdatum, just as rtchodiny shares register 77 with
            // rtcden.
            CreateAndRegisterVariables(rtcmesic);
            mDriver.UpdateItem(mStatusItem);
        }
        private void readtime4()
        {
            CreateAndRegisterVariables(rtcrok);
            mDriver.UpdateItem(mStatusItem);
        }
             
        /// <summary>
        /// Toggles the mask bits in register 6. If any masked bit is set, all of them are cleared,
        /// and otherwise all are set. Example: value 0x05 with mask 0x04 gives 0x01; value 0x02
        /// with mask 0x06 gives 0x00.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            System.Threading.Monitor.Enter(this);
            try
            {

            CreateAndRegisterVariables(relay);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes ptribut;
            long vysledek = mStatus.GetInt64(ValueSelection.Current, out ptribut,
                ValueTransformation.Scaled);

            if ((vysledek & mask) > 0)
            {
                vysledek &= ~mask;
            }
            else
            {
                vysledek |= mask;
            }

            mStatus.SetInt64Value(ValueSelection.Scratch, vysledek, ptribut, ValueTransformation.Scaled);
            mDriver.WriteItem(mStatusItem);

            }
            finally
            {
            System.Threading.Monitor.Exit(this);
            }

        }


        /// <summary>
        /// Reads register 3 as a one-register block. Its high byte holds a baud code from 10 to 17,
        /// and br keeps the code.
        /// </summary>
        private void readbaudrate()
        {

            CreateAndRegisterVariables100(baudrate, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes prvky;
            long vysledek = m100Variables[0].GetInt64(ValueSelection.Current, out prvky,
                ValueTransformation.Scaled);

            // Example: 0x0D01 gives code 13, which shows 9600. A code outside 10–17 leaves
            // CbBaudrate unchanged.
            br = Convert.ToInt16((vysledek & 0xFF00) >> 8);

            if (br == 10)
            {
                CbBaudrate.Text = "1200";
            }
            if (br == 11)
            {
                CbBaudrate.Text = "2400";
            }
            if (br == 12)
            {
                CbBaudrate.Text = "4800";
            }
            if (br == 13)
            {
                CbBaudrate.Text = "9600";
            }
            if (br == 14)
            {
                CbBaudrate.Text = "19200";
            }
            if (br == 15)
            {
                CbBaudrate.Text = "38400";
            }
            if (br == 16)
            {
                CbBaudrate.Text = "57600";
            }
            if (br == 17)
            {
                CbBaudrate.Text = "115200";
            }

        }

        #region "nastaveni 4"

        /// <summary>
        /// Picks the transport from column 0 of FormMain.COMCHANNEL for this channel and binds a
        /// new driver to the matching shared channel object. No other string creates a driver here.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (Galsavel.FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                this.mSerialChannel = FormTransferChannel.mSerialChannel[channel];

                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = this.mSerialChannel;
                this.mDriver.InitDriver(null);

                // Only the Serial transport disables the web settings menu item.
                this.webSettingsToolStripMenuItem.Enabled = false;
            }

            if (Galsavel.FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                this.mTCPChannel = FormTransferChannel.mTCPChannel[channel];

                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = this.mTCPChannel;
                this.mDriver.InitDriver(null);
            }

            // TCP Gate is set up exactly like TCP, on the shared TCP channel.
            if (Galsavel.FormMain.COMCHANNEL[channel, 0] == "TCP Gate")
            {
                this.mTCPChannel = FormTransferChannel.mTCPChannel[channel];

                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = this.mTCPChannel;
                this.mDriver.InitDriver(null);
            }
        }

        /// <summary>
        /// Every call replaces mStatus and mStatusItem, registering an item with the driver only the
        /// first time a register is asked for, so the fields only hold the last register asked for; callers must use them before
        /// another call, under the lock on this.
        /// </summary>
        private void CreateAndRegisterVariables(int registr)
        {
            // Example: station 5, register 10 gives key 0x5000A. Convert.ToByte throws if the
            // module address does not fit in a byte.
            int key = (Convert.ToByte(adresamoduluUI) << 16) | (registr & 0xFFFF);
            UpdaterItem cachedItem;
            if (mRegisteredItems.TryGetValue(key, out cachedItem))
            {
                this.mStatus = mRegisteredVariables[key];
                this.mStatusItem = cachedItem;
                return;
            }

            this.mStatus = new Int64CommunicationVariable(string.Empty, string.Empty, ValueAccess.Read, 0, Guid.Empty);

            ModbusHWAddress mParameterAddress = new ModbusHWAddress();
            mParameterAddress.StationNumber = Convert.ToByte(adresamoduluUI);
            mParameterAddress.AnalogType = AnalogType.Integer;
            mParameterAddress.ReadFunctionCode = FunctionCode.Read03HoldingRegistersReadWrite;
            // Reads with function 03 and writes with function 16 at the same single register, so
            // the write methods put back exactly the register they read.
            mParameterAddress.ReadStartingAddress = registr;
            mParameterAddress.ReadQuantityInputs = 1;
            mParameterAddress.WriteStartingAddress = registr;
            mParameterAddress.WriteFunctionCode = FunctionCode.Write16MultipleHoldingRegisters;

            this.mStatus.CommunicationParameters = mParameterAddress;

            this.mStatusItem = new UpdaterItem(this.mStatus);
            UpdaterItemsList items = new UpdaterItemsList();
            items.Add(this.mStatusItem);
            // Runs only when the key is new, so repeated selection of a register never registers
            // it with the driver a second time.
            this.mDriver.RegisterData(items);
            mRegisteredVariables[key] = this.mStatus;
            mRegisteredItems[key] = this.mStatusItem;
        }

        /// <summary>
        /// Copies columns 1–9 of the CONTROLSYSTEM row for this module address into the description
        /// labels. Columns 6–9 go to Description7–Description10.
        /// </summary>
        private void readcontrolsystem()
        {
            Description1.Text = FormMain.CONTROLSYSTEM[(adresamoduluUI), 1];
            Description2.Text = FormMain.CONTROLSYSTEM[(adresamoduluUI), 2];
            Description3.Text = FormMain.CONTROLSYSTEM[(adresamoduluUI), 3];
            Description4.Text = FormMain.CONTROLSYSTEM[(adresamoduluUI), 4];
            Description5.Text = FormMain.CONTROLSYSTEM[(adresamoduluUI), 5];
            Description7.Text = FormMain.CONTROLSYSTEM[(adresamoduluUI), 6];
            Description8.Text = FormMain.CONTROLSYSTEM[(adresamoduluUI), 7];
            Description9.Text = FormMain.CONTROLSYSTEM[(adresamoduluUI), 8];
            Description10.Text = FormMain.CONTROLSYSTEM[(adresamoduluUI), 9];
        }
    }
    #endregion
}
