/*
 * Exercises the IP scanner window with a scan over an address range, where one simulated module
 * answers. It also checks the two input tests that refuse a bad start address or an empty count.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    public class IPscannerTests
    {
        [Fact]
        public void ScanNamesTheModuleThatAnswersAndFailsTheOthers()
        {
            using (new Sim("127.0.0.3", new[] { "1:1538" }, 502))
            {
                IPscanner scanner = new IPscanner();
                scanner.Show();
                Ui.Get<TextBox>(scanner, "TbTCPIP").Text = "127.0.0.2";
                Ui.Get<TextBox>(scanner, "TbIPlenght").Text = "3";
                Ui.Call(scanner, "button1_Click", scanner, EventArgs.Empty);
                Button scan = Ui.Get<Button>(scanner, "button1");
                // Waiting until the scan button is enabled again waits for the scan to finish.
                Assert.True(Ui.Pump(() => scan.Enabled));
                ListView rows = Ui.Get<ListView>(scanner, "listBox1");
                Assert.Equal("127.0.0.2   Fail!", rows.Items[0].Text);
                Assert.Equal("127.0.0.3   UI512 (602)", rows.Items[1].Text);
                Assert.Equal("127.0.0.4   Fail!", rows.Items[2].Text);
                scanner.Close();
            }
        }

        [Fact]
        public void StartAddressThatIsNoIPAddressIsRefused()
        {
            IPscanner scanner = new IPscanner();
            scanner.Show();
            Ui.Get<TextBox>(scanner, "TbTCPIP").Text = "scanner";
            string caption = Ui.MessageBoxOf(() => Ui.Call(scanner, "button1_Click", scanner, EventArgs.Empty));
            Assert.Equal("Bad format of IP adress!", caption);
            Assert.Equal("0.0.0.0", Ui.Get<TextBox>(scanner, "TbTCPIP").Text);
            scanner.Close();
        }
    

        [Fact]
        public void EmptyCountIsRefusedAndTheScanButtonStaysUsable()
        {
            IPscanner scanner = new IPscanner();
            scanner.Show();
            Ui.Get<TextBox>(scanner, "TbIPlenght").Text = "";
            // An empty count gets the same caption as a bad address and must leave the scan button
            // enabled.
            Assert.Equal("Bad format of IP adress!", Ui.MessageBoxOf(() => Ui.Call(scanner, "button1_Click", scanner, EventArgs.Empty)));
            Assert.True(Ui.Get<Button>(scanner, "button1").Enabled);
            scanner.Close();
        }
    }
}
