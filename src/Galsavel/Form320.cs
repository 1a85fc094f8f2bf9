/*
 * Turns operator choices on this form into writes for a controller reached through the Modbus
 * runtime driver, and offers menu commands to dump, load and commit its register values. Each
 * offline-action combo maps one output channel to one bit, and passes that bit to SetMaskValue
 * with the pair 5 and 6 for the CBofflineactionoc boxes, or with the pair 8 and 9 for the numbered
 * boxes. The offline action time is range-checked in three handlers before it goes to SetMaskValue
 * with 7. The file and EEPROM commands set the field y before each CreateAndRegisterVariables
 * call, then read or write through mStatusItem and mStatus. The combo and time handlers act only
 * while s is 1, and the EEPROM write and the register dump pause ReadingTimer while they use the
 * driver.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

using graph_demo;
using Galsavel;



namespace Galsavel
{
    public partial class Form320 : Form
    {
        /// <summary>
        /// OC7 is bit 6, value 64. Under 5 the bit is passed as 0 only for "None". Under 6, "OC On"
        /// passes the bit and "OC Off" passes 0, and "None" makes no call with 6 at all.
        /// </summary>
        private void comboBox17_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is sent unless s is 1, so a change of selection while s holds another value
            // writes nothing.
            if (s == 1)
            {

                // The three tests are separate ifs on the exact text. Any other text, including an
                // empty one, matches none of them and sends nothing.
                if (CBofflineactionoc7.Text == "None")
                {
                    // "None" makes a single call, with mask 64 and value 0.
                    SetMaskValue(64, 0, 5);
                }
                if (CBofflineactionoc7.Text == "OC On")
                {
                    SetMaskValue(64, 64, 5);
                    SetMaskValue(64, 64, 6);
                }
                if (CBofflineactionoc7.Text == "OC Off")
                {
                    SetMaskValue(64, 64, 5);
                    SetMaskValue(64, 0, 6);
                }
            }
        }

        /// <summary>
        /// Same scheme for OC8 on bit 7, value 128. "OC On" passes 128 with both 5 and 6, and "OC
        /// Off" passes 128 with 5 and 0 with 6.
        /// </summary>
        private void comboBox18_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (CBofflineactionoc8.Text == "None")
                {
                    SetMaskValue(128, 0, 5);
                }
                if (CBofflineactionoc8.Text == "OC On")
                {
                    SetMaskValue(128, 128, 5);
                    SetMaskValue(128, 128, 6);
                }
                if (CBofflineactionoc8.Text == "OC Off")
                {
                    SetMaskValue(128, 128, 5);
                    SetMaskValue(128, 0, 6);
                }
            }
        }

        /// <summary>
        /// comboBox27 drives OC9, bit 8, value 256. The combo numbers do not follow the channel
        /// numbers, so find a handler by the CBofflineactionoc box it reads.
        /// </summary>
        private void comboBox27_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (CBofflineactionoc9.Text == "None")
                {
                    SetMaskValue(256, 0, 5);
                }
                if (CBofflineactionoc9.Text == "OC On")
                {
                    SetMaskValue(256, 256, 5);
                    SetMaskValue(256, 256, 6);
                }
                if (CBofflineactionoc9.Text == "OC Off")
                {
                    SetMaskValue(256, 256, 5);
                    SetMaskValue(256, 0, 6);
                }
            }
        }

        /// <summary>
        /// comboBox26 drives OC10, bit 9, value 512 = 1 &lt;&lt; 9.
        /// </summary>
        private void comboBox26_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (CBofflineactionoc10.Text == "None")
                {
                    SetMaskValue(512, 0, 5);
                }
                if (CBofflineactionoc10.Text == "OC On")
                {
                    SetMaskValue(512, 512, 5);
                    SetMaskValue(512, 512, 6);
                }
                if (CBofflineactionoc10.Text == "OC Off")
                {
                    SetMaskValue(512, 512, 5);
                    SetMaskValue(512, 0, 6);
                }
            }
        }

        /// <summary>
        /// comboBox25 drives OC11, bit 10, value 1024.
        /// </summary>
        private void comboBox25_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (CBofflineactionoc11.Text == "None")
                {
                    SetMaskValue(1024, 0, 5);
                }
                if (CBofflineactionoc11.Text == "OC On")
                {
                    SetMaskValue(1024, 1024, 5);
                    SetMaskValue(1024, 1024, 6);
                }
                if (CBofflineactionoc11.Text == "OC Off")
                {
                    SetMaskValue(1024, 1024, 5);
                    SetMaskValue(1024, 0, 6);
                }
            }
        }

        /// <summary>
        /// comboBox24 drives OC12, bit 11, value 2048.
        /// </summary>
        private void comboBox24_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (CBofflineactionoc12.Text == "None")
                {
                    SetMaskValue(2048, 0, 5);
                }
                if (CBofflineactionoc12.Text == "OC On")
                {
                    SetMaskValue(2048, 2048, 5);
                    SetMaskValue(2048, 2048, 6);
                }
                if (CBofflineactionoc12.Text == "OC Off")
                {
                    SetMaskValue(2048, 2048, 5);
                    SetMaskValue(2048, 0, 6);
                }
            }
        }

        /// <summary>
        /// comboBox23 drives OC13, bit 12, value 4096.
        /// </summary>
        private void comboBox23_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (CBofflineactionoc13.Text == "None")
                {
                    SetMaskValue(4096, 0, 5);
                }
                if (CBofflineactionoc13.Text == "OC On")
                {
                    SetMaskValue(4096, 4096, 5);
                    SetMaskValue(4096, 4096, 6);
                }
                if (CBofflineactionoc13.Text == "OC Off")
                {
                    SetMaskValue(4096, 4096, 5);
                    SetMaskValue(4096, 0, 6);
                }
            }
        }

        /// <summary>
        /// comboBox22 drives OC14, bit 13, value 8192.
        /// </summary>
        private void comboBox22_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (CBofflineactionoc14.Text == "None")
                {
                    SetMaskValue(8192, 0, 5);
                }
                if (CBofflineactionoc14.Text == "OC On")
                {
                    SetMaskValue(8192, 8192, 5);
                    SetMaskValue(8192, 8192, 6);
                }
                if (CBofflineactionoc14.Text == "OC Off")
                {
                    SetMaskValue(8192, 8192, 5);
                    SetMaskValue(8192, 0, 6);
                }
            }
        }

        /// <summary>
        /// comboBox21 drives OC15, bit 14, value 16384.
        /// </summary>
        private void comboBox21_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (CBofflineactionoc15.Text == "None")
                {
                    SetMaskValue(16384, 0, 5);
                }
                if (CBofflineactionoc15.Text == "OC On")
                {
                    SetMaskValue(16384, 16384, 5);
                    SetMaskValue(16384, 16384, 6);
                }
                if (CBofflineactionoc15.Text == "OC Off")
                {
                    SetMaskValue(16384, 16384, 5);
                    SetMaskValue(16384, 0, 6);
                }
            }
        }

        /// <summary>
        /// comboBox20 drives OC16, bit 15, value 32768, the top bit of a 16-bit word. OC7 through
        /// OC16 cover bits 6 to 15 with 5 and 6, and channel n uses 1 &lt;&lt; (n - 1).
        /// </summary>
        private void comboBox20_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (CBofflineactionoc16.Text == "None")
                {
                    SetMaskValue(32768, 0, 5);
                }
                if (CBofflineactionoc16.Text == "OC On")
                {
                    SetMaskValue(32768, 32768, 5);
                    SetMaskValue(32768, 32768, 6);
                }
                if (CBofflineactionoc16.Text == "OC Off")
                {
                    SetMaskValue(32768, 32768, 5);
                    SetMaskValue(32768, 0, 6);
                }
            }
        }

        /// <summary>
        /// The second group passes 8 and 9 in place of 5 and 6, with the same three choices.
        /// comboBox3 holds bit 0, value 1.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (comboBox3.Text == "None")
                {
                    SetMaskValue(1, 0, 8);
                }
                if (comboBox3.Text == "OC On")
                {
                    SetMaskValue(1, 1, 8);
                    SetMaskValue(1, 1, 9);
                }
                if (comboBox3.Text == "OC Off")
                {
                    SetMaskValue(1, 1, 8);
                    SetMaskValue(1, 0, 9);
                }
            }
        }

        /// <summary>
        /// comboBox4 holds bit 1, value 2.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (comboBox4.Text == "None")
                {
                    SetMaskValue(2, 0, 8);
                }
                if (comboBox4.Text == "OC On")
                {
                    SetMaskValue(2, 2, 8);
                    SetMaskValue(2, 2, 9);
                }
                if (comboBox4.Text == "OC Off")
                {
                    SetMaskValue(2, 2, 8);
                    SetMaskValue(2, 0, 9);
                }
            }
        }

        /// <summary>
        /// comboBox5 holds bit 2, value 4.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (comboBox5.Text == "None")
                {
                    SetMaskValue(4, 0, 8);
                }
                if (comboBox5.Text == "OC On")
                {
                    SetMaskValue(4, 4, 8);
                    SetMaskValue(4, 4, 9);
                }
                if (comboBox5.Text == "OC Off")
                {
                    SetMaskValue(4, 4, 8);
                    SetMaskValue(4, 0, 9);
                }
            }
        }

        /// <summary>
        /// comboBox6 holds bit 3, value 8. With "OC On", mask, value and the third argument are all
        /// 8 in the first call; the order is mask, then value, then the 8 or 9 selector.
        /// </summary>
        private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (comboBox6.Text == "None")
                {
                    SetMaskValue(8, 0, 8);
                }
                if (comboBox6.Text == "OC On")
                {
                    SetMaskValue(8, 8, 8);
                    SetMaskValue(8, 8, 9);
                }
                if (comboBox6.Text == "OC Off")
                {
                    SetMaskValue(8, 8, 8);
                    SetMaskValue(8, 0, 9);
                }
            }
        }

        /// <summary>
        /// comboBox7 holds bit 4, value 16.
        /// </summary>
        private void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (comboBox7.Text == "None")
                {
                    SetMaskValue(16, 0, 8);
                }
                if (comboBox7.Text == "OC On")
                {
                    SetMaskValue(16, 16, 8);
                    SetMaskValue(16, 16, 9);
                }
                if (comboBox7.Text == "OC Off")
                {
                    SetMaskValue(16, 16, 8);
                    SetMaskValue(16, 0, 9);
                }
            }
        }

        /// <summary>
        /// comboBox8 holds bit 5, value 32.
        /// </summary>
        private void comboBox8_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (comboBox8.Text == "None")
                {
                    SetMaskValue(32, 0, 8);
                }
                if (comboBox8.Text == "OC On")
                {
                    SetMaskValue(32, 32, 8);
                    SetMaskValue(32, 32, 9);
                }
                if (comboBox8.Text == "OC Off")
                {
                    SetMaskValue(32, 32, 8);
                    SetMaskValue(32, 0, 9);
                }
            }
        }

        /// <summary>
        /// comboBox9 holds bit 6, value 64. This is the same mask as OC7, but it is passed with 8
        /// and 9 instead of 5 and 6.
        /// </summary>
        private void comboBox9_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (comboBox9.Text == "None")
                {
                    SetMaskValue(64, 0, 8);
                }
                if (comboBox9.Text == "OC On")
                {
                    SetMaskValue(64, 64, 8);
                    SetMaskValue(64, 64, 9);
                }
                if (comboBox9.Text == "OC Off")
                {
                    SetMaskValue(64, 64, 8);
                    SetMaskValue(64, 0, 9);
                }
            }
        }

        /// <summary>
        /// comboBox10 holds bit 7, value 128.
        /// </summary>
        private void comboBox10_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (comboBox10.Text == "None")
                {
                    SetMaskValue(128, 0, 8);
                }
                if (comboBox10.Text == "OC On")
                {
                    SetMaskValue(128, 128, 8);
                    SetMaskValue(128, 128, 9);
                }
                if (comboBox10.Text == "OC Off")
                {
                    SetMaskValue(128, 128, 8);
                    SetMaskValue(128, 0, 9);
                }
            }
        }

        /// <summary>
        /// comboBox35 holds bit 8, value 256. From here on the combo numbers count down as the bits
        /// count up.
        /// </summary>
        private void comboBox35_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (comboBox35.Text == "None")
                {
                    SetMaskValue(256, 0, 8);
                }
                if (comboBox35.Text == "OC On")
                {
                    SetMaskValue(256, 256, 8);
                    SetMaskValue(256, 256, 9);
                }
                if (comboBox35.Text == "OC Off")
                {
                    SetMaskValue(256, 256, 8);
                    SetMaskValue(256, 0, 9);
                }
            }
        }

        /// <summary>
        /// comboBox34 holds bit 9, value 512.
        /// </summary>
        private void comboBox34_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (comboBox34.Text == "None")
                {
                    SetMaskValue(512, 0, 8);
                }
                if (comboBox34.Text == "OC On")
                {
                    SetMaskValue(512, 512, 8);
                    SetMaskValue(512, 512, 9);
                }
                if (comboBox34.Text == "OC Off")
                {
                    SetMaskValue(512, 512, 8);
                    SetMaskValue(512, 0, 9);
                }
            }
        }

        /// <summary>
        /// comboBox33 holds bit 10, value 1024.
        /// </summary>
        private void comboBox33_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (comboBox33.Text == "None")
                {
                    SetMaskValue(1024, 0, 8);
                }
                if (comboBox33.Text == "OC On")
                {
                    SetMaskValue(1024, 1024, 8);
                    SetMaskValue(1024, 1024, 9);
                }
                if (comboBox33.Text == "OC Off")
                {
                    SetMaskValue(1024, 1024, 8);
                    SetMaskValue(1024, 0, 9);
                }
            }
        }

        /// <summary>
        /// comboBox32 holds bit 11, value 2048.
        /// </summary>
        private void comboBox32_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (comboBox32.Text == "None")
                {
                    SetMaskValue(2048, 0, 8);
                }
                if (comboBox32.Text == "OC On")
                {
                    SetMaskValue(2048, 2048, 8);
                    SetMaskValue(2048, 2048, 9);
                }
                if (comboBox32.Text == "OC Off")
                {
                    SetMaskValue(2048, 2048, 8);
                    SetMaskValue(2048, 0, 9);
                }
            }
        }

        /// <summary>
        /// comboBox31 holds bit 12, value 4096.
        /// </summary>
        private void comboBox31_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (comboBox31.Text == "None")
                {
                    SetMaskValue(4096, 0, 8);
                }
                if (comboBox31.Text == "OC On")
                {
                    SetMaskValue(4096, 4096, 8);
                    SetMaskValue(4096, 4096, 9);
                }
                if (comboBox31.Text == "OC Off")
                {
                    SetMaskValue(4096, 4096, 8);
                    SetMaskValue(4096, 0, 9);
                }
            }
        }

        /// <summary>
        /// comboBox30 holds bit 13, value 8192.
        /// </summary>
        private void comboBox30_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (comboBox30.Text == "None")
                {
                    SetMaskValue(8192, 0, 8);
                }
                if (comboBox30.Text == "OC On")
                {
                    SetMaskValue(8192, 8192, 8);
                    SetMaskValue(8192, 8192, 9);
                }
                if (comboBox30.Text == "OC Off")
                {
                    SetMaskValue(8192, 8192, 8);
                    SetMaskValue(8192, 0, 9);
                }
            }
        }

        /// <summary>
        /// comboBox29 holds bit 14, value 16384.
        /// </summary>
        private void comboBox29_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (comboBox29.Text == "None")
                {
                    SetMaskValue(16384, 0, 8);
                }
                if (comboBox29.Text == "OC On")
                {
                    SetMaskValue(16384, 16384, 8);
                    SetMaskValue(16384, 16384, 9);
                }
                if (comboBox29.Text == "OC Off")
                {
                    SetMaskValue(16384, 16384, 8);
                    SetMaskValue(16384, 0, 9);
                }
            }
        }

        /// <summary>
        /// comboBox28 holds bit 15, value 32768. comboBox3 to 10 and comboBox35 to 28 together give
        /// sixteen boxes for bits 0 to 15 with 8 and 9.
        /// </summary>
        private void comboBox28_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {

                if (comboBox28.Text == "None")
                {
                    SetMaskValue(32768, 0, 8);
                }
                if (comboBox28.Text == "OC On")
                {
                    SetMaskValue(32768, 32768, 8);
                    SetMaskValue(32768, 32768, 9);
                }
                if (comboBox28.Text == "OC Off")
                {
                    SetMaskValue(32768, 32768, 8);
                    SetMaskValue(32768, 0, 9);
                }
            }
        }

        /// <summary>
        /// Commits the offline action time when a list item is picked. Convert.ToInt16 throws on
        /// text that is not a whole number or that lies outside -32768..32767, for example "abc" or
        /// "40000", and the catch shows the same warning and resets the box to "1".
        /// </summary>
        private void comboBox19_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {
                try
                {
                    // The check uses ^ (exclusive or), not ||. It shows the warning when the value
                    // is above 255 or below 1. Values of 1..255 pass to the else branch.
                    if (Convert.ToInt16(CBofflineactiontime.Text) > 255 ^ Convert.ToInt16(CBofflineactiontime.Text) < 1)
                    {
                        System.Windows.Forms.MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        // The result is not used. The box only waits for OK before the text is
                        // reset.
                        result = MessageBox.Show("Only number <1 - 255>", "Warning", button);
                        CBofflineactiontime.Text = "1";
                    }
                    else
                    {
                        // Only 1..255 reaches this line, and each such value lies inside the
                        // 0x0FFF mask. For example, 200 is 0x0C8 and passes whole, and the Int64
                        // to UInt16 cast loses nothing in this range.
                        SetMaskValue(0x0FFF, (UInt16)Convert.ToInt64(CBofflineactiontime.Text), 7);
                    }
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show("Only number <1 - 255>", "Warning", button);
                    CBofflineactiontime.Text = "1";
                }
            }
        }

        private void button19_Click(object sender, EventArgs e)
        {
        }

        private void CBofflineactiontime_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Runs the same check when focus leaves the box, so a value typed and then left is also
        /// committed or reset.
        /// </summary>
        private void CBofflineactiontime_Leave(object sender, EventArgs e)
        {
            if (s == 1)
            {
                try
                {
                    if (Convert.ToInt16(CBofflineactiontime.Text) > 255 ^ Convert.ToInt16(CBofflineactiontime.Text) < 1)
                    {
                        System.Windows.Forms.MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <1 - 255>", "Warning", button);
                        CBofflineactiontime.Text = "1";
                    }
                    else
                    {
                        SetMaskValue(0x0FFF, (UInt16)Convert.ToInt64(CBofflineactiontime.Text), 7);
                    }
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show("Only number <1 - 255>", "Warning", button);
                    CBofflineactiontime.Text = "1";
                }
            }

        }

        /// <summary>
        /// Checks on every edit, so each keystroke that leaves a number in 1..255 is sent at once.
        /// Typing 120 sends 1, then 12, then 120. Typing 300 sends 3 and 30, then warns at 300 and
        /// resets to 1.
        /// </summary>
        private void CBofflineactiontime_TextChanged(object sender, EventArgs e)
        {
            if (s == 1)
            {
                try
                {
                    if (Convert.ToInt16(CBofflineactiontime.Text) > 255 ^ Convert.ToInt16(CBofflineactiontime.Text) < 1)
                    {
                        System.Windows.Forms.MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <1 - 255>", "Warning", button);
                        CBofflineactiontime.Text = "1";
                    }
                    else
                    {
                        SetMaskValue(0x0FFF, (UInt16)Convert.ToInt64(CBofflineactiontime.Text), 7);
                    }
                }
                catch (Exception)
                {
                    // An empty box makes Convert.ToInt16 throw a FormatException but gets no
                    // warning, so the user can clear the box before typing a new value.
                    if (CBofflineactiontime.Text == "")
                    {
                    }
                    else
                    {
                        System.Windows.Forms.MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <1 - 255>", "Warning", button);
                        // Assigning "1" changes the text, which raises TextChanged again. That
                        // pass finds 1 in range and sends it.
                        CBofflineactiontime.Text = "1";
                    }
                }
            }
        }

        
        private void button8_Click(object sender, EventArgs e)
        {

        }
        private void button1_Click(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// Repaints the form and its child controls at once after each move.
        /// </summary>
        private void Form320_LocationChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Each click opens another independent FormGraph window. Show returns at once, so this
        /// form stays usable.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormGraph f = new FormGraph();
            f.Show();
        }

        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the height changes, from 470 to 590, which makes the form 120 pixels taller.
            // The width stays 630.
            this.Size = new System.Drawing.Size(630, 590);
            // The two menu items swap visibility, so only the command that fits the current size
            // is offered.
            initializationToolStripMenuItem.Visible = false;
            closeInitializationToolStripMenuItem.Visible = true;

        }

        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shrinks the form back by the same 120 pixels and swaps the two menu items again.
            this.Size = new System.Drawing.Size(630, 470);
            initializationToolStripMenuItem.Visible = true;
            closeInitializationToolStripMenuItem.Visible = false;
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Commits the new address and the br value with one write, then asks for a controller
        /// reboot. y and m are form fields shared with CreateAndRegisterVariables and
        /// SetrozsahValue1.
        /// </summary>
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            y = 2;
            // The reading timer is stopped for the whole write and restarted after the user
            // closes the message box, or at once if the write fails.
            ReadingTimer.Enabled = false;
            // SetrozsahValue1 is called with m = 1 while y is 2. y then moves to 3, so
            // CreateAndRegisterVariables below works with 3.
            m = 1;
            SetrozsahValue1(m);
            y = 3;
            // Locks on the form itself, so the read and write below cannot interleave with other
            // code that locks on this form. The finally block releases the lock even when a call
            // throws.
            Monitor.Enter(this);
            try
            {
                CreateAndRegisterVariables();
                // The read fills mStatus so that GetInt64 can supply attributes for the write. The
                // value it returns is replaced below.
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                long cursor;
                //Read status 
                cursor = mStatus.GetInt64(ValueSelection.Old, out attributes, ValueTransformation.NoTransformation);

                // The high byte carries br and the low byte carries the new address. For example, br =
                // 3 and address 17 give 3 * 256 + 17 = 785. An address outside 0..255 is rejected, so
                // it cannot spill into the br byte.
                cursor = (br << 8);
                cursor += Convert.ToByte(CBnewadress.Text);

                // The value goes into the New slot and WriteItem sends it. Convert.ToByte fails on
                // non-numeric text such as "1a" and throws before anything is written.
                mStatus.SetInt64Value(ValueSelection.New, cursor, attributes, ValueTransformation.NoTransformation);
                mDriver.WriteItem(mStatusItem);
            }
            catch
            {
                // On any failure, reading resumes and the exception is rethrown to the caller, so
                // the finish box below is skipped.
                ReadingTimer.Enabled = true;
                throw;
            }
            finally
            {
                Monitor.Exit(this);
            }

            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            // shows the message box
            result = MessageBox.Show(message, caption, buttons);
            // MessageBox.Show is modal, so reading resumes only after OK is pressed.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Dumps registers 0 through 9 to a text file, one line each in the form
        /// index;&lt;tab&gt;value;&lt;tab&gt;//label. Each label is taken from the module's .ddf
        /// file.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reading is paused while the file is built. It is resumed at the end of the OK path,
            // or at once if the dialog is cancelled.
            ReadingTimer.Enabled = false;
            // Clearing FileName stops the dialog from proposing the last name. The filter lists
            // .drl first, so that is the default choice.
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    toolStripStatusLabel1.Text = "Creating set up...";
                    toolStripProgressBar1.Visible = true;
                    // Refresh forces the status text and progress bar to paint now, because the
                    // loop below runs on the UI thread without yielding.
                    this.Refresh();

                    // The .ddf file for the module is named after LbModul.Text and read from the
                    // folder in FormMain.SAVEDATA[43]. Its first two lines are read and dropped,
                    // so register i is labelled with line i + 3 of that file.
                    StreamReader Tag = new StreamReader(FormMain.SAVEDATA[43] + "\\" + LbModul.Text + ".ddf");
                    string line = Tag.ReadLine();
                    line = Tag.ReadLine();



                    // OpenFile creates or truncates the chosen file. Closing st closes this stream
                    // too.
                    Stream file = saveFileDialog1.OpenFile();
                    StreamWriter st = new StreamWriter(file);
                    for (int i = 0; i < 10; i++)
                    {
                        //Parameter
                        
                        y = i;
                        // Each pass binds register i through y, refreshes it from the driver and
                        // takes the Old value as the current reading.
                        CreateAndRegisterVariables();
                        mDriver.UpdateItem(mStatusItem);
                        RuntimeValueAttributes attributes;
                        long cursor;
                        cursor = mStatus.GetInt64(ValueSelection.Old, out attributes, ValueTransformation.NoTransformation);
                        // For example, register 4 reading 1200 beside the label line "Speed" gives
                        // "4;\t1200;\t//Speed". Once the .ddf runs out, ReadLine returns null and
                        // the label part is just "//".
                        st.WriteLine(i.ToString() + ";\t" + cursor.ToString() + ";\t//" + Tag.ReadLine());
                        // The bar advances from 0 to 9, one step per register.
                        toolStripProgressBar1.Value = i;
                    }
                    st.Close();
                    Tag.Close();
                }
                catch
                {
                    // Any error in the labelled pass, such as a missing .ddf file, lands here, and
                    // the dump is repeated without labels, with each line ending in a bare "//".
                    try
                    {
                        Stream file = saveFileDialog1.OpenFile();
                        StreamWriter st = new StreamWriter(file);
                        for (int i = 0; i < 10; i++)
                        {
                            //Parameter
                            y = i;
                            CreateAndRegisterVariables();
                            mDriver.UpdateItem(mStatusItem);
                            RuntimeValueAttributes attributes;
                            long cursor;
                            //Read status 
                            cursor = mStatus.GetInt64(ValueSelection.Old, out attributes, ValueTransformation.NoTransformation);
                            st.WriteLine(i.ToString() + ";\t" + cursor.ToString() + ";\t//");
                            toolStripProgressBar1.Value = i;
                        }
                        st.Close();
                    }
                    catch
                    {
                        string message = "Creating error!";
                        string caption = "Creating error!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult re;
                        // shows the message box
                        re = MessageBox.Show(message, caption, buttons);
                        // Resets the bar after the error box. Control then falls through to the
                        // finish steps below.
                        toolStripProgressBar1.Value = 0;
                    }
                }
                // Runs after either the labelled pass or the fallback. It then hides the bar and
                // resumes reading.
                string mess = "Creating finished!";
                string capt = "Ctreating finished";
                MessageBoxButtons butt = MessageBoxButtons.OK;
                DialogResult resul;
                // shows the message box
                resul = MessageBox.Show(mess, capt, butt);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
                ReadingTimer.Enabled = true;
            }
            else
            {
                // Cancel writes nothing but still resumes reading.
                ReadingTimer.Enabled = true;
            }

                
               
            }

        /// <summary>
        /// Loads a register list back into the controller from a file in the format the dump
        /// writes. The first field of each line names the register and the second gives the value,
        /// and at most ten lines are read.
        /// </summary>
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                toolStripStatusLabel1.Text = "Reading block list and writing to memory...";
                toolStripProgressBar1.Visible = true;
                this.Refresh();
                // The file is read line by line in the loop below. st.Close afterwards also closes
                // this stream.
                Stream file = openFileDialog1.OpenFile();
                StreamReader st = new StreamReader(file);
                char[] divider = { ';' };
                string[] strs;
                bool failed = false;
                for (int i = 0; i < 10; i++)
                {
                    try
                    {
                        
                        // A bad number lands in the catch, which stops the loop. Registers already
                        // written stay written. The error and a failed write are reported.
                        string line = st.ReadLine();
                        if (line == null) break;
                        // Splitting "4;\t1200;\t//Speed" on ';' gives "4", "\t1200" and
                        // "\t//Speed". Convert.ToInt64 accepts the leading tab, so that line
                        // writes 1200 to register 4, and the label field is ignored.
                        strs = line.Split(divider);
                        // The register comes from the line, not from i, so lines may come in any
                        // order or skip registers. A line without a second field throws and ends
                        // the loop.
                        y = Convert.ToInt32(strs[0]);
                        CreateAndRegisterVariables();
                        mDriver.UpdateItem(mStatusItem);
                        RuntimeValueAttributes attributes;
                        long cursor;
                        // The Old read supplies attributes for the write. Its value is overwritten
                        // on the next line.
                        cursor = mStatus.GetInt64(ValueSelection.Old, out attributes, ValueTransformation.NoTransformation);
                        cursor = Convert.ToInt64(strs[1]);
                        mStatus.SetInt64Value(ValueSelection.New, cursor, attributes, ValueTransformation.NoTransformation);
                        // A write that returns false marks the run as failed, but the remaining
                        // lines are still sent.
                        if (!mDriver.WriteItem(mStatusItem)) failed = true;
                        toolStripProgressBar1.Value = i;
                    }
                    catch
                    {
                        failed = true;
                        i=10;
                    }
                }
                st.Close();
                // failed covers both a thrown exception and a false from WriteItem, so either one
                // selects the error text.
                string message = failed ? "Writing error! Restart this window!" : "Writing finished! Restart this window!";
                string caption = failed ? "Writing error" : "Writing finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result22;
                result22 = MessageBox.Show(message, caption, buttons);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Releases the components container only on an explicit dispose, when disposing is true.
        /// base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       

        
    }
}
