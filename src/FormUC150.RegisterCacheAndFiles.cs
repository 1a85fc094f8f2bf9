/*
 * Caches single register values from the shared per-channel block tables and edits or drops
 * entries in the shared resume tables. It also lets the user save every device register to a list
 * file or write such a file back. Register and Popis both search collections held by
 * Galsavel.FormMain: they match a table by its header row, then read or write one cell. The save
 * and load handlers step through register indexes 0 to 136. Each time they call
 * CreateAndRegisterVariables, so mStatusItem and mStatus refer to that register before the driver
 * reads or writes it. The two radio-button handlers act only while playregulatorset is 1.
 */
namespace Caldelio
{
	#region " Using... "

	using System;
	using System.Windows.Forms;
	using System.Threading;

	using System.IO;
	using ESG.RcWare.SCADA.Runtime.Shared;
	using ESG.RcWare.SCADA.Runtime.Shared.Data;
	using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
	using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
	using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

	#endregion

	public partial class FormUC150 : Form
	{
		#region " Class members... "

		#region " Block "

		/// <summary>
		/// Holds one register's value, copied from the first block table of the channel whose
		/// address matches and whose range covers the register. If no table matches, the values
		/// keep what they had, which is 0 and null after construction.
		/// </summary>
		private class Register
		{
			//premenne
			int channel;
			int adress;
			int register;
			long longvalue;
			string stringvalue;

			//konstruktor
			public Register(int kanal, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				channel = kanal;


				// Each block table has a header row: [0,0] is the device address, [0,1] the first
				// register, [0,2] the last offset. Row 1 holds numeric values and row 2 text values,
				// both indexed from the first register. For example, first register 10 and
				// register 13 read column 3.
				foreach (long[,] PoleTable in Galsavel.FormMain.Blocks[channel])
				{
                    

                    if (PoleTable[0, 0] == System.Convert.ToInt64(adress))
					{

						// Both bounds are inclusive: first register 10 and offset 5 accept
						// registers 10 to 15.
						if (PoleTable[0, 1] <= register & register <= PoleTable[0, 2] + PoleTable[0, 1])
						{

							longvalue = PoleTable[1, register - PoleTable[0, 1]];
							// The text value is the decimal form of the long stored in row 2.
							stringvalue = System.Convert.ToString(PoleTable[2, register - PoleTable[0, 1]]);
							// Only the first matching table is used.
							break;
						}

					}
				}


			}


			//metoda update
			public void Update(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;



				// Unlike the constructor, this stores nothing in the channel field. The lookup is
				// otherwise the same, and a miss leaves the previous values in place.
				foreach (long[,] PoleTable in Galsavel.FormMain.Blocks[channel])
				{

					if (PoleTable[0, 0] == System.Convert.ToInt64(adress))
					{

						if (PoleTable[0, 1] <= register & register <= PoleTable[0, 2] + PoleTable[0, 1])
						{

							longvalue = PoleTable[1, register - PoleTable[0, 1]];
							stringvalue = System.Convert.ToString(PoleTable[2, register - PoleTable[0, 1]]);
							break;
						}

					}
				}


			}


			//metoda LongValue
			public long LongValue
			{
				get
				{
					return (longvalue);
				}

			}

			//metoda StringValue
			public string StringValue
			{
				get
				{
					return (stringvalue);
				}

			}




		}

		#endregion

		#region " Resume "

		/// <summary>
		/// Tracks one status entry and mirrors it into the shared resume tables, whose header row
		/// holds channel and address as text.
		/// </summary>
		private class Popis
		{
			//premenne
			int channel;
			int adress;
			string statusvalue;
			int statusindex;

			//konstruktor
			public Popis()
			{


			}

			//metoda update
			public void Update(int kanal, int adress, string statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;



				channel = kanal;


				foreach (String[,] PoleTable in Galsavel.FormMain.FormResume)
				{


					// Matching is by string, so channel 3 matches only the text "3". If no table
					// has this channel and address, nothing is written.
					if (PoleTable[0, 0] == kanal.ToString())
					{

						if (PoleTable[0, 1] == adress.ToString())
						{
							// Writes row 2 at the status index; an index past the table width
							// throws.
							PoleTable[2, statusindex] = statusvalue;


							break;
						}

					}
				}


			}


			//metoda remove
			public void Remove(int kanal, int adress)
			{

				this.adress = adress;

                channel = kanal;


				foreach (String[,] PoleTable in Galsavel.FormMain.FormResume)
				{

                    if (PoleTable[0, 0] == kanal.ToString())
					{

						if (PoleTable[0, 1] == adress.ToString())
						{
							// Stopping right after Remove keeps the loop from going on over the
							// collection it has just changed. Only the first matching table is
							// removed.
							Galsavel.FormMain.FormResume.Remove(PoleTable);
							


							break;
						}

					}
				}


			}



			//metoda StringValue
			public string StringValue
			{
				get
				{
					return (statusvalue);
				}

			}

		}

		#endregion

        public static long[] SCHEDULE = new long[138];

		#endregion

		/// <summary>
		/// Reads registers 0 to 136 from the device into a chosen file, one line per register as
		/// index;\tvalue;\t//description. The reading timer is off during the run and is turned
		/// back on at the end, also when the dialog is cancelled.
		/// </summary>
		private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
		{




			//Vypneme Timer a spustim ulozenie registra
			ReadingTimer.Enabled = false;
			saveFileDialog1.FileName = "";
			saveFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
			DialogResult result1 = saveFileDialog1.ShowDialog();

			if (result1 == DialogResult.OK)
			{
				try
				{
					toolStripStatusLabel1.Text = "Creating set up...";
					toolStripProgressBar1.Visible = true;
					this.Refresh();

					// Descriptions come from the module's .ddf file in the folder held in
					// SAVEDATA[43]. Two lines are read first, so the file's third line goes with
					// register 0.
					StreamReader sr = new System.IO.StreamReader(Galsavel.FormMain.SAVEDATA[43] + "\\" + LbModul.Text + ".ddf");
					string ddfLine = sr.ReadLine();
					ddfLine = sr.ReadLine();

					Stream myStream = saveFileDialog1.OpenFile();
					StreamWriter sw = new System.IO.StreamWriter(myStream);

					for (int r = 0; r < 137; ++r)
					{
						CreateAndRegisterVariables(r);
						mDriver.UpdateItem(mStatusItem);
						RuntimeValueAttributes attributes;
						long a = mStatus.GetInt64(ValueSelection.Read, out attributes, ValueTransformation.Full);

						// If the .ddf runs out of lines, ReadLine returns null and the line simply
						// ends with //.
						sw.WriteLine(r.ToString() + ";\t" + a.ToString() + ";\t//" + sr.ReadLine());


						toolStripProgressBar1.Value = r;
					}
					sw.Close();
					sr.Close();
				}
				catch
				{
					// Any failure above, such as a missing .ddf, lands here, and the registers are
					// read again and written without descriptions.
					try
					{
						Stream myStream = saveFileDialog1.OpenFile();
						StreamWriter sw = new System.IO.StreamWriter(myStream);

						for (int r = 0; r < 137; ++r)
						{
							CreateAndRegisterVariables(r);
							mDriver.UpdateItem(mStatusItem);
							RuntimeValueAttributes attributes;
							long a = mStatus.GetInt64(ValueSelection.Read, out attributes, ValueTransformation.Full);

							sw.WriteLine(r.ToString() + ";\t" + a.ToString() + ";\t//");


							toolStripProgressBar1.Value = r;
						}
						sw.Close();

					}

					catch
					{
						string messageBoxText1 = "Creating error!";
						string caption1 = "Creating error!";
						MessageBoxButtons button1 = MessageBoxButtons.OK;
						DialogResult result = MessageBox.Show(messageBoxText1, caption1, button1);
						toolStripProgressBar1.Value = 0;
						

					}
				}
				{
					string messageBoxText1 = "Creating finished!";
					string caption1 = "Ctreating finished";
					MessageBoxButtons button1 = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(messageBoxText1, caption1, button1);
					toolStripProgressBar1.Value = 0;
				}
				toolStripProgressBar1.Visible = false;
			}
			ReadingTimer.Enabled = true;

		}

		/// <summary>
		/// Writes register values back from a list in the format the save handler produces. Each
		/// line is split on ';': field 0 is the register index and field 1 the value. So
		/// 5;\t123;\t//text writes 123 to register 5, since Convert.ToInt64 accepts the leading
		/// tab.
		/// </summary>
		private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
		{

			openFileDialog1.FileName = "";
			openFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";

			DialogResult result1 = openFileDialog1.ShowDialog();
			if (result1 == DialogResult.OK)
			{
				toolStripStatusLabel1.Text = "Reading block list and writing to memory...";
				toolStripProgressBar1.Visible = true;
				this.Refresh();

				Stream myStream = openFileDialog1.OpenFile();
				StreamReader sr = new System.IO.StreamReader(myStream);
				char[] orez = { ';' };

				bool failed = false;
				for (int r = 0; r < 137; ++r)
				{
					try
					{
						string line = sr.ReadLine();
						// A file shorter than 137 lines ends the loop early without marking
						// failure.
						if (line == null) break;
						string[] ddfLine = line.Split(orez);

						CreateAndRegisterVariables(System.Convert.ToInt32(ddfLine[0]));
						mDriver.UpdateItem(mStatusItem);
						RuntimeValueAttributes attributes;
						// The read fetches the attributes that the write below passes on with the
						// new value.
						long a = mStatus.GetInt64(ValueSelection.Read, out attributes, ValueTransformation.Full);

						a = System.Convert.ToInt64(ddfLine[1]);

						mStatus.SetInt64Value(ValueSelection.Write, a, attributes, ValueTransformation.Full);
						// A refused write marks failure, but the loop goes on with the next line.
						if (!mDriver.WriteItem(mStatusItem)) failed = true;

						toolStripProgressBar1.Value = r;
					}
					catch
					{
						// Any bad line ends the loop, because r becomes 137. Lines already
						// written stay written.
						failed = true;
						r = 137;
					}
				}
				sr.Close();
				{
					string messageBoxText1 = failed ? "Writing error! Restart this window!" : "Writing finished! Restart this window!";
					string caption1 = failed ? "Writing error" : "Writing finished";
					MessageBoxButtons button1 = MessageBoxButtons.OK;
					DialogResult result = MessageBox.Show(messageBoxText1, caption1, button1);
					toolStripProgressBar1.Value = 0;
				}
				toolStripProgressBar1.Visible = false;
				
			}
		}
		/// <summary>
		/// When playregulatorset is 1, calls SetMaskValue with mask 0x80, value 0x80 or 0x00, and
		/// 25. The choice follows RbRegTypeOnOff, not the sender.
		/// </summary>
		private void radioButton9_CheckedChanged(object sender, EventArgs e)
		{

			if (playregulatorset == 1)
			{
				if (RbRegTypeOnOff.Checked)
				{
					SetMaskValue(0x80, 0x80, 25);
				}
				else
				{
					SetMaskValue(0x80, 0x00, 25);
				}
			}
		}

		/// <summary>
		/// Same pattern with mask 0x04, following RbSymbolStateMediaState.
		/// </summary>
		private void RbSymbolStateMediaState_CheckedChanged(object sender, EventArgs e)
		{
			if (playregulatorset == 1)
			{
				if (RbSymbolStateMediaState.Checked)
				{
					SetMaskValue(0x04, 0x04, 25);
				}
				else
				{
					SetMaskValue(0x04, 0x00, 25);
				}
			}

		}

	}
}
