/*
 * Reads 84 schedule values through mDriver into SCHEDULE, then opens the time-program window on
 * them. The menu click handler works in four batches. Each batch calls
 * CreateAndRegisterVariables100 with an offset and a count, then calls
 * mDriver.UpdateItem(mStatusItem), then copies m100Variables[0] onward into consecutive SCHEDULE
 * slots starting one past the offset. The reads and the sortprogram call all run while holding the
 * monitor of this form instance, so other code locking on the same instance cannot interleave with
 * them. After releasing it, the handler passes the module address, driver and SCHEDULE to
 * Grafy.FormTimeprogram through static fields and shows a new instance.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUS100 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills SCHEDULE[54] through SCHEDULE[137] in batches of 24, 24, 24 and 12. Each batch's
        /// offset argument equals the last index the previous batch wrote, so the ranges join with
        /// no gap or overlap. For example, the second batch passes 77 and writes 78..101, directly
        /// after the first batch's last slot, 77.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Monitor.Enter sits before the try so that, if it throws, the finally never exits a
            // lock this thread does not hold. The lock object is the form itself, so any other
            // code locking on this instance waits until the block below ends.
            Monitor.Enter(this);
            try
            {
            // First batch: offset 53 and count 24 map m100Variables[0..23] onto SCHEDULE[54..77],
            // that is, variable i goes to SCHEDULE[53 + 1 + i].
            CreateAndRegisterVariables100(53, 24);
            // UpdateItem is called after the variables are registered and before any value is
            // read. Every batch repeats this order, so the reads in a batch always follow that
            // batch's update call.
            mDriver.UpdateItem(mStatusItem);
            // The same local receives the attributes of every read below and is overwritten by
            // each call.
            RuntimeValueAttributes at;
            // Indexes into m100Variables restart at 0 in every batch, so a batch's list of slot
            // assignments must be rewritten whenever its offset or count changes.
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);

            // Second batch: offset 77 and count 24 fill SCHEDULE[78..101], reading m100Variables
            // indexes 0..23 again after this registration and update.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);

            // Third batch: offset 101 and count 24 fill SCHEDULE[102..125].
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
                          
            // Last batch requests only 12 variables, so only m100Variables[0..11] are read,
            // filling SCHEDULE[126..137]. The sum 53 + 24 + 24 + 24 + 12 = 137 gives the last
            // index written.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.ActualityValueIncludingVirtualValues, out at);

            // sortprogram runs on the freshly filled SCHEDULE while the lock is still held, so no
            // other section locking on this form sees the values between the raw reads and the
            // sort.
            sortprogram();   
            }
            finally
            {
            // Exiting in finally releases the lock even if a registration, update or read throws.
            // In that case the exception propagates and the time-program window below is not
            // opened.
            Monitor.Exit(this);
            }
            // The window is opened outside the lock, so the form is already unlocked while it is
            // constructed and shown. Its inputs travel through static fields of
            // Grafy.FormTimeprogram, set before the instance is created, and a later click
            // overwrites them for the next window.
            Grafy.FormTimeprogram.adresamodulubuffer = adresamoduluUS100;
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // A new window is created and shown modelessly on each click, so several can be open
            // at once and this handler returns without waiting for it.
            Grafy.FormTimeprogram fr = new Grafy.FormTimeprogram();
            fr.Show();
        }
    }
}
