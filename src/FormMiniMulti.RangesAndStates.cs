/*
 * Handles the user's range, latch, relay, wait-time, analog-output and window-size choices on a
 * multi-I/O form. Each choice becomes one or more SetMaskValue calls, where the mask picks bits of
 * a register and the value fills them. Most selection handlers act only while playrozsah is 1, and
 * several settings share one register in separate bit fields, such as four analog-input ranges in
 * inputrangeAI1AI2. Typed entries are checked before they are sent, and rejected text is replaced
 * by a value saved earlier (v, AO1 or AO2). Analog outputs are scaled from volts to a count under
 * the form's lock, and the EEPROM write pauses ReadingTimer around its writes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class FormMiniMulti : Form
    {
        /// <summary>
        /// For AI1 the mask 15 keeps the low four bits, and the range code goes in unshifted. 0-10V
        /// gives 2, Pt1000/3850 gives 1, 0-1600Ohm gives 3, 0-20mA gives 4 and 0-5000Ohm gives 5.
        /// Each choice first shows FormMMIOChangeinputs modally.
        /// </summary>
        private void CbAOChangeRange1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing happens unless playrozsah is 1, so selections made while it holds another
            // value are not passed on.
            if (playrozsah == 1)
            {
                FormMMIOChangeinputs ss;
                // Texts are compared exactly, so an item with other spelling or case falls through
                // every branch and nothing is sent.
                if (CbAOChangeRange1.Text == "0-10V")
                {
                    ss = new FormMMIOChangeinputs();
                    // The static picture is set before ShowDialog because ShowDialog blocks until
                    // the dialog closes. Voltage and current ranges use 3, and resistance and
                    // Pt1000 ranges use 1.
                    FormMMIOChangeinputs.picture = 3;
                    ss.ShowDialog();

                    // SetMaskValue runs only after the dialog is closed, however it was closed,
                    // because the dialog result is not checked.
                    SetMaskValue(15, 2, inputrangeAI1AI2);
                    LbAIRange1.Text = "V";
                }
                else if (CbAOChangeRange1.Text == "Pt1000/3850")
                {
                    ss = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 1;
                    ss.ShowDialog();

                    SetMaskValue(15, 1, inputrangeAI1AI2);
                    LbAIRange1.Text = "°C";
                }
                else if (CbAOChangeRange1.Text == "0-1600Ohm")
                {
                    ss = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 1;
                    ss.ShowDialog();

                    // The codes do not follow the list order: 0-1600Ohm is 3, while Pt1000/3850 is
                    // 1 and 0-10V is 2.
                    SetMaskValue(15, 3, inputrangeAI1AI2);

                    LbAIRange1.Text = "Ohm";
                }

                else if (CbAOChangeRange1.Text == "0-20mA")
                {
                    ss = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 3;
                    ss.ShowDialog();

                    SetMaskValue(15, 4, inputrangeAI1AI2);
                    LbAIRange1.Text = "mA";
                }

                else if (CbAOChangeRange1.Text == "0-5000Ohm")
                {
                    ss = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 1;
                    ss.ShowDialog();

                    SetMaskValue(15, 5, inputrangeAI1AI2);
                    LbAIRange1.Text = "Ohm";
                }
            }
        }
        /// <summary>
        /// AI2 uses the high nibble of the same register. Mask 240 is 0xF0, and each value is the
        /// AI1 code shifted left four, so 0-20mA code 4 gives 64 and 0-5000Ohm code 5 gives 80. The
        /// low nibble holding AI1's range is outside the mask.
        /// </summary>
        private void CbAOChangeRange2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                FormMMIOChangeinputs ss;

                if (CbAOChangeRange2.Text == "0-10V")
                {
                    ss = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 3;
                    ss.ShowDialog();

                    // 32 is 2 << 4, the same 0-10V code that AI1 uses.
                    SetMaskValue(240, 32, inputrangeAI1AI2);
                    LbAIRange2.Text = "V";
                }

                else if (CbAOChangeRange2.Text == "Pt1000/3850")
                {
                    ss = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 1;
                    ss.ShowDialog();

                    SetMaskValue(240, 16, inputrangeAI1AI2);
                    LbAIRange2.Text = "°C";


                }
                else if (CbAOChangeRange2.Text == "0-1600Ohm")
                {
                    ss = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 1;
                    ss.ShowDialog();

                    SetMaskValue(240, 48, inputrangeAI1AI2);
                    LbAIRange2.Text = "Ohm";

                }

                else if (CbAOChangeRange2.Text == "0-20mA")
                {
                    ss = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 3;
                    ss.ShowDialog();

                    SetMaskValue(240, 64, inputrangeAI1AI2);
                    LbAIRange2.Text = "mA";

                }
                else if (CbAOChangeRange2.Text == "0-5000Ohm")
                {
                    ss = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 1;
                    ss.ShowDialog();

                    SetMaskValue(240, 80, inputrangeAI1AI2);
                    LbAIRange2.Text = "Ohm";

                }
            }

        }

        /// <summary>
        /// Input 1 uses bit 256 of latchenable and bit 1 of latchstate. Both choices set the enable
        /// bit first and then set or clear the state bit, and any other text leaves both registers
        /// alone.
        /// </summary>
        private void CbLDIState1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (CbLDIState1.Text == "Log(1)")
                {
                    SetMaskValue(256, 256, latchenable);
                    SetMaskValue(1, 1, latchstate);

                }
                if (CbLDIState1.Text == "Log(0)")
                {
                    SetMaskValue(256, 256, latchenable);
                    SetMaskValue(1, 0, latchstate);

                }
            }
        }

        /// <summary>
        /// Works like input 1, one bit higher: enable bit 512 and state bit 2.
        /// </summary>
        private void CbLDIState2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (CbLDIState2.Text == "Log(1)")
                {
                    SetMaskValue(512, 512, latchenable);
                    SetMaskValue(2, 2, latchstate);

                }
                if (CbLDIState2.Text == "Log(0)")
                {
                    SetMaskValue(512, 512, latchenable);
                    SetMaskValue(2, 0, latchstate);

                }
            }
        }

        /// <summary>
        /// Input 3 uses enable bit 1024 and state bit 4.
        /// </summary>
        private void CbLDIState3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (CbLDIState3.Text == "Log(1)")
                {
                    SetMaskValue(1024, 1024, latchenable);
                    SetMaskValue(4, 4, latchstate);
                }
                if (CbLDIState3.Text == "Log(0)")
                {
                    SetMaskValue(1024, 1024, latchenable);
                    SetMaskValue(4, 0, latchstate);

                }
            }
        }

        /// <summary>
        /// Input 4 uses enable bit 2048 and state bit 8. In every case the enable bit sits eight
        /// places above the state bit.
        /// </summary>
        private void CbLDIState4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (CbLDIState4.Text == "Log(1)")
                {
                    SetMaskValue(2048, 2048, latchenable);
                    SetMaskValue(8, 8, latchstate);
                }
                if (CbLDIState4.Text == "Log(0)")
                {
                    SetMaskValue(2048, 2048, latchenable);
                    SetMaskValue(8, 0, latchstate);
                }
            }
        }

        /// <summary>
        /// Clears latch enable bit 256 and then sets it again, so the bit passes through 0 before
        /// it returns to 1. latchstate is not touched, and the calls must stay in this order for
        /// the bit to end up set.
        /// </summary>
        private void BtZeroLDI1_Click(object sender, EventArgs e)
        {
            SetMaskValue(256, 0, latchenable);
            SetMaskValue(256, 256, latchenable);

        }

        /// <summary>
        /// Same clear-then-set sequence, on bit 512.
        /// </summary>
        private void BtZeroLDI2_Click(object sender, EventArgs e)
        {
            SetMaskValue(512, 0, latchenable);
            SetMaskValue(512, 512, latchenable);
        }

        /// <summary>
        /// Same clear-then-set sequence, on bit 1024.
        /// </summary>
        private void BtZeroLDI3_Click(object sender, EventArgs e)
        {
            SetMaskValue(1024, 0, latchenable);
            SetMaskValue(1024, 1024, latchenable);
        }

        /// <summary>
        /// Same clear-then-set sequence, on bit 2048.
        /// </summary>
        private void BtZeroLDI4_Click(object sender, EventArgs e)
        {
            SetMaskValue(2048, 0, latchenable);
            SetMaskValue(2048, 2048, latchenable);
        }


        /// <summary>
        /// For output 1, None clears bit 256 of relecom and leaves relestate as it was. Relay On
        /// and Relay Off set bit 256 and then set or clear bit 1 of relestate.
        /// </summary>
        private void comboxoffline1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (comboxoffline1.Text == "None")
                {

                    SetMaskValue(256, 0, relecom);
                }

                if (comboxoffline1.Text == "Relay On")
                {
                    SetMaskValue(256, 256, relecom);
                    SetMaskValue(1, 1, relestate);
                }

                if (comboxoffline1.Text == "Relay Off")
                {
                    SetMaskValue(256, 256, relecom);
                    SetMaskValue(1, 0, relestate);
                }
            }
        }

        /// <summary>
        /// For outputs 2 to 7 the relestate bit is 1 shifted by the output number minus one (2, 4,
        /// 8, 16, 32, 64). The bit written in the other register is that bit shifted eight places
        /// higher (512 up to 16384).
        /// </summary>
        private void comboxoffline2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (comboxoffline2.Text == "None")
                {
                    // None clears only the higher bit, so the relestate bit keeps its last value.
                    SetMaskValue(512, 0, latchstate);
                }

                if (comboxoffline2.Text == "Relay On")
                {
                    SetMaskValue(512, 512, latchstate);
                    SetMaskValue(2, 2, relestate);
                }

                if (comboxoffline2.Text == "Relay Off")
                {
                    SetMaskValue(512, 512, latchstate);
                    SetMaskValue(2, 0, relestate);
                }
            }
        }

        private void comboxoffline3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (comboxoffline3.Text == "None")
                {
                    SetMaskValue(1024, 0, latchstate);
                }

                if (comboxoffline3.Text == "Relay On")
                {
                    SetMaskValue(1024, 1024, latchstate);
                    SetMaskValue(4, 4, relestate);
                }

                if (comboxoffline3.Text == "Relay Off")
                {
                    SetMaskValue(1024, 1024, latchstate);
                    SetMaskValue(4, 0, relestate);
                }
            }
        }

        private void comboxoffline4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (comboxoffline4.Text == "None")
                {
                    SetMaskValue(2048,  0, latchstate);
                }

                if (comboxoffline4.Text == "Relay On")
                {
                    SetMaskValue(2048,  2048, latchstate);
                    SetMaskValue(8, 8, relestate);
                }

                if (comboxoffline4.Text == "Relay Off")
                {
                    SetMaskValue(2048, 2048, latchstate);
                    SetMaskValue(8, 0, relestate);
                }
            }

        }

        /// <summary>
        /// Output 5 uses bits 4096 and 16.
        /// </summary>
        private void comboxoffline5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (comboxoffline5.Text == "None")
                {
                    SetMaskValue(4096, 0, latchstate);
                }

                if (comboxoffline5.Text == "Relay On")
                {
                    SetMaskValue(4096, 4096, latchstate);
                    SetMaskValue(16, 16, relestate);
                }

                if (comboxoffline5.Text == "Relay Off")
                {
                    SetMaskValue(4096, 4096, latchstate);
                    SetMaskValue(16, 0, relestate);
                }
            }
        }

        private void comboxoffline6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (comboxoffline6.Text == "None")
                {
                    SetMaskValue(8192, 0, latchstate);
                }

                if (comboxoffline6.Text == "Relay On")
                {
                    SetMaskValue(8192, 8192, latchstate);
                    SetMaskValue(32, 32, relestate);
                }

                if (comboxoffline6.Text == "Relay Off")
                {
                    SetMaskValue(8192, 8192, latchstate);
                    SetMaskValue(32, 0, relestate);
                }
            }
        }

        /// <summary>
        /// Output 7 uses bits 16384 and 64, the highest pair in this group.
        /// </summary>
        private void comboxoffline7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (comboxoffline7.Text == "None")
                {
                    SetMaskValue(16384, 0, latchstate);
                }

                if (comboxoffline7.Text == "Relay On")
                {
                    SetMaskValue(16384, 16384, latchstate);
                    SetMaskValue(64, 64, relestate);
                }

                if (comboxoffline7.Text == "Relay Off")
                {
                    SetMaskValue(16384, 16384, latchstate);
                    SetMaskValue(64, 0, relestate);
                }
            }

        }
        /// <summary>
        /// Start behavior of relay 1 lives entirely in relestartenable: bit 1 enables it and bit
        /// 256 holds on or off. None clears only the enable bit, so the on/off bit keeps its
        /// previous value until the next Relay On or Relay Off.
        /// </summary>
        private void comboxstart1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (comboxstart1.Text == "None")
                {
                    SetMaskValue(1, 0, relestartenable);
                }

                if (comboxstart1.Text == "Relay On")
                {
                    // The enable bit is set before the state bit, and both go into the same
                    // register through two separate calls.
                    SetMaskValue(1, 1, relestartenable);
                    SetMaskValue(256, 256, relestartenable);
                }

                if (comboxstart1.Text == "Relay Off")
                {
                    SetMaskValue(1, 1, relestartenable);
                    SetMaskValue(256, 0, relestartenable);
                }
            }
        }

        /// <summary>
        /// Relay 2 uses enable bit 2 and state bit 512, and each later relay doubles both.
        /// </summary>
        private void comboxstart2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (comboxstart2.Text == "None")
                {
                    SetMaskValue(2, 0, relestartenable);
                }

                if (comboxstart2.Text == "Relay On")
                {
                    SetMaskValue(2, 2, relestartenable);
                    SetMaskValue(512, 512, relestartenable);
                }

                if (comboxstart2.Text == "Relay Off")
                {
                    SetMaskValue(2, 2, relestartenable);
                    SetMaskValue(512, 0, relestartenable);
                }
            }
        }

        private void comboxstart3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (comboxstart3.Text == "None")
                {
                    SetMaskValue(4, 0, relestartenable);
                }

                if (comboxstart3.Text == "Relay On")
                {
                    SetMaskValue(4, 4, relestartenable);
                    SetMaskValue(1024, 1024, relestartenable);
                }

                if (comboxstart3.Text == "Relay Off")
                {
                    SetMaskValue(4, 4, relestartenable);
                    SetMaskValue(1024, 0, relestartenable);
                }
            }
        }

        private void comboxstart4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (comboxstart4.Text == "None")
                {
                    SetMaskValue(8, 0, relestartenable);
                }

                if (comboxstart4.Text == "Relay On")
                {
                    SetMaskValue(8, 8, relestartenable);
                    SetMaskValue(2048, 2048, relestartenable);
                }

                if (comboxstart4.Text == "Relay Off")
                {
                    SetMaskValue(8, 8, relestartenable);
                    SetMaskValue(2048, 0, relestartenable);
                }
            }
        }

        private void comboxstart5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (comboxstart5.Text == "None")
                {
                    SetMaskValue(16, 0, relestartenable);
                }

                if (comboxstart5.Text == "Relay On")
                {
                    SetMaskValue(16, 16, relestartenable);
                    SetMaskValue(4096, 4096, relestartenable);
                }

                if (comboxstart5.Text == "Relay Off")
                {
                    SetMaskValue(16, 16, relestartenable);
                    SetMaskValue(4096, 0, relestartenable);
                }
            }

        }

        private void comboxstart6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (comboxstart6.Text == "None")
                {
                    SetMaskValue(32, 0, relestartenable);
                }

                if (comboxstart6.Text == "Relay On")
                {
                    SetMaskValue(32, 32, relestartenable);
                    SetMaskValue(8192, 8192, relestartenable);
                }

                if (comboxstart6.Text == "Relay Off")
                {
                    SetMaskValue(32, 32, relestartenable);
                    SetMaskValue(8192, 0, relestartenable);
                }
            }

        }

        /// <summary>
        /// Relay 7 uses enable bit 64 and state bit 16384, which is 64 &lt;&lt; 8.
        /// </summary>
        private void comboxstart7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (comboxstart7.Text == "None")
                {
                    SetMaskValue(64, 0, relestartenable);
                }

                if (comboxstart7.Text == "Relay On")
                {
                    SetMaskValue(64, 64, relestartenable);
                    SetMaskValue(16384, 16384, relestartenable);
                }

                if (comboxstart7.Text == "Relay Off")
                {
                    SetMaskValue(64, 64, relestartenable);
                    SetMaskValue(16384, 0, relestartenable);
                }
            }
        }

        /// <summary>
        /// Accepts whole numbers from 1 to 255 and places them in the high byte of reletime with
        /// mask 0xff00, leaving the low byte alone. Empty text is ignored, so the box can be
        /// cleared while typing.
        /// </summary>
        private void CbWaitTime_TextChanged(object sender, EventArgs e)
        {
                if (CbWaitTime.Text == "")
                {
                }
                else
                {
                    try
                    {
                        // The range test parses the text as a double, but the next line parses it
                        // as an integer. Text such as 2.5 passes here, then throws, and reaches
                        // the catch that restores v. The & operator evaluates both conversions.
                        if (Convert.ToDouble(CbWaitTime.Text) <= 255 & Convert.ToDouble(CbWaitTime.Text) >= 1)
                        {
                            // Shifting left eight moves the value into the high byte: 10 gives
                            // 2560 (0x0A00), and 255 gives 65280, which still fits ToUInt16.
                            long hodnota = Convert.ToInt64(CbWaitTime.Text) << 8;
                            SetMaskValue(0xff00, Convert.ToUInt16(hodnota), reletime);
                        }
                        else
                        {
                            // v holds the text saved on the last mouse click. Setting Text raises
                            // TextChanged again, so the restored text is checked and sent once
                            // more; if v is empty, that second pass does nothing.
                            CbWaitTime.Text = v;
                        }
                    }
                    catch (Exception)
                    {
                        // Any conversion failure, including text too large for Int64, restores v
                        // the same way.
                        CbWaitTime.Text = v;
                    }
            }
        }

        /// <summary>
        /// Saves the current text as the value to restore when a later entry is rejected.
        /// </summary>
        private void CbWaitTime_MouseClick(object sender, MouseEventArgs e)
        {
            v = CbWaitTime.Text;
        }

        /// <summary>
        /// AO1 is the last accepted text for output 1 and is what every rejected entry falls back
        /// to.
        /// </summary>
        private void CbAO1_Click(object sender, EventArgs e)
        {
            AO1 = CbAO1.Text;
        }

        /// <summary>
        /// AO2 plays the same role for output 2.
        /// </summary>
        private void CbAO2_Click(object sender, EventArgs e)
        {
            AO2 = CbAO2.Text;
        }

        /// <summary>
        /// Acts only when Enter is pressed. Values up to 10 are scaled and sent as the whole word
        /// of AO1value; larger or non-numeric text shows a message and brings back AO1.
        /// </summary>
        private void CbAO1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // There is no lower bound here. A negative value makes z negative, ToUInt16
                    // then throws, and the catch shows the message.
                    if (Convert.ToDouble(CbAO1.Text) <= 10)
                    {
                        // The form's lock is held while z, a shared field, is computed and sent,
                        // so other code locking the same object cannot change z in between.
                        Monitor.Enter(this);
                        // Dividing by 2.442002442002442E-08 and then by 100000 turns volts into a
                        // count. 10 gives 409500000 / 100000 = 4095, and 5 gives 204750000 /
                        // 100000 = 2047 because integer division drops the .5.
                        z = Convert.ToInt64(Convert.ToDouble(CbAO1.Text) / 2.442002442002442E-08) / 100000;
                        SetMaskValue(65535, Convert.ToUInt16(z), AO1value);
                        AO1 = CbAO1.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String messageBoxText = "Only number (0-10)";
                        String caption = "Only number (0-10)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        CbAO1.Text = AO1;
                    }
                }

                // readAO is called after every key press that does not throw, not only after
                // Enter.
                readAO();
            }

            catch (Exception)
            {
                // Parse failures of the text land here, and the last accepted AO1 text is put
                // back.
                String messageBoxText = "Only number (0-10)";
                String caption = "Only number (0-10)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                CbAO1.Text = AO1;
            }
        }

        /// <summary>
        /// Leaving the box applies the same check and scaling as Enter, so a value typed without
        /// pressing Enter is still sent when focus moves on.
        /// </summary>
        private void CbAO1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbAO1.Text) <= 10)
                {
                    Monitor.Enter(this);
                    z = Convert.ToInt64(Convert.ToDouble(CbAO1.Text) / 2.442002442002442E-08) / 100000;
                    SetMaskValue(65535, Convert.ToUInt16(z), AO1value);
                    AO1 = CbAO1.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String messageBoxText = "Only number (0-10)";
                    String caption = "Only number (0-10)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    CbAO1.Text = AO1;
                }

                readAO();
            }
            catch (Exception)
            {
                String messageBoxText = "Only number (0-10)";
                String caption = "Only number (0-10)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                CbAO1.Text = AO1;
            }
        }

        /// <summary>
        /// Picking an item from the list goes through the same check and scaling, but only while
        /// playrozsah is 1, and readAO is not called here.
        /// </summary>
        private void CbAO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                try
                {
                    if (Convert.ToDouble(CbAO1.Text) <= 10)
                    {
                        Monitor.Enter(this);
                        z = Convert.ToInt64(Convert.ToDouble(CbAO1.Text) / 2.442002442002442E-08) / 100000;

                        SetMaskValue(65535, Convert.ToUInt16(z), AO1value);
                        AO1 = CbAO1.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String messageBoxText = "Only number (0-10)";
                        String caption = "Only number (0-10)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        CbAO1.Text = AO1;
                    }
                }

                catch (Exception)
                {
                    String messageBoxText = "Only number (0-10)";
                    String caption = "Only number (0-10)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    CbAO1.Text = AO1;
                }
            }
        }

        /// <summary>
        /// Output 2 mirrors output 1 using CbAO2, AO2value and AO2, with the same scaling: 10 gives
        /// 4095.
        /// </summary>
        private void CbAO2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                try
                {
                    if (Convert.ToDouble(CbAO2.Text) <= 10)
                    {
                        Monitor.Enter(this);
                        z = Convert.ToInt64(Convert.ToDouble(CbAO2.Text) / 2.442002442002442E-08) / 100000;
                        SetMaskValue(65535, Convert.ToUInt16(z), AO2value);
                        AO2 = CbAO2.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String messageBoxText = "Only number (0-10)";
                        String caption = "Only number (0-10)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        CbAO2.Text = AO2;
                    }
                }

                catch (Exception)
                {
                    String messageBoxText = "Only number (0-10)";
                    String caption = "Only number (0-10)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    CbAO2.Text = AO2;
                }
            }
        }

        /// <summary>
        /// Leaving output 2's box checks, scales and sends the value just as Enter does.
        /// </summary>
        private void CbAO2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbAO2.Text) <= 10)
                {
                    Monitor.Enter(this);
                    z = Convert.ToInt64(Convert.ToDouble(CbAO2.Text) / 2.442002442002442E-08) / 100000;
                    SetMaskValue(65535, Convert.ToUInt16(z), AO2value);
                    AO2 = CbAO2.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String messageBoxText = "Only number (0-10)";
                    String caption = "Only number (0-10)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    CbAO2.Text = AO2;
                }
            }

            catch (Exception)
            {
                String messageBoxText = "Only number (0-10)";
                String caption = "Only number (0-10)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                CbAO2.Text = AO2;
            }
        }

        /// <summary>
        /// Output 2's Enter handler. Unlike output 1's, it does not call readAO afterwards.
        /// </summary>
        private void CbAO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(CbAO2.Text) <= 10)
                    {
                        Monitor.Enter(this);
                        z = Convert.ToInt64(Convert.ToDouble(CbAO2.Text) / 2.442002442002442E-08) / 100000;
                        SetMaskValue(65535, Convert.ToUInt16(z), AO2value);
                        AO2 = CbAO2.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String messageBoxText = "Only number (0-10)";
                        String caption = "Only number (0-10)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        CbAO2.Text = AO2;
                    }
                }
            }

            catch (Exception)
            {
                String messageBoxText = "Only number (0-10)";
                String caption = "Only number (0-10)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                CbAO2.Text = AO2;
            }
        }

        /// <summary>
        /// Reading stops so polling does not run between the writes below. It starts again after
        /// the user closes the message box, or when the write fails.
        /// </summary>
        private void BtWritealleeprom_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            try
            {
          
            // Bit 1 of register 2 is set through the same SetMaskValue path before the address and
            // baud word is built and written.
            SetMaskValue(1, 1, 2);
            
            // The word holds br in the high byte and the new address in the low byte. For example,
            // br 3 and address 5 give 773. Non-numeric address text throws, and reading is then
            // enabled again by the finally block.
            value = (br << 8) + Convert.ToInt16(CbNewAdress.Text);

            // Mask 65535 replaces the whole word. ToUInt16 throws when value is negative or above
            // 65535, for example a negative address with br 0. The message box is then skipped,
            // and the exception leaves the method after finally turns reading back on.
            SetMaskValue(65535, Convert.ToUInt16(value), adress);
            String messageBoxText = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            String caption = "Writing to EEPROM finished";
            MessageBoxButtons button = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(messageBoxText, caption, button);
            
            }
            finally
            {
                ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Only shows a fixed message box; nothing is written.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            String messageBoxText = "SHOW BT INIT";

            String caption = "SHOW BT INIT";
            MessageBoxButtons button = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(messageBoxText, caption, button);
            
        }

        /// <summary>
        /// Copies the form's descriptions into the CONTROLSYSTEM row given by the module address.
        /// Column 0 holds the address as text, and columns 1 to 17 hold Description1 to
        /// Description17. The address must be a valid row index of that array, or the first
        /// assignment throws.
        /// </summary>
        void writecontrolsystem()
        {
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 0] = Convert.ToString(adresamoduluMiniIO);
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 1] = Description1.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 2] = Description2.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 3] = Description3.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 4] = Description4.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 5] = Description5.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 6] = Description6.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 7] = Description7.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 8] = Description8.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 9] = Description9.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 10] = Description10.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 11] = Description11.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 12] = Description12.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 13] = Description13.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 14] = Description14.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 15] = Description15.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 16] = Description16.Text;
            Galsavel.FormMain.CONTROLSYSTEM[adresamoduluMiniIO, 17] = Description17.Text;

        }

        /// <summary>
        /// On close the form first calls BlockRemove for its module address, then stores its
        /// descriptions only if controlsystem is 1. Finally it calls Remove on a new Popis instance
        /// with kanal and the address.
        /// </summary>
        private void FormMiniMulti_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(adresamoduluMiniIO, 1, 16);

            if (Galsavel.FormMain.controlsystem == 1)
            {
                writecontrolsystem();
            }

            Popis oo = new Popis();
            oo.Remove(kanal, adresamoduluMiniIO);
            
        }

        private void Btminimumsize_Click(object sender, EventArgs e)
        {
            // Setting MinimumSize and MaximumSize to the same value fixes the window at 320 by
            // 480, so the user cannot resize it.
            MinimumSize = new Size(320, 480);
            MaximumSize = new Size(320, 480);
            Size = new Size(320, 480);
            
            // Only the button for the other size stays visible.
            Btminimumsize.Visible = false;
            Btmaximumsize.Visible = true;


        }

        private void Btmaximumsize_Click(object sender, EventArgs e)
        {
            // Fixes the window at 640 by 480 the same way, and swaps the buttons back.
            MinimumSize = new Size(640, 480);
            MaximumSize = new Size(640, 480);
            Size = new Size(640, 480);
            Btminimumsize.Visible = true;
            Btmaximumsize.Visible = false;
            // When heslo is 1, the initialization menu item is shown and the close item hidden;
            // otherwise both keep their current visibility.
            if (Galsavel.FormMain.heslo == 1)
            {
                initializationToolStripMenuItem.Visible = true;
                closeInitializationToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// AI3 uses bits 8 to 11 (mask 3840, 0x0F00) of the register shared with AI1 and AI2, with
        /// codes shifted left eight. Pt1000/3850 code 1 gives 256, 0-1600Ohm code 3 gives 768 and
        /// 0-5000Ohm code 5 gives 1280. Only these three ranges are handled, and no dialog is
        /// shown.
        /// </summary>
        private void CbAOChangeRange3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (playrozsah == 1)
            {
                if (CbAOChangeRange3.Text == "Pt1000/3850")
                {
                    SetMaskValue(3840, 256, inputrangeAI1AI2);
                    LbAIRange3.Text = "°C";

                }
                else if (CbAOChangeRange3.Text == "0-1600Ohm")
                {
                    SetMaskValue(3840, 768, inputrangeAI1AI2);
                    LbAIRange3.Text = "Ohm";

                }

                else if (CbAOChangeRange3.Text == "0-5000Ohm")
                {
                    SetMaskValue(3840, 1280, inputrangeAI1AI2);
                    LbAIRange3.Text = "Ohm";

                }
            }
        }

         /// <summary>
         /// AI4 takes the top four bits, mask 61440 (0xF000), with codes shifted left twelve: 1
         /// gives 4096, 3 gives 12288 and 5 gives 20480.
         /// </summary>
         void CbAOChangeRange4_SelectedIndexChanged(object sender, EventArgs e)
         {
             if (playrozsah == 1)
             {
                 if (CbAOChangeRange4.Text == "Pt1000/3850")
                 {
                     SetMaskValue(61440, 4096, inputrangeAI1AI2);
                     LbAIRange4.Text = "°C";

                 }
                 else if (CbAOChangeRange4.Text == "0-1600Ohm")
                 {
                     SetMaskValue(61440, 12288, inputrangeAI1AI2);
                     LbAIRange4.Text = "Ohm";

                 }

                 else if (CbAOChangeRange4.Text == "0-5000Ohm")
                 {
                     SetMaskValue(61440, 20480, inputrangeAI1AI2);
                     LbAIRange4.Text = "Ohm";

                 }
             }

         }

        /// <summary>
        /// Shows the same fixed message box as BtInitialization_Click and changes nothing else.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            String messageBoxText = "SHOW BT INIT";

            String caption = "SHOW BT INIT";
            MessageBoxButtons button = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(messageBoxText, caption, button);
        }

    }
}
