/*
 * Exercises the type-849 window on simulated station 5: reading the module at load, the timer's
 * decoding of signed, split and BCD values, byte-packed writes, refused input and register-list
 * files. Most tests fill the channel's block grid, poll once through ReadingTimer_Tick and build
 * the window through Open. One test instead fills FormMain.Blocks by hand and builds two windows
 * with no channel. Writes are checked in the simulated register; displayed values are checked only
 * after a poll followed by timer1_Tick.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class FormUC250Tests
    {
        /// <summary>
        /// The window opened as showform opens it for type 849: its blocks in the channel's grid,
        /// polled once, then the window on station 5.
        /// </summary>
        static FormUC250 Open(FormTransferChannel channel)
        {
            DataGridView grid = Ui.Get<DataGridView>(channel, "DgFormBlocks");
            grid.Rows.Add(5, 1, 8); grid.Rows.Add(5, 12, 3); grid.Rows.Add(5, 21, 5); grid.Rows.Add(5, 49, 4);
            // The grid is polled once before the window is built, and the load assertions rely on
            // the values present at that point.
            Ui.Call(channel, "ReadingTimer_Tick", channel, EventArgs.Empty);
            // FormMain.heslo is set to 2 before the window is built.
            FormMain.heslo = 2;
            return Sim.Open(() => new FormUC250(channel));
        }

        [Fact]
        public void LoadReadsTheModuleAndAnAllowedModeReachesItsBit()
        {
            using (Sim sim = new Sim("5:849"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // 0x123 is 291 in decimal, so the window shows both Firmware: 291 and (123).
                Sim.Register(1, 0x123);
                Sim.Register(5, 12);
                Sim.Register(25, 1);
                // 0x15 has bits 0, 2 and 4 set, which matches checkBox3 and checkBox27 checked and
                // checkBox22 clear.
                Sim.Register(45, 0x15);
                FormUC250 f = Open(channel);
                Assert.Equal("UC250 (5)", f.Text);
                Assert.Equal("Firmware: 291", Ui.Get<Label>(f, "LbFirmwareDeci").Text);
                Assert.Equal("(123)", Ui.Get<Label>(f, "LbFirmwareHexa").Text);
                Assert.Equal("12", Ui.Get<Label>(f, "LbFirmware").Text);
                Assert.True(Ui.Get<GroupBox>(f, "groupBox10").Enabled);
                Assert.True(Ui.Get<CheckBox>(f, "checkBox3").Checked);
                Assert.False(Ui.Get<CheckBox>(f, "checkBox22").Checked);
                Assert.True(Ui.Get<CheckBox>(f, "checkBox27").Checked);

                // Unchecking checkBox3 takes 0x15 to 0x14, so that box is bit 0 and the other bits
                // are kept.
                Ui.Get<CheckBox>(f, "checkBox3").Checked = false;
                Assert.Equal(0x14, Sim.Register(45));
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void TimerShowsSignedValuesUptimeAndTheTimeSetInTheBcdClock()
        {
            using (Sim sim = new Sim("5:849"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // Register N of the window is Modbus address N-1: uptime 4-5, outputs 7, PID 8, temperature 21.
                Sim.Register(3, 0x0010);
                // Uptime spans two words: 0x0002 × 65536 + 0x0010 = 131088, the text asserted
                // below.
                Sim.Register(4, 0x0002);
                // With 0x0401 in the outputs register, the heat output and heat request buttons
                // turn green and btdi1 does not.
                Sim.Register(6, 0x0401);
                // 0xFF32 holds one signed byte per PID output: the low 0x32 = 50 gives 50% heat
                // and the high 0xFF = -1 gives -1% cool.
                Sim.Register(7, 0xFF32);
                // 0xF830 read as a signed 16-bit value is -2000, which is shown in hundredths as
                // -20.00°C.
                Sim.Register(20, 0xF830);
                FormUC250 f = Open(channel);
                // The boxes take hour 12, minute 59, second 29, day 24, month 12 and year 5, and
                // year 5 is shown back as 2005.
                Ui.Get<TextBox>(f, "textBox48").Text = "59";
                Ui.Get<TextBox>(f, "textBox47").Text = "29";
                Ui.Get<ComboBox>(f, "comboBox14").Text = "Wednesday";
                Ui.Get<TextBox>(f, "textBox49").Text = "12";
                Ui.Get<TextBox>(f, "textBox45").Text = "12";
                Ui.Get<TextBox>(f, "textBox46").Text = "24";
                Ui.Get<TextBox>(f, "textBox44").Text = "5";
                // The order matters: button13_Click writes the clock, ReadingTimer_Tick polls it
                // back, and only then does timer1_Tick render the asserted texts.
                Ui.Call(f, "button13_Click", f, EventArgs.Empty);
                Ui.Call(channel, "ReadingTimer_Tick", channel, EventArgs.Empty);
                Ui.Call(f, "timer1_Tick", f, EventArgs.Empty);
                Assert.Equal("131088", Ui.Get<Label>(f, "LbUptime").Text);
                Assert.Equal(Color.LightGreen, Ui.Get<Button>(f, "btoutheat").BackColor);
                Assert.Equal(Color.LightGreen, Ui.Get<Button>(f, "BtHeatRequest").BackColor);
                Assert.NotEqual(Color.LightGreen, Ui.Get<Button>(f, "btdi1").BackColor);
                Assert.Equal("50%", Ui.Get<TextBox>(f, "TbPIDHeat").Text);
                Assert.Equal("-1%", Ui.Get<TextBox>(f, "TbPIDCool").Text);
                Assert.Equal("-20.00°C", Ui.Get<TextBox>(f, "TbActualTemp").Text);
                Assert.Equal("12:59:29", Ui.Get<TextBox>(f, "textBox52").Text);
                Assert.Equal("Wednesday", Ui.Get<TextBox>(f, "textBox51").Text);
                Assert.Equal("24.12.2005", Ui.Get<TextBox>(f, "textBox50").Text);
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void ManualCoolOutputGoesToTheHighByteAndKeepsTheHeatOutput()
        {
            using (Sim sim = new Sim("5:849"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // 0x0014 = 20 sits in the low byte, which the heat box shows.
                Sim.Register(10, 0x0014);
                FormUC250 f = Open(channel);
                Ui.Get<TabControl>(f, "tabControl1").SelectedIndex = 5;
                Assert.Equal("20", Ui.Get<TextBox>(f, "TbManualoverHeat").Text);
                // 75 is 0x4B; leaving the box writes it into the high byte beside the kept 0x14,
                // which gives 0x4B14.
                Ui.Get<TextBox>(f, "TbManualoverCool").Text = "75";
                Ui.Call(f, "textBox40_Leave", f, EventArgs.Empty);
                Assert.Equal(0x4B14, Sim.Register(10));
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void ShowTimeAboveOneByteIsRefusedAndEditReturnTimeRevertsToItsOwnText()
        {
            using (Sim sim = new Sim("5:849"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // Register 41: edit return time 30 in the high byte, show time 2.0 in tenths in the low byte.
                Sim.Register(41, 0x1E14);
                FormUC250 f = Open(channel);
                Ui.Get<TabControl>(f, "tabControl1").SelectedIndex = 2;
                TextBox show = Ui.Get<TextBox>(f, "TbShowTime"), back = Ui.Get<TextBox>(f, "TbEditReturnTime");
                // Enter is called before the text changes, as focus would do, so the box has an
                // earlier text to fall back to when its value is refused.
                Ui.Call(f, "textBox55_Enter", f, EventArgs.Empty);
                // 100 seconds is 1000 tenths, more than one byte holds, so the write is refused
                // and 0x1E14 stays.
                show.Text = "100";
                Assert.Equal("Show time", Ui.MessageBoxOf(() => Ui.Call(f, "textBox55_Leave", f, EventArgs.Empty)));
                Assert.Equal(0x1E14, Sim.Register(41));

                Ui.Call(f, "textBox35_Enter", f, EventArgs.Empty);
                // A non-number is refused, and the box gets back 30, its own high-byte value, not
                // the show time.
                back.Text = "x";
                Assert.Equal("Edit return time", Ui.MessageBoxOf(() => Ui.Call(f, "textBox35_Leave", f, EventArgs.Empty)));
                Assert.Equal("30", back.Text);
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void TwoWindowsOnTwoChannelsEachShowTheirOwnClock()
        {
            for (int c = 1; c <= 2; c++)
            {
                // Each channel gets its own block list: station 5, one data row, minutes 35 and
                // seconds 09 in column 49, and a BCD hour of 10 or 20 in the low byte of column
                // 50.
                FormMain.Blocks[c] = new ArrayList();
                long[,] block = new long[3, 61];
                block[0, 0] = 5; block[0, 1] = 0; block[0, 2] = 60;
                block[1, 1] = 1;
                block[1, 49] = 0x3509;
                block[1, 50] = 0x0300 + 0x10 * c;  // 10 h on channel 1, 20 h on channel 2
                FormMain.Blocks[c].Add(block);
            }
            FormTransferChannel.kanal = 1;
            // kanal changes between the two constructors, so each window keeps the channel that
            // was current when it was built; by the time the first window ticks, kanal is already
            // 2.
            FormUC250 first = new FormUC250(null);
            FormTransferChannel.kanal = 2;
            FormUC250 second = new FormUC250(null);
            // Set to 5, matching block[0, 0].
            Ui.Set(first, "adresamoduluUC250", 5);
            Ui.Call(first, "timer1_Tick", first, EventArgs.Empty);
            // The hour is 10, which means the first window read channel 1's block rather than
            // channel 2's 20.
            Assert.Equal("10:35:09", Ui.Get<TextBox>(first, "textBox52").Text);
            first.Dispose();
            second.Dispose();
        }
    
        [Fact]
        public void ARegisterListIsWrittenToTheModuleAndTheFileIsLeftFree()
        {
            using (Sim sim = new Sim("5:849"))
            {
                FormTransferChannel channel = sim.Channel(1);
                FormUC250 f = Open(channel);
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "uc250-" + Guid.NewGuid().ToString("N") + ".drl");
                // Each entry holds a register, a value and a comment, separated by ';' and tabs.
                System.IO.File.WriteAllText(file, "30;\t1234;\t//\n");
                Assert.Equal("Writing finished", Ui.MessageBoxOf(() => Ui.FileDialogOf(file, () => Ui.Call(f, "openSettingFileToolStripMenuItem_Click", f, EventArgs.Empty))));
                Assert.Equal(1234, Sim.Register(30));
                // Opening with FileShare.None throws if the window still holds the file, so
                // reaching Close shows the file was released.
                new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None).Close();
                // A line that is no register stops the writing, and the window says so.
                System.IO.File.WriteAllText(file, "30;\t77;\t//\nx;\t5;\t//\n31;\t9;\t//\n");
                Assert.Equal("Writing error", Ui.MessageBoxOf(() => Ui.FileDialogOf(file, () => Ui.Call(f, "openSettingFileToolStripMenuItem_Click", f, EventArgs.Empty))));
                // The first entry writes 77, the x entry stops the run, and the third entry never
                // reaches register 31.
                Assert.Equal(77, Sim.Register(30));
                Assert.NotEqual(9, Sim.Register(31));
                f.Close();
                channel.Close();
            }
        }
}
}
