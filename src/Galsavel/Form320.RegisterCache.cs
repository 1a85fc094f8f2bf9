/*
 * Reads and writes per-channel data that FormMain keeps for Form320. Register finds one register
 * value by channel, address and register number in the long[,] blocks of FormMain.Blocks, and
 * keeps that value and its string form. Popis sets a status text in, or removes, the string[,]
 * entries of FormMain.FormResume that match a channel and address. Both scan the shared collection
 * in order and act only on the first match.
 */
#region

using System;
using System.Windows.Forms;

#endregion

namespace Galsavel
{
    public partial class Form320 : Form
    {
        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;

            /// <summary>
            /// Initialisiert das Register.
            /// </summary>
            public Register(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                channel = kanal;

                // Row 0 of each block holds the address, the first register number and a count,
                // and rows 1 and 2 hold values indexed from that first register. Example: a block
                // whose row 0 is {5, 100, 10} matches address 5 and registers 100 to 110, and
                // register 103 reads column 3.
                foreach (long[,] matrix in FormMain.Blocks[channel])
                {
                    if (matrix[0, 0] == Convert.ToInt64(adress))
                        if (matrix[0, 1] <= register && register <= matrix[0, 2] + matrix[0, 1])
                        {
                            longvalue = matrix[1, register - matrix[0, 1]];
                            stringvalue = Convert.ToString(matrix[2, register - matrix[0, 1]]);
                            // If no block matches, both values stay at 0 and null.
                            return;
                        }
                }
            }

            /// <summary>
            /// Aktualisiert das Register.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                // Unlike the constructor, this uses the channel argument only for the lookup and
                // leaves the channel field unchanged; if no block matches, the previous values
                // remain.
                foreach (long[,] matrix in FormMain.Blocks[channel])
                {
                    if (matrix[0, 0] == Convert.ToInt64(adress))
                        if (matrix[0, 1] <= register && register <= matrix[0, 2] + matrix[0, 1])
                        {
                            longvalue = matrix[1, register - matrix[0, 1]];
                            stringvalue = Convert.ToString(matrix[2, register - matrix[0, 1]]);
                            return;
                        }
                }
            }

            public long LongValue
            {
                get { return longvalue; }
            }

            public string StringValue
            {
                get { return stringvalue; }
            }
        }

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
            /// Aktualisiert den Eintrag von FormResume mit dem Neuen Statustext.
            /// </summary>
            public void Update(int kanal, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                channel = kanal;

                // Channel and address are compared as decimal text with cells [0,0] and [0,1]. The
                // status is written to row 2 at statusindex, so that index must be within the row.
                // If no entry matches, nothing changes.
                foreach (string[,] form in FormMain.FormResume)
                {
                    if (form[0, 0] == kanal.ToString())
                        if (form[0, 1] == adress.ToString())
                        {
                            form[2, statusindex] = statusvalue;
                            return;
                        }
                }
            }

            /// <summary>
            /// Entfernt einen Eintrag aus FormResume
            /// </summary>
            public void Remove(int kanal, int adress)
            {
                this.adress = adress;
                channel = kanal;

                foreach (string[,] form in FormMain.FormResume)
                {
                    if (form[0, 0] == kanal.ToString())
                        if (form[0, 1] == adress.ToString())
                        {
                            // Returning right after the removal stops the foreach before it goes
                            // on over the changed collection, so only the first match is removed.
                            FormMain.FormResume.Remove(form);
                            return;
                        }
                }
            }

            /// <summary>
            /// Holds the text last passed to Update, even if no entry matched.
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }
        }
    }
}
