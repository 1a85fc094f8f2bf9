/*
 * Builds the window for one bus unit as it loads. It reads three raw values through mDriver and
 * mStatus (firmware, status and model type) and turns them into each control's visibility and
 * enabled state, the window size and the captions. Each read uses the same steps:
 * CreateAndRegisterVariables with a selector, then mDriver.UpdateItem(mStatusItem), then an
 * unscaled GetInt64 on mStatus. State is shared through static members of Galsavel.FormMain
 * (reading, heslo, controlsystem, FormResume) and through FormTransferChannel.adress. The form
 * holds a Monitor lock on itself from the start of loading until ReadingTimer is enabled. The
 * per-unit summary array is filled and published after that lock is released.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;

namespace Caldelio
{
    public partial class FormUI : Form
    {
        /// <summary>
        /// Loads one unit. It reads the unit's address, baud rate, firmware, status and model type
        /// from the bus, then sizes the window for the access level in Galsavel.FormMain.heslo. Next
        /// it runs the branch for the model type, starts live reading and appends one summary entry
        /// to Galsavel.FormMain.FormResume. The model branches run after the access-level block, so
        /// where both set the same control, the model branch decides the final state.
        /// </summary>
        private void FormUI_Load(object sender, EventArgs e)
        {
            // Adds one to the shared counter Galsavel.FormMain.reading each time a unit window
            // loads. Nothing in this method decrements it.
            Galsavel.FormMain.reading++;
            // Takes the lock on this form instance. It is released only at the Monitor.Exit after
            // ReadingTimer is enabled. Any other thread that locks the same form waits through all
            // of the setup below, including the time the firmware warning box stays open.
            Monitor.Enter(this);
            // br is set before readbaudrate and the three register reads run, so any of them that
            // reads br sees 13.
            br = (byte)13;
            // Copies the unit address from the static FormTransferChannel.adress. The groupBox3
            // check, every window title set by a model branch and the summary row all use this
            // copy rather than reading the static again.
            adresamoduluUI = FormTransferChannel.adress;
            // label17 and CbNewAdress both get the address as text here. Many of the model
            // branches below hide both controls again, and for those units the address appears
            // only in the window title.
            label17.Text = Convert.ToString(adresamoduluUI);
            CbNewAdress.Text = Convert.ToString(adresamoduluUI);
            // Runs before any register read in this method, after br and the address have been
            // set.
            readbaudrate();

            // First of three reads that use the same steps: register a variable for the selector
            // firmware, refresh mStatusItem through mDriver, then take mStatus as a raw 64-bit
            // integer. Keeping the three calls adjacent puts each GetInt64 directly after the
            // UpdateItem for its own selector.
            CreateAndRegisterVariables(firmware);
            this.mDriver.UpdateItem(this.mStatusItem);
            // firmwarelong is the raw, unscaled value. It is shown twice below, in decimal in
            // LabelFirwareDeci and in hexadecimal in label20.
            Int64 firmwarelong = mStatus.GetInt64((ValueSelection)ValueSelections.DataSourceValue, out RuntimeValueAttributes va, (ValueTransformation)ValueTransformations.Unscaled);

            // Values below 100 count as old hardware: 99 triggers the warning and 100 does not.
            // The comparison is on a signed Int64, so a negative raw value also lands in this
            // branch.
            if (firmwarelong < 100)
            {
                DialogResult vysledek;
                string message = "Old version of UI hardware! Some functions may not be available.";
                string caption = "Old version of UI hardware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                // MessageBox.Show is modal. Loading stops here until the user presses OK, while
                // the form lock taken above is still held.
                vysledek = MessageBox.Show(message, caption, buttons);
                // Only this branch changes the background colours of the two firmware labels.
                // Units with firmware 100 or higher keep the designer colours.
                LabelFirwareDeci.BackColor = Color.Red;   
                label20.BackColor = Color.Red;                
            }

            // For example, firmwarelong 256 gives "Firmware: 256" here and "(100)" in label20.
            // {0:X} writes uppercase hexadecimal without a prefix, so 171 would show as "(AB)".
            // The text is set for every unit, old or new.
            LabelFirwareDeci.Text = "Firmware: " + Convert.ToString(firmwarelong);
            label20.Text = "("+String.Format("{0:X}", firmwarelong) +")";            

            // Second read, with the same three steps, now for the selector statusMSB. Its result
            // goes into status and is tested for one bit only.
            CreateAndRegisterVariables(statusMSB);
            this.mDriver.UpdateItem(this.mStatusItem);            
            Int64 status = mStatus.GetInt64((ValueSelection)ValueSelections.DataSourceValue, out RuntimeValueAttributes var, (ValueTransformation)ValueTransformations.Unscaled);
            // Tests bit 2 with mask 4. Status 6 gives 6 & 4 = 4, so pictureBox1 is shown. Status 3
            // gives 0, and pictureBox1 keeps its designer visibility, because nothing in this
            // method hides it.
            if ((((status & 4)) == 4))
            {
                this.pictureBox1.Visible = true;
            }

            // readcontrolsystem runs only when the shared flag is exactly 1. Any other value, 0 or
            // 2 alike, skips it.
            if (Galsavel.FormMain.controlsystem == 1)
            {
                readcontrolsystem();
            }            


            // Addresses above 1 disable groupBox3, while address 1 or lower leaves its designer
            // Enabled state. The access-level blocks below change only its Visible property, so at
            // address 2 or higher groupBox3 is shown at levels 1 and 2 but stays disabled.
            if (adresamoduluUI > 1)
            {
                groupBox3.Enabled = false;
            }            
                        
            // Access level 0 gets the narrow 325 x 465 window and none of the setup controls shown
            // at the other levels. MaximumSize is set before Size because Windows Forms clamps a
            // Size that exceeds the current MaximumSize. Levels other than 0, 1 and 2 change
            // neither the size nor any control in these blocks.
            if (Galsavel.FormMain.heslo == 0)
            {
                this.MaximumSize = new Size(325, 460 + 5);
                this.Size = new Size(325, 460 + 5);
            }            
            // Level 2 shows the setup controls and tabControl1 and widens the window to 780 x 460.
            // The model branches run later and can hide some of these again. For example, a UI511
            // unit hides LabelBaudrate and CbBaudrate even at this level.
            if (Galsavel.FormMain.heslo == 2)
            {   
                BtMinSize.Visible = true;
                LabelBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                groupBox3.Visible = true;
                BtInitialization.Visible = true;
                // Same order as at level 0: the maximum is raised first, so the new Size is not
                // limited by the old maximum.
                this.MaximumSize = new Size(775 + 5, 455 + 5);
                this.Size = new Size(775 + 5, 455 + 5);
                tabControl1.Visible = true;

            }
            // Level 1 shows the same controls as level 2 and makes the window 118 pixels taller,
            // 780 x 578. It also swaps the two initialization menu items: the close item is shown
            // and the open item hidden. Level 2 leaves both menu items at their designer
            // visibility.
            if (Galsavel.FormMain.heslo == 1)
            {  
                BtMinSize.Visible = true;
                LabelBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                groupBox3.Visible = true;
                BtInitialization.Visible = true;
                // 455 + 5 + 118 = 578 in height, against 460 for level 2. MaximumSize again comes
                // first so that the taller Size is accepted.
                this.MaximumSize = new Size(775 + 5, 455 + 5 + 118);
                this.Size = new Size(775 + 5, 455 + 5 + 118);
                tabControl1.Visible = true;
                closeInitializationToolStripMenuItem.Visible = true;
                initializationToolStripMenuItem.Visible = false;
            }
            // Summary table for this unit, 3 rows by 10 columns. Row 0 gets the channel, the
            // address, the model name and a count string. Row 1 gets ten column names. Row 2 is
            // never written here, so its cells stay null.
            string[,] zaloha = new string[3, 10];             
            // Third read, with selector 0. It yields the model type code that every branch below
            // compares against.
            CreateAndRegisterVariables(0);
            this.mDriver.UpdateItem(this.mStatusItem);
            // type is tested against each constant with separate if statements rather than
            // else-if. All the constants differ, so at most one branch runs. If none matches, the
            // tab page at index 13 stays, and this.Text, LabelModul and LbModulID keep whatever
            // they held before.
            Int64 type = mStatus.GetInt64((ValueSelection)ValueSelections.DataSourceValue, out RuntimeValueAttributes var4, (ValueTransformation)ValueTransformations.Unscaled);
            // The channel comes from the field kanal and the address from the copy taken at the
            // start. Both are turned into text with Convert.ToString.
            zaloha[0, 0] = Convert.ToString(kanal);
            zaloha[0, 1] = Convert.ToString(adresamoduluUI);
           
            // 256 + 4353 = 4609, which is 0x1201 in hexadecimal, the ID this branch writes to
            // LbModulID. The four UX branches are the only ones that keep the tab page at index
            // 13. This one shows DI1 disabled, the push button and three relays, and hides every
            // DI2 control. It also hides both GboxRTC and GboxRH, and gives relays 2 and 3 the
            // flat style.
            if ((type == 256 + 4353))
            {
                //univerzalni modul UX011 (1201)      
                BtDI1.Visible = true;
                BtDI1.Enabled = false; 
                Description1.Visible = true;
                PanelLatchDI1.Visible = true;

                BtDI2.Visible = false;                
                BtDI2.Enabled = false;
                Description2.Visible = false;           
                BtLatchDI2.Visible = false;
                PanelLatchDI2.Visible = false;
       
                BtPush.Enabled = true;
                BtPush.Visible = true;
                Description3.Visible = true;
                PanelLatchPUSH.Visible = true;
             
                BTRelay1.Enabled = true;
                BTRelay1.Visible = true;
                // Description4 is enabled here rather than made visible, so its visibility stays
                // at the designer value. The UX015 and UX045 branches set Visible instead.
                Description4.Enabled = true;
                PanelDO1.Visible = true;
           
                BtRelay2.Enabled = true;
                BtRelay2.Visible = true;
                Description5.Visible = true;
                BtRelay2.FlatStyle = FlatStyle.Flat;
                // PanelDO2 is hidden while PanelDO1 stays visible. Relay 3 has no panel change in
                // this branch.
                PanelDO2.Visible = false;
           
                BtRelay3.Enabled = true;
                BtRelay3.Visible = true; 
                Description6.Visible = true;
                BtRelay3.FlatStyle = FlatStyle.Flat;

                GboxRTC.Visible = false;
                GboxRH.Visible = false;
                
                // The window title joins the model name and the address. For example, address 5
                // gives "UX011 (5)".
                this.Text = "UX011 ("+Convert.ToString(adresamoduluUI)+")";
                LabelModul.Text = "UX011";
                LbModulID.Text = "(1201)";

                
            }
            // 256 + 4384 = 4640, which is 0x1220, the ID shown as "(1220)". The controls match
            // UX011 with two differences: GboxRTC is shown, and Description4 is made visible
            // rather than enabled. GboxRH stays hidden and the tab page at index 13 is kept.
            if ((type == 256 + 4384))
            {
                //univerzalni modul UX015 (1220)       
                BtDI1.Visible = true;
                BtDI1.Enabled = false;
                Description1.Visible = true;
                PanelLatchDI1.Visible = true;

                BtDI2.Visible = false;
                BtDI2.Enabled = false;
                Description2.Visible = false;                
                BtLatchDI2.Visible = false;
                PanelLatchDI2.Visible = false;

                BtPush.Enabled = true;
                BtPush.Visible = true;
                Description3.Visible = true;
                PanelLatchPUSH.Visible = true;
             
                BTRelay1.Enabled = true;
                BTRelay1.Visible = true; 
                Description4.Visible = true;
                PanelDO1.Visible = true;
             
                BtRelay2.Enabled = true;
                BtRelay2.Visible = true;
                Description5.Visible = true;
                BtRelay2.FlatStyle = FlatStyle.Flat;
                PanelDO2.Visible = false;
             
                BtRelay3.Enabled = true;
                BtRelay3.Visible = true;
                Description6.Visible = true;
                BtRelay3.FlatStyle = FlatStyle.Flat;

                // Of the two groups, only the RTC one is shown for this model. UX041 shows only
                // RH, and UX045 shows both.
                GboxRTC.Visible = true;
                GboxRH.Visible = false;
                
                this.Text = "UX015 (" + Convert.ToString(adresamoduluUI) + ")";
                LabelModul.Text = "UX015";
                LbModulID.Text = "(1220)";
                             
            }
            // 256 + 4417 = 4673, which is 0x1241, the ID shown as "(1241)". The layout matches
            // UX011, except that GboxRH is shown and GboxRTC hidden. Like UX011, it enables
            // Description4 and leaves its visibility at the designer value. Address 12 would give
            // the title "UX041 (12)".
            if ((type == 256 + 4417))
            {
                //univerzalni modul UX041 (1241)  
                BtDI1.Visible = true;
                BtDI1.Enabled = false;
                Description1.Visible = true;
                PanelLatchDI1.Visible = true;

                BtDI2.Visible = false;
                BtDI2.Enabled = false;
                Description2.Visible = false;               
                BtLatchDI2.Visible = false;
                PanelLatchDI2.Visible = false;
             
                BtPush.Enabled = true;
                BtPush.Visible = true;
                Description3.Visible = true;
                PanelLatchPUSH.Visible = true;
               
                BTRelay1.Enabled = true;
                BTRelay1.Visible = true;
                Description4.Enabled = true;
                PanelDO1.Visible = true;
                
                BtRelay2.Enabled = true;
                BtRelay2.Visible = true;
                Description5.Visible = true;
                BtRelay2.FlatStyle = FlatStyle.Flat;
                PanelDO2.Visible= false;
               
                BtRelay3.Enabled = true;
                BtRelay3.Visible = true;
                Description6.Visible = true;
                BtRelay3.FlatStyle = FlatStyle.Flat;

                GboxRTC.Visible = false;
                GboxRH.Visible = true;
              
                this.Text = "UX041 (" + Convert.ToString(adresamoduluUI) + ")";
                LabelModul.Text = "UX041";
                LbModulID.Text = "(1241)";
               
            }
            // 256 + 4421 = 4677, which is 0x1245, the ID shown as "(1245)". This is the only UX
            // branch that shows both GboxRTC and GboxRH. Description4 is made visible, as in
            // UX015. Everything else matches the other UX branches, including keeping tab page 13.
            if ((type == 256 + 4421))
            {
                //univerzalni modul UX045 (1245)  
                BtDI1.Visible = true;
                BtDI1.Enabled = false;
                Description1.Visible = true;
                PanelLatchDI1.Visible = true;

                BtDI2.Visible = false;
                BtDI2.Enabled = false;
                Description2.Visible = false;
                BtLatchDI2.Visible = false;
                PanelLatchDI2.Visible = false;
                          
                BtPush.Enabled = true;
                BtPush.Visible = true;
                Description3.Visible = true;
                PanelLatchPUSH.Visible = true;
               
                BTRelay1.Enabled = true;
                BTRelay1.Visible = true;
                Description4.Visible = true;
                PanelDO1.Visible = true;
               
                BtRelay2.Enabled = true;
                BtRelay2.Visible = true;
                Description5.Visible = true;
                BtRelay2.FlatStyle = FlatStyle.Flat;
                PanelDO2.Visible = false;
              
                BtRelay3.Enabled = true;
                BtRelay3.Visible = true;
                Description6.Visible = true;
                BtRelay3.FlatStyle = FlatStyle.Flat;

                GboxRTC.Visible = true;
                GboxRH.Visible = true;
              
                this.Text = "UX045 (" + Convert.ToString(adresamoduluUI) + ")";
                LabelModul.Text = "UX045";
                LbModulID.Text = "(1245)";
               
            }
            // 512 is 0x200, the ID shown as "(200)". From here on, every branch removes the tab
            // page at index 13, and RemoveAt throws ArgumentOutOfRangeException unless tabControl1
            // holds at least 14 pages. This branch disables both digital inputs, relays 1 and 2
            // with their descriptions, GboxRTC, every latch control and GboxDigitalOutputs. It
            // disables them without hiding them.
            if ((type == 512))
        {
                    //okenni modul UI010 (200)  
                    this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI010 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI010";
                        LbModulID.Text = "(200)";

                 
                  }
            // 513 is 0x201, shown as "(201)". The control changes match the UI010 branch one for
            // one, and only the captions differ. For example, address 3 gives the title "UI011
            // (3)". Tab page 13 is removed as in every window-module branch.
            if ((type == 513))
            {
                //okenni modul UI011 (201)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI011 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI011";
                        LbModulID.Text = "(201)";

                
            }
            // 514 is 0x202, shown as "(202)". Unlike UI010 and UI011, relay 1 and Description4
            // keep their enabled state, and GboxRTC is explicitly enabled. The second offline and
            // start combo boxes are disabled, and GboxDigitalOutputs is not touched.
            if ((type == 514))
                {
                    //okenni modul UI012 (202)  
                    this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        // GboxRTC is set to true rather than left alone, so for this model its
                        // enabled state does not depend on the designer value.
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI012 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI012";
                        LbModulID.Text = "(202)";

                

            }
            // 544 is 0x220, shown as "(220)". After the tab removal this branch only sets the
            // captions and hides GboxRH. Every input, relay, latch and RTC control keeps its
            // designer state.
            if ((type == 544))
                {
                    //okenni modul UI020 (220)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI020 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI020";
                        LbModulID.Text = "(220)";
                        GboxRH.Visible = false;

                
            }
            // 256 + 321 = 577, which is 0x241, shown as "(241)". The controls are disabled exactly
            // as in the UI010 branch: inputs, relays 1 and 2, their descriptions, GboxRTC, the
            // latch controls and GboxDigitalOutputs.
            if ((type == 256 + 321))
                {
                //okenni modul UI041 (241)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI041 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI041";
                        LbModulID.Text = "(241)";
                        
                  }
            // 256 + 322 = 578, which is 0x242, shown as "(242)". Same pattern as UI012: relay 1
            // stays enabled, GboxRTC is enabled, and the second offline and start combo boxes are
            // disabled. GboxDigitalOutputs is left unchanged.
            if ((type == 256 + 322))
                {
                //okenni modul UI042 (242)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI042 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI042";
                        LbModulID.Text = "(242)";
                             

            }
            // 256 + 325 = 581, which is 0x245, shown as "(245)". After the tab removal only the
            // captions change. Unlike UI020, this branch leaves GboxRH at its designer visibility.
            if ((type == 256 + 325))
                {
                    //okenni modul UI045 (245)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI045 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI045";
                        LbModulID.Text = "(245)";
                     
                
            }
            // 256 + 337 = 593, which is 0x251, shown as "(251)". This is the UI010 set of disabled
            // controls plus three more changes: groupBox39 is disabled, and BtPush and
            // Description3 are hidden. Every later branch for a 5x, 6x, 7x or 8x model makes a
            // push-button change of this kind.
            if ((type == 256 + 337))
                {
                //okenni modul UI051 (251)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI051 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI051";
                        LbModulID.Text = "(251)";
                        // Here groupBox39 is only disabled, while the UI055 and UI555 branches
                        // hide it entirely.
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;

                
                  }
            // 256 + 338 = 594, which is 0x252, shown as "(252)". This is the UI012 pattern (relay
            // 1 kept, GboxRTC enabled, second combos disabled) combined with the UI051 changes:
            // groupBox39 disabled, and the push button and Description3 hidden.
            if ((type == 256 + 338))
                {
                //okenni modul UI052 (252)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI052 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI052";
                        LbModulID.Text = "(252)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;

                

            }
            // 256 + 341 = 597, which is 0x255, shown as "(255)". GboxRH is hidden, and groupBox39
            // is hidden rather than disabled. The push button and Description3 are hidden too. No
            // input, relay or latch control is changed.
            if ((type == 256 + 341))
                {
                    //okenni modul UI055 (255)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI055 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI055";
                        LbModulID.Text = "(255)";
                        GboxRH.Visible = false;
                        groupBox39.Visible = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                
            }
            // 256 + 353 = 609, which is 0x261, shown as "(261)". The control changes match UI051
            // one for one: the UI010 set plus groupBox39 disabled and the push button hidden. For
            // example, address 7 gives "UI061 (7)".
            if ((type == 256 + 353))
                {
                //okenni modul UI061 (261)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI061 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI061";
                        LbModulID.Text = "(261)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;

                
                
            }
            // 256 + 354 = 610, which is 0x262, shown as "(262)". The control changes match UI052:
            // relay 1 kept enabled, GboxRTC enabled, second combos disabled, groupBox39 disabled,
            // and the push button with Description3 hidden.
            if ((type == 256 + 354))
                {
                //okenni modul UI062 (262)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI062 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI062";
                        LbModulID.Text = "(262)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
               
            }
            // 256 + 357 = 613, which is 0x265, shown as "(265)". groupBox39 is disabled and the
            // push button and Description3 hidden. Unlike UI055, this branch keeps GboxRH and does
            // not hide groupBox39.
            if ((type == 256 + 357))
                {
                    //okenni modul UI065 (265)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI065 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI065";
                        LbModulID.Text = "(265)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                
            }
            // 256 + 369 = 625, which is 0x271, shown as "(271)". These are the UI051 changes plus
            // the remote-display block: display_Remote0 to display_Remote4 and the groups
            // GbShowMode, GbQuickEdit, GbInstantEdit and GbShowTime are disabled. Every 7x and 8x
            // branch below repeats this block.
            if ((type == 256 + 369))
                {
                //okenni modul UI071 (271)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI071 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI071";
                        LbModulID.Text = "(271)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;

            }
            // 256 + 370 = 626, which is 0x272, shown as "(272)". These are the UI052 changes
            // (relay 1 and GboxRTC enabled, second combos disabled, push hidden) plus the same
            // remote-display block as UI071.
            if ((type == 256 + 370))
                {
                //okenni modul UI072 (272)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI072 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI072";
                        LbModulID.Text = "(272)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                    
            }
            // 256 + 373 = 629, which is 0x275, shown as "(275)". Only the captions, the GboxRH
            // visibility, groupBox39, the push button and the remote-display block change. The
            // inputs, relays and latch controls keep their designer state.
            if ((type == 256 + 373))
                {
                    //okenni modul UI075 (275)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI075 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI075";
                        LbModulID.Text = "(275)";
                        GboxRH.Visible = false;
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                
            }
            // 256 + 385 = 641, which is 0x281, shown as "(281)". The control changes match UI071
            // one for one: the UI010 set, groupBox39 disabled, the push button hidden, and the
            // remote-display block disabled.
            if ((type == 256 + 385))
                {
                //okenni modul UI081 (281)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI081 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI081";
                        LbModulID.Text = "(281)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;

            }
            // 256 + 386 = 642, which is 0x282, shown as "(282)". The control changes match UI072:
            // relay 1 and GboxRTC stay enabled, the second combos are disabled, the push button is
            // hidden and the remote-display block is disabled.
            if ((type == 256 + 386))
                {
                //okenni modul UI082 (282)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI082 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI082";
                        LbModulID.Text = "(282)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                    
            }
            // 256 + 389 = 645, which is 0x285, shown as "(285)". Same as UI075, except that GboxRH
            // keeps its designer visibility. The inputs, relays and latches are not changed.
            if ((type == 256 + 389))
                {
                    //okenni modul UI085 (285)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI085 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI085";
                        LbModulID.Text = "(285)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                
            }
            // 256 + 1281 = 1537, which is 0x601, shown as "(601)". This is the UI010 set of
            // disabled controls plus the address and baud block. label8, label17, label25,
            // CbNewAdress, LabelBaudrate and CbBaudrate are hidden, and LabelUptime,
            // LabelCFFirmware, label81 and label80 are shown. This runs after the access-level
            // blocks, so the baud controls end hidden even at levels 1 and 2.
            if ((type == 256 + 1281))
                {
                //okenni modul UI511 (601)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI511 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI511";
                        LbModulID.Text = "(601)";
                        label8.Visible = false;
                        // label17 was given the address text at the start of loading. Once it is
                        // hidden, the address is visible only in the window title, such as "UI511
                        // (4)".
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
                  }
            // 256 + 1282 = 1538, which is 0x602, shown as "(602)". This is the UI012 pattern
            // (relay 1 and GboxRTC enabled, second combos disabled) plus the same address and baud
            // block as UI511. At access level 2 this unit therefore shows no baud controls.
            if ((type == 256 + 1282))
                {
                //okenni modul UI512 (602)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI512 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI512";
                        LbModulID.Text = "(602)";
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1312 = 1568, which is 0x620, shown as "(620)". The branch sets the captions,
            // hides GboxRH and applies the address and baud block. No input, relay or latch
            // control is changed.
            if ((type == 256 + 1312))
                {
                    //okenni modul UI520 (620)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI520 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI520";
                        LbModulID.Text = "(620)";
                        GboxRH.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                
            }
            // 256 + 1345 = 1601, which is 0x641, shown as "(641)". Apart from the captions, the
            // control changes match UI511: the UI010 set of disabled controls plus the address and
            // baud block.
            if ((type == 256 + 1345))
                {
                //okenni modul UI541 (641)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI541 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI541";
                        LbModulID.Text = "(641)";
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
                  }
            // 256 + 1346 = 1602, which is 0x642, shown as "(642)". Apart from the captions, the
            // control changes match UI512: relay 1 and GboxRTC enabled, the second combos
            // disabled, and the address and baud block.
            if ((type == 256 + 1346))
                {
                //okenni modul UI542 (642)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI542 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI542";
                        LbModulID.Text = "(642)";
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1349 = 1605, which is 0x645, shown as "(645)". After the captions, only the
            // address and baud block is applied. The inputs, relays, RTC and RH groups keep their
            // designer state.
            if ((type == 256 + 1349))
                {
                    //okenni modul UI545 (645)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI545 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI545";
                        LbModulID.Text = "(645)";
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                
            }
            // 256 + 1361 = 1617, which is 0x651, shown as "(651)". These are the UI051 changes
            // (the UI010 set, groupBox39 disabled, push button hidden) combined with the address
            // and baud block used from UI511 onward.
            if ((type == 256 + 1361))
                {
                //okenni modul UI551 (651)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI551 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI551";
                        LbModulID.Text = "(651)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1362 = 1618, which is 0x652, shown as "(652)". These are the UI052 changes
            // (relay 1 and GboxRTC enabled, second combos disabled, push hidden) combined with the
            // address and baud block.
            if ((type == 256 + 1362))
                {
                //okenni modul UI552 (652)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI552 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI552";
                        LbModulID.Text = "(652)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1365 = 1621, which is 0x655, shown as "(655)". These are the UI055 changes
            // (GboxRH and groupBox39 hidden, push button and Description3 hidden) combined with
            // the address and baud block. The I/O controls are not changed.
            if ((type == 256 + 1365))
                {
                    //okenni modul UI555 (655)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI555 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI555";
                        LbModulID.Text = "(655)";
                        GboxRH.Visible = false;
                        groupBox39.Visible = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                
            }
            // 256 + 1377 = 1633, which is 0x661, shown as "(661)". The control changes match
            // UI551: the UI010 set, groupBox39 disabled, the push button hidden, and the address
            // and baud block.
            if ((type == 256 + 1377))
                {
                //okenni modul UI561 (661)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI561 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI561";
                        LbModulID.Text = "(661)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
                  }
            // 256 + 1378 = 1634, which is 0x662, shown as "(662)". The control changes match
            // UI552: relay 1 and GboxRTC enabled, second combos disabled, push hidden, and the
            // address and baud block.
            if ((type == 256 + 1378))
                {
                //okenni modul UI562 (662)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI562 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI562";
                        LbModulID.Text = "(662)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1381 = 1637, which is 0x665, shown as "(665)". These are the UI065 changes
            // (groupBox39 disabled, push button hidden, GboxRH kept) plus the address and baud
            // block.
            if ((type == 256 + 1381))
                {
                    //okenni modul UI565 (665)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI565 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI565";
                        LbModulID.Text = "(665)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                
            }
            // 256 + 1393 = 1649, which is 0x671, shown as "(671)". These are the UI071 changes
            // (the UI010 set, groupBox39 disabled, push hidden, remote-display block disabled)
            // plus the address and baud block. This is the longest set of changes of any branch.
            if ((type == 256 + 1393))
                {
                //okenni modul UI571 (671)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI571 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI571";
                        LbModulID.Text = "(671)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;


            }
            // 256 + 1394 = 1650, which is 0x672, shown as "(672)". These are the UI072 changes
            // (relay 1 and GboxRTC enabled, second combos disabled, push hidden, remote-display
            // block disabled) plus the address and baud block.
            if ((type == 256 + 1394))
                {
                //okenni modul UI572 (672)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI572 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI572";
                        LbModulID.Text = "(672)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;

            }
            // 256 + 1397 = 1653, which is 0x675, shown as "(675)". These are the UI075 changes
            // (GboxRH hidden, groupBox39 disabled, push hidden, remote-display block disabled)
            // plus the address and baud block. The I/O controls are not changed.
            if ((type == 256 + 1397))
                {
                    //okenni modul UI575 (675)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI575 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI575";
                        LbModulID.Text = "(675)";
                        GboxRH.Visible = false;
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                
            }
            // 256 + 1409 = 1665, which is 0x681, shown as "(681)". The control changes match UI571
            // one for one, and only the captions differ.
            if ((type == 256 + 1409))
                {
                //okenni modul UI581 (681)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI581 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI581";
                        LbModulID.Text = "(681)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;

                  }
            // 256 + 1410 = 1666, which is 0x682, shown as "(682)". The control changes match UI572
            // one for one: relay 1 and GboxRTC enabled, the rest of the I/O disabled, the
            // remote-display block disabled, and the address and baud block.
            if ((type == 256 + 1410))
                {
                //okenni modul UI582 (682)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI582 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI582";
                        LbModulID.Text = "(682)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1413 = 1669, which is 0x685, shown as "(685)". These are the UI085 changes
            // (groupBox39 disabled, push hidden, remote-display block disabled, GboxRH kept) plus
            // the address and baud block.
            if ((type == 256 + 1413))
                {
                    //okenni modul UI585 (685)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI585 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI585";
                        LbModulID.Text = "(685)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;


            }
            // 256 + 1537 = 1793, which is 0x701, shown as "(701)". The control changes match
            // UI511: the UI010 set of disabled controls plus the address and baud block.
            if ((type == 256 + 1537))
                {
                //okenni modul UI611 (701)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI611 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI611";
                        LbModulID.Text = "(701)";
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
                  }
            // 256 + 1538 = 1794, which is 0x702, shown as "(702)". The control changes match
            // UI512: relay 1 and GboxRTC enabled, the second combos disabled, and the address and
            // baud block.
            if ((type == 256 + 1538))
                {
                //okenni modul UI612 (702)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI612 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI612";
                        LbModulID.Text = "(702)";
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1568 = 1824, which is 0x720, shown as "(720)". The control changes match
            // UI520: captions, GboxRH hidden, and the address and baud block, with no I/O change.
            if ((type == 256 + 1568))
                {
                    //okenni modul UI620 (720)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI620 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI620";
                        LbModulID.Text = "(720)";
                        GboxRH.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;

            }
            // 256 + 1601 = 1857, which is 0x741, shown as "(741)". The control changes match
            // UI541: the UI010 set of disabled controls plus the address and baud block.
            if ((type == 256 + 1601))
                {
                //okenni modul UI641 (741)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI641 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI641";
                        LbModulID.Text = "(741)";
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
                  }
            // 256 + 1602 = 1858, which is 0x742, shown as "(742)". The control changes match
            // UI542: relay 1 and GboxRTC enabled, second combos disabled, and the address and baud
            // block.
            if ((type == 256 + 1602))
                {
                //okenni modul UI642 (742)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI642 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI642";
                        LbModulID.Text = "(742)";
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1605 = 1861, which is 0x745, shown as "(745)". This branch only shows
            // LabelUptime, LabelCFFirmware, label81 and label80. Unlike UI545, it does not hide
            // label17, CbNewAdress or the baud controls, so at access levels 1 and 2 those stay
            // visible.
            if ((type == 256 + 1605))
                {
                    //okenni modul UI645 (745)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI645 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI645";
                        LbModulID.Text = "(745)";
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                
            }
            // 256 + 1617 = 1873, which is 0x751, shown as "(751)". The control changes match
            // UI551: the UI010 set, groupBox39 disabled, the push button hidden, and the address
            // and baud block.
            if ((type == 256 + 1617))
                {
                //okenni modul UI651 (751)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI651 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI651";
                        LbModulID.Text = "(751)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
                  }
            // 256 + 1618 = 1874, which is 0x752, shown as "(752)". The control changes match
            // UI552: relay 1 and GboxRTC enabled, second combos disabled, push hidden, and the
            // address and baud block.
            if ((type == 256 + 1618))
                {
                //okenni modul UI652 (752)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI652 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI652";
                        LbModulID.Text = "(752)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1621 = 1877, which is 0x755, shown as "(755)". The control changes match
            // UI555: GboxRH and groupBox39 hidden, the push button hidden, and the address and
            // baud block.
            if ((type == 256 + 1621))
                {
                    //okenni modul UI655 (755)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI655 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI655";
                        LbModulID.Text = "(755)";
                        GboxRH.Visible = false;
                        groupBox39.Visible = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                
            }
            // 256 + 1633 = 1889, which is 0x761, shown as "(761)". The control changes match
            // UI561: the UI010 set, groupBox39 disabled, push hidden, and the address and baud
            // block.
            if ((type == 256 + 1633))
                {
                //okenni modul UI661 (761)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI661 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI661";
                        LbModulID.Text = "(761)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1634 = 1890, which is 0x762, shown as "(762)". The control changes match
            // UI562: relay 1 and GboxRTC enabled, second combos disabled, push hidden, and the
            // address and baud block.
            if ((type == 256 + 1634))
                {
                //okenni modul UI662 (762)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI662 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI662";
                        LbModulID.Text = "(762)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1637 = 1893, which is 0x765, shown as "(765)". The control changes match
            // UI565: groupBox39 disabled, push hidden, GboxRH kept, and the address and baud
            // block.
            if ((type == 256 + 1637))
                {
                    //okenni modul UI665 (765)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI665 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI665";
                        LbModulID.Text = "(765)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1649 = 1905, which is 0x771, shown as "(771)". The control changes match
            // UI571: the UI010 set, groupBox39 disabled, push hidden, the remote-display block
            // disabled, and the address and baud block.
            if ((type == 256 + 1649))
                {
                //okenni modul UI671 (771)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI671 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI671";
                        LbModulID.Text = "(771)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;

                  }
            // 256 + 1650 = 1906, which is 0x772, shown as "(772)". The control changes match
            // UI572: relay 1 and GboxRTC enabled, second combos disabled, push hidden,
            // remote-display disabled, and the address and baud block.
            if ((type == 256 + 1650))
                {
                //okenni modul UI672 (772)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI672 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI672";
                        LbModulID.Text = "(772)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;

            }
            // 256 + 1653 = 1909, which is 0x775, shown as "(775)". The control changes match
            // UI575: GboxRH hidden, groupBox39 disabled, push hidden, remote-display disabled, and
            // the address and baud block.
            if ((type == 256 + 1653))
                {
                    //okenni modul UI675 (775)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI675 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI675";
                        LbModulID.Text = "(775)";
                        GboxRH.Visible = false;
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                
            }
            // 256 + 1665 = 1921, which is 0x781, shown as "(781)". The control changes match
            // UI581, and only the captions differ.
            if ((type == 256 + 1665))
                {
                //okenni modul UI681 (781)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI681 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI681";
                        LbModulID.Text = "(781)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1666 = 1922, which is 0x782, shown as "(782)". The control changes match
            // UI582, and only the captions differ.
            if ((type == 256 + 1666))
                {
                //okenni modul UI682 (782)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI682 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI682";
                        LbModulID.Text = "(782)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1669 = 1925, which is 0x785, shown as "(785)". The control changes match
            // UI585: groupBox39 disabled, push hidden, remote-display disabled, GboxRH kept, and
            // the address and baud block.
            if ((type == 256 + 1669))
                {
                    //okenni modul UI685 (785)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI685 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI685";
                        LbModulID.Text = "(785)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                
            }
            // 256 + 1793 = 2049. This code gets the same captions and control changes as the
            // branch for 256 + 1537, so both type values display as "UI611 (701)". The branches
            // that follow pair up the same way with the ones above, each adding 256 to the
            // compared sum.
            if ((type == 256 + 1793))
                {
                //okenni modul UI611 (701)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI611 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI611";
                        LbModulID.Text = "(701)";
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
                  }
            // 256 + 1794 = 2050. The captions and control changes are the same as in the branch
            // for 256 + 1538, so the unit shows as UI612 with ID "(702)".
            if ((type == 256 + 1794))
                {
                //okenni modul UI612 (702)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI612 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI612";
                        LbModulID.Text = "(702)";
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1824 = 2080. The captions and control changes are the same as in the branch
            // for 256 + 1568: shown as UI620 "(720)", with GboxRH hidden and the address and baud
            // block applied.
            if ((type == 256 + 1824))
                {
                    //okenni modul UI620 (720)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI620 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI620";
                        LbModulID.Text = "(720)";
                        GboxRH.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;

            }
            // 256 + 1857 = 2113. The captions and control changes are the same as in the branch
            // for 256 + 1601, so the unit shows as UI641 "(741)".
            if ((type == 256 + 1857))
                {
                //okenni modul UI641 (741)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI641 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI641";
                        LbModulID.Text = "(741)";
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
                  }
            // 256 + 1858 = 2114. The captions and control changes are the same as in the branch
            // for 256 + 1602, so the unit shows as UI642 "(742)".
            if ((type == 256 + 1858))
                {
                //okenni modul UI642 (742)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI642 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI642";
                        LbModulID.Text = "(742)";
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1861 = 2117. The captions and control changes are the same as in the branch
            // for 256 + 1605. Only the uptime and CF labels are shown, and the address and baud
            // controls are not hidden.
            if ((type == 256 + 1861))
                {
                    //okenni modul UI645 (745)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI645 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI645";
                        LbModulID.Text = "(745)";
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                
            }
            // 256 + 1873 = 2129. The captions and control changes are the same as in the branch
            // for 256 + 1617, so the unit shows as UI651 "(751)".
            if ((type == 256 + 1873))
                {
                //okenni modul UI651 (751)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI651 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI651";
                        LbModulID.Text = "(751)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
                  }
            // 256 + 1874 = 2130. The captions and control changes are the same as in the branch
            // for 256 + 1618, so the unit shows as UI652 "(752)".
            if ((type == 256 + 1874))
                {
                //okenni modul UI652 (752)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI652 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI652";
                        LbModulID.Text = "(752)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1877 = 2133. The captions and control changes are the same as in the branch
            // for 256 + 1621, including hiding both GboxRH and groupBox39.
            if ((type == 256 + 1877))
                {
                    //okenni modul UI655 (755)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI655 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI655";
                        LbModulID.Text = "(755)";
                        GboxRH.Visible = false;
                        groupBox39.Visible = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                
            }
            // 256 + 1889 = 2145. The captions and control changes are the same as in the branch
            // for 256 + 1633, so the unit shows as UI661 "(761)".
            if ((type == 256 + 1889))
                {
                //okenni modul UI661 (761)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI661 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI661";
                        LbModulID.Text = "(761)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1890 = 2146. The captions and control changes are the same as in the branch
            // for 256 + 1634, so the unit shows as UI662 "(762)".
            if ((type == 256 + 1890))
                {
                //okenni modul UI662 (762)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI662 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI662";
                        LbModulID.Text = "(762)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1893 = 2149. The captions and control changes are the same as in the branch
            // for 256 + 1637, so the unit shows as UI665 "(765)".
            if ((type == 256 + 1893))
                {
                    //okenni modul UI665 (765)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI665 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI665";
                        LbModulID.Text = "(765)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1905 = 2161. The captions and control changes are the same as in the branch
            // for 256 + 1649, including the remote-display block.
            if ((type == 256 + 1905))
                {
                //okenni modul UI671 (771)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI671 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI671";
                        LbModulID.Text = "(771)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;

                  }
            // 256 + 1906 = 2162. The captions and control changes are the same as in the branch
            // for 256 + 1650, so the unit shows as UI672 "(772)".
            if ((type == 256 + 1906))
                {
                //okenni modul UI672 (772)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI672 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI672";
                        LbModulID.Text = "(772)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;

            }
            // 256 + 1909 = 2165. The captions and control changes are the same as in the branch
            // for 256 + 1653, with GboxRH hidden and the remote-display block disabled.
            if ((type == 256 + 1909))
                {
                    //okenni modul UI675 (775)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI675 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI675";
                        LbModulID.Text = "(775)";
                        GboxRH.Visible = false;
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                
            }
            // 256 + 1921 = 2177. The captions and control changes are the same as in the branch
            // for 256 + 1665, so the unit shows as UI681 "(781)".
            if ((type == 256 + 1921))
                {
                //okenni modul UI681 (781)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BTRelay1.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description4.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = false;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        GboxDigitalOutputs.Enabled = false;
                     this.Text = "UI681 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI681";
                        LbModulID.Text = "(781)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
                  }
            // 256 + 1922 = 2178. The captions and control changes are the same as in the branch
            // for 256 + 1666, so the unit shows as UI682 "(782)".
            if ((type == 256 + 1922))
                {
                //okenni modul UI682 (782)  
                this.tabControl1.TabPages.RemoveAt(13);
                        BtDI1.Enabled = false;
                        BtDI2.Enabled = false;
                        BtRelay2.Enabled = false;
                        Description1.Enabled = false;
                        Description2.Enabled = false;
                        Description5.Enabled = false;
                        GboxRTC.Enabled = true;
                        BtLatchDI1.Enabled = false;
                        BtLatchDI2.Enabled = false;
                        BtLatchDI1Clear.Enabled = false;
                        BtLatchDI2Clear.Enabled = false;
                        CbLatchStateDI1Enabled.Enabled = false;
                        CbLatchStateDI2Enabled.Enabled = false;
                        comboxoffline2.Enabled = false;
                        comboxstart2.Enabled = false;
                     this.Text = "UI682 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI682";
                        LbModulID.Text = "(782)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                        
            }
            // 256 + 1925 = 2181. The captions and control changes are the same as in the branch
            // for 256 + 1669, so the unit shows as UI685 "(785)". This is the last type test. Any
            // other code leaves the window as the access-level blocks set it.
            if ((type == 256 + 1925))
                {
                    //okenni modul UI685 (785)  
                    this.tabControl1.TabPages.RemoveAt(13);
                     this.Text = "UI685 (" + Convert.ToString(adresamoduluUI) + ")";
                        LabelModul.Text = "UI685";
                        LbModulID.Text = "(785)";
                        groupBox39.Enabled = false;
                        BtPush.Visible = false;
                        Description3.Visible = false;
                        display_Remote0.Enabled = false;
                        display_Remote1.Enabled = false;
                        display_Remote2.Enabled = false;
                        display_Remote3.Enabled = false;
                        display_Remote4.Enabled = false;
                        GbShowMode.Enabled = false;
                        GbQuickEdit.Enabled = false;
                        GbInstantEdit.Enabled = false;
                        GbShowTime.Enabled = false;
                        label8.Visible = false;
                        label17.Visible = false;
                        label25.Visible = false;
                        CbNewAdress.Visible = false;
                        LabelBaudrate.Visible = false;
                        CbBaudrate.Visible = false;
                        LabelUptime.Visible = true;
                        LabelCFFirmware.Visible = true;
                        label81.Visible = true;
                        label80.Visible = true;
                
            }
            


            // readtemperature runs once here, after the model branch has set up the controls and
            // before ReadingTimer is enabled, still under the form lock.
            readtemperature();
            // Live reading is switched on only after every control has its final state for this
            // model.
            ReadingTimer.Enabled = true;
            // Releases the lock taken at the start of loading. The summary array below is filled
            // and published outside the lock.
            Monitor.Exit(this);
            // The model name is read from LabelModul after the branches ran, for example "UI041".
            // If no branch matched, this is whatever LabelModul held before.
            zaloha[0, 2] =LabelModul.Text;
            // Stored as text like every other cell. Row 1 below holds ten names, at indices 0 to
            // 9.
            zaloha[0, 3] = "10";
            // Row 1 lists the column names in a fixed order: three relays, two digital inputs, the
            // push button, then set and actual temperature and set and actual RH. They are written
            // for every model, including those whose branch disabled or hid the matching controls.
            zaloha[1, 0] = "RELAY1";
            zaloha[1, 1] = "RELAY2";
            zaloha[1, 2] = "RELAY3";
            zaloha[1, 3] = "DI1";
            zaloha[1, 4] = "DI2";
            zaloha[1, 5] = "PUSH";
            zaloha[1, 6] = "SET TEMP";
            zaloha[1, 7] = "ACTUAL TEMP";
            zaloha[1, 8] = "SET RH";
            zaloha[1, 9] = "ACTUAL RH";
            // Each load builds a new array and adds it to the shared Galsavel.FormMain.FormResume.
            Galsavel.FormMain.FormResume.Add(zaloha);
        }
    }
}
