/*
 * Reads configuration registers from a device into the tabs of a WinForms form, and writes
 * selected settings back. Each read method first picks a block of holding registers with
 * CreateAndRegisterVariables100(base, count). It then calls mDriver.UpdateItem(mStatusItem) and
 * reads m100Variables by index, turning scaled numbers or single bits into text boxes, check
 * boxes, radio buttons and enabled controls. Selecting a tab in tabControl1 or tabControl2 calls
 * the matching read method, and most of these calls hold an integer flag such as playpresencemode
 * at 0 during the read and set it to 1 afterwards. The checkbox handlers write bits of register 45
 * through SetMaskValue only while playpresencemode is 1, and the relay buttons call SetRelayValue
 * with one bit value each.
 */
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Data;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUC220 : Form
    {
        #region načtení caldelio hodnot ze zařízení

        ///<summary>
        ///Čtení hodnot pro tab My Comfort temperature
        ///</summary>
        private void temperature()
        {
            //*** registr set temperature correction , baze je registr 8010, rozsah je 9 registru,offset registru o 4000, typ registru je holding register
            CreateAndRegisterVariables100(11, 9);
            // Fetches the nine registers just registered. The reads below use index 0 and indices
            // 3 to 8 of that block, so the count of 9 must reach index 8; indices 1 and 2 are not
            // read here.
            mDriver.UpdateItem(mStatusItem);

            //getvalue1 user temperature correction
            short i = ((short)m100Variables[0].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            //převod na 2-528 (2-5.28 stupne)
            double k = Convert.ToDouble(i)/100.0;
            // The raw value is cast to short so its low 16 bits are read as a signed number, then
            // divided by 100 and shown with two decimals. Raw 250 shows "2.50", and raw 65436
            // becomes short -100 and shows "-1.00".
            TbSetTempCorrection.Text = String.Format("{0:F2}", k);

            //setvalue4 user temperature day heating
            short l = ((short)m100Variables[3 ].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            //převod na 2-528 (2-5.28 stupne)
            double m = Convert.ToDouble(l)/100.0;
            // The day heating setpoint at index 3 uses the same cast and scaling: raw 2150 shows
            // "21.50".
            TbSetDayHeatingTemp.Text = String.Format("{0:F2}", m);

            //setvalue5 user temperature night heating
            short n = ((short)m100Variables[4].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            //převod na 2-528 (2-5.28 stupne)
            double o =  Convert.ToDouble(n)/100.0;
            // Indices 4 to 8 repeat the same cast and divide-by-100 scaling, each into its own
            // text box.
            TbSetNightHeatingTemp.Text = String.Format("{0:F2}", o);

            //setvalue6 user temperature depression heating
            short p = ((short)m100Variables[5].GetInt64((ValueSelection) 0, out _, (ValueTransformation)2));
            //převod na 2-528 (2-5.28 stupne)
            double q =  Convert.ToDouble(p)/100.0;
            TbSetDepressionHeatingTemp.Text = String.Format("{0:F2}", q);

            //setvalue7 user temperature day cooling
            short r = ((short)m100Variables[6].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            //převod na 2-528 (2-5.28 stupne)
            double s =  Convert.ToDouble(r)/100.0;
            SetDayCoolingTemp.Text = String.Format("{0:F2}", s);

            //setvalue8 user temperature night cooling
            short t = ((short)m100Variables[7].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            //převod na 2-528 (2-5.28 stupne)
            double u =  Convert.ToDouble(t)/100.0;
            TbSetNightCoolingTemp.Text = String.Format("{0:F2}", u);

            //setvalue9 user temperature depression cooling
            short v = ((short)m100Variables[8].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            //převod na 2-528 (2-5.28 stupne)
            double w =  Convert.ToDouble(v)/100.0;
            TbSetDepressionCoolingTemp.Text = String.Format("{0:F2}", w);

            //*** registr min.user correction range a user temperature , baze je registr 8031, rozsah je 7 registru,offset registru o 4000, typ registru je holding register
            CreateAndRegisterVariables100(32, 7);
            // Registers a new block of seven from base 32, so from here the indices count from the
            // new base and not from the earlier nine. Only indices 0 to 3 are read.
            mDriver.UpdateItem(mStatusItem);

            //getvalue1 minimum user correction setpoint value
            short x = ((short)m100Variables[0].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            //převod na -5.28-0 (2-5.28 stupne)
            double y = Convert.ToDouble(x)/-100.0;
            // Divides by -100 so a stored positive magnitude shows as a negative lower limit: raw
            // 200 shows "-2.00". A negative raw value would show as positive.
            TbMinRelativeTempCorrection.Text = String.Format("{0:F2}", y);
            // Stores the formatted text, not the number, in valueminreltempcorr;
            // valuemaxreltempcorr below is stored the same way.
            valueminreltempcorr = TbMinRelativeTempCorrection.Text;

            //getvalue2 maximum user correction setpoint value
            short z = ((short)m100Variables[1].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            //převod na 0-5.28 (2-5.28 stupne)
            double aa =  Convert.ToDouble(z)/100.0;
            TbMaxRelativeTempCorrection.Text = String.Format("{0:F2}", aa);
            valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;

            //getvalue3 minimum user setting setpoint temperature
            short ab = ((short) m100Variables[2].GetInt64((ValueSelection) 0, out _, (ValueTransformation)2));
            //převod na 10-37 (10-37 stupnu)
            double ac =  Convert.ToDouble(ab)/100.0;
            // The setpoint limits use the plain divide-by-100 scaling: raw 1000 shows "10.00" and
            // raw 3700 shows "37.00".
            TbMinUserSettingsTemp.Text = String.Format("{0:F2}", ac);

            //getvalue4 maximum user setting setpoint temperature
            short ad = ((short)m100Variables[3].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            //převod na 10-37 (10-37 stupnu)
            double ae =  Convert.ToDouble(ad)/100.0;
            TbMaxUserSettingsTemp.Text = String.Format("{0:F2}", ae);
        }

        ///<summary>
        ///Čtení hodnot pro tab Fanmodes
        ///</summary>
        private void fanmode()
        {
            //*** registr manual/automatic fan mode, baze je registr 46, rozsah je 1 registru,offset registru o 4000, typ registru je holding register
            CreateAndRegisterVariables100(46, 1);
            // Register 46 holds one enable bit per fan mode. Bits 0 to 4 (values 1, 2, 4, 8, 16)
            // are decoded below, and higher bits are ignored.
            mDriver.UpdateItem(mStatusItem);

            //getvalue1 
            long i = (m100Variables[0].GetInt64((ValueSelection)0, out _, (ValueTransformation)2)); 
            
            // Bit 0 drives checkBox18 and enables or disables radioButton22 with its pictures.
            // Each later bit does the same for the next check box and radio button, so a mode's
            // button is usable only when its bit is set. Raw 0x05 enables the groups for bit 0
            // (checkBox18) and bit 2 (checkBox16) and disables the other three.
            if ((i & 1) >0 )
            {
                checkBox18.Checked = true;
                radioButton22.Enabled=true;
                pictureBox40.Enabled=true;
                pictureBox41.Enabled=true;
            }
            else
            {
                checkBox18.Checked = false;
                radioButton22.Enabled=false;
                pictureBox40.Enabled = false;
                pictureBox41.Enabled = false;
            }
            if ((i & 2) > 0)
            {
                checkBox17.Checked = true;
                radioButton23.Enabled=true;   
                pictureBox38.Enabled=true;   
                pictureBox36.Enabled=true;   
            }
            else
            {
                checkBox17.Checked = false;
                radioButton23.Enabled=false;   
                pictureBox38.Enabled=false;  
                pictureBox36.Enabled=false;  
            }
            if ((i & 4) > 0)
            {
                checkBox16.Checked = true;
                radioButton24.Enabled=true;   
                pictureBox34.Enabled=true;   
                pictureBox35.Enabled=true;   
                pictureBox37.Enabled=true;   
            }
            else
            {
                checkBox16.Checked = false;
                radioButton24.Enabled=false;  
                pictureBox34.Enabled=false;  
                pictureBox35.Enabled=false;  
                pictureBox37.Enabled=false;  
            }
            if ((i & 8) > 0)
            {
                checkBox15.Checked = true;
                radioButton25.Enabled=true;    
                pictureBox31.Enabled=true;    
                pictureBox32.Enabled=true;    
                pictureBox33.Enabled=true;    
                pictureBox39.Enabled=true;    
            }
            else
            {
                checkBox15.Checked = false;
                radioButton25.Enabled=false;   
                pictureBox31.Enabled=false;   
                pictureBox32.Enabled=false;   
                pictureBox33.Enabled=false;   
                pictureBox39.Enabled=false;   
            }
            if ((i & 16) > 0)
            {
                checkBox14.Checked = true;
                radioButton26.Enabled=true;    
                pictureBox43.Enabled=true;    
                pictureBox44.Enabled=true;    
                pictureBox45.Enabled=true;    
                pictureBox46.Enabled=true;    
                pictureBox47.Enabled=true;    
            }
            else
            {
                checkBox14.Checked = false;
                radioButton26.Enabled=false;   
                pictureBox43.Enabled=false;   
                pictureBox44.Enabled=false;  
                pictureBox45.Enabled=false;  
                pictureBox46.Enabled=false;  
                pictureBox47.Enabled=false;  
            }


            //*** registr fan mode, baze je registr 23, rozsah je 1 registru,offset registru o 4000, typ registru je holding register
            CreateAndRegisterVariables100(23, 1);
            // Register 23 is then read into the same index 0 with the same bit layout as register
            // 46: bits 0 to 4 select radioButton22 to radioButton26.
            mDriver.UpdateItem(mStatusItem);

            //getvalue1 
            i = (m100Variables[0].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));

            // Each radio button is set or cleared from its own bit. If several bits are set,
            // several buttons are given Checked = true in turn; if none is set, all five are
            // cleared.
            if ((i & 1) > 0)
            {
                radioButton22.Checked = true;
            }
            else
            {
                radioButton22.Checked = false;
            }
            if ((i & 2) > 0)
            {
                radioButton23.Checked = true;
            }
            else
            {
                radioButton23.Checked = false;
            }
            if ((i & 4) > 0)
            {
                radioButton24.Checked = true;
            }
            else
            {
                radioButton24.Checked = false;
            }
            if ((i & 8) > 0)
            {
                radioButton25.Checked = true;
            }
            else
            {
                radioButton25.Checked = false;
            }
            if ((i & 16) > 0)
            {
                radioButton26.Checked = true;
            }
            else
            {
                radioButton26.Checked = false;
            }
        }

        ///<summary>
        ///Čtení hodnot pro tab outputs
        ///</summary>
        private void outputs()
        {
            //*** registr Manual output heating and cooling, baze je registr 9, rozsah je 2 registry,offset registru o 4000, typ registru je holting register
            CreateAndRegisterVariables100(9, 2);
            // Two registers from base 9. Index 0 carries override flags in its low bits and a fan
            // stage in its high byte. Index 1 packs two byte-sized values.
            mDriver.UpdateItem(mStatusItem);

            //getvalue1
            long i = (m100Variables[0].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            // Bits 0, 1 and 2 of index 0 map to ChbManualoverfan, checkBox20 and
            // ChbManualovercool.
            if ((i & 1) > 0)
            {
                ChbManualoverfan.Checked = true;
            }
            else
            {
                ChbManualoverfan.Checked = false;  
            }
            if ((i & 2) > 0)
            {
                checkBox20.Checked = true;
            }
            else
            {
                checkBox20.Checked = false;
            }
            if ((i & 4) > 0)
            {
                ChbManualovercool.Checked = true;
            }
            else
            {
                ChbManualovercool.Checked = false;
            }          
            // The high byte selects the fan stage text: 0x0000 Off, 0x0100 Stage 1, 0x0200 Stage
            // 2, 0x0300 Stage 3. Any other high byte, such as 0x0400, matches none of the four
            // tests and leaves the combo box text unchanged. Raw 0x0205 shows "Stage 2" with bits
            // 0 and 2 checked.
            if ((i & 0xFF00) == 0)
            {
                CbManualoverfan.Text = "Off";
            }
            if ((i & 0xFF00) == 0x0100)
            {
                CbManualoverfan.Text = "Stage 1";
            }
            if ((i & 0xFF00) == 0x0200)
            {
                CbManualoverfan.Text = "Stage 2";
            }
            if ((i & 0xFF00) == 0x0300)
            {
                CbManualoverfan.Text = "Stage 3";
            }
            //getvalue2
            i = (m100Variables[1].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            // The low byte goes to textBox38, and the high byte, shifted down eight bits, goes to
            // TbManualovercool: raw 0x1E05 shows 5 and 30.
            textBox38.Text = Convert.ToString(i & 0xFF);
            TbManualovercool.Text = Convert.ToString((i & 0xFF00) >> 8);
        }
        
        ///<summary>
        ///Čtení hodnot pro tab Serialport
        ///</summary>
        private void serialport()
        {
            //*** registr User Serial Port Settings, baze je registr 18, rozsah je 1 registr,offset registru o 4000, typ registru je holting register
            CreateAndRegisterVariables100(serialportsettings, 1);
            // The base register comes from the serialportsettings field rather than a literal; one
            // register is read.
            mDriver.UpdateItem(mStatusItem);

            //getvalue1
            long i = (m100Variables[0].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            if ((i & 1) > 0)
            {
                // Bit 0 shows Even and bit 4 (0x10) shows Mark. When both bits are set, Mark is
                // assigned last and is what remains shown.
                comboBox4.Text = "Even";
            }
            if ((i & 0x10) > 0)
            {
                comboBox4.Text = "Mark";
            }
            // None is shown when neither parity bit is set.
            if ((i & 0x11) == 0)
            {
                comboBox4.Text = "None";
            }
            // Bit 1 selects the stop bits: set shows Two and clear shows One, so exactly one of
            // the two assignments runs.
            if ((i & 2) > 0)
            {
                comboBox5.Text = "Two";
            }
            if ((i & 2) == 0)
            {
                comboBox5.Text = "One";
            }
        }
        
        ///<summary>
        ///Čtení hodnot pro tab Setmodes
        ///</summary>
        private void setmodes()
        {
            //*** registr Manual Operation Mode Settings, baze je registr 45, rozsah je 1 registr,offset registru o 4000, typ registru je holting register
            CreateAndRegisterVariables100(45, 1);
            // Register 45 holds the mode enable bits. Register 22, read below, holds the selected
            // mode with a matching bit layout.
            mDriver.UpdateItem(mStatusItem);

            //getvalue1
            long i = (m100Variables[0].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));

            // Bit 0 enables the pair radioButton17 and radioButton14 with their pictures. Bits 1
            // and 2 do the same for radioButton18/15 and radioButton19/16, while bits 3 and 4 each
            // enable a single button. Raw 0x03 enables the first two pairs and disables the rest.
            if ((i & 1) > 0)
            {
                radioButton17.Enabled=true;
                pictureBox29.Enabled=true;
                pictureBox28.Enabled=true;
                pictureBox30.Enabled=true;
                radioButton14.Enabled=true;
                pictureBox4.Enabled=true;
                pictureBox1.Enabled=true;
            }
            else
            {
                radioButton17.Enabled=false;
                pictureBox29.Enabled=false;
                pictureBox28.Enabled=false;
                pictureBox30.Enabled=false;
                radioButton14.Enabled=false;
                pictureBox4.Enabled=false;
                pictureBox1.Enabled=false;
            }
            if ((i & 2) > 0)
            {
                radioButton18.Enabled=true;
                pictureBox27.Enabled=true;
                pictureBox26.Enabled=true;
                pictureBox20.Enabled=true;
                radioButton15.Enabled=true;
                pictureBox3.Enabled=true;
            }
            else
            {
                radioButton18.Enabled=false;
                pictureBox27.Enabled=false;
                pictureBox26.Enabled=false;
                pictureBox20.Enabled=false;
                radioButton15.Enabled=false;
                pictureBox3.Enabled=false;
            }
            if ((i & 4) > 0)
            {
                radioButton19.Enabled=true;
                pictureBox9.Enabled=true;
                radioButton16.Enabled=true;
                pictureBox2.Enabled=true;
            }
            else
            {
                radioButton19.Enabled=false;
                pictureBox9.Enabled=false;
                radioButton16.Enabled=false;
                pictureBox2.Enabled=false;
            }
            if ((i & 8) > 0)
            {
                radioButton20.Enabled=true;
                pictureBox8.Enabled=true;
            }
            else
            {
                radioButton20.Enabled=false;
                pictureBox8.Enabled=false;
            }
            if ((i & 0x10) > 0)
            {
                radioButton21.Enabled=true;
                pictureBox7.Enabled=true;
                pictureBox6.Enabled=true;
                pictureBox5.Enabled=true;
            }
            else
            {
                radioButton21.Enabled=false;
                pictureBox7.Enabled=false;
                pictureBox6.Enabled=false;
                pictureBox5.Enabled=false;
            }
            //*** registr Manual Operation Mode Selection, baze je registr 22, rozsah je 1 registr,offset registru o 4000, typ registru je holting register
            CreateAndRegisterVariables100(22, 1);
            // Re-registers to register 22, so index 0 now holds the selection instead of the
            // enable mask read above.
            mDriver.UpdateItem(mStatusItem);

            //getvalue1
            i = (m100Variables[0].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));

            // Both buttons of a pair are checked or cleared together, which keeps the two groups
            // in step for bits 0 to 2.
            if ((i & 1) > 0)
            {
                 radioButton14.Checked = true;
                 radioButton17.Checked = true;
            }
            else
            {
                radioButton14.Checked = false;
                radioButton17.Checked = false;
            }
            if ((i & 2) > 0)
            {
                radioButton15.Checked = true;
                radioButton18.Checked = true;
            }
            else
            {
                radioButton15.Checked = false;
                radioButton18.Checked = false;
            }
            if ((i & 4) > 0)
            {
                radioButton16.Checked = true;
                radioButton19.Checked = true;
            }
            else
            {
                radioButton16.Checked = false;
                radioButton19.Checked = false;
            }
            if ((i & 8) > 0)
            {
                radioButton20.Checked = true;
            }
            else
            {
                radioButton20.Checked = false;
            }
            if ((i & 16) > 0)
            {
                radioButton21.Checked = true;
            }
            else
            {
                radioButton21.Checked = false;
            }
        }

        ///<summary>
        ///Čtení hodnot pro tab Setmodes povolené druhy provozu
        ///</summary>
        private void allowedmodes()
        {
            // Reads register 45 again, the same register setmodes uses for enabling, and shows its
            // bits as check boxes.
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);

            //getvalue1
            long i = (m100Variables[0].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));

            // checkBox3 and checkBox4 both mirror bit 0, and bits 1 and 2 each drive two boxes.
            // Bits 3 and 4 drive one box each.
            if ((i & 1) > 0)
            {
                checkBox3.Checked = true;
                checkBox4.Checked = true;
            }
            else
            {
                checkBox3.Checked = false;
                checkBox4.Checked = false;
            }
            if ((i & 2)> 0)
            {
                checkBox22.Checked = true;
                checkBox23.Checked = true;
            }
            else
            {
                checkBox22.Checked = false;
                checkBox23.Checked = false;
            }
            if ((i & 4) > 0)
            {
                checkBox24.Checked = true;
                checkBox25.Checked = true;
            }
            else
            {
                checkBox24.Checked = false;
                checkBox25.Checked = false;
            }
            if ((i & 8 )> 0)
            {
                checkBox26.Checked = true;
            }
            else
            {
                checkBox26.Checked = false;
            }
            if ((i & 0x10) > 0)
            {
                checkBox27.Checked = true;
            }
            else
            {
                checkBox27.Checked = false;
            }
        }

        ///<summary>
        ///Čtení hodnot pro tab Setmodes povolené provozní režimy
        ///</summary>
        private void allowedoperationsmodes()
        {
            // Register 44 carries eleven flags, bits 0 to 10 (masks 1 to 0x400). They map in order
            // to checkBox5 through checkBox13, then to checkBox1 and checkBox2. Raw 0x201 checks
            // only checkBox5 and checkBox1.
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);

            //getvalue1
            long i = (m100Variables[0].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));

            if ((i & 1) > 0)
            {
                checkBox5.Checked = true;
            }
            else
            {
                checkBox5.Checked = false;
            }
            if ((i & 2)> 0)
            {
                checkBox6.Checked = true;
            }
            else
            {
                checkBox6.Checked = false;
            }
            if ((i & 4) > 0)
            {
                checkBox7.Checked = true;
            }
            else
            {
                checkBox7.Checked = false;
            }
            if ((i & 8 )> 0)
            {
                checkBox8.Checked = true;
            }
            else
            {
                checkBox8.Checked = false;
            }
            if ((i & 0x10) > 0)
            {
                checkBox9.Checked = true;
            }
            else
            {
                checkBox9.Checked = false;
            }
            if ((i & 0x20) > 0)
            {
                checkBox10.Checked = true;
            }
            else
            {
                checkBox10.Checked = false;
            }
            if ((i & 0x40) > 0)
            {
                checkBox11.Checked = true;
            }
            else
            {
                checkBox11.Checked = false;
            }
            if ((i & 0x80) > 0)
            {
                checkBox12.Checked = true;
            }
            else
            {
                checkBox12.Checked = false;
            }
            if ((i & 0x100) > 0)
            {
                checkBox13.Checked = true;
            }
            else
            {
                checkBox13.Checked = false;
            }
            if ((i & 0x200) > 0)
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }
            if ((i & 0x400) > 0)
            {
                checkBox2.Checked = true;
            }
            else
            {
                checkBox2.Checked = false;
            }
        }

        ///<summary>
        ///Čtení hodnot pro tab Presence Mode
        ///</summary>
        private void presencemode()
        {
            // playpresencemode stays 0 for the whole read and is 1 on return. The checkbox
            // handlers below write to the device only while it is 1.
            playpresencemode = 0;
            //*** registr presence mode selection, baze je registr 25, rozsah je 1 registr,offset registru o 4000, typ registru je holting register
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            //getvalue1
            long i = (m100Variables[0].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));

            // Bit 0 of register 25 chooses which group boxes are usable. When set, groupBox10 and
            // groupBox13 are enabled; when clear, groupBox9 and groupBox12 are enabled. The other
            // two are disabled in each case.
            if ((i & 1) > 0)
            {
                groupBox10.Enabled = true;
                groupBox9.Enabled = false;
                groupBox13.Enabled = true;
                groupBox12.Enabled = false;
            }
            else
            {
                groupBox9.Enabled = true;
                groupBox10.Enabled = false;
                groupBox12.Enabled= true;
                groupBox13.Enabled= false;
            }
            playpresencemode = 1;
        }
        
        ///<summary>
        ///Čtení hodnot pro tab Inputs
        ///</summary>
        private void inputss()
        {
            //*** registr baze je registr 25, rozsah je 1 registr,offset registru o 4000, typ registru je holting register
            CreateAndRegisterVariables100(25, 1);
            // Reads register 25 again, the same register presencemode uses for bit 0. Here only
            // bits 8 (256) and 10 (1024) are decoded.
            mDriver.UpdateItem(mStatusItem);

            //getvalue1
            long i = (m100Variables[0].GetInt64((ValueSelection)0, out _, (ValueTransformation)2)); 

            // Raw 0x0500 sets both bits and shows "Regulation enable" and "Normally open". Raw 0
            // shows "Regulation disable" and "Normally close".
            if ((i & (256)) > 0)
            {
                comboBox6.Text = "Regulation enable";
            }
            else
            {
                comboBox6.Text = "Regulation disable";
            }
            if ((i & (1024)) > 0)
            {
                comboBox8.Text = "Normally open";
            }
            else
            {
                comboBox8.Text = "Normally close";
            }
        }

        ///<summary>
        ///Čtení hodnot pro tab Regulator Settings
        ///</summary>
        private void regulatorsett()
        {
            //*** registr baze je registr 25, rozsah je 4 registr,offset registru o 4000, typ registru je holting register
            CreateAndRegisterVariables100(25, 4);
            // Four registers from base 25. Index 0 is a flag word, indices 1 and 2 are numbers,
            // and index 3 is another flag word.
            mDriver.UpdateItem(mStatusItem);

            //getvalue1
            long i = (m100Variables[0].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));

            // Bits 0, 1, 2, 4, 5 and 7 each pick one radio button of a pair. Only the picked
            // button is set to true; the other button of the pair is not assigned here. Bits 3 and
            // 6 are not read.
            if ((i & 1) > 0)
            {
                RbPmResidential.Checked = true;
            }
            else
            {
                RbPmHotel.Checked = true;
            }
            if ((i & 2) > 0)
            {
                RbTcAbsolute.Checked= true;
            }
            else
            {
                RbTcRelative.Checked = true;
            }
            if ((i & 4) > 0)
            {
                RbSymbolStateMediaState.Checked = true;
            }
            else
            {
                RbSymbolStateValveState.Checked = true;
            }
            if ((i & 16) > 0)
            {
                RbVeOn.Checked=true;
            }
            else
            {
                RbVeOff.Checked = true;
            }
            if ((i & 32) > 0)
            {
                RbValvePolNOproUC.Checked = true;
            }
            else
            {
                RbValvePolNCproUC.Checked = true;
            }
            if ((i & 128) > 0)
            {
                RbRegTypeOnOff.Checked = true; 
            }
            else
            {
                RbRegTypePI.Checked = true;
            }
            i = (m100Variables[1].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            // The proportional band is stored in tenths: raw 25 shows "2.5".
            double prop = Convert.ToDouble(i) / 10.0;
            TbPband.Text = String.Format("{0:F1}", prop);

            i = (m100Variables[2].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            // The integral constant is shown as a whole number, without scaling.
            TbIconst.Text = String.Format("{0:F0}", i);

            // In index 3, bit 0 picks the fan auto-reset option and bit 3 (1 << 3, value 8) picks
            // the DI1 function.
            i = (m100Variables[3].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            //getvalue4
            if ((i & 1) > 0)
            {
                 AutoResetFanEnable.Checked = true;
            }
            else
            {
                AutoResetFanDisable.Checked = true;
            }
            if ((i & (1 << 3)) > 0)
            {
                DI1FuncWindow.Checked = true;
            }
            else
            {
                DI1FuncPresence.Checked= true;
            }

            //*** registr baze je registr 36, rozsah je 8 registr,offset registru o 4000, typ registru je holting register
            CreateAndRegisterVariables100(36, 8);
            // Registers a second block of eight registers from base 36. Indices 0, 2, 4, 5, 6 and
            // 7 are read below; 1 and 3 are not.
            mDriver.UpdateItem(mStatusItem);
            //getvalue1
            i = (m100Variables[0].GetInt64((ValueSelection)0, out _, (ValueTransformation)2)); //int

            // The cast to short gives a signed reading: raw 65486 becomes -50 and shows "-0.50".
            short temp = (short)i;
            double t = Convert.ToDouble(temp)/100.0;
            TbTempSensCorr.Text = String.Format("{0:F2}", t);

            //getvalue3
            i = (m100Variables[2].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));

            long p = i;
            // Index 2 packs two bytes. The low byte is in hundredths for the temperature step, and
            // the high byte is a whole number for the schedule time step. Raw 0x0F32 gives 50/100
            // = "0.50" and 15 = "15".
            double ii = Convert.ToDouble(p & 0xFF)/100.0;
            TbTempStep.Text = String.Format("{0:F2}", ii);
            long st = i;
            double ti =  Convert.ToDouble((st & 0xFF00) >> 8);
            TbTimeSchedStep.Text = String.Format("{0:F0}", ti);

            //getvalue5
            i = (m100Variables[4].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));

            // The three boxes are cleared first so each ends up showing only its own bit of index
            // 4. Without this step, a box checked by an earlier read would stay checked when its
            // bit is clear.
            ChbSmTemp.Checked = false;
            ChbSmOutTemp.Checked = false;
            ChbSmTime.Checked = false;
            if ((i & 1) > 0)
            {
                ChbSmTemp.Checked = true;
            }
            if ((i & 2) > 0)
            {
                ChbSmOutTemp.Checked = true;
            }
            if ((i & 4) > 0)
            {
                ChbSmTime.Checked = true;
            }

            //getvalue6
            i = (m100Variables[5].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            long o = i;
            // The low byte of index 5 is divided by 10 but shown with no decimals, and the high
            // byte is shown as it is. Raw 0x0A1E gives 30/10 = "3" and 10 = "10".
            double rr = Convert.ToDouble(o & 0xFF)/10.0;
            TbShowTime.Text = String.Format("{0:F0}", rr); 
            long e = i;
            double w =  Convert.ToDouble((e & 0xFF00) >> 8);
            TbEditReturnTime.Text = String.Format("{0:F0}", w);

            //getvalue7
            i = (m100Variables[6].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            // Low byte values 0, 1 and 2 select None, Presence and Fan mode. Any other value
            // leaves the combo box text unchanged.
            if ((i & 0xFF) == 0)
            {
                CbQuickEditMode.Text = "None";
            }
            if ((i & 0xFF) == 1)
            {
                CbQuickEditMode.Text = "Presence";
            }        
            if ((i & 0xFF) == 2)
            {
                CbQuickEditMode.Text = "Fan mode";
            }

            //getvalue8
            i = (m100Variables[7].GetInt64((ValueSelection)0, out _, (ValueTransformation)2));
            long u = i;
            // Both push times are stored in tenths: raw 0x140F gives low byte 15, shown as "1.5",
            // and high byte 20, shown as "2.0".
            double y = Convert.ToDouble(u & 0xFF) / 10.0;
            TbLongPushTime.Text = String.Format("{0:F1}", y);
            long q = i;
            double a = Convert.ToDouble((q & 0xFF00) >> 8) / 10.0;
            TbSuperLongPushTime.Text = String.Format("{0:F1}", a);
        }

        #endregion
        
        #region callbacky

        ///<summary>
        ///Metoda pro výběr taby v tabcontrol1
        ///</summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each tab index triggers its own read. Index 3 calls temperature without setting any
            // flag around it, unlike the other tabs.
            if (tabControl1.SelectedIndex == 3)
            {
                temperature();
            }

            // outputsplay is 0 while outputs runs and 1 afterwards. This follows the same pattern
            // as playpresencemode, which the checkbox handlers below test before writing.
            if (tabControl1.SelectedIndex == 5)
            {          
                outputsplay = 0;
                outputs();
                outputsplay = 1;
            }

            if (tabControl1.SelectedIndex == 0)
            {
                // Tab 0 fills the presence group boxes from register 25 first, then the
                // allowed-mode check boxes from register 45.
                playpresencemode = 0;
                presencemode();
                allowedmodes();
                playpresencemode = 1;
            }

            if (tabControl1.SelectedIndex == 2)
            {
                // Tab 2 reads registers 25 to 28 and 36 to 43 with playregulatorset held at 0.
                playregulatorset = 0;
                regulatorsett();
                playregulatorset = 1;
            }

            if (tabControl1.SelectedIndex == 6)
            {
                playserialportset = 0;
               serialport();
               playserialportset = 1;
            }

            if (tabControl1.SelectedIndex == 4)
            {
                playinputs = 0;
                inputss();
                playinputs = 1;
            }

            if (tabControl1.SelectedIndex == 1)
            {
                playallowedopmodes = 0;
                allowedoperationsmodes();
                playallowedopmodes = 1;
            }
            
            if (tabControl1.SelectedIndex == 7)
            {
                // Tab 7 reads registers 46 and 23 with playfanmodes held at 0.
                playfanmodes = 0;
                fanmode();
                playfanmodes = 1;
            }
        }

        ///<summary>
        ///Metoda pro tlačítko zapnutí ohřevu
        ///</summary>
        private void btoutheat_Click(object sender, EventArgs e)
        {
            // Each relay button passes one distinct bit value: btoutheat passes 1 and btoutcool
            // passes 2. btoutfan1 to btoutfan3 pass 4, 8 and 16.
            SetRelayValue(1);
        }

        ///<summary>
        ///Metoda pro tlačítko zapnutí chlazení
        ///</summary>
        private void btoutcool_Click(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }

        ///<summary>
        ///Metoda pro tlačítko zapnutí ventilátoru stupeň 1
        ///</summary>
        private void btoutfan1_Click(object sender, EventArgs e)
        {
            SetRelayValue(4);
        }

        ///<summary>
        ///Metoda pro tlačítko zapnutí ventilátoru stupeň 2
        ///</summary>
        private void btoutfan2_Click(object sender, EventArgs e)
        {
            SetRelayValue(8);
        }

        ///<summary>
        ///Metoda pro tlačítko zapnutí ventilátoru stupeň 3
        ///</summary>
        private void btoutfan3_Click(object sender, EventArgs e)
        {
            SetRelayValue(16);
        }

        ///<summary>
        ///Metoda pro výběr taby v tabcontrol2
        ///</summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 rereads register 45 into the allowed-mode boxes. Index 1 rereads registers
            // 45 and 22 into the mode buttons. Other indices do nothing.
            if (tabControl2.SelectedIndex == 0)
            {
                playpresencemode = 0;
                allowedmodes();
                playpresencemode = 1;
            }

            if (tabControl2.SelectedIndex == 1)
            {
                playsetmodes = 0;
                setmodes();
                playsetmodes = 1;
            }
        }

        ///<summary>
        ///Metoda pro checkbox v setmodes allowed modes
        ///</summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            // While playpresencemode is 0, for example during allowedmodes called from
            // tabControl2, a change of Checked sends nothing.
            if (playpresencemode == 1)
            {
                if (checkBox4.Checked == true)
                {
                    // The first argument stays the same in both branches. The second is that same
                    // number when the box is checked and 0 when it is cleared, and the third names
                    // register 45.
                    SetMaskValue((1), 1, (byte)45);
                }
                else
                {
                    SetMaskValue((1), 0, (byte)45);
                }
            }
        }

        ///<summary>
        ///Metoda pro checkbox v setmodes allowed modes
        ///</summary>
        private void checkBox22_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox22.Checked == true)
                {
                    // checkBox22 handles bit 1 (2), checkBox24 bit 2 (4), checkBox26 bit 3 (8) and
                    // checkBox27 bit 4 (16). These match the bits allowedmodes reads from register
                    // 45.
                    SetMaskValue((2), 2, (byte)45);
                }
                else
                {
                    SetMaskValue((2), 0, (byte)45);
                }
            }
        }

        ///<summary>
        ///Metoda pro checkbox v setmodes allowed modes
        ///</summary>
        private void checkBox24_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox24.Checked == true)
                {
                    SetMaskValue((4), 4, (byte)45);
                }
                else
                {
                    SetMaskValue((4), 0, (byte)45);
                }
            }
        }

        ///<summary>
        ///Metoda pro checkbox v setmodes allowed modes
        ///</summary>
        private void checkBox26_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox26.Checked == true)
                {
                    SetMaskValue((8), 8, (byte)45);
                }
                else
                {
                    SetMaskValue((8), 0, (byte)45);
                }
            }
        }

        ///<summary>
        ///Metoda pro checkbox v setmodes allowed modes
        ///</summary>
        private void checkBox27_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox27.Checked == true)
                {
                    SetMaskValue((16), 16, (byte)45);
                }
                else
                {
                    SetMaskValue((16), 0, (byte)45);
                }
            }
        }

        ///<summary>
        ///Metoda pro checkbox v setmodes allowed modes
        ///</summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (playpresencemode == 1)
            {
                if (checkBox3.Checked == true)
                {
                    // checkBox3 writes the same bit 0 of register 45 as checkBox4, because
                    // allowedmodes sets both boxes from that bit. Toggling one box here does not
                    // update the other.
                    SetMaskValue((1), 1, (byte)45);
                }
                else
                {
                    SetMaskValue((1), 0, (byte)45);
                }
            }
        }

        #endregion
    }
}
