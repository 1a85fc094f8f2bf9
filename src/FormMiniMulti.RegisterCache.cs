/*
 * Reads and writes entries in the shared block tables held on Galsavel.FormMain. Register copies
 * one register's numeric and text value out of the channel's Blocks, taking the block whose header
 * address matches and whose range covers the register. Popis writes a status string into, or
 * removes, the FormResume block whose header names the channel and address. Each lookup stops at
 * the first match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
	public partial class FormMiniMulti : System.Windows.Forms.Form
	{
		private class Register
		{
			int channel;
			int adress;
			int register;
			long longvalue;
			String stringvalue;

			/// <summary>
			/// If no block matches, LongValue stays 0 and StringValue stays null.
			/// </summary>
			public Register(int kanal, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				this.channel = kanal;
				
					// Each block is laid out as row 0 header: [0,0] device address, [0,1] first
					// register, [0,2] last offset. Row 1 holds the numeric values and row 2 the
					// text values.
					foreach (long[,] EgyBlokk in Galsavel.FormMain.Blocks[channel])
					{

						if (EgyBlokk[0, 0] == Convert.ToInt64(adress))
						{
							// The range is inclusive at both ends: with first register 100 and
							// last offset 5, registers 100 to 105 match, and register 103 reads
							// column 3.
							if (EgyBlokk[0, 1] <= register & register <= EgyBlokk[0, 2] + EgyBlokk[0, 1])
							{
								longvalue = EgyBlokk[1, register - EgyBlokk[0, 1]];
								stringvalue = EgyBlokk[2, register - EgyBlokk[0, 1]].ToString();
								return;
							}
						}
					}
			}

			/// <summary>
			/// Unlike the constructor, a miss here leaves the previously read values in place.
			/// </summary>
			public void Update(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				foreach (long[,] EgyBlokk in Galsavel.FormMain.Blocks[channel])
				{

					if (EgyBlokk[0, 0] == Convert.ToInt64(adress))
					{
						if (EgyBlokk[0, 1] <= register & register <= EgyBlokk[0, 2] + EgyBlokk[0, 1])
						{
							longvalue = EgyBlokk[1, register - EgyBlokk[0, 1]];
							stringvalue = EgyBlokk[2, register - EgyBlokk[0, 1]].ToString();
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

		}

		private class Popis
		{
			int channel;
			int adress;
			string statusvalue;
			int statusindex;
			public Popis() { }

			public void Update(int kanal, int adress, string statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;
				this.channel = kanal;
				foreach (string[,] EgyBlokk in Galsavel.FormMain.FormResume)
				{
					// Channel and address are compared as their decimal text against the header
					// cells.
					if (EgyBlokk[0, 0] == kanal.ToString())
					{
						if (EgyBlokk[0, 1] == adress.ToString())
						{
							// The status goes into row 2 at column statusindex.
							EgyBlokk[2, statusindex] = statusvalue;
							return;
						}
					}
				}
			}
			public void Remove(int kanal, int adress)
			{

				this.adress = adress;
				this.channel = kanal;
				foreach (string[,] EgyBlokk in Galsavel.FormMain.FormResume)
				{
					if (EgyBlokk[0, 0] == kanal.ToString())
					{
						if (EgyBlokk[0, 1] == adress.ToString())
						{
							// Returning right after the removal keeps the loop from continuing
							// over the changed collection.
							Galsavel.FormMain.FormResume.Remove(EgyBlokk);
							return;
						}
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

		}


	}
}
