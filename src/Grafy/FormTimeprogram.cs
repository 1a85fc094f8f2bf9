using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Grafy
{
    /// <summary>
    /// Editor of a module's week schedule. SCHEDULE[54..137] holds seven days from Monday on,
    /// each a block of 12 slots: six (time, value) pairs. The module window reads the schedule,
    /// sorts it and sets the static fields below before it creates and shows the editor.
    /// </summary>
    public partial class FormTimeprogram : System.Windows.Forms.Form
    {
        // The window's own SCHEDULE array, not a copy.
        public static long[] SCHEDULEBUFFER;
        public static ModbusUpdateDriver mDriverBuffer;
        public static int adresamodulubuffer;
        // "UI" or "FC". FormUS100 sets neither module nor programtype.
        public static string module;
        // "Presence", "DayNight", "Analog" or "HeatCool".
        public static string programtype;
        // Setpoints in degrees, set for "HeatCool" only.
        public static double daycomfortheatingtemp, nightprecomfortheatingtemp, depressioneconomyheatingtemp;
        public static double daycomfortcoolingtemp, nightprecomfortcoolingtemp, depressioneconomycoolingtemp;

        private Int64CommunicationVariable mStatus;
        private UpdaterItem mStatusItem;
        // Value names by code. A code without a name is shown and typed as a number.
        private string[] valuenames;
        // SCHEDULE[i] goes to register i + offset, taken from module at Load.
        private int offset;

        public FormTimeprogram()
        {
            InitializeComponent();
        }

        private void FormTimeprogram_Load(object sender, EventArgs e)
        {
            LbProgram.Text = programtype;
            if (programtype == "Presence") valuenames = new string[] { "Absent", "Present" };
            else if (programtype == "DayNight") valuenames = new string[] { "Night", "Day" };
            else if (programtype == "HeatCool")
            {
                // The mode bits of register 25 as the FC windows show them: 1, 2 and 4.
                valuenames = new string[] { null, "Comfort/Day", "Precomfort/Night", null, "Economy/Depress" };
                LbProgram.Text = String.Format("Heating / cooling: Comfort/Day {0:F2} / {3:F2}, Precomfort/Night {1:F2} / {4:F2}, Economy/Depress {2:F2} / {5:F2} °C",
                    daycomfortheatingtemp, nightprecomfortheatingtemp, depressioneconomyheatingtemp,
                    daycomfortcoolingtemp, nightprecomfortcoolingtemp, depressioneconomycoolingtemp);
            }
            else valuenames = new string[0];
            Text = "Time program " + module + " (" + Convert.ToString(adresamodulubuffer) + ")";
            offset = (module == "UI") ? 46 : -1;
            // Cleared once taken, so a caller that sets neither does not get the last caller's.
            module = null;
            programtype = null;

            string[] days = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
            dataGridView1.ColumnCount = 12;
            for (int k = 0; k < 12; k++)
            {
                dataGridView1.Columns[k].HeaderText = (k % 2 == 0 ? "Time " : "Value ") + Convert.ToString(k / 2 + 1);
                dataGridView1.Columns[k].Width = (k % 2 == 0) ? 50 : 110;
            }
            dataGridView1.Rows.Add(7);
            for (int d = 0; d < 7; d++)
            {
                dataGridView1.Rows[d].HeaderCell.Value = days[d];
                for (int k = 0; k < 6; k++)
                {
                    // The time is BCD with the hours in the high byte, as the windows write the
                    // module clock: 06:30 is 0x0630. Shown as hex digits, so any register value
                    // goes back unchanged.
                    dataGridView1[2 * k, d].Value = SCHEDULEBUFFER[54 + 12 * d + 2 * k].ToString("X4").Insert(2, ":");
                    long v = SCHEDULEBUFFER[55 + 12 * d + 2 * k];
                    dataGridView1[2 * k + 1, d].Value = (v >= 0 && v < valuenames.Length && valuenames[v] != null) ? valuenames[v] : Convert.ToString(v);
                }
            }
        }

        /// <summary>
        /// Takes the grid into SCHEDULEBUFFER and writes all 84 slots, since the window may have
        /// sorted them. FormUI reads them from registers 100 to 183 (index + 46), the other
        /// windows from 53 to 136 (index - 1). The times are not range-checked, like the windows'
        /// clock writes; text that does not parse throws.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            for (int d = 0; d < 7; d++)
            {
                for (int k = 0; k < 6; k++)
                {
                    string[] hm = Convert.ToString(dataGridView1[2 * k, d].Value).Split(':');
                    SCHEDULEBUFFER[54 + 12 * d + 2 * k] = (Convert.ToInt64(hm[0], 16) << 8) + Convert.ToInt64(hm[1], 16);
                    string text = Convert.ToString(dataGridView1[2 * k + 1, d].Value);
                    int code = Array.IndexOf(valuenames, text);
                    SCHEDULEBUFFER[55 + 12 * d + 2 * k] = code >= 0 ? code : Convert.ToInt64(text);
                }
            }
            for (int i = 54; i < 138; i++) SetValue(SCHEDULEBUFFER[i], i + offset);
        }

        private void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0, Guid.Empty);
            UpdaterItemsList updateItemsList = new UpdaterItemsList();
            ModbusHWAddress mWAddressingMode1 = new ModbusHWAddress();
            mWAddressingMode1.StationNumber = Convert.ToByte(adresamodulubuffer);
            mWAddressingMode1.AnalogType = AnalogType.HoldingRegister;
            mWAddressingMode1.ReadFunctionCode = FunctionCode.ReadHoldingRegistersCode;
            mWAddressingMode1.ReadStartingAddress = register;
            mWAddressingMode1.ReadQuantityInputs = 1;
            mWAddressingMode1.WriteStartingAddress = register;
            mWAddressingMode1.WriteFunctionCode = FunctionCode.WriteMultipleRegistersCode;
            mStatus.CommunicationParameters = mWAddressingMode1;
            mStatusItem = new UpdaterItem(mStatus);
            updateItemsList.Add(mStatusItem);
            mDriverBuffer.RegisterData(updateItemsList);
        }

        private void SetValue(long hodnota, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriverBuffer.UpdateItem(mStatusItem);
            // The read gives the attributes that go with the write.
            RuntimeValueAttributes runtimeValueAttributes;
            mStatus.GetInt64(ValueSelection.OriginalValue, out runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
            mStatus.SetInt64Value(ValueSelection.RequestedValue, hodnota, runtimeValueAttributes, ValueTransformation.FromIntegerScaling);
            mDriverBuffer.WriteItem(mStatusItem);
        }
    }
}
