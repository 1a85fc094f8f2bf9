/*
 * Keeps the form's view of one module in step with values read through the communication layer,
 * keyed by channel kanal and module address adresamoduluMaxiMulti. ReadingTimer_Tick runs the
 * periodic pass: it sets the status strip from register 1, then calls ReadDO, ReadDI, ReadAI1,
 * ReadAI2 and ReadLatchDI in that order. ReadAIRange separately decodes four 16-bit words of range
 * codes, one hex nibble per input, into the range number, range text and unit label of analog
 * inputs 1 to 16. ReadDO mirrors 32 output bits from registers 24 and 25 into buttons and check
 * boxes, and copies each bit as "1" or "0" into Popis at indices 32 to 63. When the form closes,
 * the blocks registered through frmTransfer for this address are removed, and so is the Popis
 * entry for this channel and address.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using DataAccess = ESG.RcWare.SCADA.Runtime.Shared.Data;

using System.Data; 

#endregion


namespace Caldelio 
{
    public partial class FormMaxiMulti : System.Windows.Forms.Form
    {


        /*-----------------------------------------------------------*/
        /*- **Description:  Read Range of Analog Inputs            **-*/
        /*- Function:       readAIRange                            **-*/
        /*-----------------------------------------------------------*/
        private void ReadAIRange()
        {



            // This call comes first. The reads below index m100Variables from 0 to 3, one word for
            // each group of four analog inputs, so the list must hold at least four entries by
            // then, or the indexing throws.
            CreateAndRegisterVariables100(6, 4);    //buf 6 words od berani4
            mDriver.UpdateItem(mStatusItem);
            // Every GetInt64 call below fills quality, but nothing reads it, so the nibbles are
            // decoded whatever quality attributes the value carries.
            DataAccess.RuntimeValueAttributes quality;
            // hodnota holds the word being decoded and is overwritten by each read. Only its low
            // 16 bits, four nibbles, are ever tested.
            long hodnota;

            // Word 0 carries the codes of AI1 to AI4, one per nibble, starting from the least
            // significant nibble for AI1.
            hodnota = ((DataAccess.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.WithoutOptimization, out quality, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScaledValue);


            // Each mask keeps one nibble in place and compares it without shifting, so (hodnota &
            // 0xF0) == 0x30 means code 3 in the second nibble. For AI1 to AI8 only codes 1, 3 and
            // 5 are recognized. Any other code, 0 included, matches no branch and leaves RangeAIn,
            // its combo text and its unit label as they were. Example: 0x1305 gives AI1 code 5
            // (0-5000Ohm), AI2 code 0 (unchanged), AI3 code 3 (0-1600Ohm) and AI4 code 1
            // (Pt1000/3850).
            if ((hodnota & 0xF) == 1)
            {
                //0-1 (Pt3850/Pt1000)
                RangeAI1 = 1;
                // Combo text and unit label are written together with RangeAI1, so the shown range
                // and the stored code come from the same nibble. The RTD range shows °C and the
                // resistance ranges show Ohm.
                CbAIRange1.Text = "Pt1000/3850";
                LbAIUnit1.Text = "°C";
            }

            else if ((hodnota & 0xF) == 3)
            {
                RangeAI1 = 3;
                CbAIRange1.Text = "0-1600Ohm";
                LbAIUnit1.Text = "Ohm";
            }
            else if ((hodnota & 0xF) == 5)
            {
                RangeAI1 = 5;
                CbAIRange1.Text = "0-5000Ohm";
                LbAIUnit1.Text = "Ohm";
            }

            // Bits 4 to 7 of word 0 select the range of AI2, with the same three codes as AI1.
            if ((hodnota & 0xF0) == 0x10)
            {
                //0-1 (Pt3850/Pt1000)
                RangeAI2 = 1;
                CbAIRange2.Text = "Pt1000/3850";
                LbAIUnit2.Text = "°C";
            }

            else if ((hodnota & 0xF0) == 0x30)
            {
                RangeAI2 = 3;
                CbAIRange2.Text = "0-1600Ohm";
                LbAIUnit2.Text = "Ohm";
            }
            else if ((hodnota & 0xF0) == 0x50)
            {
                RangeAI2 = 5;
                CbAIRange2.Text = "0-5000Ohm";
                LbAIUnit2.Text = "Ohm";
            }


            // Bits 8 to 11 of word 0 select AI3.
            if ((hodnota & 0xF00) == 0x100)
            {
                //0-1 (Pt3850/Pt1000)
                RangeAI3 = 1;
                CbAIRange3.Text = "Pt1000/3850";
                LbAIUnit3.Text = "°C";
            }

            else if ((hodnota & 0xF00) == 0x300)
            {
                RangeAI3 = 3;
                CbAIRange3.Text = "0-1600Ohm";
                LbAIUnit3.Text = "Ohm";
            }
            else if ((hodnota & 0xF00) == 0x500)
            {
                RangeAI3 = 5;
                CbAIRange3.Text = "0-5000Ohm";
                LbAIUnit3.Text = "Ohm";
            }

            // Bits 12 to 15 of word 0 select AI4. Bits above 15 of the returned long are not
            // examined anywhere in this method.
            if ((hodnota & 0xF000) == 0x1000)
            {
                //0-1 (Pt3850/Pt1000)
                RangeAI4 = 1;
                CbAIRange4.Text = "Pt1000/3850";
                LbAIUnit4.Text = "°C";
            }

            else if ((hodnota & 0xF000) == 0x3000)
            {
                RangeAI4 = 3;
                CbAIRange4.Text = "0-1600Ohm";
                LbAIUnit4.Text = "Ohm";
            }
            else if ((hodnota & 0xF000) == 0x5000)
            {
                RangeAI4 = 5;
                CbAIRange4.Text = "0-5000Ohm";
                LbAIUnit4.Text = "Ohm";
            }
            



            // Word 1 carries AI5 to AI8 in the same nibble order and with the same three codes (1,
            // 3, 5) as word 0.
            hodnota = ((DataAccess.CommunicationVariable)m100Variables[1]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.WithoutOptimization, out quality, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScaledValue);


            if ((hodnota & 0xF) == 1)
            {
                //0-1 (Pt3850/Pt1000)
                RangeAI5 = 1;
                CbAIRange5.Text = "Pt1000/3850";
                LbAIUnit5.Text = "°C";
            }

            else if ((hodnota & 0xF) == 3)
            {
                RangeAI5 = 3;
                CbAIRange5.Text = "0-1600Ohm";
                LbAIUnit5.Text = "Ohm";
            }
            else if ((hodnota & 0xF) == 5)
            {
                RangeAI5 = 5;
                CbAIRange5.Text = "0-5000Ohm";
                LbAIUnit5.Text = "Ohm";
            }

            // m100Variables[1] is read again before AI6, AI7 and AI8. Each of these inputs is
            // therefore decoded from the value returned at its own read, not from the value used
            // for AI5.
            hodnota = ((DataAccess.CommunicationVariable)m100Variables[1]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.WithoutOptimization, out quality, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScaledValue);


            // Bits 4 to 7 of this fresh read select AI6.
            if ((hodnota & 0xF0) == 0x10)
            {
                //0-1 (Pt3850/Pt1000)
                RangeAI6 = 1;
                CbAIRange6.Text = "Pt1000/3850";
                LbAIUnit6.Text = "°C";
            }

            else if ((hodnota & 0xF0) == 0x30)
            {
                RangeAI6 = 3;
                CbAIRange6.Text = "0-1600Ohm";
                LbAIUnit6.Text = "Ohm";
            }
            else if ((hodnota & 0xF0) == 0x50)
            {
                RangeAI6 = 5;
                CbAIRange6.Text = "0-5000Ohm";
                LbAIUnit6.Text = "Ohm";
            }

            hodnota = ((DataAccess.CommunicationVariable)m100Variables[1]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.WithoutOptimization, out quality, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScaledValue);


            // Bits 8 to 11 select AI7.
            if ((hodnota & 0xF00) == 0x100)
            {
                //0-1 (Pt3850/Pt1000)
                RangeAI7 = 1;
                CbAIRange7.Text = "Pt1000/3850";
                LbAIUnit7.Text = "°C";
            }

            else if ((hodnota & 0xF00) == 0x300)
            {
                RangeAI7 = 3;
                CbAIRange7.Text = "0-1600Ohm";
                LbAIUnit7.Text = "Ohm";
            }
            else if ((hodnota & 0xF00) == 0x500)
            {
                RangeAI7 = 5;
                CbAIRange7.Text = "0-5000Ohm";
                LbAIUnit7.Text = "Ohm";
            }

            hodnota = ((DataAccess.CommunicationVariable)m100Variables[1]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.WithoutOptimization, out quality, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScaledValue);


            // Bits 12 to 15 select AI8, the last input limited to codes 1, 3 and 5.
            if ((hodnota & 0xF000) == 0x1000)
            {
                //0-1 (Pt3850/Pt1000)
                RangeAI8 = 1;
                CbAIRange8.Text = "Pt1000/3850";
                LbAIUnit8.Text = "°C";
            }

            else if ((hodnota & 0xF000) == 0x3000)
            {
                RangeAI8 = 3;
                CbAIRange8.Text = "0-1600Ohm";
                LbAIUnit8.Text = "Ohm";
            }
            else if ((hodnota & 0xF000) == 0x5000)
            {
                RangeAI8 = 5;
                CbAIRange8.Text = "0-5000Ohm";
                LbAIUnit8.Text = "Ohm";
            }





            // Word 2 carries AI9 to AI12 and is read once for all four. From here on, five codes
            // are decoded per nibble: 1 Pt1000/3850, 2 0-10V, 3 0-1600Ohm, 4 0-20mA, 5 0-5000Ohm.
            // Example: 0x5231 sets AI9 to code 1, AI10 to 3, AI11 to 2 and AI12 to 5.
            hodnota = ((DataAccess.CommunicationVariable)m100Variables[2]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.WithoutOptimization, out quality, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScaledValue);


            // Any code outside 1 to 5, that is 0 or 6 to 15, falls through every branch and keeps
            // the previous range of AI9.
            if ((hodnota & 0xF) == 1)
            {
                //0-1 (Pt3850/Pt1000)
                RangeAI9 = 1;
                CbAIRange9.Text = "Pt1000/3850";
                LbAIUnit9.Text = "°C";
            }


            else if ((hodnota & 0xF) == 2)
            {
                RangeAI9 = 2;
                CbAIRange9.Text = "0-10V";
                LbAIUnit9.Text = "V";
            }

            else if ((hodnota & 0xF) == 3)
            {
                RangeAI9 = 3;
                CbAIRange9.Text = "0-1600Ohm";
                LbAIUnit9.Text = "Ohm";
            }

            else if ((hodnota & 0xF) == 4)
            {
                RangeAI9 = 4;
                CbAIRange9.Text = "0-20mA";
                LbAIUnit9.Text = "Ohm";
            }
            else if ((hodnota & 0xF) == 5)
            {
                RangeAI9 = 5;
                CbAIRange9.Text = "0-5000Ohm";
                LbAIUnit9.Text = "Ohm";
            }


            // Bits 4 to 7 of the same word 2 value select AI10, compared against 0x10 to 0x50
            // without shifting.
            if ((hodnota & 0xF0) == 0x10)
            {
                RangeAI10 = 1;
                CbAIRange10.Text = "Pt1000/3850";
                LbAIUnit10.Text = "°C";
            }


            else if ((hodnota & 0xF0) == 0x20)
            {
                RangeAI10 = 2;
                CbAIRange10.Text = "0-10V";
                LbAIUnit10.Text = "V";
            }

            else if ((hodnota & 0xF0) == 0x30)
            {
                RangeAI10 = 3;
                CbAIRange10.Text = "0-1600Ohm";
                LbAIUnit10.Text = "Ohm";
            }

            else if ((hodnota & 0xF0) == 0x40)
            {
                RangeAI10 = 4;
                CbAIRange10.Text = "0-20mA";
                LbAIUnit10.Text = "Ohm";
            }
            else if ((hodnota & 0xF0) == 0x50)
            {
                RangeAI10 = 5;
                CbAIRange10.Text = "0-5000Ohm";
                LbAIUnit10.Text = "Ohm";
            }
            // Bits 8 to 11 of word 2 select AI11, compared against 0x100 to 0x500.
            if ((hodnota & 0xF00) == 0x100)
            {
                //0-1 (Pt3850/Pt1000)
                RangeAI11 = 1;
                CbAIRange11.Text = "Pt1000/3850";
                LbAIUnit11.Text = "°C";
            }


            else if ((hodnota & 0xF00) == 0x200)
            {
                RangeAI11 = 2;
                CbAIRange11.Text = "0-10V";
                LbAIUnit11.Text = "V";
            }

            else if ((hodnota & 0xF00) == 0x300)
            {
                RangeAI11 = 3;
                CbAIRange11.Text = "0-1600Ohm";
                LbAIUnit11.Text = "Ohm";
            }

            else if ((hodnota & 0xF00) == 0x400)
            {
                RangeAI11 = 4;
                CbAIRange11.Text = "0-20mA";
                LbAIUnit11.Text = "Ohm";
            }
            else if ((hodnota & 0xF00) == 0x500)
            {
                RangeAI11 = 5;
                CbAIRange11.Text = "0-5000Ohm";
                LbAIUnit11.Text = "Ohm";
            }

            // Bits 12 to 15 of word 2 select AI12, compared against 0x1000 to 0x5000.
            if ((hodnota & 0xF000) == 0x1000)
            {
                //0-1 (Pt3850/Pt1000)
                RangeAI12 = 1;
                CbAIRange12.Text = "Pt1000/3850";
                LbAIUnit12.Text = "°C";
            }


            else if ((hodnota & 0xF000) == 0x2000)
            {
                RangeAI12 = 2;
                CbAIRange12.Text = "0-10V";
                LbAIUnit12.Text = "V";
            }

            else if ((hodnota & 0xF000) == 0x3000)
            {
                RangeAI12 = 3;
                CbAIRange12.Text = "0-1600Ohm";
                LbAIUnit12.Text = "Ohm";
            }

            else if ((hodnota & 0xF000) == 0x4000)
            {
                RangeAI12 = 4;
                CbAIRange12.Text = "0-20mA";
                LbAIUnit12.Text = "Ohm";
            }
            else if ((hodnota & 0xF000) == 0x5000)
            {
                RangeAI12 = 5;
                CbAIRange12.Text = "0-5000Ohm";
                LbAIUnit12.Text = "Ohm";
            }





            // Word 3 carries AI13 to AI16, read once, with the same five codes and nibble order as
            // word 2. Example: 0x0044 sets AI13 and AI14 to code 4 and leaves AI15 and AI16
            // unchanged.
            hodnota = ((DataAccess.CommunicationVariable)m100Variables[3]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.WithoutOptimization, out quality, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScaledValue);


            // The low nibble of word 3 selects AI13.
            if ((hodnota & 0xF) == 1)
            {
                //0-1 (Pt3850/Pt1000)
                RangeAI13 = 1;
                CbAIRange13.Text = "Pt1000/3850";
                LbAIUnit13.Text = "°C";
            }


            else if ((hodnota & 0xF) == 2)
            {
                RangeAI13 = 2;
                CbAIRange13.Text = "0-10V";
                LbAIUnit13.Text = "V";
            }

            else if ((hodnota & 0xF) == 3)
            {
                RangeAI13 = 3;
                CbAIRange13.Text = "0-1600Ohm";
                LbAIUnit13.Text = "Ohm";
            }

            else if ((hodnota & 0xF) == 4)
            {
                RangeAI13 = 4;
                CbAIRange13.Text = "0-20mA";
                LbAIUnit13.Text = "Ohm";
            }
            else if ((hodnota & 0xF) == 5)
            {
                RangeAI13 = 5;
                CbAIRange13.Text = "0-5000Ohm";
                LbAIUnit13.Text = "Ohm";
            }


            // Bits 4 to 7 of word 3 select AI14.
            if ((hodnota & 0xF0) == 0x10)
            {
                RangeAI14 = 1;
                CbAIRange14.Text = "Pt1000/3850";
                LbAIUnit14.Text = "°C";
            }


            else if ((hodnota & 0xF0) == 0x20)
            {
                RangeAI14 = 2;
                CbAIRange14.Text = "0-10V";
                LbAIUnit14.Text = "V";
            }

            else if ((hodnota & 0xF0) == 0x30)
            {
                RangeAI14 = 3;
                CbAIRange14.Text = "0-1600Ohm";
                LbAIUnit14.Text = "Ohm";
            }

            else if ((hodnota & 0xF0) == 0x40)
            {
                RangeAI14 = 4;
                CbAIRange14.Text = "0-20mA";
                LbAIUnit14.Text = "Ohm";
            }
            else if ((hodnota & 0xF0) == 0x50)
            {
                RangeAI14 = 5;
                CbAIRange14.Text = "0-5000Ohm";
                LbAIUnit14.Text = "Ohm";
            }
            // Bits 8 to 11 of word 3 select AI15.
            if ((hodnota & 0xF00) == 0x100)
            {
                //0-1 (Pt3850/Pt1000)
                RangeAI15 = 1;
                CbAIRange15.Text = "Pt1000/3850";
                LbAIUnit15.Text = "°C";
            }


            else if ((hodnota & 0xF00) == 0x200)
            {
                RangeAI15 = 2;
                CbAIRange15.Text = "0-10V";
                LbAIUnit15.Text = "V";
            }

            else if ((hodnota & 0xF00) == 0x300)
            {
                RangeAI15 = 3;
                CbAIRange15.Text = "0-1600Ohm";
                LbAIUnit15.Text = "Ohm";
            }

            else if ((hodnota & 0xF00) == 0x400)
            {
                RangeAI15 = 4;
                CbAIRange15.Text = "0-20mA";
                LbAIUnit15.Text = "Ohm";
            }
            else if ((hodnota & 0xF00) == 0x500)
            {
                RangeAI15 = 5;
                CbAIRange15.Text = "0-5000Ohm";
                LbAIUnit15.Text = "Ohm";
            }

            // Bits 12 to 15 of word 3 select AI16, the last input this method decodes.
            if ((hodnota & 0xF000) == 0x1000)
            {
                //0-1 (Pt3850/Pt1000)
                RangeAI16 = 1;
                CbAIRange16.Text = "Pt1000/3850";
                LbAIUnit16.Text = "°C";
            }


            else if ((hodnota & 0xF000) == 0x2000)
            {
                RangeAI16 = 2;
                CbAIRange16.Text = "0-10V";
                LbAIUnit16.Text = "V";
            }

            else if ((hodnota & 0xF000) == 0x3000)
            {
                RangeAI16 = 3;
                CbAIRange16.Text = "0-1600Ohm";
                LbAIUnit16.Text = "Ohm";
            }

            else if ((hodnota & 0xF000) == 0x4000)
            {
                RangeAI16 = 4;
                CbAIRange16.Text = "0-20mA";
                LbAIUnit16.Text = "Ohm";
            }
            else if ((hodnota & 0xF000) == 0x5000)
            {
                RangeAI16 = 5;
                CbAIRange16.Text = "0-5000Ohm";
                LbAIUnit16.Text = "Ohm";
            }



        }



        /// <summary>
        /// Runs after the form has closed and releases what this form holds for the module. The
        /// three BlockRemove calls pass the module address with argument pairs (1, 1), (24, 2) and
        /// (34, 20). Register 1 is the one read by ReadingTimer_Tick, and registers 24 and 25 are
        /// the two words read by ReadDO.
        /// </summary>
        private void FormMaxiMulti_FormClosed(object sender, FormClosedEventArgs e)
        {

            frmTransfer.BlockRemove(adresamoduluMaxiMulti, 1, 1); //trvala pamet
            frmTransfer.BlockRemove(adresamoduluMaxiMulti, 24, 2); //mezipamet
            frmTransfer.BlockRemove(adresamoduluMaxiMulti, 34, 20);//mezipamet

            // A new Popis instance is created only to remove the entry for this kanal and module
            // address. That is the same pair that ReadDO writes its output bits to.
            Popis zapisPopisu = new Popis();

            zapisPopisu.Remove(kanal, adresamoduluMaxiMulti);
        }



        /// <summary>
        /// Each tick first reads register 1 of the module to set the status text, then refreshes
        /// every group of values. The status text is only a label: the reads below run whether or
        /// not the module is shown as connected.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {

            Register testConn = new Register(kanal, adresamoduluMaxiMulti, 1);

            // A value of exactly 0 is shown as Disconnected!!!, and any other value, negative
            // included, as Connected....
            if (testConn.LongValue == 0)
                toolStripStatusLabel1.Text = "Disconnected!!!";
            else
                toolStripStatusLabel1.Text = "Connected...";

            // The refresh order is outputs, digital inputs, the two analog groups, then latched
            // inputs. Each call finishes before the next one starts.
            ReadDO();
            ReadDI();
            ReadAI1();
            ReadAI2();
            ReadLatchDI();

        }

        /*-----------------------------------------------------------*/
        /*- **Description:  Read DO Modbus                        **-*/
        /*- Function:       readDO                                 **-*/
        /*-----------------------------------------------------------*/
        private void ReadDO()
        {




            // Register 24 holds DO1 to DO16: bit 0 is DO1 and bit 15 is DO16. A set bit paints the
            // button LightGreen, ticks the check box and writes "1" to Popis at index 32 plus the
            // bit number. A clear bit resets the color to Color.Empty, clears the box and writes
            // "0". Example: a value of 0x0005 lights DO1 and DO3, writes "1" at indices 32 and 34,
            // and writes "0" at 33 and at 35 to 47.
            Register _DO = new Register(kanal, adresamoduluMaxiMulti, 24);
            // One Popis instance serves all 32 Update calls below. Each call is passed the
            // channel, the module address, the text "1" or "0", and the index for that output.
            Popis zapisPopisu = new Popis();

            // do 16 bitu
            if ((_DO.LongValue & 0x1) > 0) { BtDO1.BackColor = Color.LightGreen; CbDO1.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 32); } else { BtDO1.BackColor = Color.Empty; CbDO1.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 32); }
            if ((_DO.LongValue & 0x2) > 0) { BtDO2.BackColor = Color.LightGreen; CbDO2.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 33); } else { BtDO2.BackColor = Color.Empty; CbDO2.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 33); }
            if ((_DO.LongValue & 0x4) > 0) { BtDO3.BackColor = Color.LightGreen; CbDO3.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 34); } else { BtDO3.BackColor = Color.Empty; CbDO3.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 34); }
            if ((_DO.LongValue & 0x8) > 0) { BtDO4.BackColor = Color.LightGreen; CbDO4.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 35); } else { BtDO4.BackColor = Color.Empty; CbDO4.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 35); }
            if ((_DO.LongValue & 0x10) > 0) { BtDO5.BackColor = Color.LightGreen; CbDO5.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 36); } else { BtDO5.BackColor = Color.Empty; CbDO5.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 36); }
            if ((_DO.LongValue & 0x20) > 0) { BtDO6.BackColor = Color.LightGreen; CbDO6.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 37); } else { BtDO6.BackColor = Color.Empty; CbDO6.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 37); }
            if ((_DO.LongValue & 0x40) > 0) { BtDO7.BackColor = Color.LightGreen; CbDO7.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 38); } else { BtDO7.BackColor = Color.Empty; CbDO7.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 38); }
            if ((_DO.LongValue & 0x80) > 0) { BtDO8.BackColor = Color.LightGreen; CbDO8.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 39); } else { BtDO8.BackColor = Color.Empty; CbDO8.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 39); }
            if ((_DO.LongValue & 0x100) > 0) { BtDO9.BackColor = Color.LightGreen; CbDO9.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 40); } else { BtDO9.BackColor = Color.Empty; CbDO9.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 40); }
            if ((_DO.LongValue & 0x200) > 0) { BtDO10.BackColor = Color.LightGreen; CbDO10.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 41); } else { BtDO10.BackColor = Color.Empty; CbDO10.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 41); }
            if ((_DO.LongValue & 0x400) > 0) { BtDO11.BackColor = Color.LightGreen; CbDO11.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 42); } else { BtDO11.BackColor = Color.Empty; CbDO11.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 42); }
            if ((_DO.LongValue & 0x800) > 0) { BtDO12.BackColor = Color.LightGreen; CbDO12.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 43); } else { BtDO12.BackColor = Color.Empty; CbDO12.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 43); }
            if ((_DO.LongValue & 0x1000) > 0) { BtDO13.BackColor = Color.LightGreen; CbDO13.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 44); } else { BtDO13.BackColor = Color.Empty; CbDO13.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 44); }
            if ((_DO.LongValue & 0x2000) > 0) { BtDO14.BackColor = Color.LightGreen; CbDO14.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 45); } else { BtDO14.BackColor = Color.Empty; CbDO14.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 45); }
            if ((_DO.LongValue & 0x4000) > 0) { BtDO15.BackColor = Color.LightGreen; CbDO15.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 46); } else { BtDO15.BackColor = Color.Empty; CbDO15.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 46); }
            // Bit 15 is the last bit tested in this word. Any higher bits of LongValue are
            // ignored.
            if ((_DO.LongValue & 0x8000) > 0) { BtDO16.BackColor = Color.LightGreen; CbDO16.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 47); } else { BtDO16.BackColor = Color.Empty; CbDO16.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 47); }
            // od 16 bitu
            _DO.Update(kanal, adresamoduluMaxiMulti, 25);
            // Once _DO.Update has switched the same object to register 25, the masks 0x1 to 0x8000
            // map bits 0 to 15 onto DO17 to DO32, with Popis index 48 plus the bit number.
            // Example: 0x8001 lights DO17 and DO32 and writes "1" at indices 48 and 63.
            if ((_DO.LongValue & 0x1) > 0) { BtDO17.BackColor = Color.LightGreen; CbDO17.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 48); } else { BtDO17.BackColor = Color.Empty; CbDO17.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 48); }
            if ((_DO.LongValue & 0x2) > 0) { BtDO18.BackColor = Color.LightGreen; CbDO18.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 49); } else { BtDO18.BackColor = Color.Empty; CbDO18.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 49); }
            if ((_DO.LongValue & 0x4) > 0) { BtDO19.BackColor = Color.LightGreen; CbDO19.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 50); } else { BtDO19.BackColor = Color.Empty; CbDO19.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 50); }
            if ((_DO.LongValue & 0x8) > 0) { BtDO20.BackColor = Color.LightGreen; CbDO20.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 51); } else { BtDO20.BackColor = Color.Empty; CbDO20.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 51); }
            if ((_DO.LongValue & 0x10) > 0) { BtDO21.BackColor = Color.LightGreen; CbDO21.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 52); } else { BtDO21.BackColor = Color.Empty; CbDO21.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 52); }
            if ((_DO.LongValue & 0x20) > 0) { BtDO22.BackColor = Color.LightGreen; CbDO22.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 53); } else { BtDO22.BackColor = Color.Empty; CbDO22.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 53); }
            if ((_DO.LongValue & 0x40) > 0) { BtDO23.BackColor = Color.LightGreen; CbDO23.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 54); } else { BtDO23.BackColor = Color.Empty; CbDO23.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 54); }
            if ((_DO.LongValue & 0x80) > 0) { BtDO24.BackColor = Color.LightGreen; CbDO24.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 55); } else { BtDO24.BackColor = Color.Empty; CbDO24.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 55); }
            if ((_DO.LongValue & 0x100) > 0) { BtDO25.BackColor = Color.LightGreen; CbDO25.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 56); } else { BtDO25.BackColor = Color.Empty; CbDO25.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 56); }
            if ((_DO.LongValue & 0x200) > 0) { BtDO26.BackColor = Color.LightGreen; CbDO26.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 57); } else { BtDO26.BackColor = Color.Empty; CbDO26.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 57); }
            if ((_DO.LongValue & 0x400) > 0) { BtDO27.BackColor = Color.LightGreen; CbDO27.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 58); } else { BtDO27.BackColor = Color.Empty; CbDO27.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 58); }
            if ((_DO.LongValue & 0x800) > 0) { BtDO28.BackColor = Color.LightGreen; CbDO28.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 59); } else { BtDO28.BackColor = Color.Empty; CbDO28.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 59); }
            if ((_DO.LongValue & 0x1000) > 0) { BtDO29.BackColor = Color.LightGreen; CbDO29.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 60); } else { BtDO29.BackColor = Color.Empty; CbDO29.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 60); }
            if ((_DO.LongValue & 0x2000) > 0) { BtDO30.BackColor = Color.LightGreen; CbDO30.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 61); } else { BtDO30.BackColor = Color.Empty; CbDO30.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 61); }
            if ((_DO.LongValue & 0x4000) > 0) { BtDO31.BackColor = Color.LightGreen; CbDO31.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 62); } else { BtDO31.BackColor = Color.Empty; CbDO31.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 62); }
            // DO32 writes Popis index 63, the last of the 32 consecutive indices (32 to 63) this
            // method updates on every call.
            if ((_DO.LongValue & 0x8000) > 0) { BtDO32.BackColor = Color.LightGreen; CbDO32.Checked = true; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "1", 63); } else { BtDO32.BackColor = Color.Empty; CbDO32.Checked = false; zapisPopisu.Update(kanal, adresamoduluMaxiMulti, "0", 63); }




        }

    }
}
