/*
 * Bridges the form's controls and the device registers reached through mDriver and the Register
 * and Popis helpers. Two register words, 36 and 37, are read and their 32 bits are shown as input
 * buttons and checkboxes. Output buttons flip single bits in words 23 and 24 by reading, changing
 * and writing back mStatus while holding a lock on the form. Eight combo boxes convert between
 * 0–10 V text and raw counts in both directions. Tab changes reload values with allowwrite cleared
 * so that filling the controls does not write back. LastValue, Value1, RegisterMultiChannel and
 * allowwrite are form-level state shared by these handlers.
 */
#region Using directives

using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
#endregion

namespace Caldelio
{
    public partial class FormMaxiMulti : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads register 36 and then register 37 into the same object, so 32 inputs are covered by
        /// two 16-bit words. For each bit it sets the matching BtDI button (LightGreen when set,
        /// Color.Empty when clear) and CbDI checkbox, and sends "1" or "0" to Name.Update with the
        /// zero-based input index.
        /// </summary>
        private void ReadDI()
        {
            // Register 36 supplies inputs 1–16: bit 0 is input 1 and bit 15 is input 16.
            Register DI = new Register(kanal, adresamoduluMaxiMulti, 36);
            Popis Name = new Popis();
            // Each block tests one bit with a single-bit mask. For example, LongValue 0x0005 turns
            // inputs 1 and 3 green and checked and sends "1" for indices 0 and 2, while every
            // other input gets "0".
            if ((DI.LongValue & 0x0001) > 0)
            {
                BtDI1.BackColor = Color.LightGreen;
                CbDI1.Checked = true;
                // The last Name.Update argument is the input number minus one. That gives 0–15 for
                // this word and 16–31 after the switch to register 37.
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 0);
            }
            else
            {
                BtDI1.BackColor = Color.Empty;
                CbDI1.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 0);
            }
            if ((DI.LongValue & 0x0002) > 0)
            {
                BtDI2.BackColor = Color.LightGreen;
                CbDI2.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 1);
            }
            else
            {
                BtDI2.BackColor = Color.Empty;
                CbDI2.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 1);
            }
            if ((DI.LongValue & 0x0004) > 0)
            {
                BtDI3.BackColor = Color.LightGreen;
                CbDI3.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 2);
            }
            else
            {
                BtDI3.BackColor = Color.Empty;
                CbDI3.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 2);
            }

            if ((DI.LongValue & 0x0008) > 0)
            {
                BtDI4.BackColor = Color.LightGreen;
                CbDI4.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 3);
            }
            else
            {
                BtDI4.BackColor = Color.Empty;
                CbDI4.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 3);
            }

            if ((DI.LongValue & 0x0010) > 0)
            {
                BtDI5.BackColor = Color.LightGreen;
                CbDI5.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 4);
            }
            else
            {
                BtDI5.BackColor = Color.Empty;
                CbDI5.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 4);
            }

            if ((DI.LongValue & 0x0020) > 0)
            {
                BtDI6.BackColor = Color.LightGreen;
                CbDI6.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 5);
            }
            else
            {
                BtDI6.BackColor = Color.Empty;
                CbDI6.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 5);
            }

            if ((DI.LongValue & 0x0040) > 0)
            {
                BtDI7.BackColor = Color.LightGreen;
                CbDI7.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 6);
            }
            else
            {
                BtDI7.BackColor = Color.Empty;
                CbDI7.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 6);
            }

            if ((DI.LongValue & 0x0080) > 0)
            {
                BtDI8.BackColor = Color.LightGreen;
                CbDI8.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 7);
            }
            else
            {
                BtDI8.BackColor = Color.Empty;
                CbDI8.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 7);
            }


            // The upper byte of the first word starts here: mask 0x0100 is input 9 and index 8.
            if ((DI.LongValue & 0x0100) > 0)
            {
                BtDI9.BackColor = Color.LightGreen;
                CbDI9.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 8);
            }
            else
            {
                BtDI9.BackColor = Color.Empty;
                CbDI9.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 8);
            }

            if ((DI.LongValue & 0x0200) > 0)
            {
                BtDI10.BackColor = Color.LightGreen;
                CbDI10.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 9);
            }
            else
            {
                BtDI10.BackColor = Color.Empty;
                CbDI10.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 9);
            }

            if ((DI.LongValue & 0x0400) > 0)
            {
                BtDI11.BackColor = Color.LightGreen;
                CbDI11.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 10);
            }
            else
            {
                BtDI11.BackColor = Color.Empty;
                CbDI11.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 10);
            }

            if ((DI.LongValue & 0x0800) > 0)
            {
                BtDI12.BackColor = Color.LightGreen;
                CbDI12.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 11);
            }
            else
            {
                BtDI12.BackColor = Color.Empty;
                CbDI12.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 11);
            }


            if ((DI.LongValue & 0x1000) > 0)
            {
                BtDI13.BackColor = Color.LightGreen;
                CbDI13.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 12);
            }
            else
            {
                BtDI13.BackColor = Color.Empty;
                CbDI13.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 12);
            }

            if ((DI.LongValue & 0x2000) > 0)
            {
                BtDI14.BackColor = Color.LightGreen;
                CbDI14.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 13);
            }
            else
            {
                BtDI14.BackColor = Color.Empty;
                CbDI14.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 13);
            }

            if ((DI.LongValue & 0x4000) > 0)
            {
                BtDI15.BackColor = Color.LightGreen;
                CbDI15.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 14);
            }
            else
            {
                BtDI15.BackColor = Color.Empty;
                CbDI15.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 14);
            }

            // 0x8000 is the highest bit tested in each word, so any bits of LongValue above bit 15
            // never reach the form.
            if ((DI.LongValue & 0x8000) > 0)
            {
                BtDI16.BackColor = Color.LightGreen;
                CbDI16.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 15);
            }
            else
            {
                BtDI16.BackColor = Color.Empty;
                CbDI16.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 15);
            }

            // The same object is refreshed from register 37 instead of a new one being created.
            // Every test below therefore reads the second word, and the masks restart at 0x0001.
            DI.Update(kanal, adresamoduluMaxiMulti, 37);

            // Bit 0 of register 37 is input 17 and index 16. The mapping is input = bit + 17 and
            // index = bit + 16.
            if ((DI.LongValue & 0x0001) > 0)
            {
                BtDI17.BackColor = Color.LightGreen;
                CbDI17.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 16);
            }
            else
            {
                BtDI17.BackColor = Color.Empty;
                CbDI17.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 16);
            }
            if ((DI.LongValue & 0x0002) > 0)
            {
                BtDI18.BackColor = Color.LightGreen;
                CbDI18.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 17);
            }
            else
            {
                BtDI18.BackColor = Color.Empty;
                CbDI18.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 17);
            }
            if ((DI.LongValue & 0x0004) > 0)
            {
                BtDI19.BackColor = Color.LightGreen;
                CbDI19.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 18);
            }
            else
            {
                BtDI19.BackColor = Color.Empty;
                CbDI19.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 18);
            }

            if ((DI.LongValue & 0x0008) > 0)
            {
                BtDI20.BackColor = Color.LightGreen;
                CbDI20.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 19);
            }
            else
            {
                BtDI20.BackColor = Color.Empty;
                CbDI20.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 19);
            }

            if ((DI.LongValue & 0x0010) > 0)
            {
                BtDI21.BackColor = Color.LightGreen;
                CbDI21.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 20);
            }
            else
            {
                BtDI21.BackColor = Color.Empty;
                CbDI21.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 20);
            }

            if ((DI.LongValue & 0x0020) > 0)
            {
                BtDI22.BackColor = Color.LightGreen;
                CbDI22.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 21);
            }
            else
            {
                BtDI22.BackColor = Color.Empty;
                CbDI22.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 21);
            }

            if ((DI.LongValue & 0x0040) > 0)
            {
                BtDI23.BackColor = Color.LightGreen;
                CbDI23.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 22);
            }
            else
            {
                BtDI23.BackColor = Color.Empty;
                CbDI23.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 22);
            }
            if ((DI.LongValue & 0x0080) > 0)
            {
                BtDI24.BackColor = Color.LightGreen;
                CbDI24.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 23);
            }
            else
            {
                BtDI24.BackColor = Color.Empty;
                CbDI24.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 23);
            }


            if ((DI.LongValue & 0x0100) > 0)
            {
                BtDI25.BackColor = Color.LightGreen;
                CbDI25.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 24);
            }
            else
            {
                BtDI25.BackColor = Color.Empty;
                CbDI25.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 24);
            }

            if ((DI.LongValue & 0x0200) > 0)
            {
                BtDI26.BackColor = Color.LightGreen;
                CbDI26.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 25);
            }
            else
            {
                BtDI26.BackColor = Color.Empty;
                CbDI26.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 25);
            }

            if ((DI.LongValue & 0x0400) > 0)
            {
                BtDI27.BackColor = Color.LightGreen;
                CbDI27.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 26);
            }
            else
            {
                BtDI27.BackColor = Color.Empty;
                CbDI27.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 26);
            }

            if ((DI.LongValue & 0x0800) > 0)
            {
                BtDI28.BackColor = Color.LightGreen;
                CbDI28.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 27);
            }
            else
            {
                BtDI28.BackColor = Color.Empty;
                CbDI28.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 27);
            }


            if ((DI.LongValue & 0x1000) > 0)
            {
                BtDI29.BackColor = Color.LightGreen;
                CbDI29.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 28);
            }
            else
            {
                BtDI29.BackColor = Color.Empty;
                CbDI29.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 28);
            }

            if ((DI.LongValue & 0x2000) > 0)
            {
                BtDI30.BackColor = Color.LightGreen;
                CbDI30.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 29);
            }
            else
            {
                BtDI30.BackColor = Color.Empty;
                CbDI30.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 29);
            }

            if ((DI.LongValue & 0x4000) > 0)
            {
                BtDI31.BackColor = Color.LightGreen;
                CbDI31.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 30);
            }
            else
            {
                BtDI31.BackColor = Color.Empty;
                CbDI31.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 30);
            }

            // Bit 15 of register 37 is the last input, 32, with index 31.
            if ((DI.LongValue & 0x8000) > 0)
            {
                BtDI32.BackColor = Color.LightGreen;
                CbDI32.Checked = true;
                Name.Update(kanal, adresamoduluMaxiMulti, "1", 31);
            }
            else
            {
                BtDI32.BackColor = Color.Empty;
                CbDI32.Checked = false;
                Name.Update(kanal, adresamoduluMaxiMulti, "0", 31);
            }

        }
        /// <summary>
        /// Flips one bit of a register and leaves the others unchanged. The register number goes
        /// into RegisterMultiChannel and CreateAndRegisterVariables runs. mStatusItem is updated,
        /// mStatus is read raw, the masked bit is inverted, and the result is written back through
        /// mStatusItem.
        /// </summary>
        private void SetRelayValue(int adress, long mask)
        {
            // The shared-field assignment, the read and the write all happen under one lock on the
            // form. Any other code that locks the form, such as SetAO, cannot run in between.
            Monitor.Enter(this);
            try
            {
                // This is a form-level field rather than a parameter passed on, so it is set only
                // inside the lock and before the variables are created.
                RegisterMultiChannel = adress;
                CreateAndRegisterVariables();
                // The toggle is computed from whatever mStatus holds after this UpdateItem call on
                // mStatusItem.
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                long Status = mStatus.GetInt64(ValueSelection.PROPERTY_READVALUE, out attributes, ValueTransformation.RAW_VALUE);
                // Worked example: Status 0x0005 with mask 4 has the bit set, so it is cleared and
                // 0x0001 is written. With mask 2 the bit is clear, so it is set and 0x0007 is
                // written.
                if ((Status & mask) > 0)
                {
                    Status &= ~mask;
                }
                else
                {
                    Status |= mask;
                }
                // The attributes returned by the raw read are passed back with the new value,
                // which is stored as the write value before WriteItem sends it.
                mStatus.SetInt64Value(ValueSelection.PROPERTY_WRITEVALUE, Status, attributes, ValueTransformation.RAW_VALUE);
                mDriver.WriteItem(mStatusItem);
            }
            finally
            {
                // The lock is released in finally, so an exception from the driver calls cannot
                // leave later relay or analog writes blocked.
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Outputs 1–16 toggle register 23 with mask 1 &lt;&lt; (n − 1). For example, output 1 uses
        /// mask 1 and output 16 uses 32768.
        /// </summary>
        private void BtDO1_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(23, 1);
        }

        private void BtDO2_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(23, 2);
        }

        private void BtDO3_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(23, 4);
        }

        private void BtDO4_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(23, 8);
        }

        private void BtDO5_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(23, 16);
        }

        private void BtDO6_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(23, 32);
        }

        private void BtDO7_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(23, 64);
        }

        private void BtDO8_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(23, 128);
        }

        private void BtDO9_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(23, 256);
        }

        private void BtDO10_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(23, 512);
        }

        private void BtDO11_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(23, 1024);
        }

        private void BtDO12_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(23, 2048);
        }

        private void BtDO13_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(23, 4096);
        }

        private void BtDO14_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(23, 8192);
        }

        private void BtDO15_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(23, 16384);
        }

        private void BtDO16_Click(object sender, System.EventArgs e)
        {
            // 32768 is bit 15, the top bit of register 23.
            SetRelayValue(23, 32768);
        }

        /// <summary>
        /// Outputs 17–32 toggle register 24 with masks restarting at 1 (mask 1 &lt;&lt; (n − 17)).
        /// For example, output 20 uses 8.
        /// </summary>
        private void BtDO17_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(24, 1);
        }

        private void BtDO18_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(24, 2);
        }

        private void BtDO19_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(24, 4);
        }

        private void BtDO20_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(24, 8);
        }

        private void BtDO21_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(24, 16);
        }

        private void BtDO22_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(24, 32);
        }

        private void BtDO23_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(24, 64);
        }

        private void BtDO24_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(24, 128);
        }

        private void BtDO25_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(24, 256);
        }

        private void BtDO26_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(24, 512);
        }

        private void BtDO27_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(24, 1024);
        }

        private void BtDO28_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(24, 2048);
        }

        private void BtDO29_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(24, 4096);
        }

        private void BtDO30_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(24, 8192);
        }

        private void BtDO31_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(24, 16384);
        }

        private void BtDO32_Click(object sender, System.EventArgs e)
        {
            // Output 32 uses bit 15 (32768) of register 24, the same bit position output 16 uses
            // in register 23.
            SetRelayValue(24, 32768);
        }

        /// <summary>
        /// Writes only while allowwrite is true. The tab handler clears it during ReadAO, so
        /// assigning Text there does not send the value straight back.
        /// </summary>
        private void CbAO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // A value chosen for a single channel clears the AOApllyToAll box before writing.
                AOApllyToAll.Text = "";
                SetAO(CbAO1, 26);
            }
        }

        /// <summary>
        /// Keeps the text shown on entry so SetAO can restore it when the new entry is rejected.
        /// </summary>
        private void CbAO1_Enter(object sender, EventArgs e)
        {
            LastValue = CbAO1.Text;
        }

        /// <summary>
        /// Return commits the typed value immediately. Other keys do nothing here.
        /// </summary>
        private void CbAO1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AOApllyToAll.Text = "";
                SetAO(CbAO1, 26);
            }
        }

        /// <summary>
        /// Converts a combo box's text in volts to a raw count and passes it with address − 1 to
        /// SetMaskValue. Out-of-range or unparsable text shows a message box and restores
        /// LastValue. AO1–AO8 call it with addresses 26–33.
        /// </summary>
        private void SetAO(System.Windows.Forms.ComboBox combobox, int adress)
        {

            try
            {
                if (Convert.ToDouble(combobox.Text) <= 10)
                {
                    // Value1 is a form field, so it is computed and used inside the same lock that
                    // SetRelayValue takes.
                    Monitor.Enter(this);
                    try
                    {
                    // The divisor equals the ReadAO factor 0.002442002442002442 divided by 100000.
                    // The result is rounded to a long and then integer-divided by 100000. Example:
                    // 10 gives 409500000 / 100000 = 4095, and 5 gives 2047. A negative entry such
                    // as −1 gives −409, which makes Convert.ToUInt16 throw and land in the catch.
                    Value1 = Convert.ToInt64(Convert.ToDouble(combobox.Text) / 2.442002442002442E-08d) / 100000;
                    // Subtracting one turns 26–33 into 25–32, the same start 25 and count 8 that
                    // ReadAO passes to CreateAndRegisterVariables100.
                    SetMaskValue(0xFFFF, Convert.ToUInt16(Value1), adress - 1);
                    // LastValue advances only after a successful write, so it always holds the
                    // last accepted text for this box.
                    LastValue = combobox.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    // Values above 10 are rejected without writing, and the box is put back to the
                    // text it had on entry or after the last good write.
                    string caption = "Only number (0-10)";
                    string message = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // MessageBox.Show takes the text first and the title second, so caption fills
                    // the body and message the title bar. Both strings are the same here.
                    result = MessageBox.Show(caption, message, buttons);
                    combobox.Text = LastValue;
                }
            }
            catch (Exception ex)
            {
                // Reached on unparsable text, empty text, or a count that does not fit UInt16. The
                // lock has already been released by the inner finally if it was taken.
                string caption = "Only number (0-10)";
                string message = "Only number (0-10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(caption, message, buttons);
                combobox.Text = LastValue;

            }
        }

        /// <summary>
        /// Runs on every focus loss, with no allowwrite check and no clearing of AOApllyToAll.
        /// Leaving a box resends its current text even when it is unchanged.
        /// </summary>
        private void CbAO1_Leave(object sender, EventArgs e)
        {
            SetAO(CbAO1, 26);
        }

        /// <summary>
        /// AO2 writes address 27. Each later box n uses 25 + n, ending with AO8 at 33.
        /// </summary>
        private void CbAO2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                AOApllyToAll.Text = "";
                SetAO(CbAO2, 27);
            }
        }

        private void CbAO2_Leave(object sender, EventArgs e)
        {
            SetAO(CbAO2, 27);
        }

        private void CbAO2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AOApllyToAll.Text = "";
                SetAO(CbAO2, 27);
            }
        }

        /// <summary>
        /// All Enter handlers store the box's text in the one shared LastValue, which works because
        /// only the focused box is edited at a time.
        /// </summary>
        private void CbAO2_Enter(object sender, EventArgs e)
        {
            LastValue = CbAO2.Text;
        }

        private void CbAO3_Enter(object sender, EventArgs e)
        {
            LastValue = CbAO3.Text;
        }

        private void CbAO4_Enter(object sender, EventArgs e)
        {
            LastValue = CbAO4.Text;
        }

        private void CbAO5_Enter(object sender, EventArgs e)
        {
            LastValue = CbAO5.Text;
        }

        private void CbAO6_Enter(object sender, EventArgs e)
        {
            LastValue = CbAO6.Text;
        }

        private void CbAO7_Enter(object sender, EventArgs e)
        {
            LastValue = CbAO7.Text;
        }

        private void CbAO8_Enter(object sender, EventArgs e)
        {
            LastValue = CbAO8.Text;
        }

        /// <summary>
        /// The Return handlers for AO3–AO8 map to addresses 28–33, the same addresses their Leave
        /// and SelectedIndexChanged handlers use.
        /// </summary>
        private void CbAO3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AOApllyToAll.Text = "";
                SetAO(CbAO3, 28);
            }
        }

        private void CbAO4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AOApllyToAll.Text = "";
                SetAO(CbAO4, 29);
            }
        }

        private void CbAO5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AOApllyToAll.Text = "";
                SetAO(CbAO5, 30);
            }
        }

        private void CbAO6_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AOApllyToAll.Text = "";
                SetAO(CbAO6, 31);
            }
        }

        private void CbAO7_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AOApllyToAll.Text = "";
                SetAO(CbAO7, 32);
            }
        }

        private void CbAO8_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AOApllyToAll.Text = "";
                SetAO(CbAO8, 33);
            }
        }

        /// <summary>
        /// The Leave handlers for AO3–AO8 write unconditionally, as CbAO1_Leave does.
        /// </summary>
        private void CbAO3_Leave(object sender, EventArgs e)
        {
            SetAO(CbAO3, 28);
        }

        private void CbAO4_Leave(object sender, EventArgs e)
        {
            SetAO(CbAO4, 29);
        }

        private void CbAO5_Leave(object sender, EventArgs e)
        {
            SetAO(CbAO5, 30);
        }

        private void CbAO6_Leave(object sender, EventArgs e)
        {
            SetAO(CbAO6, 31);
        }

        private void CbAO7_Leave(object sender, EventArgs e)
        {
            SetAO(CbAO7, 32);
        }

        private void CbAO8_Leave(object sender, EventArgs e)
        {
            SetAO(CbAO8, 33);
        }


        /// <summary>
        /// Like CbAO1_SelectedIndexChanged, these write only when allowwrite is true and clear
        /// AOApllyToAll first.
        /// </summary>
        private void CbAO3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                AOApllyToAll.Text = "";
                SetAO(CbAO3, 28);
            }
        }

        private void CbAO4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                AOApllyToAll.Text = "";
                SetAO(CbAO4, 29);
            }
        }

        private void CbAO5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                AOApllyToAll.Text = "";
                SetAO(CbAO5, 30);
            }
        }

        private void CbAO6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                AOApllyToAll.Text = "";
                SetAO(CbAO6, 31);
            }
        }

        private void CbAO7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                AOApllyToAll.Text = "";
                SetAO(CbAO7, 32);
            }
        }

        private void CbAO8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                AOApllyToAll.Text = "";
                SetAO(CbAO8, 33);
            }
        }

        /// <summary>
        /// Loads eight consecutive values starting at 25 into m100Variables and shows each in a
        /// combo box and a label. The scaling is the inverse of SetAO's.
        /// </summary>
        private void ReadAO()
        {
            // m100Variables[0]–[7] correspond to AO1–AO8, the values SetAO writes at addresses
            // 25–32 after its minus-one step.
            CreateAndRegisterVariables100(25, 8);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long Status = m100Variables[0].GetInt64(ValueSelection.PROPERTY_READVALUE, out attributes, ValueTransformation.RAW_VALUE);
            // The raw count is scaled to volts with two decimals. For example, 2047 gives 4.99878,
            // shown as "5.00", and 4095 gives "10.00".
            CbAO1.Text = String.Format("{0:F2}", Status * 0.002442002442002442);
            // The label copies the formatted combo text with a " V" suffix, so both show the same
            // rounded value.
            LbAO1.Text = CbAO1.Text + " V";

            Status = m100Variables[1].GetInt64(ValueSelection.PROPERTY_READVALUE, out attributes, ValueTransformation.RAW_VALUE);
            CbAO2.Text = String.Format("{0:F2}", Status * 0.002442002442002442);
            LbAO2.Text = CbAO2.Text + " V";
            Status = m100Variables[2].GetInt64(ValueSelection.PROPERTY_READVALUE, out attributes, ValueTransformation.RAW_VALUE);
            CbAO3.Text = String.Format("{0:F2}", Status * 0.002442002442002442);
            LbAO3.Text = CbAO3.Text + " V";
            Status = m100Variables[3].GetInt64(ValueSelection.PROPERTY_READVALUE, out attributes, ValueTransformation.RAW_VALUE);
            CbAO4.Text = String.Format("{0:F2}", Status * 0.002442002442002442);
            LbAO4.Text = CbAO4.Text + " V";
            Status = m100Variables[4].GetInt64(ValueSelection.PROPERTY_READVALUE, out attributes, ValueTransformation.RAW_VALUE);
            CbAO5.Text = String.Format("{0:F2}", Status * 0.002442002442002442);
            LbAO5.Text = CbAO5.Text + " V";
            Status = m100Variables[5].GetInt64(ValueSelection.PROPERTY_READVALUE, out attributes, ValueTransformation.RAW_VALUE);
            CbAO6.Text = String.Format("{0:F2}", Status * 0.002442002442002442);
            LbAO6.Text = CbAO6.Text + " V";
            Status = m100Variables[6].GetInt64(ValueSelection.PROPERTY_READVALUE, out attributes, ValueTransformation.RAW_VALUE);
            CbAO7.Text = String.Format("{0:F2}", Status * 0.002442002442002442);
            LbAO7.Text = CbAO7.Text + " V";
            Status = m100Variables[7].GetInt64(ValueSelection.PROPERTY_READVALUE, out attributes, ValueTransformation.RAW_VALUE);
            CbAO8.Text = String.Format("{0:F2}", Status * 0.002442002442002442);
            LbAO8.Text = CbAO8.Text + " V";
        }

        /// <summary>
        /// Refreshes the page being shown: tabs 0 and 3 reload the analog outputs, tab 1 reads
        /// ReadAI1 and the ranges, and tab 2 reads ReadAI2 and the ranges. Any other index does
        /// nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // allowwrite is cleared before filling the controls and set again after. If assigning
            // Text raises SelectedIndexChanged, the handler skips SetAO.
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                ReadAO();
                allowwrite = true;

            }
            // Tab 3 shows the same analog output values as tab 0, so it uses the same reload.
            if (tabControl1.SelectedIndex == 3)
            {
                allowwrite = false;
                ReadAO();
                allowwrite = true;

            }
            // ReadAIRange follows ReadAI1 and runs for both input tabs, with writes suppressed for
            // the whole sequence.
            if (tabControl1.SelectedIndex == 1)
            {
                allowwrite = false;
                ReadAI1();
                ReadAIRange();
                allowwrite = true;
            }
            // Tab 2 reads ReadAI2 in place of ReadAI1 and then the same ReadAIRange call.
            if (tabControl1.SelectedIndex == 2)
            {
                allowwrite = false;
                ReadAI2();
                ReadAIRange();
                allowwrite = true;
            }
        }
        private void message1()
        {
            // When Galsavel.FormMain.heslo equals 1 the reminder is skipped. Any other value shows it
            // and waits for OK.
            if (Galsavel.FormMain.heslo == 1)
            {

            }
            else
            {
                // Because text comes first in MessageBox.Show, this sentence is the body and
                // "CHECK!" is the title. The same applies to the three methods below.
                string caption = "Check if Pt1000/3850 sensor connected!";
                string message = "CHECK!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(caption, message, buttons);
            }
        }

        /// <summary>
        /// Uses the same heslo == 1 gate as message1, with a resistance-sensor reminder.
        /// </summary>
        private void message2()
        {
            if (Galsavel.FormMain.heslo == 1)
            {

            }
            else
            {
                string caption = "Check if resistance sensor connected!";
                string message = "CHECK!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(caption, message, buttons);
            }
        }
        /// <summary>
        /// Uses the same gate, with a voltage-sensor reminder.
        /// </summary>
        private void message3()
        {
            if (Galsavel.FormMain.heslo == 1)
            {

            }
            else
            {
                string caption = "Check if voltage sensor connected!";
                string message = "CHECK!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(caption, message, buttons);
            }
        }
        /// <summary>
        /// Shows the same voltage-sensor text as message3 behind the same gate.
        /// </summary>
        private void message4()
        {
            if (Galsavel.FormMain.heslo == 1)
            {

            }
            else
            {
                string caption = "Check if voltage sensor connected!";
                string message = "CHECK!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(caption, message, buttons);
            }
        }
    }
}
