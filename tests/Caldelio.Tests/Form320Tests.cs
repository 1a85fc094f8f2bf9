/*
 * Checks Form320 against a simulated station of type 50. Loading reads the offline actions from
 * addresses 5 to 7, and each choice writes back only its own bits. A .drl register list is written
 * line by line, and the offline time keeps the upper four bits and refuses negative values.
 */
using System.Windows.Forms;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class Form320Tests
    {
        [Fact]
        public void LoadShowsTheOfflineActionsAndAChoiceReachesItsBits()
        {
            using (Sim sim = new Sim("5:50"))
            {
                FormTransferChannel channel = sim.Channel(1);
                // Bit 64 is set at both address 5 and address 6, and bit 128 only at 5; the boxes
                // show these as OC On for oc7, OC Off for oc8 and None for oc9.
                Sim.Register(5, 64 | 128);
                Sim.Register(6, 64);
                Sim.Register(7, 30);
                Form320 f = Sim.Open(() => new Form320(channel));
                Assert.Equal("OC On", Ui.Get<ComboBox>(f, "CBofflineactionoc7").Text);
                Assert.Equal("OC Off", Ui.Get<ComboBox>(f, "CBofflineactionoc8").Text);
                Assert.Equal("None", Ui.Get<ComboBox>(f, "CBofflineactionoc9").Text);
                Assert.Equal("30", Ui.Get<ComboBox>(f, "CBofflineactiontime").Text);

                // Choice 0 for oc8 clears bit 128 at address 5, leaving 64; choice 1 of comboBox4
                // writes 2 to both address 8 and address 9.
                Ui.Get<ComboBox>(f, "CBofflineactionoc8").SelectedIndex = 0;
                Ui.Get<ComboBox>(f, "comboBox4").SelectedIndex = 1;
                Assert.Equal(64, Sim.Register(5));
                Assert.Equal(2, Sim.Register(8));
                Assert.Equal(2, Sim.Register(9));
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void ARegisterListIsWrittenToTheModuleAndABadLineIsReported()
        {
            using (Sim sim = new Sim("5:50"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Form320 f = Sim.Open(() => new Form320(channel));
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "f320-" + System.Guid.NewGuid().ToString("N") + ".drl");
                // A .drl line is address;, tab, value;, tab, //.
                System.IO.File.WriteAllText(file, "7;\t45;\t//\n");
                System.Action open = () => Ui.FileDialogOf(file, () => Ui.Call(f, "openSettingFileToolStripMenuItem_Click", f, System.EventArgs.Empty));
                Assert.Equal("Writing finished", Ui.MessageBoxOf(open));
                Assert.Equal(45, Sim.Register(7));
                // The second list has a bad value on its second line: the message becomes Writing
                // error, yet address 7 still takes 46 from the line before it.
                System.IO.File.WriteAllText(file, "7;\t46;\t//\n8;\tx;\t//\n");
                Assert.Equal("Writing error", Ui.MessageBoxOf(open));
                Assert.Equal(46, Sim.Register(7));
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
                // The high nibble 0xF000 is set, and the time 30 sits in the low twelve bits.
                Sim.Register(7, 0xF000 | 30);
                Form320 f = Sim.Open(() => new Form320(channel));
                Ui.Get<ComboBox>(f, "CBofflineactiontime").Text = "200";
                // 200 replaces only the low twelve bits, and 0xF000 stays.
                Assert.Equal(0xF000 | 200, Sim.Register(7));
                f.Close();
                channel.Close();
            }
        }

        [Fact]
        public void NegativeOfflineActionTimeIsRefusedAndOneWritten()
        {
            using (Sim sim = new Sim("5:50"))
            {
                FormTransferChannel channel = sim.Channel(1);
                Sim.Register(7, 30);
                Form320 f = Sim.Open(() => new Form320(channel));
                ComboBox time = Ui.Get<ComboBox>(f, "CBofflineactiontime");
                // -5 shows a Warning box; the box then reads 1, and 1 is written to address 7.
                Assert.Equal("Warning", Ui.MessageBoxOf(() => time.Text = "-5"));
                Assert.Equal("1", time.Text);
                Assert.Equal(1, Sim.Register(7));
                f.Close();
                channel.Close();
            }
        }
    }
}
