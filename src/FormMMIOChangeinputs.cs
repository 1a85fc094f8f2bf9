/*
 * Shows a small info dialog whose title, label text and one of four overlapping pictures are
 * chosen on load from the static picture value, so a caller must set that value before the form
 * loads; OK only closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormMMIOChangeinputs : Form
    {
        /// <summary>
        /// Shared by every instance. Any value other than 1 to 4 leaves all four pictures hidden
        /// and keeps the designer's title and label text.
        /// </summary>
        public static int picture;
        public FormMMIOChangeinputs()
        {
            InitializeComponent();
        }

        private void FormMMIOChangeinputs_Load(object sender, EventArgs e)
        {
            if (picture == 1)
            {
                this.Text = "Set resistance range";
                LbInfo.Text = "Set resistance range!";
                pictureresistancerange.Visible = true;
            }
            else if (picture == 2)
            {
                this.Text = "Set current range";
                LbInfo.Text = "Set current range!";
                picturecurrentrange.Visible = true;
            }
            else if (picture == 3)
            {
                this.Text = "Set voltage range";
                LbInfo.Text = "Set voltage range!";
                picturevoltagerange.Visible = true;
            }
            else if (picture == 4)
            {
                this.Text = "Set end range";
                LbInfo.Text = "Set end range!";
                pictureendrange.Visible = true;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
