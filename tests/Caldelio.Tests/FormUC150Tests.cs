/*
 * Tests the UC150 window on simulated station 5. Open adds four read blocks to the channel grid
 * and polls once, so the window's first timer tick has data. The tests check bit flags in
 * registers 44 and 45, signed percentages and temperature, a clock held as two-digit hex fields, a
 * byte-range check on the show time, polling after a cancelled save dialog, and two windows each
 * reading its own channel's blocks.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class FormUC150Tests
    {
        /// <summary>
        /// The blocks showform adds for type 848 in the channel's grid, polled once, and the
        /// window opened on station 5 as showform opens it.
        /// </summary>
        private static FormUC150 Open(FormTransferChannel channel)
        {
            DataGridView grid = Ui.Get<DataGridView>(channel, "DgFormBlocks");
            grid.Rows.Add(5, 1, 8); grid.Rows.Add(5, 12, 3); grid.Rows.Add(5, 21, 5); grid.Rows.Add(5, 49, 4);
            Ui.Call(channel, "ReadingTimer_Tick", channel, EventArgs.Empty);
            FormMain.heslo = 2;
            return Sim.Open(() => new FormUC150(channel));
        }

        [Fact]
        public void LoadReadsTheModuleAndAnEditModeReachesItsRegister()
        {
            using (Sim sim = new Sim("5:848"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // Bit 0x04 of register 45 ticks resident depression; the day flag stays clear.
                Sim.Register(45, 0x04);
                // 0x0201 ticks temperature correction. Ticking Time later ORs in 0x80, giving
                // 0x0281 with the 0x0201 bits kept.
                Sim.Register(44, 0x0201);
                FormUC150 form = Open(channel);
                Assert.Equal("UC150 (5)", form.Text);
                Assert.Equal("Firmware: 110", Ui.Get<Label>(form, "label96").Text);
                Assert.True(Ui.Get<CheckBox>(form, "ChbAllowResidentDepression").Checked);
                Assert.False(Ui.Get<CheckBox>(form, "ChbAllowResidentDay").Checked);

                // The edit modes tab reads register 44; ticking "Time" sets bit 0x80 and keeps the others.
                Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
                Assert.True(Ui.Get<CheckBox>(form, "ChbTempCorrection").Checked);
                Ui.Get<CheckBox>(form, "ChbTime").Checked = true;
                Assert.Equal(0x0281, Sim.Register(44));
                form.Close();
                channel.Close();
            }
        }

        [Fact]
        public void TimerShowsSignedValuesAndTheBcdClock()
        {
            using (Sim sim = new Sim("5:848"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // Register N of the window is Modbus address N-1: PID 8, temperature 21, clock 49-50.
                Sim.Register(7, 0x9CF6);
                // 0xFF38 as a signed 16-bit value is −200, shown divided by 100 as −2.00°C.
                Sim.Register(20, 0xFF38);
                // Minutes 0x35 and seconds 0x27 are read digit for digit. The next register holds
                // day 3 in its high byte and hour 0x14 in its low byte, giving 14:35:27 on
                // Wednesday.
                Sim.Register(48, 0x3527);
                Sim.Register(49, 0x0314);
                FormUC150 form = Open(channel);
                Ui.Call(form, "timer1_Tick", form, EventArgs.Empty);
                Assert.Equal("-10%", Ui.Get<TextBox>(form, "textBox4").Text);
                Assert.Equal("-100%", Ui.Get<TextBox>(form, "textBox5").Text);
                Assert.Equal("-2.00°C", Ui.Get<TextBox>(form, "textBox23").Text);
                Assert.Equal("14:35:27", Ui.Get<TextBox>(form, "textBox52").Text);
                Assert.Equal("Wednesday", Ui.Get<TextBox>(form, "textBox51").Text);
                form.Close();
                channel.Close();
            }
        }

        [Fact]
        public void SetTimeComesBackInTheClockAsTyped()
        {
            using (Sim sim = new Sim("5:848"))
            {
                FormTransferChannel channel = sim.Channel(1);
                FormUC150 form = Open(channel);
                Ui.Get<TextBox>(form, "textBox48").Text = "34";
                Ui.Get<TextBox>(form, "textBox47").Text = "59";
                Ui.Get<ComboBox>(form, "comboBox14").Text = "Wednesday";
                Ui.Get<TextBox>(form, "textBox49").Text = "12";
                Ui.Get<TextBox>(form, "textBox45").Text = "12";
                Ui.Get<TextBox>(form, "textBox46").Text = "24";
                Ui.Get<TextBox>(form, "textBox44").Text = "5";
                // The sequence is write, then poll, then tick, so the clock must come back as
                // 12:34:59 from the registers and not from the text boxes.
                Ui.Call(form, "button13_Click", form, EventArgs.Empty);
                Ui.Call(channel, "ReadingTimer_Tick", channel, EventArgs.Empty);
                Ui.Call(form, "timer1_Tick", form, EventArgs.Empty);
                Assert.Equal("12:34:59", Ui.Get<TextBox>(form, "textBox52").Text);
                form.Close();
                channel.Close();
            }
        }

        [Fact]
        public void ShowTimeAboveOneByteIsRefusedAndLeavesTheEditReturnTime()
        {
            using (Sim sim = new Sim("5:848"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // Register 41: edit return time 30 in the high byte, show time in tenths in the low byte.
                Sim.Register(41, 0x1E00);
                FormUC150 form = Open(channel);
                TabControl tabs = Ui.Get<TabControl>(form, "tabControl1");
                tabs.SelectedIndex = 2;
                // The show time is kept in tenths, so 100 typed is 1000 tenths, more than the low
                // byte holds, and it is refused.
                Ui.Get<TextBox>(form, "TbShowTime").Text = "100";
                Assert.Equal("Show time", Ui.MessageBoxOf(() => Ui.Call(form, "textBox55_Leave", form, EventArgs.Empty)));
                // Reloading the tab still shows 30 in the high byte, so the refused value did not
                // disturb the edit return time that shares register 41.
                tabs.SelectedIndex = 0;
                tabs.SelectedIndex = 2;
                Assert.Equal("30", Ui.Get<TextBox>(form, "TbEditReturnTime").Text);
                form.Close();
                channel.Close();
            }
        }

        [Fact]
        public void PollingGoesOnAfterTheRegisterFileDialogIsCancelled()
        {
            using (Sim sim = new Sim("5:848"))
            {
                FormTransferChannel channel = sim.Channel(1);
                FormUC150 form = Open(channel);
                // The timer closes the modal save dialog from inside its message loop. Break
                // leaves the loop before the closed form changes OpenForms.
                Timer cancel = new Timer() { Interval = 300 };
                cancel.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.GetType().FullName.Contains("DialogForm")) { cancel.Stop(); f.Close(); break; }
                };
                cancel.Start();
                Ui.Call(form, "createRegisterFileToolStripMenuItem_Click", form, EventArgs.Empty);
                cancel.Stop();
                // Register 21 (address 20) is the temperature; the window's own timer shows it.
                Sim.Register(20, 2150);
                Ui.Call(channel, "ReadingTimer_Tick", channel, EventArgs.Empty);
                Assert.True(Ui.Pump(() => Ui.Get<TextBox>(form, "textBox23").Text == "21.50°C", 5));
                form.Close();
                channel.Close();
            }
        }

        [Fact]
        public void TwoWindowsOnTwoChannelsEachShowTheirOwnClock()
        {
            for (int c = 1; c <= 2; c++)
            {
                // Blocks are filled directly, with no channel, and each channel's block differs
                // only in the hour byte.
                FormMain.Blocks[c] = new ArrayList();
                long[,] block = new long[3, 61];
                block[0, 0] = 5; block[0, 1] = 0; block[0, 2] = 60;
                block[1, 1] = 1;
                block[1, 49] = 0x3509;
                // 0x0310 is day 3 with hour 0x10, shown as 10; channel 2 gets 0x0320, hour 20.
                block[1, 50] = 0x0300 + 0x10 * c;  // 10 h on channel 1, 20 h on channel 2
                FormMain.Blocks[c].Add(block);
            }
            // Each window is built while the static channel number names its own channel. Building
            // second last leaves the static at 2, so first shows 10:35:09 only if it keeps reading
            // channel 1.
            FormTransferChannel.kanal = 1;
            FormUC150 first = new FormUC150(null);
            FormTransferChannel.kanal = 2;
            FormUC150 second = new FormUC150(null);
            // Station 5 is set on the private field so that it matches the address 5 in the
            // blocks.
            Ui.Set(first, "adresamoduluUC150", 5);
            Ui.Call(first, "timer1_Tick", first, EventArgs.Empty);
            Assert.Equal("10:35:09", Ui.Get<TextBox>(first, "textBox52").Text);
            first.Dispose();
            second.Dispose();
        }
    }
}
