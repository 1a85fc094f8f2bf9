/*
 * Talks Modbus to one I/O module over a serial or TCP channel and mirrors the module's registers
 * in the form's controls. CreateAndOpenChannelAndDriver has to have run before any method that
 * calls mDriver. Each register access follows one pattern: CreateAndRegisterVariables rebinds the
 * shared mStatus/mStatusItem pair to the requested register, UpdateItem reads it, and for writes
 * WriteItem sends the changed value back. The read methods turn bit fields and nibbles into
 * combo-box and label text. timer1_Tick polls live values through Register and scales analog
 * readings by the range text that readrozsahy puts in the combo boxes, while the relay buttons
 * toggle single bits through SetRelayValue.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Timers;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class FormMiniMulti : Form
    {
        /// <summary>
        /// Picks the channel object by the type string in the first column of COMCHANNEL for this
        /// form's channel index, then wraps it in a new ModbusUpdateDriver. "TCP" and "TCP Gate"
        /// take the same path through mTCPChannel. Any other string creates no driver and leaves
        /// mDriver as it was.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (Galsavel.FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mSerialChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = mSerialChannel;
                // Each branch sets AssociatedChannel before calling InitDriver. Keep that order in
                // all three branches if one of them is changed.
                mDriver.InitDriver(null);
            }
            if (Galsavel.FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mTCPChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = mTCPChannel;
                mDriver.InitDriver(null);
            }
            if (Galsavel.FormMain.COMCHANNEL[channel, 0] == "TCP Gate")
            {
                mTCPChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = mTCPChannel;
                mDriver.InitDriver(null);
            }

        }
        /// <summary>
        /// Reads the input-range register and sets each analog input's range combo text and unit
        /// label. A nibble value not matched below leaves that input's controls unchanged, and AI3
        /// and AI4 only recognize codes 1, 3 and 5. timer1_Tick compares against these exact
        /// strings to choose its scaling, so they must match there character for character.
        /// </summary>
        private void readrozsahy()
        {
            // Locks on the form instance, the same object that timer1_Tick, SetMaskValue and
            // SetRelayValue lock on. This keeps the rebinding and reading of the shared mStatus
            // here from interleaving with those methods.
            Monitor.Enter(this);

            CreateAndRegisterVariables(inputrangeAI1AI2);    // READS INPUT RANGE STATE                                                  

            // UpdateItem fills mStatus from the device, so the value read on the following lines
            // is current.
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes reset_flags;

            // The low 16 bits hold four 4-bit range codes, one nibble per analog input: AI1 is in
            // bits 0-3 and AI4 is in bits 12-15. For example, 0x3512 gives AI1 0-10V, AI2
            // Pt1000/3850, AI3 0-5000Ohm and AI4 0-1600Ohm.
            long state = mStatus.GetInt64(ValueSelection.ModuleItself, out reset_flags, ValueTransformation.None);
            // Each check masks one nibble and compares it with the code shifted into that nibble.
            // For example, a state of 0x3512 masks to 0x0010 for AI2, which selects Pt1000/3850.
            if ((state & 0x000F) == 0x0001)
            {
                CbAOChangeRange1.Text = "Pt1000/3850";
                LbAIRange1.Text = "°C";
            }
            if ((state & 0x000F) == 0x0002)
            {
                CbAOChangeRange1.Text = "0-10V";
                LbAIRange1.Text = "V";
            }
            if ((state & 0x000F) == 0x0003)
            {
                CbAOChangeRange1.Text = "0-1600Ohm";
                LbAIRange1.Text = "Ohm";
            }
            if ((state & 0x000F) == 0x0004)
            {
                CbAOChangeRange1.Text = "0-20mA";
                LbAIRange1.Text = "mA";
            }
            if ((state & 0x000F) == 0x0005)
            {
                CbAOChangeRange1.Text = "0-5000Ohm";
                LbAIRange1.Text = "Ohm";
            }
            if ((state & 0x00F0) == 0x0010)
            {
                CbAOChangeRange2.Text = "Pt1000/3850";
                LbAIRange2.Text = "°C";
            }
            if ((state & 0x00F0) == 0x0020)
            {
                CbAOChangeRange2.Text = "0-10V";
                LbAIRange2.Text = "V";
            }
            if ((state & 0x00F0) == 0x0030)
            {
                CbAOChangeRange2.Text = "0-1600Ohm";
                LbAIRange2.Text = "Ohm";
            }
            if ((state & 0x00F0) == 0x0040)
            {
                CbAOChangeRange2.Text = "0-20mA";
                LbAIRange2.Text = "mA";
            }
            if ((state & 0x00F0) == 0x0050)
            {
                CbAOChangeRange2.Text = "0-5000Ohm";
                LbAIRange2.Text = "Ohm";
            }
            if ((state & 0x0F00) == 0x0100)
            {
                CbAOChangeRange3.Text = "Pt1000/3850";
                LbAIRange3.Text = "°C";
            }
            if ((state & 0x0F00) == 0x0300)
            {
                CbAOChangeRange3.Text = "0-1600Ohm";
                LbAIRange3.Text = "Ohm";
            }
            if ((state & 0x0F00) == 0x0500)
            {
                CbAOChangeRange3.Text = "0-5000Ohm";
                LbAIRange3.Text = "Ohm";
            }
            if ((state & 0xF000) == 0x1000)
            {
                CbAOChangeRange4.Text = "Pt1000/3850";
                LbAIRange4.Text = "°C";
            }
            if ((state & 0xF000) == 0x3000)
            {
                CbAOChangeRange4.Text = "0-1600Ohm";
                LbAIRange4.Text = "Ohm";
            }
            if ((state & 0xF000) == 0x5000)
            {
                CbAOChangeRange4.Text = "0-5000Ohm";
                LbAIRange4.Text = "Ohm";
            }

            Monitor.Exit(this);
        }

        /// <summary>
        /// Does a read-modify-write of the single register at adress: it clears the bits in mask,
        /// ORs in setvalue and writes the result back. setvalue is ORed without masking, so any of
        /// its bits that lie outside mask get set as well. For example, state 0x3512 with mask
        /// 0x00F0 and setvalue 0x0030 gives 0x3532, which changes only AI2's nibble.
        /// </summary>
        private void SetMaskValue(long mask, ushort setvalue, int adress)
        {
            // The lock covers both the read and the write, so no other locked method can rebind
            // mStatus to a different register between them. The finally block releases the lock
            // even if the driver throws.
            Monitor.Enter(this);
            try
            {
           
            CreateAndRegisterVariables(adress);    // zapis do registru                                          

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes reset_flags;

            // The read uses ValueSelection.ModuleItself and the write below uses Sensor, the same
            // pairing SetRelayValue uses. reset_flags from the read is passed back to the write
            // unchanged.
            long state = mStatus.GetInt64(ValueSelection.ModuleItself, out reset_flags, ValueTransformation.None);

            state &= ~mask;
            state |= setvalue;                                                                  // set defined value

            mStatus.SetInt64Value(ValueSelection.Sensor, state, reset_flags, ValueTransformation.None);

            // WriteItem sends the modified value to the register at adress through the
            // PresetMultipleRegs function set up in CreateAndRegisterVariables.
            mDriver.WriteItem(mStatusItem);

            }
            finally
            {
            Monitor.Exit(this);            
            }
        }

        /// <summary>
        /// Binds the shared mStatus and mStatusItem to a single holding register at registr and
        /// registers it with mDriver. Every call replaces both fields, so a caller has to use
        /// mStatusItem right away, before any other method rebinds it. Reads use
        /// ReadHoldingRegisters with a quantity of 1, and writes use PresetMultipleRegs at the same
        /// address.
        /// </summary>
        private void CreateAndRegisterVariables(int registr)
        {
            mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0);

            ModbusHWAddress HWAddressModubus = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException if the module address is outside 0-255.
            HWAddressModubus.StationNumber = Convert.ToByte(adresamoduluMiniIO);
            HWAddressModubus.AnalogType = AnalogType.Double;
            HWAddressModubus.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            HWAddressModubus.ReadStartingAddress = registr;
            HWAddressModubus.ReadQuantityInputs = 1;

            HWAddressModubus.WriteStartingAddress = registr;
            HWAddressModubus.WriteFunctionCode = FunctionCode.PresetMultipleRegs;

            mStatus.CommunicationParameters = HWAddressModubus;
            mStatusItem = new UpdaterItem(mStatus);
            UpdaterItemsList updateItems = new UpdaterItemsList();
            updateItems.Add(mStatusItem);
            mDriver.RegisterData(updateItems);
        }
        /// <summary>
        /// Builds one variable per register in a block that starts at startadress, then registers
        /// them all with mDriver in one list. Element i reads from startadress+i with quantity
        /// length-i, so each read runs to the end of the block. For example, startadress 100 with
        /// length 3 gives reads of 100×3, 101×2 and 102×1. Writes for every element target
        /// startadress.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)    // connects array to read registers
        {
            m100Variables = new Int64CommunicationVariable[length];                                // Create local variables for communication
            UpdaterItemsList updateItems = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                // On the first pass mStatus is also rebound and shares element 0's address object,
                // so mStatusItem reads the whole block from startadress. With a length of 0 the
                // loop never runs, mStatus keeps its previous binding and an empty list is
                // registered.
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0);
                }

                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0);

                ModbusHWAddress HWAddressModubus = new ModbusHWAddress();
                HWAddressModubus.StationNumber = Convert.ToByte(adresamoduluMiniIO);
                HWAddressModubus.AnalogType = AnalogType.Double;
                HWAddressModubus.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                HWAddressModubus.ReadStartingAddress = startadress + i;
                HWAddressModubus.ReadQuantityInputs = length - i;
                HWAddressModubus.WriteStartingAddress = startadress;
                HWAddressModubus.WriteFunctionCode = FunctionCode.PresetMultipleRegs;

                if (i == 0)
                {
                    mStatus.CommunicationParameters = HWAddressModubus;
                    mStatusItem = new UpdaterItem(mStatus);
                    updateItems.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = HWAddressModubus;
                UpdaterItem updatemodItem = new UpdaterItem(m100Variables[i]);
                updateItems.Add(updatemodItem);
            }

            mDriver.RegisterData(updateItems);                                                        // Register communication variables to driver
        }

        /// <summary>
        /// Reads both analog-output registers and shows each raw value multiplied by a fixed
        /// factor, with two decimals. For example, a raw value of 2048 shows as "5.00". Unlike the
        /// other register writers this method takes no lock, even though it rebinds mStatus twice.
        /// </summary>
        private void readAO()
        {
            CreateAndRegisterVariables(AO1value);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes reset_flags;
            long state = mStatus.GetInt64(ValueSelection.ModuleItself, out reset_flags, ValueTransformation.None);

            CbAO1.Text = String.Format("{0:F2}", (state * 0.002442002442002442));

            // This second call replaces mStatusItem, so from here on the AO2 register is the one
            // updated and read.
            CreateAndRegisterVariables(AO2value);
            mDriver.UpdateItem(mStatusItem);
            state = mStatus.GetInt64(ValueSelection.ModuleItself, out reset_flags, ValueTransformation.None);

            CbAO2.Text = String.Format("{0:F2}", (state * 0.002442002442002442));
        }

        /// <summary>
        /// Toggles the bits in mask in the relay register. If any masked bit is set, all masked
        /// bits are cleared; otherwise all of them are set, and the register is then written back.
        /// For example, state 0x0005 becomes 0x0001 with mask 0x0004 and 0x0007 with mask 0x0002.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            Monitor.Enter(this);
            try
            {

            CreateAndRegisterVariables(rele);    // zapis do registru                                          

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes reset_flags;

            long state = mStatus.GetInt64(ValueSelection.ModuleItself, out reset_flags, ValueTransformation.None);

            // With a mask of several bits, one set bit is enough to clear them all, so a mixed
            // state turns every masked relay off.
            if ((state & mask) > 0)
            {
                state &= ~mask;
            }
            else  state |= mask; // set defined value

            mStatus.SetInt64Value(ValueSelection.Sensor, state, reset_flags, ValueTransformation.None);

            mDriver.WriteItem(mStatusItem);

            }
            finally
            {
            Monitor.Exit(this);            
            }
        }
        /// <summary>
        /// Loads the relay configuration, the latched-input states and the baud rate from four
        /// registers, in the order relestate, relecom, relestart, adress. Each stage rebinds
        /// mStatus and reads state again before its group of checks. Later checks in this method
        /// overwrite text set by earlier ones, so the order of the blocks decides what is shown.
        /// </summary>
        private void readnastaveni()
        {
            CreateAndRegisterVariables(relestate);    
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes reset_flags;
            long state = mStatus.GetInt64(ValueSelection.ModuleItself, out reset_flags, ValueTransformation.None);
            // In relestate, bits 0-6 give each relay's offline state and the bits from 8 upward
            // give the wait time. For example, 0x0A05 shows relays 1 and 3 as "Relay On", the
            // other relays as "Relay Off", and a wait time of 10.
            if ((state & 0x0001) > 0)
            {
                comboxoffline1.Text = "Relay On";
            }

            if ((state & 0x0002) > 0)
            {
                comboxoffline2.Text = "Relay On";
            }

            if ((state & 0x0004) > 0)
            {
                comboxoffline3.Text = "Relay On";
            }

            if ((state & 0x0008) > 0)
            {
                comboxoffline4.Text = "Relay On";
            }

            if ((state & 0x0010) > 0)
            {
                comboxoffline5.Text = "Relay On";
            }

            if ((state & 0x0020) > 0)
            {
                comboxoffline6.Text = "Relay On";
            }

            if ((state & 0x0040) > 0)
            {
                comboxoffline7.Text = "Relay On";
            }

            if ((state & 0x0001) == 0)
            {
                comboxoffline1.Text = "Relay Off";
            }

            if ((state & 0x0002) == 0)
            {
                comboxoffline2.Text = "Relay Off";
            }

            if ((state & 0x0004) == 0)
            {
                comboxoffline3.Text = "Relay Off";
            }

            if ((state & 0x0008) == 0)
            {
                comboxoffline4.Text = "Relay Off";
            }

            if ((state & 0x0010) == 0)
            {
                comboxoffline5.Text = "Relay Off";
            }

            if ((state & 0x0020) == 0)
            {
                comboxoffline6.Text = "Relay Off";
            }

            if ((state & 0x0040) == 0)
            {
                comboxoffline7.Text = "Relay Off";
            }


            // The shift keeps all bits from bit 8 upward, not only the next byte, so any higher
            // bits also become part of the wait time.
            CbWaitTime.Text = Convert.ToString(state >> 8);


            // relecom carries two fields: bits 8-14 give per-relay flags for the offline combos,
            // and bits 0-3 give the latched-input states.
            CreateAndRegisterVariables(relecom);
            mDriver.UpdateItem(mStatusItem);
            state = mStatus.GetInt64(ValueSelection.ModuleItself, out reset_flags, ValueTransformation.None);



            // A clear bit in 8-14 overwrites the offline combo set above with "None". Because this
            // runs after the relestate checks, "None" takes precedence over "Relay On" or "Relay
            // Off" for that relay.
            if ((state & 0x0100) == 0)
            {
                comboxoffline1.Text = "None";
            }

            if ((state & 0x0200) == 0)
            {
                comboxoffline2.Text = "None";
            }

            if ((state & 0x0400) == 0)
            {
                comboxoffline3.Text = "None";
            }

            if ((state & 0x0800) == 0)
            {
                comboxoffline4.Text = "None";
            }

            if ((state & 0x1000) == 0)
            {
                comboxoffline5.Text = "None";
            }

            if ((state & 0x2000) == 0)
            {
                comboxoffline6.Text = "None";
            }

            if ((state & 0x4000) == 0)
            {
                comboxoffline7.Text = "None";
            }


            // Bits 0-3 of the same relecom value set the four latched-input combos: "Log(0)" when
            // a bit is clear and "Log(1)" when it is set.
            if ((state & 0x0001) == 0)
            {
                CbLDIState1.Text = "Log(0)";
            }

            if ((state & 0x0002) == 0)
            {
                CbLDIState2.Text = "Log(0)";
            }

            if ((state & 0x0004) == 0)
            {
                CbLDIState3.Text = "Log(0)";
            }

            if ((state & 0x0008) == 0)
            {
                CbLDIState4.Text = "Log(0)";
            }

            if ((state & 0x0001) > 0)
            {
                CbLDIState1.Text = "Log(1)";
            }

            if ((state & 0x0002) > 0)
            {
                CbLDIState2.Text = "Log(1)";
            }

            if ((state & 0x0004) > 0)
            {
                CbLDIState3.Text = "Log(1)";
            }

            if ((state & 0x0008) > 0)
            {
                CbLDIState4.Text = "Log(1)";
            }


            CreateAndRegisterVariables(relestart);
            mDriver.UpdateItem(mStatusItem);
            state = mStatus.GetInt64(ValueSelection.ModuleItself, out reset_flags, ValueTransformation.None);

            // In relestart, bits 8-14 give each relay's start state as "Relay On" or "Relay Off".
            if ((state & 0x0100) > 0)
            {
                comboxstart1.Text = "Relay On";
            }

            if ((state & 0x0200) > 0)
            {
                comboxstart2.Text = "Relay On";
            }

            if ((state & 0x0400) > 0)
            {
                comboxstart3.Text = "Relay On";
            }

            if ((state & 0x0800) > 0)
            {
                comboxstart4.Text = "Relay On";
            }

            if ((state & 0x1000) > 0)
            {
                comboxstart5.Text = "Relay On";
            }

            if ((state & 0x2000) > 0)
            {
                comboxstart6.Text = "Relay On";
            }

            if ((state & 0x4000) > 0)
            {
                comboxstart7.Text = "Relay On";
            }

            if ((state & 0x0100) == 0)
            {
                comboxstart1.Text = "Relay Off";
            }

            if ((state & 0x0200) == 0)
            {
                comboxstart2.Text = "Relay Off";
            }

            if ((state & 0x0400) == 0)
            {
                comboxstart3.Text = "Relay Off";
            }

            if ((state & 0x0800) == 0)
            {
                comboxstart4.Text = "Relay Off";
            }

            if ((state & 0x1000) == 0)
            {
                comboxstart5.Text = "Relay Off";
            }

            if ((state & 0x2000) == 0)
            {
                comboxstart6.Text = "Relay Off";
            }

            if ((state & 0x4000) == 0)
            {
                comboxstart7.Text = "Relay Off";
            }

            // A clear bit in 0-6 then overwrites the start combo with "None", and this has to stay
            // after the On/Off checks to take precedence. For example, 0x0101 shows relay 1 as
            // "Relay On", while 0x0100 shows "None".
            if ((state & 0x0001) == 0)
            {
                comboxstart1.Text = "None";
            }

            if ((state & 0x0002) == 0)
            {
                comboxstart2.Text = "None";
            }

            if ((state & 0x0004) == 0)
            {
                comboxstart3.Text = "None";
            }

            if ((state & 0x0008) == 0)
            {
                comboxstart4.Text = "None";
            }

            if ((state & 0x0010) == 0)
            {
                comboxstart5.Text = "None";
            }

            if ((state & 0x0020) == 0)
            {
                comboxstart6.Text = "None";
            }

            if ((state & 0x0040) == 0)
            {
                comboxstart7.Text = "None";
            }

            // The register at adress holds the baud-rate code in its high byte. A raw value of
            // 0x0D05 masks to 0x0D00.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);

            state = mStatus.GetInt64(ValueSelection.ModuleItself, out reset_flags, ValueTransformation.None);

            state &= 0xFF00; //-- platny jen bajt s rychlosti

            // br first takes the masked value and is narrowed to the code byte only when a known
            // code matches. An unknown code such as 0x0900 leaves br at 0x0900 and leaves
            // CbBaudrate unchanged.
            br = (short)state;

            // Each high-byte code from 0x0A to 0x11 maps to exactly one rate, and the rates rise
            // with the code, from 1200 up to 115200.
            if (state == 0x0A00)
            {
                CbBaudrate.Text = "1200";
                br = 0x0A;
            }
            if (state == 0x0B00)
            {
                CbBaudrate.Text = "2400";
                br = 0x0B;
            }
            if (state == 0x0C00)
            {
                CbBaudrate.Text = "4800";
                br = 0x0C;
            }
            if (state == 0x0D00)
            {
                CbBaudrate.Text = "9600";
                br = 0x0D;
            }
            if (state == 0x0E00)
            {
                CbBaudrate.Text = "19200";
                br = 0x0E;
            }
            if (state == 0x0F00)
            {
                CbBaudrate.Text = "38400";
                br = 0x0F;
            }
            if (state == 0x1000)
            {
                CbBaudrate.Text = "57600";
                br = 0x10;
            }
            if (state == 0x1100)
            {
                CbBaudrate.Text = "115200";
                br = 0x11;
            }

        }

        /// <summary>
        /// Polls the module on each tick. It checks connectivity, then reads the digital inputs,
        /// relays, the four analog inputs and the latched inputs, colouring buttons and filling
        /// labels. Each value is also passed as text with a slot index to currentvalue1.Update:
        /// slots 0-3 are the digital inputs, 4-10 the relays and 11-14 the analog inputs, while the
        /// latched inputs only change button colours. Every register is addressed as the configured
        /// number plus one.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // This first read runs before the lock is taken. A LongValue of zero from this
            // register is shown as disconnected.
            Register currentvalue = new Register(kanal, adresamoduluMiniIO, (moduleid + 1)); // online
            Popis currentvalue1 = new Popis();

            Monitor.Enter(this);
            if (currentvalue.LongValue == 0)
            {
                toolStripStatusLabel1.Text = "Disconnected!!!";
            }
            else
            {
                toolStripStatusLabel1.Text = "Connected...";
            }
            // The same Register object is reused, and each Update replaces LongValue with the
            // newly addressed register's value.
            currentvalue.Update(kanal, adresamoduluMiniIO, (inputs + 1));    // read status
            // Bits 0-3 of the inputs register map to DI1-DI4. A set bit turns the button light
            // green and sends "1"; a clear bit resets the colour and sends "0".
            if ((currentvalue.LongValue & 0x0001) > 0)
            {
                BtDI1.BackColor = Color.LightGreen;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "1", 00);
            }
            else
            {
                BtDI1.BackColor = Color.Empty;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "0", 00);
            }

            if ((currentvalue.LongValue & 0x0002) > 0)
            {
                BtDI2.BackColor = Color.LightGreen;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "1", 01);
            }
            else
            {
                BtDI2.BackColor = Color.Empty;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "0", 01);
            }

            if ((currentvalue.LongValue & 0x0004) > 0)
            {
                BtDI3.BackColor = Color.LightGreen;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "1", 02);
            }
            else
            {
                BtDI3.BackColor = Color.Empty;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "0", 02);
            }

            if ((currentvalue.LongValue & 0x0008) > 0)
            {
                BtDI4.BackColor = Color.LightGreen;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "1", 03);
            }
            else
            {
                BtDI4.BackColor = Color.Empty;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "0", 03);
            }

            currentvalue.Update(kanal, adresamoduluMiniIO, (rele + 1));    // read status

            // Bits 0-6 of the relay register map to relays 1-7, with the same light-green/"1" and
            // empty/"0" handling as the inputs.
            if ((currentvalue.LongValue & 0x0001) > 0)
            {
                BtRelay1.BackColor = Color.LightGreen;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "1", 04);
            }
            else
            {
                BtRelay1.BackColor = Color.Empty;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "0", 04);
            }


            if ((currentvalue.LongValue & 0x0002) > 0)
            {
                BtRelay2.BackColor = Color.LightGreen;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "1", 05);
            }
            else
            {
                BtRelay2.BackColor = Color.Empty;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "0", 05);
            }

            if ((currentvalue.LongValue & 0x0004) > 0)
            {
                BtRelay3.BackColor = Color.LightGreen;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "1", 06);
            }
            else
            {
                BtRelay3.BackColor = Color.Empty;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "0", 06);
            }

            if ((currentvalue.LongValue & 0x0008) > 0)
            {
                BtRelay4.BackColor = Color.LightGreen;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "1", 07);
            }
            else
            {
                BtRelay4.BackColor = Color.Empty;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "0", 07);
            }

            if ((currentvalue.LongValue & 0x0010) > 0)
            {
                BtRelay5.BackColor = Color.LightGreen;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "1", 08);
            }
            else
            {
                BtRelay5.BackColor = Color.Empty;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "0", 08);
            }

            if ((currentvalue.LongValue & 0x0020) > 0)
            {
                BtRelay6.BackColor = Color.LightGreen;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "1", 09);
            }
            else
            {
                BtRelay6.BackColor = Color.Empty;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "0", 09);
            }

            if ((currentvalue.LongValue & 0x0040) > 0)
            {
                BtRelay7.BackColor = Color.LightGreen;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "1", 10);
            }
            else
            {
                BtRelay7.BackColor = Color.Empty;
                currentvalue1.Update(kanal, adresamoduluMiniIO, "0", 10);
            }

            currentvalue.Update(kanal, adresamoduluMiniIO, (AI1value + 1));    // read status
            // The scaling depends on the exact text readrozsahy put in CbAOChangeRange1. 0-10V
            // divides by 1000 and shows three decimals (5234 → 5.234), and Pt1000/3850 divides by
            // 100 and subtracts 50 (7550 → 25.50). 0-20mA divides by 1000 (12000 → 12.00), and
            // both Ohm ranges divide by 10 (12345 → 1234.50). If the text matches none of these,
            // the labels keep their previous values.
            if (CbAOChangeRange1.Text == "0-10V")
            {
                double longvalue = Convert.ToDouble(currentvalue.LongValue);
                double longvalue2 = longvalue / 1000;
                LbAIvalue1.Text = String.Format("{0:F3}", longvalue2);
                LbAOvalueHexa1.Text = String.Format("{0:X}", currentvalue.LongValue);
            }
            if (CbAOChangeRange1.Text == "Pt1000/3850")
            {
                double longvalue = Convert.ToDouble(currentvalue.LongValue);
                double longvalue2 = (longvalue / 100) - 50;
                LbAIvalue1.Text = String.Format("{0:F2}", longvalue2);
                LbAOvalueHexa1.Text = String.Format("{0:X}", currentvalue.LongValue);
            }

            if (CbAOChangeRange1.Text == "0-20mA")
            {
                double longvalue = Convert.ToDouble(currentvalue.LongValue);
                double longvalue2 = (longvalue / 1000);
                LbAIvalue1.Text = String.Format("{0:F2}", longvalue2);
                LbAOvalueHexa1.Text = String.Format("{0:X}", currentvalue.LongValue);
            }
            if (CbAOChangeRange1.Text == "0-1600Ohm")
            {
                double longvalue = Convert.ToDouble(currentvalue.LongValue);
                double longvalue2 = (longvalue / 10);
                LbAIvalue1.Text = String.Format("{0:F2}", longvalue2);
                LbAOvalueHexa1.Text = String.Format("{0:X}", currentvalue.LongValue);
            }
            if (CbAOChangeRange1.Text == "0-5000Ohm")
            {
                double longvalue = Convert.ToDouble(currentvalue.LongValue);
                double longvalue2 = (longvalue / 10);
                LbAIvalue1.Text = String.Format("{0:F2}", longvalue2);
                LbAOvalueHexa1.Text = String.Format("{0:X}", currentvalue.LongValue);
            }

            // The label text is passed on whatever it holds, so an unmatched range sends the
            // previous reading again.
            currentvalue1.Update(kanal, adresamoduluMiniIO, LbAIvalue1.Text, 11);

            // AI2 uses the same five scalings and formats as AI1.
            currentvalue.Update(kanal, adresamoduluMiniIO, (AI2value + 1));    // read status
            if (CbAOChangeRange2.Text == "0-10V")
            {
                double longvalue = Convert.ToDouble(currentvalue.LongValue);
                double longvalue2 = longvalue / 1000;
                LbAIValue2.Text = String.Format("{0:F3}", longvalue2);
                LbAOvalueHexa2.Text = String.Format("{0:X}", currentvalue.LongValue);
            }
            if (CbAOChangeRange2.Text == "Pt1000/3850")
            {
                double longvalue = Convert.ToDouble(currentvalue.LongValue);
                double longvalue2 = (longvalue / 100) - 50;
                LbAIValue2.Text = String.Format("{0:F2}", longvalue2);
                LbAOvalueHexa2.Text = String.Format("{0:X}", currentvalue.LongValue);
            }

            if (CbAOChangeRange2.Text == "0-20mA")
            {
                double longvalue = Convert.ToDouble(currentvalue.LongValue);
                double longvalue2 = (longvalue / 1000);
                LbAIValue2.Text = String.Format("{0:F2}", longvalue2);
                LbAOvalueHexa2.Text = String.Format("{0:X}", currentvalue.LongValue);
            }


            if (CbAOChangeRange2.Text == "0-1600Ohm")
            {
                double longvalue = Convert.ToDouble(currentvalue.LongValue);
                double longvalue2 = (longvalue / 10);
                LbAIValue2.Text = String.Format("{0:F2}", longvalue2);
                LbAOvalueHexa2.Text = String.Format("{0:X}", currentvalue.LongValue);
            }
            if (CbAOChangeRange2.Text == "0-5000Ohm")
            {
                double longvalue = Convert.ToDouble(currentvalue.LongValue);
                double longvalue2 = (longvalue / 10);
                LbAIValue2.Text = String.Format("{0:F2}", longvalue2);
                LbAOvalueHexa2.Text = String.Format("{0:X}", currentvalue.LongValue);
            }

            currentvalue1.Update(kanal, adresamoduluMiniIO, LbAIValue2.Text, 12);

            // AI3 and AI4 only handle the Pt1000 range and the two resistance ranges, which
            // matches the codes readrozsahy recognizes for those inputs.
            currentvalue.Update(kanal, adresamoduluMiniIO, (AI3value + 1));    // read status
            if (CbAOChangeRange3.Text == "Pt1000/3850")
            {
                double longvalue = Convert.ToDouble(currentvalue.LongValue);
                double longvalue2 = (longvalue / 100) - 50;
                LbAIValue3.Text = String.Format("{0:F2}", longvalue2);
                LbAOvalueHexa3.Text = String.Format("{0:X}", currentvalue.LongValue);
            }
            

            if (CbAOChangeRange3.Text == "0-1600Ohm")
            {
                double longvalue = Convert.ToDouble(currentvalue.LongValue);
                double longvalue2 = (longvalue / 10);
                LbAIValue3.Text = String.Format("{0:F2}", longvalue2);
                LbAOvalueHexa3.Text = String.Format("{0:X}", currentvalue.LongValue);
            }
            if (CbAOChangeRange3.Text == "0-5000Ohm")
            {
                double longvalue = Convert.ToDouble(currentvalue.LongValue);
                double longvalue2 = (longvalue / 10);
                LbAIValue3.Text = String.Format("{0:F2}", longvalue2);
                LbAOvalueHexa3.Text = String.Format("{0:X}", currentvalue.LongValue);
            }


            currentvalue1.Update(kanal, adresamoduluMiniIO, LbAIValue3.Text, 13);

            currentvalue.Update(kanal, adresamoduluMiniIO, (AI4value + 1));    // read status
            if (CbAOChangeRange4.Text == "Pt1000/3850")
            {
                double longvalue = Convert.ToDouble(currentvalue.LongValue);
                double longvalue2 = (longvalue / 100) - 50;
                LbAIValue4.Text = String.Format("{0:F2}", longvalue2);
                LbAOvalueHexa4.Text = String.Format("{0:X}", currentvalue.LongValue);
            }
            

            if (CbAOChangeRange4.Text == "0-1600Ohm")
            {
                double longvalue = Convert.ToDouble(currentvalue.LongValue);
                double longvalue2 = (longvalue / 10);
                LbAIValue4.Text = String.Format("{0:F2}", longvalue2);
                LbAOvalueHexa4.Text = String.Format("{0:X}", currentvalue.LongValue);
            }
            if (CbAOChangeRange4.Text == "0-5000Ohm")
            {
                double longvalue = Convert.ToDouble(currentvalue.LongValue);
                double longvalue2 = (longvalue / 10);
                LbAIValue4.Text = String.Format("{0:F2}", longvalue2);
                LbAOvalueHexa4.Text = String.Format("{0:X}", currentvalue.LongValue);
            }

            currentvalue1.Update(kanal, adresamoduluMiniIO, LbAIValue4.Text, 14);

            // Latched inputs are read from bits 8-11 (0x100 to 0x800) here, not from bits 0-3 as
            // the live inputs are.
            currentvalue.Update(kanal, adresamoduluMiniIO, (latchedvalue + 1));    // read status
            if ((currentvalue.LongValue & 0x100) > 0)
            {
                BtLDI1.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI1.BackColor = Color.Empty;
            }

            if ((currentvalue.LongValue & 0x200) > 0)
            {
                BtLDI2.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI2.BackColor = Color.Empty;
            }
            if ((currentvalue.LongValue & 0x400) > 0)
            {
                BtLDI3.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI3.BackColor = Color.Empty;
            }
            if ((currentvalue.LongValue & 0x800) > 0)
            {
                BtLDI4.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI4.BackColor = Color.Empty;
            }

            Monitor.Exit(this);
        }

        /// <summary>
        /// Each relay button toggles one bit, from 0x0001 for relay 1 through 0x0040 for relay 7.
        /// These are the same bits timer1_Tick reads back to colour the buttons.
        /// </summary>
        private void BtRelay1_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0001);
        }
        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0002);
        }

        private void BtRelay3_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0004);
        }

        private void BtRelay4_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0008);
        }

        private void BtRelay5_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0010);
        }

        private void BtRelay6_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0020);
        }

        private void BtRelay7_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0040);
        }

    }
}
