/*
 * Checks Form620 against a simulated station of type 98: the load, analog outputs entered in mA,
 * the register-list file round trip, staying on its own channel, and the check of a new address
 * before the EEPROM write. An analog output is stored as counts above 4 mA at 1024 per mA, so 4 mA
 * is 0, and AO n sits at address 5+n.
 */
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
                // 8192 / 1024 = 8 mA above 4, shown as 12.00; AO4 at address 9 is 0 and shows
                // 4.00.
                Sim.Register(6, 8192);    // AO1
                Form620 f = Sim.Open(() => new Form620(ch));
                Assert.Equal("M620(5)", f.Text);
                Assert.Equal("Firmware: 110", Ui.Get<Label>(f, "LbFirmware").Text);
                Assert.Equal("19200", Ui.Get<ComboBox>(f, "CbBaudrate").Text);
                Assert.Equal((12.0).ToString("F2"), Ui.Get<ComboBox>(f, "CbSetAO1").Text);
                Assert.Equal((4.0).ToString("F2"), Ui.Get<ComboBox>(f, "CbSetAO4").Text);

                ComboBox ao3 = Ui.Get<ComboBox>(f, "CbSetAO3");
                // 16 mA gives (16 - 4) * 1024 = 12288 at address 8 once Return is pressed.
                ao3.Text = (16.0).ToString("F2");
                Ui.Call(f, "CbSetAO3_KeyDown", ao3, new KeyEventArgs(Keys.Return));
                Assert.Equal(12288, Sim.Register(8));

                ao3.Text = "3";  // below 4 mA
                // 3 is refused with this message; address 8 keeps 12288 and the box shows 16.00
                // again.
                Assert.Equal("Only number (0-20)", Ui.MessageBoxOf(() => Ui.Call(f, "CbSetAO3_KeyDown", ao3, new KeyEventArgs(Keys.Return))));
                Assert.Equal(12288, Sim.Register(8));
                Assert.Equal((16.0).ToString("F2"), ao3.Text);

                ComboBox ao4 = Ui.Get<ComboBox>(f, "CbSetAO4");
                ao4.Text = (8.0).ToString("F2");
                // Leaving the box writes as well: 8 mA gives (8 - 4) * 1024 = 4096 at address 9.
                Ui.Call(f, "CbSetAO4_Leave", ao4, EventArgs.Empty);
                Assert.Equal(4096, Sim.Register(9));
                f.Close();
                ch.Close();
            }
        }

        /// <summary>
        /// Runs an action, closes each message box it shows, and gives their captions joined by '|'.
        /// </summary>
        static string MessageBoxesOf(Action action)
        {
            System.Collections.Generic.List<Form> boxes = new System.Collections.Generic.List<Form>();
            // A WinForms timer ticks through the message loop that a modal box runs, so boxes
            // shown inside the action are seen and closed.
            Timer timer = new Timer() { Interval = 200 };
            timer.Tick += delegate
            {
                // A copy of OpenForms is walked because closing a form changes the collection;
                // boxes keeps each form once, so a box still closing is not counted twice.
                foreach (Form form in System.Linq.Enumerable.ToList(System.Linq.Enumerable.OfType<Form>(Application.OpenForms)))
                    if (form.GetType().Name.Contains("MessageBox") && !boxes.Contains(form)) { boxes.Add(form); form.Close(); }
            };
            timer.Start();
            action();
            timer.Stop();
            return String.Join("|", boxes.ConvertAll(b => b.Text));
        }

        [Fact]
        public void RegisterListSaves21RegistersAndOpensThemAllBack()
        {
            using (Sim sim = new Sim("5:98"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Sim.Register(17, 1700);
                Sim.Register(20, 2000);
                Form620 f = Sim.Open(() => new Form620(ch));
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "m620-" + Guid.NewGuid().ToString("N") + ".drl");
                // The created list has one line per address 0 to 20, so lines[20] is address 20.
                Assert.Equal("Ctreating finished", MessageBoxesOf(() => Ui.FileDialogOf(file, () => Ui.Call(f, "createRegisterFileToolStripMenuItem_Click", f, EventArgs.Empty))));
                string[] lines = System.IO.File.ReadAllLines(file);
                Assert.Equal(21, lines.Length);
                Assert.StartsWith("20;\t2000;", lines[20]);

                // Both addresses are cleared so that only opening the file can bring 1700 and 2000
                // back.
                Sim.Register(17, 0);
                Sim.Register(20, 0);
                Assert.Equal("Writing finished", MessageBoxesOf(() => Ui.FileDialogOf(file, () => Ui.Call(f, "openSettingFileToolStripMenuItem_Click", f, EventArgs.Empty))));
                Assert.Equal(1700, Sim.Register(17));
                Assert.Equal(2000, Sim.Register(20));
                // This throws an IOException if the form has not closed the file.
                new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None).Close();
                f.Close();
                ch.Close();
            }
        }
    

        [Fact]
        public void AWindowKeepsItsChannelWhenAWindowOnAnotherChannelOpens()
        {
            using (Sim sim = new Sim("5:98"))
            {
                // Channel 1 polls Register 1 (the type code) of station 5, channel 2 polls nothing.
                FormTransferChannel ch1 = sim.Channel(1);
                FormTransferChannel ch2 = sim.Channel(2);
                Ui.Get<DataGridView>(ch1, "DgFormBlocks").Rows.Add(5, 1, 1, 0, 0);
                Ui.Call(ch1, "ReadingTimer_Tick", ch1, EventArgs.Empty);
                Form620 f = Sim.Open(() => new Form620(ch1));
                // kanal is switched to 2 before the second window is built; f, made on channel 1,
                // must still report Connected... on its next tick.
                FormTransferChannel.kanal = 2;
                new Form620(ch2).Show();
                Ui.Call(f, "timer1_Tick", f, EventArgs.Empty);
                Assert.Equal("Connected...", Ui.Get<ToolStripStatusLabel>(f, "toolStripStatusLabel1").Text);
            }
        }

        [Fact]
        public void NewAddressThatIsNoNumberIsRefusedBeforeAnythingIsWritten()
        {
            using (Sim sim = new Sim("5:98"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Sim.Register(3, 0x0E05);  // 19200 baud, address 5
                Form620 f = Sim.Open(() => new Form620(ch));
                ComboBox address = Ui.Get<ComboBox>(f, "CbNewadress");
                // A word instead of a number is refused with Only number, and address 2 stays 0,
                // so nothing was written.
                address.Text = "five";
                Assert.Equal("Only number", Ui.MessageBoxOf(() => Ui.Call(f, "BtWritetoeeprom_Click", f, EventArgs.Empty)));
                Assert.Equal(0, Sim.Register(2));
                address.Text = "7";
                // With 7 the write goes through: address 2 takes 1, and the low byte of address 3
                // changes from 5 to 7 while the baud byte 0x0E stays.
                Assert.Equal("Writing to EEPROM finished", Ui.MessageBoxOf(() => Ui.Call(f, "BtWritetoeeprom_Click", f, EventArgs.Empty)));
                Assert.Equal(1, Sim.Register(2));
                Assert.Equal(0x0E07, Sim.Register(3));
            }
        }
    }
}
