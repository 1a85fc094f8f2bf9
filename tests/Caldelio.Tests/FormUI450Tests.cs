/*
 * Covers the UI450 window, which shows temperature, humidity and two relays. The tests check
 * settings loaded from the simulated module, edits written back to their registers, the timer's
 * decoding of a polled block, display symbols read again on a tab switch, and windows on separate
 * channels. Live values come only from polling. Rows added to the channel's DgFormBlocks grid and
 * a call to BtConnect_Click start the polling, and Ui.Pump runs the message loop until a text box
 * shows the expected reading.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class FormUI450Tests
    {
        [Fact]
        public void LoadReadsTheModuleAndSettingsAndChangedSettingsReachTheirRegisters()
        {
            using (Sim sim = new Sim("5:1536"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Sim.Register(25, 0x7B03);  // show time 12.3 s, temperature and humidity shown
                Sim.Register(24, 0x0102);  // decimals: humidity 1, temperature 2
                Sim.Register(20, 0xFF9C);  // temperature correction -1.00
                Sim.Register(17, 0x0101);  // offline action: relay 1 on, relay 2 none
                Sim.Register(12, 2150);    // 21.50 °C in Register 13 of the polled block
                FormTransferChannel.kanal = 1;
                FormTransferChannel.adress = 5;
                // as showform opens it for type 1536
                Ui.Get<DataGridView>(ch, "DgFormBlocks").Rows.Add(5, 1, 1, 5);
                Ui.Get<DataGridView>(ch, "DgFormBlocks").Rows.Add(5, 11, 4, 5);
                Ui.Call(ch, "BtConnect_Click", ch, EventArgs.Empty);
                FormUI450 f = new FormUI450(ch);
                f.Show();
                Assert.Equal("MUI450", f.Text);
                // The type code 1536 is shown in hex as 0x600.
                Assert.Equal("(600)", Ui.Get<Label>(f, "LbModulHexa").Text);
                Assert.Equal("Firmware: 110", Ui.Get<Label>(f, "LbFirwareDeci").Text);
                Assert.True(Ui.Get<CheckBox>(f, "ChbHumidity").Checked);
                Assert.Equal((12.3).ToString("F2"), Ui.Get<TextBox>(f, "TbShowTime").Text);
                Assert.Equal("2", Ui.Get<ComboBox>(f, "CbDecShowPlacesTemp").Text);
                Assert.Equal("1", Ui.Get<ComboBox>(f, "CbDecShowPlacesHumidity").Text);
                Assert.Equal((-1.0).ToString("F2"), Ui.Get<TextBox>(f, "TbCorrTemp").Text);
                Assert.Equal("Relay On", Ui.Get<ComboBox>(f, "CbOfflineAction1").Text);
                Assert.Equal("None", Ui.Get<ComboBox>(f, "CbOfflineAction2").Text);
                // The temperature arrives by polling, not on load, so the test waits for it.
                Assert.True(Ui.Pump(() => Ui.Get<TextBox>(f, "TbTemp").Text == (21.5).ToString("F2") + "°C"));
                Assert.Equal("Connected...", Ui.Get<Label>(f, "LbConnection").Text);

                // Relay On for output 2 adds 0x0202 to relay 1's 0x0101, giving 0x0303.
                Ui.Get<ComboBox>(f, "CbOfflineAction2").SelectedIndex = 1;  // "Relay On"
                Assert.Equal(0x0303, Sim.Register(17));

                TextBox show = Ui.Get<TextBox>(f, "TbShowTime");
                // 2.5 s is 25 tenths = 0x19 in the high byte, and the low byte 0x03 for the shown
                // values is kept, giving 0x1903. The text comes from ToString so that its decimal
                // separator follows the current culture.
                show.Text = (2.5).ToString();
                Ui.Call(f, "TbShowTime_KeyDown", show, new KeyEventArgs(Keys.Return));
                Assert.Equal(0x1903, Sim.Register(25));
                show.Text = "30";  // above 25 s
                // The refused value must leave the earlier 0x1903 in place.
                Assert.Equal("Only number (0 -> 25)", Ui.MessageBoxOf(() => Ui.Call(f, "TbShowTime_KeyDown", show, new KeyEventArgs(Keys.Return))));
                Assert.Equal(0x1903, Sim.Register(25));

                TextBox corr = Ui.Get<TextBox>(f, "TbCorrTemp");
                // -1.5 becomes -150 hundredths, 65536 - 150 = 65386 = 0xFF6A.
                corr.Text = (-1.5).ToString();
                Ui.Call(f, "TbCorrTemp_KeyDown", corr, new KeyEventArgs(Keys.Return));
                Assert.Equal(0xFF6A, Sim.Register(20));  // -150 hundredths
                f.Close();
                ch.Close();
            }
        }

        [Fact]
        public void TimerShowsSignedTemperatureUnsignedHumidityAndTheRelayBits()
        {
            FormMain.Blocks[2] = new ArrayList();
            long[,] block = new long[3, 5];
            block[0, 0] = 5; block[0, 1] = 11; block[0, 2] = 3;
            block[1, 0] = 0x02;    // relay 2 on
            block[1, 2] = 0xFFF6;  // temperature -10 hundredths
            block[1, 3] = 0xB26C;  // humidity 45676 hundredths, above the signed range
            FormMain.Blocks[2].Add(block);
            FormTransferChannel.kanal = 2;
            FormUI450 f = new FormUI450(null);
            Ui.Set(f, "adresamoduluUI450", 5);
            Ui.Call(f, "timer1_Tick", f, EventArgs.Empty);
            // The temperature 0xFFF6 is read as signed, -10 → -0.10. The humidity 0xB26C stays
            // unsigned, 45676 → 456.76.
            Assert.Equal((-0.1).ToString("F2") + "°C", Ui.Get<TextBox>(f, "TbTemp").Text);
            Assert.Equal((456.76).ToString("F2") + "%", Ui.Get<TextBox>(f, "TbRH").Text);
            // When built without a channel, the form is expected to show "Disconnected!!!" even
            // while it decodes the block.
            Assert.Equal("Disconnected!!!", Ui.Get<Label>(f, "LbConnection").Text);
            // Bit 0x02 lights only relay 2.
            Assert.Equal(Color.LightGreen, Ui.Get<Button>(f, "BtRelay2").BackColor);
            Assert.NotEqual(Color.LightGreen, Ui.Get<Button>(f, "BtRelay1").BackColor);
            f.Dispose();
        }

        [Fact]
        public void ASymbolThatTurnsOffOnTheModuleShowsGreyAgain()
        {
            using (Sim sim = new Sim("5:1536"))
            {
                FormTransferChannel ch = sim.Channel(1);
                FormUI450 f = Sim.Open(() => new FormUI450(ch));
                TabControl tabs = Ui.Get<TabControl>(f, "tabControl1");
                // The register changes before tab 1 is selected, because selecting the tab is what
                // makes the form read register 26.
                Sim.Register(26, 0x0001);
                tabs.SelectedIndex = 1;
                Assert.True(Ui.Get<PictureBox>(f, "picture_display_hodiny_black").Visible);
                // Clearing bit 0 and selecting the tab again must hide the black clock image, not
                // leave it shown from the earlier read.
                Sim.Register(26, 0);
                tabs.SelectedIndex = 0;
                tabs.SelectedIndex = 1;
                Assert.False(Ui.Get<PictureBox>(f, "picture_display_hodiny_black").Visible);
                f.Close();
                ch.Close();
            }
        }

        [Fact]
        public void AfterACancelledExportTheWindowShowsNewValuesAgain()
        {
            using (Sim sim = new Sim("5:1536"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Ui.Get<DataGridView>(ch, "DgFormBlocks").Rows.Add(5, 11, 4, 5);
                Ui.Call(ch, "BtConnect_Click", ch, EventArgs.Empty);
                FormUI450 f = Sim.Open(() => new FormUI450(ch));
                // The export handler opens a modal dialog and returns only when that dialog
                // closes. This timer ticks from the same message loop, finds a form whose type
                // name contains DialogForm, and clicks its Cancel button. It stops before
                // clicking, so it acts only once.
                Timer cancel = new Timer() { Interval = 300 };
                cancel.Tick += delegate
                {
                    foreach (Form d in Application.OpenForms)
                    {
                        if (!d.GetType().FullName.Contains("DialogForm")) continue;
                        cancel.Stop();
                        foreach (Control c in d.Controls) if (c is Button && c.Text == "Cancel") { ((Button)c).PerformClick(); return; }
                    }
                };
                cancel.Start();
                Ui.Call(f, "createRegisterFileToolStripMenuItem_Click", f, EventArgs.Empty);
                // The register changes after the cancelled export, and the test waits for 21.50 to
                // show that polled values reach the window again.
                Sim.Register(12, 2150);
                Assert.True(Ui.Pump(() => Ui.Get<TextBox>(f, "TbTemp").Text == (21.5).ToString("F2") + "°C"));
                f.Close();
                ch.Close();
            }
        }

        [Fact]
        public void TwoWindowsOnTwoChannelsEachShowTheirOwnModule()
        {
            using (Sim sim2 = new Sim("5:1536"))
            using (Sim sim = new Sim("5:1536"))
            {
                FormTransferChannel ch2 = sim2.Channel(2);
                Ui.Get<DataGridView>(ch2, "DgFormBlocks").Rows.Add(5, 11, 4, 5);
                Ui.Call(ch2, "BtConnect_Click", ch2, EventArgs.Empty);
                FormTransferChannel.kanal = 2;
                FormTransferChannel.adress = 5;
                // kanal and adress are set before the first window is built, which is when the
                // form reads them.
                FormUI450 first = new FormUI450(ch2);
                first.Show();
                // The window on channel 2 is expected to show 0.00 from its own simulator.
                Assert.True(Ui.Pump(() => Ui.Get<TextBox>(first, "TbTemp").Text == (0.0).ToString("F2") + "°C"));

                FormTransferChannel ch = sim.Channel(1);
                Sim.Register(12, 2150);
                Ui.Get<DataGridView>(ch, "DgFormBlocks").Rows.Add(5, 11, 4, 5);
                Ui.Call(ch, "BtConnect_Click", ch, EventArgs.Empty);
                FormUI450 second = Sim.Open(() => new FormUI450(ch));
                Assert.True(Ui.Pump(() => Ui.Get<TextBox>(second, "TbTemp").Text == (21.5).ToString("F2") + "°C"));
                // A tick made after the second window opened must still show channel 2's 0.00, not
                // the 21.50 polled on channel 1.
                Ui.Call(first, "timer1_Tick", first, EventArgs.Empty);
                Assert.Equal((0.0).ToString("F2") + "°C", Ui.Get<TextBox>(first, "TbTemp").Text);
            }
        }
    }
}
