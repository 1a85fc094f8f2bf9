/*
 * Drives the M610 window against a simulated Modbus station. Registers are seeded through
 * Sim.Register, private handlers are called by name through Ui.Call, and the registers are read
 * back afterwards. Each test opens its channel inside a using block for the simulator, builds the
 * window on that channel, and checks either what the window shows or what it wrote. Outputs are
 * shown in volts over a 0 to 4095 count range, so 2048 shows as 5.00 and 4095 as 10.00.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    public class Form610Tests
    {
        [Fact]
        public void LoadShowsTheOutputsInVoltsAndAnOutputTypedInReachesItsRegisterWithinTenVolts()
        {
            using (Sim sim = new Sim("5:97"))
            {
                FormTransferChannel ch = sim.Channel(1);
                // The low byte 5 is the station address that the title M610(5) shows, and the high
                // byte 0x0E is the baud rate shown as 19200.
                Sim.Register(3, 0x0E05);  // 19200 baud, address 5
                Sim.Register(6, 2048);    // AO1
                Sim.Register(13, 4095);   // AO8
                Form610 f = Sim.Open(() => new Form610(ch));
                Assert.Equal("M610(5)", f.Text);
                Assert.Equal("Firmware: 110", Ui.Get<Label>(f, "LbFirmware").Text);
                Assert.Equal("19200", Ui.Get<ComboBox>(f, "CbBaudrate").Text);
                Assert.Equal((5.0).ToString("F2"), Ui.Get<ComboBox>(f, "CbSetAO1").Text);
                Assert.Equal((10.0).ToString("F2"), Ui.Get<ComboBox>(f, "CbSetAO8").Text);

                ComboBox ao2 = Ui.Get<ComboBox>(f, "CbSetAO2");
                // 2.5 V becomes 2.5 / 10 × 4095 = 1023.75. It is stored truncated as 1023 in
                // register 7, which is AO2, one above AO1 at 6.
                ao2.Text = (2.5).ToString("F2");
                Ui.Call(f, "CbSetAO2_KeyDown", ao2, new KeyEventArgs(Keys.Return));
                Assert.Equal(1023, Sim.Register(7));

                // 12 is outside 0 to 10, so a message box refuses it, register 7 keeps 1023, and
                // the box goes back to the last accepted 2.50.
                ao2.Text = "12";
                Assert.Equal("Only number (0-10)", Ui.MessageBoxOf(() => Ui.Call(f, "CbSetAO2_KeyDown", ao2, new KeyEventArgs(Keys.Return))));
                Assert.Equal(1023, Sim.Register(7));
                Assert.Equal((2.5).ToString("F2"), ao2.Text);
                f.Close();
                ch.Close();
            }
        }
    

        [Fact]
        public void AWindowKeepsItsChannelWhenAWindowOnAnotherChannelOpens()
        {
            using (Sim sim = new Sim("5:97"))
            {
                // Channel 1 polls Register 1 (the type code) of station 5, channel 2 polls nothing.
                FormTransferChannel ch1 = sim.Channel(1);
                FormTransferChannel ch2 = sim.Channel(2);
                Ui.Get<DataGridView>(ch1, "DgFormBlocks").Rows.Add(5, 1, 1, 0, 0);
                // One tick fills channel 1's data before any window opens, so the first window has
                // a live channel to report on.
                Ui.Call(ch1, "ReadingTimer_Tick", ch1, EventArgs.Empty);
                Form610 f = Sim.Open(() => new Form610(ch1));
                // The static channel number is switched to 2 before a second window is built on
                // channel 2. The first window's next tick must still report Connected from channel
                // 1's data.
                FormTransferChannel.kanal = 2;
                new Form610(ch2).Show();
                Ui.Call(f, "timer1_Tick", f, EventArgs.Empty);
                Assert.Equal("Connected...", Ui.Get<ToolStripStatusLabel>(f, "toolStripStatusLabel1").Text);
            }
        }

        [Fact]
        public void NewAddressThatIsNoNumberIsRefusedBeforeAnythingIsWritten()
        {
            using (Sim sim = new Sim("5:97"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Sim.Register(3, 0x0E05);  // 19200 baud, address 5
                Form610 f = Sim.Open(() => new Form610(ch));
                ComboBox address = Ui.Get<ComboBox>(f, "CbNewadress");
                // "five" must be refused before any write, so register 2 stays 0. After "7",
                // register 2 becomes 1 and register 3 becomes 0x0E07: the baud byte 0x0E is kept
                // and only the low address byte is replaced.
                address.Text = "five";
                Assert.Equal("Only number", Ui.MessageBoxOf(() => Ui.Call(f, "BtWritetoeeprom_Click", f, EventArgs.Empty)));
                Assert.Equal(0, Sim.Register(2));
                address.Text = "7";
                Assert.Equal("Writing to EEPROM finished", Ui.MessageBoxOf(() => Ui.Call(f, "BtWritetoeeprom_Click", f, EventArgs.Empty)));
                Assert.Equal(1, Sim.Register(2));
                Assert.Equal(0x0E07, Sim.Register(3));
            }
        }

        [Fact]
        public void StatusGoesOnAfterTheRegisterListSaveIsCancelled()
        {
            using (Sim sim = new Sim("5:97"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Form610 f = Sim.Open(() => new Form610(ch));
                // The register list save dialog is modal, so this timer, ticking inside the
                // dialog's message loop, finds it and presses Cancel. It stops itself first so
                // that it clicks only once.
                Timer cancel = new Timer() { Interval = 300 };
                cancel.Tick += delegate
                {
                    // OpenForms is copied to a list because clicking Cancel closes the dialog,
                    // which would change the collection during the loop.
                    foreach (Form d in System.Linq.Enumerable.ToList(System.Linq.Enumerable.OfType<Form>(Application.OpenForms)))
                        if (d.GetType().FullName.Contains("DialogForm"))
                            foreach (Control c in d.Controls)
                                if (c is Button && c.Text == "Cancel") { cancel.Stop(); ((Button)c).PerformClick(); }
                };
                cancel.Start();
                Ui.Call(f, "createRegisterFileToolStripMenuItem_Click", f, EventArgs.Empty);
                // Stopped again in case no dialog ever appeared.
                cancel.Stop();
                ToolStripStatusLabel status = Ui.Get<ToolStripStatusLabel>(f, "toolStripStatusLabel1");
                // The status is cleared first so the wait below passes only once the window's
                // timer writes it again. No blocks are polled on this channel, so that write is
                // Disconnected!!!.
                status.Text = "";
                Assert.True(Ui.Pump(() => status.Text == "Disconnected!!!", 3));
            }
        }
    }
}
