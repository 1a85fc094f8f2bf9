/*
 * Reads a time schedule and six heating/cooling setpoints from the UC300 module through the
 * driver, then opens a Grafy.FormTimeprogram window to show them. The menu click handler fills
 * SCHEDULE slots 54 to 137 in four blocks, and each block follows the same steps: call
 * CreateAndRegisterVariables100 with a start and a count, call mDriver.UpdateItem(mStatusItem),
 * then copy m100Variables into SCHEDULE. The four blocks and sortprogram run under a lock on the
 * form. After the lock is released, six signed setpoints are read and scaled by 1/100. Those
 * values, together with the module address, the driver and SCHEDULE, are placed in static fields
 * of FormTimeprogram before a new instance of it is created and shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared;
using System.Threading;

namespace Caldelio
{
    /// <summary>
    /// Interakce modulu UC300
    /// </summary>
    public partial class FormUC300:Form
    {
        /// <summary>
        /// Metoda načte program z UC300 a předá Form Timeprogram
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every GetInt64 call in this method uses this variable as its out target, so each
            // read overwrites what the previous read left in it.
            RuntimeValueAttributes attributes;
            // Locks on the form instance itself, so any other code that locks on this form waits
            // until the finally block releases it. Monitor.Exit sits in finally, so the lock is
            // released even if a driver call, a read or the sort throws. The lock covers only the
            // four schedule blocks and the sort; the setpoint reads and the form creation further
            // down run outside it.
            Monitor.Enter(this);
            try
            {
            //registr 800-853
            this.CreateAndRegisterVariables100(53, 24);
            // In every block, UpdateItem on mStatusItem runs between the
            // CreateAndRegisterVariables100 call and the reads, so the GetInt64 calls that follow
            // always come after it.
            mDriver.UpdateItem(mStatusItem);
            // In this block, m100Variables[i] goes to SCHEDULE[54 + i] for i from 0 to 23, which
            // covers slots 54 to 77. Even offsets hold firsttime and odd offsets hold lasttime,
            // giving pairs 2 to 13. This method writes nothing into SCHEDULE below index 54.
            SCHEDULE[54] = this.m100Variables[0].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime2
            SCHEDULE[55] = this.m100Variables[1].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime2
            SCHEDULE[56] = this.m100Variables[2].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime3
            SCHEDULE[57] = this.m100Variables[3].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime3
            SCHEDULE[58] = this.m100Variables[4].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime4
            SCHEDULE[59] = this.m100Variables[5].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime4
            SCHEDULE[60] = this.m100Variables[6].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime5
            SCHEDULE[61] = this.m100Variables[7].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime5
            SCHEDULE[62] = this.m100Variables[8].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime6
            SCHEDULE[63] = this.m100Variables[9].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime6
            SCHEDULE[64] = this.m100Variables[10].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime7
            SCHEDULE[65] = this.m100Variables[11].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime7
            SCHEDULE[66] = this.m100Variables[12].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime8
            SCHEDULE[67] = this.m100Variables[13].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime8
            SCHEDULE[68] = this.m100Variables[14].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime9
            SCHEDULE[69] = this.m100Variables[15].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime9
            SCHEDULE[70] = this.m100Variables[16].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime10
            SCHEDULE[71] = this.m100Variables[17].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime10
            SCHEDULE[72] = this.m100Variables[18].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime11
            SCHEDULE[73] = this.m100Variables[19].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime11
            SCHEDULE[74] = this.m100Variables[20].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime12
            SCHEDULE[75] = this.m100Variables[21].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime12
            SCHEDULE[76] = this.m100Variables[22].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime13
            SCHEDULE[77] = this.m100Variables[23].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime13

            //registr 854-905
            this.CreateAndRegisterVariables100(77, 24);
            // The start argument 77 is the last slot the previous block wrote, and this block
            // writes slots 78 (77 + 1) through 101 (77 + 24), pairs 14 to 25. Indexing into
            // m100Variables starts again at 0 after each registration call, so a read belongs to
            // the call made just before it.
            mDriver.UpdateItem(mStatusItem);
            // Same mapping as the first block, shifted: m100Variables[i] goes to SCHEDULE[78 + i].
            SCHEDULE[78] = this.m100Variables[0].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime14
            SCHEDULE[79] = this.m100Variables[1].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime14
            SCHEDULE[80] = this.m100Variables[2].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime15
            SCHEDULE[81] = this.m100Variables[3].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime15
            SCHEDULE[82] = this.m100Variables[4].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime16
            SCHEDULE[83] = this.m100Variables[5].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime16
            SCHEDULE[84] = this.m100Variables[6].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime17
            SCHEDULE[85] = this.m100Variables[7].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime17
            SCHEDULE[86] = this.m100Variables[8].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime18
            SCHEDULE[87] = this.m100Variables[9].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime18
            SCHEDULE[88] = this.m100Variables[10].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime19
            SCHEDULE[89] = this.m100Variables[11].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime19
            SCHEDULE[90] = this.m100Variables[12].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime20
            SCHEDULE[91] = this.m100Variables[13].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime20
            SCHEDULE[92] = this.m100Variables[14].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime21
            SCHEDULE[93] = this.m100Variables[15].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime21
            SCHEDULE[94] = this.m100Variables[16].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime22
            SCHEDULE[95] = this.m100Variables[17].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime22
            SCHEDULE[96] = this.m100Variables[18].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime23
            SCHEDULE[97] = this.m100Variables[19].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime23
            SCHEDULE[98] = this.m100Variables[20].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime24
            SCHEDULE[99] = this.m100Variables[21].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime24
            SCHEDULE[100] = this.m100Variables[22].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime25
            SCHEDULE[101] = this.m100Variables[23].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime25

            //registr 906-955
            this.CreateAndRegisterVariables100(101, 24);
            // The start argument is again the previous block's last slot: 101 + 1 = 102 through
            // 101 + 24 = 125, covering pairs 26 to 37.
            mDriver.UpdateItem(mStatusItem);
            // m100Variables[i] goes to SCHEDULE[102 + i] for i from 0 to 23.
            SCHEDULE[102] = this.m100Variables[0].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime26
            SCHEDULE[103] = this.m100Variables[1].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime26
            SCHEDULE[104] = this.m100Variables[2].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime27
            SCHEDULE[105] = this.m100Variables[3].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime27
            SCHEDULE[106] = this.m100Variables[4].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime28
            SCHEDULE[107] = this.m100Variables[5].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime28
            SCHEDULE[108] = this.m100Variables[6].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime29
            SCHEDULE[109] = this.m100Variables[7].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime29
            SCHEDULE[110] = this.m100Variables[8].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime30
            SCHEDULE[111] = this.m100Variables[9].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime30
            SCHEDULE[112] = this.m100Variables[10].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime31
            SCHEDULE[113] = this.m100Variables[11].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime31
            SCHEDULE[114] = this.m100Variables[12].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime32
            SCHEDULE[115] = this.m100Variables[13].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime32
            SCHEDULE[116] = this.m100Variables[14].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime33
            SCHEDULE[117] = this.m100Variables[15].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime33
            SCHEDULE[118] = this.m100Variables[16].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime34
            SCHEDULE[119] = this.m100Variables[17].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime34
            SCHEDULE[120] = this.m100Variables[18].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime35
            SCHEDULE[121] = this.m100Variables[19].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime35
            SCHEDULE[122] = this.m100Variables[20].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime36
            SCHEDULE[123] = this.m100Variables[21].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime36
            SCHEDULE[124] = this.m100Variables[22].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime37
            SCHEDULE[125] = this.m100Variables[23].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime37

            //registr 956-979
            this.CreateAndRegisterVariables100(125, 12);
            // The final block requests only 12 variables, so only indices 0 to 11 are read. They
            // fill SCHEDULE[126] through SCHEDULE[137], pairs 38 to 43. Across the four blocks, 24
            // + 24 + 24 + 12 = 84 values, or 42 first/last pairs, are written to slots 54 to 137.
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = this.m100Variables[0].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime38
            SCHEDULE[127] = this.m100Variables[1].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime38
            SCHEDULE[128] = this.m100Variables[2].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime39
            SCHEDULE[129] = this.m100Variables[3].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime39
            SCHEDULE[130] = this.m100Variables[4].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime40
            SCHEDULE[131] = this.m100Variables[5].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime40
            SCHEDULE[132] = this.m100Variables[6].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime41
            SCHEDULE[133] = this.m100Variables[7].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime41
            SCHEDULE[134] = this.m100Variables[8].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime42
            SCHEDULE[135] = this.m100Variables[9].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime42
            SCHEDULE[136] = this.m100Variables[10].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//firsttime43
            SCHEDULE[137] = this.m100Variables[11].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//lasttime43

            // Runs only after all 84 slots are filled and while the lock is still held, so it
            // works on the complete set read during this click.
            this.sortprogram();//setřídí časy a den
            }
            finally
            {
            // Pairs with the Monitor.Enter above. From here on, the setpoint reads and the form
            // setup run without the lock.
            Monitor.Exit(this);
            }
            //registry 10-18
            Grafy.FormTimeprogram.programtype = "HeatCool";
            // A separate registration starting at 11 with a count of 9. Of the nine variables,
            // only indices 3 to 8 are read below: 3 to 5 are the heating setpoints and 6 to 8 are
            // the cooling setpoints.
            this.CreateAndRegisterVariables100(11, 9);
            // Same UpdateItem step as in the schedule blocks, so the six setpoint reads come after
            // it.
            mDriver.UpdateItem(mStatusItem);//parvsechmapprog
            // Casting to Int16 keeps only the low 16 bits and treats them as signed, and the
            // result widens back to Int64. For example, a raw 2150 stays 2150, while a raw 65486
            // becomes -50, so setpoints below zero come out negative.
            Int64 value = (Int16)this.m100Variables[3].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//tdenkomf
            // Converts to double and divides by 100, so 2150 becomes 21.5 and -50 becomes -0.5.
            // The other five setpoints use the same cast and scale.
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(value) / 100;
            Int64 value2 = (Int16)this.m100Variables[4].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//tnoc_predkomf
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(value2) / 100;
            // The third heating value comes from index 5. It goes through the same Int16 cast and
            // division by 100 as the two before it.
            Int64 value3 = (Int16)this.m100Variables[5].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//tdepr
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(value3) / 100;
            // Index 6 begins the cooling set. Its three values are read and scaled exactly like
            // the heating values from indices 3 to 5.
            Int64 value4 = (Int16)this.m100Variables[6].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//tdenkom
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(value4) / 100;
            Int64 value5 = (Int16)this.m100Variables[7].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//tnoc_predkom
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(value5) / 100;
            Int64 value6 = (Int16)this.m100Variables[8].GetInt64(ValueSelection.SourceValue, out attributes, ValueTransformation.ScaleToBitMask);//tdepr2
            // The last of the six setpoints. Together with the three heating values, it fills the
            // six static temperature fields of FormTimeprogram before the form is created.
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(value6) / 100;
            //rezervy

            //predání adresy UC a Driveru do FormTimeprogram
            Grafy.FormTimeprogram.adresamodulubuffer = adresamoduluUC300;
            // Like programtype set above, module is a static field on FormTimeprogram, not on an
            // instance. Every window opened later sees whatever value was assigned last.
            Grafy.FormTimeprogram.module = "FC";
            // The form receives the same driver object this form uses, through a static field that
            // is assigned before construction.
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // Assigned after sortprogram has run, so the form gets SCHEDULE in its sorted state,
            // including slots 54 to 137 read during this click.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // All the static fields are assigned before this constructor call, so the new instance
            // can already see them while it is being built.
            Grafy.FormTimeprogram FormTimeprogramovy = new Grafy.FormTimeprogram();
            // Show opens the window modelessly, so this handler returns right away. Each click
            // creates a new FormTimeprogram, reads all values again and overwrites the static
            // fields.
            FormTimeprogramovy.Show();							
        }
    }
}
