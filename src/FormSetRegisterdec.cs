/*
 * Dialog that writes one holding register chosen in the channel window's address view. Its fields
 * copy FormTransferChannel's static channel and cell values when the form is built, so later
 * changes to those statics do not reach it. The click handler builds its own driver over that
 * channel, reads the register for its attributes, writes the typed value and closes.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
	/// <summary>
	/// Sets one register of the channel window's address view: the cell that FormTransferChannel
	/// left in celladdress, cellregister, cellname and celldeci.
	/// </summary>
	public class FormSetRegisterdec : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label LbRegister;
		private System.Windows.Forms.TextBox TbValue;
		private System.Windows.Forms.Button BtSet;
		// The channel and cell of the window that opened this one, kept while other channel windows
		// poll or open their own.
		private int channel = FormTransferChannel.channel;
		private string address = FormTransferChannel.celladdress, register = FormTransferChannel.cellregister;

		public FormSetRegisterdec()
		{
			InitializeComponent();
			LbRegister.Text = FormTransferChannel.celladdress + " / " + FormTransferChannel.cellregister + "  " + FormTransferChannel.cellname;
			TbValue.Text = FormTransferChannel.celldeci;
		}

		private void InitializeComponent()
		{
			this.LbRegister = new System.Windows.Forms.Label();
			this.TbValue = new System.Windows.Forms.TextBox();
			this.BtSet = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.LbRegister.Location = new System.Drawing.Point(10, 10);
			this.LbRegister.Size = new System.Drawing.Size(220, 20);
			this.TbValue.Location = new System.Drawing.Point(10, 35);
			this.TbValue.Size = new System.Drawing.Size(120, 20);
			this.BtSet.Location = new System.Drawing.Point(140, 33);
			this.BtSet.Text = "Set";
			this.BtSet.Click += new System.EventHandler(this.BtSet_Click);
			this.ClientSize = new System.Drawing.Size(240, 70);
			this.Controls.Add(this.LbRegister);
			this.Controls.Add(this.TbValue);
			this.Controls.Add(this.BtSet);
			this.AcceptButton = this.BtSet;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Set register";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Writes the value to the register through the open channel of the address view; Register N
		/// is at Modbus address N-1.
		/// </summary>
		private void BtSet_Click(object sender, EventArgs e)
		{
			try
			{
				ModbusUpdateDriver mDriver = new ModbusUpdateDriver();
				// Any channel kind other than Serial takes the TCP channel of that index.
				if (Galsavel.FormMain.COMCHANNEL[channel, 0] == "Serial")
					mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
				else
					mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
				mDriver.InitDriver(null);
				Int64CommunicationVariable mStatus = new Int64CommunicationVariable(FormTransferChannel.cellname, "", ValueAccess.ReadWrite, 0, Guid.Empty);
				ModbusHWAddress hw = new ModbusHWAddress();
				hw.StationNumber = Convert.ToByte(address);
				hw.AnalogType = AnalogType.HoldingRegister;
				hw.ReadFunctionCode = FunctionCode.ReadHoldingRegistersCode;
				// Register text "5" gives Modbus address 4; a non-numeric register string throws
				// and lands in the catch.
				hw.ReadStartingAddress = Convert.ToInt32(register) - 1;
				hw.ReadQuantityInputs = 1;
				hw.WriteFunctionCode = FunctionCode.WriteMultipleRegistersCode;
				hw.WriteStartingAddress = Convert.ToInt32(register) - 1;
				mStatus.CommunicationParameters = hw;
				UpdaterItem mStatusItem = new UpdaterItem(mStatus);
				UpdaterItemsList list = new UpdaterItemsList();
				list.Add(mStatusItem);
				mDriver.RegisterData(list);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes attr;
				mStatus.GetInt64(ValueSelection.OriginalValue, out attr, ValueTransformation.FromIntegerScaling);
				// Convert.ToInt64 throws FormatException for text such as 12.5 or an empty box,
				// and the catch turns that into the message while the form stays open.
				mStatus.SetInt64Value(ValueSelection.RequestedValue, Convert.ToInt64(TbValue.Text), attr, ValueTransformation.FromIntegerScaling);
				mDriver.WriteItem(mStatusItem);
				this.Close();
			}
			catch
			{
				// Every exception, including a failed read or write or a station number above 255,
				// shows this same message.
				MessageBox.Show("Bad format of value!", "Bad format of value!", MessageBoxButtons.OK);
			}
		}
	}
}
