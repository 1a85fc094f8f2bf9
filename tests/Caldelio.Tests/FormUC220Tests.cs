using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Xunit;

namespace Caldelio.Tests
{
    public class FormUC220Tests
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

        static FormUC220 Open(FormTransferChannel channel)
        {
            FormTransferChannel.kanal = 1;
            FormTransferChannel.adress = 5;
            FormUC220 f = new FormUC220(channel);
            f.Show();
            return f;
        }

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
                Register(25, 1);
                Register(45, 1 | 4);
                FormUC220 f = Open(channel);
                Assert.Equal("UC220 (5)", f.Text);
                Assert.True(Ui.Get<GroupBox>(f, "groupBox10").Enabled);
                Assert.False(Ui.Get<GroupBox>(f, "groupBox9").Enabled);
                Assert.True(Ui.Get<CheckBox>(f, "checkBox3").Checked);
                Assert.False(Ui.Get<CheckBox>(f, "checkBox22").Checked);
                Assert.True(Ui.Get<CheckBox>(f, "checkBox25").Checked);

                Ui.Get<CheckBox>(f, "checkBox22").Checked = true;
                Assert.Equal(1 | 2 | 4, Register(45));
                Enter(f, "TbSetDayHeatingTemp", "21.5", "textBox25_KeyDown");
                Assert.Equal(2150, Register(14));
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
                Register(11, 0xFFCE);
                Register(32, 250);
                Register(33, 300);
                Register(38, 0x0F32);
                FormUC220 f = Open(channel);
                TabControl tabs = Ui.Get<TabControl>(f, "tabControl1");
                tabs.SelectedIndex = 3;
                Assert.Equal("-0.50", Ui.Get<TextBox>(f, "TbSetTempCorrection").Text);
                Assert.Equal("-2.50", Ui.Get<TextBox>(f, "TbMinRelativeTempCorrection").Text);
                Enter(f, "TbSetTempCorrection", "-2", "textBox26_KeyDown");
                Assert.Equal(0xFF38, Register(11));

                tabs.SelectedIndex = 2;
                Assert.Equal("0.50", Ui.Get<TextBox>(f, "TbTempStep").Text);
                Assert.Equal("15", Ui.Get<TextBox>(f, "TbTimeSchedStep").Text);
                Enter(f, "TbTimeSchedStep", "20", "textBox34_KeyDown");
                Assert.Equal(0x1432, Register(38));
                f.Close();
                channel.Close();
            }
        }
    }
}
