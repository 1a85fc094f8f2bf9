/*
 * Caches a device register value and a status text for FormUC300 by reading and writing
 * collections shared on Galsavel.FormMain. Register searches one channel's block list for the
 * block whose header address matches and whose register range covers the requested register, then
 * copies out its number and that number as text. Popis writes a status string into, or removes,
 * the FormResume entry keyed by channel and address. Their fields hold only the last lookup or
 * write, so later changes to the shared collections show up only after another call.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUC300 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Because this array is static, every FormUC300 shares the same 138 longs, and all of them
        /// start at 0.
        /// </summary>
        public static long[] SCHEDULE=new long[138];

        #region Private class
        /// <summary>
        /// The constructor and Update copy the value at lookup time, so LongValue does not follow
        /// later changes in Blocks until Update is called again.
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private Int64 longvalue;
            private String stringvalue;
            //-----------------------------------------------------------
            public Register(int kanal, int adress, int register) 
            {
                this.adress = adress;
                this.register = register;
                channel=kanal;
                // The first block that matches both the address and the range wins, and the loop
                // stops there. If no block matches, longvalue stays 0 and stringvalue stays null.
                foreach(Int64[,] array in Galsavel.FormMain.Blocks[channel])
                {
                    if (array[0,0] == Convert.ToInt64(adress)) 
                    {
                        // The upper bound is first + last offset, the last register the block holds.
                        // Both sides of & are always evaluated.
                        if ((array[0,1] <= register) & (register <= array[0,2] + array[0,1])) 
                        {
                            // Row 0 is the block header: [0,0] is the device address, [0,1] the
                            // first register and [0,2] the last offset. Values sit in row 1 and
                            // their text in row 2, indexed by offset from the first register, e.g.
                            // first 100, asked 103 gives column 3.
                            longvalue = array[1,register - array[0,1]];	
                            stringvalue = Convert.ToString(array[2,register - array[0,1]]);
                            return;
                        }				
                    }
		        }
	        }
            //-----------------------------------------------------------
            public void Update(int channel, int adress, int register) 
            {
                this.adress = adress;
                this.register = register;
                // Update searches with the channel argument but leaves the channel field as the
                // constructor set it. If no block matches, the values from the previous lookup
                // remain instead of being cleared.
                foreach(Int64[,] array in Galsavel.FormMain.Blocks[channel]) 
                {
                    if (array[0,0] == Convert.ToInt64(adress)) 
                    {
                        // This is the same range test as in the constructor. For example, a first
                        // register of 100 and a last offset of 5 accept registers 100 through 105.
                        if ((array[0,1] <= register) & (register <= array[0,2] + array[0,1])) 
                        {
                            longvalue = array[1,register - array[0,1]];
                            stringvalue = Convert.ToString(array[2,register - array[0,1]]);
                            return;
                        }					
                    }
                }
            }
            //-----------------------------------------------------------
            public Int64 LongValue { get {return longvalue; } }
            /// <summary>
            /// This is the decimal text of the row-2 number, or null if no block has ever matched.
            /// </summary>
            public String StringValue { get { return stringvalue; } }
        }
        //-------------------------------------------------------------------------------
        private class Popis
        {
            /// <summary>
            /// Popis does its real work on FormResume. Row 0 of each entry holds the channel and
            /// the address as text, and row 2 holds the status texts, indexed by statusindex.
            /// </summary>
            private int channel;
            private int adress;
            private String statusvalue;
            private int statusindex;
            //-----------------------------------------------------------
            public Popis()
            {
            }
            //-----------------------------------------------------------
            public void Update(int kanal, int adress, String statusvalue, int statusindex) 
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                channel=kanal;
                // The fields are set before the search, so StringValue returns the new status even
                // when no entry matches and nothing is written.
                foreach (string[,] array in Galsavel.FormMain.FormResume)
                {
                    // Keys are compared as strings, so channel 3 matches only the text "3", not
                    // "03".
                    if (array[0,0] == kanal.ToString())
                    {
                        if (array[0,1] == adress.ToString()) 
                        {
                            // statusindex must be a valid column of row 2. Only the first matching
                            // entry is changed.
                            array[2,statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
        //-----------------------------------------------------------
        public void Remove(int kanal, int adress) 
        {
            this.adress = adress;
            channel=kanal;
            foreach (string[,] array in Galsavel.FormMain.FormResume) 
            {
                if (array[0,0] == kanal.ToString())
                {
                    if (array[0,1] == adress.ToString()) 
                    {
                        // Returning straight after Remove ends the loop, so enumeration does not
                        // continue over the changed collection. Only the first match is removed.
                        Galsavel.FormMain.FormResume.Remove(array);
                        return;
                    }
                }
            }
        }
        //-----------------------------------------------------------
        public String StringValue { get { return statusvalue; } }
        //-----------------------------------------------------------
        }
        #endregion
    }
}
