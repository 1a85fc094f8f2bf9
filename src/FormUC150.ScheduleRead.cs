/*
 * Reads a weekly schedule and six mode temperatures from a device through the Modbus driver, then
 * opens the time-program editor with them. Values are fetched in batches:
 * CreateAndRegisterVariables100 registers a block, mDriver.UpdateItem(mStatusItem) runs, and then
 * the block is read from m100Variables by index starting at 0. Schedule words go into
 * SCHEDULE[54..137] and are passed through sortprogram while the form is locked. The six
 * temperatures are scaled and written, with the driver, module address and SCHEDULE, into static
 * fields of Grafy.FormTimeprogram before a new instance is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class FormUC150 : Form
    {
        /// <summary>
        /// Menu handler that performs the whole read synchronously on the UI thread, so the form is
        /// unresponsive until every batch has been read and the editor is shown.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Threading.Monitor.Enter(this);
            
            //Неделя
            CreateAndRegisterVariables100(53, 24);
            // Called after each registration and before that batch's values are read; every block
            // below keeps this register, update, read order.
            this.mDriver.UpdateItem(this.mStatusItem);
            // Receives the value attributes from every GetInt64 call below; it is overwritten each
            // time and never inspected, so no read quality affects what is stored.
            RuntimeValueAttributes attrib;

            // Each batch maps m100Variables[i] to SCHEDULE[start + 1 + i], where start is the
            // first argument of the preceding CreateAndRegisterVariables100 call; here start 53
            // gives SCHEDULE[54..77] from indices 0..23, with 24 matching the second argument.
            SCHEDULE[54] = this.m100Variables[0].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[55] = this.m100Variables[1].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[56] = this.m100Variables[2].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[57] = this.m100Variables[3].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[58] = this.m100Variables[4].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[59] = this.m100Variables[5].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[60] = this.m100Variables[6].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[61] = this.m100Variables[7].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[62] = this.m100Variables[8].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[63] = this.m100Variables[9].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[64] = this.m100Variables[10].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[65] = this.m100Variables[11].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[66] = this.m100Variables[12].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[67] = this.m100Variables[13].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[68] = this.m100Variables[14].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[69] = this.m100Variables[15].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[70] = this.m100Variables[16].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[71] = this.m100Variables[17].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[72] = this.m100Variables[18].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[73] = this.m100Variables[19].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[74] = this.m100Variables[20].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[75] = this.m100Variables[21].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[76] = this.m100Variables[22].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[77] = this.m100Variables[23].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);

            // The second batch starts at 77, the last index the first batch filled, and the reads
            // below continue at SCHEDULE[78].
            CreateAndRegisterVariables100(77, 24);
            this.mDriver.UpdateItem(this.mStatusItem);
            // m100Variables is read again from index 0, so the previous batch's values must
            // already be copied out before the next registration call, as the order here ensures.
            SCHEDULE[78] = this.m100Variables[0].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[79] = this.m100Variables[1].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[80] = this.m100Variables[2].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[81] = this.m100Variables[3].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[82] = this.m100Variables[4].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[83] = this.m100Variables[5].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[84] = this.m100Variables[6].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[85] = this.m100Variables[7].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[86] = this.m100Variables[8].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[87] = this.m100Variables[9].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[88] = this.m100Variables[10].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[89] = this.m100Variables[11].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[90] = this.m100Variables[12].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[91] = this.m100Variables[13].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[92] = this.m100Variables[14].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[93] = this.m100Variables[15].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[94] = this.m100Variables[16].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[95] = this.m100Variables[17].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[96] = this.m100Variables[18].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[97] = this.m100Variables[19].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[98] = this.m100Variables[20].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[99] = this.m100Variables[21].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[100] = this.m100Variables[22].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[101] = this.m100Variables[23].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
      
            // Worked example of the mapping: start 101 with 24 values fills SCHEDULE[102] through
            // SCHEDULE[125].
            CreateAndRegisterVariables100(101, 24);
            this.mDriver.UpdateItem(this.mStatusItem);
            SCHEDULE[102] = this.m100Variables[0].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[103] = this.m100Variables[1].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[104] = this.m100Variables[2].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[105] = this.m100Variables[3].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[106] = this.m100Variables[4].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[107] = this.m100Variables[5].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[108] = this.m100Variables[6].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[109] = this.m100Variables[7].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[110] = this.m100Variables[8].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[111] = this.m100Variables[9].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[112] = this.m100Variables[10].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[113] = this.m100Variables[11].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[114] = this.m100Variables[12].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[115] = this.m100Variables[13].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[116] = this.m100Variables[14].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[117] = this.m100Variables[15].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[118] = this.m100Variables[16].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[119] = this.m100Variables[17].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[120] = this.m100Variables[18].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[121] = this.m100Variables[19].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[122] = this.m100Variables[20].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[123] = this.m100Variables[21].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[124] = this.m100Variables[22].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[125] = this.m100Variables[23].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
      
            // The last batch reads only 12 values, indices 0..11, into SCHEDULE[126..137]; in
            // total 24 + 24 + 24 + 12 = 84 entries from SCHEDULE[54] onward are refreshed.
            CreateAndRegisterVariables100(125, 12);
            this.mDriver.UpdateItem(this.mStatusItem);
            // Indices above 11 are not read in this batch, because the registration asked for 12
            // values.
            SCHEDULE[126] = this.m100Variables[0].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[127] = this.m100Variables[1].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[128] = this.m100Variables[2].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[129] = this.m100Variables[3].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[130] = this.m100Variables[4].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[131] = this.m100Variables[5].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[132] = this.m100Variables[6].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[133] = this.m100Variables[7].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[134] = this.m100Variables[8].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[135] = this.m100Variables[9].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[136] = this.m100Variables[10].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            SCHEDULE[137] = this.m100Variables[11].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);

            // Runs after all 84 schedule entries are in place and while the monitor is still held,
            // so it works on the complete freshly read set.
            sortprogram();

            // From here on, SCHEDULE is no longer guarded by the lock, although the reference to
            // it is handed to the editor below.
            System.Threading.Monitor.Exit(this);

            Grafy.FormTimeprogram.programtype = "HeatCool";

            //Режимы
            CreateAndRegisterVariables100(11, 9);
            // The mode batch registers 9 values starting at 11; only indices 3 through 8 are read
            // below, and indices 0..2 are left unused.
            this.mDriver.UpdateItem(this.mStatusItem);
            // The (short) cast keeps the low 16 bits of the unscaled value as a signed number, so
            // a raw 65036 becomes -500 while 2150 stays 2150; the same cast is applied to all six
            // temperatures.
            Int64 tempCOMFORTHEATING = (short)this.m100Variables[3].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            // Divides by 100 to get degrees with two decimals: a raw 2150 gives 21.5, and -500
            // gives -5.0.
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(tempCOMFORTHEATING) / 100;
            Int64 tempPRECOMFORTHEATING = (short)this.m100Variables[4].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(tempPRECOMFORTHEATING) / 100;
            // Heating values come from indices 3, 4 and 5, and cooling values from 6, 7 and 8; the
            // static field names pair each index with its mode.
            Int64 tempECONOMYHEATING = (short)this.m100Variables[5].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(tempECONOMYHEATING) / 100;
            Int64 tempCOMFORTCOOLING = (short)this.m100Variables[6].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(tempCOMFORTCOOLING) / 100;
            Int64 tempPRECOMFORTCOOLING = (short)this.m100Variables[7].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(tempPRECOMFORTCOOLING) / 100;
            Int64 tempECONOMYCOOLING = (short)this.m100Variables[8].GetInt64(ValueSelection.Value, out attrib, ValueTransformation.Unscaled);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(tempECONOMYCOOLING) / 100;

            // These assignments give the editor the module address, a module tag, the live driver
            // and the schedule before it is constructed.
            Grafy.FormTimeprogram.adresamodulubuffer = adresamoduluUC150;
            Grafy.FormTimeprogram.module = "FC";
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // Hands over the SCHEDULE instance itself rather than building a new collection, so
            // the editor sees the entries filled and sorted above.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // A new editor instance is created on every click, and each one shares the static
            // fields set just before it.
            Grafy.FormTimeprogram Form1 = new Grafy.FormTimeprogram();
            // Shown modelessly, so the handler returns at once and this form stays usable while
            // the editor is open.
            Form1.Show();
        }


    }
}
