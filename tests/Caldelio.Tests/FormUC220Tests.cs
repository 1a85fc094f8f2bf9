/*
 * Drives the UC220 window against a simulated module. Each test seeds holding registers through
 * Sim, opens the form on a channel from that simulator, and then either checks what the controls
 * show or edits a control and reads back the register the edit wrote. Edits are made the way a
 * user makes them: the test sets the text and sends Return to the named key handler, so the form's
 * own parsing and bit packing run. The "5:772" argument pairs module address 5, which appears in
 * the window title, with the module's type code. Each test closes the form before its channel.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    public class FormUC220Tests
    {
        /// <summary>
        /// Sets the box text, then calls the handler with a Return key event. The sender passed is
        /// the form itself, not the box.
        /// </summary>
        static void Enter(Form f, string box, string text, string handler)
        {
            Ui.Get<TextBox>(f, box).Text = text;
            Ui.Call(f, handler, f, new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void LoadReadsThePresenceModesAndASetpointReachesItsRegister()
        {
            using (Sim sim = new Sim("5:772"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // Register 25 = 1 picks the mode that enables groupBox10 and disables groupBox9.
                // Register 45 = 1 | 4 = 5 sets the two bits that appear as checkBox3 and
                // checkBox25.
                Sim.Register(25, 1);
                Sim.Register(45, 1 | 4);
                FormUC220 f = Sim.Open(() => new FormUC220(channel));
                Assert.Equal("UC220 (5)", f.Text);
                Assert.True(Ui.Get<GroupBox>(f, "groupBox10").Enabled);
                Assert.False(Ui.Get<GroupBox>(f, "groupBox9").Enabled);
                Assert.True(Ui.Get<CheckBox>(f, "checkBox3").Checked);
                Assert.False(Ui.Get<CheckBox>(f, "checkBox22").Checked);
                Assert.True(Ui.Get<CheckBox>(f, "checkBox25").Checked);

                // Checking the box writes at once. It adds the bit value 2 to the 5 already
                // stored, 1 | 2 | 4 = 7, and keeps the other bits.
                Ui.Get<CheckBox>(f, "checkBox22").Checked = true;
                Assert.Equal(1 | 2 | 4, Sim.Register(45));
                // The setpoint is stored in hundredths, so 21.5 must arrive as 2150.
                Enter(f, "TbSetDayHeatingTemp", "21.5", "textBox25_KeyDown");
                Assert.Equal(2150, Sim.Register(14));
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void CorrectionsAreSignedHundredthsAndByteFieldsKeepTheOtherByte()
        {
            using (Sim sim = new Sim("5:772"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // 0xFFCE is -50 as a signed 16-bit value and is shown as -0.50. Register 38 =
                // 0x0F32 packs two byte fields: 0x32 = 50 hundredths (0.50) in the low byte and
                // 0x0F = 15 in the high byte.
                Sim.Register(11, 0xFFCE);
                Sim.Register(32, 250);
                Sim.Register(33, 300);
                Sim.Register(38, 0x0F32);
                FormUC220 f = Sim.Open(() => new FormUC220(channel));
                TabControl tabs = Ui.Get<TabControl>(f, "tabControl1");
                tabs.SelectedIndex = 3;
                Assert.Equal("-0.50", Ui.Get<TextBox>(f, "TbSetTempCorrection").Text);
                Assert.Equal("-2.50", Ui.Get<TextBox>(f, "TbMinRelativeTempCorrection").Text);
                // -2 becomes -200 hundredths, written as 65536 - 200 = 65336 = 0xFF38.
                Enter(f, "TbSetTempCorrection", "-2", "textBox26_KeyDown");
                Assert.Equal(0xFF38, Sim.Register(11));

                tabs.SelectedIndex = 2;
                Assert.Equal("0.50", Ui.Get<TextBox>(f, "TbTempStep").Text);
                Assert.Equal("15", Ui.Get<TextBox>(f, "TbTimeSchedStep").Text);
                // 20 = 0x14 replaces only the high byte. The low byte 0x32 of the temperature step
                // stays, giving 0x1432.
                Enter(f, "TbTimeSchedStep", "20", "textBox34_KeyDown");
                Assert.Equal(0x1432, Sim.Register(38));
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void WritesKeepTheModuleAddressAndBaudRateUnlessTheUserPicksOthers()
        {
            using (Sim sim = new Sim("5:772"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // 0x0D05 holds address 5 in the low byte and a baud code in the high byte. Writing
                // everything to EEPROM must leave both as they are.
                Sim.Register(3, 0x0D05);
                FormUC220 f = Sim.Open(() => new FormUC220(channel));
                Ui.MessageBoxOf(() => Ui.Call(f, "writeAllToEepromToolStripMenuItem_Click", f, EventArgs.Empty));
                Assert.Equal(0x0D05, Sim.Register(3));

                // Picking address 9 and 38400 baud and pressing button14 must give 0x0F09: 9 in
                // the low byte and 0x0F as the code for 38400.
                Ui.Get<ComboBox>(f, "comboBox1").SelectedItem = "9";
                Ui.Get<ComboBox>(f, "comboBox2").SelectedItem = "38400";
                Ui.MessageBoxOf(() => Ui.Call(f, "button14_Click", f, EventArgs.Empty));
                Assert.Equal(0x0F09, Sim.Register(3));
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void AShowTimeAbove25_5IsRefusedAndLeavesTheEditReturnTime()
        {
            using (Sim sim = new Sim("5:772"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // The low byte is the show time in tenths, 0 here, and the high byte 0x1E is the
                // edit return time.
                Sim.Register(41, 0x1E00);
                FormUC220 f = Sim.Open(() => new FormUC220(channel));
                // 30 s is above 25.5 s, the most a byte of tenths (255) can hold. The test expects
                // a message box captioned "Show time" and no write.
                Assert.Equal("Show time", Ui.MessageBoxOf(() => Enter(f, "TbShowTime", "30", "textBox55_KeyDown")));
                Assert.Equal(0x1E00, Sim.Register(41));
                // 12 s = 120 tenths = 0x78 in the low byte. The high byte 0x1E is kept, giving
                // 0x1E78.
                Enter(f, "TbShowTime", "12", "textBox55_KeyDown");
                Assert.Equal(0x1E78, Sim.Register(41));
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void ParityNoneClearsTheParityBitsAndReadsBackAsNone()
        {
            using (Sim sim = new Sim("5:772"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Sim.Register(4, 0x02);  // no parity, two stop bits
                FormUC220 f = Sim.Open(() => new FormUC220(channel));
                TabControl tabs = Ui.Get<TabControl>(f, "tabControl1");
                // Tab 6 holds the serial settings. Choosing Even and then None checks that None
                // clears the parity bits Even set instead of leaving them.
                tabs.SelectedIndex = 6;
                ComboBox parity = Ui.Get<ComboBox>(f, "comboBox4");
                Assert.Equal("None", parity.Text);
                parity.SelectedItem = "Even";
                parity.SelectedItem = "None";
                // Leaving tab 6 and coming back makes the form read register 4 again. The asserts
                // therefore see the stored value, including the untouched "Two" stop bits.
                tabs.SelectedIndex = 0;
                tabs.SelectedIndex = 6;
                Assert.Equal("None", parity.Text);
                Assert.Equal("Two", Ui.Get<ComboBox>(f, "comboBox5").Text);
                f.Close();
                channel.Close();
            }
        }
    }
}
