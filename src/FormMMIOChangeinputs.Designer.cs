namespace Caldelio
{
    partial class FormMMIOChangeinputs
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMMIOChangeinputs));
            this.pictureresistancerange = new System.Windows.Forms.PictureBox();
            this.picturecurrentrange = new System.Windows.Forms.PictureBox();
            this.picturevoltagerange = new System.Windows.Forms.PictureBox();
            this.BtOK = new System.Windows.Forms.Button();
            this.LbInfo = new System.Windows.Forms.Label();
            this.pictureendrange = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureresistancerange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturecurrentrange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturevoltagerange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureendrange)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureresistancerange
            // 
            this.pictureresistancerange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureresistancerange.BackgroundImage")));
            this.pictureresistancerange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureresistancerange.Location = new System.Drawing.Point(12, 12);
            this.pictureresistancerange.Name = "pictureresistancerange";
            this.pictureresistancerange.Size = new System.Drawing.Size(176, 117);
            this.pictureresistancerange.TabIndex = 0;
            this.pictureresistancerange.TabStop = false;
            this.pictureresistancerange.Visible = false;
            // 
            // picturecurrentrange
            // 
            this.picturecurrentrange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picturecurrentrange.BackgroundImage")));
            this.picturecurrentrange.Location = new System.Drawing.Point(12, 12);
            this.picturecurrentrange.Name = "picturecurrentrange";
            this.picturecurrentrange.Size = new System.Drawing.Size(176, 117);
            this.picturecurrentrange.TabIndex = 0;
            this.picturecurrentrange.TabStop = false;
            this.picturecurrentrange.Visible = false;
            // 
            // picturevoltagerange
            // 
            this.picturevoltagerange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picturevoltagerange.BackgroundImage")));
            this.picturevoltagerange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picturevoltagerange.Location = new System.Drawing.Point(12, 12);
            this.picturevoltagerange.Name = "picturevoltagerange";
            this.picturevoltagerange.Size = new System.Drawing.Size(176, 117);
            this.picturevoltagerange.TabIndex = 0;
            this.picturevoltagerange.TabStop = false;
            this.picturevoltagerange.Visible = false;
            // 
            // BtOK
            // 
            this.BtOK.Location = new System.Drawing.Point(64, 155);
            this.BtOK.Name = "BtOK";
            this.BtOK.Size = new System.Drawing.Size(75, 23);
            this.BtOK.TabIndex = 1;
            this.BtOK.Text = "OK";
            this.BtOK.UseVisualStyleBackColor = true;
            this.BtOK.Click += new System.EventHandler(this.button1_Click);
            // 
            // LbInfo
            // 
            this.LbInfo.AutoSize = true;
            this.LbInfo.Location = new System.Drawing.Point(12, 132);
            this.LbInfo.Name = "LbInfo";
            this.LbInfo.Size = new System.Drawing.Size(16, 13);
            this.LbInfo.TabIndex = 2;
            this.LbInfo.Text = "...";
            // 
            // pictureendrange
            // 
            this.pictureendrange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureendrange.BackgroundImage")));
            this.pictureendrange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureendrange.Location = new System.Drawing.Point(12, 12);
            this.pictureendrange.Name = "pictureendrange";
            this.pictureendrange.Size = new System.Drawing.Size(176, 117);
            this.pictureendrange.TabIndex = 0;
            this.pictureendrange.TabStop = false;
            this.pictureendrange.Visible = false;
            // 
            // FormMMIOChangeinputs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(203, 184);
            this.Controls.Add(this.LbInfo);
            this.Controls.Add(this.BtOK);
            this.Controls.Add(this.pictureendrange);
            this.Controls.Add(this.picturevoltagerange);
            this.Controls.Add(this.picturecurrentrange);
            this.Controls.Add(this.pictureresistancerange);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMMIOChangeinputs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Info";
            this.Load += new System.EventHandler(this.FormMMIOChangeinputs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureresistancerange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturecurrentrange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturevoltagerange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureendrange)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureresistancerange;
        private System.Windows.Forms.PictureBox picturecurrentrange;
        private System.Windows.Forms.PictureBox picturevoltagerange;
        private System.Windows.Forms.Button BtOK;
        private System.Windows.Forms.Label LbInfo;
        private System.Windows.Forms.PictureBox pictureendrange;
    }
}
