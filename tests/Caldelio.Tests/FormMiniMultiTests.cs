/*
 * Tests the MMIO window on simulated station 5. The tests cover what it reads on load, how volts
 * and relays map to registers, loading a setting file, display updates after a failed EEPROM
 * write, and two windows on two channels. Open adds a polling row to the channel grid and sets a
 * calibrator port before building the window. DialogOf answers the modal change-inputs dialog so
 * that a handler raising it can return. A channel ReadingTimer tick followed by the window's
 * timer1 tick is how polled registers reach the buttons.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class FormMiniMultiTests
    {
        /// <summary>
        /// Opens the window as showform does for type 258 on a connected channel.
        /// </summary>
        static FormMiniMulti Open(FormTransferChannel channel)
        {
            Ui.Get<DataGridView>(channel, "DgFormBlocks").Rows.Add(5, 1, 16, 5);
            // Constructing a SerialPort does not open it; this only gives FormMain.calibratorport
            // a value.
            FormMain.calibratorport = new SerialPort("calibrator");
            return Sim.Open(() => new FormMiniMulti(channel));
        }

        /// <summary>
        /// Runs an action that shows the change-inputs dialog, presses its OK, and gives its title.
        /// </summary>
        static string DialogOf(Action action)
        {
            // The title stays null if no change-inputs dialog appears, so a caller comparing it to
            // a string fails.
            string title = null;
            // A WinForms timer ticks on the UI thread, including inside a modal dialog's message
            // loop. That is how it reaches the dialog while the action is still blocked.
            Timer timer = new Timer() { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Stopping before clicking keeps the timer from firing again while OK closes
                    // the dialog. Returning leaves the OpenForms loop before the closed form
                    // changes it.
                    if (form is FormMMIOChangeinputs) { title = form.Text; timer.Stop(); Ui.Get<Button>(form, "BtOK").PerformClick(); return; }
                }
            };
            timer.Start();
            action();
            // Stopped here too in case no dialog was shown.
            timer.Stop();
            return title;
        }

        [Fact]
        public void LoadReadsTheModuleAndTheDialogsRangeReachesRegister4()
        {
            using (Sim sim = new Sim("5:258"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Sim.Register(3, 0x0E05);
                Sim.Register(4, 0x3512);
                Sim.Register(5, 0x0100);
                Sim.Register(6, 0x0A01);
                // 4095 counts show as 10.00 V in CbAO1.
                Sim.Register(9, 4095);
                FormMiniMulti window = Open(channel);
                Assert.Equal("MMIO(5)", window.Text);
                Assert.Equal("Firmware: 110", Ui.Get<Label>(window, "LbFirmware").Text);
                Assert.Equal("0-10V", Ui.Get<ComboBox>(window, "CbAOChangeRange1").Text);
                Assert.Equal("Pt1000/3850", Ui.Get<ComboBox>(window, "CbAOChangeRange2").Text);
                Assert.Equal("0-5000Ohm", Ui.Get<ComboBox>(window, "CbAOChangeRange3").Text);
                Assert.Equal("Ohm", Ui.Get<Label>(window, "LbAIRange4").Text);
                Assert.Equal("19200", Ui.Get<ComboBox>(window, "CbBaudrate").Text);
                Assert.Equal("Relay On", Ui.Get<ComboBox>(window, "comboxoffline1").Text);
                Assert.Equal("None", Ui.Get<ComboBox>(window, "comboxoffline2").Text);
                Assert.Equal("10", Ui.Get<ComboBox>(window, "CbWaitTime").Text);
                Assert.Equal(String.Format("{0:F2}", 10.0), Ui.Get<ComboBox>(window, "CbAO1").Text);

                // Choosing 0-20mA raises the dialog. After OK, register 4 goes from 0x3512 to
                // 0x3514, with only the low byte changing, and input 1's unit becomes mA.
                Assert.Equal("Set voltage range", DialogOf(() => Ui.Get<ComboBox>(window, "CbAOChangeRange1").SelectedItem = "0-20mA"));
                Assert.Equal(0x3514, Sim.Register(4));
                Assert.Equal("mA", Ui.Get<Label>(window, "LbAIRange1").Text);
                // Register 7 starts at 0, and choosing Relay On for start 2 writes 0x0202.
                Ui.Get<ComboBox>(window, "comboxstart2").SelectedItem = "Relay On";
                Assert.Equal(0x0202, Sim.Register(7));
                window.Close();
                channel.Close();
            }
        }

        [Fact]
        public void VoltsBecomeCountsUpTo10AndARelayTogglesOnlyItsBitAndShowsIt()
        {
            using (Sim sim = new Sim("5:258"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Sim.Register(8, 0x0011);
                FormMiniMulti window = Open(channel);
                ComboBox ao = Ui.Get<ComboBox>(window, "CbAO2");
                // 5 V is 5 / 10 × 4095 = 2047.5, stored truncated as 2047 in register 10.
                ao.Text = "5";
                Ui.Call(window, "CbAO2_KeyDown", ao, new KeyEventArgs(Keys.Return));
                Assert.Equal(2047, Sim.Register(10));
                // 12 is refused, and the box keeps the last accepted text "5" as typed, not a
                // formatted 5.00.
                ao.Text = "12";
                Assert.Equal("Only number (0-10)", Ui.MessageBoxOf(() => Ui.Call(window, "CbAO2_KeyDown", ao, new KeyEventArgs(Keys.Return))));
                Assert.Equal("5", ao.Text);
                Assert.Equal(2047, Sim.Register(10));

                // Each relay button flips one bit of register 8. Relay 3 is 0x04, so 0x0011
                // becomes 0x0015; relay 1 then clears 0x01, giving 0x0014.
                Ui.Call(window, "BtRelay3_Click", window, EventArgs.Empty);
                Assert.Equal(0x0015, Sim.Register(8));
                Ui.Call(window, "BtRelay1_Click", window, EventArgs.Empty);
                Assert.Equal(0x0014, Sim.Register(8));
                // One poll and one window tick bring 0x0014 back to the buttons: relay 3 is lit
                // and relay 1 is not.
                Ui.Call(channel, "ReadingTimer_Tick", channel, EventArgs.Empty);
                Ui.Call(window, "timer1_Tick", window, EventArgs.Empty);
                Assert.Equal(Color.LightGreen, Ui.Get<Button>(window, "BtRelay3").BackColor);
                Assert.NotEqual(Color.LightGreen, Ui.Get<Button>(window, "BtRelay1").BackColor);
                window.Close();
                channel.Close();
            }
        }

        [Fact]
        public void OpenSettingFileWritesEachValueToItsOwnRegister()
        {
            using (Sim sim = new Sim("5:258"))
            {
                FormTransferChannel channel = sim.Channel(1);
                FormMiniMulti window = Open(channel);
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mmio-" + Guid.NewGuid().ToString("N") + ".drl");
                // Each line is register, tab, value and a trailing comment field. Register 0 must
                // keep the 258 type code, which shows that no value landed there.
                System.IO.File.WriteAllText(file, "7;\t1234;\t//\n8;\t2345;\t//\n");
                Assert.Equal("Writing finished", Ui.MessageBoxOf(() => Ui.FileDialogOf(file, () => Ui.Call(window, "openSettingFileToolStripMenuItem_Click", window, EventArgs.Empty))));
                Assert.Equal(1234, Sim.Register(7));
                Assert.Equal(2345, Sim.Register(8));
                Assert.Equal(258, Sim.Register(0));
                window.Close();
                channel.Close();
            }
        }

        [Fact]
        public void AfterAnEepromWriteWithANonNumericAddressTheRelaysAreShownAgain()
        {
            using (Sim sim = new Sim("5:258"))
            {
                FormTransferChannel channel = sim.Channel(1);
                FormMiniMulti window = Open(channel);
                Ui.Get<ComboBox>(window, "CbNewAdress").Text = "x";
                // A non-numeric new address throws FormatException out of the handler. The
                // window's own timer must still light relay 3 from a later poll afterwards.
                Assert.Throws<FormatException>(() => Ui.Call(window, "BtWritealleeprom_Click", window, EventArgs.Empty));
                Sim.Register(8, 0x0004);
                Ui.Call(channel, "ReadingTimer_Tick", channel, EventArgs.Empty);
                Assert.True(Ui.Pump(() => Ui.Get<Button>(window, "BtRelay3").BackColor == Color.LightGreen));
                window.Close();
                channel.Close();
            }
        }

        [Fact]
        public void TwoWindowsOnTwoChannelsEachShowTheirOwnRelays()
        {
            using (Sim sim2 = new Sim("5:258"))
            using (Sim sim = new Sim("5:258"))
            {
                FormTransferChannel channel2 = sim2.Channel(2);
                Ui.Get<DataGridView>(channel2, "DgFormBlocks").Rows.Add(5, 1, 16, 5);
                FormMain.calibratorport = new SerialPort("calibrator");
                // The static channel and address are set before the first window is built, which
                // ties that window to channel 2 and station 5.
                FormTransferChannel.kanal = 2;
                FormTransferChannel.adress = 5;
                FormMiniMulti first = new FormMiniMulti(channel2);
                first.Show();
                Ui.Call(channel2, "ReadingTimer_Tick", channel2, EventArgs.Empty);

                FormTransferChannel channel = sim.Channel(1);
                FormMiniMulti second = Open(channel);
                // Only channel 1's station has relay 3 set. After one poll of channel 1, the
                // second window lights relay 3, and the first, reading channel 2, must not.
                Sim.Register(8, 0x0004);
                Ui.Call(channel, "ReadingTimer_Tick", channel, EventArgs.Empty);
                Ui.Call(second, "timer1_Tick", second, EventArgs.Empty);
                Assert.Equal(Color.LightGreen, Ui.Get<Button>(second, "BtRelay3").BackColor);
                Ui.Call(first, "timer1_Tick", first, EventArgs.Empty);
                Assert.NotEqual(Color.LightGreen, Ui.Get<Button>(first, "BtRelay3").BackColor);
            }
        }
    }
}
