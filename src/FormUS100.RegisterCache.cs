/*
 * Two nested helpers of FormUS100 read and write tables kept on Galsavel.FormMain. Register looks
 * up a value and its text for a channel, device address and register number in that channel's list
 * of long blocks, once when built and again on each Update call. Popis writes a status string
 * into, or removes, the first table in FormResume whose header row holds the channel and address
 * as text. SCHEDULE is a static array of 138 longs shared by all instances of the form.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    /// <summary>
    /// Summary description for FormUS100.
    /// </summary>
    public partial class FormUS100 : System.Windows.Forms.Form
    {
        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            public Register(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                channel = kanal;
                // Each block has a header row: [0,0] device address, [0,1] first register, [0,2]
                // last offset. The first block whose address and range match is used. If none matches,
                // the value stays 0 and the text stays null.
                foreach (long[,] lab in Galsavel.FormMain.Blocks[channel])
                    if (lab[0, 0] == System.Convert.ToInt64(adress))
                        if (lab[0, 1] <= register &
                            register <= lab[0, 2] + lab[0, 1])
                        {
                            // The column is the register's offset from the first register. With
                            // header [0,1]=100 and [0,2]=9, registers 100 to 109 match, and
                            // register 103 reads column 3: row 1 gives the value and row 2 gives
                            // the text.
                            longvalue = lab[1, register - lab[0, 1]];
                            stringvalue = System.Convert.ToString(lab[2, register - lab[0, 1]]);
                            break;
                        }
            }
            /// <summary>
            /// The lookup reuses the constructor's rule, but the stored channel field is not
            /// changed, since the argument only picks the block list. If nothing matches, the
            /// earlier value and text are kept.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] lab in Galsavel.FormMain.Blocks[channel])
                    if (lab[0, 0] == System.Convert.ToInt64(adress))
                        if (lab[0, 1] <= register &
                            register <= lab[0, 2] + lab[0, 1])
                        {
                            longvalue = lab[1, register - lab[0, 1]];
                            stringvalue = System.Convert.ToString(lab[2, register - lab[0, 1]]);
                            break;
                        }
            }
            public  long LongValue
            {
                get { return longvalue; }
            }
            public string StringValue
            {
                get { return stringvalue; }
            }

        }
        public static long[] SCHEDULE = new long[138];
        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;
            public Popis()
            {
            }
            public void Update(int kanal, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                channel = kanal;

                // Row 0 holds the channel in column 0 and the address in column 1 as strings.
                // Matching compares their text, so "7" matches channel 7.
                foreach (string[,] lab in Galsavel.FormMain.FormResume)
                    if (lab[0, 0] == kanal.ToString())
                        if (lab[0, 1] == adress.ToString())
                        {
                            // statusindex picks the column in row 2. An index outside the table's
                            // width throws IndexOutOfRangeException.
                            lab[2, statusindex] = statusvalue;
                            break;
                        }

            }
            public void Remove(int kanal, int adress)
            {
                this.adress = adress;
                channel = kanal;
                foreach (string[,] lab in Galsavel.FormMain.FormResume)
                    if (lab[0, 0] == kanal.ToString())
                        if (lab[0, 1] == adress.ToString())
                        {
                            // The loop stops right after the removal, so enumeration does not go
                            // on over the changed collection.
                            Galsavel.FormMain.FormResume.Remove(lab);
                            break;
                        }
            }
            /// <summary>
            /// This returns the last status passed to Update, not the text stored in the table.
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }
        }
    }
}
