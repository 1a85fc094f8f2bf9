using System;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class FormUC250Tests
    {
        /// <summary>
        /// Register of station 5 over a fresh driver on channel 1: written first when value is given, then read.
        /// </summary>
        static long Register(int register, long value = -1)
        {
            ModbusUpdateDriver driver = new ModbusUpdateDriver();
            driver.AssociatedChannel = FormTransferChannel.mTCPChannel[1];
            Int64CommunicationVariable v = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite);
            v.CommunicationParameters = new ModbusHWAddress { StationNumber = 5, ReadStartingAddress = register, ReadQuantityInputs = 1, WriteStartingAddress = register };
            UpdaterItem item = new UpdaterItem(v);
            RuntimeValueAttributes attributes = new RuntimeValueAttributes();
            if (value >= 0)
            {
                v.SetInt64Value(ValueSelection.New, value, attributes);
                driver.WriteItem(item);
            }
            driver.UpdateItem(item);
            return v.GetInt64(ValueSelection.Old, out attributes);
        }

        /// <summary>
        /// The window opened as showform opens it for type 849: its blocks in the channel's grid,
        /// polled once, then the window on station 5.
        /// </summary>
        static FormUC250 Open(FormTransferChannel channel)
        {
            DataGridView grid = Ui.Get<DataGridView>(channel, "DgFormBlocks");
            grid.Rows.Add(5, 1, 8); grid.Rows.Add(5, 12, 3); grid.Rows.Add(5, 21, 5); grid.Rows.Add(5, 49, 4);
            Ui.Call(channel, "ReadingTimer_Tick", channel, EventArgs.Empty);
            FormTransferChannel.kanal = 1;
            FormTransferChannel.adress = 5;
            FormMain.heslo = 2;
            FormUC250 f = new FormUC250(channel);
            f.Show();
            return f;
        }

        [Fact]
        public void LoadReadsTheModuleAndAnAllowedModeReachesItsBit()
        {
            using (Sim sim = new Sim("5:849"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Register(1, 0x123);
                Register(5, 12);
                Register(25, 1);
                Register(45, 0x15);
                FormUC250 f = Open(channel);
                Assert.Equal("UC250 (5)", f.Text);
                Assert.Equal("Firmware: 291", Ui.Get<Label>(f, "LbFirmwareDeci").Text);
                Assert.Equal("(123)", Ui.Get<Label>(f, "LbFirmwareHexa").Text);
                Assert.Equal("12", Ui.Get<Label>(f, "LbFirmware").Text);
                Assert.True(Ui.Get<GroupBox>(f, "groupBox10").Enabled);
                Assert.True(Ui.Get<CheckBox>(f, "checkBox3").Checked);
                Assert.False(Ui.Get<CheckBox>(f, "checkBox22").Checked);
                Assert.True(Ui.Get<CheckBox>(f, "checkBox27").Checked);

                Ui.Get<CheckBox>(f, "checkBox3").Checked = false;
                Assert.Equal(0x14, Register(45));
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void TimerShowsSignedValuesUptimeAndTheBcdClock()
        {
            using (Sim sim = new Sim("5:849"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Register(4, 0x0010);
                Register(5, 0x0002);
                Register(7, 0x0401);
                Register(8, 0xFF32);
                Register(21, 0xF830);
                Register(49, 0x5930);
                Register(50, 0x0312);
                Register(51, 0x1224);
                Register(52, 0x25);
                FormUC250 f = Open(channel);
                Ui.Call(f, "timer1_Tick", f, EventArgs.Empty);
                Assert.Equal("131088", Ui.Get<Label>(f, "LbUptime").Text);
                Assert.Equal(Color.LightGreen, Ui.Get<Button>(f, "btoutheat").BackColor);
                Assert.Equal(Color.LightGreen, Ui.Get<Button>(f, "BtHeatRequest").BackColor);
                Assert.NotEqual(Color.LightGreen, Ui.Get<Button>(f, "btdi1").BackColor);
                Assert.Equal("50%", Ui.Get<TextBox>(f, "TbPIDHeat").Text);
                Assert.Equal("-1%", Ui.Get<TextBox>(f, "TbPIDCool").Text);
                Assert.Equal("-20.00°C", Ui.Get<TextBox>(f, "TbActualTemp").Text);
                Assert.Equal("12:59:30", Ui.Get<TextBox>(f, "textBox52").Text);
                Assert.Equal("Wednesday", Ui.Get<TextBox>(f, "textBox51").Text);
                Assert.Equal("24.12.2025", Ui.Get<TextBox>(f, "textBox50").Text);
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
                Register(10, 0x0014);
                FormUC250 f = Open(channel);
                Ui.Get<TabControl>(f, "tabControl1").SelectedIndex = 5;
                Assert.Equal("20", Ui.Get<TextBox>(f, "TbManualoverHeat").Text);
                Ui.Get<TextBox>(f, "TbManualoverCool").Text = "75";
                Ui.Call(f, "textBox40_Leave", f, EventArgs.Empty);
                Assert.Equal(0x4B14, Register(10));
                f.Close();
                channel.Close();
            }
        }
    }
}
