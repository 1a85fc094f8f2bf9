using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Xunit;

namespace Caldelio.Tests
{
    public class FormFC010Tests
    {
        // Reads (or first writes) one register of station 5 over a fresh driver on channel 1.
        static long Register(int register, long? write = null)
        {
            ModbusUpdateDriver driver = new ModbusUpdateDriver();
            driver.AssociatedChannel = FormTransferChannel.mTCPChannel[1];
            Int64CommunicationVariable v = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite);
            v.CommunicationParameters = new ModbusHWAddress { StationNumber = 5, ReadStartingAddress = register, ReadQuantityInputs = 1, WriteStartingAddress = register };
            UpdaterItem item = new UpdaterItem(v);
            RuntimeValueAttributes attributes = RuntimeValueAttributes.AttrDefault;
            if (write.HasValue)
            {
                v.SetInt64Value(ValueSelection.Value, write.Value, attributes);
                driver.WriteItem(item);
            }
            driver.UpdateItem(item);
            return v.GetInt64(ValueSelection.Value, out attributes);
        }

        static FormFC010 Open(FormTransferChannel channel)
        {
            FormTransferChannel.kanal = 1;
            FormTransferChannel.adress = 5;
            FormFC010 window = new FormFC010(channel);
            window.Show();
            return window;
        }

        [Fact]
        public void LoadReadsPresenceModesAndASetpointReachesRegister14()
        {
            using (Sim sim = new Sim("5:768"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Register(25, 1);        // residential presence mode
                Register(45, 0x18);     // auto and party allowed
                FormFC010 window = Open(channel);
                Assert.Equal("FC010", Ui.Get<Label>(window, "LbModul").Text);
                Assert.True(Ui.Get<GroupBox>(window, "groupBox10").Enabled);
                Assert.False(Ui.Get<GroupBox>(window, "groupBox9").Enabled);
                Assert.True(Ui.Get<CheckBox>(window, "checkBox27").Checked);
                Assert.False(Ui.Get<CheckBox>(window, "checkBox4").Checked);

                TextBox box = Ui.Get<TextBox>(window, "TbSetDayHeatingTemp");
                box.Text = (21.5).ToString();
                Ui.Call(window, "textBox25_Leave", box, EventArgs.Empty);
                Assert.Equal(2150, Register(14));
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
                Register(10, 0x0F32);   // heating output 50 in the low byte, cooling 15 in the high byte
                FormFC010 window = Open(channel);
                TextBox box = Ui.Get<TextBox>(window, "TbManualovercool");
                box.Text = "40";
                Ui.Call(window, "textBox40_Leave", box, EventArgs.Empty);
                Assert.Equal(0x2832, Register(10));
                window.Close();
                channel.Close();
            }
        }
    }
}
