/*
 * Provides two nested helpers over FormMain's shared tables. Popis edits or drops an entry in the
 * FormResume collection of string grids, and Register reads one value from FormMain.Blocks for a
 * channel. Both find their target by matching an address (Popis also matches the channel) in the
 * header row, and stop at the first match. Neither copies the tables, so each call sees their
 * state at that moment.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUI450 : Form
    {
        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;
            public Popis()
            {
            }
            /// <summary>
            /// Writes statusvalue into row 2, column statusindex, of the first grid whose [0,0] and
            /// [0,1] hold the channel and address as text. If no grid matches, only the fields
            /// change.
            /// </summary>
            public void Update(int kanal, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = kanal;
                foreach (string[,] ar in Galsavel.FormMain.FormResume)
                {
                    if (ar[0, 0] == kanal.ToString())
                    {
                        if (ar[0, 1] == adress.ToString())
                        {
                            ar[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            public void Remove(int kanal, int adress)
            {
                this.adress = adress;
                this.channel = kanal;
                foreach (string[,] ar in Galsavel.FormMain.FormResume)
                {
                    if (ar[0, 0] == kanal.ToString())
                    {
                        if (ar[0, 1] == adress.ToString())
                        {
                            // The return ends the loop before it moves on over the collection it
                            // has just changed.
                            Galsavel.FormMain.FormResume.Remove(ar);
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

        /// <summary>
        /// Reads one register from FormMain.Blocks[channel]. Each block holds the address in [0,0],
        /// the first register in [0,1] and the last offset in [0,2]; values are in row 1. The channel must
        /// be a valid index into Blocks.
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            /// <summary>
            /// Picks the block list with the channel field set just above. Example: a block with
            /// [0,1]=100 and [0,2]=5 accepts registers 100 to 105, so register 103 reads column 3.
            /// If nothing matches, the values stay at 0 and null.
            /// </summary>
            public Register(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = kanal;
                foreach (long[,] ar in Galsavel.FormMain.Blocks[channel])
                {
                    if (ar[0, 0] == System.Convert.ToInt64(adress))
                    {
                        if ((ar[0, 1] <= register & register <= ar[0, 2] + ar[0, 1]))
                        {
                            longvalue = ar[1, register - ar[0, 1]];
                            // The string form comes from row 2 of the same column, not from the
                            // row-1 number.
                            stringvalue = System.Convert.ToString(ar[2, register - ar[0, 1]]);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Unlike the constructor, it does not store channel. When no block matches, it keeps
            /// the previous values instead of clearing them.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] ar in Galsavel.FormMain.Blocks[channel])
                {
                    if (ar[0, 0] == System.Convert.ToInt64(adress))
                    {
                        if ((ar[0, 1] <= register & register <= ar[0, 2] + ar[0, 1]))
                        {
                            longvalue = ar[1, register - ar[0, 1]];
                            stringvalue = System.Convert.ToString(ar[2, register - ar[0, 1]]);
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

    }
}
