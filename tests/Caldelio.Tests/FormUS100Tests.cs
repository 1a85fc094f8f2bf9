using System;
using System.Collections;
using System.Windows.Forms;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class FormUS100Tests
    {
        [Fact]
        public void LoadReadsTheModesAndADaySetpointReachesRegister14()
        {
            using (Sim sim = new Sim("5:773"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Sim.Register(25, 1);     // residential presence mode
                Sim.Register(45, 0x05);  // day and depress allowed
                FormUS100 f = Sim.Open(() => new FormUS100(ch));
                Assert.Equal("US100 (5)", f.Text);
                Assert.True(Ui.Get<GroupBox>(f, "groupBox10").Enabled);
                Assert.False(Ui.Get<GroupBox>(f, "groupBox9").Enabled);
                Assert.True(Ui.Get<CheckBox>(f, "checkBox4").Checked);
                Assert.False(Ui.Get<CheckBox>(f, "checkBox22").Checked);
                Assert.True(Ui.Get<CheckBox>(f, "checkBox24").Checked);

                Ui.Get<TextBox>(f, "TbSetDayHeatingTemp").Text = (21.5).ToString();
                Ui.Call(f, "textBox25_KeyDown", f, new KeyEventArgs(Keys.Return));
                Assert.Equal(2150, Sim.Register(14));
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
