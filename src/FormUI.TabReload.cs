/*
 * Fills the form's controls from device variables whenever the selected tab of tabControl1
 * changes. The handler compares SelectedIndex with one constant per block, and each block repeats
 * one read sequence: CreateAndRegisterVariables with a variable number or named field,
 * mDriver.UpdateItem on mStatusItem, then mStatus.GetInt64. Each 64-bit result is decoded by
 * masking bits, shifting bytes and scaling, then written as text, check states, enabled states or
 * symbol registers into controls. The shared flags readsettings, readtype, playdigital and
 * playserialportset are set around the reads, and the blocks for tabs 1 to 4 hold the form's
 * monitor for their whole sequence. Tabs 0 and 13 hand the work to readtemperature and SBdata.
 */
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Drawing.Drawing2D;
using ESG.RcWare.SCADA.Runtime.Channels;
using System.Data.Common;
using System;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared;
namespace Caldelio
{
    ///<summary>
    /// Form for editing displayvariables
    ///</summary>
    public partial class FormUI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every index from 0 to 13 has its own block, and each test uses a different constant, so
        /// one event runs at most one block. Any other index only sets and then clears
        /// readsettings. The blocks read values from the device one at a time, so a tab change
        /// waits until every read in its block has finished.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // readsettings stays true while a block runs and is set false at the very end of the
            // handler. The Modbus block also sets it true itself and clears it before it releases
            // the monitor.
            readsettings = true;
            #region party settings
            // Tab 13 does no reading here and calls SBdata instead.
            if (tabControl1.SelectedIndex == 13)
            {
                SBdata();
            }
            #endregion

            #region Remote Wiring Settings
            // Fifteen consecutive variables, 184 to 198, are read three at a time into five user
            // pattern displays. 184 to 186 go to pattern 1, registers 0 to 2; 187 to 189 go to
            // pattern 2, and so on. For example, variable 190 lands in register 0 of pattern 3,
            // and 198 lands in register 2 of pattern 5.
            if(tabControl1.SelectedIndex == 12)
            {
                // The read is three calls in a fixed order: pass the variable number to
                // CreateAndRegisterVariables, refresh mStatusItem through mDriver, then read
                // mStatus as Int64. The value read belongs to the variable passed just before, so
                // every later read in this handler keeps the same order.
                CreateAndRegisterVariables(184);
                RuntimeValueAttributes va;
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                // The allow mask is set to 0xFFFF, all sixteen bits, before the register value is
                // written. Every symbol register written in this handler gets the same pair of
                // writes in this order, except the Display_Display registers on tab 5.
                display_V2_UserPattern1.SymbolRegisterAllow0= (ushort)0xFFFF;
                // The whole Int64 goes into the register with no masking or scaling.
                display_V2_UserPattern1.SymbolRegister0 =alfa;

                // Variables 185 and 186 fill registers 1 and 2 of the first pattern display, with
                // the same mask-then-value writes.
                CreateAndRegisterVariables(185);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_V2_UserPattern1.SymbolRegisterAllow1= (ushort)0xFFFF;
                display_V2_UserPattern1.SymbolRegister1 =alfa;
                CreateAndRegisterVariables(186);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_V2_UserPattern1.SymbolRegisterAllow2=(ushort)0xFFFF;
                display_V2_UserPattern1.SymbolRegister2 = alfa;

                // Variables 187 to 189 feed the second pattern display in register order 0, 1, 2.
                CreateAndRegisterVariables(187);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_V2_UserPattern2.SymbolRegisterAllow0= (ushort)0xFFFF;
                display_V2_UserPattern2.SymbolRegister0 =alfa;
                CreateAndRegisterVariables(188);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_V2_UserPattern2.SymbolRegisterAllow1=(ushort)0xFFFF;
                display_V2_UserPattern2.SymbolRegister1 =alfa;
                CreateAndRegisterVariables(189);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_V2_UserPattern2.SymbolRegisterAllow2=(ushort)0xFFFF;
                display_V2_UserPattern2.SymbolRegister2 =alfa;

                // Variables 190 to 192 feed the third pattern display.
                CreateAndRegisterVariables(190);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_V2_UserPattern3.SymbolRegisterAllow0= (ushort)0xFFFF;
                display_V2_UserPattern3.SymbolRegister0 =alfa;

                CreateAndRegisterVariables(191);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_V2_UserPattern3.SymbolRegisterAllow1=(ushort)0xFFFF;
                display_V2_UserPattern3.SymbolRegister1 =alfa;

                CreateAndRegisterVariables(192);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_V2_UserPattern3.SymbolRegisterAllow2= (ushort)0xFFFF;
                display_V2_UserPattern3.SymbolRegister2 =alfa;

                // Variables 193 to 195 feed the fourth pattern display.
                CreateAndRegisterVariables(193);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_V2_UserPattern4.SymbolRegisterAllow0= (ushort)0xFFFF;
                display_V2_UserPattern4.SymbolRegister0 =alfa;

                CreateAndRegisterVariables(194);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_V2_UserPattern4.SymbolRegisterAllow1= (ushort)0xFFFF;
                display_V2_UserPattern4.SymbolRegister1 =alfa;

                CreateAndRegisterVariables(195);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_V2_UserPattern4.SymbolRegisterAllow2= (ushort)0xFFFF;
                display_V2_UserPattern4.SymbolRegister2 =alfa;

                // Variables 196 to 198 feed the fifth pattern display, which ends the fifteen
                // reads for this tab.
                CreateAndRegisterVariables(196);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_V2_UserPattern5.SymbolRegisterAllow0= (ushort)0xFFFF;
                display_V2_UserPattern5.SymbolRegister0 =alfa;

                CreateAndRegisterVariables(197);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_V2_UserPattern5.SymbolRegisterAllow1= (ushort)0xFFFF;
                display_V2_UserPattern5.SymbolRegister1 =alfa;

                CreateAndRegisterVariables(198);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_V2_UserPattern5.SymbolRegisterAllow2= (ushort)0xFFFF;
                display_V2_UserPattern5.SymbolRegister2 =alfa;
            }
            #endregion
            #region Temperature Sensors

            // Tab 0 reads nothing here and calls readtemperature instead.
            if (tabControl1.SelectedIndex == 0)
            {
                readtemperature();
            }
            #endregion
            #region TPG Settings

            // Tab 11 reads variables 22, 46, 47, 55 and 59 into the TPG controls. Variable 55 is
            // read twice: once for its low nibble and once for its high byte.
            if (tabControl1.SelectedIndex == 11)
            {
                // readtype is true only while the three type checkboxes are set, and it is cleared
                // again before the time values are read.
                readtype=true;

                CreateAndRegisterVariables(22);
                RuntimeValueAttributes va; long v;
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);

                // Bit 2 checks the presence type and bit 3 the day/night type. Raw 0x000C sets
                // both bits, so all three boxes below end up checked. Raw 0x0004 checks only the
                // presence box. A cleared bit never unchecks a box, so a box checked earlier stays
                // checked.
                if ((alfa & 0x0004)>0){TPGTypePresence.Checked = true;		}
                if ((alfa & 0x0008)>0) {TPGTypeDayNight.Checked = true;		}
                // The bool & evaluates both sides. The analog box is checked only when bits 2 and
                // 3 are both set, so that case checks all three boxes at once.
                if (((alfa & 0x0004)>0)&((alfa & 0x0008)>0)) {TPGTypeAnalog.Checked = true;		}
                readtype=false;
                #region TPGMinTime
                CreateAndRegisterVariables(46);
                this.mDriver.UpdateItem(this.mStatusItem);
                long stalfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                // The register holds hundredths, so the value is divided by 100 and shown with two
                // decimals. Raw 250 shows as "2.50".
                double alfaab =Convert.ToDouble(stalfa) / 100;
                this.TbTPGMinTime.Text = String.Format("{0:F2}",alfaab);
                #endregion

                #region TPGMaxTime
                // Variable 47 uses the same scale: raw 1200 shows as "12.00".
                CreateAndRegisterVariables(47);
                this.mDriver.UpdateItem(this.mStatusItem);
                long stalfa1 = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab1 = Convert.ToDouble(stalfa1) / 100;
                this.TbTPGMaxTime.Text = String.Format("{0:F2}", alfaab1);
                #endregion

                #region TPGTimeDecPlaces
                // The low nibble of variable 55 gives the number of decimal places. Only 0, 1 and
                // 2 are shown; values 3 to 15 leave the text box as it was.
                CreateAndRegisterVariables(55);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                {
                    if ((v & 0x000F) == 0) { TbTPGTimeDecPlaces.Text = "0"; }
                    if ((v & 0x000F) == 1) {TbTPGTimeDecPlaces.Text = "1";}
                    if ((v & 0x000F) == 2) {TbTPGTimeDecPlaces.Text = "2";}
                }
                #endregion
                #region TPGTimeStep
                // Only the high byte of variable 59 is used, in hundredths. Raw 0x3200 gives 0x32
                // = 50, shown as "0.50". The low byte is ignored.
                CreateAndRegisterVariables(59);
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa5 = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab5 = Convert.ToDouble((alfa5 & 0xff00) >> 8) / 100;
                this.TbTPGTimeStep.Text = String.Format("{0:F2}", alfaab5);
                #endregion

                #region TPGStepMinutes
                // Variable 55 is read again. Its high byte is taken as a whole number and shown
                // without formatting, so raw 0x0F01 gives "15" here and "1" for decimal places
                // above.
                CreateAndRegisterVariables(55);
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa6 = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab6 = Convert.ToDouble((alfa6 & 0xff00) >> 8);
                this.TPGStepMinutes.Text = alfaab6.ToString();
                #endregion

            }
            #endregion

            // Tab 2 decodes the latch inputs, then the relay start, offline state and start
            // enable. Later reads in this block override texts written by earlier ones, so the
            // order of the reads decides what the combo boxes finally show.
            if (tabControl1.SelectedIndex == 2)
            {
                #region Latch state
                // playdigital is 0 for the whole block and is set back to 1 only after the monitor
                // is released.
                playdigital = 0;
                // The form object is locked until Monitor.Exit at the end of this block. Monitor
                // is reentrant, so the same thread may lock it again inside without blocking.
                Monitor.Enter(this);
                CreateAndRegisterVariables(latchstate);
                RuntimeValueAttributes va; long v;
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);

                // Bits 0 and 1 give the logic level of DI1 and DI2 as Log(0) or Log(1). Raw 0x0002
                // gives DI1 Log(0) and DI2 Log(1).
                if ((alfa & 0x0001) == 0)
                {
                    this.CbLatchStateDI1Enabled.Text = "Log(0)";
                }
                if ((alfa & 0x0001) > 0)
                {
                    this.CbLatchStateDI1Enabled.Text = "Log(1)";
                }
                if ((alfa & 0x0002) == 0)
                {
                    this.CbLatchStateDI2Enabled.Text = "Log(0)";
                }
                if ((alfa & 0x0002) > 0)
                {
                    this.CbLatchStateDI2Enabled.Text = "Log(1)";
                }
                // Bit 2 gives the logic level of PUSH in the same way. The latch enable check
                // below can still override it.
                if ((alfa & 0x0004) == 0)
                {
                    this.CbLatchStatePUSHEnabled.Text = "Log(0)";
                }
                if ((alfa & 0x0004) > 0)
                {
                    this.CbLatchStatePUSHEnabled.Text = "Log(1)";
                }

                // In latchenable, a cleared bit 8, 9 or 10 replaces the DI1, DI2 or PUSH text with
                // "Disabled". A set bit leaves the logic level text. For example, v = 0x0300 keeps
                // both DI texts and disables PUSH.
                CreateAndRegisterVariables(latchenable);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                {
                    if ((v & 0x0100) == 0)
                    {
                        this.CbLatchStateDI1Enabled.Text = "Disabled";
                    }
                    if ((v & 0x0200) == 0)
                    {
                        this.CbLatchStateDI2Enabled.Text = "Disabled";
                    }
                    if ((v & 0x0400) == 0)
                    {
                        this.CbLatchStatePUSHEnabled.Text = "Disabled";
                    }
                }
                #endregion

                #region Relay digital 0
                // In relaystart, bits 8 and 9 give the start state of relays 1 and 2. Bits 0 and 1
                // are checked last, so a cleared bit there turns the text into "None" whatever
                // bits 8 and 9 say.
                CreateAndRegisterVariables(relaystart);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);

                if ((v & 0x0100) > 0)
                {
                    this.comboxstart1.Text = "Relay On";
                }
                if ((v & 0x0100) == 0)
                {
                    this.comboxstart1.Text = "Relay Off";
                }
                // Example: v = 0x0103 gives "Relay On" for relay 1. For relay 2, bit 9 is clear,
                // which gives "Relay Off", and bit 1 is set, so that text stays.
                if ((v & 0x0001) == 0)
                {
                    this.comboxstart1.Text = "None";
                }
                if ((v & 0x0200) > 0)
                {
                    this.comboxstart2.Text = "Relay On";
                }
                if ((v & 0x0200) == 0)
                {
                    this.comboxstart2.Text = "Relay Off";
                }
                if ((v & 0x0002) == 0)
                {
                    this.comboxstart2.Text = "None";
                }
                y = 24;
                // In relaystate, bits 0 and 1 set the offline state of relays 1 and 2 to on or
                // off. The start enable read further down may still override these texts.
                CreateAndRegisterVariables(relaystate);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                {
                    if ((v & 0x0001) > 0)
                    {
                        this.comboxoffline1.Text = "Relay On";
                    }
                    if ((v & 0x0002) > 0)
                    {
                        this.comboxoffline2.Text = "Relay On";
                    }
                    if ((v & 0x0001) == 0)
                    {
                        this.comboxoffline1.Text = "Relay Off";
                    }
                    if ((v & 0x0002) == 0)
                    {
                        this.comboxoffline2.Text = "Relay Off";
                    }
                    // Everything from bit 8 upward is shifted down and shown as a number. v =
                    // 0x0503 gives "5" here, with both offline boxes "Relay On".
                    this.comboBox18.Text = Convert.ToString(v >> 8);
                }
                // A cleared bit 8 or 9 in relaystartenable replaces the offline text of relay 1 or
                // 2 with "None". This read must stay after relaystate, or the "None" would be
                // overwritten.
                CreateAndRegisterVariables(relaystartenable);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                {
                    if ((v & 0x0100) == 0)
                    {
                        this.comboxoffline1.Text = "None";
                    }
                    if ((v & 0x0200) == 0)
                    {
                        this.comboxoffline2.Text = "None";
                    }
                }
                #endregion
                // Exit releases the lock taken at the start of this block, on the same thread,
                // before playdigital is set back to 1.
                Monitor.Exit(this);
                playdigital = 1;
            }

            // Tab 1 shows the humidity setpoint, its limits and correction, the decimal place
            // settings and the step from step1, all while holding the form's monitor.
            if (tabControl1.SelectedIndex == 1)
            {
                #region Setpoints
                // The lock is held from here to Monitor.Exit at the end of the block.
                Monitor.Enter(this);
                CreateAndRegisterVariables(setrh);
                RuntimeValueAttributes va; long v;
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                // setrh is stored in hundredths as an unsigned read: raw 4550 shows as "45.50".
                double alfaab = Convert.ToDouble(alfa) / 100;
                this.textBox30.Text = String.Format("{0:F2}", alfaab);

                // minrh and maxrh use the same divide-by-100 scale without a sign cast, unlike the
                // correction value below.
                CreateAndRegisterVariables(minrh);
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa1 = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab1 = Convert.ToDouble(alfa1) / 100;
                this.textBox24.Text = String.Format("{0:F2}", alfaab1);

                CreateAndRegisterVariables(maxrh);
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa2 = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab2 = Convert.ToDouble(alfa2) / 100;
                this.textBox25.Text = String.Format("{0:F2}", alfaab2);

                CreateAndRegisterVariables(corrh);
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa3 = (Int16)this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                // The Int16 cast narrows the value to 16 signed bits, so register values from
                // 0x8000 upward are negative. The arithmetic equals alfa3 / 100: a raw
                // 150 shows as 1.50.
                double alfaab3 = Convert.ToDouble((~alfa3) + 1) / (-100);
                this.textBox23.Text = String.Format("{0:F2}", alfaab3);

                // The low nibble of decplaces2 goes to textBox22 and bits 8 to 11 go to textBox21.
                // v = 0x0201 gives "1" and "2".
                CreateAndRegisterVariables(decplaces2);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                {
                    if ((v & 0x000F) == 0)
                    {
                        this.textBox22.Text = "0";
                    }
                    if ((v & 0x000F) == 1)
                    {
                        this.textBox22.Text = "1";
                    }
                    if ((v & 0x000F) == 2)
                    {
                        this.textBox22.Text = "2";
                    }
                    // Bits 8 to 11 are compared with 0, 256 and 512, that is 0x000, 0x100 and
                    // 0x200. Any other value, such as 0x0300, leaves textBox21 unchanged.
                    if ((v & 0x0F00) == 0)
                    {
                        this.textBox21.Text = "0";
                    }
                    if ((v & 0x0F00) == 256)
                    {
                        this.textBox21.Text = "1";
                    }
                    if ((v & 0x0F00) == 512)
                    {
                        this.textBox21.Text = "2";
                    }
                }
                #region Party Settings
                // Only the high byte of step1 is used, in hundredths: raw 0x0A00 gives 10, shown
                // as "0.10".
                CreateAndRegisterVariables(step1);
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa4 = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab4 = Convert.ToDouble((alfa4 & 0xff00) >> 8) / 100;
                this.textBox29.Text = String.Format("{0:F2}", alfaab4);
                #endregion

                // Releases the lock taken at the start of this block. Both it and Monitor.Enter
                // are inside the same if, so they always run as a pair when the block completes.
                Monitor.Exit(this);
                #endregion
            }

            #region Setpoints remote 1
            // Tab 7 reads the remote 1 setpoint, decimal places, three symbol registers, min, max
            // and step. The setpoint is decoded first but only shown inside the decimal place
            // checks.
            if (tabControl1.SelectedIndex == 7)
            {
                CreateAndRegisterVariables(remote1);
                RuntimeValueAttributes va; long v;
                this.mDriver.UpdateItem(this.mStatusItem);
                Int16 alfa = (Int16)this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                // The Int16 cast makes values from 0x8000 upward negative. ~alfa + 1 equals -alfa,
                // and dividing by -100 gives alfa / 100. Raw 0xFF38 is -200 and shows as "-2.00".
                double alfaab = Convert.ToDouble(~alfa + 1) / (-100);
                CreateAndRegisterVariables(decplaces4);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                {

                    if ((v & 0x000F) == 0) { this.textBox52.Text = "0"; }
                    if ((v & 0x000F) == 1) { this.textBox52.Text = "1"; }
                    if ((v & 0x000F) == 2) { this.textBox52.Text = "2"; }
                    // The setpoint text box is written only when bits 8 to 11 are 0, 1 or 2, and
                    // always with two decimals whatever the decimal place setting. Any other value
                    // leaves the old text.
                    if ((v & 0x0F00) == 0) { this.textBox55.Text = "0"; this.textBox20.Text = String.Format("{0:F2}", alfaab); }
                    if ((v & 0x0F00) == 256) { this.textBox55.Text = "1"; this.textBox20.Text = String.Format("{0:F2}", alfaab); }
                    if ((v & 0x0F00) == 512) { this.textBox55.Text = "2"; this.textBox20.Text = String.Format("{0:F2}", alfaab); }
                }
                // The three remote1symbols variables go into registers 0 to 2 of display_Remote1
                // in that order.
                CreateAndRegisterVariables(remote1symbols0);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_Remote1.SymbolRegisterAllow0= (ushort)0xFFFF;
                display_Remote1.SymbolRegister0 = v;
                CreateAndRegisterVariables(remote1symbols1);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_Remote1.SymbolRegisterAllow1 = (ushort)0xFFFF;
                display_Remote1.SymbolRegister1 = v;
                CreateAndRegisterVariables(remote1symbols2);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_Remote1.SymbolRegisterAllow2 = (ushort)0xFFFF;
                display_Remote1.SymbolRegister2 = v;
                // minremote1 and maxremote1 use the same signed decode as the setpoint: raw 1500
                // shows as "15.00".
                CreateAndRegisterVariables(minremote1);
                this.mDriver.UpdateItem(this.mStatusItem);
                Int16 Alfa = (Int16)this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab1 = Convert.ToDouble(~Alfa + 1) / (-100);
                this.textBox56.Text = String.Format("{0:F2}", alfaab1);
                CreateAndRegisterVariables(maxremote1);
                this.mDriver.UpdateItem(this.mStatusItem);
                Int16 Alfa1 = (Int16)this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab2 = Convert.ToDouble(~Alfa1 + 1) / (-100);
                this.textBox54.Text = String.Format("{0:F2}", alfaab2);
                // The high byte of step2 is the step in hundredths. The remote 0 tab reads the low
                // byte of the same variable instead.
                CreateAndRegisterVariables(step2);
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa5 = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab5 = Convert.ToDouble((alfa5 & 0xff00) >> 8) / 100;
                this.textBox57.Text = String.Format("{0:F2}", alfaab5);
            }
            #endregion

            #region Setpoints remote 2
            // Tab 8 follows the same layout as tab 7, with its own variables and text boxes for
            // remote 2.
            if (tabControl1.SelectedIndex == 8)
            {
                CreateAndRegisterVariables(remote2);
                RuntimeValueAttributes va; long v;
                this.mDriver.UpdateItem(this.mStatusItem);
                Int16 alfa = (Int16)this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                // ~alfa + 2 equals 1 - alfa, so dividing by -100 gives (alfa - 1) / 100, and
                // adding 0.01 brings it back to alfa / 100. Raw 150 gives -149 / -100 = 1.49, plus
                // 0.01 = 1.50. Raw -200 gives 201 / -100 + 0.01 = -2.00.
                double alfaab = (Convert.ToDouble(~alfa+2) / (-100)) + 0.01;
                CreateAndRegisterVariables(decplaces5);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                {

                    if ((v & 0x000F) == 0) { this.TbShowPlacesRemote2.Text = "0"; }
                    if ((v & 0x000F) == 1) { this.TbShowPlacesRemote2.Text = "1"; }
                    if ((v & 0x000F) == 2) { this.TbShowPlacesRemote2.Text = "2"; }
                    if ((v & 0x0F00) == 0) { this.TbSetPlacesRemote2.Text = "0"; this.TbRemote2Value.Text = String.Format("{0:F2}",alfaab); }
                    if ((v & 0x0F00) == 256) { this.TbSetPlacesRemote2.Text = "1"; this.TbRemote2Value.Text = String.Format("{0:F2}", alfaab); }
                    if ((v & 0x0F00) == 512) { this.TbSetPlacesRemote2.Text = "2"; this.TbRemote2Value.Text = String.Format("{0:F2}", alfaab); }
                }
                CreateAndRegisterVariables(remote2symbols0);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_Remote2.SymbolRegisterAllow0= (ushort)0xFFFF;
                display_Remote2.SymbolRegister0 = v;
                CreateAndRegisterVariables(remote2symbols1);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_Remote2.SymbolRegisterAllow1 = (ushort)0xFFFF;
                display_Remote2.SymbolRegister1 = v;
                CreateAndRegisterVariables(remote2symbols2);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_Remote2.SymbolRegisterAllow2 = (ushort)0xFFFF;
                display_Remote2.SymbolRegister2 = v;
                // min and max for remote 2 use the plain ~x + 1 form with no 0.01 offset.
                CreateAndRegisterVariables(minremote2);
                this.mDriver.UpdateItem(this.mStatusItem);
                Int16 Alfa = (Int16)this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab1 = (Convert.ToDouble(~Alfa + 1) / (-100));
                this.TbRemote2Min.Text = String.Format("{0:F2}", alfaab1);
                CreateAndRegisterVariables(maxremote2);
                this.mDriver.UpdateItem(this.mStatusItem);
                Int16 Alfa1 = (Int16)this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab2 = Convert.ToDouble(~Alfa1 + 1) / (-100);
                this.TbRemote2Max.Text = String.Format("{0:F2}", alfaab2);
                CreateAndRegisterVariables(step3);
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa5 = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                // For remote 2 the step is the low byte of step3, in hundredths: raw 0x0019 shows
                // as "0.25". The remote 3 tab reads the high byte of the same variable.
                double alfaab5 = Convert.ToDouble(alfa5 & 0x00FF) / 100;
                this.TbRemote2Step.Text = String.Format("{0:F2}", alfaab5);
            }
            #endregion

            #region  Setpoints remote 3
            // Tab 9 follows the same layout for remote 3.
            if (tabControl1.SelectedIndex == 9)
            {
                CreateAndRegisterVariables(remote3);
                RuntimeValueAttributes va; long v;
                this.mDriver.UpdateItem(this.mStatusItem);
                Int16 alfa = (Int16)this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                // This uses the same +2 and +0.01 decode as remote 2, giving raw / 100 for signed
                // 16-bit values.
                double alfaab = (Convert.ToDouble(~alfa + 2) / (-100))+0.01;
                CreateAndRegisterVariables(decplaces6);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                {

                    if ((v & 0x000F) == 0) { this.TbShowPlacesRemote3.Text = "0"; }
                    if ((v & 0x000F) == 1) { this.TbShowPlacesRemote3.Text = "1"; }
                    if ((v & 0x000F) == 2) { this.TbShowPlacesRemote3.Text = "2"; }
                    if ((v & 0x0F00) == 0) { this.TbSetPlacesRemote3.Text = "0"; this.TbRemote3Value.Text = String.Format("{0:F2}",alfaab); }
                    if ((v & 0x0F00) == 256) { this.TbSetPlacesRemote3.Text = "1"; this.TbRemote3Value.Text = String.Format("{0:F2}",alfaab); }
                    if ((v & 0x0F00) == 512) { this.TbSetPlacesRemote3.Text = "2"; this.TbRemote3Value.Text = String.Format("{0:F2}", alfaab); }
                }
                CreateAndRegisterVariables(remote3symbols0);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_Remote3.SymbolRegisterAllow0 = (ushort)0xFFFF;
                display_Remote3.SymbolRegister0 = v;
                CreateAndRegisterVariables(remote3symbols1);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_Remote3.SymbolRegisterAllow1 = (ushort)0xFFFF;
                display_Remote3.SymbolRegister1 = v;
                CreateAndRegisterVariables(remote3symbols2);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_Remote3.SymbolRegisterAllow2 = (ushort)0xFFFF;
                display_Remote3.SymbolRegister2 = v;
                CreateAndRegisterVariables(minremote3);
                this.mDriver.UpdateItem(this.mStatusItem);
                Int16 Alfa = (Int16)this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab1 = (Convert.ToDouble(~Alfa + 1) / (-100));
                this.TbRemote3Min.Text = String.Format("{0:F2}", alfaab1);
                CreateAndRegisterVariables(maxremote3);
                this.mDriver.UpdateItem(this.mStatusItem);
                Int16 Alfa1 = (Int16)this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab2 = Convert.ToDouble(~Alfa1 + 1) / (-100);
                this.TbRemote3Max.Text = String.Format("{0:F2}", alfaab2);
                // Remote 3 reads step3 again but takes its high byte: raw 0x1900 shows as "0.25".
                CreateAndRegisterVariables(step3);
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa5 = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab5 = Convert.ToDouble((alfa5 & 0xff00) >> 8) / 100;
                this.TbRemote3Step.Text = String.Format("{0:F2}", alfaab5);
            }
            #endregion

            #region Setpoints remote 4
            // Tab 10 follows the same layout for remote 4, with step4 for the step.
            if (tabControl1.SelectedIndex == 10)
            {
                CreateAndRegisterVariables(remote4);
                RuntimeValueAttributes va; long v;
                this.mDriver.UpdateItem(this.mStatusItem);
                Int16 alfa = (Int16)this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                // The same signed decode as remotes 2 and 3: raw -50 shows as "-0.50".
                double alfaab = (Convert.ToDouble(~alfa + 2) / (-100)) + 0.01;
                CreateAndRegisterVariables(decplaces7);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                {

                    if ((v & 0x000F) == 0) { this.TbShowPlacesRemote4.Text = "0"; }
                    if ((v & 0x000F) == 1) { this.TbShowPlacesRemote4.Text = "1"; }
                    if ((v & 0x000F) == 2) { this.TbShowPlacesRemote4.Text = "2"; }
                    if ((v & 0x0F00) == 0) { this.TbSetPlacesRemote4.Text = "0"; this.TbRemote4Value.Text = String.Format("{0:F2}", alfaab); }
                    if ((v & 0x0F00) == 256) { this.TbSetPlacesRemote4.Text = "1"; this.TbRemote4Value.Text = String.Format("{0:F2}",  alfaab); }
                    if ((v & 0x0F00) == 512) { this.TbSetPlacesRemote4.Text = "2"; this.TbRemote4Value.Text = String.Format("{0:F2}",  alfaab); }
                }
                // The three remote4symbols variables go into registers 0 to 2 of display_Remote4.
                CreateAndRegisterVariables(remote4symbols0);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_Remote4.SymbolRegisterAllow0= (ushort)0xFFFF;
                display_Remote4.SymbolRegister0 = v;
                CreateAndRegisterVariables(remote4symbols1);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_Remote4.SymbolRegisterAllow1= (ushort)0xFFFF;
                display_Remote4.SymbolRegister1 = v;
                CreateAndRegisterVariables(remote4symbols2);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_Remote4.SymbolRegisterAllow2= (ushort)0xFFFF;
                display_Remote4.SymbolRegister2 = v;
                CreateAndRegisterVariables(minremote4);
                this.mDriver.UpdateItem(this.mStatusItem);
                Int16 Alfa = (Int16)this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab1 = (Convert.ToDouble(~Alfa + 1) / (-100));
                this.TbRemote4Min.Text = String.Format("{0:F2}", alfaab1);
                CreateAndRegisterVariables(maxremote4);
                this.mDriver.UpdateItem(this.mStatusItem);
                Int16 Alfa1 = (Int16)this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab2 = Convert.ToDouble(~Alfa1 + 1) / (-100);
                this.TbRemote4Max.Text = String.Format("{0:F2}", alfaab2);

                // The high byte of step4, in hundredths, is the remote 4 step.
                CreateAndRegisterVariables(step4);
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa5 = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab5 = Convert.ToDouble((alfa5 & 0xff00) >> 8) / 100;
                this.TbRemote4Step.Text = String.Format("{0:F2}", alfaab5);
            }
            #endregion

            #region Setpoints at remote 0

            // Tab 6 handles remote 0 with the same layout as the other remote tabs: setpoint,
            // decimal places, symbols, min, max and step.
            if (tabControl1.SelectedIndex == 6)
            {
                CreateAndRegisterVariables(remote0);
                RuntimeValueAttributes va; long v;
                this.mDriver.UpdateItem(this.mStatusItem);
                Int16 alfa = (Int16)this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                // The plain ~x + 1 decode gives raw / 100 for signed values: raw 2150 shows as
                // "21.50".
                double alfaab = Convert.ToDouble(~alfa + 1) / (-100);
                y = 46;
                CreateAndRegisterVariables(decplaces3);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                {

                    if ((v & 0x000F) == 0) { this.textBox62.Text = "0"; }
                    if ((v & 0x000F) == 1) { this.textBox62.Text = "1"; }
                    if ((v & 0x000F) == 2) { this.textBox62.Text = "2"; }
                    if ((v & 0x0F00) == 0) { this.textBox61.Text = "0"; this.textBox26.Text =String.Format("{0:F2}",  alfaab); }
                    if ((v & 0x0F00) == 256) { this.textBox61.Text = "1"; this.textBox26.Text = String.Format("{0:F2}", alfaab); }
                    if ((v & 0x0F00) == 512) { this.textBox61.Text = "2"; this.textBox26.Text = String.Format("{0:F2}", alfaab); }
                }

                // The three remote0symbols variables go into registers 0 to 2 of display_Remote0.
                CreateAndRegisterVariables(remote0symbols0);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_Remote0.SymbolRegisterAllow0 = (ushort)0xFFFF;
                display_Remote0.SymbolRegister0 = v;
                CreateAndRegisterVariables(remote0symbols1);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_Remote0.SymbolRegisterAllow1 = (ushort)0xFFFF;
                display_Remote0.SymbolRegister1 = v;
                CreateAndRegisterVariables(remote0symbols2);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                display_Remote0.SymbolRegisterAllow2= (ushort)0xFFFF;
                display_Remote0.SymbolRegister2 = v;
                CreateAndRegisterVariables(minremote0);
                this.mDriver.UpdateItem(this.mStatusItem);
                Int16 Alfa = (Int16)this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab1 = Convert.ToDouble(~Alfa + 1) / (-100);
                this.textBox60.Text = String.Format("{0:F2}", alfaab1);
                CreateAndRegisterVariables(maxremote0);
                this.mDriver.UpdateItem(this.mStatusItem);
                Int16 Alfa1 = (Int16)this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab2 = Convert.ToDouble(~Alfa1 + 1) / (-100);
                this.textBox59.Text = String.Format("{0:F2}", alfaab2);
                // The remote 0 step uses the low byte of step2. The remote 1 tab uses its high
                // byte.
                CreateAndRegisterVariables(step2);
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa5 = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                double alfaab5 = Convert.ToDouble(alfa5 & 0x00FF) / 100;
                this.textBox58.Text = String.Format("{0:F2}", alfaab5);
            }
            #endregion
            #region Allowed Operation Mode
            // Tab 4 shows the mode masks and selections while holding the form's monitor until
            // Monitor.Exit at the end of the block.
            if (tabControl1.SelectedIndex == 4)
            {
                Monitor.Enter(this);
                // Bits 8 to 10 of variable 64 enable the TPG, time and user pattern modes. Only
                // set bits write "Enabled"; a cleared bit leaves whatever text the combo box
                // already had.
                CreateAndRegisterVariables(64);
                RuntimeValueAttributes va;
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                if ((alfa & 0x0100) > 0)
                {
                    this.CbModesOthersTPG.Text = "Enabled";
                }
                if ((alfa & 0x0200) > 0)
                {
                    this.CbModesOthersTime.Text = "Enabled";
                }
                if ((alfa & 0x0400) > 0)
                {
                    this.CbModesUserPaternEnable.Text = "Enabled";
                }

                // Each of the sixteen bits of allowedoperationmodes enables one mode combo, from
                // bit 0 for temperature to bit 15 for remote 4. Raw 0x0803 enables temperature,
                // humidity and remote 0.
                CreateAndRegisterVariables(allowedoperationmodes);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);

                if ((alfa & 0x1) > 0)
                {
                    this.CbModesTemp.Text = "Enabled";
                }
                if ((alfa & 0x2) > 0)
                {
                    this.CbModesHumidity.Text = "Enabled";
                }
                if ((alfa & 0x4) > 0)
                {
                    this.CbModesDaytemp.Text = "Enabled";
                }
                if ((alfa & 0x8) > 0)
                {
                    this.CbModesNighttemp.Text = "Enabled";
                }
                if ((alfa & 0x10) > 0)
                {
                    this.CbModesOutsidetemp.Text = "Enabled";
                }
                if ((alfa & 0x20) > 0)
                {
                    this.CbModesDhwtemp.Text = "Enabled";
                }
                if ((alfa & 0x40) > 0)
                {
                    this.CbModesFan.Text = "Enabled";
                }
                if ((alfa & 0x80) > 0)
                {
                    this.CbModesHeatingcurve.Text = "Enabled";
                }
                if ((alfa & 0x100) > 0)
                {
                    this.CbModesPresencemode.Text = "Enabled";
                }
                if ((alfa & 0x200) > 0)
                {
                    this.CbModesDaynightmode.Text = "Enabled";
                }
                if ((alfa & 0x400) > 0)
                {
                    this.CbModesHeatCool.Text = "Enabled";
                }
                if ((alfa & 0x800) > 0)
                {
                    this.CbModesRemote0.Text = "Enabled";
                }
                if ((alfa & 0x1000) > 0)
                {
                    this.CbModesRemote1.Text = "Enabled";
                }
                if ((alfa & 0x2000) > 0)
                {
                    this.CbModesRemote2.Text = "Enabled";
                }
                if ((alfa & 0x4000) > 0)
                {
                    this.CbModesRemote3.Text = "Enabled";
                }
                if ((alfa & 0x8000) > 0)
                {
                    this.CbModesRemote4.Text = "Enabled";
                }
                // Bits 0 to 5 check the presence mode boxes that may be edited. Bits 8 to 13 each
                // check a box and enable the matching radio button from radioButton7 to
                // radioButton12.
                CreateAndRegisterVariables(presencemodeeditmask);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                if ((alfa & 0x0001) > 0)
                {
                    this.ChbModesPresenceComfort.Checked = true;
                }
                if ((alfa & 0x0002) > 0)
                {
                    this.ChbModesPresenceStandby.Checked = true;
                }
                if ((alfa & 0x0004) > 0)
                {
                    this.ChbModesPresenceOff.Checked = true;
                }
                if ((alfa & 0x0008) > 0)
                {
                    this.ChbModesPresenceParty.Checked = true;
                }
                if ((alfa & 0x0010) > 0)
                {
                    this.ChbModesPresenceAuto.Checked = true;
                }
                if ((alfa & 0x0020) > 0)
                {
                    this.ChbModesPresenceVacation.Checked = true;
                }
                // A set bit enables the radio button here, so that the selection read from
                // setdaynightmode further down can apply to it.
                if ((alfa & 0x0100) > 0)
                {
                    this.checkBox12.Checked = true;
                    this.radioButton7.Enabled = true;
                }
                if ((alfa & 0x0200) > 0)
                {
                    this.checkBox13.Checked = true;
                    this.radioButton8.Enabled = true;
                }
                if ((alfa & 0x0400) > 0)
                {
                    this.checkBox14.Checked = true;
                    this.radioButton9.Enabled = true;
                }
                if ((alfa & 0x0800) > 0)
                {
                    this.checkBox15.Checked = true;
                    this.radioButton10.Enabled = true;
                }
                if ((alfa & 0x1000) > 0)
                {
                    this.checkBox16.Checked = true;
                    this.radioButton11.Enabled = true;
                }
                if ((alfa & 0x2000) > 0)
                {
                    this.checkBox34.Checked = true;
                    this.radioButton12.Enabled = true;
                }
                if ((alfa & 0x4000) > 0)
                {
                    // Bit 14 checks and enables the vacation controls of the day/night group.
                    this.ChbModesDayNightVacations.Checked = true;
                    this.RbModesDayNightVacations.Enabled = true;
                }
                // In fanmodeeditmask, bits 0 to 4 check the allowed fan modes and bits 8 to 12
                // check the allowed heat/cool modes.
                CreateAndRegisterVariables(fanmodeeditmask);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                if ((alfa & 0x0001) > 0)
                {
                    this.ChbModesFanAuto.Checked = true;
                }
                if ((alfa & 0x0002) > 0)
                {
                    this.ChbModesFanOff.Checked = true;
                }
                if ((alfa & 0x0004) > 0)
                {
                    this.ChbModesFanMan1.Checked = true;
                }
                if ((alfa & 0x0008) > 0)
                {
                    this.ChbModesFanMan2.Checked = true;
                }
                if ((alfa & 0x0010) > 0)
                {
                    this.ChbModesFanMan3.Checked = true;
                }

                // The high byte of fanmodeeditmask holds the heat/cool edit bits, which are read
                // independently of the fan bits above.
                if ((alfa & 0x0100) > 0)
                {
                    this.ChbModesHeatCoolOff.Checked = true;
                }
                if ((alfa & 0x0200) > 0)
                {
                    this.ChbModesHeatCoolHeatonly.Checked = true;
                }
                if ((alfa & 0x0400) > 0)
                {
                    this.ChbModesHeatCoolCoolonly.Checked = true;
                }
                if ((alfa & 0x0800) > 0)
                {
                    this.ChbModesHeatCoolFanonly.Checked = true;
                }
                if ((alfa & 0x1000) > 0)
                {
                    this.ChbModesHeatCoolAuto.Checked = true;
                }
                // setdaynightmode holds two selections. Each else-if chain checks one radio button
                // for the lowest set bit in its range. Raw 0x0206 selects Standby from bits 0 to 5
                // and radioButton8 from bits 8 to 13.
                CreateAndRegisterVariables(setdaynightmode);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                if ((alfa & 0x0001) > 0)
                {
                    this.RbModesPresenceSetComfort.Checked = true;
                }
                else if ((alfa & 0x0002) > 0)
                {
                    this.RbModesPresenceSetStandby.Checked = true;
                }
                else if ((alfa & 0x0004) > 0)
                {
                    this.RbModesPresenceSetOff.Checked = true;
                }
                else if ((alfa & 0x0008) > 0)
                {
                    this.RbModesPresenceSetParty.Checked = true;
                }
                else if ((alfa & 0x0010) > 0)
                {
                    this.RbModesPresenceSetAuto.Checked = true;
                }
                else if ((alfa & 0x0020) > 0)
                {
                    this.RbModesPresenceSetVacation.Checked = true;
                }

                // This second chain is separate from the first, so one value can select both a
                // presence radio button and a day/night radio button.
                if ((alfa & 0x0100) > 0)
                {
                    this.radioButton7.Checked = true;
                }
                else if ((alfa & 0x0200) > 0)
                {
                    this.radioButton8.Checked = true;
                }
                else if ((alfa & 0x0400) > 0)
                {
                    this.radioButton9.Checked = true;
                }
                else if ((alfa & 0x0800) > 0)
                {
                    this.radioButton10.Checked = true;
                }
                else if ((alfa & 0x1000) > 0)
                {
                    this.radioButton11.Checked = true;
                }
                else if ((alfa & 0x2000) > 0)
                {
                    this.radioButton12.Checked = true;
                }

                // setfanmode uses the same two-chain scheme: the lowest set bit of 0 to 4 picks
                // the fan mode, and the lowest set bit of 8 to 13 picks the heat/cool mode.
                CreateAndRegisterVariables(setfanmode);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                if ((alfa & 0x0001) > 0)
                {
                    this.RbModesFanSetAuto.Checked = true;
                }
                else if ((alfa & 0x0002) > 0)
                {
                    this.RbModesFanSetOff.Checked = true;
                }
                else if ((alfa & 0x0004) > 0)
                {
                    this.RbModesFanSetMan1.Checked = true;
                }
                else if ((alfa & 0x0008) > 0)
                {
                    this.RbModesFanSetMan2.Checked = true;
                }
                else if ((alfa & 0x0010) > 0)
                {
                    this.RbModesFanSetMan3.Checked = true;
                }

                // Raw 0x0402 selects fan Off and Cool only.
                if ((alfa & 0x0100) > 0)
                {
                    this.RbModesHeatCoolSetOff.Checked = true;
                }
                else if ((alfa & 0x0200) > 0)
                {
                    this.RbModesHeatCoolSetHeatonly.Checked = true;
                }
                else if ((alfa & 0x0400) > 0)
                {
                    this.RbModesHeatCoolSetCoolonly.Checked = true;
                }
                else if ((alfa & 0x0800) > 0)
                {
                    this.RbModesHeatCoolSetFanonly.Checked = true;
                }
                else if ((alfa & 0x1000) > 0)
                {
                    this.RbModesHeatCoolSetAuto.Checked = true;
                }
                else if ((alfa & 0x2000) > 0)
                {
                    // Bit 13 checks radioButton12, the same control that bit 13 of setdaynightmode
                    // checks above.
                    this.radioButton12.Checked = true;
                }

                // Bits 0 to 4 of variable 68 check each user pattern box and enable its selection
                // radio button.
                CreateAndRegisterVariables(68);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                if ((alfa & 0x0001) > 0)
                {
                    this.CbModesUserPatern1.Checked = true;
                    this.RbModesUserPaternSet1.Enabled = true;
                }
                if ((alfa & 0x0002) > 0)
                {
                    this.CbModesUserPatern2.Checked = true;
                    this.RbModesUserPaternSet2.Enabled = true;
                }
                if ((alfa & 0x0004) > 0)
                {
                    this.CbModesUserPatern3.Checked = true;
                    this.RbModesUserPaternSet3.Enabled = true;
                }
                if ((alfa & 0x0008) > 0)
                {
                    this.CbModesUserPatern4.Checked = true;
                    this.RbModesUserPaternSet4.Enabled = true;
                }
                if ((alfa & 0x0010) > 0)
                {
                    this.CbModesUserPatern5.Checked = true;
                    this.RbModesUserPaternSet5.Enabled = true;
                }

                // Variable 21 selects the active user pattern by its lowest set bit among 0 to 4.
                // The Modbus tab reads the high byte of the same variable as a delay time.
                CreateAndRegisterVariables(21);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                if ((alfa & 0x0001) > 0)
                {
                    this.RbModesUserPaternSet1.Checked = true;
                }
                else if ((alfa & 0x0002) > 0)
                {
                    this.RbModesUserPaternSet2.Checked = true;
                }
                else if ((alfa & 0x0004) > 0)
                {
                    this.RbModesUserPaternSet3.Checked = true;
                }
                else if ((alfa & 0x0008) > 0)
                {
                    this.RbModesUserPaternSet4.Checked = true;
                }
                else if ((alfa & 0x0010) > 0)
                {
                    this.RbModesUserPaternSet5.Checked = true;
                }
                // Releases the lock taken at the start of this block.
                Monitor.Exit(this);
            }
            #endregion

            #region Display allocation
            // Tab 5 reads variables 70 to 75. Variables 70 to 72 become the allow masks of
            // Display_Display and are also shown as symbols on Display_Remote. Variables 73 to 75
            // become the symbol registers of Display_Display.
            if (tabControl1.SelectedIndex == 5)
            {
                CreateAndRegisterVariables(70);
                RuntimeValueAttributes va; long v;
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                // Here the raw value is the allow mask, not 0xFFFF, and it is written before the
                // matching register from variables 73 to 75 is read.
                this.Display_Display.SymbolRegisterAllow0 = alfa;
                // Display_Remote shows the same mask value as its symbols, with all sixteen allow
                // bits set.
                this.Display_Remote.SymbolRegisterAllow0= (ushort)0xFFFF;
                this.Display_Remote.SymbolRegister0 = alfa;
                CreateAndRegisterVariables(71);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                this.Display_Display.SymbolRegisterAllow1 = alfa;
                this.Display_Remote.SymbolRegisterAllow1 = (ushort)0xFFFF;
                this.Display_Remote.SymbolRegister1 = alfa;
                CreateAndRegisterVariables(72);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                this.Display_Display.SymbolRegisterAllow2 = alfa;
                this.Display_Remote.SymbolRegisterAllow2 = (ushort)0xFFFF;
                this.Display_Remote.SymbolRegister2 = alfa;
                // Variables 73 to 75 fill registers 0 to 2 of Display_Display, which is masked by
                // the values read just before.
                CreateAndRegisterVariables(73);
                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                this.Display_Display.SymbolRegister0 = v;
                CreateAndRegisterVariables(74);

                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                this.Display_Display.SymbolRegister1 = v;

                CreateAndRegisterVariables(75);

                this.mDriver.UpdateItem(this.mStatusItem);
                v = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                this.Display_Display.SymbolRegister2 = v;
            }
            #endregion

            #region Modbus settings
            // Tab 3 reads display, timing, Modbus, quick edit and general settings, then calls
            // serialport while holding the form's monitor.
            if (tabControl1.SelectedIndex == 3)
            {
                // readsettings is set true again for this block and is cleared just before the
                // lock is released.
                readsettings = true;
                // The lock is held until Monitor.Exit at the end of this block, which also covers
                // the serialport call.
                Monitor.Enter(this);
                CreateAndRegisterVariables(showmode);

                RuntimeValueAttributes va;
                this.mDriver.UpdateItem(this.mStatusItem);
                long alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                // Each of bits 0 to 13 of showmode checks one box. A cleared bit never unchecks a
                // box.
                if ((alfa & 0x0001) > 0)  {this.checkBox2.Checked = true;}
                if ((alfa & 0x0002) > 0){this.checkBox3.Checked = true;	}
                if ((alfa & 0x0004) > 0) { this.checkBox4.Checked = true;	}
                if ((alfa & 0x0008) > 0) {this.checkBox5.Checked = true;}
                if ((alfa & 0x0010) > 0) {this.checkBox6.Checked = true;}
                if ((alfa & 0x0020) > 0) {this.checkBox26.Checked = true;}
                if ((alfa & 0x0040) > 0) {this.checkBox27.Checked = true;}
                if ((alfa & 0x0080) > 0) {this.checkBox28.Checked = true;}
                if ((alfa & 0x0100) > 0) { this.checkBox29.Checked = true; }
                if ((alfa & 0x0200) > 0){this.checkBox30.Checked = true;	}
                if ((alfa & 0x0400) > 0){this.checkBox31.Checked = true;		}
                if ((alfa & 0x0800) > 0) { this.checkBox32.Checked = true; }
                if ((alfa & 0x1000) > 0) {this.checkBox33.Checked = true;	}
                // Bit 13 is the last showmode flag read. Bits 14 and 15 are not used here.
                if ((alfa & 0x2000) > 0) { this.ChbTPO.Checked = true; }
                CreateAndRegisterVariables(showtime);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
               // showtime holds two tenths-of-a-second values: the low byte goes to textBox50 and
               // the high byte to textBox51. Raw 0x1E0A gives "1.00" and "3.00".
               double vali = Convert.ToDouble(alfa & 0x00FF)/10;
                this.textBox50.Text = String.Format("{0:F2}", vali);
                double val = Convert.ToDouble((alfa & 0xFF00) >> 8)/10;
                this.textBox51.Text = String.Format("{0:F2}", val);
                CreateAndRegisterVariables(mbtimeout);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                // Both bytes of mbtimeout count in steps of 5. The high byte is the answer delay
                // and the low byte the timeout. Raw 0x0414 gives 20 and 100.
                double alfass = Convert.ToDouble((alfa & 0xFF00) >> 8);
				this.CbSettingsAnswerDelay.Text = Convert.ToString(alfass * 5);
                double alfa2 = Convert.ToDouble(alfa & 0x00FF);
				this.CbSettingsTimeout.Text =  Convert.ToString(alfa2 * 5);

                CreateAndRegisterVariables(quckeditmodenumber);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                	{
                    		// The high byte of quckeditmodenumber, from 0 to 6, selects one radio
                    		// button. It is compared as 0, 256 to 1536, so raw 0x0300 selects
                    		// radioButton4. Higher values select none.
                    		if ((alfa & 0xFF00) == 0)       {				this.radioButton1.Checked = true;	}
                    		if ((alfa & 0xFF00) == 256)       {				this.radioButton2.Checked = true;	}
                    		if ((alfa & 0xFF00) == 512)       {				this.radioButton3.Checked = true;	}
                    		if ((alfa & 0xFF00) == 768)       {				this.radioButton4.Checked = true;	}
                    		if ((alfa & 0xFF00) == 1024)       {				this.radioButton5.Checked = true;	}
                    		if ((alfa & 0xFF00) == 1280)       {				this.radioButton6.Checked = true;	}
                    		if ((alfa & 0xFF00) == 1536)       {				this.RbUserPatternMode.Checked = true;	}
                   	}

                CreateAndRegisterVariables(instantedit);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);

		{
            // The low byte of instantedit selects the instant edit target. Values 0 to 9 map in
            // order, 16 and 17 pick remotes 3 and 4, and values 10 to 15 or above 17 select
            // nothing.
            if ((alfa & 0x00FF) == 0)			{				this.RbInstanteditTemp.Checked = true;			}
			if ((alfa & 0x00FF) == 1)			{				this.RbInstanteditHumidity.Checked = true;		}
            if ((alfa & 0x00FF) == 2)			{				this.RbInstanteditDaytemp.Checked = true;		}
            if ((alfa & 0x00FF) == 3)			{				this.RbInstanteditNighttemp.Checked = true;		}
			if ((alfa & 0x00FF) == 4)			{				this.RbInstanteditOutsidetemp.Checked = true;	}
			if ((alfa & 0x00FF) == 5)			{				this.RbInstanteditDHWtemp.Checked = true;	}
			if ((alfa & 0x00FF) == 6)			{				this.RbInstanteditHeatingcurve.Checked = true;	}
			if ((alfa & 0x00FF) == 7)			{				this.RbInstanteditRemote0.Checked = true;	}
			if ((alfa & 0x00FF) == 8)			{				this.RbInstanteditRemote1.Checked = true;	}
			if ((alfa & 0x00FF) == 9)			{				this.RbInstanteditRemote2.Checked = true;	}
			// 16 and 17 are 0x10 and 0x11, which come right after 9 in the low byte.
			if ((alfa & 0x00FF) == 16)			{				this.RbInstanteditRemote3.Checked = true;	}
			if ((alfa & 0x00FF) == 17)			{				this.RbInstanteditRemote4.Checked = true;	}
		}

                CreateAndRegisterVariables(longpushtime);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                // Only the low byte of longpushtime is used, in tenths: raw 0x0019 shows as
                // "2.50".
                double valu = Convert.ToDouble(alfa & 0x00FF) / 10;
                this.textBox53.Text = String.Format("{0:F2}",valu);

                // Bits 8 to 11 of settings are shown as a number in comboBox31: raw 0x3502 gives
                // "5".
                CreateAndRegisterVariables(settings);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
				this.comboBox31.Text = Convert.ToString((alfa & 0x0F00) >> 8);

                // settings is read a second time. Bits 12 to 15 go to comboBox30, and bit 1 of
                // this same read drives checkBox7. Raw 0x3502 gives "3" and a checked box.
                CreateAndRegisterVariables(settings);
                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                this.comboBox30.Text = Convert.ToString((alfa & 0xF000) >> 12);

            // Unlike the other flags on this tab, bit 1 also unchecks the box when it is clear.
            if ((alfa & 0x0002) > 0)
            {
                        this.checkBox7.Checked = true;
            }
            else
            {
                                this.checkBox7.Checked = false;
            }
                // The high byte of variable 21 is shown as the delay time: raw 0x0A00 gives "10".
                CreateAndRegisterVariables(21);

                this.mDriver.UpdateItem(this.mStatusItem);
                alfa = this.mStatus.GetInt64(ValueSelection.Value, out va, ValueTransformation.Value);
                this.TbDelayTime.Text = Convert.ToString((alfa & 0xff00) >> 8);

                
                // playserialportset is 0 only while serialport runs, and it is set back to 1
                // afterwards.
                playserialportset = 0;
                serialport();
                playserialportset =1;
                // readsettings is cleared before Monitor.Exit and again at the end of the handler.
                readsettings = false;
                Monitor.Exit(this);
            }

            #endregion
   // The flag set at the start is cleared here on every index, including those that do not read
   // anything.
   readsettings = false;
   }
    }
}
