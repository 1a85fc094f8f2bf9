/*
 * Drives the channel window through its event handlers against simulated stations and checks what
 * reaches the grids, FormMain's shared arrays, files and the simulated registers. Most tests build
 * a Sim from station:type pairs, take a channel window from it and then run handlers such as
 * ReadingTimer_Tick in the order a user and the timer would. FormMain.Blocks, FormMain.SAVEDATA,
 * FormMain.COMCHANNEL and FormTransferChannel.mTCPChannel are static, so a test that builds its
 * window by hand sets them itself before calling the constructor. Throughout, Sim.Register(k) is
 * address k, and the address view shows it as register k+1.
 */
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
            // One station, 5, with type code 773 in Register 1.
            using (Sim sim = new Sim("5:773"))
            {
                FormTransferChannel window = sim.Channel(1);
                // Address 2 is Register 3, so 9203 must show in the third row of the address view.
                Sim.Register(2, 9203);
                DataGridView grid = Ui.Get<DataGridView>(window, "DgFormBlocks");
                // Two blocks on station 5, registers 1..2 and 3..4; the columns are station,
                // start, count and two cells that start at 0.
                grid.Rows.Add(5, 1, 2, 0, 0);
                grid.Rows.Add(5, 3, 2, 0, 0);
                Ui.Call(window, "ReadingTimer_Tick", window, EventArgs.Empty);
                // Register N is Modbus address N-1: Register 1 holds the type code.
                long[,] block = (long[,])FormMain.Blocks[1][0];
                // block[1,0] is the value of Register 1; block[0,2] and the first row's fourth
                // cell both read 1 after one tick.
                Assert.Equal(773, block[1, 0]);
                Assert.Equal(1L, block[0, 2]);
                Assert.Equal(1L, Convert.ToInt64(grid.Rows[0].Cells[3].Value));
                // Each register once, Register 3 from the block that holds it, not 0 from its neighbour.
                DataGridView view = Ui.Get<DataGridView>(window, "dataGridView4");
                // Two blocks of two registers give four rows, registers 1 to 4 in order.
                Assert.Equal(4, view.Rows.Count);
                Assert.Equal(new long[] { 1, 2, 3, 4 }, new[] { view.Rows[0], view.Rows[1], view.Rows[2], view.Rows[3] }.Select(r => Convert.ToInt64(r.Cells[1].Value)).ToArray());
                // Row 2 is Register 3, the value 9203 set at address 2.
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
                // After the refusal, both the timer and TbTimeout fall back to 1000.
                Assert.Equal(1000, Ui.Get<Timer>(window, "ReadingTimer").Interval);
                Assert.Equal("1000", Ui.Get<TextBox>(window, "TbTimeout").Text);
                window.Close();
            }
        }

        [Fact]
        public void BlockListSavedAndOpenedGivesTheSameBlocks()
        {
            // The window is built by hand, so the settings and channel 2's type are set before the
            // constructor runs.
            Sim.Settings();
            FormMain.COMCHANNEL[2, 0] = "TCP";
            FormTransferChannel window = new FormTransferChannel(2);
            window.Show();
            DataGridView grid = Ui.Get<DataGridView>(window, "DgUserBlocks");
            // Fills the user-block grid with station/start/count rows, adds one empty block, saves
            // through the file dialog to a new temp file and returns its path.
            Func<int[][], string> save = blocks =>
            {
                grid.Rows.Clear();
                foreach (int[] b in blocks) grid.Rows.Add(b[0], b[1], b[2]);
                // A block added and left empty is not saved.
                Ui.Call(window, "BtAddChannel_Click", window, EventArgs.Empty);
                string file = Path.Combine(Path.GetTempPath(), "blocks-" + Guid.NewGuid().ToString("N") + ".dbl");
                Ui.FileDialogOf(file, () => Ui.Call(window, "saveBlockListToolStripMenuItem_Click", window, EventArgs.Empty));
                return file;
            };
            Func<string, string> open = file =>
            {
                grid.Rows.Clear();
                Ui.FileDialogOf(file, () => Ui.Call(window, "openBlockListToolStripMenuItem_Click", window, EventArgs.Empty));
                string rows = "";
                // The empty block added before saving must not come back, so only the data rows
                // are read.
                for (int i = 0; i < grid.Rows.Count - 1; i++)
                    rows += grid.Rows[i].Cells[0].Value + "/" + grid.Rows[i].Cells[1].Value + "/" + grid.Rows[i].Cells[2].Value + " ";
                return rows.Trim();
            };
            // Two stations whose registers follow on: 1/7..9 then 2/10..11.
            string twoStations = save(new[] { new[] { 1, 7, 3 }, new[] { 2, 10, 2 } });
            // The short list two is saved after five so that it can be opened right after the
            // longer one.
            string five = save(new[] { new[] { 1, 7, 5 } });
            string two = save(new[] { new[] { 1, 7, 2 } });
            Assert.Equal("1/7/3 2/10/2", open(twoStations));
            Assert.Equal("1/7/5", open(five));
            // Opened after a longer list, whose rows from register 9 on are still in USERBLOCK.
            Assert.Equal("1/7/2", open(two));
            // After the saves another thread can take the window's lock, and the opened list is free.
            Assert.True(System.Threading.Tasks.Task.Run(() =>
            {
                bool taken = System.Threading.Monitor.TryEnter(window);
                if (taken) System.Threading.Monitor.Exit(window);
                return taken;
            }).Result);
            // Opening with FileShare.None throws if the window still holds the file, so this
            // passes only once the file is closed.
            new FileStream(two, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
            window.Close();
        }

        [Fact]
        public void DiscardAfterFromTheSettingsSplitsTheReport()
        {
            using (Sim sim = new Sim("5:773"))
            {
                // A new folder, so the file count below sees only this test's reports.
                string folder = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                // Sim.Channel's steps, with "Discard after" (line 88) 4 and a report folder (line 90).
                Sim.Settings();
                FormMain.SAVEDATA[87] = "4";
                FormMain.SAVEDATA[89] = folder;
                // sim.Port is given through SAVEDATA[31].
                FormMain.SAVEDATA[31] = sim.Port.ToString();
                FormMain.COMCHANNEL[1, 0] = "TCP";
                FormMain.COMCHANNEL[1, 1] = "127.0.0.1";
                FormMain.Blocks[1] = new System.Collections.ArrayList();
                // Any channel left in slot 1 by another test is dropped before connecting.
                FormTransferChannel.mTCPChannel[1] = null;
                FormTransferChannel window = new FormTransferChannel(1);
                window.Show();
                Ui.Call(window, "BtConnect_Click", window, EventArgs.Empty);
                // After connecting, the box shows the 4 from SAVEDATA[87].
                Assert.Equal("4", Ui.Get<TextBox>(window, "TbDiscardAfter").Text);
                // Text that is no number, left behind, gives back the count in use.
                Ui.Get<TextBox>(window, "TbDiscardAfter").Text = "x";
                Ui.Call(window, "maskedTextBox1_Leave", window, EventArgs.Empty);
                Assert.Equal("4", Ui.Get<TextBox>(window, "TbDiscardAfter").Text);
                // One block of 12 registers; at 4 lines per file this gives 12 / 4 = 3 files of 4
                // lines.
                Ui.Get<DataGridView>(window, "DgFormBlocks").Rows.Add(5, 1, 12, 0, 0);
                Ui.Call(window, "ReadingTimer_Tick", window, EventArgs.Empty);
                string[] files = Directory.GetFiles(folder);
                // Sorted by name so files[0] is the first report, whose first line ends with
                // station 5, register 1 and its value 773.
                Array.Sort(files);
                Assert.Equal(3, files.Length);
                foreach (string file in files) Assert.Equal(4, File.ReadAllLines(file).Length);
                Assert.EndsWith(";5;1;773", File.ReadAllLines(files[0])[0]);
                window.Close();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void RegisterSetFromTheAddressViewReachesTheModule()
        {
            using (Sim sim = new Sim("5:773"))
            {
                FormTransferChannel window = sim.Channel(1);
                // A block of registers 20 and 21 on station 5, shown in rows 0 and 1 of the view.
                Ui.Get<DataGridView>(window, "DgFormBlocks").Rows.Add(5, 20, 2, 0, 0);
                Ui.Call(window, "ReadingTimer_Tick", window, EventArgs.Empty);
                DataGridView view = Ui.Get<DataGridView>(window, "dataGridView4");
                // Row 1 is Register 21, address 20, so the value 321 must arrive at
                // Sim.Register(20).
                view.CurrentCell = view.Rows[1].Cells[0];
                Ui.Call(window, "dataGridView4_CellDoubleClick", window, new DataGridViewCellEventArgs(0, 1));
                // The set dialog is taken as the form opened last.
                FormSetRegisterdec dlg = (FormSetRegisterdec)Application.OpenForms[Application.OpenForms.Count - 1];
                Ui.Get<TextBox>(dlg, "TbValue").Text = "321";
                Ui.Call(dlg, "BtSet_Click", dlg, EventArgs.Empty);
                // A second tick reads the new value back into the view.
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
                // Searches addresses 4 to 7; only 5 and 6 answer, each listed with its type code.
                Ui.Get<TextBox>(window, "TbStartAddress").Text = "4";
                Ui.Get<TextBox>(window, "TbEndAddress").Text = "7";
                Ui.Call(window, "button1_Click", window, EventArgs.Empty);
                ListView list = Ui.Get<ListView>(window, "LvModulControl");
                Assert.Equal(new[] { "4: no answer", "5: 1040", "6: 97", "7: no answer" }, new[] { list.Items[0].Text, list.Items[1].Text, list.Items[2].Text, list.Items[3].Text });
                // Both windows must be open, one for each station that answered.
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
    

        [Fact]
        public void OpeningAModuleWithAnIntervalThatIsNoNumberSaysSoAndOpensOnceItIsMended()
        {
            using (Sim sim = new Sim("5:1040"))
            {
                FormTransferChannel window = sim.Channel(1);
                Ui.Get<TextBox>(window, "TbStartAddress").Text = "5";
                ListView list = Ui.Get<ListView>(window, "LvModulControl");
                // The same text a search gives for station 5.
                list.Items.Add("5: 1040");
                list.Items[0].Selected = true;
                Ui.Get<ComboBox>(window, "CbInterval").Text = "fast";
                // A bad interval shows a message and opens no FormUI410; after it is set to 1000,
                // the same double-click opens one.
                Assert.NotNull(Ui.MessageBoxOf(() => Ui.Call(window, "LvModulControl_DoubleClick", list, EventArgs.Empty)));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FormUI410);
                Ui.Get<ComboBox>(window, "CbInterval").Text = "1000";
                Ui.Call(window, "LvModulControl_DoubleClick", list, EventArgs.Empty);
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is FormUI410);
            }
        }
    }
}
