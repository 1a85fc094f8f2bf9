/*
 * Exercises the type-770 window: loading settings from the module, writing settings into their
 * registers and bits, decoding the BCD clock and signed temperature, refusals, reading after a
 * cancelled dialog, two windows on two channels, and register-list files. Most tests open the
 * window on a Sim channel, fill its block grid and switch the channel's ReadingTimer on; one test
 * instead fills FormMain.Blocks by hand and drives timer1_Tick with no channel. Because polling
 * runs on that timer, checks of displayed text wait through Ui.Pump, while writes are checked at
 * once in the simulated registers. Resumes counts FormMain.FormResume entries for one channel and
 * station.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class FormUC300Tests
    {
        [Fact]
        public void LoadReadsTheModuleAndSettingsReachTheirRegisters()
        {
            using (Sim sim = new Sim("5:770"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Sim.Register(3, 0x0D05);  // 9600 baud, address 5
                Sim.Register(25, 1);      // residential
                // 1 | 4 sets bits 0 and 2, so checkBox3 reads checked and checkBox22 clear.
                Sim.Register(45, 1 | 4);
                // The blocks showform adds for type 770, and the channel's polling on.
                DataGridView blocks = Ui.Get<DataGridView>(channel, "DgFormBlocks");
                blocks.Rows.Add(5, 1, 1);
                blocks.Rows.Add(5, 3, 12);
                blocks.Rows.Add(5, 21, 5);
                blocks.Rows.Add(5, 49, 4);
                FormUC300 f = Sim.Open(() => new FormUC300(channel));
                // Polling starts only after the window exists, so the Connected... status text is
                // waited for through Ui.Pump rather than asserted at once.
                Ui.Get<Timer>(channel, "ReadingTimer").Enabled = true;
                Assert.Equal("MBR300 (5)", f.Text);
                Assert.Equal("Firmware: 110", Ui.Get<Label>(f, "LbFirmrware").Text);
                Assert.Equal("9600", Ui.Get<ComboBox>(f, "CbNewBaudrate").Text);
                // Register 25 = 1 enables groupBox10 and disables groupBox9.
                Assert.True(Ui.Get<GroupBox>(f, "groupBox10").Enabled);
                Assert.False(Ui.Get<GroupBox>(f, "groupBox9").Enabled);
                Assert.True(Ui.Get<CheckBox>(f, "checkBox3").Checked);
                Assert.False(Ui.Get<CheckBox>(f, "checkBox22").Checked);
                Assert.True(Ui.Pump(() => Ui.Get<ToolStripStatusLabel>(f, "toolStripStatusLabel1").Text == "Connected..."));

                // Checking checkBox22 adds bit 1 and keeps bits 0 and 2.
                Ui.Get<CheckBox>(f, "checkBox22").Checked = true;
                Assert.Equal(1 | 2 | 4, Sim.Register(45));
                Ui.Get<TextBox>(f, "TbSetDayHeatingTemp").Text = "21.5";
                Ui.Call(f, "textBox25_KeyDown", f, new KeyEventArgs(Keys.Return));
                // The temperature is stored in hundredths: 21.5 × 100 = 2150 in register 14.
                Assert.Equal(2150, Sim.Register(14));
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void TimerDecodesTheBcdClockAndTheSignedTemperature()
        {
            // The block for channel 2 is built by hand, with station 5 in block[0, 0] and the data
            // in row 1. Column N here matches Sim register N-1 in the other tests, for example
            // column 49 and register 48.
            FormMain.Blocks[2] = new ArrayList();
            long[,] block = new long[3, 53];
            block[0, 0] = 5; block[0, 1] = 0; block[0, 2] = 52;
            block[1, 1] = 110;
            block[1, 10] = 0x0002;  // heating output on
            block[1, 21] = 0xF830;  // -20.00 °C
            block[1, 49] = 0x0537;  // minutes 05, seconds 37
            block[1, 50] = 0x0307;  // Wednesday, hour 7
            block[1, 51] = 0x1224;  // month 12, day 24
            block[1, 52] = 0x0025;  // year 2025
            FormMain.Blocks[2].Add(block);
            FormTransferChannel.kanal = 2;
            // kanal is set to 2 before the constructor runs, matching the FormMain.Blocks index
            // filled above.
            FormUC300 f = new FormUC300(null);
            Ui.Set(f, "adresamoduluUC300", 5);
            Ui.Call(f, "timer1_Tick", f, EventArgs.Empty);
            // The hour is shown without a leading zero, and year 0x0025 becomes 2025.
            Assert.Equal("7:05:37", Ui.Get<TextBox>(f, "TbTime").Text);
            Assert.Equal("Wednesday", Ui.Get<TextBox>(f, "TbDay").Text);
            Assert.Equal("24.12.2025", Ui.Get<TextBox>(f, "TbDate").Text);
            // 0xF830 is -2000 as a signed 16-bit value, divided by 100 for display.
            Assert.Equal((-20.0).ToString("F2") + "°C", Ui.Get<TextBox>(f, "textBox23").Text);
            Assert.Equal(Color.LightGreen, Ui.Get<Button>(f, "btoutheat").BackColor);
            f.Dispose();
        }

        [Fact]
        public void ValvePolarityNcClearsBit5AndStaysNcAfterTheNextRead()
        {
            using (Sim sim = new Sim("5:770"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Sim.Register(25, 0x0020);  // valve NO
                DataGridView blocks = Ui.Get<DataGridView>(channel, "DgFormBlocks");
                blocks.Rows.Add(5, 1, 1);
                blocks.Rows.Add(5, 3, 12);
                blocks.Rows.Add(5, 21, 5);
                blocks.Rows.Add(5, 49, 4);
                FormUC300 f = Sim.Open(() => new FormUC300(channel));
                TabControl tabs = Ui.Get<TabControl>(f, "tabControl1");
                tabs.SelectedIndex = 2;
                Assert.True(Ui.Get<RadioButton>(f, "RbValvePolNOproFC").Checked);

                // Choosing NC clears bit 5, so 0x0020 becomes 0.
                Ui.Get<RadioButton>(f, "RbValvePolNCproFC").Checked = true;
                Assert.Equal(0, Sim.Register(25) & 0x0020);
                // Leaving the tab and coming back reads the page again, and NC must still show, so
                // the read agrees with the written bit.
                tabs.SelectedIndex = 0;
                tabs.SelectedIndex = 2;
                Assert.True(Ui.Get<RadioButton>(f, "RbValvePolNCproFC").Checked);
                f.Close();
                channel.Close();
            }
        }

        /// <summary>
        /// Counts the FormMain.FormResume entries whose first row names this channel and station,
        /// both compared as strings; it returns 0 when none match.
        /// </summary>
        static int Resumes(string channel, string station)
        {
            int n = 0;
            foreach (string[,] entry in FormMain.FormResume)
                if (entry[0, 0] == channel && entry[0, 1] == station) n++;
            return n;
        }

        /// <summary>
        /// Adds two block rows for the station and sets FormTransferChannel.adress inside the
        /// Sim.Open delegate, so the value is in place while the constructor runs; it then switches
        /// the channel's polling on.
        /// </summary>
        static FormUC300 OpenWithBlocks(FormTransferChannel channel, int station)
        {
            DataGridView blocks = Ui.Get<DataGridView>(channel, "DgFormBlocks");
            blocks.Rows.Add(station, 1, 1);
            blocks.Rows.Add(station, 49, 4);
            FormUC300 f = Sim.Open(() => { FormTransferChannel.adress = station; return new FormUC300(channel); });
            Ui.Get<Timer>(channel, "ReadingTimer").Enabled = true;
            return f;
        }

        [Fact]
        public void TheClockIsWrittenAsEnteredAndShownBack()
        {
            using (Sim sim = new Sim("5:770"))
            {
                FormTransferChannel channel = sim.Channel(1);
                FormUC300 f = OpenWithBlocks(channel, 5);
                // The boxes take hour 7, minute 12, second 59, day 24, month 12 and year 25.
                string[] boxes = { "textBox49", "textBox48", "textBox47", "textBox46", "textBox45", "textBox44" };
                string[] values = { "7", "12", "59", "24", "12", "25" };
                for (int i = 0; i < boxes.Length; i++) Ui.Get<TextBox>(f, boxes[i]).Text = values[i];
                Ui.Get<ComboBox>(f, "comboBox14").Text = "Wednesday";
                Ui.Call(f, "button13_Click", f, EventArgs.Empty);
                // On failure, the message shows the TbTime text last seen.
                Assert.True(Ui.Pump(() => Ui.Get<TextBox>(f, "TbTime").Text == "7:12:59"), Ui.Get<TextBox>(f, "TbTime").Text);
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void CancellingTheRegisterExportKeepsTheWindowReading()
        {
            using (Sim sim = new Sim("5:770"))
            {
                FormTransferChannel channel = sim.Channel(1);
                FormUC300 f = OpenWithBlocks(channel, 5);
                // The file dialog is modal, so the Cancel click has to come from a timer that
                // fires while the menu handler waits. The timer stops itself after its first
                // click.
                Timer cancel = new Timer() { Interval = 300 };
                cancel.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                        if (form.GetType().FullName.Contains("DialogForm"))
                            foreach (Control c in form.Controls)
                                if (c is Button && c.Text == "Cancel") { cancel.Stop(); ((Button)c).PerformClick(); return; }
                };
                cancel.Start();
                Ui.Call(f, "createRegisterFileToolStripMenuItem_Click", f, EventArgs.Empty);
                // This Stop also ends the timer if it never found a Cancel button.
                cancel.Stop();
                // New clock values written after the cancel must appear, which shows that polling
                // goes on.
                Sim.Register(48, 0x0537);
                Sim.Register(49, 0x0307);
                Assert.True(Ui.Pump(() => Ui.Get<TextBox>(f, "TbTime").Text == "7:05:37"));
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void AShowTimeAbove25_5IsRefusedAndLeavesTheEditReturnTime()
        {
            using (Sim sim = new Sim("5:770"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // 0x1E00 holds edit return time 30 in the high byte and show time 0 in the low
                // byte.
                Sim.Register(41, 0x1E00);
                FormUC300 f = Sim.Open(() => new FormUC300(channel));
                // 30 seconds is 300 tenths, above the 255 that one byte holds, so the message
                // appears and register 41 stays 0x1E00.
                Ui.Get<TextBox>(f, "TbShowTime").Text = "30";
                Assert.Equal("Show time", Ui.MessageBoxOf(() => Ui.Call(f, "textBox55_KeyDown", f, new KeyEventArgs(Keys.Return))));
                Assert.Equal(0x1E00, Sim.Register(41));
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void ParityNoneClearsTheParityBitsAndReadsBackAsNone()
        {
            using (Sim sim = new Sim("5:770"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Sim.Register(4, 0x02);  // no parity, two stop bits
                FormUC300 f = Sim.Open(() => new FormUC300(channel));
                TabControl tabs = Ui.Get<TabControl>(f, "tabControl1");
                tabs.SelectedIndex = 6;
                ComboBox parity = Ui.Get<ComboBox>(f, "comboBox4");
                Assert.Equal("None", parity.Text);
                parity.SelectedItem = "Even";
                // Passing through Even first makes the choice of None a real change.
                parity.SelectedItem = "None";
                // Leaving tab 6 and coming back reads the page again: None must still show, and
                // the two stop bits of 0x02 must survive the parity writes.
                tabs.SelectedIndex = 0;
                tabs.SelectedIndex = 6;
                Assert.Equal("None", parity.Text);
                Assert.Equal("Two", Ui.Get<ComboBox>(f, "comboBox5").Text);
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void TwoWindowsOnTwoChannelsEachReadAndReleaseTheirOwn()
        {
            using (Sim sim = new Sim("5:770", "6:770"))
            {
                FormTransferChannel one = sim.Channel(1);
                FormTransferChannel two = sim.Channel(2);
                Sim.Register(48, 0x0537);
                Sim.Register(49, 0x0307);
                // Taken before the window opens, so the count after closing the first window can
                // be compared with it.
                int before = Resumes("1", "5");
                FormUC300 first = OpenWithBlocks(one, 5);
                // kanal 2 and adress 6 are set inside the delegate, so the second window is bound
                // to channel two and station 6.
                FormUC300 second = Sim.Open(() => { FormTransferChannel.kanal = 2; FormTransferChannel.adress = 6; return new FormUC300(two); });
                // Channel one's window must show the clock from registers 48 and 49.
                Assert.True(Ui.Pump(() => Ui.Get<TextBox>(first, "TbTime").Text == "7:05:37"));
                first.Close();
                // Closing the first window leaves as many entries for channel 1, station 5 as
                // there were before it opened.
                Assert.Equal(before, Resumes("1", "5"));
                second.Close();
                one.Close();
                two.Close();
            }
        }
    
        [Fact]
        public void ARegisterListIsWrittenToTheModuleAndTheFileIsLeftFree()
        {
            using (Sim sim = new Sim("5:770"))
            {
                FormTransferChannel channel = sim.Channel(1);
                FormUC300 f = OpenWithBlocks(channel, 5);
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "uc300-" + Guid.NewGuid().ToString("N") + ".drl");
                // One entry: register 30, value 1234, with an empty comment.
                System.IO.File.WriteAllText(file, "30;\t1234;\t//\n");
                Assert.Equal("Writing finished", Ui.MessageBoxOf(() => Ui.FileDialogOf(file, () => Ui.Call(f, "openSettingFileToolStripMenuItem_Click", f, EventArgs.Empty))));
                Assert.Equal(1234, Sim.Register(30));
                // Opening with FileShare.None throws while any handle is still open, so reaching
                // Close shows the window released the file.
                new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None).Close();
                f.Close();
                channel.Close();
            }
        }
}
}
