namespace Caldelio
{
    partial class FormUI450
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("Main");
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("Write all to EEPROM");
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("Create register file");
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("Open setting file");
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("Close");
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("Tools");
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("Graph");
            this.initializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("Initialization");
            this.closeInitializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem("Close initialization");
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.LbModul = new System.Windows.Forms.Label();
            this.LbModulHexa = new System.Windows.Forms.Label();
            this.LbFirwareDeci = new System.Windows.Forms.Label();
            this.LbFirmwareHexa = new System.Windows.Forms.Label();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.TbTemp = new System.Windows.Forms.TextBox();
            this.Description5 = new System.Windows.Forms.TextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.TbRH = new System.Windows.Forms.TextBox();
            this.Description6 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BtRelay1 = new System.Windows.Forms.Button();
            this.Description1 = new System.Windows.Forms.TextBox();
            this.BtRelay2 = new System.Windows.Forms.Button();
            this.Description2 = new System.Windows.Forms.TextBox();
            this.BtDI1 = new System.Windows.Forms.Button();
            this.Description3 = new System.Windows.Forms.TextBox();
            this.BtDI2 = new System.Windows.Forms.Button();
            this.Description4 = new System.Windows.Forms.TextBox();
            this.LbConnection = new System.Windows.Forms.Label();
            this.BtMinimalize = new System.Windows.Forms.Button();
            this.BtMaximalize = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.ChbTemperature = new System.Windows.Forms.CheckBox();
            this.ChbHumidity = new System.Windows.Forms.CheckBox();
            this.label70 = new System.Windows.Forms.Label();
            this.TbShowTime = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.CbDecShowPlacesTemp = new System.Windows.Forms.ComboBox();
            this.CbDecShowPlacesHumidity = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.TbCorrTemp = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TbCorrRH = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.CbOperationMode = new System.Windows.Forms.ComboBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.CbOfflineAction1 = new System.Windows.Forms.ComboBox();
            this.CbOfflineAction2 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.CbStartAction1 = new System.Windows.Forms.ComboBox();
            this.CbStartAction2 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.CbWaitTime = new System.Windows.Forms.ComboBox();
            this.groupBox34 = new System.Windows.Forms.GroupBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.writeAllToEepromToolStripMenuItem, this.createRegisterFileToolStripMenuItem, this.openSettingFileToolStripMenuItem, this.closeToolStripMenuItem });
            this.toolsToolStripMenuItem.DropDownItems.Add(this.graphToolStripMenuItem);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mainToolStripMenuItem, this.toolsToolStripMenuItem, this.initializationToolStripMenuItem, this.closeInitializationToolStripMenuItem });
            this.closeInitializationToolStripMenuItem.Visible = false;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel1, this.toolStripProgressBar1 });
            this.toolStripProgressBar1.Maximum = 26;
            this.toolStripProgressBar1.Visible = false;
            this.groupBox2.SetBounds(5, 27, 295, 65); this.groupBox2.Text = "Module";
            this.LbModul.SetBounds(10, 18, 80, 15);
            this.LbModulHexa.SetBounds(90, 18, 60, 15);
            this.LbFirwareDeci.SetBounds(10, 40, 100, 15);
            this.LbFirmwareHexa.SetBounds(110, 40, 50, 15);
            this.BtWriteAllToEeprom.SetBounds(165, 32, 125, 23); this.BtWriteAllToEeprom.Text = "Write all to EEPROM";
            this.groupBox8.SetBounds(5, 95, 295, 45); this.groupBox8.Text = "Temperature";
            this.TbTemp.SetBounds(10, 17, 80, 20);
            this.Description5.SetBounds(100, 17, 185, 20);
            this.groupBox9.SetBounds(5, 143, 295, 45); this.groupBox9.Text = "Humidity";
            this.TbRH.SetBounds(10, 17, 80, 20);
            this.Description6.SetBounds(100, 17, 185, 20);
            this.groupBox1.SetBounds(5, 191, 295, 115); this.groupBox1.Text = "Relays and inputs";
            this.BtRelay1.SetBounds(10, 16, 80, 22); this.BtRelay1.Text = "Relay 1";
            this.Description1.SetBounds(100, 17, 185, 20);
            this.BtRelay2.SetBounds(10, 40, 80, 22); this.BtRelay2.Text = "Relay 2";
            this.Description2.SetBounds(100, 41, 185, 20);
            this.BtDI1.SetBounds(10, 64, 80, 22); this.BtDI1.Text = "DI 1";
            this.Description3.SetBounds(100, 65, 185, 20);
            this.BtDI2.SetBounds(10, 88, 80, 22); this.BtDI2.Text = "DI 2";
            this.Description4.SetBounds(100, 89, 185, 20);
            this.LbConnection.SetBounds(10, 310, 150, 15);
            this.BtMinimalize.SetBounds(255, 306, 45, 23); this.BtMinimalize.Text = "<<";
            this.BtMaximalize.SetBounds(255, 306, 45, 23); this.BtMaximalize.Text = ">>";
            this.tabControl1.SetBounds(310, 27, 345, 310);
            this.groupBox15.SetBounds(5, 3, 325, 90); this.groupBox15.Text = "Display";
            this.ChbTemperature.SetBounds(10, 16, 110, 20); this.ChbTemperature.Text = "Temperature";
            this.ChbHumidity.SetBounds(130, 16, 110, 20); this.ChbHumidity.Text = "Humidity";
            this.label70.SetBounds(10, 44, 115, 15); this.label70.Text = "Show time [s]";
            this.TbShowTime.SetBounds(130, 41, 60, 20);
            this.label8.SetBounds(10, 68, 115, 15); this.label8.Text = "Decimal places";
            this.CbDecShowPlacesTemp.SetBounds(130, 65, 50, 21);
            this.CbDecShowPlacesHumidity.SetBounds(190, 65, 50, 21);
            this.groupBox3.SetBounds(5, 95, 160, 70); this.groupBox3.Text = "Correction";
            this.label15.SetBounds(8, 20, 75, 15); this.label15.Text = "Temperature";
            this.TbCorrTemp.SetBounds(85, 17, 65, 20);
            this.label13.SetBounds(8, 45, 75, 15); this.label13.Text = "Humidity";
            this.TbCorrRH.SetBounds(85, 42, 65, 20);
            this.groupBox4.SetBounds(170, 95, 160, 70); this.groupBox4.Text = "Operation mode";
            this.CbOperationMode.SetBounds(10, 25, 60, 21);
            this.groupBox11.SetBounds(5, 167, 325, 110); this.groupBox11.Text = "Relays";
            this.label11.SetBounds(110, 14, 100, 15); this.label11.Text = "Relay 1";
            this.label32.SetBounds(215, 14, 100, 15); this.label32.Text = "Relay 2";
            this.label7.SetBounds(8, 35, 100, 15); this.label7.Text = "Offline action";
            this.CbOfflineAction1.SetBounds(110, 32, 100, 21);
            this.CbOfflineAction2.SetBounds(215, 32, 100, 21);
            this.label10.SetBounds(8, 60, 100, 15); this.label10.Text = "Start action";
            this.CbStartAction1.SetBounds(110, 57, 100, 21);
            this.CbStartAction2.SetBounds(215, 57, 100, 21);
            this.label14.SetBounds(8, 85, 100, 15); this.label14.Text = "Wait time [s]";
            this.CbWaitTime.SetBounds(110, 82, 60, 21);
            this.GbInitialization.SetBounds(5, 360, 650, 100); this.GbInitialization.Text = "Initialization";
            this.BtInitialization.SetBounds(10, 20, 100, 23); this.BtInitialization.Text = "Initialize";
            this.TbInitialization.SetBounds(120, 15, 520, 75);
            this.groupBox2.Controls.Add(this.LbModul);
            this.groupBox2.Controls.Add(this.LbModulHexa);
            this.groupBox2.Controls.Add(this.LbFirwareDeci);
            this.groupBox2.Controls.Add(this.LbFirmwareHexa);
            this.groupBox2.Controls.Add(this.BtWriteAllToEeprom);
            this.groupBox8.Controls.Add(this.TbTemp);
            this.groupBox8.Controls.Add(this.Description5);
            this.groupBox9.Controls.Add(this.TbRH);
            this.groupBox9.Controls.Add(this.Description6);
            this.groupBox1.Controls.Add(this.BtRelay1);
            this.groupBox1.Controls.Add(this.Description1);
            this.groupBox1.Controls.Add(this.BtRelay2);
            this.groupBox1.Controls.Add(this.Description2);
            this.groupBox1.Controls.Add(this.BtDI1);
            this.groupBox1.Controls.Add(this.Description3);
            this.groupBox1.Controls.Add(this.BtDI2);
            this.groupBox1.Controls.Add(this.Description4);
            this.tabPage8.Controls.Add(this.groupBox15);
            this.groupBox15.Controls.Add(this.ChbTemperature);
            this.groupBox15.Controls.Add(this.ChbHumidity);
            this.groupBox15.Controls.Add(this.label70);
            this.groupBox15.Controls.Add(this.TbShowTime);
            this.groupBox15.Controls.Add(this.label8);
            this.groupBox15.Controls.Add(this.CbDecShowPlacesTemp);
            this.groupBox15.Controls.Add(this.CbDecShowPlacesHumidity);
            this.tabPage8.Controls.Add(this.groupBox3);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.TbCorrTemp);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.TbCorrRH);
            this.tabPage8.Controls.Add(this.groupBox4);
            this.groupBox4.Controls.Add(this.CbOperationMode);
            this.tabPage8.Controls.Add(this.groupBox11);
            this.groupBox11.Controls.Add(this.label11);
            this.groupBox11.Controls.Add(this.label32);
            this.groupBox11.Controls.Add(this.label7);
            this.groupBox11.Controls.Add(this.CbOfflineAction1);
            this.groupBox11.Controls.Add(this.CbOfflineAction2);
            this.groupBox11.Controls.Add(this.label10);
            this.groupBox11.Controls.Add(this.CbStartAction1);
            this.groupBox11.Controls.Add(this.CbStartAction2);
            this.groupBox11.Controls.Add(this.label14);
            this.groupBox11.Controls.Add(this.CbWaitTime);
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Controls.Add(this.TbInitialization);
            this.tabPage8.Text = "Settings";
            this.tabPage7.Text = "Display symbols";
            this.tabControl1.TabPages.AddRange(new System.Windows.Forms.TabPage[] { this.tabPage8, this.tabPage7 });
            this.groupBox34.Text = "Symbols";
            this.groupBox34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage7.Controls.Add(this.groupBox34);
            this.BtMaximalize.Visible = false;
            this.TbInitialization.Multiline = true;
            this.TbInitialization.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.CbOfflineAction1.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbOfflineAction2.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbStartAction1.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbStartAction2.Items.AddRange(new object[] { "None", "Relay On", "Relay Off" });
            this.CbDecShowPlacesTemp.Items.AddRange(new object[] { "0", "1", "2" });
            this.CbDecShowPlacesHumidity.Items.AddRange(new object[] { "0", "1", "2" });
            this.CbOperationMode.Items.AddRange(new object[] { "°C", "°F" });
            this.CbWaitTime.Items.AddRange(new object[] { "0", "10", "30", "60", "120", "255" });
            System.Windows.Forms.PictureBox[] symbols = {
                this.picture_display_hodiny_black = new System.Windows.Forms.PictureBox(), this.picture_display_hodiny_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_teplomer_black = new System.Windows.Forms.PictureBox(), this.picture_display_teplomer_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_domecek_black = new System.Windows.Forms.PictureBox(), this.picture_display_domecek_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_panacek_black = new System.Windows.Forms.PictureBox(), this.picture_display_panacek_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_mesicek_black = new System.Windows.Forms.PictureBox(), this.picture_display_mesicek_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_slunicko_black = new System.Windows.Forms.PictureBox(), this.picture_display_slunicko_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_vypnuto_black = new System.Windows.Forms.PictureBox(), this.picture_display_vypnuto_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_sklenicka_black = new System.Windows.Forms.PictureBox(), this.picture_display_sklenicka_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_topeni_black = new System.Windows.Forms.PictureBox(), this.picture_display_topeni_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_chlazeni_black = new System.Windows.Forms.PictureBox(), this.picture_display_chlazeni_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_TUV_black = new System.Windows.Forms.PictureBox(), this.picture_display_TUV_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_klic_black = new System.Windows.Forms.PictureBox(), this.picture_display_klic_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_kotel_black = new System.Windows.Forms.PictureBox(), this.picture_display_kotel_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_zvonecek_black = new System.Windows.Forms.PictureBox(), this.picture_display_zvonecek_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_ventilator_black = new System.Windows.Forms.PictureBox(), this.picture_display_ventilator_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_vrtulka_black = new System.Windows.Forms.PictureBox(), this.picture_display_vrtulka_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_1_black = new System.Windows.Forms.PictureBox(), this.picture_display_1_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_2_black = new System.Windows.Forms.PictureBox(), this.picture_display_2_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_3_black = new System.Windows.Forms.PictureBox(), this.picture_display_3_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_4_black = new System.Windows.Forms.PictureBox(), this.picture_display_4_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_5_black = new System.Windows.Forms.PictureBox(), this.picture_display_5_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_6_black = new System.Windows.Forms.PictureBox(), this.picture_display_6_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_7_black = new System.Windows.Forms.PictureBox(), this.picture_display_7_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_A_black = new System.Windows.Forms.PictureBox(), this.picture_display_A_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_M_black = new System.Windows.Forms.PictureBox(), this.picture_display_M_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_fanl1_black = new System.Windows.Forms.PictureBox(), this.picture_display_fanl1_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_fanr1_black = new System.Windows.Forms.PictureBox(), this.picture_display_fanr1_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_fanl2_black = new System.Windows.Forms.PictureBox(), this.picture_display_fanl2_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_fanr2_black = new System.Windows.Forms.PictureBox(), this.picture_display_fanr2_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_fanl3_black = new System.Windows.Forms.PictureBox(), this.picture_display_fanl3_grey = new System.Windows.Forms.PictureBox(),
                this.picture_display_fanr3_black = new System.Windows.Forms.PictureBox(), this.picture_display_fanr3_grey = new System.Windows.Forms.PictureBox(),
            };
            for (int i = 0; i < symbols.Length; i++)
            {
                symbols[i].SetBounds(10 + i / 2 % 8 * 38, 20 + i / 16 * 45, 30, 30);
                symbols[i].BackColor = i % 2 == 0 ? System.Drawing.Color.Black : System.Drawing.Color.Silver;
                symbols[i].Visible = i % 2 == 1;
                this.groupBox34.Controls.Add(symbols[i]);
            }
            this.ChbTemperature.CheckedChanged += this.ChbTemperature_CheckedChanged;
            this.ChbHumidity.CheckedChanged += this.ChbHumidity_CheckedChanged;
            this.CbOperationMode.SelectedIndexChanged += this.CbOperationMode_SelectedIndexChanged;
            this.TbShowTime.KeyDown += this.TbShowTime_KeyDown;
            this.TbShowTime.Enter += this.TbShowTime_Enter;
            this.TbShowTime.Leave += this.TbShowTime_Leave;
            this.TbCorrTemp.KeyDown += this.TbCorrTemp_KeyDown;
            this.TbCorrTemp.Leave += this.TbCorrTemp_Leave;
            this.TbCorrTemp.Enter += this.TbCorrTemp_Enter;
            this.picture_display_1_grey.Click += this.picture_display_1_grey_Click;
            this.picture_display_1_black.Click += this.picture_display_1_black_Click;
            this.picture_display_2_grey.Click += this.picture_display_2_grey_Click;
            this.picture_display_2_black.Click += this.picture_display_2_black_Click;
            this.picture_display_3_grey.Click += this.picture_display_3_grey_Click;
            this.picture_display_3_black.Click += this.picture_display_3_black_Click;
            this.picture_display_4_grey.Click += this.picture_display_4_grey_Click;
            this.picture_display_4_black.Click += this.picture_display_4_black_Click;
            this.picture_display_5_grey.Click += this.picture_display_5_grey_Click;
            this.picture_display_5_black.Click += this.picture_display_5_black_Click;
            this.picture_display_6_grey.Click += this.picture_display_6_grey_Click;
            this.picture_display_6_black.Click += this.picture_display_6_black_Click;
            this.picture_display_7_grey.Click += this.picture_display_7_grey_Click;
            this.picture_display_7_black.Click += this.picture_display_7_black_Click;
            this.picture_display_A_grey.Click += this.picture_display_A_grey_Click;
            this.picture_display_A_black.Click += this.picture_display_A_black_Click;
            this.picture_display_M_grey.Click += this.picture_display_M_grey_Click;
            this.picture_display_M_black.Click += this.picture_display_M_black_Click;
            this.picture_display_fanl1_grey.Click += this.picture_display_fanl1_grey_Click;
            this.picture_display_fanl1_black.Click += this.picture_display_fanl1_black_Click;
            this.picture_display_fanl2_grey.Click += this.picture_display_fanl2_grey_Click;
            this.picture_display_fanl2_black.Click += this.picture_display_fanl2_black_Click;
            this.picture_display_fanl3_grey.Click += this.picture_display_fanl3_grey_Click;
            this.picture_display_fanl3_black.Click += this.picture_display_fanl3_black_Click;
            this.picture_display_hodiny_grey.Click += this.picture_display_hodiny_grey_Click;
            this.picture_display_hodiny_black.Click += this.picture_display_hodiny_black_Click;
            this.picture_display_teplomer_grey.Click += this.picture_display_teplomer_grey_Click;
            this.picture_display_teplomer_black.Click += this.picture_display_teplomer_black_Click;
            this.picture_display_panacek_grey.Click += this.picture_display_panacek_grey_Click;
            this.picture_display_panacek_black.Click += this.picture_display_panacek_black_Click;
            this.picture_display_domecek_grey.Click += this.picture_display_domecek_grey_Click;
            this.picture_display_domecek_black.Click += this.picture_display_domecek_black_Click;
            this.picture_display_mesicek_grey.Click += this.picture_display_mesicek_grey_Click;
            this.picture_display_mesicek_black.Click += this.picture_display_mesicek_black_Click;
            this.picture_display_slunicko_grey.Click += this.picture_display_slunicko_grey_Click;
            this.picture_display_slunicko_black.Click += this.picture_display_slunicko_black_Click;
            this.picture_display_vypnuto_grey.Click += this.picture_display_vypnuto_grey_Click;
            this.picture_display_vypnuto_black.Click += this.picture_display_vypnuto_black_Click;
            this.picture_display_sklenicka_grey.Click += this.picture_display_sklenicka_grey_Click;
            this.picture_display_sklenicka_black.Click += this.picture_display_sklenicka_black_Click;
            this.picture_display_topeni_grey.Click += this.picture_display_topeni_grey_Click;
            this.picture_display_topeni_black.Click += this.picture_display_topeni_black_Click;
            this.picture_display_chlazeni_grey.Click += this.picture_display_chlazeni_grey_Click;
            this.picture_display_chlazeni_black.Click += this.picture_display_chlazeni_black_Click;
            this.picture_display_vrtulka_grey.Click += this.picture_display_vrtulka_grey_Click;
            this.picture_display_vrtulka_black.Click += this.picture_display_vrtulka_black_Click;
            this.picture_display_TUV_grey.Click += this.picture_display_TUV_grey_Click;
            this.picture_display_TUV_black.Click += this.picture_display_TUV_black_Click;
            this.picture_display_klic_grey.Click += this.picture_display_klic_grey_Click;
            this.picture_display_klic_black.Click += this.picture_display_klic_black_Click;
            this.picture_display_kotel_grey.Click += this.picture_display_kotel_grey_Click;
            this.picture_display_kotel_black.Click += this.picture_display_kotel_black_Click;
            this.picture_display_zvonecek_grey.Click += this.picture_display_zvonecek_grey_Click;
            this.picture_display_zvonecek_black.Click += this.picture_display_zvonecek_black_Click;
            this.picture_display_ventilator_grey.Click += this.picture_display_ventilator_grey_Click;
            this.picture_display_ventilator_black.Click += this.picture_display_ventilator_black_Click;
            this.CbOfflineAction1.SelectedIndexChanged += this.CbOfflineAction1_SelectedIndexChanged;
            this.CbOfflineAction2.SelectedIndexChanged += this.CbOfflineAction2_SelectedIndexChanged;
            this.CbWaitTime.SelectedIndexChanged += this.CbWaitTime_SelectedIndexChanged;
            this.CbWaitTime.Enter += this.CbWaitTime_Enter;
            this.CbWaitTime.KeyDown += this.CbWaitTime_KeyDown;
            this.CbWaitTime.Leave += this.CbWaitTime_Leave;
            this.CbStartAction1.SelectedIndexChanged += this.CbStartAction1_SelectedIndexChanged;
            this.CbStartAction2.SelectedIndexChanged += this.CbStartAction2_SelectedIndexChanged;
            this.BtWriteAllToEeprom.Click += this.BtWriteAllToEeprom_Click;
            this.TbCorrRH.KeyDown += this.TbCorrRH_KeyDown;
            this.TbCorrRH.Leave += this.TbCorrRH_Leave;
            this.TbCorrRH.Enter += this.TbCorrRH_Enter;
            this.CbDecShowPlacesTemp.SelectedIndexChanged += this.CbDecShowPlacesTemp_SelectedIndexChanged;
            this.CbDecShowPlacesHumidity.SelectedIndexChanged += this.CbDecShowPlacesHumidity_SelectedIndexChanged;
            this.BtInitialization.Click += this.BtInitialization_Click;
            this.BtMinimalize.Click += this.BtMinimalize_Click;
            this.BtMaximalize.Click += this.BtMaximalize_Click;
            this.closeToolStripMenuItem.Click += this.closeToolStripMenuItem_Click;
            this.graphToolStripMenuItem.Click += this.graphToolStripMenuItem_Click;
            this.initializationToolStripMenuItem.Click += this.initializationToolStripMenuItem_Click;
            this.closeInitializationToolStripMenuItem.Click += this.closeInitializationToolStripMenuItem_Click;
            this.createRegisterFileToolStripMenuItem.Click += this.createRegisterFileToolStripMenuItem_Click;
            this.openSettingFileToolStripMenuItem.Click += this.openSettingFileToolStripMenuItem_Click;
            this.Load += this.FormUI450_Load;
            this.ReadingTimer.Tick += this.timer1_Tick;
            this.FormClosed += this.FormUI450_FormClosed;
            this.BtRelay1.Click += this.BtRelay1_Click;
            this.BtRelay2.Click += this.BtRelay2_Click;
            this.tabControl1.SelectedIndexChanged += this.tabControl1_SelectedIndexChanged;
            this.writeAllToEepromToolStripMenuItem.Click += this.BtWriteAllToEeprom_Click;
            this.ReadingTimer.Interval = 1000;
            this.Size = new System.Drawing.Size(670, 410);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.LbConnection);
            this.Controls.Add(this.BtMinimalize);
            this.Controls.Add(this.BtMaximalize);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.GbInitialization);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormUI450";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
