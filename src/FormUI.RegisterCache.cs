namespace Caldelio
{
	using System;
	using System.Windows.Forms;
	using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
	using ESG.RcWare.SCADA.Runtime.Shared;
	using ESG.RcWare.SCADA.Runtime.Shared.Data;

public partial class FormUI : Form
{
		/// <summary>
		/// Shared by every FormUI instance because it is static; holds 138 entries.
		/// </summary>
		public static long[] SCHEDULE = new long[138];

		/// <summary>
		/// Looks up one register's value in the polled blocks. Each block keeps its header in row
		/// 0: column 0 is the device address, column 1 the first register, column 2 the last offset. Row 1
		/// holds numeric values and row 2 text values, both indexed by register minus the first
		/// register.
		/// </summary>
		private class Register
		{
			public Register(int kanal, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				channel = kanal;	
				// Only the first matching block is used, even if later blocks also cover the
				// register.
				foreach (long[,] block in Galsavel.FormMain.Blocks[channel])
				{
					if (block[0, 0] == Convert.ToInt64(adress))
					{
						// Both ends are inclusive, so a block starting at 100 with last offset 10 accepts
						// 100 to 110, and register 105 reads column 5. If no block matches, the
						// old values stay as they were.
						if (block[0, 1] <= register & register <= (block[0, 2] + block[0, 1]) )
						{
							longvalue = block[1, register - block[0, 1]];
							stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
							return;
						}
					}
				}
			}
			/// <summary>
			/// Repeats the constructor's lookup without changing the stored channel. On a miss,
			/// LongValue and StringValue keep the result of the previous lookup.
			/// </summary>
			public void Update(int channel, int adress, int register)
			{
			this.adress = adress;
			this.register = register;

			foreach (long[,] block in Galsavel.FormMain.Blocks[channel])
				{
					if (block[0, 0] == Convert.ToInt64(adress))
					{
						if (block[0, 1] <= register & register <= (block[0, 2] + block[0, 1]))
						{
							longvalue = block[1, register - block[0, 1]];
							stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
							return;
						}
					}
				}
			}
			public long LongValue
			{
				get
				{                     
					return longvalue;
				}
			}
			public string StringValue
			{
				get
				{
					return stringvalue;
				}
			}
			private int channel, adress, register;
			private long longvalue;
			private string stringvalue;
		}
		/// <summary>
		/// Edits the shared summary list, where row 0 of each entry holds the channel and address
		/// as text.
		/// </summary>
		private class Popis
		{
			public Popis()
			{
						
			}
			public void Update(int kanal, int adress, string statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;

				channel = kanal;
				foreach (string[,] block in Galsavel.FormMain.FormResume)

					if (block[0, 0] == kanal.ToString())
					{
						if (block[0, 1] == adress.ToString())
						{
							// Writes the status into row 2 of the first matching entry only.
							// Nothing happens if no entry matches.
							block[2, statusindex] = statusvalue;
							return;

						}
					}
			}
			public void Remove(int kanal, int adress)
			{			
				this.adress = adress;
			

				channel = kanal;
				foreach (string[,] block in Galsavel.FormMain.FormResume)

					if (block[0, 0] == kanal.ToString())
					{
						if (block[0, 1] == adress.ToString())
						{

							// Removing an item changes the list, so the return right after it is
							// needed to end the loop before the enumerator is used again.
							Galsavel.FormMain.FormResume.Remove(block);
							return;

						}
					}
			}
			public string StringValue
			{
				get
				{
					return statusvalue;
				}
			}

			private int channel, adress;
			private string statusvalue;

			private int statusindex;
		}
	}
}
