using System.Windows.Forms;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class FormUITests
    {
        /// <summary>
        /// The window of station 5 (type 512), opened as showform opens it.
        /// </summary>
        static FormUI Open(FormTransferChannel ch)
        {
            DataGridView grid = Ui.Get<DataGridView>(ch, "DgFormBlocks");
            grid.Rows.Add(5, 1, 8, 5);
            grid.Rows.Add(5, 10, 2, 5);
            grid.Rows.Add(5, 17, 3, 5);
            grid.Rows.Add(5, 77, 4, 5);
            FormMain.heslo = 2;
            return Sim.Open(() => new FormUI(ch));
        }

        [Fact]
        public void LoadReadsTheModuleAndAnAllowedModeReachesItsRegister()
        {
            using (Sim sim = new Sim("5:512"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Sim.Register(10, 2150);
                FormUI form = Open(ch);
                Assert.Equal("UI010 (5)", form.Text);
                Assert.Equal("Firmware: 110", Ui.Get<Label>(form, "LabelFirwareDeci").Text);
                Assert.Equal("21.50", Ui.Get<TextBox>(form, "textBox14").Text);

                Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 4;
                Ui.Get<ComboBox>(form, "CbModesTemp").SelectedItem = "Enabled";
                Assert.Equal(1, Sim.Register(65) & 1);
                form.Close();
            }
        }

        [Fact]
        public void ADisplaySymbolIsSwitchedOnlyWhereTheAllowMaskLetsIt()
        {
            using (Sim sim = new Sim("5:512"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Sim.Register(70, 0x0008);
                FormUI form = Open(ch);
                Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 5;
                Display_V2.Display_V2 display = Ui.Get<Display_V2.Display_V2>(form, "Display_Display");
                display.Size = new System.Drawing.Size(161, 31);
                // Cells of 10 x 10: in row 0, bit 3 is allowed and bit 2 is not.
                Ui.Call(display, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 35, 5, 0));
                Assert.Equal(0x0008, Sim.Register(73));
                Ui.Call(display, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 25, 5, 0));
                Assert.Equal(0x0008, Sim.Register(73));
                Ui.Call(display, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 35, 5, 0));
                Assert.Equal(0, Sim.Register(73));
                form.Close();
            }
        }
    }
}
