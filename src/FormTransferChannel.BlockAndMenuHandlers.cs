/*
 * Event handlers for a transfer-channel window that polls Modbus stations: they manage two block
 * grids (DgFormBlocks and DgUserBlocks), reset their counters, save and load user block lists,
 * read register description files, and apply the reading interval and telegram timeout. State is
 * shared through arrays on Galsavel.FormMain: SAVEDATA holds options and window geometry,
 * USERBLOCK holds block-list rows, ModulDesc collects descriptions and COMCHANNEL holds channel
 * data. While ReadingTimer runs, changes to DgUserBlocks are wrapped in a disconnect and
 * reconnect, and BlockRemove stops and restarts reading. BlockRemove and the block-list save both
 * lock on the form instance, so each waits for the other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

using System.IO;
using System.Threading;
using System.Diagnostics;


namespace Caldelio
{
	public partial class FormTransferChannel : Form
    {
        /// <summary>
        /// Opens showform for the module at the selected list position plus the start address; e.g.
        /// the third item (index 2) with "10" in TbStartAddress gives address 12. With no selection
        /// or a non-numeric start address, an exception is thrown and swallowed, so nothing opens.
        /// </summary>
        private void LvModulControl_DoubleClick(object sender, EventArgs e)
        {
            try
            {
            showform(LvModulControl.SelectedIndices[0]+Convert.ToInt32(TbStartAddress.Text), sender, e);
            }catch
            {}
        }
        /// <summary>
        /// Commits the TbDiscardAfter value into splitfile when the box loses focus.
        /// </summary>
        private void maskedTextBox1_Leave(object sender, EventArgs e)
        {
			try
			{
			splitfile = Convert.ToInt32(TbDiscardAfter.Text);
			}
			catch
			{
				// Text that is not a number puts back the count in use.
				TbDiscardAfter.Text = splitfile.ToString();
			}
        }

        /// <summary>
        /// Removes a DgFormBlocks row whose station address, start register and length all equal
        /// the arguments, and zeroes kapacita for this form's channel when a row goes.
        /// </summary>
        public void BlockRemove(int adress, int start, int length)
        {
            // Same lock as the block-list save, so that handler and a removal never run at once.
            Monitor.Enter(this);

            if (ReadingTimer.Enabled)
            {
                // Reading is stopped only when it was running, and restarted after the row is
                // gone.
                StopReading();
                // Stops before the last grid row, as every row loop in this form does.
                for (int i = 0; i < DgFormBlocks.Rows.Count - 1; i++)
                {
                    // Cells are converted with Convert.ToInt16, so a cell that is not a number in
                    // the Int16 range throws out of this method.
                    if (Convert.ToInt16(DgFormBlocks.Rows[i].Cells[0].Value) == adress)
                    {
                        if (Convert.ToInt16(DgFormBlocks.Rows[i].Cells[1].Value) == start)
                        {
                            if (Convert.ToInt16(DgFormBlocks.Rows[i].Cells[2].Value) == length)
                            {
                                DgFormBlocks.Rows.RemoveAt(i);
                                kapacita[channel1] = 0;
                                // Only the first matching row is removed while reading was active.
                                break;
                            }
                        }
                    }
                }
                StartReading();
            }
            else
            {
                // This branch has no break, so the scan goes on after a removal.
                for (int i = 0; i < DgFormBlocks.Rows.Count - 1; i++)
                {
                    if (Convert.ToInt16(DgFormBlocks.Rows[i].Cells[0].Value) == adress)
                    {
                        if (Convert.ToInt16(DgFormBlocks.Rows[i].Cells[1].Value) == start)
                        {
                            if (Convert.ToInt16(DgFormBlocks.Rows[i].Cells[2].Value) == length)
                            {
                                DgFormBlocks.Rows.RemoveAt(i);
                                kapacita[channel1] = 0;
                            }
                        }
                    }
                }
            }
            Monitor.Exit(this);
        }

        /// <summary>
        /// Shows the first tab; BtAdressView_Click shows the second. A change of SelectedIndex
        /// raises TcModul_Data_SelectedIndexChanged, which resizes the columns.
        /// </summary>
        private void BtModulControl_Click(object sender, EventArgs e)
        {
            TcModul_Data.SelectedIndex = 0;
        }

        private void BtAdressView_Click(object sender, EventArgs e)
        {
            TcModul_Data.SelectedIndex = 1;
        }
        /// <summary>
        /// Copies the double-clicked row of dataGridView4 into form fields, then opens
        /// FormSetRegisterdec; nothing is passed to its constructor.
        /// </summary>
        private void dataGridView4_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            celly = dataGridView4.CurrentCellAddress.Y;
            celladdress = dataGridView4.Rows[celly].Cells[0].Value.ToString();
            cellregister = dataGridView4.Rows[celly].Cells[1].Value.ToString();
            // Cell 3 goes to celldeci and cell 2 to cellname; the order does not follow the column
            // numbers.
            celldeci = dataGridView4.Rows[celly].Cells[3].Value.ToString();
            cellname = dataGridView4.Rows[celly].Cells[2].Value.ToString();
            channel = channel1;
            FormSetRegisterdec dlg = new FormSetRegisterdec();
            // Show returns at once, so this handler does not wait for the dialog.
            dlg.Show();
        }

        #region BLOK_LOAD/SAVE_FROM/TO_FILE
        /// <summary>
        /// Reads a register description file into a [count + 1, 3] string array and appends it to
        /// ModulDesc.
        /// </summary>
        void LoadDescFromFile(int adresa, string filename)
        {
            // Does nothing unless option slot 41 holds exactly "Checked".
            if (Galsavel.FormMain.SAVEDATA[41] == "Checked")
                {
                    try
                    {

                    
                // The file is looked up in the folder stored in option slot 43.
                StreamReader s = new StreamReader(Galsavel.FormMain.SAVEDATA[43] + "\\" + filename);
			string line = s.ReadLine();
			// The first line is a header and the second the register count; e.g. a count of 2
			// gives a 3 by 3 array whose row 0 holds channel, address and header.
			int registers = Convert.ToInt16(s.ReadLine());
			Description = new string[registers + 1, 3];
			Description[0, 0] = channel1.ToString();
			Description[0, 1] = adresa.ToString();
			Description[0, 2] = line;
			char[] splitter = { ';' };
			for (int i = 1; i <= registers; i++)
			{
				line = s.ReadLine();
				// Each register line needs at least three ';'-separated fields; extra fields are
				// dropped and fewer throw, which shows the format message.
				string[] descsplit = line.Split(splitter);
				Description[i, 0] = descsplit[0];
				Description[i, 1] = descsplit[1];
				Description[i, 2] = descsplit[2];
			}
            // The array is added only after every line has parsed, so a bad file adds nothing to
            // ModulDesc.
            Galsavel.FormMain.ModulDesc.Add(Description);
			s.Close();
                    }
                    catch
                    {
                        string message = Convert.ToString("Bad description file format! ( " + filename + " )");
                        string caption = Convert.ToString("Bad description file format!");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;


                        // Displays the MessageBox.

                        result = MessageBox.Show(message, caption, buttons);
                    }
                }

        }
        #endregion


        /// <summary>
        /// Applies the settings, runs scan, then calls showform for each address from startaddress
        /// to endaddress inclusive; e.g. 1 to 3 calls it for 1, 2 and 3.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Runs first so the interval and timeout typed in the form are in effect before
            // scanning.
            BtSaveSettings_Click(sender, e);
            this.BtSearchModul.Visible = false;
            this.BtStopSearch.Visible = true;
            this.LvModulControl.Items.Clear();
            scan();
            this.BtSearchModul.Visible = true;

            //scan
            scanadres = startaddress;

            // scanadres is a field, so button3_Click_1 can move it to endaddress and end this loop
            // after the current address when it runs while the loop is still going.
            for (; scanadres < endaddress+1; scanadres++)
            {

                showform(scanadres, sender, e);
            }
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph dlg = new graph_demo.FormGraph();
            dlg.Show();
        }

        /// <summary>
        /// Stores the chosen report folder both in the text box and in option slot 89.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                TbTransferChannelReportFolder.Text = folderBrowserDialog1.SelectedPath.ToString();
                Galsavel.FormMain.SAVEDATA[89] = folderBrowserDialog1.SelectedPath.ToString();
            }
        }
        /// <summary>
        /// Applies the reading interval and the Modbus telegram timeout, both in milliseconds.
        /// </summary>
        private void BtSaveSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // Both texts go through Convert.ToInt16, so a value above 32767 or one that is not
                // a number fails; an interval of 0 is rejected by Timer.Interval.
                ReadingTimer.Interval = Convert.ToInt16(CbInterval.Text);
                (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(Convert.ToInt16(TbTimeout.Text));
            }
            catch
            {
                string message = Convert.ToString("Bad format of value!");
                string caption = Convert.ToString("Bad format of value!");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                // On any failure both values are reset to 1000, even one that was valid; e.g.
                // interval "500" with timeout "abc" ends with 1000 and 1000.
                CbInterval.Text = "1000";
                TbTimeout.Text = "1000";
                ReadingTimer.Interval = Convert.ToInt16(CbInterval.Text);
                (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(Convert.ToInt16(TbTimeout.Text));

            }
            
            
            
        }

        /// <summary>
        /// A click in column 6 deletes that row; failures, such as a row that cannot be removed,
        /// are swallowed.
        /// </summary>
        private void DgUserBlocks_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DgUserBlocks.CurrentCellAddress.X == 6)
            {
                try { 
                if (ReadingTimer.Enabled)
                {
                    // While reading, the channel is disconnected before the row is removed and
                    // connected again after it.
                    BtDisconnect_Click(sender, e); DgUserBlocks.Rows.RemoveAt(DgUserBlocks.CurrentCellAddress.Y); BtConnect_Click(sender, e);
                }
                else
                {
                    DgUserBlocks.Rows.RemoveAt(DgUserBlocks.CurrentCellAddress.Y);
                }
                }
                catch{}
            }
        }

        private void BtAddChannel_Click(object sender, EventArgs e)
        {
            DgUserBlocks.Rows.Add();
        }

        /// <summary>
        /// A click in column 5 zeroes cells 3 and 4 of that row, the same cells the reset-counter
        /// menu items clear.
        /// </summary>
        private void DgFormBlocks_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DgFormBlocks.CurrentCellAddress.X == 5)
            {
                DgFormBlocks.Rows[DgFormBlocks.CurrentCellAddress.Y].Cells[3].Value = 0; DgFormBlocks.Rows[DgFormBlocks.CurrentCellAddress.Y].Cells[4].Value = 0;
            }
        }
        /// <summary>
        /// Sets scanadres to endaddress so the loop's next increment passes the end, and swaps the
        /// buttons back.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            scanadres = (int)endaddress;
            BtSearchModul.Visible = true;
            BtStopSearch.Visible = false;
        }





        /// <summary>
        /// When activated while minimized, pending window messages are processed at once.
        /// </summary>
        private void FormTransferChannel_Activated(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves position and size as strings into option slots 75, 77, 79 and 81 each time the
        /// window loses focus.
        /// </summary>
        private void FormTransferChannel_Deactivate(object sender, EventArgs e)
        {
            Galsavel.FormMain.SAVEDATA[75] = this.Location.X.ToString();
            Galsavel.FormMain.SAVEDATA[77] = this.Location.Y.ToString();
            Galsavel.FormMain.SAVEDATA[79] = this.Size.Width.ToString();
            Galsavel.FormMain.SAVEDATA[81] = this.Size.Height.ToString();
        }

        private void TcModul_Data_SelectedIndexChanged(object sender, EventArgs e)
        {
            ColumnAutosize();
        }


        /// <summary>
        /// Zeroes cell 3 in every DgFormBlocks row but the last; the next handler does the same for
        /// cell 4.
        /// </summary>
        private void resetOKCounterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DgFormBlocks.Rows.Count - 1; i++)
            {
                DgFormBlocks.Rows[i].Cells[3].Value = 0;
            }
        }

        private void resetErrorCounterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DgFormBlocks.Rows.Count - 1; i++)
            {
                DgFormBlocks.Rows[i].Cells[4].Value = 0;
            }
        }

        /// <summary>
        /// Clears cell 3 and then cell 4 in separate passes over the same rows.
        /// </summary>
        private void resetCountersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DgFormBlocks.Rows.Count - 1; i++)
            {
                DgFormBlocks.Rows[i].Cells[3].Value = 0;
            }
            for (int i = 0; i < DgFormBlocks.Rows.Count - 1; i++)
            {
                DgFormBlocks.Rows[i].Cells[4].Value = 0;
            }
        }

        /// <summary>
        /// Same counter resets as above, applied to DgUserBlocks.
        /// </summary>
        private void resetOKCounterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DgUserBlocks.Rows.Count - 1; i++)
            {
                DgUserBlocks.Rows[i].Cells[3].Value = 0;
            }
        }

        private void resetErrorCounterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DgUserBlocks.Rows.Count - 1; i++)
            {
                DgUserBlocks.Rows[i].Cells[4].Value = 0;
            }
        }

        private void resetCountersToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DgUserBlocks.Rows.Count - 1; i++)
            {
                DgUserBlocks.Rows[i].Cells[3].Value = 0;
            }
            for (int i = 0; i < DgUserBlocks.Rows.Count - 1; i++)
            {
                DgUserBlocks.Rows[i].Cells[4].Value = 0;
            }
        }

        /// <summary>
        /// Loads a block list saved one register per line and rebuilds DgUserBlocks by merging runs
        /// of registers into blocks.
        /// </summary>
        private void openBlockListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // i counts the loaded lines, dlzka is the length of the current run and maxim caps a
            // block at 10 registers.
            int i = 0;
            int dlzka = 1;
            int maxim = 10;
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Caldelio block list (*.dbl)|*.dbl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = openFileDialog1.ShowDialog();
          if(result == DialogResult.OK)
              {
            // The grid is cleared before reading, so a file that fails on its first line leaves it
            // empty.
            DgUserBlocks.Rows.Clear();
            System.IO.Stream myStream;
                                
                               myStream = openFileDialog1.OpenFile();
                                System.IO.StreamReader file = new System.IO.StreamReader(myStream);
                                char[] splitter = { ';' };
           // At most 100 lines are read into USERBLOCK rows 0 to 99.
           for (int j = 0; j < 100; j++)
              {
                 try
                  {
                 // At end of file ReadLine returns null and Split throws; a line with fewer than
                 // 11 fields also throws, and either one ends loading.
                 string[] userblockline = file.ReadLine().Split(splitter);
                 Galsavel.FormMain.USERBLOCK[j, 0] = userblockline[0];
                 Galsavel.FormMain.USERBLOCK[j, 1] = userblockline[1];
                 Galsavel.FormMain.USERBLOCK[j, 2] = userblockline[2];
                 Galsavel.FormMain.USERBLOCK[j, 3] = userblockline[3];
                 Galsavel.FormMain.USERBLOCK[j, 4] = userblockline[4];
                 Galsavel.FormMain.USERBLOCK[j, 5] = userblockline[5];
                 Galsavel.FormMain.USERBLOCK[j, 6] = userblockline[6];
                 Galsavel.FormMain.USERBLOCK[j, 7] = userblockline[7];
                 Galsavel.FormMain.USERBLOCK[j, 8] = userblockline[8];
                 Galsavel.FormMain.USERBLOCK[j, 9] = userblockline[9];
                 Galsavel.FormMain.USERBLOCK[j, 10] = userblockline[10];
                 i++;
              }
                catch { break; }
             }
               file.Close();
               // USERBLOCK column 1 is the station address and column 2 the register number;
               // column 0 holds the channel and is not used here.
               for (int j = 0; j < i; j++)
              {
                // A run of one station's consecutive register numbers is merged into one block
                // of at most maxim (10) registers; e.g. registers 5,6,7 then 20 give blocks start
                // 5 length 3 and start 20 length 1. The last loaded row (j + 1 == i) ends a run.
                if ((j + 1 < i) && (Convert.ToInt16(Galsavel.FormMain.USERBLOCK[j, 1]) == Convert.ToInt16(Galsavel.FormMain.USERBLOCK[j + 1, 1]))
                    && (Convert.ToInt16(Galsavel.FormMain.USERBLOCK[j, 2]) == Convert.ToInt16(Galsavel.FormMain.USERBLOCK[j + 1, 2]) - 1) && (dlzka < maxim))
                   dlzka++;
                 else
                 {
                // The start is the run's last register minus its length plus one; e.g. registers 1
                // to 12 of one station give start 1 length 10, since the cap stops growth, then
                // start 11 length 2.
                int start = Convert.ToInt16(Galsavel.FormMain.USERBLOCK[j, 2]) - dlzka + 1;
                  DgUserBlocks.Rows.Add(Galsavel.FormMain.USERBLOCK[j, 1], start.ToString(), dlzka.ToString());
                  dlzka = 1;
                 }
            }
            }
        }

        /// <summary>
        /// Writes every DgUserBlocks row as one line per register, the format the load handler
        /// merges back into blocks.
        /// </summary>
        private void saveBlockListToolStripMenuItem_Click(object sender, EventArgs e)
        {
          saveFileDialog1.FileName = "";
          saveFileDialog1.Filter = "Block list (*.dbl)|*.dbl|Text files (*.txt)|*.txt|All files (*.*)|*.*"; 
          DialogResult result = saveFileDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Released in finally, so a write error cannot leave the form locked.
                Monitor.Enter(this);
                try
                {
                System.IO.Stream myStream;
                myStream = saveFileDialog1.OpenFile();
                System.IO.StreamWriter file = new System.IO.StreamWriter(myStream);

                    for (int i = 0; i < DgUserBlocks.Rows.Count - 1; i++)
                    {
                      // A row with an empty or non-numeric cell is not a block; it is skipped,
                      // as the reading timer skips it.
                      try
                      {
                        string addresa = DgUserBlocks.Rows[i].Cells[0].Value.ToString();
                        int adresa = Convert.ToInt16(DgUserBlocks.Rows[i].Cells[0].Value);
                        string start = DgUserBlocks.Rows[i].Cells[1].Value.ToString();
                        int zaciatok = Convert.ToInt16(DgUserBlocks.Rows[i].Cells[1].Value);
                        string dlzka = DgUserBlocks.Rows[i].Cells[2].Value.ToString();
                        int koniec = Convert.ToInt16(DgUserBlocks.Rows[i].Cells[2].Value);
                        // Expands a block into its registers; e.g. address 1, start 5, length 3
                        // writes lines for registers 5, 6 and 7.
                        for (int j = zaciatok; j < koniec + zaciatok; j++)
                        {
                            // Columns 0 to 2 of USERBLOCK row i are overwritten; columns 3 to 11
                            // keep whatever that row already holds.
                            Galsavel.FormMain.USERBLOCK[i, 0] = channel1.ToString();
                            Galsavel.FormMain.USERBLOCK[i, 1] = addresa;
                            Galsavel.FormMain.USERBLOCK[i, 2] = j.ToString();
                            // Each line has 12 fields; the load handler reads only the first 11.
                            file.WriteLine(Galsavel.FormMain.USERBLOCK[i, 0] + ";" + Galsavel.FormMain.USERBLOCK[i, 1] + ";" + Galsavel.FormMain.USERBLOCK[i, 2] + ";" + Galsavel.FormMain.USERBLOCK[i, 3] + ";" + Galsavel.FormMain.USERBLOCK[i, 4] + ";" + Galsavel.FormMain.USERBLOCK[i, 5] + ";" + Galsavel.FormMain.USERBLOCK[i, 6] + ";" + Galsavel.FormMain.USERBLOCK[i, 7] + ";" + Galsavel.FormMain.USERBLOCK[i, 8] + ";" + Galsavel.FormMain.USERBLOCK[i, 9] + ";" + Galsavel.FormMain.USERBLOCK[i, 10] + ";" + Galsavel.FormMain.USERBLOCK[i, 11]);
                        }
                      }
                      catch {}
                    }
                    file.Close();
                }
                finally
                {
                    Monitor.Exit(this);
                }
                    }
            }

        /// <summary>
        /// Removes the row holding the current cell, with the same disconnect and reconnect while
        /// reading.
        /// </summary>
        private void removeSelectedBlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

           // Runs only when the current row index is inside the grid and the grid has more than
           // one row; the if and else below both belong to this condition.
           if (DgUserBlocks.CurrentCellAddress.Y < DgUserBlocks.Rows.Count & !(DgUserBlocks.Rows.Count.ToString() == "1"))
               if (ReadingTimer.Enabled)
                   {
                       BtDisconnect_Click(sender, e); DgUserBlocks.Rows.RemoveAt(DgUserBlocks.CurrentCellAddress.Y); BtConnect_Click(sender, e);
                   }
               else
                   {
                       DgUserBlocks.Rows.RemoveAt(DgUserBlocks.CurrentCellAddress.Y);
                   }
            }
            catch{}
            
        }

        /// <summary>
        /// Same as the dataGridView4 double-click, but an empty cell or missing row is swallowed
        /// and no dialog opens.
        /// </summary>
        private void editSelectedValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
            celly = dataGridView4.CurrentCellAddress.Y;
            celladdress = dataGridView4.Rows[celly].Cells[0].Value.ToString();
            cellregister = dataGridView4.Rows[celly].Cells[1].Value.ToString();
            celldeci = dataGridView4.Rows[celly].Cells[3].Value.ToString();
            cellname = dataGridView4.Rows[celly].Cells[2].Value.ToString();
            channel = channel1;
            FormSetRegisterdec dlg = new FormSetRegisterdec();
            dlg.Show();
            }catch{}
        }

        private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://" + Galsavel.FormMain.COMCHANNEL[channel1, 1]);
        }

        /// <summary>
        /// Same action as double-clicking LvModulControl.
        /// </summary>
        private void modbusSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
            showform(LvModulControl.SelectedIndices[0] + Convert.ToInt32(TbStartAddress.Text), sender, e);
            }catch
            {}
        }

        /// <summary>
        /// Frees the designer's components container when disposing, then lets the base Form
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
