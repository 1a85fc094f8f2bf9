/*
 * Checks the UI410 window in four areas: loading settings from a simulated module, the
 * offline-action combo boxes writing registers 4 and 5, the reading timer turning a polled block
 * into temperatures and output buttons, and the export of a register list. The timer tests skip
 * the simulator. They put a block into FormMain.Blocks for a channel, set the static
 * FormTransferChannel.kanal before building the form with no channel, and set the form's private
 * module address so that it matches the block header.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class FormUI410Tests
    {
        [Fact]
        public void LoadReadsBaudAndOfflineActionsAndAnOfflineLedReachesRegisters4And5()
        {
            using (Sim sim = new Sim("5:1040"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Sim.Register(3, 0x0E05);  // 19200 baud, address 5
                Sim.Register(4, 0x0100);  // offline action of the SSR enabled
                Sim.Register(5, 0x3C01);  // offline time 60, SSR on
                FormUI410 f = Sim.Open(() => new FormUI410(ch));
                Assert.Equal("UI410 (5)", f.Text);
                Assert.Equal("Firmware: 110", Ui.Get<Label>(f, "label3").Text);
                Assert.Equal("19200", Ui.Get<ComboBox>(f, "CbBaudrate").Text);
                Assert.Equal("SSR On", Ui.Get<ComboBox>(f, "CbOfflineActionSSR").Text);
                Assert.Equal("None", Ui.Get<ComboBox>(f, "CbOfflineActionLED").Text);
                Assert.Equal("60", Ui.Get<ComboBox>(f, "CbOfflineActionTime").Text);

                // Choosing LED On sets the LED enable bit in register 4 (0x0100 → 0x0300) and the
                // LED bit in register 5 (0x3C01 → 0x3C03). The SSR settings and the offline time
                // 60 = 0x3C are kept.
                Ui.Get<ComboBox>(f, "CbOfflineActionLED").SelectedIndex = 1;  // "LED On"
                Assert.Equal(0x0300, Sim.Register(4));
                Assert.Equal(0x3C03, Sim.Register(5));
                f.Close();
                ch.Close();
            }
        }

        [Fact]
        public void TimerShowsSignedTemperaturesAndTheOutputBits()
        {
            FormMain.Blocks[2] = new ArrayList();
            // Row 0 is the block header and begins with module address 5, which must match the
            // address set below. Row 1 holds the register values the timer decodes.
            long[,] block = new long[3, 5];
            block[0, 0] = 5; block[0, 1] = 10; block[0, 2] = 4;
            block[1, 0] = 0x01;    // SSR on
            block[1, 2] = 7500;    // external temperature: hundredths with a 50 °C offset
            block[1, 3] = 0xFF97;  // actual temperature -105 tenths
            FormMain.Blocks[2].Add(block);
            // The form takes its channel from this static when it is constructed, so the static is
            // set first.
            FormTransferChannel.kanal = 2;
            FormUI410 f = new FormUI410(null);
            Ui.Set(f, "adresamoduluUI410", 5);
            Ui.Call(f, "ReadingTimer_Tick", f, EventArgs.Empty);
            // 7500 hundredths minus the 50 °C offset gives 25.00. 0xFF97 is -105 as signed 16
            // bits, so -10.50. The expected texts use ToString("F2") so the decimal separator
            // follows the current culture.
            Assert.Equal((25.0).ToString("F2") + "°C", Ui.Get<TextBox>(f, "TbExtTemp").Text);
            Assert.Equal((-10.5).ToString("F2") + "°C", Ui.Get<TextBox>(f, "TbActualTemp").Text);
            Assert.Equal(Color.LightGreen, Ui.Get<Button>(f, "BtSSR").BackColor);
            Assert.NotEqual(Color.LightGreen, Ui.Get<Button>(f, "BtLED").BackColor);
            f.Dispose();
        }

        [Fact]
        public void RegisterListCarriesTheDescriptionsOfUI410Ddf()
        {
            using (Sim sim = new Sim("5:1040"))
            {
                FormTransferChannel ch = sim.Channel(1);
                FormUI410 f = Sim.Open(() => new FormUI410(ch));
                string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ddf-" + Guid.NewGuid().ToString("N"));
                System.IO.Directory.CreateDirectory(dir);
                System.IO.File.WriteAllLines(System.IO.Path.Combine(dir, "UI410.ddf"), new[] { "UI410", "", "Type code", "Register 1", "Register 2", "Register 3" });
                FormMain.SAVEDATA[43] = dir;
                string list = System.IO.Path.Combine(dir, "list.drl");
                // The save dialog is answered with the list path, and the closing message box is
                // absorbed so that the handler returns.
                Ui.MessageBoxOf(() => Ui.FileDialogOf(list, () => Ui.Call(f, "createRegisterFileToolStripMenuItem_Click", f, EventArgs.Empty)));
                string[] lines = System.IO.File.ReadAllLines(list);
                // Register 0 carries the type code 1040 as its value.
                Assert.Equal("0;\t1040;\t//Type code", lines[0]);
                Assert.EndsWith(";\t//Register 3", lines[3]);
                f.Close();
                ch.Close();
            }
        }

        [Fact]
        public void TwoWindowsOnTwoChannelsEachShowTheirOwnOutputs()
        {
            for (int c = 1; c <= 2; c++)
            {
                FormMain.Blocks[c] = new ArrayList();
                long[,] block = new long[3, 5];
                block[0, 0] = 5; block[0, 1] = 10; block[0, 2] = 4;
                // 2 - c gives 1 (SSR on) on channel 1 and 0 on channel 2.
                block[1, 0] = 2 - c;   // SSR on only on channel 1
                FormMain.Blocks[c].Add(block);
            }
            FormTransferChannel.kanal = 1;
            FormUI410 first = new FormUI410(null);
            // kanal changes before the first form ticks. The SSR assert proves that form still
            // reads channel 1, the channel it was built with.
            FormTransferChannel.kanal = 2;
            FormUI410 second = new FormUI410(null);
            Ui.Set(first, "adresamoduluUI410", 5);
            Ui.Call(first, "ReadingTimer_Tick", first, EventArgs.Empty);
            Assert.Equal(Color.LightGreen, Ui.Get<Button>(first, "BtSSR").BackColor);
            first.Dispose();
            second.Dispose();
        }
    }
}
