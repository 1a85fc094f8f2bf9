using System;
using System.Collections;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class FormUS100Tests
    {
        // One holding register of station 5 over a fresh driver on the channel's connection.
        private static long Register(int register, long write = -1)
        {
            ModbusUpdateDriver driver = new ModbusUpdateDriver();
            driver.AssociatedChannel = FormTransferChannel.mTCPChannel[1];
            Int64CommunicationVariable v = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite);
            v.CommunicationParameters = new ModbusHWAddress { StationNumber = 5, ReadStartingAddress = register, ReadQuantityInputs = 1, WriteStartingAddress = register };
            UpdaterItem item = new UpdaterItem(v);
            RuntimeValueAttributes a;
            if (write >= 0)
            {
                v.SetInt64Value(ValueSelection.Requested, write, RuntimeValueAttributes.AttrDefault);
                driver.WriteItem(item);
            }
            driver.UpdateItem(item);
            return v.GetInt64(ValueSelection.Raw, out a);
        }

        [Fact]
        public void LoadReadsTheModesAndADaySetpointReachesRegister14()
        {
            using (Sim sim = new Sim("5:773"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Register(25, 1);     // residential presence mode
                Register(45, 0x05);  // day and depress allowed
                FormTransferChannel.kanal = 1;
                FormTransferChannel.adress = 5;
                FormUS100 f = new FormUS100(ch);
                f.Show();
                Assert.Equal("US100 (5)", f.Text);
                Assert.True(Ui.Get<GroupBox>(f, "groupBox10").Enabled);
                Assert.False(Ui.Get<GroupBox>(f, "groupBox9").Enabled);
                Assert.True(Ui.Get<CheckBox>(f, "checkBox4").Checked);
                Assert.False(Ui.Get<CheckBox>(f, "checkBox22").Checked);
                Assert.True(Ui.Get<CheckBox>(f, "checkBox24").Checked);

                Ui.Get<TextBox>(f, "TbSetDayHeatingTemp").Text = (21.5).ToString();
                Ui.Call(f, "textBox25_KeyDown", f, new KeyEventArgs(Keys.Return));
                Assert.Equal(2150, Register(14));
                f.Close();
                ch.Close();
            }
        }

        [Fact]
        public void TimerDecodesTheBcdClockAndTheSignedPidOutputs()
        {
            FormMain.Blocks[2] = new ArrayList();
            long[,] block = new long[3, 61];
            block[0, 0] = 5; block[0, 1] = 0; block[0, 2] = 60;
            block[1, 8] = 0x9CF6;   // cooling -100 % in the high byte, heating -10 % in the low byte
            block[1, 49] = 0x3509;  // 35 min 09 s
            block[1, 50] = 0x0314;  // Wednesday, 14 h
            block[1, 51] = 0x1125;  // 25th of November
            block[1, 52] = 0x24;    // 2024
            FormMain.Blocks[2].Add(block);
            FormTransferChannel.kanal = 2;
            FormUS100 f = new FormUS100(null);
            Ui.Set(f, "adresamoduluUS100", 5);
            Ui.Call(f, "timer1_Tick", f, EventArgs.Empty);
            Assert.Equal("14:35:09", Ui.Get<TextBox>(f, "textBox52").Text);
            Assert.Equal("Wednesday", Ui.Get<TextBox>(f, "textBox51").Text);
            Assert.Equal("25.11.2024", Ui.Get<TextBox>(f, "textBox50").Text);
            Assert.Equal("-10%", Ui.Get<TextBox>(f, "textBox4").Text);
            Assert.Equal("-100%", Ui.Get<TextBox>(f, "textBox5").Text);
            f.Dispose();
        }
    }
}
