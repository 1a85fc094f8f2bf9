using System;
using System.Windows.Forms;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class FormUC150Tests
    {
        /// <summary>
        /// The blocks showform adds for type 848 in the channel's grid, polled once, and the
        /// window opened on station 5 as showform opens it.
        /// </summary>
        private static FormUC150 Open(FormTransferChannel channel)
        {
            DataGridView grid = Ui.Get<DataGridView>(channel, "DgFormBlocks");
            grid.Rows.Add(5, 1, 8); grid.Rows.Add(5, 12, 3); grid.Rows.Add(5, 21, 5); grid.Rows.Add(5, 49, 4);
            Ui.Call(channel, "ReadingTimer_Tick", channel, EventArgs.Empty);
            FormMain.heslo = 2;
            return Sim.Open(() => new FormUC150(channel));
        }

        [Fact]
        public void LoadReadsTheModuleAndAnEditModeReachesItsRegister()
        {
            using (Sim sim = new Sim("5:848"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Sim.Register(45, 0x04);
                Sim.Register(44, 0x0201);
                FormUC150 form = Open(channel);
                Assert.Equal("UC150 (5)", form.Text);
                Assert.Equal("Firmware: 110", Ui.Get<Label>(form, "label96").Text);
                Assert.True(Ui.Get<CheckBox>(form, "ChbAllowResidentDepression").Checked);
                Assert.False(Ui.Get<CheckBox>(form, "ChbAllowResidentDay").Checked);

                // The edit modes tab reads register 44; ticking "Time" sets bit 0x80 and keeps the others.
                Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
                Assert.True(Ui.Get<CheckBox>(form, "ChbTempCorrection").Checked);
                Ui.Get<CheckBox>(form, "ChbTime").Checked = true;
                Assert.Equal(0x0281, Sim.Register(44));
                form.Close();
                channel.Close();
            }
        }

        [Fact]
        public void TimerShowsSignedValuesAndTheBcdClock()
        {
            using (Sim sim = new Sim("5:848"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // Register N of the window is Modbus address N-1: PID 8, temperature 21, clock 49-50.
                Sim.Register(7, 0x9CF6);
                Sim.Register(20, 0xFF38);
                Sim.Register(48, 0x3527);
                Sim.Register(49, 0x0314);
                FormUC150 form = Open(channel);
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
