/*
 * Checks an FTP directory listing for a newer program build, then offers to download it or a
 * change log. On load the form calls CheckUpdate, which compares versions parsed from listed file
 * names with the assembly version and keeps the best match in files[99]. The Yes and change-log
 * buttons pass file names to Download, which reuses the same FTP request and response fields and
 * tries up to three times. When nothing newer is found, a static flag on Galsavel.FormMain decides
 * whether the form says so or closes itself.
 */
using System;
using System.IO;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Net;
using System.Threading;
using System.Reflection;

namespace Caldelio
{
    public class FormCheckUpdate : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only index 99 is ever written, so sorting in CheckUpdate leaves the single found name at
        /// the end because the null slots sort first.
        /// </summary>
        string[] files = new string[100];

        private System.Windows.Forms.Label LbInfo;
        private SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button BtYES;
        private System.Windows.Forms.Button BtNO;
        private System.Windows.Forms.Button ChangeLogEN;
        private System.Windows.Forms.Button ChangeLogCZ;
        private System.ComponentModel.IContainer components = null;
        private string line;
        /// <summary>
        /// Listed builds must be greater than this to count as updates.
        /// </summary>
        private Version currentversion;
        private int i;
        /// <summary>
        /// When true, all four version parts are compared; otherwise the revision part is dropped
        /// on both sides.
        /// </summary>
        private bool beta;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Also hooks Load to FormCheckUpdate_Load, so the check runs as the form loads.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCheckUpdate));
            this.LbInfo = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.BtYES = new System.Windows.Forms.Button();
            this.BtNO = new System.Windows.Forms.Button();
            this.ChangeLogEN = new System.Windows.Forms.Button();
            this.ChangeLogCZ = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LbInfo
            // 
            this.LbInfo.AutoSize = true;
            this.LbInfo.Location = new System.Drawing.Point(6, 24);
            this.LbInfo.Name = "LbInfo";
            this.LbInfo.Size = new System.Drawing.Size(102, 13);
            this.LbInfo.TabIndex = 0;
            this.LbInfo.Text = "Checking updates...";
            // 
            // BtYES
            // 
            this.BtYES.Location = new System.Drawing.Point(9, 62);
            this.BtYES.Name = "BtYES";
            this.BtYES.Size = new System.Drawing.Size(115, 23);
            this.BtYES.TabIndex = 1;
            this.BtYES.Text = "Yes";
            this.BtYES.UseVisualStyleBackColor = true;
            this.BtYES.Click += new System.EventHandler(this.BtYES_Click);
            // 
            // BtNO
            // 
            this.BtNO.Location = new System.Drawing.Point(9, 91);
            this.BtNO.Name = "BtNO";
            this.BtNO.Size = new System.Drawing.Size(115, 23);
            this.BtNO.TabIndex = 1;
            this.BtNO.Text = "No";
            this.BtNO.UseVisualStyleBackColor = true;
            this.BtNO.Click += new System.EventHandler(this.BtNO_Click);
            // 
            // ChangeLogEN
            // 
            this.ChangeLogEN.Location = new System.Drawing.Point(130, 62);
            this.ChangeLogEN.Name = "ChangeLogEN";
            this.ChangeLogEN.Size = new System.Drawing.Size(115, 23);
            this.ChangeLogEN.TabIndex = 1;
            this.ChangeLogEN.Text = "View change log EN";
            this.ChangeLogEN.UseVisualStyleBackColor = true;
            this.ChangeLogEN.Click += new System.EventHandler(this.ChangeLogEN_Click);
            // 
            // ChangeLogCZ
            // 
            this.ChangeLogCZ.Location = new System.Drawing.Point(130, 91);
            this.ChangeLogCZ.Name = "ChangeLogCZ";
            this.ChangeLogCZ.Size = new System.Drawing.Size(115, 23);
            this.ChangeLogCZ.TabIndex = 1;
            this.ChangeLogCZ.Text = "View change log CZ";
            this.ChangeLogCZ.UseVisualStyleBackColor = true;
            this.ChangeLogCZ.Click += new System.EventHandler(this.ChangeLogCZ_Click);
            // 
            // FormCheckUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 121);
            this.Controls.Add(this.ChangeLogCZ);
            this.Controls.Add(this.ChangeLogEN);
            this.Controls.Add(this.BtNO);
            this.Controls.Add(this.BtYES);
            this.Controls.Add(this.LbInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCheckUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Checking updates...";
            this.Load += new System.EventHandler(this.FormCheckUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public FormCheckUpdate(bool Beta)
        {
            InitializeComponent();
            Assembly assembly = Assembly.Load("Caldelio");
            AssemblyName asm = assembly.GetName();
            currentversion = asm.Version;
            beta = Beta;
        }

        /// <summary>
        /// Shared by CheckUpdate and Download; each call overwrites them with a new request and
        /// response.
        /// </summary>
        FtpWebRequest reqFTP;
        WebResponse response;
        StreamReader reader;

        private void FormCheckUpdate_Load(object sender, EventArgs e)
        {
            CheckUpdate();
        }

        /// <summary>
        /// Upgrade program function
        /// </summary>
        public void CheckUpdate()
        {
            try
            {
                reqFTP = (FtpWebRequest)WebRequest.Create("ftp://updates.example/Software/Caldelio/");
                reqFTP.UseBinary = true;
                reqFTP.Credentials = new NetworkCredential("anonymous", "user@example.com");
                // ListDirectory returns names only, one per line, which the loop below reads.
                reqFTP.Method = WebRequestMethods.Ftp.ListDirectory;
                response = reqFTP.GetResponse();
                reader = new StreamReader(response.GetResponseStream());
                line = reader.ReadLine();
                i = 0;
                Version newest = null;

                while (line != null)
                {
                    // For example, "Caldelio_1_2_3_4.zip" splits into Caldelio, 1, 2, 3, 4 and
                    // zip, so words[1] to words[4] give version 1.2.3.4.
                    char[] delimiterChars = { '_', '.' };
                    string[] words = line.Split(delimiterChars);
                    if (line.Contains("Caldelio"))
                    {
                        // A name with too few parts or a non-numeric part throws during parsing
                        // and is skipped by the empty catch.
                        try
                        {
                            if (beta == true)
                            {
                                Version file_version = new Version(Convert.ToInt32(words[1]), Convert.ToInt32(words[2]), Convert.ToInt32(words[3]), Convert.ToInt32(words[4]));
                                // Keeping the highest qualifying version makes the result
                                // independent of listing order.
                                if (file_version > currentversion && (newest == null || file_version > newest))
                                {
                                    newest = file_version;
                                    files[99] = line;
                                }
                            }
                            else
                            {
                                Version file_version = new Version(Convert.ToInt32(words[1]), Convert.ToInt32(words[2]), Convert.ToInt32(words[3]));
                                if (file_version > new Version(currentversion.Major, currentversion.Minor, currentversion.Build) && (newest == null || file_version > newest))
                                {
                                    newest = file_version;
                                    files[99] = line;
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                    line = reader.ReadLine();
                    i++;
                }

                Array.Sort(files);
                // If no name qualified, files[99] is still null, so this call throws and control
                // goes to the outer catch.
                if (files[99].Contains("Caldelio"))
                {
                    LbInfo.Text = "Download new version: " + files[99] + " ?";
                    this.WindowState = FormWindowState.Normal;
                    
                }
                else
                {
                    // With the flag set, the form stays open with only a Close button.
                    if (Galsavel.FormMain.checkfromform == true)
                    {
                        LbInfo.Text = "No new version!";
                        BtYES.Visible = false;
                        ChangeLogEN.Visible = false;
                        ChangeLogCZ.Visible = false;
                        BtNO.Text = "Close";
                    }
                    else
                    {
                        this.Close();
                    }
                }
                reader.Close();
                response.Close();

            }
            catch
            {

                // Network errors and the null case above both end here and get the same result as
                // finding no update.
                if (Galsavel.FormMain.checkfromform == true)
                {
                    LbInfo.Text = "No new version!";
                    BtYES.Visible = false;
                    ChangeLogEN.Visible = false;
                    ChangeLogCZ.Visible = false;
                    BtNO.Text = "Close";
                }
                else
                {
                    this.Close();
                }
            }
        }
        FileStream outputStream;
        private void Download(String filePath, String fileName)
        {
            // Waits 2 seconds before the second and third attempts; a successful copy returns at
            // once.
            for (int attempt = 0; attempt < 3; attempt++)
            {
                if (attempt > 0)
                {
                    Thread.Sleep(2000);
                }
                try
                {
                    // FileMode.Create truncates any existing file, so each retry starts writing
                    // from an empty file.
                    outputStream = new FileStream(filePath, FileMode.Create);
                    reqFTP = (FtpWebRequest)WebRequest.Create("ftp://updates.example/Software/Caldelio/" + fileName);
                    reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;
                    reqFTP.UseBinary = true;
                    reqFTP.Credentials = new NetworkCredential("anonymous", "user@example.com");
                    response = reqFTP.GetResponse();
                    Stream ftpStream = response.GetResponseStream();
                    int bufferSize = 2048;
                    int readCount;
                    byte[] buffer = new byte[bufferSize];

                    // Copies in 2048-byte chunks until Read returns 0 at the end of the stream.
                    readCount = ftpStream.Read(buffer, 0, bufferSize);
                    while (readCount > 0)
                    {
                        outputStream.Write(buffer, 0, readCount);
                        readCount = ftpStream.Read(buffer, 0, bufferSize);
                    }
                    ftpStream.Close();
                    outputStream.Close();
                    response.Close();
                    reqFTP.Abort();
                    return;
                }
                catch (Exception er)
                {
                    outputStream.Close();
                    reqFTP.Abort();
                    if (attempt == 2)
                    {
                        // Only the third failure is shown; earlier failures only lead to another
                        // attempt.
                        MessageBox.Show(er.Message);
                    }
                }
            }
        }


        private void ChangeLogEN_Click(object sender, EventArgs e)
        {

            Download(Application.StartupPath.ToString() + "\\changelogen.txt", "changelogen.txt");
            // Passing a file path to Process.Start opens it with the program the shell associates
            // with .txt files.
            System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\changelogen.txt");

        }

        private void BtYES_Click(object sender, EventArgs e)
        {
            // Suggests the listed file name as the default save name.
            saveFileDialog1.FileName = files[99];
            saveFileDialog1.Filter = "Archive files (*.zip)|*.zip|All files (*.*)|*.*";
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)// Test result.
            {
                Download(saveFileDialog1.FileName.ToString(), files[99]);
            }
            // The form closes whether the dialog was accepted or cancelled.
            this.Close();
        }

        private void BtNO_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ChangeLogCZ_Click(object sender, EventArgs e)
        {

            // Same steps as ChangeLogEN_Click, with the Czech change log file.
            Download(Application.StartupPath.ToString() + "\\changelogcz.txt", "changelogcz.txt");
            System.Diagnostics.Process.Start(Application.StartupPath.ToString() + "\\changelogcz.txt");

        }
    }
}
