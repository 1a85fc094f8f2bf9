namespace Grafy
{
    partial class FormTimeprogram
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LbProgram = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.LbProgram.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbProgram.Name = "LbProgram";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.RowHeadersWidth = 100;
            this.dataGridView1.Name = "dataGridView1";
            this.button1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button1.Name = "button1";
            this.button1.Text = "Write";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.ClientSize = new System.Drawing.Size(1080, 250);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.LbProgram);
            this.Controls.Add(this.button1);
            this.Name = "FormTimeprogram";
            this.Text = "Time program";
            this.Load += new System.EventHandler(this.FormTimeprogram_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LbProgram;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button button1;
    }
}
