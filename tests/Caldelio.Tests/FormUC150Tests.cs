using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class FormUC150Tests
    {
        private static ModbusUpdateDriver Driver(Sim sim)
        {
            TcpClientUpdateChannel channel = new TcpClientUpdateChannel();
            channel.OpenParameters = new TcpClientOpenParameters("127.0.0.1", sim.Port, "127.0.0.1", sim.Port);
            channel.Open();
            ModbusUpdateDriver driver = new ModbusUpdateDriver();
            driver.AssociatedChannel = channel;
            return driver;
        }

        private static UpdaterItem Item(int register, out Int64CommunicationVariable v)
        {
            v = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite);
            ModbusHWAddress a = new ModbusHWAddress();
            a.StationNumber = 5;
            a.ReadStartingAddress = register;
            a.ReadQuantityInputs = 1;
            a.WriteStartingAddress = register;
            v.CommunicationParameters = a;
            return new UpdaterItem(v);
        }

        private static long Read(ModbusUpdateDriver driver, int register)
        {
            Int64CommunicationVariable v;
            driver.UpdateItem(Item(register, out v));
            RuntimeValueAttributes attributes;
            return v.GetInt64(ValueSelection.Current, out attributes);
        }

        private static void Write(ModbusUpdateDriver driver, int register, long value)
        {
            Int64CommunicationVariable v;
            UpdaterItem item = Item(register, out v);
            v.SetInt64Value(ValueSelection.RequestedValue, value, new RuntimeValueAttributes());
            driver.WriteItem(item);
        }

        /// <summary>
        /// The channel window with the blocks showform adds for type 848, polled once, and the
        /// window opened on station 5 as showform opens it.
        /// </summary>
        private static FormUC150 Open(Sim sim, out FormTransferChannel channel)
        {
            channel = sim.Channel(1);
            DataGridView grid = Ui.Get<DataGridView>(channel, "DgFormBlocks");
            grid.Rows.Add(5, 1, 8); grid.Rows.Add(5, 12, 3); grid.Rows.Add(5, 21, 5); grid.Rows.Add(5, 49, 4);
            Ui.Call(channel, "ReadingTimer_Tick", channel, EventArgs.Empty);
            FormTransferChannel.kanal = 1;
            FormTransferChannel.adress = 5;
            FormMain.heslo = 2;
            FormUC150 form = new FormUC150(channel);
            form.Show();
            return form;
        }

        [Fact]
        public void LoadReadsTheModuleAndAnEditModeReachesItsRegister()
        {
            using (Sim sim = new Sim("5:848"))
            {
                ModbusUpdateDriver driver = Driver(sim);
                Write(driver, 45, 0x04);
                Write(driver, 44, 0x0201);
                FormTransferChannel channel;
                FormUC150 form = Open(sim, out channel);
                Assert.Equal("UC150 (5)", form.Text);
                Assert.Equal("Firmware: 110", Ui.Get<Label>(form, "label96").Text);
                Assert.True(Ui.Get<CheckBox>(form, "ChbAllowResidentDepression").Checked);
                Assert.False(Ui.Get<CheckBox>(form, "ChbAllowResidentDay").Checked);

                // The edit modes tab reads register 44; ticking "Time" sets bit 0x80 and keeps the others.
                Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
                Assert.True(Ui.Get<CheckBox>(form, "ChbTempCorrection").Checked);
                Ui.Get<CheckBox>(form, "ChbTime").Checked = true;
                Assert.Equal(0x0281, Read(driver, 44));
                form.Close();
                channel.Close();
            }
        }

        [Fact]
        public void TimerShowsSignedValuesAndTheBcdClock()
        {
            using (Sim sim = new Sim("5:848"))
            {
                ModbusUpdateDriver driver = Driver(sim);
                Write(driver, 8, 0x9CF6);
                Write(driver, 21, 0xFF38);
                Write(driver, 49, 0x3527);
                Write(driver, 50, 0x0314);
                FormTransferChannel channel;
                FormUC150 form = Open(sim, out channel);
                Ui.Call(form, "timer1_Tick", form, EventArgs.Empty);
                Assert.Equal("-10%", Ui.Get<TextBox>(form, "textBox4").Text);
                Assert.Equal("-100%", Ui.Get<TextBox>(form, "textBox5").Text);
                Assert.Equal("-2.00°C", Ui.Get<TextBox>(form, "textBox23").Text);
                Assert.Equal("14:35:27", Ui.Get<TextBox>(form, "textBox52").Text);
                Assert.Equal("Wednesday", Ui.Get<TextBox>(form, "textBox51").Text);
                form.Close();
                channel.Close();
            }
        }
    }
}
