using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Xunit;

namespace Caldelio.Tests
{
    public class Form610Tests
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
        public void LoadShowsTheOutputsInVoltsAndAnOutputTypedInReachesItsRegisterWithinTenVolts()
        {
            using (Sim sim = new Sim("5:97"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Register(3, 0x0E05);  // 19200 baud, address 5
                Register(6, 2048);    // AO1
                Register(13, 4095);   // AO8
                FormTransferChannel.kanal = 1;
                FormTransferChannel.adress = 5;
                Form610 f = new Form610(ch);
                f.Show();
                Assert.Equal("M610(5)", f.Text);
                Assert.Equal("Firmware: 110", Ui.Get<Label>(f, "LbFirmware").Text);
                Assert.Equal("19200", Ui.Get<ComboBox>(f, "CbBaudrate").Text);
                Assert.Equal((5.0).ToString("F2"), Ui.Get<ComboBox>(f, "CbSetAO1").Text);
                Assert.Equal((10.0).ToString("F2"), Ui.Get<ComboBox>(f, "CbSetAO8").Text);

                ComboBox ao2 = Ui.Get<ComboBox>(f, "CbSetAO2");
                ao2.Text = (2.5).ToString("F2");
                Ui.Call(f, "CbSetAO2_KeyDown", ao2, new KeyEventArgs(Keys.Return));
                Assert.Equal(1023, Register(7));

                ao2.Text = "12";
                Assert.Equal("Only number (0-10)", Ui.MessageBoxOf(() => Ui.Call(f, "CbSetAO2_KeyDown", ao2, new KeyEventArgs(Keys.Return))));
                Assert.Equal(1023, Register(7));
                Assert.Equal((2.5).ToString("F2"), ao2.Text);
                f.Close();
                ch.Close();
            }
        }
    }
}
