using System;
using System.Windows.Forms;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class ChannelWindowTests
    {
        [Fact]
        public void PollingABlockFillsBlocksAndRaisesTheOkCount()
        {
            using (Sim sim = new Sim("5:773"))
            {
                FormTransferChannel window = sim.Channel(1);
                DataGridView grid = Ui.Get<DataGridView>(window, "DgFormBlocks");
                grid.Rows.Add(5, 0, 2, 0, 0);
                Ui.Call(window, "ReadingTimer_Tick", window, EventArgs.Empty);
                long[,] block = (long[,])FormMain.Blocks[1][0];
                Assert.Equal(773, block[1, 0]);
                Assert.Equal(1L, Convert.ToInt64(grid.Rows[0].Cells[3].Value));
                window.Close();
            }
        }
    }
}
