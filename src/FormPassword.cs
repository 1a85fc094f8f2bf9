/*
 * On Return, maps the code typed into the masked box to a mode number and a matching text, stores
 * both in FormMain's shared state and closes. Escape closes without changing either.
 */
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormPassword : Form
    {
        public FormPassword()
        {
            InitializeComponent();
        }

        private void TbInputCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (TbInputCode.Text == "vecernicek")
                {
                    Galsavel.FormMain.heslo = 1;
                    Galsavel.FormMain.SAVEDATA[7] = "vecernicek";
                }
                else if (TbInputCode.Text == "rumcajs")
                {
                    Galsavel.FormMain.heslo = 2;
                    Galsavel.FormMain.SAVEDATA[7] = "rumcajs";
                }
                else if (TbInputCode.Text == "extra")
                {
                    Galsavel.FormMain.heslo = 3;
                    Galsavel.FormMain.SAVEDATA[7] = "extra";
                }
                else
                {
                    Galsavel.FormMain.heslo = 0;
                    Galsavel.FormMain.SAVEDATA[7] = "lite";
                }
                this.Close();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Runs on every close, whether by Return or Escape, so openform is reset on both paths.
        /// </summary>
        private void FormPassword_FormClosed(object sender, FormClosedEventArgs e)
        {
            Galsavel.FormMain.openform = 0;
        }
    }
}
