using System;
using System.Collections;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
	public partial class FormTransferChannel : Form
	{
		// Channel and station of the module window that is being opened, read by the module windows.
		public static int kanal;
		public static int adress;
		// Channel whose blocks the Register class reads.
		public static int channel;
		public static SerialClientUpdateChannel[] mSerialChannel = new SerialClientUpdateChannel[10];
		public static TcpClientUpdateChannel[] mTCPChannel = new TcpClientUpdateChannel[10];
		public static int[] kapacita = new int[10];
		// The cell of the address view that FormSetRegisterdec edits.
		public static string celladdress;
		public static string cellregister;
		public static string celldeci;
		public static string cellname;
		public static int celly;

		private int channel1;
		private int scanadres;
		private int startaddress;
		private int endaddress;
		private int splitfile = 50;
		private int reportlines;
		private int reportfiles;
		private string reportfile;
		private string[,] Description;
		private ModbusUpdateDriver mDriver;
		private Int64CommunicationVariable mStatus;
		private UpdaterItem mStatusItem;

		public FormTransferChannel(int channel)
		{
			channel1 = channel;
			InitializeComponent();
			mDriver = new ModbusUpdateDriver();
			this.Text = Galsavel.FormMain.COMCHANNEL[channel1, 0] + " " + Galsavel.FormMain.COMCHANNEL[channel1, 1];
			this.Location = new System.Drawing.Point(Convert.ToInt32(Galsavel.FormMain.SAVEDATA[75]), Convert.ToInt32(Galsavel.FormMain.SAVEDATA[77]));
			this.Size = new System.Drawing.Size(Convert.ToInt32(Galsavel.FormMain.SAVEDATA[79]), Convert.ToInt32(Galsavel.FormMain.SAVEDATA[81]));
			TbStartAddress.Text = Galsavel.FormMain.SAVEDATA[83];
			TbEndAddress.Text = Galsavel.FormMain.SAVEDATA[85];
			TbDiscardAfter.Text = Galsavel.FormMain.SAVEDATA[87];
			maskedTextBox1_Leave(this, EventArgs.Empty);
			TbTransferChannelReportFolder.Text = Galsavel.FormMain.SAVEDATA[89];
			CbInterval.Text = Galsavel.FormMain.SAVEDATA[95];
			TbTimeout.Text = Galsavel.FormMain.SAVEDATA[97];
			BtSaveSettings_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Opens the channel of its kind with the settings it was made with, binds mDriver to it
		/// and starts reading. A channel that is already open is used as it is.
		/// </summary>
		private void BtConnect_Click(object sender, EventArgs e)
		{
			try
			{
				if (Galsavel.FormMain.COMCHANNEL[channel1, 0] == "Serial")
				{
					if (mSerialChannel[channel1] == null)
					{
						mSerialChannel[channel1] = new SerialClientUpdateChannel();
						mSerialChannel[channel1].OpenParameters = new SerialClientOpenParameters(Galsavel.FormMain.SAVEDATA[17], Convert.ToInt32(Galsavel.FormMain.SAVEDATA[19]),
							(Parity)Enum.Parse(typeof(Parity), Galsavel.FormMain.SAVEDATA[21]), (StopBits)Enum.Parse(typeof(StopBits), Galsavel.FormMain.SAVEDATA[23]), Convert.ToInt32(Galsavel.FormMain.SAVEDATA[25]));
						mSerialChannel[channel1].Open();
					}
					mDriver.AssociatedChannel = mSerialChannel[channel1];
				}
				else
				{
					if (mTCPChannel[channel1] == null)
					{
						// A TCP gate and a TCP module differ only in their stored port.
						int port = Convert.ToInt32(Galsavel.FormMain.SAVEDATA[Galsavel.FormMain.COMCHANNEL[channel1, 0] == "TCP Gate" ? 27 : 31]);
						mTCPChannel[channel1] = new TcpClientUpdateChannel();
						mTCPChannel[channel1].OpenParameters = new TcpClientOpenParameters(Galsavel.FormMain.COMCHANNEL[channel1, 1], port, Galsavel.FormMain.COMCHANNEL[channel1, 1], port);
						mTCPChannel[channel1].Open();
					}
					mDriver.AssociatedChannel = mTCPChannel[channel1];
				}
				mDriver.InitDriver(null);
				StartReading();
			}
			catch (Exception er)
			{
				mSerialChannel[channel1] = null;
				mTCPChannel[channel1] = null;
				MessageBox.Show(er.Message, "Connect");
			}
		}

		private void BtDisconnect_Click(object sender, EventArgs e)
		{
			StopReading();
			if (mSerialChannel[channel1] != null) mSerialChannel[channel1].Close();
			if (mTCPChannel[channel1] != null) mTCPChannel[channel1].Close();
			mSerialChannel[channel1] = null;
			mTCPChannel[channel1] = null;
		}

		private void StartReading()
		{
			ReadingTimer.Enabled = true;
		}

		private void StopReading()
		{
			ReadingTimer.Enabled = false;
		}

		/// <summary>
		/// Reads every block of both grids into FormMain.Blocks[channel1], counts OK and errors in
		/// the grids, fills the address view and writes the report lines.
		/// </summary>
		private void ReadingTimer_Tick(object sender, EventArgs e)
		{
			ArrayList blocks = new ArrayList();
			foreach (DataGridView grid in new DataGridView[] { DgFormBlocks, DgUserBlocks })
			{
				for (int i = 0; i < grid.Rows.Count - 1; i++)
				{
					DataGridViewRow row = grid.Rows[i];
					try
					{
						int address = Convert.ToInt32(row.Cells[0].Value);
						int start = Convert.ToInt32(row.Cells[1].Value);
						int length = Convert.ToInt32(row.Cells[2].Value);
						long[,] block = ReadBlock(address, start, length);
						if (block == null)
						{
							row.Cells[4].Value = Convert.ToInt64(row.Cells[4].Value) + 1;
							continue;
						}
						row.Cells[3].Value = Convert.ToInt64(row.Cells[3].Value) + 1;
						blocks.Add(block);
					}
					catch
					{
						row.Cells[4].Value = Convert.ToInt64(row.Cells[4].Value) + 1;
					}
				}
			}
			Galsavel.FormMain.Blocks[channel1] = blocks;
			kapacita[channel1] = blocks.Count;
			FillAddressView(blocks);
		}

		/// <summary>
		/// Reads one block: row 0 holds the address, the first register and the last offset, rows 1
		/// and 2 the values by offset from the first register. Register N is at Modbus address N-1.
		/// Null when the station does not answer.
		/// </summary>
		private long[,] ReadBlock(int address, int start, int length)
		{
			mStatus = new Int64CommunicationVariable("Block", "", ValueAccess.ReadOnly, 0, Guid.Empty);
			Int64CommunicationVariable[] values = new Int64CommunicationVariable[length];
			UpdaterItemsList itemslist = new UpdaterItemsList();
			for (int i = 0; i < length; i++)
			{
				ModbusHWAddress hw = new ModbusHWAddress();
				hw.StationNumber = Convert.ToByte(address);
				hw.AnalogType = AnalogType.HoldingRegister;
				hw.ReadFunctionCode = FunctionCode.ReadHoldingRegistersCode;
				hw.ReadStartingAddress = start - 1 + i;
				hw.ReadQuantityInputs = length - i;
				values[i] = i == 0 ? mStatus : new Int64CommunicationVariable(Convert.ToString(i), "", ValueAccess.ReadOnly, 0, Guid.Empty);
				values[i].CommunicationParameters = hw;
				UpdaterItem item = new UpdaterItem(values[i]);
				if (i == 0) mStatusItem = item;
				itemslist.Add(item);
			}
			mDriver.RegisterData(itemslist);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attr;
			long[,] block = new long[3, Math.Max(length + 1, 3)];
			block[0, 0] = address;
			block[0, 1] = start;
			block[0, 2] = length - 1;
			for (int i = 0; i < length; i++)
			{
				block[1, i] = values[i].GetInt64(ValueSelection.OriginalValue, out attr, ValueTransformation.FromIntegerScaling);
				if (attr.Quality != Quality.Default) return null;
				block[2, i] = block[1, i];
			}
			return block;
		}

		private void FillAddressView(ArrayList blocks)
		{
			channel = channel1;
			int rows = 0;
			string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			foreach (long[,] block in blocks)
			{
				for (int r = 0; r <= block[0, 2]; r++)
				{
					int address = (int)block[0, 0];
					int register = (int)(block[0, 1] + r);
					Register value = new Register(address, register);
					if (rows == dataGridView4.Rows.Count) dataGridView4.Rows.Add();
					DataGridViewRow row = dataGridView4.Rows[rows++];
					row.Cells[0].Value = address;
					row.Cells[1].Value = register;
					row.Cells[2].Value = RegisterName(address, register);
					row.Cells[3].Value = value.LongValue;
					if (TbTransferChannelReportFolder.Text != "")
						WriteLineToReport(time + ";" + address + ";" + register + ";" + value.LongValue);
				}
			}
			while (dataGridView4.Rows.Count > rows) dataGridView4.Rows.RemoveAt(rows);
		}

		/// <summary>
		/// The name of a register from the description files loaded into FormMain.ModulDesc.
		/// </summary>
		private string RegisterName(int address, int register)
		{
			foreach (string[,] desc in Galsavel.FormMain.ModulDesc)
			{
				if (desc[0, 0] == channel1.ToString() && desc[0, 1] == address.ToString())
				{
					for (int i = 1; i < desc.GetLength(0); i++)
					{
						if (desc[i, 0] == register.ToString()) return desc[i, 1];
					}
				}
			}
			return "";
		}

		/// <summary>
		/// Appends a line to the report file in the report folder; after splitfile lines a new
		/// file is started.
		/// </summary>
		private void WriteLineToReport(string dataToShow)
		{
			if (reportfile == null || reportlines >= splitfile)
			{
				// The file count keeps apart files started within one millisecond.
				reportfile = TbTransferChannelReportFolder.Text + "\\Report_" + channel1 + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + ++reportfiles + ".txt";
				reportlines = 0;
			}
			File.AppendAllText(reportfile, dataToShow + Environment.NewLine);
			reportlines++;
		}

		/// <summary>
		/// Takes the search range from the window, connects, and lists each address of the range
		/// with the type code it answers in holding register 0 (Register 1).
		/// </summary>
		private void scan()
		{
			startaddress = Convert.ToInt32(TbStartAddress.Text);
			endaddress = Convert.ToInt32(TbEndAddress.Text);
			BtConnect_Click(this, EventArgs.Empty);
			for (int a = startaddress; a <= endaddress; a++)
			{
				long[,] block = ReadBlock(a, 1, 1);
				LvModulControl.Items.Add(a + ": " + (block == null ? "no answer" : block[1, 0].ToString()));
			}
		}

		private void ColumnAutosize()
		{
			DgFormBlocks.AutoResizeColumns();
			DgUserBlocks.AutoResizeColumns();
			dataGridView4.AutoResizeColumns();
		}
	}
}
