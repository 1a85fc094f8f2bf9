using System.Net.Sockets;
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
        static FormUI Open(Sim sim)
        {
            FormTransferChannel ch = sim.Channel(1);
            DataGridView grid = Ui.Get<DataGridView>(ch, "DgFormBlocks");
            grid.Rows.Add(5, 1, 8, 5);
            grid.Rows.Add(5, 10, 2, 5);
            grid.Rows.Add(5, 17, 3, 5);
            grid.Rows.Add(5, 77, 4, 5);
            FormTransferChannel.kanal = 1;
            FormTransferChannel.adress = 5;
            FormMain.heslo = 2;
            FormUI form = new FormUI(ch);
            form.Show();
            return form;
        }

        /// <summary>
        /// Reads (function 3) or writes (function 6) one holding register of station 5 over a connection of its own.
        /// </summary>
        static int Register(Sim sim, int register, int write = -1)
        {
            using (TcpClient client = new TcpClient("127.0.0.1", sim.Port))
            {
                byte[] request = { 0, 1, 0, 0, 0, 6, 5, (byte)(write < 0 ? 3 : 6), (byte)(register >> 8), (byte)register,
                                   (byte)(write < 0 ? 0 : write >> 8), (byte)(write < 0 ? 1 : write) };
                client.GetStream().Write(request, 0, request.Length);
                byte[] reply = new byte[write < 0 ? 11 : 12];
                for (int n = 0; n < reply.Length; ) n += client.GetStream().Read(reply, n, reply.Length - n);
                return reply[9] << 8 | reply[10];
            }
        }

        [Fact]
        public void LoadReadsTheModuleAndAnAllowedModeReachesItsRegister()
        {
            using (Sim sim = new Sim("5:512"))
            {
                Register(sim, 10, 2150);
                FormUI form = Open(sim);
                Assert.Equal("UI010 (5)", form.Text);
                Assert.Equal("Firmware: 110", Ui.Get<Label>(form, "LabelFirwareDeci").Text);
                Assert.Equal("21.50", Ui.Get<TextBox>(form, "textBox14").Text);

                Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 4;
                Ui.Get<ComboBox>(form, "CbModesTemp").SelectedItem = "Enabled";
                Assert.Equal(1, Register(sim, 65) & 1);
                form.Close();
            }
        }

        [Fact]
        public void ADisplaySymbolIsSwitchedOnlyWhereTheAllowMaskLetsIt()
        {
            using (Sim sim = new Sim("5:512"))
            {
                Register(sim, 70, 0x0008);
                FormUI form = Open(sim);
                Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 5;
                Display_V2.Display_V2 display = Ui.Get<Display_V2.Display_V2>(form, "Display_Display");
                display.Size = new System.Drawing.Size(161, 31);
                // Cells of 10 x 10: in row 0, bit 3 is allowed and bit 2 is not.
                Ui.Call(display, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 35, 5, 0));
                Assert.Equal(0x0008, Register(sim, 73));
                Ui.Call(display, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 25, 5, 0));
                Assert.Equal(0x0008, Register(sim, 73));
                Ui.Call(display, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 35, 5, 0));
                Assert.Equal(0, Register(sim, 73));
                form.Close();
            }
        }
    }
}
