using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Xunit;

namespace Caldelio.Tests
{
    public class Form620Tests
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
        public void LoadShowsTheOutputsInMilliampsAndAnOutputTypedInReachesItsRegisterWithin4To20()
        {
            using (Sim sim = new Sim("5:98"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Register(3, 0x0E05);  // 19200 baud, address 5
                Register(6, 8192);    // AO1
                FormTransferChannel.kanal = 1;
                FormTransferChannel.adress = 5;
                Form620 f = new Form620(ch);
                f.Show();
                Assert.Equal("M620(5)", f.Text);
                Assert.Equal("Firmware: 110", Ui.Get<Label>(f, "LbFirmware").Text);
                Assert.Equal("19200", Ui.Get<ComboBox>(f, "CbBaudrate").Text);
                Assert.Equal((12.0).ToString("F2"), Ui.Get<ComboBox>(f, "CbSetAO1").Text);
                Assert.Equal((4.0).ToString("F2"), Ui.Get<ComboBox>(f, "CbSetAO4").Text);

                ComboBox ao3 = Ui.Get<ComboBox>(f, "CbSetAO3");
                ao3.Text = (16.0).ToString("F2");
                Ui.Call(f, "CbSetAO3_KeyDown", ao3, new KeyEventArgs(Keys.Return));
                Assert.Equal(12288, Register(8));

                ao3.Text = "3";  // below 4 mA
                Assert.Equal("Only number (0-20)", Ui.MessageBoxOf(() => Ui.Call(f, "CbSetAO3_KeyDown", ao3, new KeyEventArgs(Keys.Return))));
                Assert.Equal(12288, Register(8));
                Assert.Equal((16.0).ToString("F2"), ao3.Text);
                f.Close();
                ch.Close();
            }
        }
    }
}
