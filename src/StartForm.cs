/*
 * Shows a borderless, semi-transparent 300×200 splash window that makes sure a settings file
 * exists before the application starts. About half a second after creation the timer ticks, and
 * its handler animates a status label and tries to read settings.txt from the startup folder. If
 * that throws, SaveFirstSetting writes a file of default values. The form then closes itself. The
 * waits are Thread.Sleep calls on the UI thread, so each label change is painted by an explicit
 * Refresh.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Reflection;

namespace Caldelio
{
  public class StartForm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Label LbInfo;
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.Label LbVersion;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.PictureBox PictureLogoSS;
    private String path;

    /// <summary>
    /// timer1 was created in components, so disposing the container also disposes the timer.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    
    /// <summary>
    /// The timer is enabled here with a 500 ms interval, and its first tick starts the startup
    /// sequence. Equal minimum and maximum sizes keep the window at 300×200.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartForm));
      this.LbInfo = new System.Windows.Forms.Label();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.LbVersion = new System.Windows.Forms.Label();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.PictureLogoSS = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.PictureLogoSS)).BeginInit();
      this.SuspendLayout();
      // 
      // LbInfo
      // 
      this.LbInfo.AutoSize = true;
      this.LbInfo.Location = new System.Drawing.Point(111, 166);
      this.LbInfo.Name = "LbInfo";
      this.LbInfo.Size = new System.Drawing.Size(72, 13);
      this.LbInfo.TabIndex = 0;
      this.LbInfo.Text = "Read settings";
      // 
      // timer1
      // 
      this.timer1.Enabled = true;
      this.timer1.Interval = 500;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // LbVersion
      // 
      this.LbVersion.AutoSize = true;
      this.LbVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.LbVersion.Location = new System.Drawing.Point(124, 138);
      this.LbVersion.Name = "LbVersion";
      this.LbVersion.Size = new System.Drawing.Size(52, 16);
      this.LbVersion.TabIndex = 2;
      this.LbVersion.Text = "0.0.0.0";
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.FileName = "openFileDialog1";
      // 
      // PictureLogoSS
      // 
      this.PictureLogoSS.Image = ((System.Drawing.Image)(resources.GetObject("PictureLogoSS.Image")));
      this.PictureLogoSS.Location = new System.Drawing.Point(55, -2);
      this.PictureLogoSS.Name = "PictureLogoSS";
      this.PictureLogoSS.Size = new System.Drawing.Size(210, 127);
      this.PictureLogoSS.TabIndex = 3;
      this.PictureLogoSS.TabStop = false;
      // 
      // StartForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.ActiveBorder;
      this.ClientSize = new System.Drawing.Size(300, 200);
      this.Controls.Add(this.LbVersion);
      this.Controls.Add(this.LbInfo);
      this.Controls.Add(this.PictureLogoSS);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximumSize = new System.Drawing.Size(300, 200);
      this.MinimumSize = new System.Drawing.Size(300, 200);
      this.Name = "StartForm";
      this.Opacity = 0.7;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Caldelio starting...";
      this.Load += new System.EventHandler(this.StartForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.PictureLogoSS)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    private System.ComponentModel.IContainer components = null;

    public StartForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Refresh follows each text change because Sleep blocks the UI thread, and otherwise nothing
    /// would be painted until the handler returned.
    /// </summary>
    private void timer1_Tick(object sender, System.EventArgs e)
    {
      path = System.Windows.Forms.Application.StartupPath.ToString();
      path += "\\settings.txt";

      LbInfo.Text = "Read settings.";
      this.Refresh();
      Thread.Sleep(100);
      LbInfo.Text = "Read settings..";
      this.Refresh();
      Thread.Sleep(100);
      LbInfo.Text = "Read settings...";
      this.Refresh();
      Thread.Sleep(100);
      // Disabling the timer here means no further tick can follow once this handler returns.
      timer1.Enabled = false;

      // The two lines read are discarded; only whether opening or reading throws decides the next
      // step. An existing empty file does not throw, because ReadLine then returns null, so that
      // file is kept as it is.
      try
      {
        StreamReader SR;
        SR = new StreamReader(path);

        String line = SR.ReadLine();
        line = SR.ReadLine();

        SR.Close();
      }

      catch
      {
        LbInfo.Text = "First start settings.";
        this.Refresh();
        Thread.Sleep(100);
        LbInfo.Text = "First start settings..";
        this.Refresh();
        Thread.Sleep(100);
        LbInfo.Text = "First start settings...";
        this.Refresh();
        Thread.Sleep(100);
        // SaveFirstSetting runs inside the catch, so any exception it throws is not handled here.
        SaveFirstSetting();
        Thread.Sleep(100);
      }

      // Sleep comes before Refresh here, so this text appears only just before Close. The sleeps
      // add up to 400 ms when the file exists and 800 ms on first start, on top of the 500 ms
      // timer interval.
      LbInfo.Text = "Starting application...";
      Thread.Sleep(100);
      this.Refresh();
      timer1.Enabled = false;
      this.Close();
    }

    /// <summary>
    /// Writes each setting as a pair: a line starting with // that names it, followed by its value.
    /// StreamWriter(path) creates the file or replaces an existing one. Some values are an empty
    /// line or "//", the same prefix that the name lines use.
    /// </summary>
    private void SaveFirstSetting()
    {
      StreamWriter SW;
      SW = new StreamWriter(path);

      SW.WriteLine("//Check main update");
      SW.WriteLine("Unchecked");
      SW.WriteLine("//Check beta update");
      SW.WriteLine("Unchecked");
      SW.WriteLine("//Version");
      //************************************
      Assembly CurrentAssembly = Assembly.Load("Caldelio");
      AssemblyName CurrentAssemblyName = CurrentAssembly.GetName();
      SW.WriteLine(Convert.ToString(CurrentAssemblyName.Version));
      //************************************
      SW.WriteLine("//Password");
      SW.WriteLine("lite");
      SW.WriteLine("//Position X");
      SW.WriteLine("0");
      SW.WriteLine("//Position Y");
      SW.WriteLine("0");
      SW.WriteLine("//Size X");
      SW.WriteLine("600");
      SW.WriteLine("//Size Y");
      SW.WriteLine("410");
      SW.WriteLine("//Communication serial port");
      SW.WriteLine("COM1");
      SW.WriteLine("//Communication serial baudrate");
      SW.WriteLine("9600");
      SW.WriteLine("//Communication serial port parity");
      SW.WriteLine("None");
      SW.WriteLine("//Communication serial port stop bits");
      SW.WriteLine("One");
      SW.WriteLine("//Communication serial port data bits");
      SW.WriteLine("8");
      SW.WriteLine("//Communication TCP gate port");
      SW.WriteLine("502");
      SW.WriteLine("//Communication TCP gate IP");
      SW.WriteLine("0.0.0.0");
      SW.WriteLine("//Communication TCP port");
      SW.WriteLine("502");
      SW.WriteLine("//Communication TCP IP");
      SW.WriteLine("0.0.0.0");
      SW.WriteLine("//Calibrator port");
      SW.WriteLine("COM1");
      SW.WriteLine("//Autoload list of communication channel");
      SW.WriteLine("Unchecked");
      SW.WriteLine("//File for autoload list of communication channel");
      SW.WriteLine("");
      SW.WriteLine("//Autoload modbus map");
      SW.WriteLine("Unchecked");
      SW.WriteLine("//File for autoload modbus map");
      SW.WriteLine("");
      SW.WriteLine("//Autoload user block list");
      SW.WriteLine("Unchecked");
      SW.WriteLine("//File for autoload user block list");
      SW.WriteLine("");
      SW.WriteLine("//Calibrator name");
      SW.WriteLine("");
      SW.WriteLine("//Calibrator port");
      SW.WriteLine("");
      SW.WriteLine("//Graph location X");
      SW.WriteLine("0");
      SW.WriteLine("//Graph location Y");
      SW.WriteLine("0");
      SW.WriteLine("//Graph size X");
      SW.WriteLine("600");
      SW.WriteLine("//Graph size Y");
      SW.WriteLine("410");
      SW.WriteLine("//Graph Interval");
      SW.WriteLine("500");
      SW.WriteLine("//Graph Line style");
      SW.WriteLine("Linear");
      SW.WriteLine("//Graph style");
      SW.WriteLine("Running");
      SW.WriteLine("//Graph Show last");
      SW.WriteLine("10");
      SW.WriteLine("//Graph File name");
      SW.WriteLine("//");
      SW.WriteLine("//Graph Autosave");
      SW.WriteLine("//");
      SW.WriteLine("//Graph Autosave time");
      SW.WriteLine("//");
      SW.WriteLine("//Transfer channel location X");
      SW.WriteLine("0");
      SW.WriteLine("//Transfer channel location Y");
      SW.WriteLine("0");
      SW.WriteLine("//Transfer channel size X");
      SW.WriteLine("600");
      SW.WriteLine("//Transfer channel size Y");
      SW.WriteLine("410");
      SW.WriteLine("//Start address");
      SW.WriteLine("1");
      SW.WriteLine("//End address");
      SW.WriteLine("10");
      SW.WriteLine("//Discard after");
      SW.WriteLine("50");
      SW.WriteLine("//Transfer channel report folder");
      SW.WriteLine("");
      SW.WriteLine("//Report save file");
      SW.WriteLine("");
      SW.WriteLine("//Autosave report");
      SW.WriteLine("Unchecked");
      SW.WriteLine("//Communication interval");
      SW.WriteLine("500");
      SW.WriteLine("//Communicaton timeout");
      SW.WriteLine("250");
      SW.WriteLine("");    
      SW.WriteLine("");     
      SW.WriteLine("");        
      SW.Close();
    }

    /// <summary>
    /// The version label comes from the same Caldelio assembly as the version written into the
    /// settings file.
    /// </summary>
    private void StartForm_Load(object sender, System.EventArgs e)
    {
      Assembly CurrentAssembly = Assembly.Load("Caldelio");
      AssemblyName CurrentAssemblyName = CurrentAssembly.GetName();
      LbVersion.Text = CurrentAssemblyName.Version.ToString();
    }
    
  }
}
