using System;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    public class Form620Tests
    {
        [Fact]
        public void LoadShowsTheOutputsInMilliampsAndAnOutputTypedInReachesItsRegisterWithin4To20()
        {
            using (Sim sim = new Sim("5:98"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Sim.Register(3, 0x0E05);  // 19200 baud, address 5
                Sim.Register(6, 8192);    // AO1
                Form620 f = Sim.Open(() => new Form620(ch));
                Assert.Equal("M620(5)", f.Text);
                Assert.Equal("Firmware: 110", Ui.Get<Label>(f, "LbFirmware").Text);
                Assert.Equal("19200", Ui.Get<ComboBox>(f, "CbBaudrate").Text);
                Assert.Equal((12.0).ToString("F2"), Ui.Get<ComboBox>(f, "CbSetAO1").Text);
                Assert.Equal((4.0).ToString("F2"), Ui.Get<ComboBox>(f, "CbSetAO4").Text);

                ComboBox ao3 = Ui.Get<ComboBox>(f, "CbSetAO3");
                ao3.Text = (16.0).ToString("F2");
                Ui.Call(f, "CbSetAO3_KeyDown", ao3, new KeyEventArgs(Keys.Return));
                Assert.Equal(12288, Sim.Register(8));

                ao3.Text = "3";  // below 4 mA
                Assert.Equal("Only number (0-20)", Ui.MessageBoxOf(() => Ui.Call(f, "CbSetAO3_KeyDown", ao3, new KeyEventArgs(Keys.Return))));
                Assert.Equal(12288, Sim.Register(8));
                Assert.Equal((16.0).ToString("F2"), ao3.Text);
                f.Close();
                ch.Close();
            }
        }
    }
}
