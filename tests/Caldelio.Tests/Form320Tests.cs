using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class Form320Tests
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

        static Form320 Open(FormTransferChannel channel)
        {
            FormTransferChannel.kanal = 1;
            FormTransferChannel.adress = 5;
            Form320 f = new Form320(channel);
            f.Show();
            return f;
        }

        [Fact]
        public void LoadShowsTheOfflineActionsAndAChoiceReachesItsBits()
        {
            using (Sim sim = new Sim("5:50"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Register(5, 64 | 128);
                Register(6, 64);
                Register(7, 30);
                Form320 f = Open(channel);
                Assert.Equal("OC On", Ui.Get<ComboBox>(f, "CBofflineactionoc7").Text);
                Assert.Equal("OC Off", Ui.Get<ComboBox>(f, "CBofflineactionoc8").Text);
                Assert.Equal("None", Ui.Get<ComboBox>(f, "CBofflineactionoc9").Text);
                Assert.Equal("30", Ui.Get<ComboBox>(f, "CBofflineactiontime").Text);

                Ui.Get<ComboBox>(f, "CBofflineactionoc8").SelectedIndex = 0;
                Ui.Get<ComboBox>(f, "comboBox4").SelectedIndex = 1;
                Assert.Equal(64, Register(5));
                Assert.Equal(2, Register(8));
                Assert.Equal(2, Register(9));
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void OfflineActionTimeTakesOnlyTheLowTwelveBits()
        {
            using (Sim sim = new Sim("5:50"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Register(7, 0xF000 | 30);
                Form320 f = Open(channel);
                Ui.Get<ComboBox>(f, "CBofflineactiontime").Text = "200";
                Assert.Equal(0xF000 | 200, Register(7));
                f.Close();
                channel.Close();
            }
        }
    }
}
