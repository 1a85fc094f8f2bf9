/*
 * Checks that a first start writes the settings file, that the main window reads its defaults from
 * it and writes a moved position back into the same slots, and that the password dialog turns a
 * typed code into an access level.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Galsavel;
using Xunit;

namespace Caldelio.Tests
{
    public class MainWindowTests
    {
        static string SettingsPath = Path.Combine(Application.StartupPath, "settings.txt");

        [Fact]
        public void FirstStartWritesDefaultsThatTheMainWindowReadsAndWritesBack()
        {
            // Deleting the file makes StartForm take the first-start path, and Run blocks until
            // that form closes itself.
            File.Delete(SettingsPath);
            Application.Run(new StartForm());
            string[] first = File.ReadAllLines(SettingsPath);
            Assert.Equal("//Password", first[6]);

            FormMain main = new FormMain();
            main.Show();
            Assert.Equal(0, FormMain.heslo);
            Assert.Equal(new Point(0, 0), main.Location);
            Assert.Equal(new Size(600, 410), main.Size);

            // Only the position changes, so the rewrite must keep the line count and leave
            // untouched entries, such as index 95, as they were.
            main.Location = new Point(30, 40);
            main.Close();
            string[] written = File.ReadAllLines(SettingsPath);
            Assert.Equal(first.Length, written.Length);
            Assert.Equal("30", written[9]);
            Assert.Equal("40", written[11]);
            Assert.Equal(first[95], written[95]);
        }

        [Theory]
        [InlineData("rumcajs", 2)]
        [InlineData("nonsense", 0)]
        public void PasswordCodeSetsTheLevel(string code, int level)
        {
            // Starting from 3 makes the reset to 0 for an unknown code visible to the assertion.
            FormMain.heslo = 3;
            FormPassword dlg = new FormPassword();
            dlg.Show();
            Ui.Get<TextBox>(dlg, "TbInputCode").Text = code;
            Ui.Call(dlg, "TbInputCode_KeyDown", dlg, new KeyEventArgs(Keys.Return));
            Assert.Equal(level, FormMain.heslo);
            Assert.Equal(level == 0 ? "lite" : code, FormMain.SAVEDATA[7]);
            Assert.Equal(0, FormMain.openform);
        }
    }
}
