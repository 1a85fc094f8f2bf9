/*
 * Reads a time schedule from a device through mDriver and opens an editor form for it, or warns
 * when the schedule is not allowed. A status value is read first, and bits 2 and 3 of it decide
 * whether the schedule may be shown and which program type the editor gets. When it is allowed,
 * four blocks of driver values are read into SCHEDULE under a lock on the form, sorted by
 * sortprogram, and then handed to Grafy.FormTimeprogram through its static fields. The file also
 * holds a settings combo box handler that scales the chosen timeout and passes it to SetMaskValue.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Data;

    namespace Caldelio
    {
        public partial class FormUI : System.Windows.Forms.Form
        {
            /// <summary>
            /// Gets its result in two phases: first only the status is read to get the mask, then,
            /// if the mask is nonzero, SCHEDULE entries 54 to 137 are filled and a
            /// Grafy.FormTimeprogram window is opened. When the mask is zero, SCHEDULE is not
            /// touched and no form opens.
            /// </summary>
            private void TimeSchedule()
            {
                CreateAndRegisterVariables(22);
                mDriver.UpdateItem(mStatusItem);
                // lAttributes is reused as the out argument of every GetInt64 call below, so after
                // the method ends it only holds the attributes of the last value read.
                RuntimeValueAttributes lAttributes;
                Int64 lmStatus = mStatus.GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                // The result is always 0 to 3. For example, a status of 0x0B gives 0x0B & 0x0F =
                // 11 (binary 1011), and 11 >> 2 = 2, which later selects "DayNight". Any status
                // whose bits 2 and 3 are both clear gives 0.
                Int64 lParmask = (lmStatus & 0x0F) >> 2;    //nastaveni parametracni masky
                // A mask of 0 stops here with a modal message box. The method returns once the
                // user closes it.
                if (lParmask == 0)
                {
                    const string caption = "Time schedule is not allowed!";
                    const string text = "Time schedule is not allowed!";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    const MessageBoxIcon icon = MessageBoxIcon.Hand;
                    DialogResult result = MessageBox.Show(text, caption, buttons, icon);
                }
                else
                {
                    // The lock is taken on the form instance itself. It is held across all four
                    // block reads and the sort, so other code that locks on this form waits until
                    // SCHEDULE is complete and sorted.
                    Monitor.Enter(this);
                    try
                    {
                    // The first argument advances by the previous count each time: 100, 124, 148,
                    // then 172. Together the blocks cover a contiguous run of 24 + 24 + 24 + 12 =
                    // 84 values. Each SCHEDULE index equals the first argument minus 46 plus the
                    // position, so (100, 24) fills SCHEDULE[54] to [77].
                    CreateAndRegisterVariables100(100, 24);
                    // UpdateItem is called after each registration and before the values of that
                    // block are read. Moving the reads ahead of it would change which update they
                    // see.
                    mDriver.UpdateItem(mStatusItem);
                    SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);

                    // Each block reads m100Variables from index 0 again. The previous block's
                    // values must therefore be copied into SCHEDULE before this next call with a
                    // new first argument. Here (124, 24) lands in SCHEDULE[78] to [101].
                    CreateAndRegisterVariables100(124, 24);
                    mDriver.UpdateItem(mStatusItem);
                    SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);

                    // Third block: (148, 24) fills SCHEDULE[102] to [125].
                    CreateAndRegisterVariables100(148, 24);
                    mDriver.UpdateItem(mStatusItem);
                    SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);

                    // The last block asks for only 12 values, so only indices 0 to 11 of
                    // m100Variables are read. It fills SCHEDULE[126] to [137] and ends the run at
                    // argument 183.
                    CreateAndRegisterVariables100(172, 12);
                    mDriver.UpdateItem(mStatusItem);
                    SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Current, out lAttributes, ValueTransformation.None);
                    // sortprogram runs while the lock is still held, after all 84 entries are in
                    // place and before SCHEDULE is given to the editor form.
                    sortprogram();
                    }
                    finally
                    {
                        // Runs even if a driver call or sortprogram throws, so the lock on the
                        // form is always released. An exception still leaves the method, so no
                        // form opens in that case.
                        Monitor.Exit(this);
                    }

                    // These are static fields, so they are set on the type before the instance is
                    // created. They keep their values after this call until another module assigns
                    // them.
                    Grafy.FormTimeprogram.adresamodulubuffer = adresamoduluUI;
                    Grafy.FormTimeprogram.mDriverBuffer = mDriver;
                    Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
                    Grafy.FormTimeprogram.module = "UI";
                    // Since lParmask can only be 1, 2 or 3 at this point, exactly one of the three
                    // branches runs. Each branch opens one non-modal window, so repeated calls can
                    // leave several editor windows open at once.
                    if ((lParmask) == 1)
                    {
                        Grafy.FormTimeprogram.programtype = "Presence";
                        Grafy.FormTimeprogram lp = new Grafy.FormTimeprogram();
                        lp.Show();
                    }
                    if ((lParmask) == 2)
                    {
                        Grafy.FormTimeprogram.programtype = "DayNight";
                        Grafy.FormTimeprogram lp = new Grafy.FormTimeprogram();
                        lp.Show();
                    }
                    if ((lParmask) == 3)
                    {
                        Grafy.FormTimeprogram.programtype = "Analog";
                        Grafy.FormTimeprogram lp = new Grafy.FormTimeprogram();
                        lp.Show();
                    }
                }
            }

            /// <summary>
            /// Runs on the UI thread, so the form does not respond to input while the block reads
            /// and the sort inside TimeSchedule are in progress.
            /// </summary>
            private void button16_Click(object sender, EventArgs e)
            {
                TimeSchedule();
            }

            private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
            {
                // While readsettings is true, a selection change writes nothing to m, SetMaskValue
                // or the combo box text.
                if(!readsettings) {
                    // Convert.ToInt64 throws on text that is not a whole number, and nothing in
                    // this handler catches it. The division truncates, so "25" gives 5 and "27"
                    // also gives 5.
                    Int64 timeout = Convert.ToInt64(CbSettingsTimeout.Text) / 5;   //hodnoty v ComboBoxu jsou o 5 vetsi uzivaly to pro zobrazeni (lepsi na zaradeni uzivateli)
                    
                    // The cast to ushort keeps only the low 16 bits. A quotient above 65535
                    // therefore wraps instead of failing.
                    m = (ushort)timeout;
                    // m is assigned before this call, with mask 0xFF and mbtimeout as the
                    // arguments. Keep that order when changing the handler.
                    SetMaskValue(0xFF, mbtimeout);
                    // The box now shows the divided value, so a selection of "25" is displayed as
                    // "5" afterwards.
                    CbSettingsTimeout.Text = Convert.ToString(timeout);		//pouzilo se to ted na obdobny ucel, jenom cislo bude mene "Sexy"
                }
            }

    }
}
