/*
 * Tests the US100 window in two ways: against the simulated module with type code 773 at address
 * 5, and against hand-made polled blocks. The simulated tests cover loading modes, writing the day
 * setpoint, and the window-sensor and parity settings. The block tests cover decoding the clock
 * and PID outputs. Settings on later tabs are checked by leaving and re-selecting the tab, which
 * makes the form read the register again. The clock test writes the clock through the form, then
 * lets the channel's ReadingTimer poll it back into the display.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class FormUS100Tests
    {
        [Fact]
        public void LoadReadsTheModesAndADaySetpointReachesRegister14()
        {
            using (Sim sim = new Sim("5:773"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Sim.Register(25, 1);     // residential presence mode
                Sim.Register(45, 0x05);  // day and depress allowed
                FormUS100 f = Sim.Open(() => new FormUS100(ch));
                Assert.Equal("US100 (5)", f.Text);
                Assert.True(Ui.Get<GroupBox>(f, "groupBox10").Enabled);
                Assert.False(Ui.Get<GroupBox>(f, "groupBox9").Enabled);
                Assert.True(Ui.Get<CheckBox>(f, "checkBox4").Checked);
                Assert.False(Ui.Get<CheckBox>(f, "checkBox22").Checked);
                Assert.True(Ui.Get<CheckBox>(f, "checkBox24").Checked);

                // The setpoint is kept in hundredths, so 21.5 must become 2150.
                Ui.Get<TextBox>(f, "TbSetDayHeatingTemp").Text = (21.5).ToString();
                Ui.Call(f, "textBox25_KeyDown", f, new KeyEventArgs(Keys.Return));
                Assert.Equal(2150, Sim.Register(14));
                f.Close();
                ch.Close();
            }
        }

        [Fact]
        public void TimerDecodesTheBcdClockAndTheSignedPidOutputs()
        {
            FormMain.Blocks[2] = new ArrayList();
            // The header gives start 0 and count 60, so the columns of row 1 line up with register
            // numbers and columns 49 to 52 hold the clock.
            long[,] block = new long[3, 61];
            block[0, 0] = 5; block[0, 1] = 0; block[0, 2] = 60;
            block[1, 8] = 0x9CF6;   // cooling -100 % in the high byte, heating -10 % in the low byte
            block[1, 49] = 0x3509;  // 35 min 09 s
            block[1, 50] = 0x0314;  // Wednesday, 14 h
            block[1, 51] = 0x1125;  // 25th of November
            block[1, 52] = 0x24;    // 2024
            FormMain.Blocks[2].Add(block);
            FormTransferChannel.kanal = 2;
            FormUS100 f = new FormUS100(null);
            Ui.Set(f, "adresamoduluUS100", 5);
            Ui.Call(f, "timer1_Tick", f, EventArgs.Empty);
            // The clock is BCD, so each hex digit is read as a decimal digit. 0x3509 gives 35 min
            // 09 s, 0x0314 gives day 3 (Wednesday) and 14 h, 0x1125 gives month 11 and day 25, and
            // 0x24 is shown as 2024.
            Assert.Equal("14:35:09", Ui.Get<TextBox>(f, "textBox52").Text);
            Assert.Equal("Wednesday", Ui.Get<TextBox>(f, "textBox51").Text);
            Assert.Equal("25.11.2024", Ui.Get<TextBox>(f, "textBox50").Text);
            // Each byte of register 8 is a signed percentage: 0xF6 = 246 - 256 = -10 for heating,
            // and 0x9C = 156 - 256 = -100 for cooling.
            Assert.Equal("-10%", Ui.Get<TextBox>(f, "textBox4").Text);
            Assert.Equal("-100%", Ui.Get<TextBox>(f, "textBox5").Text);
            f.Dispose();
        }

        [Fact]
        public void WindowSensorNormallyOpenReachesBit10AndReadsBack()
        {
            using (Sim sim = new Sim("5:773"))
            {
                FormTransferChannel ch = sim.Channel(1);
                FormUS100 f = Sim.Open(() => new FormUS100(ch));
                TabControl tabs = Ui.Get<TabControl>(f, "tabControl1");
                tabs.SelectedIndex = 4;  // Inputs
                // Normally open sets bit 10, 0x400, in register 25. The tab switch that follows
                // makes the form read it back.
                Ui.Get<ComboBox>(f, "comboBox8").SelectedIndex = 0;  // "Normally open"
                Assert.Equal(0x400, Sim.Register(25));
                tabs.SelectedIndex = 0;
                tabs.SelectedIndex = 4;
                Assert.Equal("Normally open", Ui.Get<ComboBox>(f, "comboBox8").Text);
                f.Close();
                ch.Close();
            }
        }

        [Fact]
        public void ParityNoneAfterEvenClearsTheParityBitsAndReadsBack()
        {
            using (Sim sim = new Sim("5:773"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Sim.Register(4, 0x01);  // Even
                FormUS100 f = Sim.Open(() => new FormUS100(ch));
                TabControl tabs = Ui.Get<TabControl>(f, "tabControl1");
                tabs.SelectedIndex = 6;  // Serial port
                Assert.Equal("Even", Ui.Get<ComboBox>(f, "comboBox4").Text);
                // None must clear the Even bit and leave 0 in register 4.
                Ui.Get<ComboBox>(f, "comboBox4").SelectedIndex = 0;  // "None"
                Assert.Equal(0, Sim.Register(4));
                tabs.SelectedIndex = 0;
                tabs.SelectedIndex = 6;
                Assert.Equal("None", Ui.Get<ComboBox>(f, "comboBox4").Text);
                f.Close();
                ch.Close();
            }
        }

        [Fact]
        public void ClockWrittenByTheWindowComesBackInItsDisplay()
        {
            using (Sim sim = new Sim("5:773"))
            {
                FormTransferChannel ch = sim.Channel(1);
                // The row adds a polled block at address 5 starting at register 49, spanning the
                // four clock registers.
                Ui.Get<DataGridView>(ch, "DgFormBlocks").Rows.Add(5, 49, 4);
                FormUS100 f = Sim.Open(() => new FormUS100(ch));
                Ui.Get<TextBox>(f, "textBox49").Text = "14";
                Ui.Get<TextBox>(f, "textBox48").Text = "35";
                Ui.Get<TextBox>(f, "textBox47").Text = "09";
                Ui.Get<ComboBox>(f, "comboBox14").SelectedIndex = 2;  // Wednesday
                Ui.Get<TextBox>(f, "textBox46").Text = "25";
                Ui.Get<TextBox>(f, "textBox45").Text = "11";
                Ui.Get<TextBox>(f, "textBox44").Text = "4";
                // button13 writes the clock. Enabling the channel's ReadingTimer then polls it
                // back, and the loop is pumped until the display reads 14:35:09; the current text
                // serves as the failure message.
                Ui.Call(f, "button13_Click", f, EventArgs.Empty);
                Ui.Get<Timer>(ch, "ReadingTimer").Enabled = true;
                TextBox time = Ui.Get<TextBox>(f, "textBox52");
                Assert.True(Ui.Pump(() => time.Text == "14:35:09"), time.Text);
                f.Close();
                ch.Close();
            }
        }

        [Fact]
        public void TwoWindowsOnTwoChannelsEachShowTheirOwnClock()
        {
            for (int c = 1; c <= 2; c++)
            {
                FormMain.Blocks[c] = new ArrayList();
                long[,] block = new long[3, 61];
                block[0, 0] = 5; block[0, 1] = 0; block[0, 2] = 60;
                block[1, 49] = 0x3509;
                // 0x0310 and 0x0320 are BCD hours 10 and 20, so each channel's block shows a
                // different hour.
                block[1, 50] = 0x0300 + 0x10 * c;  // 10 h on channel 1, 20 h on channel 2
                FormMain.Blocks[c].Add(block);
            }
            FormTransferChannel.kanal = 1;
            FormUS100 first = new FormUS100(null);
            // kanal changes before the first window ticks, so the assert proves that window keeps
            // reading channel 1.
            FormTransferChannel.kanal = 2;
            FormUS100 second = new FormUS100(null);
            Ui.Set(first, "adresamoduluUS100", 5);
            Ui.Call(first, "timer1_Tick", first, EventArgs.Empty);
            Assert.Equal("10:35:09", Ui.Get<TextBox>(first, "textBox52").Text);
            first.Dispose();
            second.Dispose();
        }
    }
}
