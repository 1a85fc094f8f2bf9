/*
 * Shows and sets the latch level of 32 digital inputs, one bit per input, with inputs 1 to 16 in
 * one 16-bit word and inputs 17 to 32 in a second word. ReadLatchDIset first registers the two
 * m100Variables and updates mStatusItem through mDriver, then sets each CbLatchDI combo box to
 * "Log(1)" or "Log(0)" from its bit. ReadLatchDI colours each BtLDI button from the bits of the
 * Register values at 34 and 35. Each CbLatchDI handler passes its bit to SetMaskValue with 21 or
 * 22 and the chosen level with 10 or 11, while each BtClearLDI handler passes its bit with 21 or
 * 22 twice, first as 0 and then as set. The two CbStartDO handlers use SetMaskValue with 17 and 19
 * in the same way for two outputs. The combo handlers send nothing while allowwrite is false.
 */
using System;
using System.Data;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Drawing;
using System.Windows.Forms;



namespace Caldelio
{
    public partial class FormMaxiMulti : Form
    {

        
/// <summary>
/// Loads the latch level for inputs 1 to 16 into their combo boxes from the first variable of the
/// 100-bit channel, and for inputs 17 to 32 from the second variable.
/// </summary>
private void ReadLatchDIset()
        {
   
                       //iestata 100bit kanalu
            CreateAndRegisterVariables100(10, 2);
            // Runs after CreateAndRegisterVariables100 and before either variable is read, so that
            // registration and this update come before the first GetInt64 call below.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes mode;
            // The as cast gives null if the element is not a CommunicationVariable, and GetInt64
            // on null then throws NullReferenceException. Only bits 0 to 15 of the returned Int64
            // are tested, so any higher bits do not change the combo boxes.
            Int64 z = (m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Current, out mode, ValueTransformation.Analog);
            // Input n in this block uses mask 2^(n-1): for z = 0x0012, bits 1 and 4 are set, so
            // DI2 and DI5 show "Log(1)" and the other fourteen boxes show "Log(0)". Setting Text
            // can raise SelectedIndexChanged, and the allowwrite check in those handlers decides
            // whether that sends anything back.
            if ((z & 0x0001) == 0x0001) { CbLatchDI1.Text = "Log(1)"; } else { CbLatchDI1.Text = "Log(0)";}
            if ((z & 0x0002) == 0x0002) { CbLatchDI2.Text = "Log(1)"; } else { CbLatchDI2.Text = "Log(0)"; }
            if ((z & 0x0004) == 0x0004) { CbLatchDI3.Text = "Log(1)"; } else { CbLatchDI3.Text = "Log(0)"; }
            if ((z & 0x0008) == 0x0008) { CbLatchDI4.Text = "Log(1)"; } else { CbLatchDI4.Text = "Log(0)"; }
            if ((z & 0x0010) == 0x0010) { CbLatchDI5.Text = "Log(1)"; } else { CbLatchDI5.Text = "Log(0)"; }
            if ((z & 0x0020) == 0x0020) { CbLatchDI6.Text = "Log(1)"; } else { CbLatchDI6.Text = "Log(0)"; }
            if ((z & 0x0040) == 0x0040) { CbLatchDI7.Text = "Log(1)"; } else { CbLatchDI7.Text = "Log(0)"; }
            if ((z & 0x0080) == 0x0080) { CbLatchDI8.Text = "Log(1)"; } else { CbLatchDI8.Text = "Log(0)"; }
            if ((z & 0x0100) == 0x0100) { CbLatchDI9.Text = "Log(1)"; } else { CbLatchDI9.Text = "Log(0)"; }
            if ((z & 0x0200) == 0x0200) { CbLatchDI10.Text = "Log(1)"; } else { CbLatchDI10.Text = "Log(0)"; }
            if ((z & 0x0400) == 0x0400) { CbLatchDI11.Text = "Log(1)"; } else { CbLatchDI11.Text = "Log(0)"; }
            if ((z & 0x0800) == 0x0800) { CbLatchDI12.Text = "Log(1)"; } else { CbLatchDI12.Text = "Log(0)"; }
            if ((z & 0x1000) == 0x1000) { CbLatchDI13.Text = "Log(1)"; } else { CbLatchDI13.Text = "Log(0)"; }
            if ((z & 0x2000) == 0x2000) { CbLatchDI14.Text = "Log(1)"; } else { CbLatchDI14.Text = "Log(0)"; }
            if ((z & 0x4000) == 0x4000) { CbLatchDI15.Text = "Log(1)"; } else { CbLatchDI15.Text = "Log(0)"; }
            // 0x8000 is bit 15, the highest bit tested in the first word, so DI16 is the last
            // input taken from m100Variables[0].
            if ((z & 0x8000) == 0x8000) { CbLatchDI16.Text = "Log(1)"; } else { CbLatchDI16.Text = "Log(0)"; }
            // The second variable holds DI17 to DI32 in bits 0 to 15.
            z = (m100Variables[1] as CommunicationVariable).GetInt64(ValueSelection.Current, out mode, ValueTransformation.Analog);
            // The masks repeat from 0x0001, so DI17 uses bit 0 of the second value the same way
            // DI1 uses bit 0 of the first; z = 0x0001 here sets only DI17 to "Log(1)".
            if ((z & 0x0001) == 0x0001) { CbLatchDI17.Text = "Log(1)"; } else { CbLatchDI17.Text = "Log(0)"; }
            if ((z & 0x0002) == 0x0002) { CbLatchDI18.Text = "Log(1)"; } else { CbLatchDI18.Text = "Log(0)"; }
            if ((z & 0x0004) == 0x0004) { CbLatchDI19.Text = "Log(1)"; } else { CbLatchDI19.Text = "Log(0)"; }
            if ((z & 0x0008) == 0x0008) { CbLatchDI20.Text = "Log(1)"; } else { CbLatchDI20.Text = "Log(0)"; }
            if ((z & 0x0010) == 0x0010) { CbLatchDI21.Text = "Log(1)"; } else { CbLatchDI21.Text = "Log(0)"; }
            if ((z & 0x0020) == 0x0020) { CbLatchDI22.Text = "Log(1)"; } else { CbLatchDI22.Text = "Log(0)"; }
            if ((z & 0x0040) == 0x0040) { CbLatchDI23.Text = "Log(1)"; } else { CbLatchDI23.Text = "Log(0)"; }
            if ((z & 0x0080) == 0x0080) { CbLatchDI24.Text = "Log(1)"; } else { CbLatchDI24.Text = "Log(0)"; }
            if ((z & 0x0100) == 0x0100) { CbLatchDI25.Text = "Log(1)"; } else { CbLatchDI25.Text = "Log(0)"; }
            if ((z & 0x0200) == 0x0200) { CbLatchDI26.Text = "Log(1)"; } else { CbLatchDI26.Text = "Log(0)"; }
            if ((z & 0x0400) == 0x0400) { CbLatchDI27.Text = "Log(1)"; } else { CbLatchDI27.Text = "Log(0)"; }
            if ((z & 0x0800) == 0x0800) { CbLatchDI28.Text = "Log(1)"; } else { CbLatchDI28.Text = "Log(0)"; }
            if ((z & 0x1000) == 0x1000) { CbLatchDI29.Text = "Log(1)"; } else { CbLatchDI29.Text = "Log(0)"; }
            if ((z & 0x2000) == 0x2000) { CbLatchDI30.Text = "Log(1)"; } else { CbLatchDI30.Text = "Log(0)"; }
            if ((z & 0x4000) == 0x4000) { CbLatchDI31.Text = "Log(1)"; } else { CbLatchDI31.Text = "Log(0)"; }
            if ((z & 0x8000) == 0x8000) { CbLatchDI32.Text = "Log(1)"; } else { CbLatchDI32.Text = "Log(0)"; }
        }
        /// <summary>
        /// Each CbLatchDI handler makes two SetMaskValue calls with the same mask: the first passes
        /// the bit as value with 21, the same for either choice, and the second passes the level
        /// with 10. DI1 to DI16 use 21 and 10, and DI17 to DI32 use 22 and 11 with the masks
        /// starting again at 1.
        /// </summary>
        private void CbLatchDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With allowwrite false the handler returns without any call, so a Text change made by
            // code such as ReadLatchDIset does not lead to a write while the flag is off.
            if (allowwrite)
            {




                // For "Log(1)" the value in the call with 10 equals the mask, 1, so bit 0 is
                // passed as set.
                if (CbLatchDI1.Text == "Log(1)") { SetMaskValue(1, 1, 21); SetMaskValue(1, 1, 10); }
                // For "Log(0)" the call with 21 is the same as above, and only the call with 10
                // changes, passing 0 for bit 0. Text other than these two strings matches neither
                // branch and sends nothing.
                if (CbLatchDI1.Text == "Log(0)") { SetMaskValue(1, 1, 21); SetMaskValue(1, 0, 10); }

            }
        }

        private void CbLatchDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                // DI2 uses mask 2, bit 1, matching the 0x0002 test in ReadLatchDIset.
                if (CbLatchDI2.Text == "Log(1)") { SetMaskValue(2, 2, 21); SetMaskValue(2, 2, 10); }
                if (CbLatchDI2.Text == "Log(0)") { SetMaskValue(2, 2, 21); SetMaskValue(2, 0, 10); }

            }
        }

        private void CbLatchDI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                // DI3 uses mask 4, bit 2; the value is 4 for "Log(1)" and 0 for "Log(0)".
                if (CbLatchDI3.Text == "Log(1)") { SetMaskValue(4, 4, 21); SetMaskValue(4, 4, 10); }
                if (CbLatchDI3.Text == "Log(0)") { SetMaskValue(4, 4, 21); SetMaskValue(4, 0, 10); }

            }
        }

        private void CbLatchDI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // DI4 uses mask 8, bit 3.
                if (CbLatchDI4.Text == "Log(1)") { SetMaskValue(8, 8, 21); SetMaskValue(8, 8, 10); }
                if (CbLatchDI4.Text == "Log(0)") { SetMaskValue(8, 8, 21); SetMaskValue(8, 0, 10); }
            }
        }

        private void CbLatchDI5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // DI5 uses mask 16 = 0x0010, bit 4, so selecting "Log(1)" passes 16 as value with
                // 10.
                if (CbLatchDI5.Text == "Log(1)") { SetMaskValue(16, 16, 21); SetMaskValue(16, 16, 10); }
                if (CbLatchDI5.Text == "Log(0)") { SetMaskValue(16, 16, 21); SetMaskValue(16, 0, 10); }
            }
        }

        private void CbLatchDI6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLatchDI6.Text == "Log(1)") { SetMaskValue(32, 32, 21); SetMaskValue(32, 32, 10); }
                if (CbLatchDI6.Text == "Log(0)") { SetMaskValue(32, 32, 21); SetMaskValue(32, 0, 10); }
            }
        }

        private void CbLatchDI7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLatchDI7.Text == "Log(1)") { SetMaskValue(64, 64, 21); SetMaskValue(64, 64, 10); }
                if (CbLatchDI7.Text == "Log(0)") { SetMaskValue(64, 64, 21); SetMaskValue(64, 0, 10); }
            }
        }

        private void CbLatchDI8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // DI8 uses mask 128 = 0x0080, the top bit of the low byte.
                if (CbLatchDI8.Text == "Log(1)") { SetMaskValue(128, 128, 21); SetMaskValue(128, 128, 10); }
                if (CbLatchDI8.Text == "Log(0)") { SetMaskValue(128, 128, 21); SetMaskValue(128, 0, 10); }
            }
        }

        private void CbLatchDI9_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // DI9 uses mask 256 = 0x0100, the first bit of the high byte of the word.
                if (CbLatchDI9.Text == "Log(1)") { SetMaskValue(256, 256, 21); SetMaskValue(256, 256, 10); }
                if (CbLatchDI9.Text == "Log(0)") { SetMaskValue(256, 256, 21); SetMaskValue(256, 0, 10); }
            }
        }

        private void CbLatchDI10_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLatchDI10.Text == "Log(1)") { SetMaskValue(512, 512, 21); SetMaskValue(512, 512, 10); }
                if (CbLatchDI10.Text == "Log(0)") { SetMaskValue(512, 512, 21); SetMaskValue(512, 0, 10); }
            }
        }

        private void CbLatchDI11_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // DI11 uses mask 1024 = 0x0400, bit 10.
                if (CbLatchDI11.Text == "Log(1)") { SetMaskValue(1024, 1024, 21); SetMaskValue(1024, 1024, 10); }
                if (CbLatchDI11.Text == "Log(0)") { SetMaskValue(1024, 1024, 21); SetMaskValue(1024, 0, 10); }
            }
        }

        private void CbLatchDI12_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLatchDI12.Text == "Log(1)") { SetMaskValue(2048, 2048, 21); SetMaskValue(2048, 2048, 10); }
                if (CbLatchDI12.Text == "Log(0)") { SetMaskValue(2048, 2048, 21); SetMaskValue(2048, 0, 10); }
            }
        }

        private void CbLatchDI13_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // DI13 uses mask 4096 = 0x1000, bit 12.
                if (CbLatchDI13.Text == "Log(1)") { SetMaskValue(4096, 4096, 21); SetMaskValue(4096, 4096, 10); }
                if (CbLatchDI13.Text == "Log(0)") { SetMaskValue(4096, 4096, 21); SetMaskValue(4096, 0, 10); }
            }
        }

        private void CbLatchDI14_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLatchDI14.Text == "Log(1)") { SetMaskValue(8192, 8192, 21); SetMaskValue(8192, 8192, 10); }
                if (CbLatchDI14.Text == "Log(0)") { SetMaskValue(8192, 8192, 21); SetMaskValue(8192, 0, 10); }
            }
        }

        private void CbLatchDI15_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLatchDI15.Text == "Log(1)") { SetMaskValue(16384, 16384, 21); SetMaskValue(16384, 16384, 10); }
                if (CbLatchDI15.Text == "Log(0)") { SetMaskValue(16384, 16384, 21); SetMaskValue(16384, 0, 10); }
            }
        }

        private void CbLatchDI16_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // DI16 uses mask 32768 = 0x8000, bit 15, the last input sent with 21 and 10.
                if (CbLatchDI16.Text == "Log(1)") { SetMaskValue(32768, 32768, 21); SetMaskValue(32768, 32768, 10); }
                if (CbLatchDI16.Text == "Log(0)") { SetMaskValue(32768, 32768, 21); SetMaskValue(32768, 0, 10); }
            }
        }

        /// <summary>
        /// From DI17 on, the masks start again at 1 and the calls use 22 and 11 instead of 21 and
        /// 10; input n here uses mask 2^(n-17).
        /// </summary>
        private void CbLatchDI17_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // DI17 uses mask 1, bit 0 of the second word, matching the first test on
                // m100Variables[1] in ReadLatchDIset.
                if (CbLatchDI17.Text == "Log(1)") { SetMaskValue(1, 1, 22); SetMaskValue(1, 1, 11); }
                if (CbLatchDI17.Text == "Log(0)") { SetMaskValue(1, 1, 22); SetMaskValue(1, 0, 11); }
            }
        }

        private void CbLatchDI18_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                // DI18 uses mask 2, bit 1 of the second word.
                if (CbLatchDI18.Text == "Log(1)") { SetMaskValue(2, 2, 22); SetMaskValue(2, 2, 11); }
                if (CbLatchDI18.Text == "Log(0)") { SetMaskValue(2, 2, 22); SetMaskValue(2, 0, 11); }

            }
        }

        private void CbLatchDI19_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (CbLatchDI19.Text == "Log(1)") { SetMaskValue(4, 4, 22); SetMaskValue(4, 4, 11); }
                if (CbLatchDI19.Text == "Log(0)") { SetMaskValue(4, 4, 22); SetMaskValue(4, 0, 11); }

            }
        }

        private void CbLatchDI20_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLatchDI20.Text == "Log(1)") { SetMaskValue(8, 8, 22); SetMaskValue(8, 8, 11); }
                if (CbLatchDI20.Text == "Log(0)") { SetMaskValue(8, 8, 22); SetMaskValue(8, 0, 11); }
            }
        }

        private void CbLatchDI21_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // DI21 uses mask 16, bit 4; 21 - 17 = 4.
                if (CbLatchDI21.Text == "Log(1)") { SetMaskValue(16, 16, 22); SetMaskValue(16, 16, 11); }
                if (CbLatchDI21.Text == "Log(0)") { SetMaskValue(16, 16, 22); SetMaskValue(16, 0, 11); }
            }
        }

        private void CbLatchDI22_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLatchDI22.Text == "Log(1)") { SetMaskValue(32, 32, 22); SetMaskValue(32, 32, 11); }
                if (CbLatchDI22.Text == "Log(0)") { SetMaskValue(32, 32, 22); SetMaskValue(32, 0, 11); }
            }
        }

        private void CbLatchDI23_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLatchDI23.Text == "Log(1)") { SetMaskValue(64, 64, 22); SetMaskValue(64, 64, 11); }
                if (CbLatchDI23.Text == "Log(0)") { SetMaskValue(64, 64, 22); SetMaskValue(64, 0, 11); }
            }
        }

        private void CbLatchDI24_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // DI24 uses mask 128, bit 7 of the second word.
                if (CbLatchDI24.Text == "Log(1)") { SetMaskValue(128, 128, 22); SetMaskValue(128, 128, 11); }
                if (CbLatchDI24.Text == "Log(0)") { SetMaskValue(128, 128, 22); SetMaskValue(128, 0, 11); }
            }
        }

        private void CbLatchDI25_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLatchDI25.Text == "Log(1)") { SetMaskValue(256, 256, 22); SetMaskValue(256, 256, 11); }
                if (CbLatchDI25.Text == "Log(0)") { SetMaskValue(256, 256, 22); SetMaskValue(256, 0, 11); }
            }
        }

        private void CbLatchDI26_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // DI26 uses mask 512 = 0x0200, bit 9.
                if (CbLatchDI26.Text == "Log(1)") { SetMaskValue(512, 512, 22); SetMaskValue(512, 512, 11); }
                if (CbLatchDI26.Text == "Log(0)") { SetMaskValue(512, 512, 22); SetMaskValue(512, 0, 11); }
            }
        }

        private void CbLatchDI27_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLatchDI27.Text == "Log(1)") { SetMaskValue(1024, 1024, 22); SetMaskValue(1024, 1024, 11); }
                if (CbLatchDI27.Text == "Log(0)") { SetMaskValue(1024, 1024, 22); SetMaskValue(1024, 0, 11); }
            }
        }

        private void CbLatchDI28_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLatchDI28.Text == "Log(1)") { SetMaskValue(2048, 2048, 22); SetMaskValue(2048, 2048, 11); }
                if (CbLatchDI28.Text == "Log(0)") { SetMaskValue(2048, 2048, 22); SetMaskValue(2048, 0, 11); }
            }
        }

        private void CbLatchDI29_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // DI29 uses mask 4096 = 0x1000, bit 12.
                if (CbLatchDI29.Text == "Log(1)") { SetMaskValue(4096, 4096, 22); SetMaskValue(4096, 4096, 11); }
                if (CbLatchDI29.Text == "Log(0)") { SetMaskValue(4096, 4096, 22); SetMaskValue(4096, 0, 11); }
            }
        }

        private void CbLatchDI30_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLatchDI30.Text == "Log(1)") { SetMaskValue(8192, 8192, 22); SetMaskValue(8192, 8192, 11); }
                if (CbLatchDI30.Text == "Log(0)") { SetMaskValue(8192, 8192, 22); SetMaskValue(8192, 0, 11); }
            }
        }

        private void CbLatchDI31_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLatchDI31.Text == "Log(1)") { SetMaskValue(16384, 16384, 22); SetMaskValue(16384, 16384, 11); }
                if (CbLatchDI31.Text == "Log(0)") { SetMaskValue(16384, 16384, 22); SetMaskValue(16384, 0, 11); }
            }
        }

        private void CbLatchDI32_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // DI32 uses mask 32768 = 0x8000, bit 15 of the second word, the last of the 32
                // inputs.
                if (CbLatchDI32.Text == "Log(1)") { SetMaskValue(32768, 32768, 22); SetMaskValue(32768, 32768, 11); }
                if (CbLatchDI32.Text == "Log(0)") { SetMaskValue(32768, 32768, 22); SetMaskValue(32768, 0, 11); }
            }
        }


        
        /// <summary>
        /// Colours BtLDI1 to BtLDI32 from two Register values, one bit per button, and changes no
        /// combo box and calls no SetMaskValue.
        /// </summary>
        private void ReadLatchDI()
        {
           
            // Built with kanal, adresamoduluMaxiMulti and 34 for inputs 1 to 16; the same object
            // is reused for inputs 17 to 32 after Update below.
            Register m35 = new Register(kanal, adresamoduluMaxiMulti, 34);
            // A set bit turns the button LightGreen; a clear bit assigns Color.Empty, which makes
            // the button fall back to its default background. For LongValue = 0x0005, BtLDI1 and
            // BtLDI3 are green and the rest are reset.
            if ((m35.LongValue & 0x0001) == 0x0001) { BtLDI1.BackColor = Color.LightGreen; } else { BtLDI1.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0002) == 0x0002) { BtLDI2.BackColor = Color.LightGreen; } else { BtLDI2.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0004) == 0x0004) { BtLDI3.BackColor = Color.LightGreen; } else { BtLDI3.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0008) == 0x0008) { BtLDI4.BackColor = Color.LightGreen; } else { BtLDI4.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0010) == 0x0010) { BtLDI5.BackColor = Color.LightGreen; } else { BtLDI5.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0020) == 0x0020) { BtLDI6.BackColor = Color.LightGreen; } else { BtLDI6.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0040) == 0x0040) { BtLDI7.BackColor = Color.LightGreen; } else { BtLDI7.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0080) == 0x0080) { BtLDI8.BackColor = Color.LightGreen; } else { BtLDI8.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0100) == 0x0100) { BtLDI9.BackColor = Color.LightGreen; } else { BtLDI9.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0200) == 0x0200) { BtLDI10.BackColor = Color.LightGreen; } else { BtLDI10.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0400) == 0x0400) { BtLDI11.BackColor = Color.LightGreen; } else { BtLDI11.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0800) == 0x0800) { BtLDI12.BackColor = Color.LightGreen; } else { BtLDI12.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x1000) == 0x1000) { BtLDI13.BackColor = Color.LightGreen; } else { BtLDI13.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x2000) == 0x2000) { BtLDI14.BackColor = Color.LightGreen; } else { BtLDI14.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x4000) == 0x4000) { BtLDI15.BackColor = Color.LightGreen; } else { BtLDI15.BackColor = Color.Empty; }
            // BtLDI16 is tied to 0x8000, bit 15, the last bit read from the value at 34.
            if ((m35.LongValue & 0x8000) == 0x8000) { BtLDI16.BackColor = Color.LightGreen; } else { BtLDI16.BackColor = Color.Empty; }
           
            
                  
            
           
            // Update is given 35, and every check after it reads LongValue from this same
            // instance, so this call must come before the BtLDI17 to BtLDI32 checks.
            m35.Update(kanal, adresamoduluMaxiMulti, 35);
            // Masks restart at 0x0001, so BtLDI17 follows bit 0 of the value at 35 as BtLDI1
            // follows bit 0 of the value at 34.
            if ((m35.LongValue & 0x0001) == 0x0001) { BtLDI17.BackColor = Color.LightGreen; } else { BtLDI17.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0002) == 0x0002) { BtLDI18.BackColor = Color.LightGreen; } else { BtLDI18.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0004) == 0x0004) { BtLDI19.BackColor = Color.LightGreen; } else { BtLDI19.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0008) == 0x0008) { BtLDI20.BackColor = Color.LightGreen; } else { BtLDI20.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0010) == 0x0010) { BtLDI21.BackColor = Color.LightGreen; } else { BtLDI21.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0020) == 0x0020) { BtLDI22.BackColor = Color.LightGreen; } else { BtLDI22.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0040) == 0x0040) { BtLDI23.BackColor = Color.LightGreen; } else { BtLDI23.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0080) == 0x0080) { BtLDI24.BackColor = Color.LightGreen; } else { BtLDI24.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0100) == 0x0100) { BtLDI25.BackColor = Color.LightGreen; } else { BtLDI25.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0200) == 0x0200) { BtLDI26.BackColor = Color.LightGreen; } else { BtLDI26.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0400) == 0x0400) { BtLDI27.BackColor = Color.LightGreen; } else { BtLDI27.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x0800) == 0x0800) { BtLDI28.BackColor = Color.LightGreen; } else { BtLDI28.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x1000) == 0x1000) { BtLDI29.BackColor = Color.LightGreen; } else { BtLDI29.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x2000) == 0x2000) { BtLDI30.BackColor = Color.LightGreen; } else { BtLDI30.BackColor = Color.Empty; }
            if ((m35.LongValue & 0x4000) == 0x4000) { BtLDI31.BackColor = Color.LightGreen; } else { BtLDI31.BackColor = Color.Empty; }
            // Bit 15 of the second value sets BtLDI32, completing the 32 buttons.
            if ((m35.LongValue & 0x8000) == 0x8000) { BtLDI32.BackColor = Color.LightGreen; } else { BtLDI32.BackColor = Color.Empty; }
           
        }

        /// <summary>
        /// Each BtClearLDI handler calls SetMaskValue twice with its own bit and 21 (22 for inputs
        /// 17 to 32): first with value 0, then with the bit set. Unlike the combo handlers these
        /// run without checking allowwrite.
        /// </summary>
        private void BtClearLDI1_Click(object sender, EventArgs e)
        {
      // Value 0 comes first and the bit's value second, so the order of the two calls sets the
      // sequence 0 then 1 for bit 0.
      SetMaskValue(1, 0, 21);
             // 1 | 0 equals 1, so the mask here is the same as in the line above; only the value
             // argument differs.
             SetMaskValue(1 | 0, 1, 21);

        }

        private void BtClearLDI2_Click(object sender, EventArgs e)
        {
            // Input 2 passes mask 2 as 0 and then as 2.
            SetMaskValue(2, 0, 21);
            SetMaskValue(2 | 0, 2, 21);
        }

        private void BtClearLDI3_Click(object sender, EventArgs e)
        {
            SetMaskValue(4, 0, 21);
            SetMaskValue(4 | 0, 4, 21);
        }

        private void BtClearLDI4_Click(object sender, EventArgs e)
        {
            // Input 4 uses mask 8, bit 3, with value 0 first and 8 second.
            SetMaskValue(8, 0, 21);
            SetMaskValue(8 | 0, 8, 21);
        }

        private void BtClearLDI5_Click(object sender, EventArgs e)
        {
            SetMaskValue(16, 0, 21);
            SetMaskValue(16 | 0, 16, 21);
        }

        private void BtClearLDI6_Click(object sender, EventArgs e)
        {
            SetMaskValue(32, 0, 21);
            SetMaskValue(32 | 0, 32, 21);
        }

        private void BtClearLDI7_Click(object sender, EventArgs e)
        {
            SetMaskValue(64, 0, 21);
            SetMaskValue(64 | 0, 64, 21);
        }

        private void BtClearLDI8_Click(object sender, EventArgs e)
        {
            // Input 8 uses mask 128, bit 7.
            SetMaskValue(128, 0, 21);
            SetMaskValue(128 | 0, 128, 21);
        }

        private void BtClearLDI9_Click(object sender, EventArgs e)
        {
            SetMaskValue(256, 0, 21);
            SetMaskValue(256 | 0, 256, 21);
        }

        private void BtClearLDI10_Click(object sender, EventArgs e)
        {
            // Input 10 uses mask 512, bit 9.
            SetMaskValue(512, 0, 21);
            SetMaskValue(512 | 0, 512, 21);
        }

        private void BtClearLDI11_Click(object sender, EventArgs e)
        {
            SetMaskValue(1024, 0, 21);
            SetMaskValue(1024 | 0, 1024, 21);
        }

        private void BtClearLDI12_Click(object sender, EventArgs e)
        {
            SetMaskValue(2048, 0, 21);
            SetMaskValue(2048 | 0, 2048, 21);
        }

        private void BtClearLDI13_Click(object sender, EventArgs e)
        {
            // Input 13 uses mask 4096, bit 12.
            SetMaskValue(4096, 0, 21);
            SetMaskValue(4096 | 0, 4096, 21);
        }

        private void BtClearLDI14_Click(object sender, EventArgs e)
        {
            SetMaskValue(8192, 0, 21);
            SetMaskValue(8192 | 0, 8192, 21);
        }

        private void BtClearLDI15_Click(object sender, EventArgs e)
        {
            SetMaskValue(16384, 0, 21);
            SetMaskValue(16384 | 0, 16384, 21);
        }

        private void BtClearLDI16_Click(object sender, EventArgs e)
        {
            // Input 16 uses mask 32768, bit 15, the last with 21.
            SetMaskValue(32768, 0, 21);
            SetMaskValue(32768 | 0, 32768, 21);
        }

        /// <summary>
        /// Inputs 17 to 32 use 22 and restart the masks at 1, matching the 22 used by the
        /// CbLatchDI17 to CbLatchDI32 handlers.
        /// </summary>
        private void BtClearLDI17_Click(object sender, EventArgs e)
        {
            // Value 0 for mask 1 with 22 comes first, then the bit set by the next call.
            SetMaskValue(1, 0, 22);
            SetMaskValue(1 | 0, 1, 22);
        }

        private void BtClearLDI18_Click(object sender, EventArgs e)
        {
            SetMaskValue(2, 0, 22);
            SetMaskValue(2 | 0, 2, 22);
        }

        private void BtClearLDI19_Click(object sender, EventArgs e)
        {
            SetMaskValue(4, 0, 22);
            SetMaskValue(4 | 0, 4, 22);
        }

        private void BtClearLDI20_Click(object sender, EventArgs e)
        {
            SetMaskValue(8, 0, 22);
            SetMaskValue(8 | 0, 8, 22);
        }

        private void BtClearLDI21_Click(object sender, EventArgs e)
        {
            // Input 21 uses mask 16, bit 4 of the second word.
            SetMaskValue(16, 0, 22);
            SetMaskValue(16 | 0, 16, 22);
        }

        private void BtClearLDI22_Click(object sender, EventArgs e)
        {
            SetMaskValue(32, 0, 22);
            SetMaskValue(32 | 0, 32, 22);
        }

        private void BtClearLDI23_Click(object sender, EventArgs e)
        {
            SetMaskValue(64, 0, 22);
            SetMaskValue(64 | 0, 64, 22);
        }

        private void BtClearLDI24_Click(object sender, EventArgs e)
        {
            // Input 24 uses mask 128, bit 7.
            SetMaskValue(128, 0, 22);
            SetMaskValue(128| 0, 128, 22);
        }

        private void BtClearLDI25_Click(object sender, EventArgs e)
        {
            SetMaskValue(256, 0, 22);
            SetMaskValue(256 | 0, 256, 22);
        }

        private void BtClearLDI26_Click(object sender, EventArgs e)
        {
            SetMaskValue(512, 0, 22);
            SetMaskValue(512 | 0, 512, 22);
        }

        private void BtClearLDI27_Click(object sender, EventArgs e)
        {
            // Input 27 uses mask 1024, bit 10.
            SetMaskValue(1024, 0, 22);
            SetMaskValue(1024 | 0, 1024, 22);
        }

        private void BtClearLDI28_Click(object sender, EventArgs e)
        {
            SetMaskValue(2048, 0, 22);
            SetMaskValue(2048 | 0, 2048, 22);
        }

        private void BtClearLDI29_Click(object sender, EventArgs e)
        {
            SetMaskValue(4096, 0, 22);
            SetMaskValue(4096 | 0, 4096, 22);
        }

        private void BtClearLDI30_Click(object sender, EventArgs e)
        {
            // Input 30 uses mask 8192, bit 13.
            SetMaskValue(8192, 0, 22);
            SetMaskValue(8192 | 0, 8192, 22);
        }

        private void BtClearLDI31_Click(object sender, EventArgs e)
        {
            SetMaskValue(16384, 0, 22);
            SetMaskValue(16384 | 0, 16384, 22);
        }

        private void BtClearLDI32_Click(object sender, EventArgs e)
        {
            // Input 32 uses mask 32768, bit 15 of the second word, the last clear handler.
            SetMaskValue(32768, 0, 22);
            SetMaskValue(32768 | 0, 32768, 22);
        }

        /// <summary>
        /// Maps three choices onto 17 and 19 for output 1, using mask 1; the handler sends nothing
        /// while allowwrite is false.
        /// </summary>
        private void CbStartDO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // "None" passes value 0 with 17 and makes no call with 19, so the value last sent
                // with 19 is left as it was.
                if (CbStartDO1.Text == "None") { SetMaskValue(1, 0, 17); }
                // "Relay On" passes bit 0 as set with 17 and as set with 19, in that order.
                if (CbStartDO1.Text == "Relay On") { SetMaskValue(1, 1, 17); SetMaskValue(1, 1, 19); }
                // "Relay Off" passes bit 0 as set with 17 as for "Relay On", and only the call
                // with 19 differs, passing 0.
                if (CbStartDO1.Text == "Relay Off") { SetMaskValue(1, 1, 17); SetMaskValue(1, 0, 19); }
            }

        }

        /// <summary>
        /// Same three choices as CbStartDO1, for output 2 with mask 2, bit 1.
        /// </summary>
        private void CbStartDO2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO2.Text == "None") { SetMaskValue(2, 0, 17); }
                // "Relay On" passes 2 as value with both 17 and 19; "Relay Off" below passes 2
                // with 17 and 0 with 19.
                if (CbStartDO2.Text == "Relay On") { SetMaskValue(2, 2, 17); SetMaskValue(2, 2, 19); }
                if (CbStartDO2.Text == "Relay Off") { SetMaskValue(2, 2, 17); SetMaskValue(2, 0, 19); }
            }

        }
    }
}
