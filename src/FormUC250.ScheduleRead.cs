/*
 * Reads one block of schedule values and one block of temperature setpoints from the UC250 module
 * through the Modbus driver, then opens the time-program form with them. The schedule is read in
 * four register windows. Each window is set up, refreshed with mDriver.UpdateItem and copied out
 * of m100Variables into SCHEDULE before the next window reuses the same slots. The setpoints are
 * scaled to degrees and passed to Grafy.FormTimeprogram through static fields, together with the
 * module address, the driver and the SCHEDULE reference. The form is only constructed after all of
 * these fields are set.
 */
#region Using directives

using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

#endregion

namespace Caldelio
{
    public partial class FormUC250 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Menu handler that does the whole read synchronously on the UI thread, so the form is
        /// unresponsive until every window has been read. The sequence per window is always
        /// CreateAndRegisterVariables100, then UpdateItem, then GetInt64 on slots 0 upward.
        /// Swapping these steps would copy values left in the slots by the previous window.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Receives the value attributes from every GetInt64 call. Each call overwrites it and
            // nothing reads it, so quality flags are not checked.
            RuntimeValueAttributes attr;
            // Holds the form's own monitor while SCHEDULE is filled and sorted. Other code that
            // locks the form therefore waits until the 84 entries are complete.
            System.Threading.Monitor.Enter(this);
            try
            {
            // First window, with arguments 53 and 24. Slots 0 to 23 land in SCHEDULE[54] to
            // SCHEDULE[77]. Each target index is the first argument plus one plus the slot number,
            // for example 53 + 1 + 0 = 54.
            CreateAndRegisterVariables100(53, 24);
            // Refreshes the status item before any slot is read. The GetInt64 calls below ask for
            // the current value, so reading before this call would return whatever the slots held
            // before.
            mDriver.UpdateItem(mStatusItem);
            // Converted selects the transformed value rather than the raw one, and the result is
            // stored as a 64-bit integer.
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            // Second window, with arguments 77 and 24. It reuses slots 0 to 23 and fills
            // SCHEDULE[78] to SCHEDULE[101], because 77 + 1 = 78. The first window has already
            // been copied out, so overwriting the slots here loses nothing.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            // Third window, with arguments 101 and 24. It fills SCHEDULE[102] to SCHEDULE[125]
            // from slots 0 to 23.
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            // Last window, with arguments 125 and 12. Only slots 0 to 11 are read, into
            // SCHEDULE[126] to SCHEDULE[137]. In total the four windows give 24 + 24 + 24 + 12 =
            // 84 entries, covering SCHEDULE[54] to SCHEDULE[137].
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted);
            // Runs only after all 84 entries are in place and while the lock is still held. The
            // sort therefore never sees a half-filled SCHEDULE.
            sortprogram();
            }
            finally
            {
            // Sits in finally so the monitor is released even if a read or the sort throws. In
            // that case the exception still propagates, and the form below is not opened.
            System.Threading.Monitor.Exit(this);
            }
            // Every Grafy.FormTimeprogram setting here is a static field. Each one must be
            // assigned before the constructor at the end, which reads nothing from this method
            // directly.
            Grafy.FormTimeprogram.programtype = "HeatCool";
            // Setpoint window, with arguments 11 and 9. Only slots 3 to 8 are used below, one for
            // each of the six heating and cooling setpoints.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            // The unchecked Int16 cast keeps the low 16 bits and treats them as signed. For
            // example, a converted value of 65036 becomes -500, while 2150 stays 2150.
            Int64 daycomfortheatingint = (Int16)(m100Variables[3].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted));
            // The value is stored in hundredths of a degree, so 2150 becomes 21.5 and -500 becomes
            // -5.0. The float literal is widened to double, so the division is done in double.
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(daycomfortheatingint) / 100.0F;
            // Same sign-extension and scaling as the heating comfort setpoint, applied to slot 4.
            Int64 nightprecomfortheatingint = (Int16)(m100Variables[4].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted));
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightprecomfortheatingint) / 100.0F;
            Int64 depressioneconomyheatingint = (Int16)(m100Variables[5].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted));
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressioneconomyheatingint) / 100.0F;
            // The three cooling setpoints come from slots 6 to 8 and use the same Int16 cast and
            // the same division by 100.
            Int64 daycomfortcoolingint = (Int16)(m100Variables[6].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted));
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(daycomfortcoolingint) / 100.0F;
            Int64 nightprecomfortcoolingint = (Int16)(m100Variables[7].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted));
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightprecomfortcoolingint) / 100.0F;
            Int64 depressioneconomycoolingint = (Int16)(m100Variables[8].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Converted));
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressioneconomycoolingint) / 100.0F;
            // Passes the module address that was used for the reads above, so the opened form
            // addresses the same device.
            Grafy.FormTimeprogram.adresamodulubuffer = adresamoduluUC250;
            Grafy.FormTimeprogram.module = "FC";
            // Hands over the same driver instance rather than a new one. Requests made from the
            // opened form therefore go through this form's connection.
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // Passes the SCHEDULE reference itself. Any change the time-program form makes through
            // it is visible to this form, and the reverse also holds.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            Grafy.FormTimeprogram form = new Grafy.FormTimeprogram();
            // Show opens the form without blocking, so this handler returns right away. Clicking
            // the menu again re-reads the module and opens another instance with freshly set
            // static fields.
            form.Show();
        }
    }
}
