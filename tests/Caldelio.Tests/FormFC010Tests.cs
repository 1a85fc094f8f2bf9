/*
 * Checks how the FC010 window maps registers of simulated station 5 to its controls. The tests
 * cover presence and allowed modes read at load, a setpoint scaled by 100, one byte of a shared
 * output register, two polarity bits of register 25, and parity and stop bits in register 4. Where
 * a test needs a tab re-read, it switches to another tab and back, and the controls then show the
 * current register values.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    public class FormFC010Tests
    {
        [Fact]
        public void LoadReadsPresenceModesAndASetpointReachesRegister14()
        {
            using (Sim sim = new Sim("5:768"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // Value 1 enables the residential group and disables the other.
                Sim.Register(25, 1);        // residential presence mode
                Sim.Register(45, 0x18);     // auto and party allowed
                FormFC010 window = Sim.Open(() => new FormFC010(channel));
                Assert.Equal("FC010", Ui.Get<Label>(window, "LbModul").Text);
                Assert.True(Ui.Get<GroupBox>(window, "groupBox10").Enabled);
                Assert.False(Ui.Get<GroupBox>(window, "groupBox9").Enabled);
                Assert.True(Ui.Get<CheckBox>(window, "checkBox27").Checked);
                Assert.False(Ui.Get<CheckBox>(window, "checkBox4").Checked);

                TextBox box = Ui.Get<TextBox>(window, "TbSetDayHeatingTemp");
                // 21.5 is stored times 100 when the box is left, so register 14 reads 2150.
                box.Text = (21.5).ToString();
                Ui.Call(window, "textBox25_Leave", box, EventArgs.Empty);
                Assert.Equal(2150, Sim.Register(14));
                window.Close();
                channel.Close();
            }
        }

        [Fact]
        public void ManualCoolingOutputGoesToTheHighByteOfRegister10()
        {
            using (Sim sim = new Sim("5:768"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Sim.Register(10, 0x0F32);   // heating output 50 in the low byte, cooling 15 in the high byte
                FormFC010 window = Sim.Open(() => new FormFC010(channel));
                TextBox box = Ui.Get<TextBox>(window, "TbManualovercool");
                // 40 is 0x28 and replaces only the high byte, so 0x0F32 becomes 0x2832 and the
                // heating output 0x32 (50) in the low byte survives.
                box.Text = "40";
                Ui.Call(window, "textBox40_Leave", box, EventArgs.Empty);
                Assert.Equal(0x2832, Sim.Register(10));
                window.Close();
                channel.Close();
            }
        }

        [Fact]
        public void BitsFourAndFiveWrittenBackToZeroClearTheValvePolarityShownOnTheRegulatorTab()
        {
            using (Sim sim = new Sim("5:768"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // 0x30 sets bits four and five, which the regulator tab shows as the normally-open
                // polarity button.
                Sim.Register(25, 0x30);
                FormFC010 window = Sim.Open(() => new FormFC010(channel));
                TabControl tabs = Ui.Get<TabControl>(window, "tabControl1");
                tabs.SelectedIndex = 2;
                Assert.True(Ui.Get<RadioButton>(window, "RbValvePolNOproUC").Checked);
                // Checking the "00" button writes at once: with both bits cleared, register 25
                // becomes 0.
                Ui.Get<RadioButton>(window, "radioButton5").Checked = true;   // "00"
                Assert.Equal(0, Sim.Register(25));
                // Leaving the tab and coming back reloads it from register 25, which proves the 0
                // was written and not only shown.
                tabs.SelectedIndex = 0;
                tabs.SelectedIndex = 2;
                Assert.False(Ui.Get<RadioButton>(window, "RbValvePolNOproUC").Checked);
                Assert.True(Ui.Get<RadioButton>(window, "radioButton5").Checked);
                window.Close();
                channel.Close();
            }
        }

        [Fact]
        public void ParityNoneWithTwoStopBitsIsShownAfterEven()
        {
            using (Sim sim = new Sim("5:768"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Sim.Register(4, 0x03);  // Even, two stop bits
                FormFC010 window = Sim.Open(() => new FormFC010(channel));
                TabControl tabs = Ui.Get<TabControl>(window, "tabControl1");
                tabs.SelectedIndex = 6;
                Assert.Equal("Even", Ui.Get<ComboBox>(window, "comboBox4").Text);
                // Only bit 0 changes from 0x03 to 0x02, so parity moves from Even to None while
                // the stop bits stay Two.
                Sim.Register(4, 0x02);  // None, two stop bits
                tabs.SelectedIndex = 0;
                tabs.SelectedIndex = 6;
                Assert.Equal("None", Ui.Get<ComboBox>(window, "comboBox4").Text);
                Assert.Equal("Two", Ui.Get<ComboBox>(window, "comboBox5").Text);
                window.Close();
                channel.Close();
            }
        }
    }
}
