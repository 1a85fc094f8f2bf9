/*
 * Holds the form's handlers for relay options, an address byte, six analog outputs and the menus,
 * plus two nested helpers: one reads register values out of FormMain.Blocks, the other edits
 * status rows in FormMain.FormResume. Relay and address choices call SetMaskValue with a mask, the
 * bits to set within it and a target number; the relay boxes do this only while s equals 1.
 * Analog-output edits set y and z and call rozsah under a lock on the form. The menu handlers set
 * y, call CreateAndRegisterVariables and then read or write mStatus through mDriver for registers
 * 0 to 23. ReadingTimer is switched off around the EEPROM write and the register export.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Galsavel
{
	public partial class FormMultiIOII : Form
	{
        /// <summary>
        /// Copies one register's number and text out of FormMain.Blocks for a channel and slave
        /// address. The values are taken in the constructor and again on each Update, so they are
        /// snapshots and do not follow later changes in the blocks.
        /// </summary>
        private class Register
        {
            /// <summary>
            /// Set only by the constructor; Update searches the channel passed to it and leaves
            /// this field as it was.
            /// </summary>
            private int channel;
            private int adress;
            private int register;
            /// <summary>
            /// Both keep the result of the last lookup that matched; a lookup that matches no block
            /// leaves them untouched.
            /// </summary>
            private long longvalue;
            private String stringvalue;
            public Register(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                channel = kanal;

                // Each block is an Int64[,] array. Row 0 holds the slave address in [0,0], the
                // first register in [0,1] and the last offset in [0,2]. Row 1 holds the values and row 2
                // their text, both indexed by the offset from [0,1]. If no block matches,
                // longvalue stays 0 and stringvalue stays null.
                foreach (Int64[,] a in FormMain.Blocks[channel])
                {
                    if (a[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound is inclusive: first + last offset is the block's last register.
                        if (a[0, 1] <= register && register <= a[0, 2] + a[0, 1])
                        {
                            // Example: a block with first register 100 in [0,1] and last offset 9
                            // in [0,2] covers registers 100 to 109, and register 104 is read from
                            // column 4 of rows 1 and 2.
                            longvalue = a[1, register - a[0, 1]];
                            stringvalue = Convert.ToString(a[2, register - a[0, 1]]);
                            // Stops at the first block that covers the register, so where blocks
                            // overlap, the earlier one in the list wins.
                            break;
                        }
                    }
                }

            }

            /// <summary>
            /// Repeats the constructor's lookup for a new address and register in the given
            /// channel. When nothing matches, LongValue and StringValue keep the previous lookup's
            /// values instead of going back to 0 and null.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (Int64[,] a in FormMain.Blocks[channel])
                {
                    if (a[0, 0] == Convert.ToInt64(adress))
                    {
                        if (a[0, 1] <= register && register <= a[0, 2] + a[0, 1])
                        {
                            longvalue = a[1, register - a[0, 1]];
                            stringvalue = Convert.ToString(a[2, register - a[0, 1]]);
                            break;
                        }
                    }
                }
            }

            public long LongValue
            {
                get { return longvalue; }
            }

            public String StringValue
            {
                get { return stringvalue; }
            }

        }
        /// <summary>
        /// Edits rows of FormMain.FormResume, where each row is a string[,] with the channel as
        /// decimal text in [0,0], the address as decimal text in [0,1], and status texts in row 2
        /// indexed by status number.
        /// </summary>
        private class Popis
        {
            private int channel;
            private int adress;
            private String statusvalue;
            private int statusindex;

            public Popis()
            {
            }

            /// <summary>
            /// Stores the arguments, then writes statusvalue into column statusindex of row 2 of
            /// the first row whose channel and address match. With no match only the fields change;
            /// a statusindex beyond the row's width throws IndexOutOfRangeException.
            /// </summary>
            public void Update(int kanal, int adress, String statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                channel = kanal;

                foreach (String[,] a in FormMain.FormResume)
                {
                    // String == compares contents, so the stored text must equal ToString exactly:
                    // channel 1 matches "1" but not "01".
                    if (a[0, 0] == kanal.ToString())
                    {
                        if (a[0, 1] == adress.ToString())
                        {
                            a[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }

            }

            /// <summary>
            /// Removes at most one row, the first whose channel and address text match; with no
            /// match the list stays as it was.
            /// </summary>
            public void Remove(int kanal, int adress)
            {
                this.adress = adress;
                channel = kanal;

                foreach (String[,] a in FormMain.FormResume)
                {
                    if (a[0, 0] == kanal.ToString())
                    {
                        if (a[0, 1] == adress.ToString())
                        {
                            // The break right after Remove leaves the foreach before it advances
                            // over the changed collection.
                            FormMain.FormResume.Remove(a);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the text passed to the last Update; Remove does not clear it.
            /// </summary>
            public String StringValue
            {
                get { return statusvalue; }
            }
        }

        #region Controls events
        private void comboxstart5_SelectedIndexChanged(object sender, EventArgs e)
        {

            // s gates every relay box: with s other than 1 a selection reaches no SetMaskValue
            // call.
            if (this.s == 1)
            {
                // None passes mask 0x0010 with value 0 only, so the paired 0x1000 bit keeps what
                // it held. On target 8, output n of 5 to 8 uses bits 1 << (n - 1) and 1 << (n +
                // 7), here 0x0010 and 0x1000.
                if (comboxstart5.Text == "None")
                { SetMaskValue(0x0010, 0x0000, 8); }
                // Relay On and Relay Off both set 0x0010 first and then set or clear 0x1000; text
                // matching none of the three strings exactly, case included, sends nothing.
                if (comboxstart5.Text == "Relay On")
                {
                    SetMaskValue(0x0010, 0x0010, 8);
                    SetMaskValue(0x1000, 0x1000, 8);
                }
                if (comboxstart5.Text == "Relay Off")
                {
                    SetMaskValue(0x0010, 0x0010, 8);
                    SetMaskValue(0x1000, 0x0000, 8);
                }
            }
        }

        /// <summary>
        /// Same scheme as output 5 with n = 6: bit 0x0020 and the paired bit 0x2000, both on target
        /// 8.
        /// </summary>
        private void comboxstart6_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (this.s == 1)
            {
                if (comboxstart6.Text == "None")
                { SetMaskValue(0x0020, 0x0000, 8); }
                if (comboxstart6.Text == "Relay On")
                {
                    SetMaskValue(0x0020, 0x0020, 8);
                    SetMaskValue(0x2000, 0x2000, 8);
                }
                if (comboxstart6.Text == "Relay Off")
                {
                    SetMaskValue(0x0020, 0x0020, 8);
                    SetMaskValue(0x2000, 0x0000, 8);
                }
            }
        }

        /// <summary>
        /// Same scheme with n = 7: bits 0x0040 and 0x4000 on target 8.
        /// </summary>
        private void comboxstart7_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (this.s == 1)
            {
                if (comboxstart7.Text == "None")
                { SetMaskValue(0x0040, 0x0000, 8); }
                if (comboxstart7.Text == "Relay On")
                {
                    SetMaskValue(0x0040, 0x0040, 8);
                    SetMaskValue(0x4000, 0x4000, 8);
                }
                if (comboxstart7.Text == "Relay Off")
                {
                    SetMaskValue(0x0040, 0x0040, 8);
                    SetMaskValue(0x4000, 0x0000, 8);
                }
            }
        }

        /// <summary>
        /// Same scheme with n = 8: bits 0x0080 and 0x8000, the top bit of the 16-bit mask, on
        /// target 8.
        /// </summary>
        private void comboxstart8_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (this.s == 1)
            {
                if (comboxstart8.Text == "None")
                { SetMaskValue(0x0080, 0x0000, 8); }
                if (comboxstart8.Text == "Relay On")
                {
                    SetMaskValue(0x0080, 0x0080, 8);
                    SetMaskValue(0x8000, 0x8000, 8);
                }
                if (comboxstart8.Text == "Relay Off")
                {
                    SetMaskValue(0x0080, 0x0080, 8);
                    SetMaskValue(0x8000, 0x0000, 8);
                }
            }
        }

        /// <summary>
        /// Offline options span two targets: the first bit goes in the high byte of target 6, the
        /// on or off bit in the low byte of target 7. For option n of 1 to 8 they are 1 &lt;&lt; (n
        /// + 7) and 1 &lt;&lt; (n - 1), here 0x0100 and 0x0001.
        /// </summary>
        private void comboxoffline1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.s == 1)
            {
                // None clears only the target-6 bit and leaves the target-7 bit as it was.
                if (comboxoffline1.Text == "None")
                { SetMaskValue(0x0100, 0x0000, 6); }
                if (comboxoffline1.Text == "Relay On")
                {
                    SetMaskValue(0x0100, 0x0100, 6);
                    SetMaskValue(0x0001, 0x0001, 7);
                }
                if (comboxoffline1.Text == "Relay Off")
                {
                    SetMaskValue(0x0100, 0x0100, 6);
                    SetMaskValue(0x0001, 0x0000, 7);
                }
            }
        }

        /// <summary>
        /// Option 2: bit 0x0200 on target 6 and bit 0x0002 on target 7.
        /// </summary>
        private void comboxoffline2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.s == 1)
            {
                if (comboxoffline2.Text == "None")
                { SetMaskValue(0x0200, 0x0000, 6); }
                if (comboxoffline2.Text == "Relay On")
                {
                    SetMaskValue(0x0200, 0x0200, 6);
                    SetMaskValue(0x0002, 0x0002, 7);
                }
                if (comboxoffline2.Text == "Relay Off")
                {
                    SetMaskValue(0x0200, 0x0200, 6);
                    SetMaskValue(0x0002, 0x0000, 7);
                }
            }
        }

        /// <summary>
        /// Option 3: bit 0x0400 on target 6 and bit 0x0004 on target 7.
        /// </summary>
        private void comboxoffline3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.s == 1)
            {
                if (comboxoffline3.Text == "None")
                { SetMaskValue(0x0400, 0x0000, 6); }
                if (comboxoffline3.Text == "Relay On")
                {
                    SetMaskValue(0x0400, 0x0400, 6);
                    SetMaskValue(0x0004, 0x0004, 7);
                }
                if (comboxoffline3.Text == "Relay Off")
                {
                    SetMaskValue(0x0400, 0x0400, 6);
                    SetMaskValue(0x0004, 0x0000, 7);
                }
            }
        }

        /// <summary>
        /// Option 4: bit 0x0800 on target 6 and bit 0x0008 on target 7.
        /// </summary>
        private void comboxoffline4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.s == 1)
            {
                if (comboxoffline4.Text == "None")
                { SetMaskValue(0x0800, 0x0000, 6); }
                if (comboxoffline4.Text == "Relay On")
                {
                    SetMaskValue(0x0800, 0x0800, 6);
                    SetMaskValue(0x0008, 0x0008, 7);
                }
                if (comboxoffline4.Text == "Relay Off")
                {
                    SetMaskValue(0x0800, 0x0800, 6);
                    SetMaskValue(0x0008, 0x0000, 7);
                }
            }
        }

        /// <summary>
        /// Option 5: bit 0x1000 on target 6 and bit 0x0010 on target 7.
        /// </summary>
        private void comboxoffline5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.s == 1)
            {
                if (comboxoffline5.Text == "None")
                { SetMaskValue(0x1000, 0x0000, 6); }
                if (comboxoffline5.Text == "Relay On")
                {
                    SetMaskValue(0x1000, 0x1000, 6);
                    SetMaskValue(0x0010, 0x0010, 7);
                }
                if (comboxoffline5.Text == "Relay Off")
                {
                    SetMaskValue(0x1000, 0x1000, 6);
                    SetMaskValue(0x0010, 0x0000, 7);
                }
            }
        }

        /// <summary>
        /// Option 6: bit 0x2000 on target 6 and bit 0x0020 on target 7.
        /// </summary>
        private void comboxoffline6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.s == 1)
            {
                if (comboxoffline6.Text == "None")
                { SetMaskValue(0x2000, 0x0000, 6); }
                if (comboxoffline6.Text == "Relay On")
                {
                    SetMaskValue(0x2000, 0x2000, 6);
                    SetMaskValue(0x0020, 0x0020, 7);
                }
                if (comboxoffline6.Text == "Relay Off")
                {
                    SetMaskValue(0x2000, 0x2000, 6);
                    SetMaskValue(0x0020, 0x0000, 7);
                }
            }
        }

        /// <summary>
        /// Option 7: bit 0x4000 on target 6 and bit 0x0040 on target 7.
        /// </summary>
        private void comboxoffline7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.s == 1)
            {
                if (comboxoffline7.Text == "None")
                { SetMaskValue(0x4000, 0x0000, 6); }
                if (comboxoffline7.Text == "Relay On")
                {
                    SetMaskValue(0x4000, 0x4000, 6);
                    SetMaskValue(0x0040, 0x0040, 7);
                }
                if (comboxoffline7.Text == "Relay Off")
                {
                    SetMaskValue(0x4000, 0x4000, 6);
                    SetMaskValue(0x0040, 0x0000, 7);
                }
            }
        }

        /// <summary>
        /// Option 8: bit 0x8000 on target 6 and bit 0x0080 on target 7; these low-byte bits of
        /// target 7 stay apart from the 0xFF00 mask comboBox18 writes to the same target.
        /// </summary>
        private void comboxoffline8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.s == 1)
            {
                if (comboxoffline8.Text == "None")
                { SetMaskValue(0x8000, 0x0000, 6); }
                if (comboxoffline8.Text == "Relay On")
                {
                    SetMaskValue(0x8000, 0x8000, 6);
                    SetMaskValue(0x0080, 0x0080, 7);
                }
                if (comboxoffline8.Text == "Relay Off")
                {
                    SetMaskValue(0x8000, 0x8000, 6);
                    SetMaskValue(0x0080, 0x0000, 7);
                }
            }
        }

        /// <summary>
        /// Puts a number from 1 to 255 into the high byte of target 7 through mask 0xFF00; for
        /// example "17" gives 17 &lt;&lt; 8 = 0x1100 = 4352. Empty text is skipped, so clearing the
        /// box writes nothing.
        /// </summary>
        private void comboBox18_TextChanged(object sender, EventArgs e)
        {
            if (comboBox18.Text == "")
            {
            }
            else
            {
                try
                {
                    if (Convert.ToDouble(comboBox18.Text) <= 255 && Convert.ToDouble(comboBox18.Text) >=1)
                    {
                        ushort imask;
                        imask = Convert.ToUInt16(Convert.ToUInt64(comboBox18.Text) << 8);
                        SetMaskValue(0xFF00, imask, 7);
                    }
                    else
                    {
                        // v is the text saved on the last mouse click. Assigning it raises
                        // TextChanged again, so the restored text passes through this same check
                        // and, if in range, is written again.
                        comboBox18.Text = v;
                    }
                }
                catch (Exception)
                {
                    comboBox18.Text = v;
                }
            }
        }

        /// <summary>
        /// Saves the text shown before the user edits, as the fallback for a rejected entry; typing
        /// without clicking first keeps an older v.
        /// </summary>
        private void comboBox18_MouseClick(object sender, MouseEventArgs e)
        {
            v = comboBox18.Text;
        }

        /// <summary>
        /// Turns the CbAO1 text into z and hands it to rozsah with y = 10; the CbAO2 to CbAO6
        /// handlers repeat this with y = 11 to 15.
        /// </summary>
        private void comboBox9_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Text that does not parse as a double throws into the catch, which shows the same
                // message as a value above 10 and puts back AO1, the last accepted text.
                if (Convert.ToDouble(CbAO1.Text) <= 10)
                {
                    // Setting y and z and calling rozsah happen under one lock on the form, so
                    // other code locking the form cannot run between them; the finally releases it
                    // even when rozsah throws.
                    Monitor.Enter(this);
                    try
                    {
                        this.y = 10;
                        // Worked example: 10 divided by the constant is 409,500,000,
                        // Convert.ToInt64 rounds that to a long, and integer division by 100000
                        // gives 4095; 5 gives 204,750,000 and then 2047, since the division
                        // truncates.
                        z = (Convert.ToInt64((Convert.ToDouble(CbAO1.Text) / 0.0000000244200244200244)) / 100000);
                        rozsah();
                        // AO1 changes only after rozsah returns, so a failing call keeps the
                        // earlier text as the fallback.
                        AO1 = CbAO1.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message;
                    string title;
                    MessageBoxButtons buttons;
                    DialogResult result;

                    message = "Only number (0-10)";
                    title = "Only number (0-10)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, title, buttons);
                    CbAO1.Text = AO1;
                }
            }
            catch (Exception)
            {
                // Any exception from the try, whether from parsing or from rozsah after the lock
                // is released, ends here with this message and AO1 restored.
                string message;
                string title;
                MessageBoxButtons buttons;
                DialogResult result;

                message = "Only number (0-10)";
                title = "Only number (0-10)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, title, buttons);
                CbAO1.Text = AO1;
            }

        }

        /// <summary>
        /// Same as CbAO1 with y = 11 and AO2 as the stored fallback text.
        /// </summary>
        private void comboBox10_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbAO2.Text) <= 10)
                {
                    Monitor.Enter(this);
                    try
                    {
                        this.y = 11;
                        z = (Convert.ToInt64((Convert.ToDouble(CbAO2.Text) / 0.0000000244200244200244)) / 100000);
                        rozsah();
                        AO2 = CbAO2.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message;
                    string title;
                    MessageBoxButtons buttons;
                    DialogResult result;

                    message = "Only number (0-10)";
                    title = "Only number (0-10)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, title, buttons);
                    CbAO2.Text = AO2;
                }
            }
            catch (Exception)
            {
                string message;
                string title;
                MessageBoxButtons buttons;
                DialogResult result;

                message = "Only number (0-10)";
                title = "Only number (0-10)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, title, buttons);
                CbAO2.Text = AO2;
            }
        }

        /// <summary>
        /// Same as CbAO1 with y = 12 and AO3 as the stored fallback text.
        /// </summary>
        private void comboBox11_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbAO3.Text) <= 10)
                {
                    Monitor.Enter(this);
                    try
                    {
                        this.y = 12;
                        z = (Convert.ToInt64((Convert.ToDouble(CbAO3.Text) / 0.0000000244200244200244)) / 100000);
                        rozsah();
                        AO3 = CbAO3.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message;
                    string title;
                    MessageBoxButtons buttons;
                    DialogResult result;

                    message = "Only number (0-10)";
                    title = "Only number (0-10)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, title, buttons);
                    CbAO3.Text = AO3;
                }
            }
            catch (Exception)
            {
                string message;
                string title;
                MessageBoxButtons buttons;
                DialogResult result;

                message = "Only number (0-10)";
                title = "Only number (0-10)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, title, buttons);
                CbAO3.Text = AO3;
            }
        }

        /// <summary>
        /// Same as CbAO1 with y = 13 and AO4 as the stored fallback text.
        /// </summary>
        private void comboBox12_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbAO4.Text) <= 10)
                {
                    Monitor.Enter(this);
                    try
                    {
                        this.y = 13;
                        z = (Convert.ToInt64((Convert.ToDouble(CbAO4.Text) / 0.0000000244200244200244)) / 100000);
                        rozsah();
                        AO4 = CbAO4.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message;
                    string title;
                    MessageBoxButtons buttons;
                    DialogResult result;

                    message = "Only number (0-10)";
                    title = "Only number (0-10)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, title, buttons);
                    CbAO4.Text = AO4;
                }
            }
            catch (Exception)
            {
                string message;
                string title;
                MessageBoxButtons buttons;
                DialogResult result;

                message = "Only number (0-10)";
                title = "Only number (0-10)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, title, buttons);
                CbAO4.Text = AO4;
            }
        }

        /// <summary>
        /// Same as CbAO1 with y = 14 and AO5 as the stored fallback text.
        /// </summary>
        private void comboBox13_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbAO5.Text) <= 10)
                {
                    Monitor.Enter(this);
                    try
                    {
                        this.y = 14;
                        z = (Convert.ToInt64((Convert.ToDouble(CbAO5.Text) / 0.0000000244200244200244)) / 100000);
                        rozsah();
                        AO5 = CbAO5.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message;
                    string title;
                    MessageBoxButtons buttons;
                    DialogResult result;

                    message = "Only number (0-10)";
                    title = "Only number (0-10)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, title, buttons);
                    CbAO5.Text = AO5;
                }
            }
            catch (Exception)
            {
                string message;
                string title;
                MessageBoxButtons buttons;
                DialogResult result;

                message = "Only number (0-10)";
                title = "Only number (0-10)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, title, buttons);
                CbAO5.Text = AO5;
            }
        }
        #endregion controls events

        #region Menu events

        //--Odpojení RcWare--
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //--Uloží všechny registry segmentu--
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // y is 2 while SetMaskValue sets bit 0x0001 on target 2, and 3 for the status read and
            // write that follow; every CreateAndRegisterVariables call in this file comes right
            // after y is set.
            y = 2;
            // The reading timer is stopped before any write and is switched on again in the
            // finally, even if the write throws.
            ReadingTimer.Enabled = false;
            SetMaskValue(0x0001, 0x0001, 2);
            y = 3;

            Monitor.Enter(this);
            try
            {
                CreateAndRegisterVariables();

                mDriver.UpdateItem(mStatusItem);

                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
                // The value read here is replaced below; the call supplies the attributes that
                // SetInt64Value takes.
                long value = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.UsePassThroughCalculations);

                // The baud code goes in the high byte and the new address in the low byte. For
                // example, br = 3 and address 17 give 0x0311 = 785. CbNewAdress must parse as an
                // integer, or this throws; the finally below releases the lock and restarts the timer.
                value = (br << 8) + Convert.ToInt32(CbNewAdress.Text);

                mStatus.SetInt64Value(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.NewValue, value, attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.UsePassThroughCalculations);

                // If anything in the try throws, the finally runs and the exception leaves this
                // handler, so the completion message is not shown.
                mDriver.WriteItem(mStatusItem);
            }
            finally
            {
                Monitor.Exit(this);
                ReadingTimer.Enabled = true;
            }
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string title = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, title, buttons);
            ReadingTimer.Enabled = true;

        }
        //Aktualizaèní graf
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new, separate graph window; Show returns at once, so this form
            // stays usable and earlier graph windows stay open.
            graph_demo.FormGraph newgraph = new graph_demo.FormGraph();
            newgraph.Show();
        }
        //--Ovládání inicializaèní nabídkou--
        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Equal minimum and maximum fix the window at 800 by 675, the taller layout, so the
            // user cannot resize it.
            this.MinimumSize = new System.Drawing.Size(800, 675);
            this.MaximumSize = new System.Drawing.Size(800, 675);
            this.Size = new System.Drawing.Size(800, 675);

            // The two menu items swap visibility so only the one leading to the other layout is
            // offered.
            initializationToolStripMenuItem.Visible = false;
            closeInitializationToolStripMenuItem.Visible = true;
        }

        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Returns to the fixed 800 by 500 layout, again with equal minimum and maximum.
            this.Size = new System.Drawing.Size(800, 500);
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.MaximumSize = new System.Drawing.Size(800, 500);

            closeInitializationToolStripMenuItem.Visible = false;
            initializationToolStripMenuItem.Visible = true;
        }
        #endregion menu events

        /// <summary>
        /// Exports registers 0 to 23 to a text file, one line each with the register number, its
        /// value and a description from the module's .ddf file, for example
        /// 5;&lt;tab&gt;1234;&lt;tab&gt;//text. The import handler below reads this format back.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The timer is stopped before the dialog and switched on again only at the end of the
            // OK branch.
            ReadingTimer.Enabled = false;
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    toolStripStatusLabel1.Text = ("Creating set up...");
                    toolStripProgressBar1.Visible = true;
                    this.Refresh();

                    // The .ddf path is FormMain.SAVEDATA[43], a backslash, the module name from
                    // LbModul and ".ddf"; if it cannot be opened, the catch exports without
                    // descriptions.
                    StreamReader sr = new StreamReader(FormMain.SAVEDATA[43] + @"\" + LbModul.Text + ".ddf");
                    // The first two lines are skipped, so the third line of the .ddf describes
                    // register 0, the fourth register 1, and so on.
                    String docasne = sr.ReadLine();
                    docasne = sr.ReadLine();

                    Stream s;
                    s = saveFileDialog1.OpenFile();
                    StreamWriter sw = new StreamWriter(s);

                    for (int i = 0; i < 24; i++)
                    {
                        // Each pass sets y, builds and updates the status item, then reads its
                        // value; the progress bar steps through 0 to 23.
                        y = i;
                        CreateAndRegisterVariables();
                        mDriver.UpdateItem(mStatusItem);
                        ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
                        long value = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.UsePassThroughCalculations);
                        // When the .ddf runs out of lines, ReadLine gives null, which the
                        // concatenation turns into an empty description.
                        sw.WriteLine(i.ToString() + ";\t" + value.ToString() + ";\t//" + sr.ReadLine());
                        toolStripProgressBar1.Value = i;
                    }
                    sw.Close();
                    sr.Close();
                }
                catch
                {
                    // Second attempt after any failure in the first: reopens the chosen file and
                    // writes the same lines with nothing after the //.
                    try
                    {
                        Stream s;
                        s = saveFileDialog1.OpenFile();
                        StreamWriter sw = new StreamWriter(s);
                        for (int i = 0; i < 24; i++)
                        {
                            y = i;
                            CreateAndRegisterVariables();
                            mDriver.UpdateItem(mStatusItem);
                            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
                            long value = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.UsePassThroughCalculations);
                            sw.WriteLine(i.ToString() + ";\t" + value.ToString() + ";\t//");
                            toolStripProgressBar1.Value = i;
                        }
                        sw.Close();
                    }
                    catch
                    {
                        string messagex;
                        string titlex;
                        MessageBoxButtons buttonsx;
                        DialogResult resultx;

                        messagex = ("Creating error!");
                        titlex = ("Creating error!");
                        buttonsx = MessageBoxButtons.OK;
                        resultx = MessageBox.Show(messagex, titlex, buttonsx);
                        // Resets the progress bar after the second attempt also fails.
                        toolStripProgressBar1.Value = 0;
                    }
                }
                // This completion box appears on every OK path, also after the error box; it then
                // hides and resets the progress bar and restarts the timer.
                string message;
                string title;
                MessageBoxButtons buttons;
                DialogResult result2;
                message = ("Creating finished!");
                title = ("Ctreating finished");
                buttons = MessageBoxButtons.OK;
                result2 = MessageBox.Show(message, title, buttons);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
                ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Reads a list in the export format and writes each value to the register named in its
        /// first field; the window needs reopening afterwards, as the final message says.
        /// </summary>
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                toolStripStatusLabel1.Text = ("Reading block list and writing to memory...");
                toolStripProgressBar1.Visible = true;
                this.Refresh();
                Stream s;
                s = openFileDialog1.OpenFile();
                StreamReader sr = new StreamReader(s);
                char[] separator = { ';' };
                String[] docasne;

                // Reads at most the 24 lines that the export writes, up to the end of the file. Any
                // unreadable line stops the loop by setting i to 24.
                bool failed = false;
                for (int i = 0; i < 24; i++)
                {
                    try
                    {
                        string line = sr.ReadLine();
                        if (line == null) break;
                        docasne = line.Split(separator);
                        y = Convert.ToInt32(docasne[0]);
                        CreateAndRegisterVariables();
                        mDriver.UpdateItem(mStatusItem);
                        ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
                        // The read supplies the attributes for SetInt64Value; its value is
                        // replaced by the one from the file.
                        long value = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.UsePassThroughCalculations);
                        value = Convert.ToInt64(docasne[1]);
                        mStatus.SetInt64Value(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.NewValue, value, attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.UsePassThroughCalculations);
                        // A WriteItem that returns false only marks the run as failed and later
                        // lines are still written; an exception ends the loop instead.
                        if (!mDriver.WriteItem(mStatusItem)) failed = true;
                        toolStripProgressBar1.Value = i;
                    }
                    catch
                    {
                        failed = true;
                        i = 24;
                    }
                }
                // Closing the reader also closes the stream that OpenFile returned.
                sr.Close();
                string message;
                string title;
                MessageBoxButtons buttons;
                DialogResult result2;
                // Reports an error if any line threw or any write returned false; otherwise
                // success.
                message = (failed ? "Writing error! Restart this window!" : "Writing finished! Restart this window!");
                title = (failed ? "Writing error" : "Writing finished");
                buttons = MessageBoxButtons.OK;
                result2 = MessageBox.Show(message, title, buttons);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
            }

        }

        /// <summary>
        /// CbAO6 has three triggers, this one, Return in KeyDown and Leave, each running the same
        /// check with y = 15 and AO6 as fallback.
        /// </summary>
        private void comboBox16_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbAO6.Text) <= 10)
                {
                    Monitor.Enter(this);
                    try
                    {
                        this.y = 15;
                        z = (Convert.ToInt64((Convert.ToDouble(CbAO6.Text) / 0.0000000244200244200244)) / 100000);
                        rozsah();
                        AO6 = CbAO6.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message;
                    string title;
                    MessageBoxButtons buttons;
                    DialogResult result;

                    message = "Only number (0-10)";
                    title = "Only number (0-10)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, title, buttons);
                    CbAO6.Text = AO6;
                }
            }
            catch (Exception)
            {
                string message;
                string title;
                MessageBoxButtons buttons;
                DialogResult result;

                message = "Only number (0-10)";
                title = "Only number (0-10)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, title, buttons);
                CbAO6.Text = AO6;
            }
        }

        private void comboBox16_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Return key acts; other keys do nothing, so a bad entry is reported only
                // after Return or on Leave.
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(CbAO6.Text) <= 10)
                    {
                        Monitor.Enter(this);
                        try
                        {
                            this.y = 15;
                            z = (Convert.ToInt64((Convert.ToDouble(CbAO6.Text) / 0.0000000244200244200244)) / 100000);
                            rozsah();
                            AO6 = CbAO6.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message;
                        string title;
                        MessageBoxButtons buttons;
                        DialogResult result;

                        message = "Only number (0-10)";
                        title = "Only number (0-10)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, title, buttons);
                        CbAO6.Text = AO6;
                    }
                }
            }
            catch (Exception)
            {
                string message;
                string title;
                MessageBoxButtons buttons;
                DialogResult result;

                message = "Only number (0-10)";
                title = "Only number (0-10)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, title, buttons);
                CbAO6.Text = AO6;
            }
        }

        /// <summary>
        /// Runs when focus leaves the box, so a value typed without Return is still sent; after
        /// Return it is sent a second time here.
        /// </summary>
        private void comboBox16_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbAO6.Text) <= 10)
                {
                    Monitor.Enter(this);
                    try
                    {
                        this.y = 15;
                        z = (Convert.ToInt64((Convert.ToDouble(CbAO6.Text) / 0.0000000244200244200244)) / 100000);
                        rozsah();
                        AO6 = CbAO6.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message;
                    string title;
                    MessageBoxButtons buttons;
                    DialogResult result;

                    message = "Only number (0-10)";
                    title = "Only number (0-10)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, title, buttons);
                    CbAO6.Text = AO6;
                }
            }
            catch (Exception)
            {
                string message;
                string title;
                MessageBoxButtons buttons;
                DialogResult result;

                message = "Only number (0-10)";
                title = "Only number (0-10)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, title, buttons);
                CbAO6.Text = AO6;
            }
        }

    }
        
}
