/*
 * Reads and writes the holding registers of one Modbus module, the station given by
 * adresamoduluUS100, and shows them on the form. A timer tick polls registers through Register and
 * Popis on channel kanal, then decodes the bits, the BCD clock bytes, the signed percent bytes and
 * the hundredths-of-a-degree temperatures into the controls. The settings readers each build a
 * fresh register block with CreateAndRegisterVariables100, ask mDriver to update mStatusItem, and
 * then decode m100Variables by index. The write helpers read mStatus, change its value and write
 * it back. m100Variables, mStatus and mStatusItem are replaced on every block build, so each
 * reader has to decode the array right after its own build call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Drawing;

namespace Caldelio
{
    public partial class FormUS100 : Form
    {
        /// <summary>
        /// Builds one variable per register from startadress to startadress+length-1 on this
        /// module, plus mStatus for the first register, and registers all of them with mDriver in a
        /// single list.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length) // vytvorenie premennych a ich registracia
        {
            int i;

            // The array is replaced on every call. With length 0 it is empty, the loop never runs,
            // mStatus keeps its previous object and an empty list is registered.
            m100Variables = new Int64CommunicationVariable[length];

            UpdaterItemsList temporaryListOI1 = new UpdaterItemsList();

            for (i = 0; i < length; ++i)
            {
                // mStatus is recreated only on the first pass. Every element gets its index as its
                // name, so names repeat from block to block.
                if (i == 0) mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite);
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite);

                // A new address object is made for each register. Only register 0 shares its
                // object, with mStatus.
                ModbusHWAddress homeaddress = new ModbusHWAddress();
                homeaddress.StationNumber = Convert.ToByte(adresamoduluUS100);
                homeaddress.AnalogType = AnalogType.INT16;
                homeaddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;

                // Each element starts one register further on, and its quantity covers the rest of
                // the block. With startadress 11 and length 9, element 0 reads 11 with quantity 9
                // and element 8 reads 19 with quantity 1.
                homeaddress.ReadStartingAddress = (ushort)(startadress + i);
                homeaddress.ReadQuantityInputs = (ushort)(length - i);

                if (i == 0)
                {
                    // mStatus gets the same address object as element 0, so mStatusItem spans the
                    // whole block. Callers ask mDriver to update only mStatusItem and then read
                    // the array elements.
                    mStatus.CommunicationParameters = homeaddress;
                    mStatusItem = new UpdaterItem(mStatus);
                    temporaryListOI1.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = homeaddress;
                UpdaterItem item = new UpdaterItem(m100Variables[i]);
                temporaryListOI1.Add(item);
            }
            // The list holds mStatusItem first, then the array items in register order.
            mDriver.RegisterData(temporaryListOI1);
        }
        private void FormUS100_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases this module's register blocks in frmTransfer. Each call gives the module
            // address, a start register and a count, so (7, 8) covers registers 7 to 14 and (49,
            // 4) covers 49 to 52.
            frmTransfer.BlockRemove(adresamoduluUS100, 1, 1);
            frmTransfer.BlockRemove(adresamoduluUS100, 3, 1);
            frmTransfer.BlockRemove(adresamoduluUS100, 4, 1);
            frmTransfer.BlockRemove(adresamoduluUS100, 7, 8);
            frmTransfer.BlockRemove(adresamoduluUS100, 21, 5);
            frmTransfer.BlockRemove(adresamoduluUS100, 49, 4);

            // After the blocks are released, the module's entry for channel kanal is removed
            // through a Popis instance.
            Popis a1 = new Popis();
            a1.Remove(kanal, adresamoduluUS100);
        }
        /// <summary>
        /// Toggles the bits in mask within the register held by mStatus. If any mask bit is set,
        /// all mask bits are cleared; otherwise all are set. With value 0x05 and mask 0x04 the
        /// result is 0x01, and with value 0x01 it is 0x05.
        /// </summary>
        private void SetRelayValue(long mask) // nastavenie hodnoty
        {
            // Locks on the form instance, as SetValue does, so two locked writers can't interleave
            // the read-modify-write of mStatus. SetMaskValue does not take this lock.
            System.Threading.Monitor.Enter(this);
            try
            {

            // CreateAndRegisterVariables is called with 6 before anything else, so the update and
            // the write below go to the mStatusItem in place after that call.
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long value;
            // The raw value is read after the update. Its attributes are passed back unchanged in
            // the write.
            value = mStatus.GetInt64(ValueSelection.Raw, out attributes);

            if ((value & mask) > 0)

                value = value & ~mask;

            else
                value = value | mask;

            // The new value is stored as the requested value, and WriteItem sends mStatusItem to
            // the module.
            mStatus.SetInt64Value(ValueSelection.Requested, value, attributes); ;
            mDriver.WriteItem(mStatusItem);

            }
            finally
            {
            System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Clears the mask bits and then ORs in setvalue, which is not limited to the mask. With
        /// value 0x00F3, mask 0x000F and setvalue 0x0005 the result is 0x00F5. The target register
        /// comes from adresa through CreateAndRegisterVariables.
        /// </summary>
        private void SetMaskValue(long mask, ushort setvalue, int adresa) // nastavenie hodnoty
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long value;
            value = mStatus.GetInt64(ValueSelection.Raw, out attributes);

            value &= ~mask;
            value |= setvalue;

            mStatus.SetInt64Value(ValueSelection.Requested, value, attributes); ;
            mDriver.WriteItem(mStatusItem);
        }
        /// <summary>
        /// Writes hodnota over the whole register. The current value is read only to get the
        /// attributes for the write, and the read value is then discarded.
        /// </summary>
        private void SetValue(long hodnota, int adresa) // nastavenie hodnoty
        {
            System.Threading.Monitor.Enter(this);
            try
            {

            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long value;
            value = mStatus.GetInt64(ValueSelection.Raw, out attributes);

            value = hodnota;

            mStatus.SetInt64Value(ValueSelection.Requested, value, attributes); ;
            mDriver.WriteItem(mStatusItem);

            }
            finally
            {
            System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Polls the module on each tick. adc is moved from register to register with Update, and
        /// each result goes to the form and, for some values, to a numbered slot of the Popis
        /// instance b1.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Register adc = new Register (kanal, adresamoduluUS100, 1);
            Popis b1 = new Popis();

            // A zero in register 1 is shown as disconnected, and any other value as connected. The
            // rest of the tick still runs either way.
            if(adc.LongValue == 0) toolStripStatusLabel1.Text = "Disconnected!!!";
            else toolStripStatusLabel1.Text = "Connected...";

            adc.Update(kanal, adresamoduluUS100, 3);
            // Bit 15 (0x8000) of register 3 shows or hides pbFirstStart.
            if ((adc.LongValue & 0x8000) > 0) pbFirstStart.Visible = true;
            else pbFirstStart.Visible = false;

            adc.Update(kanal, adresamoduluUS100, 4);
            long fc4 = adc.LongValue;

            adc.Update(kanal, adresamoduluUS100, 5);
            long fc3 = adc.LongValue;

            // Registers 4 and 5 are added and shown as one number. With 120 and 30 the label shows
            // 150.
            fc4 += fc3;

            label30.Text = fc4.ToString();

            // The bits of register 7 map to b1 slots as 0x001→3, 0x002→4, 0x004→5, 0x100→0,
            // 0x400→1 and 0x800→2. A set bit colours its button light green and sends "1"; a clear
            // bit resets the colour and sends "0".
            adc.Update(kanal, adresamoduluUS100, 7);// stavove informacie nastavitelnych vstupov a vystupov
            if ((adc.LongValue & 1) > 0)
            {
                btoutheat.BackColor = Color.LightGreen;
                b1.Update(kanal, adresamoduluUS100, "1", 3);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;
                b1.Update(kanal, adresamoduluUS100, "0", 3);
            }
            if ((adc.LongValue & 2) > 0)
            {
                btSBUP.BackColor = Color.LightGreen;
                b1.Update(kanal, adresamoduluUS100, "1", 4);
            }
            else
            {
                btSBUP.BackColor = Color.Empty;
                b1.Update(kanal, adresamoduluUS100, "0", 4);
            }
            if ((adc.LongValue & 4) > 0)
            {
                BtSBDOWN.BackColor = Color.LightGreen;
                b1.Update(kanal, adresamoduluUS100, "1", 5);
            }
            else
            {
                BtSBDOWN.BackColor = Color.Empty;
                b1.Update(kanal, adresamoduluUS100, "0", 5);
            }
            if ((adc.LongValue & 0x100) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                b1.Update(kanal, adresamoduluUS100, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                b1.Update(kanal, adresamoduluUS100, "0", 0);
            }
            if ((adc.LongValue & 0x400) > 0)
            {
                btHEAT.BackColor = Color.LightGreen;
                b1.Update(kanal, adresamoduluUS100, "1", 1);
            }
            else
            {
                btHEAT.BackColor = Color.Empty;
                b1.Update(kanal, adresamoduluUS100, "0", 1);
            }
            if ((adc.LongValue & 0x800) > 0)
            {
                BtCOOL.BackColor = Color.LightGreen;
                b1.Update(kanal, adresamoduluUS100, "1", 2);
            }
            else
            {
                BtCOOL.BackColor = Color.Empty;
                b1.Update(kanal, adresamoduluUS100, "0", 2);
            }

            //cas kalendar

            adc.Update (kanal, adresamoduluUS100, 49);
            // Each byte of registers 49 to 51, and the low byte of 52, holds two BCD digits: the
            // low nibble is units and the high nibble is tens. For register 49 = 0x4537, r1 = 7 +
            // 3·10 = 37 and minaz = 5 + 4·10 = 45.
            double r1 = (adc.LongValue & 0x0F) + ((adc.LongValue & 0xF0) >> 4) * 10;
            // Seconds and minutes are padded to two digits. Hours (r2) are not, so 0x0009 in
            // register 50 shows as "9:45:37".
            if (r1 < 10) cassec = "0" + Convert.ToString(r1);
            else cassec = Convert.ToString(r1);
            double minaz = ((adc.LongValue & 0x0F00) >> 8) + ((adc.LongValue & 0xF000) >> 12) * 10;
            if (minaz < 10) casmin = "0" + Convert.ToString(minaz);
            else casmin = Convert.ToString(minaz);

            adc.Update(kanal, adresamoduluUS100, 50);

            double r2 = (adc.LongValue & 0x0F) + ((adc.LongValue & 0xF0) >> 4) * 10;
            textBox52.Text = Convert.ToString(r2) + ":" + casmin + ":" + cassec;

            // The high byte of register 50 is the day of the week, shown as Monday to Sunday for
            // values 1 to 7. Any other value leaves textBox51 as it was.
            double r4 = ((adc.LongValue & 0x0F00) >> 8) + ((adc.LongValue & 0xF000) >> 12) * 10;

            adc.Update(kanal, adresamoduluUS100, 51);
            // Register 51 supplies the two date parts r3 (low byte) and r5 (high byte), and the
            // low byte of register 52 supplies the two-digit year r6.
            double r3 = (adc.LongValue & 0x0F) + ((adc.LongValue & 0xF0) >> 4) * 10;
            double r5 = ((adc.LongValue & 0x0F00) >> 8) + ((adc.LongValue & 0xF000) >> 12) * 10;

            adc.Update(kanal, adresamoduluUS100, 52);
            double r6 = (adc.LongValue & 0x0F) + ((adc.LongValue & 0xF0) >> 4) * 10;

            if (r4 == 1) textBox51.Text = "Monday";
            else
            {
                if (r4 == 2) textBox51.Text = "Tuesday";
                else
                {
                    if (r4 == 3) textBox51.Text = "Wednesday";
                    else
                    {
                        if (r4 == 4) textBox51.Text = "Thursday";
                        else
                        {
                            if (r4 == 5) textBox51.Text = "Friday";
                            else
                            {
                                if (r4 == 6) textBox51.Text = "Saturday";
                                else
                                {
                                    if (r4 == 7) textBox51.Text = "Sunday";
                                }
                            }
                        }
                    }
                }
            }
            // The date is written as r3, r5 and 2000 + r6 joined with dots. The year is always
            // placed in the 2000s.
            textBox50.Text = Convert.ToString(r3) + "." + r5 + "." + Convert.ToString(2000 + r6); //  datume tb50

            // While checkBox28 is ticked, the edit fields are refilled from the PC clock on every
            // tick. DayOfWeek.ToString gives the English day name.
            if (checkBox28.Checked)
            {
                textBox47.Text = DateTime.Now.Second.ToString().ToString();
                textBox48.Text = DateTime.Now.Minute.ToString();
                textBox49.Text = DateTime.Now.Hour.ToString();

                textBox46.Text = DateTime.Now.Day.ToString();
                textBox45.Text = DateTime.Now.Month.ToString();
                textBox44.Text = DateTime.Now.Year.ToString();
                comboBox14.Text = DateTime.Now.DayOfWeek.ToString(); // zobrazenie
            }
           
            // cas a kalendar

            adc.Update(kanal, adresamoduluUS100, pidoutputheat + 1);
            // Takes the low byte of the register after pidoutputheat and reads it as a signed
            // byte, so 0x00F6 shows as -10%.
            long r = (Int16)adc.LongValue &0xFF ;
            sbyte j = (sbyte)r;
            textBox4.Text = Convert.ToString(j) +"%";

            adc.Update(kanal, adresamoduluUS100, pidoutputcool + 1);
            // For cooling the high byte is used. With 0xEC00 the mask and shift give 236, and the
            // sbyte cast turns that into -20%.
            long c = (Int16)adc.LongValue & 0xFF00;
            c >>= 8;
            sbyte k = (sbyte)c;
            textBox5.Text = Convert.ToString(k) + "%";

            adc.Update(kanal, adresamoduluUS100, 9);// rotacna vzdialenost
            // The low byte of register 9 is shown as a signed percent and also sent to b1 slot 6.
            long d = (Int16)adc.LongValue & 0xFF;
            sbyte l = (sbyte)d;
            TbSBposition.Text = Convert.ToString(l) + "%";
            b1.Update(kanal, adresamoduluUS100, Convert.ToString(l), 6);

            //vstupne teploty

            adc.Update(kanal, adresamoduluUS100, 21);
            // The Int16 cast sign-extends the register. ~v + 1 equals -v, so dividing by -100
            // gives v/100. Raw 2150 gives 21.50, and raw 0xF830 (-2000) gives -20.00.
            long vnnp = (Int16)adc.LongValue;
            double vnn = Convert.ToDouble(~vnnp + 1) / -100;

            // F2 formats with the current culture, so the decimal separator sent to b1 slot 7
            // follows the PC's regional settings.
            textBox23.Text = String.Format("{0:F2}", vnn) + "°C";
            b1.Update(kanal, adresamoduluUS100, String.Format("{0:F2}", vnn), 7);

            adc.Update(kanal, adresamoduluUS100, 22);
            long vkp = (Int16)adc.LongValue;
            double vk = Convert.ToDouble(~vkp + 1) / -100;

            // Register 22 uses the same scale, but its text box gets no °C suffix. The value also
            // goes to b1 slot 8.
            textBox24.Text = String.Format("{0:F2}", vk);
            b1.Update(kanal, adresamoduluUS100, String.Format("{0:F2}", vk), 8);

            adc.Update(kanal, adresamoduluUS100, 25); // aktivny rezim

            // Only the lowest set bit of register 25 picks the mode. If none of bits 0x01, 0x02 or
            // 0x04 is set, the previous text stays.
            if ((adc.LongValue & 0x01) > 0) TbActRegMode.Text = "Comfort/Day";
            else if ((adc.LongValue & 0x02) > 0) TbActRegMode.Text = "Precomfort/Night";
            else if ((adc.LongValue & 0x04) > 0) TbActRegMode.Text = "Economy/Depress";
        
            // Registers 13, 14 and 12 are signed hundredths of a degree and are decoded the same
            // way as register 21.
            adc.Update(kanal, adresamoduluUS100, 13);// nastavena teplota komfort
            long scomp = (Int16)adc.LongValue;
            double scomps = Convert.ToDouble(~scomp+1) / -100;
            textBox19.Text = String.Format("{0:F2}", scomps) + "°C";

            adc.Update(kanal, adresamoduluUS100, 14);
            long splintp = (Int16)adc.LongValue;
            double splint = Convert.ToDouble(~splintp + 1) / -100;
            textBox20.Text = String.Format("{0:F2}", splint) + "°C";

            adc.Update(kanal, adresamoduluUS100, 12);
            long spointp = (Int16)adc.LongValue;
            double spoint = Convert.ToDouble(~spointp + 1) / -100;
            textBox36.Text = String.Format("{0:F2}", spoint) + "°C";
        }
        /// <summary>
        /// Loads temperature settings from two blocks: registers 11 to 19, then 32 to 38. Each is
        /// read as a signed 16-bit value in hundredths, so raw -350 shows as -3.50.
        /// </summary>
        private void temperature()
        {
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long value;
            // Array index plus the start address gives the register: index 0 is 11, and indices 3
            // to 8 are 14 to 19. Indices 1 and 2 (registers 12 and 13) are not shown here.
            value = (Int16)m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);
            double teplotanacor = Convert.ToDouble(value) / 100;
            TbSetTempCorrection.Text = String.Format("{0:F2}", teplotanacor);

            value = (Int16)m100Variables[3].GetInt64(ValueSelection.Raw, out attributes);
            double denkomfort = Convert.ToDouble(value) / 100;
            TbSetDayHeatingTemp.Text = String.Format("{0:F2}", denkomfort);

            value = (Int16)m100Variables[4].GetInt64(ValueSelection.Raw, out attributes);
            double nockomfort = Convert.ToDouble(value) / 100;
            TbSetNightHeatingTemp.Text = String.Format("{0:F2}", nockomfort);

            value = (Int16)m100Variables[5].GetInt64(ValueSelection.Raw, out attributes);
            double denpreh = Convert.ToDouble(value) / 100;
            TbSetDepressionHeatingTemp.Text = String.Format("{0:F2}", denpreh);

            value = (Int16)m100Variables[6].GetInt64(ValueSelection.Raw, out attributes);
            double denchlad = Convert.ToDouble(value) / 100;
            SetDayCoolingTemp.Text = String.Format("{0:F2}", denchlad);

            value = (Int16)m100Variables[7].GetInt64(ValueSelection.Raw, out attributes);
            double nochlad = Convert.ToDouble(value) / 100;
            TbSetNightCoolingTemp.Text = String.Format("{0:F2}", nochlad);

            value = (Int16)m100Variables[8].GetInt64(ValueSelection.Raw, out attributes);
            double nochladpreh = Convert.ToDouble(value) / 100;
            TbSetDepressionCoolingTemp.Text = String.Format("{0:F2}", nochladpreh);

            // Rebuilding the block replaces m100Variables, so from here on index 0 is register 32
            // and indices 1 to 3 are registers 33 to 35.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);

            value = (Int16)m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);
            // Register 32 is divided by -100, so its sign is flipped: raw 150 shows as -1.50.
            double minrelcor = Convert.ToDouble(value) / -100;
            TbMinRelativeTempCorrection.Text = String.Format("{0:F2}", minrelcor);


            // The formatted text, not the number, is kept in valueminreltempcorr. It is taken
            // after formatting, so it matches the box exactly.
            valueminreltempcorr = TbMinRelativeTempCorrection.Text;

            value = (Int16)m100Variables[1].GetInt64(ValueSelection.Raw, out attributes);
            double maxrelcor = Convert.ToDouble(value) / 100;
            TbMaxRelativeTempCorrection.Text = String.Format("{0:F2}", maxrelcor);


            // The same is done for the maximum correction, kept in valuemaxreltempcorr.
            valuemaxreltempcorr = TbMaxRelativeTempCorrection.Text;

            value = (Int16)m100Variables[2].GetInt64(ValueSelection.Raw, out attributes);
            double minsetvaltemp = Convert.ToDouble(value) / 100;
            TbMinUserSettingsTemp.Text = String.Format("{0:F2}", minsetvaltemp);

            value = (Int16)m100Variables[3].GetInt64(ValueSelection.Raw, out attributes);
            double maxsetvaltemp = Convert.ToDouble(value) / 100;
            TbMaxUserSettingsTemp.Text = String.Format("{0:F2}", maxsetvaltemp);
        }
        /// <summary>
        /// Reads registers 9 and 10 for manual control. Bits 0x0002 and 0x0040 of register 9 set
        /// the heat and blind check boxes.
        /// </summary>
        private void outputs()
        {
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long value;
            value = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);
            if ((value & 0x0002) > 0) ChbManualControlHeat.Checked = true;
            else ChbManualControlHeat.Checked = false;
            if ((value & 0x0040) > 0) ChbManualBlind.Checked = true;
            else ChbManualBlind.Checked = false;

            value = m100Variables[1].GetInt64(ValueSelection.Raw, out attributes);
            // Register 10 is not sign-extended. The low byte is the heat value and the high byte
            // the blind value, each shown as 0 to 255, so 0x3250 shows heat 80 and blind 50.
            TbManualHeat.Text = Convert.ToString(value & 0x00FF);
            TbManualBlind.Text = Convert.ToString((value & 0xFF00) >> 8);
        }
        /// <summary>
        /// Reads the single register at serialportsettings and sets the parity and stop-bit combo
        /// boxes from its bits.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables100(serialportsettings, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long value;
            value = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);
            // The checks run in order and later matches overwrite earlier ones. Bit 0x10 wins over
            // 0x01, and None is shown when neither 0x01 nor 0x10 is set.
            if ((value & 0x0001) > 0) this.comboBox4.Text = "Even";
            if ((value & 0x0010) > 0) this.comboBox4.Text = "Mark";
            if ((value & 0x0011) == 0) this.comboBox4.Text = "None";

            // Bit 0x0002 alone picks the stop bits: set means Two, clear means One. Exactly one of
            // the two lines applies.
            if ((value & 0x0002) > 0) this.comboBox5.Text = "Two";
            if ((value & 0x0002) == 0) this.comboBox5.Text = "One";

        }
        /// <summary>
        /// Register 45 enables or disables each mode's radio button and picture boxes by bit (0x01
        /// to 0x10). Register 22 then checks the radio buttons whose bits are set.
        /// </summary>
        private void setmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long value;
            value = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);

            // Bits 0x01, 0x02 and 0x04 each control two radio buttons and their pictures. Bits
            // 0x08 and 0x10 each control one radio button with its pictures.
            if ((value & 0x0001) > 0)
            {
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

            if ((value & 0x0002) > 0)
            {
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

            if ((value & 0x0004) > 0)
            {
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

            if ((value & 0x0008) > 0)
            {
                radioButton20.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                radioButton20.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((value & 0x0010) > 0)
            {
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

            // This second block replaces m100Variables, so index 0 now holds register 22, the
            // selected modes, and no longer register 45.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);

            value = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);

            // Each bit sets both radio buttons of the pair to the same Checked state, using the
            // same bit pairing as the enable step above.
            if ((value & 0x0001) > 0)
            {
                radioButton14.Checked = true;
                radioButton17.Checked = true;
            }
            else
            {
                radioButton14.Checked = false;
                radioButton17.Checked = false;
            }

            if ((value & 0x0002) > 0)
            {
                radioButton15.Checked = true;
                radioButton18.Checked = true;
            }
            else
            {
                radioButton15.Checked = false;
                radioButton18.Checked = false;
            }

            if ((value & 0x0004) > 0)
            {
                radioButton16.Checked = true;
                radioButton19.Checked = true;
            }
            else
            {
                radioButton16.Checked = false;
                radioButton19.Checked = false;
            }

            if ((value & 0x0008) > 0)
            {
                radioButton20.Checked = true;
            }
            else
            {
                radioButton20.Checked = false;
            }

            if ((value & 0x0010) > 0)
            {
                radioButton21.Checked = true;
            }
            else
            {
                radioButton21.Checked = false;
            }
        }
        /// <summary>
        /// Reads the same register 45 as setmodes, but shows each allowed-mode bit as check boxes
        /// instead of enabling controls. Bits 0x01 to 0x04 drive two boxes each, and 0x08 and 0x10
        /// drive one each.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long value;
            value = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);

            if ((value & 0x0001) > 0)
            {
                checkBox3.Checked = true;
                checkBox4.Checked = true;
            }
            else
            {
                checkBox3.Checked = false;
                checkBox4.Checked = false;
            }

            if ((value & 0x0002) > 0)
            {
                checkBox22.Checked = true;
                checkBox23.Checked = true;
            }
            else
            {
                checkBox22.Checked = false;
                checkBox23.Checked = false;
            }

            if ((value & 0x0004) > 0)
            {
                checkBox24.Checked = true;
                checkBox25.Checked = true;
            }
            else
            {
                checkBox24.Checked = false;
                checkBox25.Checked = false;
            }

            if ((value & 0x0008) > 0)
            {
                checkBox26.Checked = true;
            }
            else
            {
                checkBox26.Checked = false;
            }

            if ((value & 0x0010) > 0)
            {
                checkBox27.Checked = true;
            }
            else
            {
                checkBox27.Checked = false;
            }
        }
        /// <summary>
        /// Register 44 holds one permission bit per editable setting. Bits 0x0001 to 0x0100 and
        /// 0x0400 each drive one check box, and bit 0x0200 is not mapped to any control.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long value;
            value = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);

            if ((value & 0x0001) > 0) ChbEditModesTempCorr.Checked = true;
            else ChbEditModesTempCorr.Checked = false;

            if ((value & 0x0002) > 0) ChbEditModesDayTemp.Checked = true;
            else ChbEditModesDayTemp.Checked = false;

            if ((value & 0x0004) > 0) ChbEditModesNightTemp.Checked = true;
            else ChbEditModesNightTemp.Checked = false;

            if ((value & 0x0008) > 0) ChbEditModesDepressTemp.Checked = true;
            else ChbEditModesDepressTemp.Checked = false;

            if ((value & 0x0010) > 0) ChbEditModesCoolDayTemp.Checked = true;
            else ChbEditModesCoolDayTemp.Checked = false;

            if ((value & 0x0020) > 0) ChbEditModesCoolNightTemp.Checked = true;
            else ChbEditModesCoolNightTemp.Checked = false;

            if ((value & 0x0040) > 0) ChbEditModesCoolDepressTemp.Checked = true;
            else ChbEditModesCoolDepressTemp.Checked = false;

            if ((value & 0x0080) > 0) ChbEditModesTime.Checked = true;
            else ChbEditModesTime.Checked = false;

            if ((value & 0x0100) > 0) ChbEditModesPresenceMode.Checked = true;
            else ChbEditModesPresenceMode.Checked = false;

            if ((value & 0x0400) > 0) ChbEditModesTimeProgram.Checked = true;
            else ChbEditModesTimeProgram.Checked = false;

        }
        /// <summary>
        /// Reads register 25, the same mode register the timer decodes. When bit 0x01 is set,
        /// groupBox10 and groupBox13 are enabled and 9 and 12 disabled; otherwise the reverse.
        /// </summary>
        private void presencemode()
        {
            // playpresencemode is 0 while the group boxes are switched. It becomes 1 only after
            // the method completes, so it stays 0 if any step throws.
            playpresencemode = 0;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            long value;
            value = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes);

            if ((value & 0x01) > 0)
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
    }
}
