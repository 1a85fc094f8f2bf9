/*
 * Reads configuration registers from one Modbus module over the channel chosen for this form and
 * shows them in its controls. The constructor builds a ModbusUpdateDriver on the serial or TCP
 * channel recorded for the channel index. The Load handler then runs the Read methods one after
 * another. Each read registers fresh variables through CreateAndRegisterVariables (one register at
 * field y) or CreateAndRegisterVariables100 (a block), updates mStatusItem and decodes the value.
 * Because every call replaces mStatus and mStatusItem, reads must run in sequence, and
 * SetMaskValue follows the same path to rewrite bits of one register.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.IO.Ports;


using ESG.RcWare.SCADA.Runtime.Shared.Data;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

using Galsavel;





namespace Caldelio

{
    public partial class FormMaxiMulti : Form
    {

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Takes the channel index from the static FormTransferChannel.kanal, not from the
        /// frmTransfer argument, and stores it in both kanal and channel1.
        /// </summary>
        public FormMaxiMulti(FormTransferChannel frmTransfer)
        {
          kanal = FormTransferChannel.kanal;
          

          channel1 = kanal;
            
                 
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            // Runs last because the channel type lookup indexes FormMain.COMCHANNEL with channel1,
            // which must already be set; the Load handler's reads depend on the driver created
            // here.
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Picks the channel object by the text in column 0 of FormMain.COMCHANNEL for this
        /// channel. "Serial" uses FormTransferChannel.mSerialChannel, while "TCP Gate" and "TCP"
        /// both use FormTransferChannel.mTCPChannel, indexed by kanal. Any other text leaves
        /// mDriver as it was. InitDriver is called with null only after the channel is attached.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {

            if (FormMain.COMCHANNEL[channel1, 0] == "Serial")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[kanal];
                this.mDriver.InitDriver(null);

            }

            if (FormMain.COMCHANNEL[channel1, 0] == "TCP Gate")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
                this.mDriver.InitDriver(null);
            }

            if (FormMain.COMCHANNEL[channel1, 0] == "TCP")
            {

                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[kanal];
                this.mDriver.InitDriver(null);
            }




        }

        /// <summary>
        /// Reads one holding register at adress, replaces the bits selected by mask with those of
        /// setvalue, and writes the result back. It holds a lock on this form, so two SetMaskValue
        /// calls do not interleave their read and write. Example: a register holding 0x00FF with
        /// mask 0x000F and setvalue 0x0005 gives 0x00F0 | 0x0005 = 0x00F5. setvalue is not limited
        /// to mask, so any bit it carries outside mask ends up set as well.
        /// </summary>
        private void SetMaskValue(Int64 mask, UInt16 setvalue, System.Int32 adress)
        {



            System.Threading.Monitor.Enter(this);
            try
            {
                // CreateAndRegisterVariables takes the register address from the shared field y,
                // so y must be assigned before the call.
                y = adress;

                CreateAndRegisterVariables();

                // Asks the driver to update the freshly registered item before its own value is
                // taken below.
                this.mDriver.UpdateItem(mStatusItem);

                RuntimeValueAttributes returnedAttributes;
                Int64 value;
                value = this.mStatus.GetInt64(ValueSelection.OwnValue, out returnedAttributes, ValueTransformation.LowEndian);
                value = value & ~mask;
                value = value | setvalue;
                // The new value goes into the requested value with the attributes returned by the
                // read. WriteItem then sends it through the write address and
                // PresetMultipleRegisters code set in CreateAndRegisterVariables.
                this.mStatus.SetInt64Value(ValueSelection.RequestedValue, value, returnedAttributes, ValueTransformation.LowEndian);
                this.mDriver.WriteItem(mStatusItem);
            }
            finally
            {
                // Released in finally so the lock is freed even when a driver call throws.
                System.Threading.Monitor.Exit(this);
            }






        }

        /// <summary>
        /// Registers a block of length consecutive holding registers starting at startadress, all
        /// in one list. Element i of m100Variables reads from startadress + i to the end of the
        /// block, which is length - i registers, and every element shares the write address
        /// startadress. Example for (12, 5): element 0 reads registers 12 to 16, and element 4
        /// reads only register 16.
        /// </summary>
        private void CreateAndRegisterVariables100(System.Int32 startadress, System.Int32 length)
        {
            // A new array replaces the previous one on every call, so indexes always refer to the
            // latest block.
            this.m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList mItemsList = new UpdaterItemsList();

            for (System.Int32 i = 0; i < length; i++)
            {

                // On the first pass a separate mStatus is created. It receives the same address
                // object as element 0, and its item is added to the list first, so mStatusItem
                // spans the whole block. With length 0 the loop never runs, mStatus and
                // mStatusItem keep their earlier objects, and an empty list is registered.
                if (i == 0)
                {




                    this.mStatus =
                    new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.RW, 0, Guid.Empty);
                }

                    // Elements are named by their index text, from "0" to length - 1.
                    this.m100Variables[i] =
                    new Int64CommunicationVariable(i.ToString(), "", ValueAccess.RW, 0, Guid.Empty);
                    


                ModbusHWAddress mAddressDot0 = new ModbusHWAddress();
                // Convert.ToByte throws when the module address does not fit in a byte, which
                // aborts the whole registration.
                mAddressDot0.StationNumber = Convert.ToByte(this.adresamoduluMaxiMulti);
                mAddressDot0.AnalogType = AnalogType.Holding;
                mAddressDot0.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                mAddressDot0.ReadStartingAddress = startadress + i;
                mAddressDot0.ReadQuantityInputs = length - i;
                mAddressDot0.WriteStartingAddress = startadress;
                mAddressDot0.WriteFunctionCode = FunctionCode.PresetMultipleRegisters;

                if (i == 0)
                {


                    this.mStatus.CommunicationParameters = mAddressDot0;


                    this.mStatusItem = new UpdaterItem(this.mStatus);
                    mItemsList.Add(this.mStatusItem);
                }

                this.m100Variables[i].CommunicationParameters = mAddressDot0;



                UpdaterItem mItemstatus0 = new UpdaterItem(this.m100Variables[i]);
                mItemsList.Add(mItemstatus0);
            }
            // The list, including mStatusItem, is registered with the driver in one call after the
            // loop; each call registers a new list.
            mDriver.RegisterData(mItemsList);






        }

        /// <summary>
        /// Registers a single holding register for reading and writing at the address in y, on
        /// station adresamoduluMaxiMulti, and replaces mStatus and mStatusItem. Callers set y
        /// first, then pass mStatusItem to UpdateItem or WriteItem. mDriver must already exist.
        /// Each call adds another registration to the driver.
        /// </summary>
        private void CreateAndRegisterVariables()
        {
            this.mStatus =
            new Int64CommunicationVariable("", "", ValueAccess.RW, 0, Guid.Empty);


            ModbusHWAddress mAddressDot0 = new ModbusHWAddress();
            mAddressDot0.StationNumber = Convert.ToByte(this.adresamoduluMaxiMulti);
            mAddressDot0.AnalogType = AnalogType.Holding;
            mAddressDot0.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            mAddressDot0.ReadStartingAddress = y;
            mAddressDot0.ReadQuantityInputs = 1;
            mAddressDot0.WriteStartingAddress = y;
            mAddressDot0.WriteFunctionCode = FunctionCode.PresetMultipleRegisters;
            this.mStatus.CommunicationParameters = mAddressDot0;

            this.mStatusItem = new UpdaterItem(this.mStatus);
            

            UpdaterItemsList mItemsList = new UpdaterItemsList();
            mItemsList.Add(this.mStatusItem);

            mDriver.RegisterData(mItemsList);


        }

        private void FormMaxiMulti_Load(object sender, EventArgs e)
        {




            // Takes the port object from FormMain.calibratorport. Any SystemException is shown in
            // a message box titled "Port", and loading then continues.
            try
            {

                serialPort1 = FormMain.calibratorport;



            }

            catch (System.SystemException hh)
            {

                // ToString of the exception puts its type, message and stack trace into the box.
                string messageBoxText1 = System.Convert.ToString(hh);
                string caption = "Port";
                MessageBoxButtons button1 = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(messageBoxText1, caption, button1);






            }





            

            // Set before the reads because every register address built for the driver uses it as
            // the station number.
            adresamoduluMaxiMulti = FormTransferChannel.adress;

            // allowwrite stays false while the Read methods fill the controls and becomes true
            // only after the last of them has finished.
            allowwrite = false;

            // Each read registers its own variables and decodes them before the next one starts,
            // because they all reuse mStatus and mStatusItem.
            ReadNastaveni();
            ReadBaudrate();
            ReadAO();
            ReadAIRange();
            ReadLatchDIset();
            ReadDOStart();
            ReadDOOffline();




            allowwrite = true;

            
          


            // Default size, kept when FormMain.heslo is not 1, 2 or 3. In every branch MaximumSize
            // is set before Size, because Windows Forms limits Size to MaximumSize; the reverse
            // order would clamp the form at the earlier maximum.
            this.MaximumSize = new System.Drawing.Size(465, 470);
            this.Size = new System.Drawing.Size(465, 470);
                
           






            // Level 1 enlarges the form to 800 x 600, shows the extra buttons, labels and
            // apply-to-all controls, and enables checkBox1 to checkBox6.
            if (FormMain.heslo == 1)
            {

                this.MaximumSize = new System.Drawing.Size(800, 600);
                this.Size = new System.Drawing.Size(800, 600);

                BtMinSize.Visible = true;
                
                closeInitializationToolStripMenuItem.Visible = true;

                checkBox1.Enabled = true;
                checkBox2.Enabled = true;
                checkBox3.Enabled = true;
                checkBox4.Enabled = true;
                checkBox5.Enabled = true;
                checkBox6.Enabled = true;

                AOApllyToAll.Visible = true;
                label77.Visible = true;
                label78.Visible = true;
                label76.Visible = true;
                label75.Visible = true;
                label79.Visible = true;
                CbApplyToAllRelay.Visible = true;
                AI1ApllyToAll.Visible = true;
                AI2ApllyToAll.Visible = true;


      
            }


            
            // Level 2 widens the form to 800 but keeps height 470, shows BtMinSize, and hides
            // AOApllyToAll together with label76 and label75.
            if (FormMain.heslo == 2)
            { 
        
                this.MaximumSize = new System.Drawing.Size(800, 470);
                this.Size = new System.Drawing.Size(800, 470);

                    
                BtMinSize.Visible = true;
                    

                AOApllyToAll.Visible = false;
                label76.Visible = false;
                label75.Visible = false;
                

               

            }


            // Level 3 uses 800 x 600 as level 1 does and also shows BtTest and comboBox17, but
            // does not touch checkBox1 to checkBox6.
            if (FormMain.heslo == 3)
            {



                this.MaximumSize = new System.Drawing.Size(800, 600);
                this.Size = new System.Drawing.Size(800, 600);

                BtMinSize.Visible = true;
                closeInitializationToolStripMenuItem.Visible = true;

                    BtTest.Visible = true;
                    BtTest.Visible = true;
                    comboBox17.Visible = true;

                    AOApllyToAll.Visible = true;
                    label76.Visible = true;
                    label75.Visible = true;



                

            }

            // Row 0 holds the channel, module address, module type text and point count; row 1
            // holds the 88 point names; row 2 is left null here.
            string[,] FormResume = new string[3, 88];


            FormResume[0, 0] = kanal.ToString();
            FormResume[0, 1] = adresamoduluMaxiMulti.ToString();
            FormResume[0, 2] = "MXIO";
            // "88" matches the names in row 1: 32 DI, 32 DO, 16 AI and 8 AO.
            FormResume[0, 3] = "88";


            FormResume[1, 0] = "DI1";
            FormResume[1, 1] = "DI2";
            FormResume[1, 2] = "DI3";
            FormResume[1, 3] = "DI4";
            FormResume[1, 4] = "DI5";
            FormResume[1, 5] = "DI6";
            FormResume[1, 6] = "DI7";
            FormResume[1, 7] = "DI8";
            FormResume[1, 8] = "DI9";
            FormResume[1, 9] = "DI10";

            FormResume[1, 10] = "DI11";
            FormResume[1, 11] = "DI12";
            FormResume[1, 12] = "DI13";
            FormResume[1, 13] = "DI14";
            FormResume[1, 14] = "DI15";
            FormResume[1, 15] = "DI16";
            FormResume[1, 16] = "DI17";
            FormResume[1, 17] = "DI18";
            FormResume[1, 18] = "DI19";
            FormResume[1, 19] = "DI20";

            FormResume[1, 20] = "DI21";
            FormResume[1, 21] = "DI22";
            FormResume[1, 22] = "DI23";
            FormResume[1, 23] = "DI24";
            FormResume[1, 24] = "DI25";
            FormResume[1, 25] ="DI26";
            FormResume[1, 26] = "DI27";
            FormResume[1, 27] = "DI28";
            FormResume[1, 28] = "DI29";
            FormResume[1, 29] = "DI30";

            FormResume[1, 30] = "DI31";
            FormResume[1, 31] = "DI32";
            FormResume[1, 32] = "DO1";
            FormResume[1, 33] = "DO2";
            FormResume[1, 34] = "DO3";
            FormResume[1, 35] = "DO4";
            FormResume[1, 36] = "DO5";
            FormResume[1, 37] = "DO6";
            FormResume[1, 38] = "DO7";
            FormResume[1, 39] = "DO8";

            FormResume[1, 40] = "DO9";
            FormResume[1, 41] = "DO10";
            FormResume[1, 42] = "DO11";
            FormResume[1, 43] = "DO12";
            FormResume[1, 44] = "DO13";
            FormResume[1, 45] = "DO14";
            FormResume[1, 46] = "DO15";
            FormResume[1, 47] = "DO16";
            FormResume[1, 48] = "DO17";
            FormResume[1, 49] = "DO18";

            FormResume[1, 50] = "DO19";
            FormResume[1, 51] = "DO20";
            FormResume[1, 52] = "DO21";
            FormResume[1, 53] = "DO22";
            FormResume[1, 54] = "DO23";
            FormResume[1, 55] = "DO24";
            FormResume[1, 56] = "DO25";
            FormResume[1, 57] = "DO26";
            FormResume[1, 58] = "DO27";
            FormResume[1, 59] = "DO28";

            FormResume[1, 60] = "DO29";
            FormResume[1, 61] = "DO30";
            FormResume[1, 62] = "DO31";
            FormResume[1, 63] = "DO32";
            FormResume[1, 64] = "AI1";
            FormResume[1, 65] = "AI2";
            FormResume[1, 66] = "AI3";
            FormResume[1, 67] = "AI4";
            FormResume[1, 68] = "AI5";
            FormResume[1, 69] = "AI6";

            FormResume[1, 70] = "AI7";
            FormResume[1, 71] = "AI8";
            FormResume[1, 72] = "AI9";
            FormResume[1, 73] = "AI10";
            FormResume[1, 74] = "AI11";
            FormResume[1, 75] = "AI12";
            FormResume[1, 76] = "AI13";
            FormResume[1, 77] = "AI14";
            FormResume[1, 78] = "AI15";
            FormResume[1, 79] = "AI16";

            FormResume[1, 80] = "AO1";
            FormResume[1, 81] = "AO2";
            FormResume[1, 82] = "AO3";
            FormResume[1, 83] = "AO4";
            FormResume[1, 84] = "AO5";
            FormResume[1, 85] = "AO6";
            FormResume[1, 86] = "AO7";
            FormResume[1, 87] = "AO8";


           
            // The table is appended, so each form that loads adds another entry to
            // FormMain.FormResume.
            FormMain.FormResume.Add(FormResume);


            // The timer is enabled only after all initial reads and form setup are complete.
            ReadingTimer.Enabled = true;



        }


        // nacteni baudrate
        private void ReadBaudrate()
        {

                     
                
            // The baud rate code is in the high byte of register 3.
            y = 3;

            CreateAndRegisterVariables();

            this.mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes returnedAttributes;
            Int64 value;
            value = this.mStatus.GetInt64(ValueSelection.OwnValue, out returnedAttributes, ValueTransformation.LowEndian);

            // Example: register 3 holding 0x0D00 (3328) gives (3328 & 0xFF00) >> 8 = 13, which is
            // shown as 9600.
            value = (value & 65280) >> 8;

            // Codes 10 to 17 map to 1200 through 115200; any other code leaves CbBaudrate.Text as
            // it was.
            if (value == 10)
            {
                this.CbBaudrate.Text = "1200";
            }

            if (value == 11)
            {
                this.CbBaudrate.Text = "2400";
            }

            if (value == 12)
            {
                this.CbBaudrate.Text = "4800";
            }

            if (value == 13)
            {
                this.CbBaudrate.Text = "9600";
            }

            if (value == 14)
            {
                this.CbBaudrate.Text = "19200";
            }

            if (value == 15)
            {
                this.CbBaudrate.Text = "38400";
            }

            if (value == 16)
            {
                this.CbBaudrate.Text = "57600";
            }

            if (value == 17)
            {
                this.CbBaudrate.Text = "115200";
            }


             

        }

        // nacteni nastaveni
        private void ReadNastaveni()
        {



            // nacteni modulu
            this.LbModul.Text = "MXIO";
            this.LbModulHexa.Text = "(103)";



            // nacteni adresy


            adresamoduluMaxiMulti = FormTransferChannel.adress;


                  
            adresamoduluMaxiMulti = FormTransferChannel.adress;
            br = 13;
             

           // The address combo box and LbAdressHexa both get the address as decimal text, and the
           // window title becomes MXIO(address), for example MXIO(5) for address 5.
           this.CbNewadress.Text = Convert.ToString(adresamoduluMaxiMulti);
            this.LbAdressHexa.Text = Convert.ToString(adresamoduluMaxiMulti);
            this.Text = "MXIO(" + Convert.ToString(adresamoduluMaxiMulti) + ")";

            // Register 1 is read and shown as the firmware number.
            y = 1;

            CreateAndRegisterVariables();

            this.mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes returnedAttributes;
            Int64 value;
            value = this.mStatus.GetInt64(ValueSelection.OwnValue, out returnedAttributes, ValueTransformation.LowEndian);
            this.LbFirmware.Text = "Firmware: " + Convert.ToString(value);
            // Shown in both decimal and hexadecimal: a value of 258 gives "Firmware: 258" and
            // "(102)".
            this.LbFirmwareHexa.Text = "(" + String.Format("{0:X}", value) + ")";

        }

        // nacteni nastaveni "Digital output offline status"

        private void ReadDOOffline()
        {
            // Registers the block of registers 12 to 16 in one call, so element k of m100Variables
            // is register 12 + k. Only mStatusItem, which spans the whole block, is passed to
            // UpdateItem before the element values are read.
            CreateAndRegisterVariables100(12, 5);

            this.mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes returnedAttributes;
            Int64 value;
            // Register 14 (element 2) gives the offline relay state of DO1 to DO16, from bit 0 for
            // DO1 up to bit 15 for DO16. Register 15 (element 3) does the same for DO17 to DO32.
            value = this.m100Variables[2].GetInt64(ValueSelection.OwnValue, out returnedAttributes, ValueTransformation.LowEndian);

            if ((value & 1) == 1) { this.CbOfflineDO1.Text =     "Relay On";} else { this.CbOfflineDO1.Text = "Relay Off"; }
            if ((value & 2) == 2) { this.CbOfflineDO2.Text =     "Relay On"; } else { this.CbOfflineDO2.Text = "Relay Off"; }
            if ((value & 4) == 4) { this.CbOfflineDO3.Text =     "Relay On"; } else { this.CbOfflineDO3.Text = "Relay Off"; }
            if ((value & 8) == 8) { this.CbOfflineDO4.Text =     "Relay On"; } else { this.CbOfflineDO4.Text = "Relay Off"; }
            if ((value & 16) == 16) { this.CbOfflineDO5.Text =   "Relay On"; } else { this.CbOfflineDO5.Text = "Relay Off"; }
            if ((value & 32) == 32) { this.CbOfflineDO6.Text =   "Relay On"; } else { this.CbOfflineDO6.Text = "Relay Off"; }
            if ((value & 64) == 64) { this.CbOfflineDO7.Text =   "Relay On"; } else { this.CbOfflineDO7.Text = "Relay Off"; }
            if ((value & 128) == 128) {  this.CbOfflineDO8.Text = "Relay On"; } else { this.CbOfflineDO8.Text = "Relay Off"; }
            if ((value & 256) == 256) { this.CbOfflineDO9.Text = "Relay On"; } else { this.CbOfflineDO9.Text = "Relay Off"; }
            if ((value & 512) == 512) { this.CbOfflineDO10.Text = "Relay On"; } else { this.CbOfflineDO10.Text = "Relay Off"; }
            if ((value & 1024) == 1024) {  this.CbOfflineDO11.Text = "Relay On"; } else { this.CbOfflineDO11.Text = "Relay Off"; }
            if ((value & 2048) == 2048) {  this.CbOfflineDO12.Text = "Relay On"; } else { this.CbOfflineDO12.Text = "Relay Off"; }
            if ((value & 4096) == 4096) {  this.CbOfflineDO13.Text = "Relay On"; } else { this.CbOfflineDO13.Text = "Relay Off"; }
            if ((value & 8192) == 8192) {  this.CbOfflineDO14.Text = "Relay On"; } else { this.CbOfflineDO14.Text = "Relay Off"; }
            if ((value & 16384) == 16384) {  this.CbOfflineDO15.Text = "Relay On"; } else { this.CbOfflineDO15.Text = "Relay Off"; }
            if ((value & 32768) == 32768) {  this.CbOfflineDO16.Text = "Relay On"; } else { this.CbOfflineDO16.Text = "Relay Off"; }


            value = this.m100Variables[3].GetInt64(ValueSelection.OwnValue, out returnedAttributes, ValueTransformation.LowEndian);

            if ((value & 1) == 1) { this.CbOfflineDO17.Text = "Relay On"; } else { this.CbOfflineDO17.Text = "Relay Off"; }
            if ((value & 2) == 2) { this.CbOfflineDO18.Text = "Relay On"; } else { this.CbOfflineDO18.Text = "Relay Off"; }
            if ((value & 4) == 4) { this.CbOfflineDO19.Text = "Relay On"; } else { this.CbOfflineDO19.Text = "Relay Off"; }
            if ((value & 8) == 8) { this.CbOfflineDO20.Text = "Relay On"; } else { this.CbOfflineDO20.Text = "Relay Off"; }
            if ((value & 16) == 16) { this.CbOfflineDO21.Text = "Relay On"; } else { this.CbOfflineDO21.Text = "Relay Off"; }
            if ((value & 32) == 32) { this.CbOfflineDO22.Text = "Relay On"; } else { this.CbOfflineDO22.Text = "Relay Off"; }
            if ((value & 64) == 64) { this.CbOfflineDO23.Text = "Relay On"; } else { this.CbOfflineDO23.Text = "Relay Off"; }
            if ((value & 128) == 128) { this.CbOfflineDO24.Text = "Relay On"; } else { this.CbOfflineDO24.Text = "Relay Off"; }
            if ((value & 256) == 256) { this.CbOfflineDO25.Text = "Relay On"; } else { this.CbOfflineDO25.Text = "Relay Off"; }
            if ((value & 512) == 512) { this.CbOfflineDO26.Text = "Relay On"; } else { this.CbOfflineDO26.Text = "Relay Off"; }
            if ((value & 1024) == 1024) { this.CbOfflineDO27.Text = "Relay On"; } else { this.CbOfflineDO27.Text = "Relay Off"; }
            if ((value & 2048) == 2048) { this.CbOfflineDO28.Text = "Relay On"; } else { this.CbOfflineDO28.Text = "Relay Off"; }
            if ((value & 4096) == 4096) { this.CbOfflineDO29.Text = "Relay On"; } else { this.CbOfflineDO29.Text = "Relay Off"; }
            if ((value & 8192) == 8192) { this.CbOfflineDO30.Text = "Relay On"; } else { this.CbOfflineDO30.Text = "Relay Off"; }
            if ((value & 16384) == 16384) { this.CbOfflineDO31.Text = "Relay On"; } else { this.CbOfflineDO31.Text = "Relay Off"; }
            if ((value & 32768) == 32768) { this.CbOfflineDO32.Text = "Relay On"; } else { this.CbOfflineDO32.Text = "Relay Off"; }


            // Registers 12 and 13 (elements 0 and 1) override the states: a cleared bit sets the
            // matching output to "None" whatever the state bit said. These passes must therefore
            // stay after the On/Off passes. Example: with bit 0 of register 12 clear and bit 0 of
            // register 14 set, DO1 still shows "None".
            value = this.m100Variables[0].GetInt64(ValueSelection.OwnValue, out returnedAttributes, ValueTransformation.LowEndian);

            if ((value & 1) == 0) { this.CbOfflineDO1.Text = "None"; }
            if ((value & 2) == 0) { this.CbOfflineDO2.Text = "None"; }
            if ((value & 4) == 0) { this.CbOfflineDO3.Text = "None"; }
            if ((value & 8) == 0) { this.CbOfflineDO4.Text = "None"; }
            if ((value & 16) == 0) { this.CbOfflineDO5.Text = "None"; }
            if ((value & 32) == 0) { this.CbOfflineDO6.Text = "None"; }
            if ((value & 64) == 0) { this.CbOfflineDO7.Text = "None"; }
            if ((value & 128) == 0) { this.CbOfflineDO8.Text = "None"; }
            if ((value & 256) == 0) { this.CbOfflineDO9.Text = "None"; }
            if ((value & 512) == 0) { this.CbOfflineDO10.Text = "None"; }
            if ((value & 1024) == 0) { this.CbOfflineDO11.Text = "None"; }
            if ((value & 2048) == 0) { this.CbOfflineDO12.Text = "None"; }
            if ((value & 4096) == 0) { this.CbOfflineDO13.Text = "None"; }
            if ((value & 8192) == 0) { this.CbOfflineDO14.Text = "None"; }
            if ((value & 16384) == 0) { this.CbOfflineDO15.Text = "None"; }
            if ((value & 32768) == 0) { this.CbOfflineDO16.Text = "None"; }


            // Register 13 (element 1) applies the same "None" override to DO17 to DO32.
            value = this.m100Variables[1].GetInt64(ValueSelection.OwnValue, out returnedAttributes, ValueTransformation.LowEndian);

            if ((value & 1) == 0) { this.CbOfflineDO17.Text = "None"; }
            if ((value & 2) == 0) { this.CbOfflineDO18.Text = "None"; }
            if ((value & 4) == 0) { this.CbOfflineDO19.Text = "None"; }
            if ((value & 8) == 0) { this.CbOfflineDO20.Text = "None"; }
            if ((value & 16) == 0) { this.CbOfflineDO21.Text = "None"; }
            if ((value & 32) == 0) { this.CbOfflineDO22.Text = "None"; }
            if ((value & 64) == 0) { this.CbOfflineDO23.Text = "None"; }
            if ((value & 128) == 0) { this.CbOfflineDO24.Text = "None"; }
            if ((value & 256) == 0) { this.CbOfflineDO25.Text = "None"; }
            if ((value & 512) == 0) { this.CbOfflineDO26.Text = "None"; }
            if ((value & 1024) == 0) { this.CbOfflineDO27.Text = "None"; }
            if ((value & 2048) == 0) { this.CbOfflineDO28.Text = "None"; }
            if ((value & 4096) == 0) { this.CbOfflineDO29.Text = "None"; }
            if ((value & 8192) == 0) { this.CbOfflineDO30.Text = "None"; }
            if ((value & 16384) == 0) { this.CbOfflineDO31.Text = "None"; }
            if ((value & 32768) == 0) { this.CbOfflineDO32.Text = "None"; }


            // time


            value = this.m100Variables[4].GetInt64(ValueSelection.OwnValue, out returnedAttributes, ValueTransformation.LowEndian);

            // The offline time is the low byte of register 16, so higher bits are dropped: 0x012C
            // (300) is shown as 44.
            this.CbOfflinetime.Text = Convert.ToString(value & 255);

         

         

        }
    }


}
