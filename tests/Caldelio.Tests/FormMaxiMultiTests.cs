/*
 * Checks FormMaxiMulti, the window for station type 259, against the simulator. It covers the load
 * from the module, inputs and relays shown after a poll, latch levels and analog outputs written
 * back, relays that keep updating after file dialogs, and a window that keeps the channel it was
 * built on. The window shows what the channel's ReadingTimer_Tick put into FormMain.Blocks, so the
 * tests run the channel's tick before the window's. Addresses in use: 1 firmware, 3 baud and
 * station, 6 input ranges, 10 and 11 latch bits, 23 and 24 relays, 24+n analog output n, 35
 * inputs, 37 the first analog input.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class FormMaxiMultiTests
    {
        /// <summary>
        /// Opens the window as showform does for type 259: its three blocks on the channel, then the window.
        /// </summary>
        static FormMaxiMulti Open(FormTransferChannel channel)
        {
            DataGridView blocks = Ui.Get<DataGridView>(channel, "DgFormBlocks");
            // Rows are station, start register, count and a fourth value of 5: Register 1 for the
            // type code, registers 24 to 25, and registers 34 to 53.
            blocks.Rows.Add(5, 1, 1, 5);
            blocks.Rows.Add(5, 24, 2, 5);
            blocks.Rows.Add(5, 34, 20, 5);
            return Sim.Open(() => new FormMaxiMulti(channel));
        }

        [Fact]
        public void LoadReadsTheModuleAndALatchLevelReachesRegister10()
        {
            using (Sim sim = new Sim("5:259"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // 0x0102 is 258, shown in decimal as the firmware and in hex in brackets.
                Sim.Register(1, 0x0102);
                Sim.Register(3, 0x0E05);
                Sim.Register(6, 0x0053);
                // Bit 0 at address 10 is DI1's latch level and is shown as Log(1); DI2's bit 1 is
                // clear.
                Sim.Register(10, 0x0001);
                // On the 0 to 10 V scale, 2047 is shown as 5.00.
                Sim.Register(25, 2047);
                Sim.Register(35, 0x0005);  // DI1 and DI3 in Register 36
                Sim.Register(37, 123);     // AI1 in Register 38
                FormMaxiMulti f = Open(channel);
                Assert.Equal("MXIO(5)", f.Text);
                Assert.Equal("Firmware: 258", Ui.Get<Label>(f, "LbFirmware").Text);
                Assert.Equal("(102)", Ui.Get<Label>(f, "LbFirmwareHexa").Text);
                Assert.Equal("19200", Ui.Get<ComboBox>(f, "CbBaudrate").Text);
                Assert.Equal("0-1600Ohm", Ui.Get<ComboBox>(f, "CbAIRange1").Text);
                Assert.Equal("0-5000Ohm", Ui.Get<ComboBox>(f, "CbAIRange2").Text);
                Assert.Equal(String.Format("{0:F2}", 5.0), Ui.Get<ComboBox>(f, "CbAO1").Text);
                Assert.Equal("Log(1)", Ui.Get<ComboBox>(f, "CbLatchDI1").Text);
                Assert.Equal("Log(0)", Ui.Get<ComboBox>(f, "CbLatchDI2").Text);

                // The channel tick polls the blocks first, so the window's tick reads fresh
                // values.
                Ui.Call(channel, "ReadingTimer_Tick", channel, EventArgs.Empty);
                Ui.Call(f, "ReadingTimer_Tick", f, EventArgs.Empty);
                // 0x0005 has bits 0 and 2 set: DI1 is checked, DI2 is not, and DI3's button is
                // lit.
                Assert.True(Ui.Get<CheckBox>(f, "CbDI1").Checked);
                Assert.False(Ui.Get<CheckBox>(f, "CbDI2").Checked);
                Assert.Equal(Color.LightGreen, Ui.Get<Button>(f, "BtDI3").BackColor);
                // 123 is shown divided by ten, as 12.30.
                Assert.Equal(String.Format("{0:F2}", 12.3), Ui.Get<Label>(f, "LbAI1").Text);

                // Setting DI2's latch adds bit 1, 0x0001 | 0x0002 = 0x0003 at address 10, and
                // address 21 takes 2.
                Ui.Get<ComboBox>(f, "CbLatchDI2").SelectedItem = "Log(1)";
                Assert.Equal(0x0003, Sim.Register(10));
                Assert.Equal(0x0002, Sim.Register(21));
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void ARelayButtonTogglesOnlyItsBitAndLightsItsOwnRelayAndVoltsBecomeCountsUpTo10()
        {
            using (Sim sim = new Sim("5:259"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // Bit 15, set beforehand, must survive the relay toggles.
                Sim.Register(24, 0x8000);
                FormMaxiMulti f = Open(channel);
                Ui.Call(f, "BtDO1_Click", f, EventArgs.Empty);
                Ui.Call(f, "BtDO18_Click", f, EventArgs.Empty);
                // DO1 leaves address 24 alone and DO18 toggles its bit 1, so 0x8000 becomes
                // 0x8002; a second pair of clicks turns it back to 0x8000.
                Assert.Equal(0x8002, Sim.Register(24));
                Ui.Call(channel, "ReadingTimer_Tick", channel, EventArgs.Empty);
                Ui.Call(f, "ReadingTimer_Tick", f, EventArgs.Empty);
                Assert.Equal(Color.LightGreen, Ui.Get<Button>(f, "BtDO1").BackColor);
                Assert.Equal(Color.LightGreen, Ui.Get<Button>(f, "BtDO18").BackColor);
                // DO2 shares no bit with DO1, so it stays unlit.
                Assert.NotEqual(Color.LightGreen, Ui.Get<Button>(f, "BtDO2").BackColor);
                Ui.Call(f, "BtDO1_Click", f, EventArgs.Empty);
                Ui.Call(f, "BtDO18_Click", f, EventArgs.Empty);
                Assert.Equal(0x8000, Sim.Register(24));

                ComboBox ao = Ui.Get<ComboBox>(f, "CbAO3");
                // 2.5 V becomes 1023 counts at address 27, since AO3 is at 24 + 3.
                ao.Text = "2.5";
                Ui.Call(f, "CbAO3_KeyDown", ao, new KeyEventArgs(Keys.Return));
                Assert.Equal(1023, Sim.Register(27));
                ComboBox ao4 = Ui.Get<ComboBox>(f, "CbAO4");
                // AO4 is entered while it shows 0.00; 12 is over 10, so the box returns to 0.00
                // and address 28 is not written.
                Ui.Call(f, "CbAO4_Enter", ao4, EventArgs.Empty);
                ao4.Text = "12";
                Assert.Equal("Only number (0-10)", Ui.MessageBoxOf(() => Ui.Call(f, "CbAO4_KeyDown", ao4, new KeyEventArgs(Keys.Return))));
                Assert.Equal(String.Format("{0:F2}", 0.0), ao4.Text);
                Assert.Equal(0, Sim.Register(28));
                f.Close();
                channel.Close();
            }
        }

        /// <summary>
        /// Runs an action that shows a file dialog, and cancels the dialog.
        /// </summary>
        static void CancelledFileDialogOf(Action action)
        {
            // Ticks every 300 ms; it stops on the first dialog it finds, so later ticks click
            // nothing.
            Timer timer = new Timer() { Interval = 300 };
            timer.Tick += delegate
            {
                foreach (Form form in System.Linq.Enumerable.ToList(System.Linq.Enumerable.OfType<Form>(Application.OpenForms)))
                {
                    // The file dialog is found by its type name containing DialogForm, and then
                    // its Cancel button is clicked.
                    if (!form.GetType().FullName.Contains("DialogForm")) continue;
                    timer.Stop();
                    foreach (Control c in form.Controls)
                        if (c is Button && c.Text == "Cancel") ((Button)c).PerformClick();
                }
            };
            timer.Start();
            action();
            timer.Stop();
        }

        [Fact]
        public void RelaysKeepFollowingTheModuleAfterACancelledRegisterFileAndAfterSaveAs()
        {
            using (Sim sim = new Sim("5:259"))
            {
                FormTransferChannel channel = sim.Channel(1);
                FormMaxiMulti f = Open(channel);
                // After a cancelled register file, the window must still follow the channel.
                CancelledFileDialogOf(() => Ui.Call(f, "createRegisterFileToolStripMenuItem_Click", f, EventArgs.Empty));
                Sim.Register(23, 0x0001);  // DO1 on
                Ui.Call(channel, "ReadingTimer_Tick", channel, EventArgs.Empty);
                // Address 23 bit 0 is DO1; after the channel tick, CbDO1 must become checked.
                Assert.True(Ui.Pump(() => Ui.Get<CheckBox>(f, "CbDO1").Checked, 3));

                string log = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "init-" + Guid.NewGuid().ToString("N") + ".csv");
                Ui.FileDialogOf(log, () => Ui.Call(f, "saveAsToolStripMenuItem_Click", f, EventArgs.Empty));
                Assert.True(System.IO.File.Exists(log));
                // A 300-character file name fails to save and shows Saving error!; the relays must
                // still follow after it.
                string tooLong = System.IO.Path.Combine(System.IO.Path.GetTempPath(), new string('x', 300) + ".csv");
                Assert.Equal("Saving error!", Ui.MessageBoxOf(() => Ui.FileDialogOf(tooLong, () => Ui.Call(f, "saveAsToolStripMenuItem_Click", f, EventArgs.Empty))));
                Sim.Register(23, 0x0002);  // DO2 on, DO1 off
                Ui.Call(channel, "ReadingTimer_Tick", channel, EventArgs.Empty);
                // Bit 1 is DO2, so DO2 checked and DO1 cleared show that the window read the new
                // value.
                Assert.True(Ui.Pump(() => Ui.Get<CheckBox>(f, "CbDO2").Checked && !Ui.Get<CheckBox>(f, "CbDO1").Checked, 3));
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void ALatchLevelOfAnInputAbove16ComesBackWhenTheWindowIsOpenedAgain()
        {
            using (Sim sim = new Sim("5:259"))
            {
                FormTransferChannel channel = sim.Channel(1);
                FormMaxiMulti f = Open(channel);
                // DI17's latch is bit 0 at address 11, since inputs above 16 use the next
                // register.
                Ui.Get<ComboBox>(f, "CbLatchDI17").SelectedItem = "Log(1)";
                Assert.Equal(0x0001, Sim.Register(11));
                f.Close();
                // Reopening reads the latch bits from the module, so DI17 comes back as Log(1) and
                // DI18 stays Log(0).
                f = Open(channel);
                Assert.Equal("Log(1)", Ui.Get<ComboBox>(f, "CbLatchDI17").Text);
                Assert.Equal("Log(0)", Ui.Get<ComboBox>(f, "CbLatchDI18").Text);
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void TwoWindowsOnTwoChannelsEachShowTheirOwnRelays()
        {
            for (int c = 1; c <= 2; c++)
            {
                // Each channel gets one block of its own; block[1,25] is 1 on channel 1 and 0 on
                // channel 2.
                FormMain.Blocks[c] = new ArrayList();
                long[,] block = new long[3, 61];
                block[0, 0] = 5; block[0, 1] = 0; block[0, 2] = 60;
                block[1, 1] = 1;
                block[1, 25] = 2 - c;  // DO17 on on channel 1, off on channel 2
                FormMain.Blocks[c].Add(block);
            }
            // Each window is built with no channel form, after kanal is set to the channel it must
            // keep.
            FormTransferChannel.kanal = 1;
            FormMaxiMulti first = new FormMaxiMulti(null);
            FormTransferChannel.kanal = 2;
            FormMaxiMulti second = new FormMaxiMulti(null);
            // Station 5 matches block[0,0].
            Ui.Set(first, "adresamoduluMaxiMulti", 5);
            // Although kanal is now 2, the first window's tick must read channel 1's block and
            // light BtDO17.
            Ui.Call(first, "ReadingTimer_Tick", first, EventArgs.Empty);
            Assert.Equal(Color.LightGreen, Ui.Get<Button>(first, "BtDO17").BackColor);
            first.Dispose();
            second.Dispose();
        }
    }
}
