/*
 * Runs the update-check dialog against a throwaway FTP folder, then checks the offer text it shows
 * and, after Yes is answered, the file it saves. Each call builds a fresh directory, starts the
 * server on it, waits for the port, drives the dialog, and stops the server in a finally block.
 * The tests compare version numbers against a program version of 1.0.0.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// FormCheckUpdate against a local FTP server (Debian's pyftpdlib) on port 21; the update
    /// server's host name points at 127.0.0.1 through /etc/hosts (.ci/run adds it).
    /// </summary>
    public class UpdateCheckTests
    {
        /// <summary>
        /// Runs the check against a server holding the files; with a path, "Yes" saves the offer there.
        /// </summary>
        static string Check(bool fromMenu, string saveTo, params string[] files)
        {
            string root = Path.Combine(Path.GetTempPath(), "caldelio-ftp-" + Guid.NewGuid().ToString("N"));
            string folder = Path.Combine(root, "Software", "Caldelio");
            Directory.CreateDirectory(folder);
            // Each file holds its own name as content, so a saved download can be matched to the
            // offered version.
            foreach (string f in files) File.WriteAllText(Path.Combine(folder, f), f);
            Process ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p 21 -d " + root) { UseShellExecute = false });
            try
            {
                // There are up to 100 tries 50 ms apart, about five seconds, and if the port never
                // opens the loop simply ends and the dialog is shown anyway.
                for (int i = 0; i < 100; i++)
                {
                    try { new TcpClient("127.0.0.1", 21).Close(); break; }
                    catch (SocketException) { Thread.Sleep(50); }
                }
                FormMain.checkfromform = fromMenu;
                FormCheckUpdate dlg = new FormCheckUpdate(false);
                dlg.Show();
                // The label is read right after Show, so the check must already have filled it in
                // by then.
                string text = Ui.Get<Label>(dlg, "LbInfo").Text;
                // FileDialogOf answers the dialog that the Yes handler opens, before the click
                // returns.
                if (saveTo != null) Ui.FileDialogOf(saveTo, () => Ui.Call(dlg, "BtYES_Click", dlg, EventArgs.Empty));
                dlg.Close();
                return text;
            }
            finally
            {
                // Killing the server in finally frees port 21 for the next test even when an
                // assertion fails.
                ftp.Kill();
                ftp.WaitForExit(2000);
            }
        }

        [Fact]
        public void NewerVersionOnTheServerIsOfferedAndYesDownloadsIt()
        {
            string saveTo = Path.Combine(Path.GetTempPath(), "update-" + Guid.NewGuid().ToString("N") + ".zip");
            // Of 0.9.9 and 1.0.1, only 1.0.1 is above 1.0.0, so it is the one offered.
            Assert.Equal("Download new version: Caldelio_1.0.1.zip ?", Check(false, saveTo, "Caldelio_0.9.9.zip", "Caldelio_1.0.1.zip"));
            Assert.Equal("Caldelio_1.0.1.zip", File.ReadAllText(saveTo));
        }

        [Fact]
        public void WithNothingNewerTheMenuCheckSaysSo()
        {
            Assert.Equal("No new version!", Check(true, null, "Caldelio_0.9.9.zip"));
        }
    

        [Fact]
        public void VersionsAreComparedPartByPart()
        {
            // The program is 1.0.0: 1.0.10 is newer than 1.0.9, and 0.11.0 is older.
            Assert.Equal("Download new version: Caldelio_1.0.10.zip ?", Check(false, null, "Caldelio_1.0.9.zip", "Caldelio_1.0.10.zip", "Caldelio_0.11.0.zip"));
            Assert.Equal("No new version!", Check(true, null, "Caldelio_0.11.0.zip"));
        }
    }
}
