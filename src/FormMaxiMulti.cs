/*
 * Declares the state of the FormMaxiMulti window, a Windows Forms form: several hundred control
 * fields for digital inputs 1 to 32, digital outputs 1 to 32, analog inputs 1 to 16 split over two
 * tab pages, analog outputs 1 to 8, latched digital inputs 1 to 32, and start and offline settings
 * for outputs 1 to 32, plus settings, initialization, menu and status areas. Alongside the
 * controls it holds a serial port, a UI timer, a Modbus update driver with Int64 communication
 * variables and an updater item, and plain fields for a channel, a write flag and sixteen analog
 * range values. Controls of one kind share a prefix and a 1-based index suffix, so one channel's
 * controls are tied together only by that suffix. Every field starts at its type default (null, 0
 * or false) until something assigns it.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared;

using System.Windows.Forms;
using System.IO.Ports;


namespace Caldelio
{
    public partial class FormMaxiMulti : Form
    {
        /// <summary>
        /// Holds a FormTransferChannel instance; as a reference-type field it is null until
        /// assigned, so any use must come after that assignment or check for null first.
        /// </summary>
        private FormTransferChannel frmTransfer;

       
        
        public int y;
        public int br;
       

        //names of controls
        //--------------------------------------------------------------          
        private System.Windows.Forms.GroupBox GbSettings;
        /// <summary>
        /// Settings area: a button named for writing everything to EEPROM, label pairs in which
        /// each plain label (LbModul, LbFirmware, LbAdress) has a Hexa twin, and the CbBaudrate and
        /// CbNewadress combo boxes, each declared right after one of the labels label49 and
        /// label48.
        /// </summary>
        private System.Windows.Forms.Button BtWriteAllEeprom;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Label LbModulHexa;
        private System.Windows.Forms.Label LbFirmwareHexa;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbAdress;
        private System.Windows.Forms.Label LbAdressHexa;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.ComboBox CbNewadress;
        /// <summary>
        /// First of two TabControl fields; in declaration order the digital input and digital
        /// output pages follow it, and tabControl2 appears further down.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage TpDigitalInputs;
        private System.Windows.Forms.TabPage TpDigitalOutputs;
        /// <summary>
        /// Digital input page: buttons BtDI1 to BtDI32 and text boxes TbDIdescription1 to
        /// TbDIdescription32, one of each per input index. The declarations are out of index order
        /// (16, 24, 8, 9 and so on), so find a channel's control by its full name, not by its
        /// position here. Adding an input means adding a Button and TextBox pair whose suffixes
        /// match.
        /// </summary>
        private System.Windows.Forms.Button BtDI16;
        private System.Windows.Forms.Button BtDI24;
        private System.Windows.Forms.Button BtDI8;
        private System.Windows.Forms.Button BtDI9;
        private System.Windows.Forms.Button BtDI15;
        private System.Windows.Forms.Button BtDI17;
        private System.Windows.Forms.Button BtDI1;
        private System.Windows.Forms.Button BtDI23;
        private System.Windows.Forms.TextBox TbDIdescription9;
        private System.Windows.Forms.Button BtDI7;
        private System.Windows.Forms.TextBox TbDIdescription17;
        private System.Windows.Forms.TextBox TbDIdescription16;
        private System.Windows.Forms.TextBox TbDIdescription1;
        private System.Windows.Forms.TextBox TbDIdescription24;
        private System.Windows.Forms.TextBox TbDIdescription10;
        private System.Windows.Forms.TextBox TbDIdescription8;
        private System.Windows.Forms.TextBox TbDIdescription18;
        private System.Windows.Forms.Button BtDI14;
        private System.Windows.Forms.TextBox TbDIdescription2;
        private System.Windows.Forms.Button BtDI22;
        private System.Windows.Forms.TextBox TbDIdescription11;
        private System.Windows.Forms.Button BtDI6;
        private System.Windows.Forms.TextBox TbDIdescription19;
        private System.Windows.Forms.TextBox TbDIdescription15;
        private System.Windows.Forms.TextBox TbDIdescription3;
        private System.Windows.Forms.TextBox TbDIdescription23;
        private System.Windows.Forms.Button BtDI10;
        private System.Windows.Forms.TextBox TbDIdescription7;
        private System.Windows.Forms.Button BtDI18;
        private System.Windows.Forms.Button BtDI13;
        private System.Windows.Forms.Button BtDI2;
        private System.Windows.Forms.Button BtDI21;
        private System.Windows.Forms.TextBox TbDIdescription12;
        private System.Windows.Forms.Button BtDI5;
        private System.Windows.Forms.TextBox TbDIdescription20;
        private System.Windows.Forms.TextBox TbDIdescription14;
        private System.Windows.Forms.TextBox TbDIdescription4;
        private System.Windows.Forms.TextBox TbDIdescription22;
        private System.Windows.Forms.Button BtDI11;
        private System.Windows.Forms.TextBox TbDIdescription6;
        private System.Windows.Forms.Button BtDI19;
        private System.Windows.Forms.Button BtDI12;
        private System.Windows.Forms.Button BtDI3;
        private System.Windows.Forms.Button BtDI20;
        private System.Windows.Forms.TextBox TbDIdescription13;
        private System.Windows.Forms.TextBox TbDIdescription21;
        private System.Windows.Forms.Button BtDI4;
        private System.Windows.Forms.TextBox TbDIdescription5;
        private System.Windows.Forms.Button BtDI32;
        private System.Windows.Forms.Button BtDI25;
        private System.Windows.Forms.Button BtDI31;
        private System.Windows.Forms.TextBox TbDIdescription25;
        private System.Windows.Forms.TextBox TbDIdescription32;
        private System.Windows.Forms.TextBox TbDIdescription26;
        private System.Windows.Forms.Button BtDI30;
        private System.Windows.Forms.TextBox TbDIdescription27;
        private System.Windows.Forms.TextBox TbDIdescription31;
        private System.Windows.Forms.Button BtDI26;
        private System.Windows.Forms.Button BtDI29;
        private System.Windows.Forms.TextBox TbDIdescription28;
        private System.Windows.Forms.TextBox TbDIdescription30;
        private System.Windows.Forms.Button BtDI27;
        private System.Windows.Forms.Button BtDI28;
        private System.Windows.Forms.TextBox TbDIdescription29;
        /// <summary>
        /// Digital output page: BtDO1 to BtDO32 with TbDOdescription1 to TbDOdescription32, the
        /// same one-button, one-text-box-per-index pattern as the input page, and again declared
        /// out of index order.
        /// </summary>
        private System.Windows.Forms.Button BtDO16;
        private System.Windows.Forms.Button BtDO32;
        private System.Windows.Forms.Button BtDO24;
        private System.Windows.Forms.Button BtDO8;
        private System.Windows.Forms.Button BtDO9;
        private System.Windows.Forms.Button BtDO15;
        private System.Windows.Forms.Button BtDO25;
        private System.Windows.Forms.Button BtDO17;
        private System.Windows.Forms.Button BtDO31;
        private System.Windows.Forms.Button BtDO1;
        private System.Windows.Forms.Button BtDO23;
        private System.Windows.Forms.TextBox TbDOdescription9;
        private System.Windows.Forms.TextBox TbDOdescription25;
        private System.Windows.Forms.Button BtDO7;
        private System.Windows.Forms.TextBox TbDOdescription17;
        private System.Windows.Forms.TextBox TbDOdescription16;
        private System.Windows.Forms.TextBox TbDOdescription32;
        private System.Windows.Forms.TextBox TbDOdescription1;
        private System.Windows.Forms.TextBox TbDOdescription24;
        private System.Windows.Forms.TextBox TbDOdescription10;
        private System.Windows.Forms.TextBox TbDOdescription26;
        private System.Windows.Forms.TextBox TbDOdescription8;
        private System.Windows.Forms.TextBox TbDOdescription18;
        private System.Windows.Forms.Button BtDO14;
        private System.Windows.Forms.Button BtDO30;
        private System.Windows.Forms.TextBox TbDOdescription2;
        private System.Windows.Forms.Button BtDO22;
        private System.Windows.Forms.TextBox TbDOdescription11;
        private System.Windows.Forms.TextBox TbDOdescription27;
        private System.Windows.Forms.Button BtDO6;
        private System.Windows.Forms.TextBox TbDOdescription19;
        private System.Windows.Forms.TextBox TbDOdescription15;
        private System.Windows.Forms.TextBox TbDOdescription31;
        private System.Windows.Forms.TextBox TbDOdescription3;
        private System.Windows.Forms.TextBox TbDOdescription23;
        private System.Windows.Forms.Button BtDO10;
        private System.Windows.Forms.Button BtDO26;
        private System.Windows.Forms.TextBox TbDOdescription7;
        private System.Windows.Forms.Button BtDO18;
        private System.Windows.Forms.Button BtDO13;
        private System.Windows.Forms.Button BtDO29;
        private System.Windows.Forms.Button BtDO2;
        private System.Windows.Forms.Button BtDO21;
        private System.Windows.Forms.TextBox TbDOdescription12;
        private System.Windows.Forms.TextBox TbDOdescription28;
        private System.Windows.Forms.Button BtDO5;
        private System.Windows.Forms.TextBox TbDOdescription20;
        private System.Windows.Forms.TextBox TbDOdescription14;
        private System.Windows.Forms.TextBox TbDOdescription30;
        private System.Windows.Forms.TextBox TbDOdescription4;
        private System.Windows.Forms.TextBox TbDOdescription22;
        private System.Windows.Forms.Button BtDO11;
        private System.Windows.Forms.Button BtDO27;
        private System.Windows.Forms.TextBox TbDOdescription6;
        private System.Windows.Forms.Button BtDO19;
        private System.Windows.Forms.Button BtDO12;
        private System.Windows.Forms.Button BtDO28;
        private System.Windows.Forms.Button BtDO3;
        private System.Windows.Forms.Button BtDO20;
        private System.Windows.Forms.TextBox TbDOdescription29;
        private System.Windows.Forms.TextBox TbDOdescription13;
        private System.Windows.Forms.TextBox TbDOdescription21;
        private System.Windows.Forms.Button BtDO4;
        private System.Windows.Forms.TextBox TbDOdescription5;
        /// <summary>
        /// Generically named controls follow: combo boxes comboBox1 to comboBox16, text boxes
        /// textBox65 to textBox80 and labels numbered up to label50. Their suffixes are not channel
        /// numbers, so which channel or setting each one serves can only be learned from where it
        /// is placed and wired, not from its name.
        /// </summary>
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox comboBox16;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox15;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox comboBox14;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox comboBox13;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.ComboBox comboBox6;
        /// <summary>
        /// Sixteen text boxes, textBox65 to textBox80, declared in alternating pairs that count
        /// down from 80 and up from 65, so no index is missing from that range.
        /// </summary>
        private System.Windows.Forms.TextBox textBox80;
        private System.Windows.Forms.TextBox textBox65;
        private System.Windows.Forms.TextBox textBox79;
        private System.Windows.Forms.TextBox textBox66;
        private System.Windows.Forms.TextBox textBox78;
        private System.Windows.Forms.TextBox textBox67;
        private System.Windows.Forms.TextBox textBox77;
        private System.Windows.Forms.TextBox textBox68;
        private System.Windows.Forms.TextBox textBox76;
        private System.Windows.Forms.TextBox textBox69;
        private System.Windows.Forms.TextBox textBox75;
        private System.Windows.Forms.TextBox textBox70;
        private System.Windows.Forms.TextBox textBox74;
        private System.Windows.Forms.TextBox textBox71;
        private System.Windows.Forms.TextBox textBox73;
        private System.Windows.Forms.TextBox textBox72;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// Analog output page with eight channels: TbAOdescription1 to 8, CbAO1 to 8 and LbAOUnit1
        /// to 8, exactly one of each per index. A change to one channel's controls should be kept
        /// in step with the other seven by index.
        /// </summary>
        private System.Windows.Forms.TabPage TpAnalogOutputs;
        private System.Windows.Forms.TextBox TbAOdescription5;
        private System.Windows.Forms.Label LbAOUnit5;
        private System.Windows.Forms.TextBox TbAOdescription7;
        private System.Windows.Forms.TextBox TbAOdescription2;
        private System.Windows.Forms.TextBox TbAOdescription6;
        private System.Windows.Forms.TextBox TbAOdescription1;
        private System.Windows.Forms.Label LbAOUnit4;
        private System.Windows.Forms.TextBox TbAOdescription4;
        private System.Windows.Forms.TextBox TbAOdescription8;
        private System.Windows.Forms.TextBox TbAOdescription3;
        private System.Windows.Forms.Label LbAOUnit8;
        private System.Windows.Forms.Label LbAOUnit3;
        private System.Windows.Forms.ComboBox CbAO6;
        private System.Windows.Forms.ComboBox CbAO7;
        private System.Windows.Forms.ComboBox CbAO1;
        private System.Windows.Forms.Label LbAOUnit7;
        private System.Windows.Forms.ComboBox CbAO2;
        private System.Windows.Forms.Label LbAOUnit2;
        private System.Windows.Forms.ComboBox CbAO8;
        private System.Windows.Forms.ComboBox CbAO4;
        private System.Windows.Forms.Label LbAOUnit6;
        private System.Windows.Forms.ComboBox CbAO3;
        private System.Windows.Forms.Label LbAOUnit1;
        private System.Windows.Forms.ComboBox CbAO5;
        /// <summary>
        /// First analog input page covers inputs 1 to 8. Each index has a plain label LbAI, a unit
        /// label LbAIUnit, a hex label LbAIHex, a range combo box CbAIRange and a description text
        /// box TbAIdescription, five controls per input.
        /// </summary>
        private System.Windows.Forms.TabPage TpAnalogInputs1;
        private System.Windows.Forms.Label LbAIHex4;
        private System.Windows.Forms.ComboBox CbAIRange2;
        private System.Windows.Forms.ComboBox CbAIRange1;
        private System.Windows.Forms.Label LbAIHex8;
        private System.Windows.Forms.Label LbAIHex7;
        private System.Windows.Forms.Label LbAIHex6;
        private System.Windows.Forms.ComboBox CbAIRange3;
        private System.Windows.Forms.Label LbAIHex3;
        private System.Windows.Forms.ComboBox CbAIRange4;
        private System.Windows.Forms.ComboBox CbAIRange8;
        private System.Windows.Forms.Label LbAIHex2;
        private System.Windows.Forms.ComboBox CbAIRange5;
        private System.Windows.Forms.ComboBox CbAIRange7;
        private System.Windows.Forms.Label LbAIHex1;
        private System.Windows.Forms.Label LbAIHex5;
        private System.Windows.Forms.ComboBox CbAIRange6;
        private System.Windows.Forms.TextBox TbAIdescription8;
        private System.Windows.Forms.TextBox TbAIdescription7;
        private System.Windows.Forms.TextBox TbAIdescription6;
        private System.Windows.Forms.TextBox TbAIdescription5;
        private System.Windows.Forms.TextBox TbAIdescription4;
        private System.Windows.Forms.TextBox TbAIdescription3;
        private System.Windows.Forms.TextBox TbAIdescription2;
        private System.Windows.Forms.TextBox TbAIdescription1;
        private System.Windows.Forms.Label LbAIUnit8;
        private System.Windows.Forms.Label LbAIUnit7;
        private System.Windows.Forms.Label LbAIUnit6;
        private System.Windows.Forms.Label LbAIUnit5;
        private System.Windows.Forms.Label LbAIUnit4;
        private System.Windows.Forms.Label LbAIUnit3;
        private System.Windows.Forms.Label LbAIUnit2;
        private System.Windows.Forms.Label LbAIUnit1;
        private System.Windows.Forms.Label LbAI8;
        private System.Windows.Forms.Label LbAI7;
        private System.Windows.Forms.Label LbAI6;
        private System.Windows.Forms.Label LbAI5;
        private System.Windows.Forms.Label LbAI4;
        private System.Windows.Forms.Label LbAI3;
        private System.Windows.Forms.Label LbAI2;
        private System.Windows.Forms.Label LbAI1;
        /// <summary>
        /// Second TabControl; the pages declared after it are TpSetLDI, TpDOStart and TpDOOffline,
        /// in that order.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl2;
        /// <summary>
        /// Latched digital input page: for each index 1 to 32 there is a BtLDI button, a BtClearLDI
        /// button and a CbLatchDI combo box, three controls per input and 96 in all.
        /// </summary>
        private System.Windows.Forms.TabPage TpSetLDI;
        private System.Windows.Forms.Button BtLDI8;
        private System.Windows.Forms.Button BtLDI7;
        private System.Windows.Forms.ComboBox CbLatchDI1;
        private System.Windows.Forms.Button BtLDI6;
        private System.Windows.Forms.Button BtLDI5;
        private System.Windows.Forms.ComboBox CbLatchDI2;
        private System.Windows.Forms.Button BtLDI4;
        private System.Windows.Forms.ComboBox CbLatchDI3;
        private System.Windows.Forms.Button BtLDI3;
        private System.Windows.Forms.Button BtLDI2;
        private System.Windows.Forms.ComboBox CbLatchDI4;
        private System.Windows.Forms.Button BtLDI1;
        private System.Windows.Forms.ComboBox CbLatchDI5;
        private System.Windows.Forms.Button BtClearLDI1;
        private System.Windows.Forms.ComboBox CbLatchDI6;
        private System.Windows.Forms.ComboBox CbLatchDI7;
        private System.Windows.Forms.ComboBox CbLatchDI8;
        private System.Windows.Forms.Button BtLDI32;
        private System.Windows.Forms.Button BtLDI16;
        private System.Windows.Forms.Button BtLDI24;
        private System.Windows.Forms.Button BtLDI31;
        private System.Windows.Forms.Button BtLDI15;
        private System.Windows.Forms.Button BtLDI23;
        private System.Windows.Forms.ComboBox CbLatchDI25;
        private System.Windows.Forms.ComboBox CbLatchDI9;
        private System.Windows.Forms.ComboBox CbLatchDI17;
        private System.Windows.Forms.Button BtLDI30;
        private System.Windows.Forms.Button BtLDI14;
        private System.Windows.Forms.Button BtLDI22;
        private System.Windows.Forms.Button BtLDI29;
        private System.Windows.Forms.Button BtLDI13;
        private System.Windows.Forms.Button BtLDI21;
        private System.Windows.Forms.ComboBox CbLatchDI26;
        private System.Windows.Forms.ComboBox CbLatchDI10;
        private System.Windows.Forms.ComboBox CbLatchDI18;
        private System.Windows.Forms.Button BtLDI28;
        private System.Windows.Forms.Button BtLDI12;
        private System.Windows.Forms.Button BtLDI20;
        private System.Windows.Forms.ComboBox CbLatchDI27;
        private System.Windows.Forms.ComboBox CbLatchDI11;
        private System.Windows.Forms.ComboBox CbLatchDI19;
        private System.Windows.Forms.Button BtLDI27;
        private System.Windows.Forms.Button BtLDI11;
        private System.Windows.Forms.Button BtLDI19;
        private System.Windows.Forms.Button BtLDI26;
        private System.Windows.Forms.Button BtLDI10;
        private System.Windows.Forms.Button BtLDI18;
        private System.Windows.Forms.ComboBox CbLatchDI28;
        private System.Windows.Forms.ComboBox CbLatchDI12;
        private System.Windows.Forms.ComboBox CbLatchDI20;
        private System.Windows.Forms.Button BtLDI25;
        private System.Windows.Forms.Button BtLDI9;
        private System.Windows.Forms.ComboBox CbLatchDI29;
        private System.Windows.Forms.ComboBox CbLatchDI13;
        private System.Windows.Forms.Button BtLDI17;
        private System.Windows.Forms.Button BtClearLDI32;
        private System.Windows.Forms.ComboBox CbLatchDI21;
        private System.Windows.Forms.Button BtClearLDI16;
        private System.Windows.Forms.Button BtClearLDI31;
        private System.Windows.Forms.Button BtClearLDI24;
        private System.Windows.Forms.Button BtClearLDI15;
        private System.Windows.Forms.Button BtClearLDI30;
        private System.Windows.Forms.Button BtClearLDI8;
        private System.Windows.Forms.Button BtClearLDI23;
        private System.Windows.Forms.Button BtClearLDI14;
        private System.Windows.Forms.Button BtClearLDI29;
        private System.Windows.Forms.Button BtClearLDI7;
        private System.Windows.Forms.Button BtClearLDI22;
        private System.Windows.Forms.Button BtClearLDI13;
        private System.Windows.Forms.Button BtClearLDI28;
        private System.Windows.Forms.Button BtClearLDI6;
        private System.Windows.Forms.Button BtClearLDI21;
        private System.Windows.Forms.Button BtClearLDI12;
        private System.Windows.Forms.Button BtClearLDI27;
        private System.Windows.Forms.Button BtClearLDI5;
        private System.Windows.Forms.Button BtClearLDI20;
        private System.Windows.Forms.Button BtClearLDI11;
        private System.Windows.Forms.Button BtClearLDI26;
        private System.Windows.Forms.Button BtClearLDI4;
        private System.Windows.Forms.Button BtClearLDI19;
        private System.Windows.Forms.Button BtClearLDI10;
        private System.Windows.Forms.Button BtClearLDI25;
        private System.Windows.Forms.Button BtClearLDI3;
        private System.Windows.Forms.Button BtClearLDI18;
        private System.Windows.Forms.Button BtClearLDI9;
        private System.Windows.Forms.ComboBox CbLatchDI30;
        private System.Windows.Forms.Button BtClearLDI2;
        private System.Windows.Forms.Button BtClearLDI17;
        private System.Windows.Forms.ComboBox CbLatchDI14;
        private System.Windows.Forms.ComboBox CbLatchDI31;
        private System.Windows.Forms.ComboBox CbLatchDI22;
        private System.Windows.Forms.ComboBox CbLatchDI15;
        private System.Windows.Forms.ComboBox CbLatchDI32;
        private System.Windows.Forms.ComboBox CbLatchDI23;
        private System.Windows.Forms.ComboBox CbLatchDI16;
        private System.Windows.Forms.ComboBox CbLatchDI24;
        /// <summary>
        /// TpDOStart holds CbStartDO1 to CbStartDO32 with LbStartDO1 to LbStartDO32, and
        /// TpDOOffline holds the matching CbOfflineDO and LbOfflineDO sets plus the single
        /// CbOfflinetime combo box. Both use the 1 to 32 indexing of BtDO, so output n's start and
        /// offline controls share suffix n.
        /// </summary>
        private System.Windows.Forms.TabPage TpDOStart;
        private System.Windows.Forms.TabPage TpDOOffline;
        /// <summary>
        /// Start controls are declared in two blocks of sixteen: combo boxes and labels for outputs
        /// 1 to 16 first, then those for 17 to 32.
        /// </summary>
        private System.Windows.Forms.ComboBox CbStartDO11;
        private System.Windows.Forms.ComboBox CbStartDO3;
        private System.Windows.Forms.ComboBox CbStartDO15;
        private System.Windows.Forms.ComboBox CbStartDO7;
        private System.Windows.Forms.Label LbStartDO15;
        private System.Windows.Forms.Label LbStartDO7;
        private System.Windows.Forms.Label LbStartDO11;
        private System.Windows.Forms.Label LbStartDO3;
        private System.Windows.Forms.ComboBox CbStartDO10;
        private System.Windows.Forms.ComboBox CbStartDO2;
        private System.Windows.Forms.Label LbStartDO16;
        private System.Windows.Forms.Label LbStartDO8;
        private System.Windows.Forms.ComboBox CbStartDO14;
        private System.Windows.Forms.ComboBox CbStartDO6;
        private System.Windows.Forms.Label LbStartDO12;
        private System.Windows.Forms.Label LbStartDO4;
        private System.Windows.Forms.ComboBox CbStartDO12;
        private System.Windows.Forms.ComboBox CbStartDO4;
        private System.Windows.Forms.ComboBox CbStartDO16;
        private System.Windows.Forms.ComboBox CbStartDO8;
        private System.Windows.Forms.ComboBox CbStartDO9;
        private System.Windows.Forms.ComboBox CbStartDO1;
        private System.Windows.Forms.ComboBox CbStartDO13;
        private System.Windows.Forms.ComboBox CbStartDO5;
        private System.Windows.Forms.Label LbStartDO9;
        private System.Windows.Forms.Label LbStartDO14;
        private System.Windows.Forms.Label LbStartDO1;
        private System.Windows.Forms.Label LbStartDO13;
        private System.Windows.Forms.Label LbStartDO6;
        private System.Windows.Forms.Label LbStartDO10;
        private System.Windows.Forms.Label LbStartDO5;
        private System.Windows.Forms.Label LbStartDO2;
        private System.Windows.Forms.ComboBox CbStartDO27;
        private System.Windows.Forms.ComboBox CbStartDO19;
        private System.Windows.Forms.ComboBox CbStartDO31;
        private System.Windows.Forms.ComboBox CbStartDO23;
        private System.Windows.Forms.Label LbStartDO31;
        private System.Windows.Forms.Label LbStartDO23;
        private System.Windows.Forms.Label LbStartDO27;
        private System.Windows.Forms.Label LbStartDO19;
        private System.Windows.Forms.ComboBox CbStartDO26;
        private System.Windows.Forms.ComboBox CbStartDO18;
        private System.Windows.Forms.Label LbStartDO32;
        private System.Windows.Forms.Label LbStartDO24;
        private System.Windows.Forms.ComboBox CbStartDO30;
        private System.Windows.Forms.ComboBox CbStartDO22;
        private System.Windows.Forms.Label LbStartDO28;
        private System.Windows.Forms.Label LbStartDO20;
        private System.Windows.Forms.ComboBox CbStartDO28;
        private System.Windows.Forms.ComboBox CbStartDO20;
        private System.Windows.Forms.ComboBox CbStartDO32;
        private System.Windows.Forms.ComboBox CbStartDO24;
        private System.Windows.Forms.ComboBox CbStartDO25;
        private System.Windows.Forms.ComboBox CbStartDO17;
        private System.Windows.Forms.ComboBox CbStartDO29;
        private System.Windows.Forms.ComboBox CbStartDO21;
        private System.Windows.Forms.Label LbStartDO25;
        private System.Windows.Forms.Label LbStartDO30;
        private System.Windows.Forms.Label LbStartDO17;
        private System.Windows.Forms.Label LbStartDO29;
        private System.Windows.Forms.Label LbStartDO22;
        private System.Windows.Forms.Label LbStartDO26;
        private System.Windows.Forms.Label LbStartDO21;
        private System.Windows.Forms.Label LbStartDO18;
        /// <summary>
        /// Unlike the start set, the offline combo boxes and labels are declared interleaved across
        /// all 32 outputs rather than split into halves.
        /// </summary>
        private System.Windows.Forms.ComboBox CbOfflineDO27;
        private System.Windows.Forms.ComboBox CbOfflineDO11;
        private System.Windows.Forms.ComboBox CbOfflineDO19;
        private System.Windows.Forms.ComboBox CbOfflineDO3;
        private System.Windows.Forms.ComboBox CbOfflineDO31;
        private System.Windows.Forms.ComboBox CbOfflineDO15;
        private System.Windows.Forms.ComboBox CbOfflineDO23;
        private System.Windows.Forms.ComboBox CbOfflineDO7;
        private System.Windows.Forms.Label LbOfflineDO31;
        private System.Windows.Forms.Label LbOfflineDO15;
        private System.Windows.Forms.Label LbOfflineDO23;
        private System.Windows.Forms.Label LbOfflineDO7;
        private System.Windows.Forms.Label LbOfflineDO27;
        private System.Windows.Forms.Label LbOfflineDO11;
        private System.Windows.Forms.Label LbOfflineDO19;
        private System.Windows.Forms.Label LbOfflineDO3;
        private System.Windows.Forms.ComboBox CbOfflineDO26;
        private System.Windows.Forms.ComboBox CbOfflineDO10;
        private System.Windows.Forms.ComboBox CbOfflineDO18;
        private System.Windows.Forms.ComboBox CbOfflineDO2;
        private System.Windows.Forms.Label LbOfflineDO32;
        private System.Windows.Forms.Label LbOfflineDO16;
        private System.Windows.Forms.Label LbOfflineDO24;
        private System.Windows.Forms.Label LbOfflineDO8;
        private System.Windows.Forms.ComboBox CbOfflineDO30;
        private System.Windows.Forms.ComboBox CbOfflineDO14;
        private System.Windows.Forms.ComboBox CbOfflineDO22;
        private System.Windows.Forms.ComboBox CbOfflineDO6;
        private System.Windows.Forms.Label LbOfflineDO28;
        private System.Windows.Forms.Label LbOfflineDO12;
        private System.Windows.Forms.Label LbOfflineDO20;
        private System.Windows.Forms.Label LbOfflineDO4;
        private System.Windows.Forms.ComboBox CbOfflineDO28;
        private System.Windows.Forms.ComboBox CbOfflineDO12;
        private System.Windows.Forms.ComboBox CbOfflineDO20;
        private System.Windows.Forms.ComboBox CbOfflineDO4;
        private System.Windows.Forms.ComboBox CbOfflineDO32;
        private System.Windows.Forms.ComboBox CbOfflineDO16;
        private System.Windows.Forms.ComboBox CbOfflineDO24;
        private System.Windows.Forms.ComboBox CbOfflineDO8;
        private System.Windows.Forms.ComboBox CbOfflineDO25;
        private System.Windows.Forms.ComboBox CbOfflineDO9;
        private System.Windows.Forms.ComboBox CbOfflineDO17;
        private System.Windows.Forms.ComboBox CbOfflineDO1;
        private System.Windows.Forms.ComboBox CbOfflineDO29;
        private System.Windows.Forms.ComboBox CbOfflineDO13;
        private System.Windows.Forms.ComboBox CbOfflineDO21;
        private System.Windows.Forms.ComboBox CbOfflineDO5;
        private System.Windows.Forms.Label LbOfflineDO25;
        private System.Windows.Forms.Label LbOfflineDO9;
        private System.Windows.Forms.Label LbOfflineDO30;
        private System.Windows.Forms.Label LbOfflineDO14;
        private System.Windows.Forms.Label LbOfflineDO17;
        private System.Windows.Forms.Label LbOfflineDO29;
        private System.Windows.Forms.Label LbOfflineDO1;
        private System.Windows.Forms.Label LbOfflineDO22;
        private System.Windows.Forms.Label LbOfflineDO13;
        private System.Windows.Forms.Label LbOfflineDO26;
        private System.Windows.Forms.Label LbOfflineDO6;
        private System.Windows.Forms.Label LbOfflineDO21;
        private System.Windows.Forms.Label LbOfflineDO10;
        private System.Windows.Forms.Label LbOfflineDO18;
        private System.Windows.Forms.Label LbOfflineDO5;
        private System.Windows.Forms.Label LbOfflineDO2;
        /// <summary>
        /// One offline time combo box for the whole module rather than one per output, captioned by
        /// LbOfflineTime.
        /// </summary>
        private System.Windows.Forms.ComboBox CbOfflinetime;
        private System.Windows.Forms.Label LbOfflineTime;
        /// <summary>
        /// BtMinSize and BtMaxSize are a pair of buttons named for shrinking and enlarging the
        /// window.
        /// </summary>
        private System.Windows.Forms.Button BtMinSize;
        private System.Windows.Forms.Button BtMaxSize;
        /// <summary>
        /// Initialization group: a text box, BtInit and button4. The Initialization and Close
        /// Initialization menu items declared further down are separate ToolStripMenuItem fields,
        /// not these buttons.
        /// </summary>
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button BtInit;
        private System.Windows.Forms.Button button4;
        /// <summary>
        /// One ToolTip component can hold tip text for any number of controls on the form, so a
        /// single field is enough for every control here.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// ReadingTimer is a System.Windows.Forms.Timer, so its Tick event runs on the UI thread
        /// and a handler may update the controls here directly without Invoke. Ticks never overlap,
        /// because each one runs on that same thread, and a slow Tick handler freezes the window
        /// for as long as it runs.
        /// </summary>
        private System.Windows.Forms.Timer ReadingTimer;
        /// <summary>
        /// Page named Table: check boxes CbDI1 to CbDI32 and CbDO1 to CbDO32, plus CbAI1 to CbAI16.
        /// Despite the Cb prefix that elsewhere marks combo and check boxes, those sixteen CbAI
        /// fields are declared as Label, so they show text only and have no Checked, Items or
        /// SelectedIndex members.
        /// </summary>
        private System.Windows.Forms.TabPage Table;
        private System.Windows.Forms.Label CbAI1;
        private System.Windows.Forms.CheckBox CbDI1;
        private System.Windows.Forms.CheckBox CbDI8;
        private System.Windows.Forms.CheckBox CbDI7;
        private System.Windows.Forms.CheckBox CbDI6;
        private System.Windows.Forms.CheckBox CbDI5;
        private System.Windows.Forms.CheckBox CbDI4;
        private System.Windows.Forms.CheckBox CbDI3;
        private System.Windows.Forms.CheckBox CbDI2;
        /// <summary>
        /// The Table page's digital outputs, CbDO1 to CbDO32, are CheckBox fields declared
        /// interleaved with the CbDI set. Their Checked property can change from code as well as
        /// from a user click.
        /// </summary>
        private System.Windows.Forms.CheckBox CbDO32;
        private System.Windows.Forms.CheckBox CbDI32;
        private System.Windows.Forms.CheckBox CbDO16;
        private System.Windows.Forms.CheckBox CbDI16;
        private System.Windows.Forms.CheckBox CbDO24;
        private System.Windows.Forms.CheckBox CbDI24;
        private System.Windows.Forms.CheckBox CbDO8;
        private System.Windows.Forms.CheckBox CbDO31;
        private System.Windows.Forms.CheckBox CbDI31;
        private System.Windows.Forms.CheckBox CbDO15;
        private System.Windows.Forms.CheckBox CbDI15;
        private System.Windows.Forms.CheckBox CbDO23;
        private System.Windows.Forms.CheckBox CbDI23;
        private System.Windows.Forms.CheckBox CbDO7;
        private System.Windows.Forms.CheckBox CbDO30;
        private System.Windows.Forms.CheckBox CbDI30;
        private System.Windows.Forms.CheckBox CbDO14;
        private System.Windows.Forms.CheckBox CbDI14;
        private System.Windows.Forms.CheckBox CbDO22;
        private System.Windows.Forms.CheckBox CbDI22;
        private System.Windows.Forms.CheckBox CbDO6;
        private System.Windows.Forms.CheckBox CbDO29;
        private System.Windows.Forms.CheckBox CbDI29;
        private System.Windows.Forms.CheckBox CbDO13;
        private System.Windows.Forms.CheckBox CbDI13;
        private System.Windows.Forms.CheckBox CbDO21;
        private System.Windows.Forms.CheckBox CbDI21;
        private System.Windows.Forms.CheckBox CbDO5;
        private System.Windows.Forms.CheckBox CbDO28;
        private System.Windows.Forms.CheckBox CbDI28;
        private System.Windows.Forms.CheckBox CbDO12;
        private System.Windows.Forms.CheckBox CbDI12;
        private System.Windows.Forms.CheckBox CbDO20;
        private System.Windows.Forms.CheckBox CbDI20;
        private System.Windows.Forms.CheckBox CbDO4;
        private System.Windows.Forms.CheckBox CbDO27;
        private System.Windows.Forms.CheckBox CbDI27;
        private System.Windows.Forms.CheckBox CbDO11;
        private System.Windows.Forms.CheckBox CbDI11;
        private System.Windows.Forms.CheckBox CbDO19;
        private System.Windows.Forms.CheckBox CbDI19;
        private System.Windows.Forms.CheckBox CbDO3;
        private System.Windows.Forms.CheckBox CbDO26;
        private System.Windows.Forms.CheckBox CbDI26;
        private System.Windows.Forms.CheckBox CbDO10;
        private System.Windows.Forms.CheckBox CbDI10;
        private System.Windows.Forms.CheckBox CbDO18;
        private System.Windows.Forms.CheckBox CbDI18;
        private System.Windows.Forms.CheckBox CbDO2;
        private System.Windows.Forms.CheckBox CbDO25;
        private System.Windows.Forms.CheckBox CbDI25;
        private System.Windows.Forms.CheckBox CbDO9;
        private System.Windows.Forms.CheckBox CbDI9;
        private System.Windows.Forms.CheckBox CbDO17;
        private System.Windows.Forms.CheckBox CbDI17;
        private System.Windows.Forms.CheckBox CbDO1;
        /// <summary>
        /// Labels label67 to label74 are declared interleaved with the CbAI labels, eight of them
        /// alongside the sixteen analog fields.
        /// </summary>
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label CbAI16;
        private System.Windows.Forms.Label CbAI8;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label CbAI12;
        private System.Windows.Forms.Label CbAI4;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label CbAI14;
        private System.Windows.Forms.Label CbAI6;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label CbAI10;
        private System.Windows.Forms.Label CbAI2;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label CbAI15;
        private System.Windows.Forms.Label CbAI7;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label CbAI11;
        private System.Windows.Forms.Label CbAI3;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label CbAI13;
        private System.Windows.Forms.Label CbAI5;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label CbAI9;
        /// <summary>
        /// serialPort1 is a System.IO.Ports.SerialPort. If its DataReceived event is handled, that
        /// handler runs on a secondary thread, unlike ReadingTimer's Tick, so it must marshal to
        /// the UI thread, for example with Invoke, before touching any control here. The port must
        /// be open before reads or writes, and a COM port can be held open by only one SerialPort
        /// at a time.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        /// <summary>
        /// Three picture boxes, PictureSetBoxOdpor, PictureSetBoxNapeti and PictureSetBoxProud,
        /// with the CbRelays check box declared among them.
        /// </summary>
        private System.Windows.Forms.PictureBox PictureSetBoxOdpor;
        private System.Windows.Forms.PictureBox PictureSetBoxNapeti;
        private System.Windows.Forms.CheckBox CbRelays;
        private System.Windows.Forms.PictureBox PictureSetBoxProud;
        /// <summary>
        /// Labels label51 to label66 and then LbAO1 to LbAO8 follow. The LbAO labels share indices
        /// 1 to 8 with the CbAO, TbAOdescription and LbAOUnit controls of the analog output page.
        /// </summary>
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label LbAO8;
        private System.Windows.Forms.Label LbAO4;
        private System.Windows.Forms.Label LbAO6;
        private System.Windows.Forms.Label LbAO2;
        private System.Windows.Forms.Label LbAO7;
        private System.Windows.Forms.Label LbAO3;
        private System.Windows.Forms.Label LbAO5;
        private System.Windows.Forms.Label LbAO1;
        /// <summary>
        /// Menu bar and its items, named for writing all to EEPROM, closing, tools, a graph,
        /// creating a register file, opening a setting file, and opening and closing
        /// initialization.
        /// </summary>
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
        /// <summary>
        /// Status bar with a text label and a ToolStripProgressBar. The progress bar's Value must
        /// stay between its Minimum and Maximum, or setting it throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        /// <summary>
        /// File dialogs: ShowDialog returns DialogResult.OK only when the user confirms, so
        /// FileName should be read only after that result.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// BtTest, six check boxes checkBox1 to checkBox6 and comboBox17 have generic or test names
        /// and no channel index.
        /// </summary>
        private System.Windows.Forms.Button BtTest;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ComboBox comboBox17;
        /// <summary>
        /// contextMenuStrip1 holds the Save As item declared next. A ContextMenuStrip appears only
        /// on controls whose ContextMenuStrip property refers to it.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        /// <summary>
        /// Four combo boxes whose names end in ApllyToAll or ApplyToAll, spelled as declared:
        /// AOApllyToAll, AI1ApllyToAll, AI2ApllyToAll and CbApplyToAllRelay. Each is declared near
        /// one of the captions label75 to label79.
        /// </summary>
        private System.Windows.Forms.ComboBox AOApllyToAll;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        /// <summary>
        /// Second analog input page, inputs 9 to 16, with the same five controls per index as
        /// TpAnalogInputs1: LbAI, LbAIUnit, LbAIHex, CbAIRange and TbAIdescription.
        /// </summary>
        private System.Windows.Forms.TabPage TpAnalogInputs2;
        private System.Windows.Forms.Label LbAIHex12;
        private System.Windows.Forms.ComboBox CbAIRange10;
        private System.Windows.Forms.ComboBox CbAIRange9;
        private System.Windows.Forms.Label LbAIHex16;
        private System.Windows.Forms.Label LbAIHex15;
        private System.Windows.Forms.Label LbAIHex14;
        private System.Windows.Forms.ComboBox CbAIRange11;
        private System.Windows.Forms.Label LbAIHex11;
        private System.Windows.Forms.ComboBox CbAIRange12;
        private System.Windows.Forms.ComboBox CbAIRange16;
        private System.Windows.Forms.Label LbAIHex10;
        private System.Windows.Forms.ComboBox CbAIRange13;
        private System.Windows.Forms.ComboBox CbAIRange15;
        private System.Windows.Forms.Label LbAIHex9;
        private System.Windows.Forms.Label LbAIHex13;
        private System.Windows.Forms.ComboBox CbAIRange14;
        private System.Windows.Forms.TextBox TbAIdescription16;
        private System.Windows.Forms.TextBox TbAIdescription15;
        private System.Windows.Forms.TextBox TbAIdescription14;
        private System.Windows.Forms.TextBox TbAIdescription13;
        private System.Windows.Forms.TextBox TbAIdescription12;
        private System.Windows.Forms.TextBox TbAIdescription11;
        private System.Windows.Forms.TextBox TbAIdescription10;
        private System.Windows.Forms.TextBox TbAIdescription9;
        private System.Windows.Forms.Label LbAIUnit16;
        private System.Windows.Forms.Label LbAIUnit15;
        private System.Windows.Forms.Label LbAIUnit14;
        private System.Windows.Forms.Label LbAIUnit13;
        private System.Windows.Forms.Label LbAIUnit12;
        private System.Windows.Forms.Label LbAIUnit11;
        private System.Windows.Forms.Label LbAIUnit10;
        private System.Windows.Forms.Label LbAIUnit9;
        private System.Windows.Forms.Label LbAI16;
        private System.Windows.Forms.Label LbAI15;
        private System.Windows.Forms.Label LbAI14;
        private System.Windows.Forms.Label LbAI13;
        private System.Windows.Forms.Label LbAI12;
        private System.Windows.Forms.Label LbAI11;
        private System.Windows.Forms.Label LbAI10;
        private System.Windows.Forms.Label LbAI9;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.ComboBox AI1ApllyToAll;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.ComboBox AI2ApllyToAll;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.ComboBox CbApplyToAllRelay;

        
        //-------------------------------------------------------------------/
        private int adresamoduluMaxiMulti;
        /// <summary>
        /// Per instance, so each FormMaxiMulti window keeps the channel it was opened on.
        /// </summary>
        public int kanal;
        /// <summary>
        /// Starts false, as every bool field does, so anything gated on it stays off until it is
        /// set true.
        /// </summary>
        private bool allowwrite;
        private long z;
        /// <summary>
        /// Inside any property set accessor or event accessor of this class, the implicit value
        /// parameter hides this field, so there it must be written this.value. It is a long and
        /// starts at 0.
        /// </summary>
        private long value;
        /// <summary>
        /// Public string that is null until assigned, so callers reading it must allow for null,
        /// not just for an empty string.
        /// </summary>
        public string LastValue;
        public static double r1;
        public static double r2;
        public static double r3;
        public static double r4;
        public static double r5;
        public static double r6;
        public static double r7;
        public static double r8;
        public static double d1;
        public static double d2;
        public static double d3;
        public static double d4;
        public static double d5;
        public static double d6;
        public static double d7;
        public static double d8;
        /// <summary>
        /// One int per analog input, RangeAI1 to RangeAI16, matching the sixteen CbAIRange combo
        /// boxes by suffix. All start at 0, so an input whose range has not been stored reads as 0.
        /// </summary>
        private int RangeAI1;
        private int RangeAI2;
        private int RangeAI3;
        private int RangeAI4;
        private int RangeAI5;
        private int RangeAI6;
        private int RangeAI7;
        private int RangeAI8;
        private int RangeAI9;
        private int RangeAI10;
        private int RangeAI11;
        private int RangeAI12;
        private int RangeAI13;
        private int RangeAI14;
        private int RangeAI15;
        private int RangeAI16;


        /// <summary>
        /// This is an instance field, like kanal, so each open form keeps its own
        /// value. It starts at 0.
        /// </summary>
        private int channel1;

        /// <summary>
        /// mStatus, mStatusItem and mDriver use types from the SCADA runtime and Modbus driver
        /// namespaces imported at the top. All three are null until created, so every call on them
        /// must come after they are set up.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        
        private UpdaterItem mStatusItem;
        
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// An array of Int64CommunicationVariable. The field is null until an array is allocated,
        /// and from then on its length is fixed, so an index at or past that length throws
        /// IndexOutOfRangeException.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;

       

   
      
        //--------------------------------------------------------------------------------------

    }
}
