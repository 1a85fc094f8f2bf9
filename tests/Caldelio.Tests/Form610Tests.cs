using System;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    public class Form610Tests
    {
        [Fact]
        public void LoadShowsTheOutputsInVoltsAndAnOutputTypedInReachesItsRegisterWithinTenVolts()
        {
            using (Sim sim = new Sim("5:97"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Sim.Register(3, 0x0E05);  // 19200 baud, address 5
                Sim.Register(6, 2048);    // AO1
                Sim.Register(13, 4095);   // AO8
                Form610 f = Sim.Open(() => new Form610(ch));
                Assert.Equal("M610(5)", f.Text);
                Assert.Equal("Firmware: 110", Ui.Get<Label>(f, "LbFirmware").Text);
                Assert.Equal("19200", Ui.Get<ComboBox>(f, "CbBaudrate").Text);
                Assert.Equal((5.0).ToString("F2"), Ui.Get<ComboBox>(f, "CbSetAO1").Text);
                Assert.Equal((10.0).ToString("F2"), Ui.Get<ComboBox>(f, "CbSetAO8").Text);

                ComboBox ao2 = Ui.Get<ComboBox>(f, "CbSetAO2");
                ao2.Text = (2.5).ToString("F2");
                Ui.Call(f, "CbSetAO2_KeyDown", ao2, new KeyEventArgs(Keys.Return));
                Assert.Equal(1023, Sim.Register(7));

                ao2.Text = "12";
                Assert.Equal("Only number (0-10)", Ui.MessageBoxOf(() => Ui.Call(f, "CbSetAO2_KeyDown", ao2, new KeyEventArgs(Keys.Return))));
                Assert.Equal(1023, Sim.Register(7));
                Assert.Equal((2.5).ToString("F2"), ao2.Text);
                f.Close();
                ch.Close();
            }
        }
    }
}
