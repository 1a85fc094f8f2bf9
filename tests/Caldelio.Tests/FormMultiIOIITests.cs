/*
 * Drives the type-257 module window on simulated station 5 through its load, analog output, range
 * and register-file paths, and checks each effect in the simulated registers. Each test builds a
 * Sim, takes channel 1, seeds registers, opens the window through Open, and closes the window
 * before the channel. Open fills the channel's block grid and FormMain.calibratorport before the
 * window is built, so the constructor finds both already in place.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class FormMultiIOIITests
    {
        /// <summary>
        /// Opens the window as showform does for type 257 on a connected channel.
        /// </summary>
        static FormMultiIOII Open(FormTransferChannel channel)
        {
            // Each row starts with station 5, the station the Sim is created with.
            DataGridView blocks = Ui.Get<DataGridView>(channel, "DgFormBlocks");
            blocks.Rows.Add(5, 1, 3, 5);
            blocks.Rows.Add(5, 10, 1, 5);
            blocks.Rows.Add(5, 17, 9, 5);
            FormMain.calibratorport = new SerialPort("calibrator");
            return Sim.Open(() => new FormMultiIOII(channel));
        }

        [Fact]
        public void LoadReadsTheModuleAndAStartStateReachesRegister8()
        {
            using (Sim sim = new Sim("5:257"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Sim.Register(4, 0x0052);
                // 4095 in register 10 reads back as 10.00, the top of the 0-10 range; the same
                // scale turns volts into counts in the next test.
                Sim.Register(10, 4095);
                // Register 8 starts at 0x0002, and the window shows that as Relay Off in the
                // second start box.
                Sim.Register(8, 0x0002);
                FormMultiIOII window = Open(channel);
                Assert.Equal("MCIO 2(5)", window.Text);
                Assert.Equal("Firmware: 110", Ui.Get<Label>(window, "LbFirmware").Text);
                Assert.Equal("0-10V", Ui.Get<ComboBox>(window, "CbRozsah1").Text);
                Assert.Equal("0-5000Ohm", Ui.Get<ComboBox>(window, "CbRozsah2").Text);
                Assert.Equal(String.Format("{0:F2}", 10.0), Ui.Get<ComboBox>(window, "CbAO1").Text);
                Assert.Equal("Relay Off", Ui.Get<ComboBox>(window, "comboxstart2").Text);

                // Choosing Relay On in the first start box turns 0x0002 into 0x0103: bits 0 and 8
                // are set and bit 1 from the read value stays.
                Ui.Get<ComboBox>(window, "comboxstart1").SelectedItem = "Relay On";
                Assert.Equal(0x0103, Sim.Register(8));
                window.Close();
                channel.Close();
            }
        }

        [Fact]
        public void VoltsBecomeCountsUpTo10AndARangeChangesOnlyItsNibble()
        {
            using (Sim sim = new Sim("5:257"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Sim.Register(4, 0x0002);
                FormMultiIOII window = Open(channel);
                ComboBox ao = Ui.Get<ComboBox>(window, "CbAO2");
                // 5 of 10 volts is 0.5 × 4095 = 2047.5, which is stored as 2047 in register 11.
                ao.Text = "5";
                Ui.Call(window, "comboBox10_KeyDown", ao, new KeyEventArgs(Keys.Return));
                Assert.Equal(2047, Sim.Register(11));
                // 12 is outside 0-10, so the message appears, the box returns to 5 and register 11
                // keeps 2047.
                ao.Text = "12";
                Assert.Equal("Only number (0-10)", Ui.MessageBoxOf(() => Ui.Call(window, "comboBox10_KeyDown", ao, new KeyEventArgs(Keys.Return))));
                Assert.Equal("5", ao.Text);
                Assert.Equal(2047, Sim.Register(11));

                // Register 4 goes from 0x0002 to 0x0052, so only bits 4-7 change, to 5, and the
                // low nibble 2 stays.
                Ui.MessageBoxOf(() => Ui.Get<ComboBox>(window, "CbRozsah2").SelectedItem = "0-5000Ohm");
                Assert.Equal(0x0052, Sim.Register(4));
                window.Close();
                channel.Close();
            }
        }
    
        [Fact]
        public void ARegisterListSavedAndOpenedWritesBackAll24RegistersAndLeavesTheFileFree()
        {
            using (Sim sim = new Sim("5:257"))
            {
                FormTransferChannel channel = sim.Channel(1);
                FormMultiIOII window = Open(channel);
                // 2300 is saved and then zeroed, so finding 2300 again after opening the file
                // shows that loading writes it back.
                Sim.Register(23, 2300);
                // A new GUID in the name keeps runs from sharing a file in the temp folder.
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mcio-" + Guid.NewGuid().ToString("N") + ".drl");
                Ui.MessageBoxOf(() => Ui.FileDialogOf(file, () => Ui.Call(window, "createRegisterFileToolStripMenuItem_Click", window, EventArgs.Empty)));
                Sim.Register(23, 0);
                Ui.MessageBoxOf(() => Ui.FileDialogOf(file, () => Ui.Call(window, "openSettingFileToolStripMenuItem_Click", window, EventArgs.Empty)));
                Assert.Equal(2300, Sim.Register(23));
                // Throws while the window still holds the file open.
                new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None).Close();
                window.Close();
                channel.Close();
            }
        }
}
}
