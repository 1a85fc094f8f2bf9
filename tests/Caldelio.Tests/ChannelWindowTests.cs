using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class ChannelWindowTests
    {
        [Fact]
        public void PollingBlocksFillsBlocksTheAddressViewAndTheOkCount()
        {
            using (Sim sim = new Sim("5:773"))
            {
                FormTransferChannel window = sim.Channel(1);
                Sim.Register(2, 9203);
                DataGridView grid = Ui.Get<DataGridView>(window, "DgFormBlocks");
                grid.Rows.Add(5, 1, 2, 0, 0);
                grid.Rows.Add(5, 3, 2, 0, 0);
                Ui.Call(window, "ReadingTimer_Tick", window, EventArgs.Empty);
                // Register N is Modbus address N-1: Register 1 holds the type code.
                long[,] block = (long[,])FormMain.Blocks[1][0];
                Assert.Equal(773, block[1, 0]);
                Assert.Equal(1L, block[0, 2]);
                Assert.Equal(1L, Convert.ToInt64(grid.Rows[0].Cells[3].Value));
                // Each register once, Register 3 from the block that holds it, not 0 from its neighbour.
                DataGridView view = Ui.Get<DataGridView>(window, "dataGridView4");
                Assert.Equal(4, view.Rows.Count);
                Assert.Equal(new long[] { 1, 2, 3, 4 }, new[] { view.Rows[0], view.Rows[1], view.Rows[2], view.Rows[3] }.Select(r => Convert.ToInt64(r.Cells[1].Value)).ToArray());
                Assert.Equal(9203L, Convert.ToInt64(view.Rows[2].Cells[3].Value));
                window.Close();
            }
        }
    
        [Fact]
        public void IntervalThatIsNoNumberFallsBackTo1000()
        {
            using (Sim sim = new Sim("5:773"))
            {
                FormTransferChannel window = sim.Channel(1);
                Ui.Get<ComboBox>(window, "CbInterval").Text = "fast";
                string caption = Ui.MessageBoxOf(() => Ui.Call(window, "BtSaveSettings_Click", window, EventArgs.Empty));
                Assert.Equal("Bad format of value!", caption);
                Assert.Equal(1000, Ui.Get<Timer>(window, "ReadingTimer").Interval);
                Assert.Equal("1000", Ui.Get<TextBox>(window, "TbTimeout").Text);
                window.Close();
            }
        }

        [Fact]
        public void BlockListSavedAndOpenedGivesTheSameBlocks()
        {
            Sim.Settings();
            FormMain.COMCHANNEL[2, 0] = "TCP";
            FormTransferChannel window = new FormTransferChannel(2);
            window.Show();
            DataGridView grid = Ui.Get<DataGridView>(window, "DgUserBlocks");
            grid.Rows.Add(5, 10, 3);
            grid.Rows.Add(7, 1, 2);
            string file = Path.Combine(Path.GetTempPath(), "blocks-" + Guid.NewGuid().ToString("N") + ".dbl");
            Ui.FileDialogOf(file, () => Ui.Call(window, "saveBlockListToolStripMenuItem_Click", window, EventArgs.Empty));
            grid.Rows.Clear();
            Ui.FileDialogOf(file, () => Ui.Call(window, "openBlockListToolStripMenuItem_Click", window, EventArgs.Empty));
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal(new[] { "5", "10", "3" }, new[] { grid.Rows[0].Cells[0].Value, grid.Rows[0].Cells[1].Value, grid.Rows[0].Cells[2].Value });
            Assert.Equal(new[] { "7", "1", "2" }, new[] { grid.Rows[1].Cells[0].Value, grid.Rows[1].Cells[1].Value, grid.Rows[1].Cells[2].Value });
            window.Close();
        }
    
        [Fact]
        public void RegisterSetFromTheAddressViewReachesTheModule()
        {
            using (Sim sim = new Sim("5:773"))
            {
                FormTransferChannel window = sim.Channel(1);
                Ui.Get<DataGridView>(window, "DgFormBlocks").Rows.Add(5, 20, 2, 0, 0);
                Ui.Call(window, "ReadingTimer_Tick", window, EventArgs.Empty);
                DataGridView view = Ui.Get<DataGridView>(window, "dataGridView4");
                view.CurrentCell = view.Rows[1].Cells[0];
                Ui.Call(window, "dataGridView4_CellDoubleClick", window, new DataGridViewCellEventArgs(0, 1));
                FormSetRegisterdec dlg = (FormSetRegisterdec)Application.OpenForms[Application.OpenForms.Count - 1];
                Ui.Get<TextBox>(dlg, "TbValue").Text = "321";
                Ui.Call(dlg, "BtSet_Click", dlg, EventArgs.Empty);
                Ui.Call(window, "ReadingTimer_Tick", window, EventArgs.Empty);
                Assert.Equal(21, Convert.ToInt32(view.Rows[1].Cells[1].Value));
                Assert.Equal(321L, Convert.ToInt64(view.Rows[1].Cells[3].Value));
                Assert.Equal(321, Sim.Register(20));
                window.Close();
            }
        }
    
        [Fact]
        public void SearchListsTheSimulatedStationsAndOpensTheWindowOfEach()
        {
            using (Sim sim = new Sim("5:1040", "6:97"))
            {
                FormTransferChannel window = sim.Channel(1);
                Ui.Get<TextBox>(window, "TbStartAddress").Text = "4";
                Ui.Get<TextBox>(window, "TbEndAddress").Text = "7";
                Ui.Call(window, "button1_Click", window, EventArgs.Empty);
                ListView list = Ui.Get<ListView>(window, "LvModulControl");
                Assert.Equal(new[] { "4: no answer", "5: 1040", "6: 97", "7: no answer" }, new[] { list.Items[0].Text, list.Items[1].Text, list.Items[2].Text, list.Items[3].Text });
                Form ui410 = null, f610 = null;
                foreach (Form f in Application.OpenForms)
                {
                    if (f is FormUI410) ui410 = f;
                    if (f is Form610) f610 = f;
                }
                Assert.NotNull(ui410);
                Assert.NotNull(f610);
                ui410.Close();
                f610.Close();
                window.Close();
            }
        }
    }
}
