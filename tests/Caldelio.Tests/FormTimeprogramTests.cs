/*
 * Tests that FormTimeprogram writes a switch point typed into its grid to the registers the module
 * windows read it from. Driver connects a Modbus TCP channel to the simulator and stores it as
 * channel 1. Edit sets the editor's static buffers before building the form, types one time and
 * one value, and presses Write. The 138-entry schedule holds six points of two words per day, 12
 * per day from index 54, so day d, point p is at 54 + 12d + 2p.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using Grafy;
using Xunit;

namespace Caldelio.Tests
{
    public class FormTimeprogramTests
    {
        private static ModbusUpdateDriver Driver(Sim sim)
        {
            TcpClientUpdateChannel channel = new TcpClientUpdateChannel();
            channel.OpenParameters = new TcpClientOpenParameters("127.0.0.1", sim.Port, "127.0.0.1", sim.Port);
            channel.Open();
            FormTransferChannel.mTCPChannel[1] = channel;
            ModbusUpdateDriver driver = new ModbusUpdateDriver();
            driver.AssociatedChannel = channel;
            return driver;
        }

        /// <summary>
        /// Opens the editor as the module windows do, sets one switch point in its grid and
        /// presses Write.
        /// </summary>
        private static FormTimeprogram Edit(ModbusUpdateDriver driver, int station, string module, string programtype,
            long[] schedule, int day, int point, string time, string value)
        {
            FormTimeprogram.adresamodulubuffer = station;
            FormTimeprogram.mDriverBuffer = driver;
            FormTimeprogram.SCHEDULEBUFFER = schedule;
            FormTimeprogram.module = module;
            FormTimeprogram.programtype = programtype;
            return Edit(new FormTimeprogram(), day, point, time, value);
        }

        private static FormTimeprogram Edit(FormTimeprogram form, int day, int point, string time, string value)
        {
            form.Show();
            DataGridView grid = (DataGridView)form.Controls["dataGridView1"];
            // The row is the day, and columns 2p and 2p + 1 hold the time and value of point p.
            grid[2 * point, day].Value = time;
            grid[2 * point + 1, day].Value = value;
            ((Button)form.Controls["button1"]).PerformClick();
            return form;
        }

        [Fact]
        public void UiSwitchPointGoesToTheRegisterFormUIReadsItFromAndAnUs100WeekAfterItToItsOwn()
        {
            using (Sim sim = new Sim("5:512"))
            {
                ModbusUpdateDriver driver = Driver(sim);
                long[] schedule = new long[138];
                // Index 54 is day 0, point 0, which the editor shows as 06:00 in the first cell.
                schedule[54] = 0x0600; schedule[55] = 1;
                FormTimeprogram form = Edit(driver, 5, "UI", "Presence", schedule, 1, 2, "07:15", "Present");
                Assert.Equal("06:00", Convert.ToString(((DataGridView)form.Controls["dataGridView1"])[0, 0].Value));
                form.Close();
                // Tuesday, third point: SCHEDULE[70] and [71], which FormUI reads from 116 and 117.
                Assert.Equal(0x0715, schedule[70]);
                // 07:15 is stored as 0x0715, with hours and minutes each as two hex digits. For UI
                // the register is the index plus 46, so index 70 goes to 116.
                Assert.Equal(0x0715, Sim.Register(116));
                Assert.Equal(1, Sim.Register(117));
                // Register 100 (54 + 46) holds the untouched day 0 point, so Write sends the whole
                // week and not only the edited point.
                Assert.Equal(0x0600, Sim.Register(100));
                Assert.Equal(1, Sim.Register(101));

                // FormUS100 sets neither module nor programtype: its week goes to 53 to 136.
                FormTransferChannel channel = sim.Channel(1);
                FormUS100 us = Sim.Open(() => new FormUS100(channel));
                Ui.Call(us, "timeScheduleToolStripMenuItem_Click", us, EventArgs.Empty);
                // The menu opens the editor without blocking, so it is picked up from the open
                // forms.
                foreach (Form open in Application.OpenForms) if (open is FormTimeprogram) form = (FormTimeprogram)open;
                Edit(form, 0, 0, "05:30", "3").Close();
                // For US100 the register is the index minus one, so index 54 goes to 53 and its
                // value 3 goes to 54.
                Assert.Equal(0x0530, Sim.Register(53));
                Assert.Equal(3, Sim.Register(54));
                us.Close();
                channel.Close();
            }
        }

        [Fact]
        public void FcSwitchPointGoesToTheRegisterTheFcWindowsReadItFrom()
        {
            using (Sim sim = new Sim("6:848"))
            {
                ModbusUpdateDriver driver = Driver(sim);
                long[] schedule = new long[138];
                // Day 6, point 5 is index 54 + 72 + 10 = 136. Economy/Depress is written as 4.
                Edit(driver, 6, "FC", "HeatCool", schedule, 6, 5, "22:30", "Economy/Depress").Close();
                // Sunday, sixth point: SCHEDULE[136] and [137], which the FC windows read from 135 and 136.
                Assert.Equal(0x2230, Sim.Register(135, station: 6));
                Assert.Equal(4, Sim.Register(136, station: 6));
            }
        }
    }
}
