using System;
using System.Windows.Forms;
using Galsavel;


namespace Caldelio {
	public partial class FormTransferChannel : Form {
		private delegate void StopReadingDelegate();
		private delegate void WriteLineToReportDelegate(string dataToShow);
		private class Register {
			private int adress;
			private int register;
			
			private long longvalue;
			private string stringvalue;
			
			public Register(int adress, int register){
				this.adress = adress;
				this.register = register;
				
				// The first matching block wins. If no block matches, LongValue stays 0 and
				// StringValue stays null.
				foreach (long [,] line in FormMain.Blocks[channel]) {
					if (line[0,0] == Convert.ToInt64(adress)){
						// Row 0 of a block holds the address, the first register and the last offset. Rows
						// 1 and 2 hold the values, indexed by offset from the first register.
						if (line[0,1] <= register & register <= line[0,2] + line[0,1] ){
							longvalue = line[1, register - line[0,1]];
							stringvalue = Convert.ToString(line[2, register - line[0,1]]);
							return;
						}
					}
				}
			}
			
			public long LongValue {
				get {
					return longvalue;
				}
			}
			public string StringValue {
				get {
					return stringvalue;
				}
			}
		}
	}
}
