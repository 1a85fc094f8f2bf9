/*
 * Holds the program's shared static state and runs the main window. Load reads settings.txt line
 * by line into SAVEDATA, derives the access level from entry 7, restores position and size from
 * entries 9 to 15, and creates a SerialPort named by entry 35. FormClosed puts the current
 * position and size back into the same entries and rewrites the whole file. Each channel menu
 * click fills the next row of COMCHANNEL and Blocks and opens a FormTransferChannel for that
 * index.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Caldelio;

namespace Galsavel
{
    public class FormMain : System.Windows.Forms.Form
    {
        // Shared state of the program. SAVEDATA holds settings.txt by line number, in the layout
        // that StartForm.SaveFirstSetting writes.
        public static string[] SAVEDATA = new string[101];
        public static int heslo;
        /// <summary>
        /// One row per channel index from 0 to 9. Column 0 holds the kind and column 1 holds the
        /// address taken from the settings.
        /// </summary>
        public static string[,] COMCHANNEL = new string[10, 2];
        public static ArrayList[] Blocks = new ArrayList[10];
        public static string[,] USERBLOCK = new string[101, 12];
        public static string[,] CONTROLSYSTEM = new string[256, 18];
        /// <summary>
        /// Each module form appends a string[3, 9] summary when it loads.
        /// </summary>
        public static ArrayList FormResume = new ArrayList();
        public static ArrayList ModulDesc = new ArrayList();
        public static int reading;
        public static int readdata;
        public static int openform;
        public static int controlsystem;
        public static bool checkfromform;
        public static SerialPort calibratorport;
        public static int calibratornumber;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem passwordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem channelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tCPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tCPGateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iPScannerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkUpdateToolStripMenuItem;
        /// <summary>
        /// Next free channel index. It is used for the new row and then incremented.
        /// </summary>
        private int channels;
        private System.ComponentModel.IContainer components = null;

        public FormMain()
        {
            InitializeComponent();
        }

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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.passwordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("Channel");
            this.serialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("Serial");
            this.tCPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("TCP");
            this.tCPGateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("TCP Gate");
            this.iPScannerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("IP scanner");
            this.checkUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("Check update");
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.channelToolStripMenuItem, this.iPScannerToolStripMenuItem, this.passwordToolStripMenuItem, this.checkUpdateToolStripMenuItem });
            this.channelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.serialToolStripMenuItem, this.tCPToolStripMenuItem, this.tCPGateToolStripMenuItem });
            this.serialToolStripMenuItem.Click += new System.EventHandler(this.channelToolStripMenuItem_Click);
            this.tCPToolStripMenuItem.Click += new System.EventHandler(this.channelToolStripMenuItem_Click);
            this.tCPGateToolStripMenuItem.Click += new System.EventHandler(this.channelToolStripMenuItem_Click);
            this.iPScannerToolStripMenuItem.Click += new System.EventHandler(this.iPScannerToolStripMenuItem_Click);
            this.checkUpdateToolStripMenuItem.Click += new System.EventHandler(this.checkUpdateToolStripMenuItem_Click);
            this.menuStrip1.Name = "menuStrip1";
            this.passwordToolStripMenuItem.Name = "passwordToolStripMenuItem";
            this.passwordToolStripMenuItem.Text = "Password";
            this.passwordToolStripMenuItem.Click += new System.EventHandler(this.passwordToolStripMenuItem_Click);
            this.ClientSize = new System.Drawing.Size(600, 410);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Caldelio";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static string SettingsPath()
        {
            return System.Windows.Forms.Application.StartupPath.ToString() + "\\settings.txt";
        }

        /// <summary>
        /// Loads settings.txt into SAVEDATA, sets the access level from the stored password and
        /// takes the stored position and size.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // StreamReader throws FileNotFoundException if settings.txt is absent, and nothing
            // here catches it.
            StreamReader SR = new StreamReader(SettingsPath());
            for (int i = 0; i < SAVEDATA.Length; i++)
            {
                SAVEDATA[i] = SR.ReadLine();
            }
            SR.Close();

            // Exact string match. Any other value, null included, gives level 0.
            if (SAVEDATA[7] == "vecernicek") heslo = 1;
            else if (SAVEDATA[7] == "rumcajs") heslo = 2;
            else if (SAVEDATA[7] == "extra") heslo = 3;
            else heslo = 0;

            // Convert.ToInt32 turns a null entry into 0, but throws FormatException on non-numeric
            // text.
            this.Location = new Point(Convert.ToInt32(SAVEDATA[9]), Convert.ToInt32(SAVEDATA[11]));
            this.Size = new Size(Convert.ToInt32(SAVEDATA[13]), Convert.ToInt32(SAVEDATA[15]));
            calibratorport = new SerialPort(SAVEDATA[35]);

            // checkfromform is false for this startup check and true when the dialog is opened
            // from the menu.
            if (SAVEDATA[1] == "Checked" || SAVEDATA[3] == "Checked")
            {
                checkfromform = false;
                FormCheckUpdate dlg = new FormCheckUpdate(SAVEDATA[3] == "Checked");
                dlg.Show();
            }
        }

        /// <summary>
        /// Writes SAVEDATA back to settings.txt in the same layout, with this window's position and size.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only these four entries change; every other entry is written back as loaded.
            SAVEDATA[9] = this.Location.X.ToString();
            SAVEDATA[11] = this.Location.Y.ToString();
            SAVEDATA[13] = this.Size.Width.ToString();
            SAVEDATA[15] = this.Size.Height.ToString();
            StreamWriter SW = new StreamWriter(SettingsPath());
            for (int i = 0; i < SAVEDATA.Length; i++)
            {
                SW.WriteLine(SAVEDATA[i]);
            }
            SW.Close();
        }

        /// <summary>
        /// Makes the next channel of the chosen kind, with its address from the settings, and
        /// opens its window.
        /// </summary>
        private void channelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Serial, TCP and TCP Gate items share this handler, and the item text selects the
            // kind. For example, a first click on "TCP" sets COMCHANNEL[0, 0] to "TCP" and
            // COMCHANNEL[0, 1] to SAVEDATA[33], and channels becomes 1.
            string kind = ((ToolStripMenuItem)sender).Text;
            COMCHANNEL[channels, 0] = kind;
            COMCHANNEL[channels, 1] = kind == "Serial" ? SAVEDATA[17] : kind == "TCP" ? SAVEDATA[33] : SAVEDATA[29];
            Blocks[channels] = new ArrayList();
            FormTransferChannel dlg = new FormTransferChannel(channels);
            channels++;
            dlg.Show();
        }

        private void iPScannerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IPscanner dlg = new IPscanner();
            dlg.Show();
        }

        private void checkUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            checkfromform = true;
            FormCheckUpdate dlg = new FormCheckUpdate(SAVEDATA[3] == "Checked");
            dlg.Show();
        }

        private void passwordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // While openform is 1, further clicks open no second password window.
            if (openform == 0)
            {
                openform = 1;
                FormPassword dlg = new FormPassword();
                dlg.Show();
            }
        }
    }
}
