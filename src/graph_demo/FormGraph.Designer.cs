namespace graph_demo
{
    partial class FormGraph
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.Button BtAdd;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;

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
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.BtAdd = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Height = 30;
            this.numericUpDown1.Maximum = 9;
            this.numericUpDown1.Width = 50;
            this.numericUpDown2.Maximum = 255;
            this.numericUpDown2.Width = 60;
            this.numericUpDown3.Maximum = 65535;
            this.numericUpDown3.Width = 70;
            this.BtAdd.Text = "Add";
            this.BtAdd.Click += new System.EventHandler(this.BtAdd_Click);
            this.flowLayoutPanel1.Controls.Add(new System.Windows.Forms.Label() { Text = "Channel", AutoSize = true, Margin = new System.Windows.Forms.Padding(3, 6, 0, 0) });
            this.flowLayoutPanel1.Controls.Add(this.numericUpDown1);
            this.flowLayoutPanel1.Controls.Add(new System.Windows.Forms.Label() { Text = "Address", AutoSize = true, Margin = new System.Windows.Forms.Padding(3, 6, 0, 0) });
            this.flowLayoutPanel1.Controls.Add(this.numericUpDown2);
            this.flowLayoutPanel1.Controls.Add(new System.Windows.Forms.Label() { Text = "Register", AutoSize = true, Margin = new System.Windows.Forms.Padding(3, 6, 0, 0) });
            this.flowLayoutPanel1.Controls.Add(this.numericUpDown3);
            this.flowLayoutPanel1.Controls.Add(this.BtAdd);
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.ClientSize = new System.Drawing.Size(600, 410);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "FormGraph";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Graph";
            this.Load += new System.EventHandler(this.FormGraph_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormGraph_FormClosed);
        }
    }
}
