/*
 * Handles the time schedule menu command. Under a lock on the form, it reads registers 53 through
 * 136 from the UC220 over the driver in four blocks of 24, 24, 24 and 12 registers. It copies each
 * value into SCHEDULE at its register address plus one, then calls sortprogram on the filled
 * array. After releasing the lock it reads six signed setpoint values from the block at register
 * 11 and scales them. It hands these, the driver, the module address and SCHEDULE to static
 * members of Grafy.FormTimeprogram, then shows a new instance of that form.
 */
#pragma warning disable 1591

#region Using directives

using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Windows.Forms;
using System.Data;

#endregion

namespace Caldelio
{
	/// <summary>
	/// Description of FormUC220.
	/// </summary>
	public partial class FormUC220 : System.Windows.Forms.Form
    {
        #region Click events for menu items

        /// <summary>
        /// Every block below follows the same order: create the channels, ask the driver to update
        /// them, then copy the values out. If any call throws, the rest of the method is skipped
        /// and the schedule form is not opened.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Entered before the try so that the Exit in the finally only runs once the lock is
            // held. Any other code that locks this form instance waits until all four schedule
            // blocks are read and sorted.
            System.Threading.Monitor.Enter(this);
            RuntimeValueAttributes status;
            try
            {

            //Creates channels (variables). First will start at register 53 to read 24 registers.
            CreateAndRegisterVariables100(53, 24);
            //Sends request to the UC200 to read information.
            mDriver.UpdateItem(mStatusItem);
            //Reads these channels and writes their values into one dimentional array
            // The SCHEDULE index is the register address plus one. For example, m100Variables[0]
            // of the block starting at register 53 goes to SCHEDULE[54].
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Value, out status);
            // Each line moves on by one index, so m100Variables[i] goes to SCHEDULE[54 + i]. The
            // block ends with index 23 at SCHEDULE[77], the slot for register 76.
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Value, out status);

            //Creates channels (variables). First will start at register 77 to read 24 registers.
            CreateAndRegisterVariables100(77, 24);
            //Sends request to the UC200 to read information.
            mDriver.UpdateItem(mStatusItem);
            //Reads these channels and writes their values into one dimentional array
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Value, out status);
            // The second block starts exactly where the first ended (53 + 24 = 77), so SCHEDULE
            // has no gap, and m100Variables[i] lands in SCHEDULE[78 + i]. This block reads again
            // from index 0 of m100Variables, so the first block has to be copied out before the
            // new channels are created.
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Value, out status);

            //Creates channels (variables). First will start at register 101 to read 24 registers.
            CreateAndRegisterVariables100(101, 24);
            //Sends request to the UC200 to read information.
            mDriver.UpdateItem(mStatusItem);
            //Reads these channels and writes their values into one dimentional array
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Value, out status);
            // The third block covers registers 101 to 124 (77 + 24 = 101). It maps
            // m100Variables[i] to SCHEDULE[102 + i] and ends at SCHEDULE[125].
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Value, out status);

            //Creates channels (variables). First will start at register 125 to read 12 registers.
            CreateAndRegisterVariables100(125, 12);
            //Sends request to the UC200 to read information.
            mDriver.UpdateItem(mStatusItem);
            //Reads these channels and writes their values into one dimentional array
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Value, out status);
            // The last block is only 12 registers long, 125 to 136, so only indices 0 to 11 are
            // read and SCHEDULE ends at index 137, which needs at least 138 elements. Across the
            // four blocks, 84 registers fill SCHEDULE[54] through SCHEDULE[137].
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Value, out status);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Value, out status);

            // Called only after all 84 values are in SCHEDULE and while the lock is still held, so
            // it works on the complete set read by this click.
            sortprogram();
            }
            finally
            {
            // Released in the finally so that a throwing read or sortprogram call does not leave
            // the form locked.
            System.Threading.Monitor.Exit(this);
            }

            // Everything from here on runs outside the lock, including the driver request for the
            // setpoints.
            Grafy.FormTimeprogram.programtype = "HeatCool";

            // Reads registers 11 to 19, but only indices 3 to 8 (registers 14 to 19) are used
            // below, one per setpoint member. This again reuses m100Variables, which is why it
            // comes after the schedule values have been copied.
            CreateAndRegisterVariables100(11, 9);
            //Sends request to the UC200 to read information
            mDriver.UpdateItem(mStatusItem);
            //Reads these channels and converts the setpoint temperatures

            long daycomfortheatingtemp = (short)m100Variables[3].GetInt64(ValueSelection.Value, out status);
            // The cast to short keeps the low 16 bits as a signed value. A raw 65036 becomes -500,
            // then -5.00 after the division by 100, and a raw 2150 becomes 21.5. Each following
            // pair repeats this for the next index.
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(daycomfortheatingtemp) / 100;

            long nightprecomfortheatingtemp = (short)m100Variables[4].GetInt64(ValueSelection.Value, out status);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightprecomfortheatingtemp) / 100;

            long depressioneconomyheatingtemp = (short)m100Variables[5].GetInt64(ValueSelection.Value, out status);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressioneconomyheatingtemp) / 100;

            long daycomfortcoolingtemp = (short)m100Variables[6].GetInt64(ValueSelection.Value, out status);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(daycomfortcoolingtemp) / 100;

            long nightprecomfortcoolingtemp = (short)m100Variables[7].GetInt64(ValueSelection.Value, out status);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightprecomfortcoolingtemp) / 100;

            long depressioneconomycoolingtemp = (short)m100Variables[8].GetInt64(ValueSelection.Value, out status);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressioneconomycoolingtemp) / 100;

            // These static members carry the data to the new form and are all set before it is
            // constructed. Because they are static, every FormTimeprogram instance sees the values
            // from the latest click.
            Grafy.FormTimeprogram.adresamodulubuffer = adresamoduluUC220;
            Grafy.FormTimeprogram.module = "FC";
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;

            Grafy.FormTimeprogram formTimeprogram = new Grafy.FormTimeprogram();
            // Show opens the form modelessly, so this handler returns at once and both forms stay
            // usable.
            formTimeprogram.Show();
        }        
        #endregion
    }
}
