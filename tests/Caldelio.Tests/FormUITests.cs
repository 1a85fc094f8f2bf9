/*
 * Exercises the type-512 window on simulated station 5: loading values, writes of mode bits and
 * display symbols, the BCD clock, byte-sized and range-checked inputs, clear and reset buttons,
 * parity, and what a refused input leaves behind. Open adds four block rows and sets
 * FormMain.heslo before the window is built on the given channel. Writes are checked in the
 * simulated registers right after the handler runs. Refused inputs are checked through the message
 * text, an unchanged register and, where asserted, the box's earlier text.
 */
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
                // 2150 in hundredths shows as 21.50.
                Sim.Register(10, 2150);
                FormUI form = Open(ch);
                Assert.Equal("UI010 (5)", form.Text);
                Assert.Equal("Firmware: 110", Ui.Get<Label>(form, "LabelFirwareDeci").Text);
                Assert.Equal("21.50", Ui.Get<TextBox>(form, "textBox14").Text);

                Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 4;
                // Enabled sets bit 0 of register 65; the test does not check the other bits.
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
                // The allow mask 0x0008 permits only bit 3 of row 0.
                Sim.Register(70, 0x0008);
                FormUI form = Open(ch);
                Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 5;
                Display_V2.Display_V2 display = Ui.Get<Display_V2.Display_V2>(form, "Display_Display");
                display.Size = new System.Drawing.Size(161, 31);
                // Cells of 10 x 10: in row 0, bit 3 is allowed and bit 2 is not.
                Ui.Call(display, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 35, 5, 0));
                // x = 35 lies in cell 35 / 10 = 3, which the mask allows, so bit 3 goes into
                // register 73.
                Assert.Equal(0x0008, Sim.Register(73));
                // x = 25 lies in cell 2, which the mask does not allow, so register 73 stays
                // 0x0008.
                Ui.Call(display, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 25, 5, 0));
                Assert.Equal(0x0008, Sim.Register(73));
                // A second click on cell 3 switches bit 3 off again.
                Ui.Call(display, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 35, 5, 0));
                Assert.Equal(0, Sim.Register(73));
                form.Close();
            }
        }

        [Fact]
        public void TheClockIsSetInBcdAsTheWindowReadsItBack()
        {
            using (Sim sim = new Sim("5:512"))
            {
                FormUI form = Open(sim.Channel(1));
                Ui.Get<TextBox>(form, "TbTimeHours").Text = "14";
                Ui.Get<TextBox>(form, "TbTimeMinutes").Text = "30";
                Ui.Get<TextBox>(form, "TbTimeSeconds").Text = "59";
                Ui.Get<ComboBox>(form, "TbTimeStringDay").Text = "Wednesday";
                Ui.Get<TextBox>(form, "TbTimeDay").Text = "25";
                Ui.Get<TextBox>(form, "TbTimeMonth").Text = "12";
                Ui.Get<TextBox>(form, "TbTimeYear").Text = "2024";
                Ui.Call(form, "button13_Click", form, System.EventArgs.Empty);
                // 14:30:59 puts minutes 30 into the high byte and seconds 59 into the low byte of
                // register 76, both in BCD, which gives 0x3059.
                Assert.Equal(0x3059, Sim.Register(76));
                form.Close();
            }
        }

        [Fact]
        public void AWaitingTimeIsTakenOnlyAsFarAsItsByteHoldsIt()
        {
            using (Sim sim = new Sim("5:512"))
            {
                FormTransferChannel ch = sim.Channel(1);
                // The register starts with 0x3C in the high byte and 0x05 in the low byte.
                Sim.Register(0xCB, 0x3C05);
                FormUI form = Open(ch);
                TextBox box = Ui.Get<TextBox>(form, "TbSBWaitingTimeUpDown");
                // 30 is 300 tenths, above 255, so the message appears and the register is left as
                // it was.
                box.Text = "30";
                Assert.Equal("Only number (6 -> 25,5)", Ui.MessageBoxOf(() => Ui.Call(form, "TbSBWaitingTimeUpDown_KeyDown", box, new KeyEventArgs(Keys.Return))));
                Assert.Equal(0x3C05, Sim.Register(0xCB));
                box.Text = "25.5";
                Ui.Call(form, "TbSBWaitingTimeUpDown_KeyDown", box, new KeyEventArgs(Keys.Return));
                // 25.5 × 10 = 255 = 0xFF goes into the high byte, and the low 0x05 is kept.
                Assert.Equal(0xFF05, Sim.Register(0xCB));
                form.Close();
            }
        }

        [Fact]
        public void TheStepBoxChecksItsOwnValueAndKeepsTheLowByte()
        {
            using (Sim sim = new Sim("5:512"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Sim.Register(56, 0x0032);
                FormUI form = Open(ch);
                // textBox25 holds 45.00, outside 0-2.55; because the later 2.55 write still
                // succeeds, the check evidently reads only textBox29.
                Ui.Get<TextBox>(form, "textBox25").Text = "45.00";
                TextBox box = Ui.Get<TextBox>(form, "textBox29");
                // 3 is above 2.55 and is refused, so register 56 keeps 0x0032.
                box.Text = "3";
                Assert.Equal("Only number (0 -> 2,55)", Ui.MessageBoxOf(() => Ui.Call(form, "textBox29_KeyDown", box, new KeyEventArgs(Keys.Return))));
                Assert.Equal(0x0032, Sim.Register(56));
                box.Text = "2.55";
                Ui.Call(form, "textBox29_KeyDown", box, new KeyEventArgs(Keys.Return));
                // 2.55 × 100 = 255 = 0xFF lands in the high byte beside the kept 0x32.
                Assert.Equal(0xFF32, Sim.Register(56));
                form.Close();
            }
        }

        [Fact]
        public void ARejectedRemoteValueGetsBackItsOwnText()
        {
            using (Sim sim = new Sim("5:512"))
            {
                FormTransferChannel ch = sim.Channel(1);
                FormUI form = Open(ch);
                TextBox other = Ui.Get<TextBox>(form, "textBox36");
                // 45.00 is committed in another box first, so the refused value can be seen not to
                // fall back to that box's text.
                other.Text = "45.00";
                Ui.Call(form, "textBox36_KeyDown", other, new KeyEventArgs(Keys.Return));
                TextBox box = Ui.Get<TextBox>(form, "TbRemote3Value");
                box.Text = "21.50";
                // OnEnter records 21.50 as the text to restore.
                Ui.Call(box, "OnEnter", System.EventArgs.Empty);
                box.Text = "300";
                // 300 is outside -199.99 to +199.99, so the box returns to the 21.50 recorded on
                // Enter.
                Assert.Equal("Only number (-199,99 -> +199,99)", Ui.MessageBoxOf(() => Ui.Call(form, "TbRemote3Value_KeyDown", box, new KeyEventArgs(Keys.Return))));
                Assert.Equal("21.50", box.Text);
                form.Close();
            }
        }

        [Fact]
        public void DecimalPlacesAboveTwoAreRefused()
        {
            using (Sim sim = new Sim("5:512"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Sim.Register(48, 0x0102);
                FormUI form = Open(ch);
                Ui.Get<TextBox>(form, "textBox40").Text = "1";
                TextBox box = Ui.Get<TextBox>(form, "textBox38");
                // 150 is refused with the 0 -> 2 message while textBox40 holds 1, and register 48
                // keeps 0x0102.
                box.Text = "150";
                Assert.Equal("Only number (0 -> 2)", Ui.MessageBoxOf(() => Ui.Call(form, "textBox38_KeyDown", box, new KeyEventArgs(Keys.Return))));
                Assert.Equal(0x0102, Sim.Register(48));
                form.Close();
            }
        }

        [Fact]
        public void ThePatternResetLeavesNoPatternSelected()
        {
            using (Sim sim = new Sim("5:512"))
            {
                FormUI form = Open(sim.Channel(1));
                Ui.Get<RadioButton>(form, "RbModesUserPaternSet1").Checked = true;
                // Pattern 1 sets the low byte of register 21 to 1, and the reset below clears that
                // byte.
                Assert.Equal(1, Sim.Register(21) & 0xFF);
                Ui.Call(form, "BtModesUserPatternReset_Click", form, System.EventArgs.Empty);
                Assert.Equal(0, Sim.Register(21) & 0xFF);
                form.Close();
            }
        }

        [Fact]
        public void ParityNoneWithTwoStopBitsClearsBothParityBitsAndReadsBack()
        {
            using (Sim sim = new Sim("5:512"))
            {
                FormTransferChannel ch = sim.Channel(1);
                Sim.Register(4, 0x03);  // Even, two stop bits
                FormUI form = Open(ch);
                TabControl tabs = Ui.Get<TabControl>(form, "tabControl1");
                tabs.SelectedIndex = 3;
                Assert.Equal("Even", Ui.Get<ComboBox>(form, "comboBox29").Text);
                Ui.Get<ComboBox>(form, "comboBox29").SelectedItem = "None";
                // None takes 0x03 to 0x02: bit 0 clears and bit 1, for two stop bits, stays.
                Assert.Equal(0x02, Sim.Register(4));
                form.Close();
                // A new window on the same channel reads the register again and must show None.
                form = Sim.Open(() => new FormUI(ch));
                Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 3;
                Assert.Equal("None", Ui.Get<ComboBox>(form, "comboBox29").Text);
                form.Close();
            }
        }
    
        [Fact]
        public void TheClearButtonsLeaveNoModeSet()
        {
            using (Sim sim = new Sim("5:512"))
            {
                FormUI form = Open(sim.Channel(1));
                Ui.Get<RadioButton>(form, "radioButton9").Checked = true;
                Ui.Get<RadioButton>(form, "RbModesFanSetMan1").Checked = true;
                Ui.Get<RadioButton>(form, "RbModesHeatCoolSetCoolonly").Checked = true;
                // radioButton9 puts 0x04 into the high byte of register 19, and the fan and
                // heat-cool choices make register 20 equal 0x0404.
                Assert.Equal(0x0400, Sim.Register(19) & 0xFF00);
                Assert.Equal(0x0404, Sim.Register(20));
                Ui.Call(form, "button6_Click_1", form, System.EventArgs.Empty);
                Ui.Call(form, "button7_Click", form, System.EventArgs.Empty);
                Ui.Call(form, "button15_Click", form, System.EventArgs.Empty);
                // After the three clear buttons, the high byte of register 19 and all of register
                // 20 are zero.
                Assert.Equal(0, Sim.Register(19) & 0xFF00);
                Assert.Equal(0, Sim.Register(20));
                form.Close();
            }
        }

        [Fact]
        public void APlacesBoxWithTheOtherBoxBlankIsRefusedAndLeavesTheWindowUnlocked()
        {
            using (Sim sim = new Sim("5:512"))
            {
                FormUI form = Open(sim.Channel(1));
                // With textBox52 blank, the 1 in textBox55 is refused.
                Ui.Get<TextBox>(form, "textBox52").Text = "";
                Ui.Get<TextBox>(form, "textBox55").Text = "1";
                Assert.Equal("Only number (0 -> 2)", Ui.MessageBoxOf(() => Ui.Call(form, "textBox55_Leave", form, System.EventArgs.Empty)));
                // Another thread can take the window's lock.
                Assert.True(System.Threading.Tasks.Task.Run(() =>
                {
                    // TryEnter runs on another thread because Monitor locks are reentrant: the
                    // test thread could enter even a lock it still held, so only a second thread
                    // can show the lock is free.
                    bool taken = System.Threading.Monitor.TryEnter(form);
                    if (taken) System.Threading.Monitor.Exit(form);
                    return taken;
                }).Result);
                form.Close();
            }
        }
}
}
