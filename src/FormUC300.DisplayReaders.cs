/*
 * Reads a device's registers and shows them on the form as status lamps, a clock, temperatures and
 * settings pages. timer1_Tick polls fixed addresses on each tick with one Register object and
 * passes some readings to a Popis object. The per-page readers each register a block with
 * CreateAndRegisterVariables100, refresh it with mDriver.UpdateItem(mStatusItem) and take words
 * from m100Variables by index. tabControl1_SelectedIndexChanged picks the reader for the page
 * shown, and for every page but index 3 it holds a play field at 0 during the call. SetValue
 * writes one value under a lock on the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;





namespace Caldelio
{
    public partial class FormUC300 : System.Windows.Forms.Form
    {


        /// <summary>
        /// Writes hodnota to the register chosen by adresa. The item is registered, refreshed with
        /// UpdateItem and read, and mDriver.WriteItem is then called on mStatusItem. Words in this
        /// file are decoded as bit flags, packed BCD, byte halves or signed scaled values.
        /// </summary>
        private void SetValue(long hodnota, int adresa)
        {
            // The lock is taken on the form and held across register creation, read and write, so
            // one lock covers the whole exchange, and it is released if any call throws.
            lock (this)
            {


                // Runs before the update, read and write, which all go through mStatusItem and
                // mStatus.
                CreateAndRegisterVariables(adresa);
                mDriver.UpdateItem(mStatusItem);

                RuntimeValueAttributes attr;

                // The value read here is dropped on the next line. The read is kept for attr,
                // which SetInt64Value takes along with the new value. The read selects High, while
                // the write selects HighLow.
                Int64 dd = mStatus.GetInt64(ValueSelection.High, out attr, ValueTransformation.PreserveRawValues);
                dd = hodnota;
                mStatus.SetInt64Value(ValueSelection.HighLow, dd, attr, ValueTransformation.PreserveRawValues);
                mDriver.WriteItem(mStatusItem);




            }

        }
        /// <summary>
        /// Runs on each timer tick and reads the registers below again, so the labels, lamps, clock
        /// and temperatures show the state as of the last tick. Every read reuses the one Register
        /// object stav, moved from address to address with Update. Each result is used before the
        /// next Update replaces it.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {




            // nctu stav v registru 1 (status) toho teplomeru
            ////////////////////////////////////////stav///////////////////////////////

            Register stav = new Register(kanal, adresamoduluUC300, 1);


            // pop is given selected readings as text, each with a slot number: 0 for DIN1, 2 and 1
            // for the two outputs, 3 for the PID output, and 4 and 5 for the two temperatures.
            Popis pop = new Popis();



            // Only a value of exactly zero counts as no link. Any other value, including a
            // negative one, shows Connected.
            if (stav.LongValue == 0)
            {
                toolStripStatusLabel1.Text = "Disconnected!!!";
            }
            else
            {
                toolStripStatusLabel1.Text = "Connected...";
            }


            ///////////////////////////////////////////////////////////////////////set status//////////////////////////////////////////////


            stav.Update(kanal, adresamoduluUC300, 3);


            // Only bit 15 of register 3 is tested, so the other fifteen bits have no effect on
            // pbFirstStart.
            if ((stav.LongValue & 0x8000) > 0)
            {

                pbFirstStart.Visible = true;
            }
            else
            {
                pbFirstStart.Visible = false;
            }






            ////////////////////////////////////////////////////////////////DIN1//////////////////////////////////////////////////////////
            stav.Update(kanal, adresamoduluUC300, relay + 1);
            // The address read here is one above the value held in relay. DIN1 is bit 8 of it:
            // 0x0100 lights btdi1 and sends "1" to slot 0, while 0x00FF does not.
            if ((stav.LongValue & 0x0100) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                pop.Update(kanal, adresamoduluUC300, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                pop.Update(kanal, adresamoduluUC300, "0", 0);
            }
            ///////////////////////////////////////////////////////////////////////vystup 1///////////////////////////////////////////////////
            stav.Update(kanal, adresamoduluUC300, 10);
            // Register 10 uses bit 1 for the heat output, which drives btoutheat and Popis slot 2.
            if ((stav.LongValue & 0x0002) > 0)
            {
                btoutheat.BackColor = Color.LightGreen;
                pop.Update(kanal, adresamoduluUC300, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;
                pop.Update(kanal, adresamoduluUC300, "0", 2);
            }
            /////////////////////////////////////////////////////////////////////////// vystup 2//////////////////////////////////////////////////
            stav.Update(kanal, adresamoduluUC300, 11);
            // Register 11 uses bit 8, not bit 1, for the cool output, which drives btoutcool and
            // Popis slot 1.
            if ((stav.LongValue & 0x0100) > 0)
            {
                btoutcool.BackColor = Color.LightGreen;
                pop.Update(kanal, adresamoduluUC300, "1", 1);
            }
            else
            {
                btoutcool.BackColor = Color.Empty;
                pop.Update(kanal, adresamoduluUC300, "0", 1);
            }
            /////////////////////////////////////////////////////////////cas////////////////////////////////////////////////////////////////
            //sekundy
            stav.Update(kanal, adresamoduluUC300, 49);

            // Register 49 holds two packed BCD bytes, with units in the low nibble and tens in the
            // next. For 0x3045 this gives I = 5 + 4*10 = 45 seconds.
            double I = (stav.LongValue & 0x000F) + (((stav.LongValue & 0x00F0) >> 4) * 10);


            // A whole double prints with no decimal part, so PadLeft turns 7 into "07" and leaves
            // 45 as "45".
            cassec = I.ToString().PadLeft(2, '0');

            //minuty
            double K = (((stav.LongValue & 0x0F00) >> 8) + (((stav.LongValue & 0xF000) >> 12) * 10));


            // K comes from the high byte of register 49, decoded the same way. For 0x3045 it is 0
            // + 3*10 = 30 minutes.
            casmin = K.ToString().PadLeft(2, '0');

            //hodiny
            stav.Update(kanal, adresamoduluUC300, 50);



            // Register 50 keeps the hour in its low byte as BCD, so 0x0309 gives L = 9.
            double L = (stav.LongValue & 0x000F) + (((stav.LongValue & 0x00F0) >> 4) * 10);


            cashod = L.ToString().PadLeft(2, '0');

            // The hour part uses L rather than the padded cashod, so the hour can be one digit, as
            // in 9:05:07, while minutes and seconds always have two.
            TbTime.Text = Convert.ToString(L) + ":" + casmin + ":" + cassec;


            //den tydne
            double O = (((stav.LongValue & 0x0F00) >> 8) + (((stav.LongValue & 0xF000) >> 12) * 10));

            // O was taken from the high byte of register 50 and is the weekday number matched
            // against 1 to 7 below. For 0x0309, O = 3.
            stav.Update(kanal, adresamoduluUC300, 51);

            // Register 51 gives P from its low byte and Q from its high byte. TbDate prints P
            // first and Q second, so 0x0715 shows as 15.7.
            double P = (stav.LongValue & 0x000F) + (((stav.LongValue & 0x00F0) >> 4) * 10);





            double Q = (((stav.LongValue & 0x0F00) >> 8) + (((stav.LongValue & 0xF000) >> 12) * 10));


            //datum
            stav.Update(kanal, adresamoduluUC300, 52);

            // Only the low byte of register 52 is used, as an offset that is added to 2000 for the
            // year. A low byte of 0x12 gives R = 12.
            double R = (stav.LongValue & 0x000F) + (((stav.LongValue & 0x00F0) >> 4) * 10);




            // The seven tests are independent. An O of 0, or above 7, matches none of them and
            // leaves TbDay with its previous text.
            if (O == 1)
            {
                TbDay.Text = "Monday";
            }
            if (O == 2)
            {
                TbDay.Text = "Tuesday";
            }
            if (O == 3)
            {
                TbDay.Text = "Wednesday";
            }
            if (O == 4)
            {
                TbDay.Text = "Thursday";
            }
            if (O == 5)
            {
                TbDay.Text = "Friday";
            }
            if (O == 6)
            {
                TbDay.Text = "Saturday";
            }
            if (O == 7)
            {
                TbDay.Text = "Sunday";
            }

            // Day and month are not padded. P = 5, Q = 3 and R = 12 print as 5.3.2012.
            TbDate.Text = Convert.ToString(Convert.ToString(P) + "." + Convert.ToString(Q) + "." + Convert.ToString(2000 + R));

            ///////////////////////////////////////////// prenastaveni z pocitace///////////////////////////////////////////////////////////


            if (checkBox28.Checked == true)
            {
                // While checkBox28 is ticked, the PC clock is copied into these boxes on every
                // tick, overwriting anything typed there. Each field is a plain number without
                // padding.
                textBox47.Text = DateTime.Now.Second.ToString();
                textBox48.Text = DateTime.Now.Minute.ToString();
                textBox49.Text = DateTime.Now.Hour.ToString();
                textBox46.Text = DateTime.Now.Day.ToString();
                textBox45.Text = DateTime.Now.Month.ToString();
                textBox44.Text = DateTime.Now.Year.ToString();
                // DayOfWeek.ToString gives the English enum name, such as Monday, which matches
                // the names the tick writes into TbDay.
                comboBox14.Text = DateTime.Now.DayOfWeek.ToString();
            }



            ////////////////////////////////////////////////////////////////////PID okruh/////////////////////////////////////////////////////

            //vystup topeni

            stav.Update(kanal, adresamoduluUC300, pidoutputheat + 1);
            // The cast to Int16 binds tighter than the mask, so the mask keeps the low byte, 0 to
            // 255. The sbyte cast then reads that byte as signed: 0x0F shows 15% and 0xF6 shows
            // -10%.
            Int64 dt = (Int16)stav.LongValue & 0x00FF;
            sbyte PID = (sbyte)dt;
            TbPIDHeat.Text = Convert.ToString(PID) + "%";
            // pop gets the same signed number without the percent sign, in slot 3.
            pop.Update(kanal, adresamoduluUC300, Convert.ToString(PID), 3);

            ///////////////////////////////////////////////////////////////////teplota prostoru///////////////////////////////////////////////

            stav.Update(kanal, adresamoduluUC300, 21);

            // Register 21 is a signed 16-bit value in hundredths. ~tt + 1 equals -tt, and dividing
            // by -100 flips the sign back: 0x0898 (2200) gives 22.00, and 0xFF9C (-100) gives
            // -1.00. The ~ operator promotes to int, so -32768 does not wrap.
            Int16 tt = (Int16)stav.LongValue;
            double vastup = (double)(~tt + 1) / -100;
            // The box adds °C, while the copy sent to pop in slot 4 has no unit.
            textBox23.Text = String.Format("{0:F2}", vastup) + "°C";
            pop.Update(kanal, adresamoduluUC300, String.Format("{0:F2}", vastup), 4);
            stav.Update(kanal, adresamoduluUC300, 22);

            // Register 22 is decoded the same way. textBox24 gets no °C suffix, and pop gets the
            // value in slot 5.
            Int16 tt1 = (Int16)stav.LongValue;
            double vastup1 = (double)(~tt1 + 1) / -100;
            textBox24.Text = String.Format("{0:F2}", vastup1);
            pop.Update(kanal, adresamoduluUC300, String.Format("{0:F2}", vastup1), 5);

            //////////////////////////////mod pritomnosti///////////////////////////////
            stav.Update(kanal, adresamoduluUC300, 25);

            // The bits are tried in order 0, 1, 2, so the lowest set bit wins: 0x0006 shows
            // Precomfort/Night. With none of the three bits set, textBox42 keeps its old text.
            if ((stav.LongValue & 0x0001) > 0)
            {
                textBox42.Text = "Comfort/Day";
            }
            else if ((stav.LongValue & 0x0002) > 0)
            {
                textBox42.Text = "Precomfort/Night";
            }
            else if ((stav.LongValue & 0x0004) > 0)
            {
                textBox42.Text = "Economy/Depress";
            }

            //zadana teplota

            stav.Update(kanal, adresamoduluUC300, 13);

            // Register 13 here, and register 12 below, use the same signed-hundredths decoding as
            // register 21.
            Int16 ft = (Int16)stav.LongValue;
            double gastup = (double)(~ft + 1) / -100;
            textBox19.Text = String.Format("{0:F2}", gastup) + "°C";


            //degradovana teplota
            stav.Update(kanal, adresamoduluUC300, 12);

            Int16 ht = (Int16)stav.LongValue;
            double hastup = (double)(~ht + 1) / -100;
            textBox36.Text = String.Format("{0:F2}", hastup) + "°C";



        }

        /// <summary>
        /// Fills the temperature settings boxes from two blocks, registered as (11, 9) and then
        /// (30, 7). The first block is read at indices 0 and 3 to 5, the second at 0 to 5. Every
        /// word is cast to Int16 before scaling, so raw 0xFFCE reads as -50 and shows -0.50.
        /// </summary>
        private void temperature()
        {





            /// ЗАДАВАНИЕ ТЕМПЕРАТУР УРОВНЕЙ УПРАВЛЕНИЯ - ЧТЕНИЕ(Settings->Temperature Settings)

            CreateAndRegisterVariables100(11, 9);
            // The update comes after registration and before the first GetInt64. Every reader in
            // this file keeps that same order.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr1;

            ////////сдвиг температуры///////
            Int64 set1 = (Int16)m100Variables[0].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);
            // Divided by 100 and shown with two decimals: raw 150 shows 1.50.
            double chapdo1 = Convert.ToDouble(set1) / 100;
            TbSetTempCorrection.Text = String.Format("{0:F2}", chapdo1);

            ///дневная температура отопления///
            Int64 set2 = (Int16)m100Variables[3].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);
            double chapdo2 = Convert.ToDouble(set2) / 100;
            TbSetDayHeatingTemp.Text = String.Format("{0:F2}", chapdo2);

            ///ночная температура отопления///
            Int64 set3 = (Int16)m100Variables[4].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);
            double chapdo3 = Convert.ToDouble(set3) / 100;
            TbSetNightHeatingTemp.Text = String.Format("{0:F2}", chapdo3);

            ///температура в депрессии/////
            Int64 set4 = (Int16)m100Variables[5].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);
            double chapdo4 = Convert.ToDouble(set4) / 100;
            TbSetDepressionHeatingTemp.Text = String.Format("{0:F2}", chapdo4);



            /// ЗАДАВАНИЕ ТЕМПЕРАТУР УРОВНЕЙ УПРАВЛЕНИЯ - ЧТЕНИЕ(Settings->Temperature Settings)

            CreateAndRegisterVariables100(30, 7);
            // After the second registration, m100Variables is read again from index 0, now for the
            // (30, 7) block.
            mDriver.UpdateItem(mStatusItem);
            ///////макс темп наружного датчика/////////

            Int64 set11 = (Int16)m100Variables[0].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);
            double chapdo11 = Convert.ToDouble(set11) / 100;
            textBox2.Text = String.Format("{0:F2}", chapdo11);






            ///Макс температура отслеживающая наружным датчиком/////                        

            valuemaxexternaltemp = TbMinRelativeTempCorrection.Text;

            Int64 set12 = (Int16)m100Variables[1].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);
            double chapdo12 = Convert.ToDouble(set12) / 100;
            textBox1.Text = String.Format("{0:F2}", chapdo12);

            // valuemaxtracingexternaltemp keeps the formatted text just written to textBox1.
            valuemaxtracingexternaltemp = textBox1.Text;

            ////////Мин относит сдвиг//////////

            Int64 set13 = (Int16)m100Variables[2].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);
            // This word alone is divided by -100, so its sign is flipped: raw 150 shows -1.50 and
            // raw -150 shows 1.50.
            double chapdo13 = Convert.ToDouble(set13) / -100;
            TbMinRelativeTempCorrection.Text = String.Format("{0:F2}", chapdo13);

            // valueminreltempcorr and valuemaxreltempcorr store the text exactly as shown, after
            // the sign handling above.
            valueminreltempcorr = TbMinRelativeTempCorrection.Text;

            ///Мак относит сдвиг//////

            Int64 set14 = (Int16)m100Variables[3].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);
            double chapdo14 = Convert.ToDouble(set14) / 100;
            TbMaxRelativeTempCorrection.Text = String.Format("{0:F2}", chapdo14);

            valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;

            ////Мин пользовательской температуры настройки///////

            Int64 set15 = (Int16)m100Variables[4].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);
            double chapdo15 = Convert.ToDouble(set15) / 100;
            TbMinUserSettingsTemp.Text = String.Format("{0:F2}", chapdo15);

            /////////Макс пользовательской температуры настройки///////

            Int64 set16 = (Int16)m100Variables[5].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);
            double chapdo16 = Convert.ToDouble(set16) / 100;
            TbMaxUserSettingsTemp.Text = String.Format("{0:F2}", chapdo16);



        }

        /// <summary>
        /// Reads the outputs page from a block registered as (9, 2). Word 0 carries flags. Word 1
        /// carries a byte value in its low byte and an output state in the bits above.
        /// </summary>
        private void outputs()
        {

            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attr1;

            ///////////////////////////////////////////////команды или термостат////////////////////////////////////

            Int64 but5 = m100Variables[0].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);


            // The if/else sets checkBox20 both ways, so the box follows bit 1 on every call.
            if ((but5 & 0x0002) > 0)
            {
                checkBox20.Checked = true;
            }
            else
            {
                checkBox20.Checked = false;
            }

            ///////////////////////////////////////////////DO 2//////////////////////////////////////////////////////////////////

            if ((but5 & 0x0004) > 0)
            {
                // Bit 2 ticks ChBDO2 and also enables CbDO2, so CbDO2 is disabled whenever the bit
                // is clear.
                ChBDO2.Checked = true;
                CbDO2.Enabled = true;

            }
            else
            {
                ChBDO2.Checked = false;
                CbDO2.Enabled = false;

            }


            ////////////////////чтение регистра 10 ////ADO2 PARAMETRS///////
            Int64 set234 = m100Variables[1].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);

            /////////////////////////чтение времени замедления///////////////

            textBox38.Text = Convert.ToString(set234 & 0x00FF);

            ///////////////////////положение выхода/////////////////
            if ((set234 & 0x0F00) > 0)
            {

                // Any of bits 8 to 11 of word 1 counts as On, and the low byte shown in textBox38
                // has no effect on it. For example, 0x0105 shows 5 and On.
                CbDO2.Text = "On";
            }
            else
            {

                CbDO2.Text = "Off";
            }

        }

        /// <summary>
        /// Reads one word from the block registered at the address held in serialportsettings, and
        /// sets the parity and stop-bit combo boxes from it.
        /// </summary>
        private void serialport()
        {



            CreateAndRegisterVariables100(serialportsettings, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attr1;


            /////////////////////////////параметры////////////
            Int64 paritychecks = m100Variables[0].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);

            // The checks run in sequence, so a later match overwrites an earlier one. With bits 0
            // and 4 both set the box shows Mark. "None" wins only when the low byte is zero apart
            // from the stop-bit flag, and other low-byte bits alone leave the previous text.
            if ((paritychecks & 0x0001) > 0)
            {

                comboBox4.Text = "Even";
            }

            if ((paritychecks & 0x0010) > 0)
            {

                comboBox4.Text = "Mark";
            }

            // The mask 0x00FD is the low byte without bit 1, so a word of 0x0002 still counts as
            // None.
            if ((paritychecks & 0x00FD) == 0)
            {
                comboBox4.Text = "None";
            }

            // Bit 1 picks the stop bits. Bit 1 is left out of the parity test above.
            if ((paritychecks & 0x02) > 0)
            {
                comboBox5.Text = "Two";
            }

            // The two stop-bit tests are complementary, so each call sets comboBox5 to exactly one
            // of Two or One.
            if ((paritychecks & 0x02) == 0)
            {
                comboBox5.Text = "One";
            }

            /////////////////////////////окончание параметры////////////

        }

        /// <summary>
        /// Works in two passes. The (45, 1) word enables or disables the controls for each mode,
        /// and the (22, 1) word then ticks the radio buttons for the modes in effect. Bits 0 to 4
        /// stand for the same five modes in both words.
        /// </summary>
        private void setmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attr1;


            ////////////////секция настроек мод///////////

            Int64 but5 = m100Variables[0].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);


            //////////////разлочивание верхней комфортной секции/////////////

            if ((but5 & 0x0001) > 0)
            {
                // Bit 0 turns seven controls on or off together, including radioButton17 and
                // radioButton14. Every control set here is set again in the else branch, so none
                // keeps a stale state.
                radioButton17.Enabled = true;

                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;

                radioButton14.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;


            }
            else
            {

                radioButton17.Enabled = false;

                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;

                radioButton14.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;



            }
            ////////////////////////////////////////
            ///////////


            if ((but5 & 0x0002) > 0)
            {
                // Bit 1 governs six controls, including radioButton18 and radioButton15.
                radioButton18.Enabled = true;

                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;

                radioButton15.Enabled = true;
                pictureBox3.Enabled = true;


            }
            else
            {

                radioButton18.Enabled = false;

                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;

                radioButton15.Enabled = false;
                pictureBox3.Enabled = false;


            }
            /////////////
            //////////


            if ((but5 & 0x0004) > 0)
            {
                // Bit 2 governs four controls, including radioButton19 and radioButton16.
                radioButton19.Enabled = true;

                pictureBox9.Enabled = true;

                radioButton16.Enabled = true;
                pictureBox2.Enabled = true;


            }
            else
            {

                radioButton19.Enabled = false;

                pictureBox9.Enabled = false;

                radioButton16.Enabled = false;
                pictureBox2.Enabled = false;



            }
            /////////////
            //////////


            if ((but5 & 0x0008) > 0)
            {
                // Bit 3 governs only radioButton20 and pictureBox8.
                radioButton20.Enabled = true;

                pictureBox8.Enabled = true;


            }
            else
            {

                radioButton20.Enabled = false;

                pictureBox8.Enabled = false;



            }
            //////////
            /////////


            if ((but5 & 0x0010) > 0)
            {
                // Bit 4 governs radioButton21 and three picture boxes.
                radioButton21.Enabled = true;

                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;


            }
            else
            {

                radioButton21.Enabled = false;

                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;



            }





            ///////////////////////////////////////секция текущих режимов/////////////////////////

            CreateAndRegisterVariables100(22, 1);
            // After this registration, index 0 is read again, now as the current-mode word rather
            // than the allowed-mode word.
            mDriver.UpdateItem(mStatusItem);


            ////////////////////// Mods Settings ///////////////////////////



            Int64 but = m100Variables[0].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);




            ////////////комфортный режим////////


            if ((but & 0x0001) > 0)
            {
                // Bits 0 to 2 each tick a pair of radio buttons, the same pairs whose Enabled
                // state bits 0 to 2 of the first word set above. Bits 3 and 4 each tick a single
                // button.
                radioButton14.Checked = true;
                radioButton17.Checked = true;
            }
            else
            {
                // Each else clears its buttons, so a word with no bit set leaves all of them
                // unchecked.
                radioButton14.Checked = false;
                radioButton17.Checked = false;
            }

            ////////экономичный режим//////

            if ((but & 0x0002) > 0)
            {
                radioButton15.Checked = true;
                radioButton18.Checked = true;
            }
            else
            {
                radioButton15.Checked = false;
                radioButton18.Checked = false;
            }


            ////////////стоп режим///////////

            if ((but & 0x0004) > 0)
            {
                radioButton16.Checked = true;
                radioButton19.Checked = true;
            }
            else
            {
                radioButton16.Checked = false;
                radioButton19.Checked = false;
            }
            ///////////режим защиты от обморожения/////

            if ((but & 0x0008) > 0)
            {
                radioButton20.Checked = true;
            }
            else
            {
                radioButton20.Checked = false;
            }

            ////////////передуйка/////

            if ((but & 0x0010) > 0)
            {
                radioButton21.Checked = true;
            }
            else
            {
                radioButton21.Checked = false;
            }








        }


        /// <summary>
        /// Copies the (45, 1) word that setmodes uses for enabling into check boxes. Bits 0 to 2
        /// each set a pair of boxes, and bits 3 and 4 one box each. Every box is cleared when its
        /// bit is 0.
        /// </summary>
        private void allowedmodes()
        {

            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attr1;

            /////////////////////////////регистр влияющий на секцию текущих режимов/////

            Int64 but5 = m100Variables[0].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);



            // For example, 0x0005 ticks checkBox3, checkBox4, checkBox24 and checkBox25 and clears
            // the other boxes.
            if ((but5 & 0x0001) > 0)//////////// защита чек бокса комфортный режим/////////
            {
                checkBox3.Checked = true;
                checkBox4.Checked = true;
            }
            else
            {
                checkBox3.Checked = false;
                checkBox4.Checked = false;

            }

            ////////////////защита чек бокса экономичный режим//////////
            if ((but5 & 0x0002) > 0)
            {
                checkBox22.Checked = true;
                checkBox23.Checked = true;
            }
            else
            {
                checkBox22.Checked = false;
                checkBox23.Checked = false;
            }

            ///////////защита чек бокса стоп режим ////////
            if ((but5 & 0x0004) > 0)
            {
                checkBox24.Checked = true;
                checkBox25.Checked = true;
            }
            else
            {
                checkBox24.Checked = false;
                checkBox25.Checked = false;
            }
            ////////защита чек бокса защита от обмординия///////
            if ((but5 & 0x0008) > 0)
            {
                checkBox26.Checked = true;
            }
            else
            {
                checkBox26.Checked = false;
            }
            ///////////защита чек бокса передуйка////////
            if ((but5 & 0x0010) > 0)
            {
                checkBox27.Checked = true;
            }
            else
            {
                checkBox27.Checked = false;
            }







        }





        /// <summary>
        /// Reads the (44, 1) word and maps seven of its bits to check boxes: bits 0 to 3 to
        /// checkBox5 through checkBox8, bit 7 to checkBox12, bit 8 to checkBox13 and bit 10 to
        /// checkBox2.
        /// </summary>
        private void allowedoperationsmodes()
        {



            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attr1;


            ////////////////секция настроек операционных режимов///////////



            Int64 but5 = m100Variables[0].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);

            //////////////////защита опции "Комфортный"//////////////

            if ((but5 & 0x0001) > 0)
            {
                checkBox5.Checked = true;
            }
            else
            {
                checkBox5.Checked = false;
            }

            //////////////////защита опции "Прекомфортный"//////////////
            if ((but5 & 0x0002) > 0)
            {
                checkBox6.Checked = true;
            }
            else
            {
                checkBox6.Checked = false;
            }

            //////////////////защита опции "Экономичный"//////////////
            if ((but5 & 0x0004) > 0)
            {
                checkBox7.Checked = true;
            }
            else
            {
                checkBox7.Checked = false;
            }

            //////////////////защита опции "Заморозка"//////////////
            if ((but5 & 0x0008) > 0)
            {
                checkBox8.Checked = true;
            }
            else
            {
                checkBox8.Checked = false;
            }

            //////////////////защита опции "Кнопка AUTO"//////////////
            if ((but5 & 0x0080) > 0)
            {
                checkBox12.Checked = true;
            }
            else
            {
                checkBox12.Checked = false;
            }

            //////////////////защита опции "Кнопка OPERACE"//////////////
            if ((but5 & 0x0100) > 0)
            {
                checkBox13.Checked = true;
            }
            else
            {
                checkBox13.Checked = false;
            }


            //////////////////защита опции "кнопка MODES"//////////////
            if ((but5 & 0x0400) > 0)
            {
                // 0x0400 is bit 10, and bit 9 (0x0200) is skipped. A word of 0x0581 ticks
                // checkBox5, checkBox12, checkBox13 and checkBox2.
                checkBox2.Checked = true;
            }
            else
            {
                checkBox2.Checked = false;
            }










        }





        /// <summary>
        /// Uses bit 0 of the (25, 1) word to choose which half of two group-box pairs can be used.
        /// When the bit is set, groupBox10 and groupBox13 are enabled. When it is clear, groupBox9
        /// and groupBox12 are enabled. The other box of each pair is always disabled.
        /// </summary>
        private void presencemode()
        {







            // playpresencemode stays 0 while the group boxes change and is set to 1 just before
            // the method returns.
            playpresencemode = 0;



            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attr1;




            Int64 but6 = m100Variables[0].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);

            if ((but6 & 0x0001) > 0)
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


                groupBox12.Enabled = true;
                groupBox13.Enabled = false;

            }



            playpresencemode = 1;
        }


        /// <summary>
        /// Reads bits 8 and 10 of the (25, 1) word. Bit 8 picks Regulation enable or disable, and
        /// bit 10 picks Normally open or Normally close. Each combo box is set whichever way its
        /// bit lies.
        /// </summary>
        private void inputss()
        {


            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attr1;


            //////////wea//////////// 
            Int64 but7 = m100Variables[0].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);

            if ((but7 & 0x0100) > 0)
            {
                comboBox6.Text = "Regulation enable";
            }
            else
            {
                comboBox6.Text = "Regulation disable";
            }


            if ((but7 & 0x0400) > 0)
            {
                comboBox8.Text = "Normally open";
            }
            else
            {
                comboBox8.Text = "Normally close";
            }

            /////////wea///////////////

        }


        /// <summary>
        /// Fills the regulator page from two blocks, (25, 4) and (36, 8). Their words carry flags,
        /// selectors in a low byte, plain counts and pairs of byte values. Temperatures are signed
        /// hundredths, and several times are in tenths.
        /// </summary>
        private void regulatorsett()
        {

            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attr1;


            //////////reg reg par 11000//////////// 
            Int64 but7 = m100Variables[0].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);

            // Bits 0 and 1 each choose between two radio buttons, so one button of each pair is
            // always set. For example, 0x0002 gives Hotel and Absolute.
            if ((but7 & 0x0001) > 0)
            {
                RbPmResidential.Checked = true;
            }
            else
            {
                RbPmHotel.Checked = true;
            }


            if ((but7 & 0x0002) > 0)
            {
                RbTcAbsolute.Checked = true;
            }
            else
            {
                RbTcRelative.Checked = true;
            }

            // Bits 4 and 5 only ever tick RbVeOn and RbValvePolNOproFC. When a bit is 0, that
            // button is left as it was.
            if ((but7 & 0x0010) > 0)
            {
                RbVeOn.Checked = true;

            }


            if ((but7 & 0x0020) > 0)
            {
                RbValvePolNOproFC.Checked = true;

            }


            //////////reg reg par 11001 = 25001//////////// 

            Int64 but8 = m100Variables[1].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);

            // Index 1 is in tenths, so 25 shows as 2.5.
            double ggg = Convert.ToDouble(but8) / 10;
            TbPband.Text = String.Format("{0:F1}", ggg);



            Int64 but9 = m100Variables[2].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);
            // Index 2 is shown as a whole number, with no scaling.
            TbIconst.Text = String.Format("{0:F0}", but9);

            Int64 but19 = m100Variables[3].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);

            // Only the low byte of index 3 matters. The values 0, 1 and 2 each choose one of three
            // buttons, and any other value changes none.
            if ((but19 & 0x00FF) == 0)
            {
                RbFloorControl.Checked = true;
            }


            if ((but19 & 0x00FF) == 1)
            {
                RbIRCExternal.Checked = true;
            }

            if ((but19 & 0x00FF) == 2)
            {
                RbIRCAverage.Checked = true;
            }


            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);


            ////////////////////////////////////////////////



            //////////корр темп//////////// 
            Int64 but10 = m100Variables[0].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);


            // The Int16 cast makes the correction signed: raw 0xFFEC reads as -20 and shows -0.20,
            // while raw 20 shows 0.20. Index 1 below is handled the same way.
            long ii = (Int16)but10;

            double p = Convert.ToDouble(ii) / 100;
            TbTempSensCorr.Text = String.Format("{0:F2}", p);

            //////////корр набр темп//////////// 
            Int64 but11 = m100Variables[1].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);


            long kk = (Int16)but11;

            double q = Convert.ToDouble(kk) / 100;
            TbOutTempSensCorr.Text = String.Format("{0:F2}", q);

            ////////корр шаг и врем шаг////
            Int64 but12 = m100Variables[2].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);
            Int64 o = but12;
            // Index 2 packs two values: the low byte in hundredths and the high byte as a whole
            // number. 0x0A32 shows a step of 0.50 and a time step of 10.
            double r = (Convert.ToDouble(o & 0x00FF)) / 100;
            TbTempStep.Text = String.Format("{0:F2}", r);

            Int64 p1 = but12;
            double s = Convert.ToDouble((p1 & 0xFF00) >> 8); ;
            TbTimeSchedStep.Text = String.Format("{0:F0}", s);

            ///////////корр настр/////// 

            Int64 but13 = m100Variables[4].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);

            // All four boxes are cleared first and then ticked from bits 0 to 3 of index 4, so any
            // box whose bit is 0 ends unchecked.
            ChbSmTemp.Checked = false; ChbSmOutTemp.Checked = false; ChbSmTime.Checked = false; ChBSmRegTemp.Checked = false;

            if ((but13 & 0x0001) > 0)
            {
                ChbSmTemp.Checked = true;
            }
            if ((but13 & 0x0002) > 0)
            {
                ChbSmOutTemp.Checked = true;

            }
            if ((but13 & 0x0004) > 0)
            {
                ChbSmTime.Checked = true;

            }
            if ((but13 & 0x0008) > 0)
            {
                ChBSmRegTemp.Checked = true;

            }
            ///////////мониторинг/////// 

            Int64 but14 = m100Variables[5].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);

            Int64 q1 = but14;
            // The low byte of index 5 is divided by 10 and then shown with no decimals, so 50
            // shows as 5. The high byte is shown as it is.
            double t = (Convert.ToDouble(q1 & 0x00FF)) / 10;
            TbShowTime.Text = String.Format("{0:F0}", t);

            Int64 r1 = but14;
            double u = Convert.ToDouble((r1 & 0xFF00) >> 8); ;
            TbEditReturnTime.Text = String.Format("{0:F0}", u);

            //////////быстрая Φунк////////
            Int64 but16 = m100Variables[6].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);

            // Low byte of index 6: 0 gives None, 1 Presence and 2 Fan mode, and other values leave
            // CbQuickEditMode's text. The high byte, read below, goes to TbChangeOverPeriod.
            if (((but16 & 0x00FF) == 0))
            {
                CbQuickEditMode.Text = "None";
            }


            if (((but16 & 0x00FF) == 1))
            {
                CbQuickEditMode.Text = "Presence";
            }

            if (((but16 & 0x00FF) == 2))
            {
                CbQuickEditMode.Text = "Fan mode";
            }



            Int64 r2 = but16;
            double v = Convert.ToDouble((r2 & 0xFF00) >> 8);
            TbChangeOverPeriod.Text = String.Format("{0:F0}", v);

            ////////Длит задержки и длит долгой задерж////

            Int64 but17 = m100Variables[7].GetInt64(ValueSelection.High, out attr1, ValueTransformation.PreserveRawValues);

            Int64 q2 = but17;
            // Index 7 holds two values in tenths: the low byte for TbLongPushTime and the high
            // byte for TbSuperLongPushTime. 0x3214 shows 2.0 and 5.0.
            double w = (Convert.ToDouble(q2 & 0x00FF)) / 10;
            TbLongPushTime.Text = String.Format("{0:F1}", w);

            Int64 r3 = but17;
            double x = (Convert.ToDouble((r3 & 0xFF00) >> 8)) / 10;
            TbSuperLongPushTime.Text = String.Format("{0:F1}", x);

        }



        /// <summary>
        /// Runs the reader for the page just selected: index 0 runs presencemode and allowedmodes,
        /// 1 allowedoperationsmodes, 2 regulatorsett, 3 temperature, 4 inputss, 5 outputs and 6
        /// serialport. The ifs are independent, but at most one matches, and any other index reads
        /// nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {







            if (tabControl1.SelectedIndex == 3)
            {//////temperature changes


                temperature();
            }

            if (tabControl1.SelectedIndex == 5)
            {//////outputss changes




                // outputsplay is 0 while outputs sets checkBox20, ChBDO2 and CbDO2, and goes back
                // to 1 once it returns.
                outputsplay = 0;

                outputs();

                outputsplay = 1;
            }

            /////////////////////////////режимы да ответы../////////////////////////////////////////////////    

            if (tabControl1.SelectedIndex == 0)
            {
                playpresencemode = 0;
                presencemode();
                // presencemode has already set playpresencemode back to 1 before it returns, so
                // allowedmodes runs with the field at 1.
                allowedmodes();////////////////

                playpresencemode = 1;
            }

            if (tabControl1.SelectedIndex == 2)
            {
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





        }

        /// <summary>
        /// The click only hands 1 to SetRelayValue. The button's colour is not changed here but by
        /// timer1_Tick, from bit 1 of register 10.
        /// </summary>
        private void btoutheat_Click(object sender, EventArgs e)
        {
            SetRelayValue(1);


        }






    }
}
