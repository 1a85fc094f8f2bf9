/*
 * Turns the choices made in two grids of relay combo boxes into bit writes through SetMaskValue.
 * Each combo handler takes a one-bit mask from its output number and sends it with either that
 * same bit or zero. The third argument picks one of four number pairs: 17 and 19 for start outputs
 * 3 to 16, 18 and 20 for start outputs 17 to 32, 12 and 14 for offline outputs 1 to 16, and 13 and
 * 15 for offline outputs 17 to 25. The handlers share the allowwrite flag with
 * tabControl2_SelectedIndexChanged, which clears it while ReadLatchDI, ReadDOStart or
 * ReadDOOffline runs and sets it again afterwards. Every handler compares the combo's Text with
 * "None", "Relay On" and "Relay Off", and any other text leads to no call at all.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;


namespace Caldelio
{
	public partial class FormMaxiMulti : System.Windows.Forms.Form
	{
		#region Callbacks

        #region Relais Settings

        /// <summary>
        /// Start output 3. Output n maps to mask 1 &lt;&lt; ((n - 1) % 16), so output 3 gives (3 -
        /// 1) % 16 = 2 and mask 4, used with 17 and 19. "None" sends 0 under mask 4 with 17 only.
        /// "Relay On" sends 4 with both 17 and 19. "Relay Off" sends 4 with 17 and 0 with 19. Both
        /// relay choices therefore set the bit under 17, and only the bit under 19 tells them
        /// apart.
        /// </summary>
        private void CbStartDO3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // While allowwrite is false no branch runs. tabControl2_SelectedIndexChanged clears
            // the flag during its reads, so if a read sets this combo's text, the value just read
            // is not written straight back through SetMaskValue.
            if (allowwrite)
            {
                // "None" makes only the call with 17, so the bit under 19 keeps whatever an
                // earlier "Relay On" or "Relay Off" left there.
                if (CbStartDO3.Text == "None")
                {
                    SetMaskValue(4L, 0, 17);
                }
                // The == tests are exact and case-sensitive. The three ifs are separate rather
                // than else-if, but Text can equal at most one of the strings, so at most one
                // branch runs per event.
                if (CbStartDO3.Text == "Relay On")
                {
                    // The mask goes with 17 before 19 in both relay branches. Each branch hands
                    // SetMaskValue the same one-bit mask twice and changes only the value and the
                    // third argument.
                    SetMaskValue(4L, 4, 17);
                    SetMaskValue(4L, 4, 19);
                }
                if (CbStartDO3.Text == "Relay Off")
                {
                    SetMaskValue(4L, 4, 17);
                    SetMaskValue(4L, 0, 19);
                }
            }
        }

        /// <summary>
        /// Start output 4: (4 - 1) % 16 = 3, so the mask is 1 &lt;&lt; 3 = 8, used with 17 and 19.
        /// The branches work as for output 3: "None" clears bit 8 under 17 only, and "Relay On" or
        /// "Relay Off" set it under 17 and set or clear it under 19.
        /// </summary>
        private void CbStartDO4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO4.Text == "None")
                {
                    SetMaskValue(8L, 0, 17);
                }
                if (CbStartDO4.Text == "Relay On")
                {
                    SetMaskValue(8L, 8, 17);
                    SetMaskValue(8L, 8, 19);
                }
                if (CbStartDO4.Text == "Relay Off")
                {
                    SetMaskValue(8L, 8, 17);
                    SetMaskValue(8L, 0, 19);
                }
            }
        }

        /// <summary>
        /// Start output 5: (5 - 1) % 16 = 4, giving mask 16 with 17 and 19. "Relay Off" sends 16
        /// with 17 and 0 with 19, so the mask keeps every other output's bit out of the write.
        /// </summary>
        private void CbStartDO5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO5.Text == "None")
                {
                    SetMaskValue(16L, 0, 17);
                }
                if (CbStartDO5.Text == "Relay On")
                {
                    SetMaskValue(16L, 16, 17);
                    SetMaskValue(16L, 16, 19);
                }
                if (CbStartDO5.Text == "Relay Off")
                {
                    SetMaskValue(16L, 16, 17);
                    SetMaskValue(16L, 0, 19);
                }
            }
        }

        /// <summary>
        /// Start output 6: (6 - 1) % 16 = 5, giving mask 32 with 17 and 19. The same three-way
        /// choice applies, and "None" leaves the bit under 19 untouched.
        /// </summary>
        private void CbStartDO6_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO6.Text == "None")
                {
                    SetMaskValue(32L, 0, 17);
                }
                if (CbStartDO6.Text == "Relay On")
                {
                    SetMaskValue(32L, 32, 17);
                    SetMaskValue(32L, 32, 19);
                }
                if (CbStartDO6.Text == "Relay Off")
                {
                    SetMaskValue(32L, 32, 17);
                    SetMaskValue(32L, 0, 19);
                }
            }
        }

        /// <summary>
        /// Start output 7: (7 - 1) % 16 = 6, giving mask 64 with 17 and 19. "Relay On" sends 64
        /// with both numbers, so the bit is set under each.
        /// </summary>
        private void CbStartDO7_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO7.Text == "None")
                {
                    SetMaskValue(64L, 0, 17);
                }
                if (CbStartDO7.Text == "Relay On")
                {
                    SetMaskValue(64L, 64, 17);
                    SetMaskValue(64L, 64, 19);
                }
                if (CbStartDO7.Text == "Relay Off")
                {
                    SetMaskValue(64L, 64, 17);
                    SetMaskValue(64L, 0, 19);
                }
            }
        }

        /// <summary>
        /// Start output 8: (8 - 1) % 16 = 7, giving mask 128 with 17 and 19. This is the top bit of
        /// the low byte under those numbers.
        /// </summary>
        private void CbStartDO8_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO8.Text == "None")
                {
                    SetMaskValue(128L, 0, 17);
                }
                if (CbStartDO8.Text == "Relay On")
                {
                    SetMaskValue(128L, 128, 17);
                    SetMaskValue(128L, 128, 19);
                }
                if (CbStartDO8.Text == "Relay Off")
                {
                    SetMaskValue(128L, 128, 17);
                    SetMaskValue(128L, 0, 19);
                }
            }
        }

        /// <summary>
        /// Start output 9: (9 - 1) % 16 = 8, giving mask 256 with 17 and 19. This is the first
        /// output whose bit lies above the low byte.
        /// </summary>
        private void CbStartDO9_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO9.Text == "None")
                {
                    SetMaskValue(256L, 0, 17);
                }
                if (CbStartDO9.Text == "Relay On")
                {
                    SetMaskValue(256L, 256, 17);
                    SetMaskValue(256L, 256, 19);
                }
                if (CbStartDO9.Text == "Relay Off")
                {
                    SetMaskValue(256L, 256, 17);
                    SetMaskValue(256L, 0, 19);
                }
            }
        }

        /// <summary>
        /// Start output 10: (10 - 1) % 16 = 9, giving mask 512 with 17 and 19. "None" sends 0 under
        /// mask 512 with 17 only.
        /// </summary>
        private void CbStartDO10_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO10.Text == "None")
                {
                    SetMaskValue(512L, 0, 17);
                }
                if (CbStartDO10.Text == "Relay On")
                {
                    SetMaskValue(512L, 512, 17);
                    SetMaskValue(512L, 512, 19);
                }
                if (CbStartDO10.Text == "Relay Off")
                {
                    SetMaskValue(512L, 512, 17);
                    SetMaskValue(512L, 0, 19);
                }
            }
        }

        /// <summary>
        /// Start output 11: (11 - 1) % 16 = 10, giving mask 1024 with 17 and 19. "Relay Off" sends
        /// 1024 with 17 and 0 with 19.
        /// </summary>
        private void CbStartDO11_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO11.Text == "None")
                {
                    SetMaskValue(1024L, 0, 17);
                }
                if (CbStartDO11.Text == "Relay On")
                {
                    SetMaskValue(1024L, 1024, 17);
                    SetMaskValue(1024L, 1024, 19);
                }
                if (CbStartDO11.Text == "Relay Off")
                {
                    SetMaskValue(1024L, 1024, 17);
                    SetMaskValue(1024L, 0, 19);
                }
            }
        }

        /// <summary>
        /// Start output 12: (12 - 1) % 16 = 11, giving mask 2048 with 17 and 19. Text outside the
        /// three strings sends nothing.
        /// </summary>
        private void CbStartDO12_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO12.Text == "None")
                {
                    SetMaskValue(2048L, 0, 17);
                }
                if (CbStartDO12.Text == "Relay On")
                {
                    SetMaskValue(2048L, 2048, 17);
                    SetMaskValue(2048L, 2048, 19);
                }
                if (CbStartDO12.Text == "Relay Off")
                {
                    SetMaskValue(2048L, 2048, 17);
                    SetMaskValue(2048L, 0, 19);
                }
            }
        }

        /// <summary>
        /// Start output 13: (13 - 1) % 16 = 12, giving mask 4096 with 17 and 19. "Relay On" sets
        /// this bit under both numbers.
        /// </summary>
        private void CbStartDO13_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO13.Text == "None")
                {
                    SetMaskValue(4096L, 0, 17);
                }
                if (CbStartDO13.Text == "Relay On")
                {
                    SetMaskValue(4096L, 4096, 17);
                    SetMaskValue(4096L, 4096, 19);
                }
                if (CbStartDO13.Text == "Relay Off")
                {
                    SetMaskValue(4096L, 4096, 17);
                    SetMaskValue(4096L, 0, 19);
                }
            }
        }

        /// <summary>
        /// Start output 14: (14 - 1) % 16 = 13, giving mask 8192 with 17 and 19. The three branches
        /// are the same as for the other start outputs.
        /// </summary>
        private void CbStartDO14_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO14.Text == "None")
                {
                    SetMaskValue(8192L, 0, 17);
                }
                if (CbStartDO14.Text == "Relay On")
                {
                    SetMaskValue(8192L, 8192, 17);
                    SetMaskValue(8192L, 8192, 19);
                }
                if (CbStartDO14.Text == "Relay Off")
                {
                    SetMaskValue(8192L, 8192, 17);
                    SetMaskValue(8192L, 0, 19);
                }
            }
        }

        /// <summary>
        /// Start output 15: (15 - 1) % 16 = 14, giving mask 16384 with 17 and 19. "None" clears the
        /// bit under 17 and leaves 19 alone.
        /// </summary>
        private void CbStartDO15_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO15.Text == "None")
                {
                    SetMaskValue(16384L, 0, 17);
                }
                if (CbStartDO15.Text == "Relay On")
                {
                    SetMaskValue(16384L, 16384, 17);
                    SetMaskValue(16384L, 16384, 19);
                }
                if (CbStartDO15.Text == "Relay Off")
                {
                    SetMaskValue(16384L, 16384, 17);
                    SetMaskValue(16384L, 0, 19);
                }
            }
        }

        /// <summary>
        /// Start output 16: (16 - 1) % 16 = 15, giving mask 32768. This is the highest of the 16
        /// bits used with 17 and 19, and the next output wraps to bit 0 under another pair.
        /// </summary>
        private void CbStartDO16_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO16.Text == "None")
                {
                    SetMaskValue(32768L, 0, 17);
                }
                if (CbStartDO16.Text == "Relay On")
                {
                    SetMaskValue(32768L, 32768, 17);
                    SetMaskValue(32768L, 32768, 19);
                }
                if (CbStartDO16.Text == "Relay Off")
                {
                    SetMaskValue(32768L, 32768, 17);
                    SetMaskValue(32768L, 0, 19);
                }
            }
        }

        /// <summary>
        /// Start output 17: (17 - 1) % 16 = 0 wraps the mask back to 1, and the numbers move up by
        /// one to 18 and 20. Outputs 17 to 32 thus use the same 16 masks as outputs 1 to 16, under
        /// the second pair.
        /// </summary>
        private void CbStartDO17_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO17.Text == "None")
                {
                    // As with 17 and 19, "None" sends only the call with 18, so the bit under 20
                    // keeps its earlier value.
                    SetMaskValue(1L, 0, 18);
                }
                if (CbStartDO17.Text == "Relay On")
                {
                    // "Relay On" sends mask 1 with value 1 to both 18 and 20, while "Relay Off"
                    // below sends 1 with 18 and 0 with 20.
                    SetMaskValue(1L, 1, 18);
                    SetMaskValue(1L, 1, 20);
                }
                if (CbStartDO17.Text == "Relay Off")
                {
                    SetMaskValue(1L, 1, 18);
                    SetMaskValue(1L, 0, 20);
                }
            }
        }

        /// <summary>
        /// Start output 18: (18 - 1) % 16 = 1, giving mask 2 with 18 and 20. The three branches are
        /// the same as for output 17.
        /// </summary>
        private void CbStartDO18_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO18.Text == "None")
                {
                    SetMaskValue(2L, 0, 18);
                }
                if (CbStartDO18.Text == "Relay On")
                {
                    SetMaskValue(2L, 2, 18);
                    SetMaskValue(2L, 2, 20);
                }
                if (CbStartDO18.Text == "Relay Off")
                {
                    SetMaskValue(2L, 2, 18);
                    SetMaskValue(2L, 0, 20);
                }
            }
        }

        /// <summary>
        /// Start output 19: (19 - 1) % 16 = 2, giving mask 4 with 18 and 20. This is the same mask
        /// as output 3, under the other pair.
        /// </summary>
        private void CbStartDO19_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO19.Text == "None")
                {
                    SetMaskValue(4L, 0, 18);
                }
                if (CbStartDO19.Text == "Relay On")
                {
                    SetMaskValue(4L, 4, 18);
                    SetMaskValue(4L, 4, 20);
                }
                if (CbStartDO19.Text == "Relay Off")
                {
                    SetMaskValue(4L, 4, 18);
                    SetMaskValue(4L, 0, 20);
                }
            }
        }

        /// <summary>
        /// Start output 20: (20 - 1) % 16 = 3, giving mask 8 with 18 and 20. Because the third
        /// argument differs, this does not touch the bit that output 4 uses under 17 and 19.
        /// </summary>
        private void CbStartDO20_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO20.Text == "None")
                {
                    SetMaskValue(8L, 0, 18);
                }
                if (CbStartDO20.Text == "Relay On")
                {
                    SetMaskValue(8L, 8, 18);
                    SetMaskValue(8L, 8, 20);
                }
                if (CbStartDO20.Text == "Relay Off")
                {
                    SetMaskValue(8L, 8, 18);
                    SetMaskValue(8L, 0, 20);
                }
            }
        }

        /// <summary>
        /// Start output 21: (21 - 1) % 16 = 4, giving mask 16 with 18 and 20. "Relay Off" sends 16
        /// with 18 and 0 with 20.
        /// </summary>
        private void CbStartDO21_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO21.Text == "None")
                {
                    SetMaskValue(16L, 0, 18);
                }
                if (CbStartDO21.Text == "Relay On")
                {
                    SetMaskValue(16L, 16, 18);
                    SetMaskValue(16L, 16, 20);
                }
                if (CbStartDO21.Text == "Relay Off")
                {
                    SetMaskValue(16L, 16, 18);
                    SetMaskValue(16L, 0, 20);
                }
            }
        }

        /// <summary>
        /// Start output 22: (22 - 1) % 16 = 5, giving mask 32 with 18 and 20. "None" clears the bit
        /// under 18 only.
        /// </summary>
        private void CbStartDO22_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO22.Text == "None")
                {
                    SetMaskValue(32L, 0, 18);
                }
                if (CbStartDO22.Text == "Relay On")
                {
                    SetMaskValue(32L, 32, 18);
                    SetMaskValue(32L, 32, 20);
                }
                if (CbStartDO22.Text == "Relay Off")
                {
                    SetMaskValue(32L, 32, 18);
                    SetMaskValue(32L, 0, 20);
                }
            }
        }

        /// <summary>
        /// Start output 23: (23 - 1) % 16 = 6, giving mask 64 with 18 and 20. "Relay On" sets the
        /// bit under both numbers.
        /// </summary>
        private void CbStartDO23_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO23.Text == "None")
                {
                    SetMaskValue(64L, 0, 18);
                }
                if (CbStartDO23.Text == "Relay On")
                {
                    SetMaskValue(64L, 64, 18);
                    SetMaskValue(64L, 64, 20);
                }
                if (CbStartDO23.Text == "Relay Off")
                {
                    SetMaskValue(64L, 64, 18);
                    SetMaskValue(64L, 0, 20);
                }
            }
        }

        /// <summary>
        /// Start output 24: (24 - 1) % 16 = 7, giving mask 128 with 18 and 20. This is the top bit
        /// of the low byte under the second pair.
        /// </summary>
        private void CbStartDO24_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO24.Text == "None")
                {
                    SetMaskValue(128L, 0, 18);
                }
                if (CbStartDO24.Text == "Relay On")
                {
                    SetMaskValue(128L, 128, 18);
                    SetMaskValue(128L, 128, 20);
                }
                if (CbStartDO24.Text == "Relay Off")
                {
                    SetMaskValue(128L, 128, 18);
                    SetMaskValue(128L, 0, 20);
                }
            }
        }

        /// <summary>
        /// Start output 25: (25 - 1) % 16 = 8, giving mask 256 with 18 and 20. The three branches
        /// work as for the other outputs.
        /// </summary>
        private void CbStartDO25_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO25.Text == "None")
                {
                    SetMaskValue(256L, 0, 18);
                }
                if (CbStartDO25.Text == "Relay On")
                {
                    SetMaskValue(256L, 256, 18);
                    SetMaskValue(256L, 256, 20);
                }
                if (CbStartDO25.Text == "Relay Off")
                {
                    SetMaskValue(256L, 256, 18);
                    SetMaskValue(256L, 0, 20);
                }
            }
        }

        /// <summary>
        /// Start output 26: (26 - 1) % 16 = 9, giving mask 512 with 18 and 20. Text outside the
        /// three strings sends nothing.
        /// </summary>
        private void CbStartDO26_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO26.Text == "None")
                {
                    SetMaskValue(512L, 0, 18);
                }
                if (CbStartDO26.Text == "Relay On")
                {
                    SetMaskValue(512L, 512, 18);
                    SetMaskValue(512L, 512, 20);
                }
                if (CbStartDO26.Text == "Relay Off")
                {
                    SetMaskValue(512L, 512, 18);
                    SetMaskValue(512L, 0, 20);
                }
            }
        }

        /// <summary>
        /// Start output 27: (27 - 1) % 16 = 10, giving mask 1024 with 18 and 20. "Relay Off" sends
        /// 1024 with 18 and 0 with 20.
        /// </summary>
        private void CbStartDO27_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO27.Text == "None")
                {
                    SetMaskValue(1024L, 0, 18);
                }
                if (CbStartDO27.Text == "Relay On")
                {
                    SetMaskValue(1024L, 1024, 18);
                    SetMaskValue(1024L, 1024, 20);
                }
                if (CbStartDO27.Text == "Relay Off")
                {
                    SetMaskValue(1024L, 1024, 18);
                    SetMaskValue(1024L, 0, 20);
                }
            }
        }

        /// <summary>
        /// Start output 28: (28 - 1) % 16 = 11, giving mask 2048 with 18 and 20. "None" leaves the
        /// bit under 20 unchanged.
        /// </summary>
        private void CbStartDO28_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO28.Text == "None")
                {
                    SetMaskValue(2048L, 0, 18);
                }
                if (CbStartDO28.Text == "Relay On")
                {
                    SetMaskValue(2048L, 2048, 18);
                    SetMaskValue(2048L, 2048, 20);
                }
                if (CbStartDO28.Text == "Relay Off")
                {
                    SetMaskValue(2048L, 2048, 18);
                    SetMaskValue(2048L, 0, 20);
                }
            }
        }

        /// <summary>
        /// Start output 29: (29 - 1) % 16 = 12, giving mask 4096 with 18 and 20. "Relay On" sets
        /// the bit under both numbers.
        /// </summary>
        private void CbStartDO29_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO29.Text == "None")
                {
                    SetMaskValue(4096L, 0, 18);
                }
                if (CbStartDO29.Text == "Relay On")
                {
                    SetMaskValue(4096L, 4096, 18);
                    SetMaskValue(4096L, 4096, 20);
                }
                if (CbStartDO29.Text == "Relay Off")
                {
                    SetMaskValue(4096L, 4096, 18);
                    SetMaskValue(4096L, 0, 20);
                }
            }
        }

        /// <summary>
        /// Start output 30: (30 - 1) % 16 = 13, giving mask 8192 with 18 and 20. The three branches
        /// are the same as for output 17.
        /// </summary>
        private void CbStartDO30_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO30.Text == "None")
                {
                    SetMaskValue(8192L, 0, 18);
                }
                if (CbStartDO30.Text == "Relay On")
                {
                    SetMaskValue(8192L, 8192, 18);
                    SetMaskValue(8192L, 8192, 20);
                }
                if (CbStartDO30.Text == "Relay Off")
                {
                    SetMaskValue(8192L, 8192, 18);
                    SetMaskValue(8192L, 0, 20);
                }
            }
        }

        /// <summary>
        /// Start output 31: (31 - 1) % 16 = 14, giving mask 16384 with 18 and 20. "Relay Off"
        /// clears the bit under 20 only.
        /// </summary>
        private void CbStartDO31_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO31.Text == "None")
                {
                    SetMaskValue(16384L, 0, 18);
                }
                if (CbStartDO31.Text == "Relay On")
                {
                    SetMaskValue(16384L, 16384, 18);
                    SetMaskValue(16384L, 16384, 20);
                }
                if (CbStartDO31.Text == "Relay Off")
                {
                    SetMaskValue(16384L, 16384, 18);
                    SetMaskValue(16384L, 0, 20);
                }
            }
        }

        /// <summary>
        /// Start output 32: (32 - 1) % 16 = 15, giving mask 32768. This is the highest bit under 18
        /// and 20, and the last start output handled here.
        /// </summary>
        private void CbStartDO32_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartDO32.Text == "None")
                {
                    SetMaskValue(32768L, 0, 18);
                }
                if (CbStartDO32.Text == "Relay On")
                {
                    SetMaskValue(32768L, 32768, 18);
                    SetMaskValue(32768L, 32768, 20);
                }
                if (CbStartDO32.Text == "Relay Off")
                {
                    SetMaskValue(32768L, 32768, 18);
                    SetMaskValue(32768L, 0, 20);
                }
            }
        }
        #endregion Relais Settings


        /// <summary>
        /// Reloads one grid of controls when the selected tab changes. Index 0 runs ReadLatchDI,
        /// index 1 runs ReadDOStart, and index 2 runs ReadDOOffline. Any other index does nothing
        /// and leaves allowwrite as it was.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (tabControl2.SelectedIndex == 0)
            {
                // Clearing the flag first means any combo handler fired while the read updates the
                // controls sees false and makes no SetMaskValue call. The flag is set to true only
                // after the read returns.
                allowwrite = false;
                ReadLatchDI();
                allowwrite = true;
            }
            else if (tabControl2.SelectedIndex == 1)
            {
                // The start-output combos handled above are guarded by the same flag, so their
                // handlers stay silent while ReadDOStart runs.
                allowwrite = false;
                ReadDOStart();
                allowwrite = true;
            }
            else if (tabControl2.SelectedIndex == 2)
            {
                // The offline-output combos handled below are silenced in the same way while
                // ReadDOOffline runs.
                allowwrite = false;
                ReadDOOffline();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Offline output 1: (1 - 1) % 16 = 0 gives mask 1, used with 12 and 14. "None" sends 0
        /// with 12 only. "Relay On" sends 1 with both 12 and 14. "Relay Off" sends 1 with 12 and 0
        /// with 14. This follows the start-output scheme, with 12 and 14 in place of 17 and 19.
        /// </summary>
        private void CbOfflineDO1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Like the start handlers, this one writes nothing while
            // tabControl2_SelectedIndexChanged has allowwrite cleared.
            if (allowwrite)
            {
                // "None" sends only the call with 12, so the bit under 14 keeps whatever a
                // previous relay choice wrote.
                if (CbOfflineDO1.Text == "None")
                {
                    SetMaskValue(1L, 0, 12);
                }
                if (CbOfflineDO1.Text == "Relay On")
                {
                    SetMaskValue(1L, 1, 12);
                    SetMaskValue(1L, 1, 14);
                }
                if (CbOfflineDO1.Text == "Relay Off")
                {
                    SetMaskValue(1L, 1, 12);
                    SetMaskValue(1L, 0, 14);
                }
            }
        }

        /// <summary>
        /// Offline output 2: (2 - 1) % 16 = 1, giving mask 2 with 12 and 14. The three branches are
        /// the same as for offline output 1.
        /// </summary>
        private void CbOfflineDO2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO2.Text == "None")
                {
                    SetMaskValue(2L, 0, 12);
                }
                if (CbOfflineDO2.Text == "Relay On")
                {
                    SetMaskValue(2L, 2, 12);
                    SetMaskValue(2L, 2, 14);
                }
                if (CbOfflineDO2.Text == "Relay Off")
                {
                    SetMaskValue(2L, 2, 12);
                    SetMaskValue(2L, 0, 14);
                }
            }
        }

        /// <summary>
        /// Offline output 3: (3 - 1) % 16 = 2, giving mask 4 with 12 and 14. This is the same mask
        /// as start output 3, but under a different pair of numbers.
        /// </summary>
        private void CbOfflineDO3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO3.Text == "None")
                {
                    SetMaskValue(4L, 0, 12);
                }
                if (CbOfflineDO3.Text == "Relay On")
                {
                    SetMaskValue(4L, 4, 12);
                    SetMaskValue(4L, 4, 14);
                }
                if (CbOfflineDO3.Text == "Relay Off")
                {
                    SetMaskValue(4L, 4, 12);
                    SetMaskValue(4L, 0, 14);
                }
            }
        }

        /// <summary>
        /// Offline output 4: (4 - 1) % 16 = 3, giving mask 8 with 12 and 14. "Relay Off" sends 8
        /// with 12 and 0 with 14.
        /// </summary>
        private void CbOfflineDO4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO4.Text == "None")
                {
                    SetMaskValue(8L, 0, 12);
                }
                if (CbOfflineDO4.Text == "Relay On")
                {
                    SetMaskValue(8L, 8, 12);
                    SetMaskValue(8L, 8, 14);
                }
                if (CbOfflineDO4.Text == "Relay Off")
                {
                    SetMaskValue(8L, 8, 12);
                    SetMaskValue(8L, 0, 14);
                }
            }
        }

        /// <summary>
        /// Offline output 5: (5 - 1) % 16 = 4, giving mask 16 with 12 and 14. "None" clears the bit
        /// under 12 only.
        /// </summary>
        private void CbOfflineDO5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO5.Text == "None")
                {
                    SetMaskValue(16L, 0, 12);
                }
                if (CbOfflineDO5.Text == "Relay On")
                {
                    SetMaskValue(16L, 16, 12);
                    SetMaskValue(16L, 16, 14);
                }
                if (CbOfflineDO5.Text == "Relay Off")
                {
                    SetMaskValue(16L, 16, 12);
                    SetMaskValue(16L, 0, 14);
                }
            }
        }

        /// <summary>
        /// Offline output 6: (6 - 1) % 16 = 5, giving mask 32 with 12 and 14. "Relay On" sets the
        /// bit under both numbers.
        /// </summary>
        private void CbOfflineDO6_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO6.Text == "None")
                {
                    SetMaskValue(32L, 0, 12);
                }
                if (CbOfflineDO6.Text == "Relay On")
                {
                    SetMaskValue(32L, 32, 12);
                    SetMaskValue(32L, 32, 14);
                }
                if (CbOfflineDO6.Text == "Relay Off")
                {
                    SetMaskValue(32L, 32, 12);
                    SetMaskValue(32L, 0, 14);
                }
            }
        }

        /// <summary>
        /// Offline output 7: (7 - 1) % 16 = 6, giving mask 64 with 12 and 14. Text outside the
        /// three strings sends nothing.
        /// </summary>
        private void CbOfflineDO7_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO7.Text == "None")
                {
                    SetMaskValue(64L, 0, 12);
                }
                if (CbOfflineDO7.Text == "Relay On")
                {
                    SetMaskValue(64L, 64, 12);
                    SetMaskValue(64L, 64, 14);
                }
                if (CbOfflineDO7.Text == "Relay Off")
                {
                    SetMaskValue(64L, 64, 12);
                    SetMaskValue(64L, 0, 14);
                }
            }
        }

        /// <summary>
        /// Offline output 8: (8 - 1) % 16 = 7, giving mask 128 with 12 and 14. This is the top bit
        /// of the low byte for this pair.
        /// </summary>
        private void CbOfflineDO8_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO8.Text == "None")
                {
                    SetMaskValue(128L, 0, 12);
                }
                if (CbOfflineDO8.Text == "Relay On")
                {
                    SetMaskValue(128L, 128, 12);
                    SetMaskValue(128L, 128, 14);
                }
                if (CbOfflineDO8.Text == "Relay Off")
                {
                    SetMaskValue(128L, 128, 12);
                    SetMaskValue(128L, 0, 14);
                }
            }
        }

        /// <summary>
        /// Offline output 9: (9 - 1) % 16 = 8, giving mask 256 with 12 and 14. The three branches
        /// are the same as for offline output 1.
        /// </summary>
        private void CbOfflineDO9_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO9.Text == "None")
                {
                    SetMaskValue(256L, 0, 12);
                }
                if (CbOfflineDO9.Text == "Relay On")
                {
                    SetMaskValue(256L, 256, 12);
                    SetMaskValue(256L, 256, 14);
                }
                if (CbOfflineDO9.Text == "Relay Off")
                {
                    SetMaskValue(256L, 256, 12);
                    SetMaskValue(256L, 0, 14);
                }
            }
        }

        /// <summary>
        /// Offline output 10: (10 - 1) % 16 = 9, giving mask 512 with 12 and 14. "Relay Off" clears
        /// the bit under 14.
        /// </summary>
        private void CbOfflineDO10_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO10.Text == "None")
                {
                    SetMaskValue(512L, 0, 12);
                }
                if (CbOfflineDO10.Text == "Relay On")
                {
                    SetMaskValue(512L, 512, 12);
                    SetMaskValue(512L, 512, 14);
                }
                if (CbOfflineDO10.Text == "Relay Off")
                {
                    SetMaskValue(512L, 512, 12);
                    SetMaskValue(512L, 0, 14);
                }
            }
        }

        /// <summary>
        /// Offline output 11: (11 - 1) % 16 = 10, giving mask 1024 with 12 and 14. "None" leaves
        /// the bit under 14 unchanged.
        /// </summary>
        private void CbOfflineDO11_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO11.Text == "None")
                {
                    SetMaskValue(1024L, 0, 12);
                }
                if (CbOfflineDO11.Text == "Relay On")
                {
                    SetMaskValue(1024L, 1024, 12);
                    SetMaskValue(1024L, 1024, 14);
                }
                if (CbOfflineDO11.Text == "Relay Off")
                {
                    SetMaskValue(1024L, 1024, 12);
                    SetMaskValue(1024L, 0, 14);
                }
            }
        }

        /// <summary>
        /// Offline output 12: (12 - 1) % 16 = 11, giving mask 2048 with 12 and 14. "Relay On" sets
        /// the bit under both numbers.
        /// </summary>
        private void CbOfflineDO12_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO12.Text == "None")
                {
                    SetMaskValue(2048L, 0, 12);
                }
                if (CbOfflineDO12.Text == "Relay On")
                {
                    SetMaskValue(2048L, 2048, 12);
                    SetMaskValue(2048L, 2048, 14);
                }
                if (CbOfflineDO12.Text == "Relay Off")
                {
                    SetMaskValue(2048L, 2048, 12);
                    SetMaskValue(2048L, 0, 14);
                }
            }
        }

        /// <summary>
        /// Offline output 13: (13 - 1) % 16 = 12, giving mask 4096 with 12 and 14. The three
        /// branches are the same as for the other offline outputs.
        /// </summary>
        private void CbOfflineDO13_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO13.Text == "None")
                {
                    SetMaskValue(4096L, 0, 12);
                }
                if (CbOfflineDO13.Text == "Relay On")
                {
                    SetMaskValue(4096L, 4096, 12);
                    SetMaskValue(4096L, 4096, 14);
                }
                if (CbOfflineDO13.Text == "Relay Off")
                {
                    SetMaskValue(4096L, 4096, 12);
                    SetMaskValue(4096L, 0, 14);
                }
            }
        }

        /// <summary>
        /// Offline output 14: (14 - 1) % 16 = 13, giving mask 8192 with 12 and 14. "Relay Off"
        /// sends 8192 with 12 and 0 with 14.
        /// </summary>
        private void CbOfflineDO14_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO14.Text == "None")
                {
                    SetMaskValue(8192L, 0, 12);
                }
                if (CbOfflineDO14.Text == "Relay On")
                {
                    SetMaskValue(8192L, 8192, 12);
                    SetMaskValue(8192L, 8192, 14);
                }
                if (CbOfflineDO14.Text == "Relay Off")
                {
                    SetMaskValue(8192L, 8192, 12);
                    SetMaskValue(8192L, 0, 14);
                }
            }
        }

        /// <summary>
        /// Offline output 15: (15 - 1) % 16 = 14, giving mask 16384 with 12 and 14. "None" clears
        /// the bit under 12 only.
        /// </summary>
        private void CbOfflineDO15_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO15.Text == "None")
                {
                    SetMaskValue(16384L, 0, 12);
                }
                if (CbOfflineDO15.Text == "Relay On")
                {
                    SetMaskValue(16384L, 16384, 12);
                    SetMaskValue(16384L, 16384, 14);
                }
                if (CbOfflineDO15.Text == "Relay Off")
                {
                    SetMaskValue(16384L, 16384, 12);
                    SetMaskValue(16384L, 0, 14);
                }
            }
        }

        /// <summary>
        /// Offline output 16: (16 - 1) % 16 = 15, giving mask 32768. This is the highest bit used
        /// with 12 and 14.
        /// </summary>
        private void CbOfflineDO16_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO16.Text == "None")
                {
                    SetMaskValue(32768L, 0, 12);
                }
                if (CbOfflineDO16.Text == "Relay On")
                {
                    SetMaskValue(32768L, 32768, 12);
                    SetMaskValue(32768L, 32768, 14);
                }
                if (CbOfflineDO16.Text == "Relay Off")
                {
                    SetMaskValue(32768L, 32768, 12);
                    SetMaskValue(32768L, 0, 14);
                }
            }
        }

        /// <summary>
        /// Offline output 17: (17 - 1) % 16 = 0 wraps the mask back to 1, and the numbers move up
        /// by one to 13 and 15. This matches how start output 17 moves from 17 and 19 to 18 and 20.
        /// </summary>
        private void CbOfflineDO17_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO17.Text == "None")
                {
                    // "None" sends only the call with 13, leaving the bit under 15 as it was.
                    SetMaskValue(1L, 0, 13);
                }
                if (CbOfflineDO17.Text == "Relay On")
                {
                    // "Relay On" sends mask 1 with value 1 to both 13 and 15, while "Relay Off"
                    // sends 1 with 13 and 0 with 15.
                    SetMaskValue(1L, 1, 13);
                    SetMaskValue(1L, 1, 15);
                }
                if (CbOfflineDO17.Text == "Relay Off")
                {
                    SetMaskValue(1L, 1, 13);
                    SetMaskValue(1L, 0, 15);
                }
            }
        }

        /// <summary>
        /// Offline output 18: (18 - 1) % 16 = 1, giving mask 2 with 13 and 15. The three branches
        /// are the same as for offline output 17.
        /// </summary>
        private void CbOfflineDO18_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO18.Text == "None")
                {
                    SetMaskValue(2L, 0, 13);
                }
                if (CbOfflineDO18.Text == "Relay On")
                {
                    SetMaskValue(2L, 2, 13);
                    SetMaskValue(2L, 2, 15);
                }
                if (CbOfflineDO18.Text == "Relay Off")
                {
                    SetMaskValue(2L, 2, 13);
                    SetMaskValue(2L, 0, 15);
                }
            }
        }

        /// <summary>
        /// Offline output 19: (19 - 1) % 16 = 2, giving mask 4 with 13 and 15. This does not touch
        /// the bit that offline output 3 uses under 12 and 14.
        /// </summary>
        private void CbOfflineDO19_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO19.Text == "None")
                {
                    SetMaskValue(4L, 0, 13);
                }
                if (CbOfflineDO19.Text == "Relay On")
                {
                    SetMaskValue(4L, 4, 13);
                    SetMaskValue(4L, 4, 15);
                }
                if (CbOfflineDO19.Text == "Relay Off")
                {
                    SetMaskValue(4L, 4, 13);
                    SetMaskValue(4L, 0, 15);
                }
            }
        }

        /// <summary>
        /// Offline output 20: (20 - 1) % 16 = 3, giving mask 8 with 13 and 15. "Relay Off" clears
        /// the bit under 15.
        /// </summary>
        private void CbOfflineDO20_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO20.Text == "None")
                {
                    SetMaskValue(8L, 0, 13);
                }
                if (CbOfflineDO20.Text == "Relay On")
                {
                    SetMaskValue(8L, 8, 13);
                    SetMaskValue(8L, 8, 15);
                }
                if (CbOfflineDO20.Text == "Relay Off")
                {
                    SetMaskValue(8L, 8, 13);
                    SetMaskValue(8L, 0, 15);
                }
            }
        }

        /// <summary>
        /// Offline output 21: (21 - 1) % 16 = 4, giving mask 16 with 13 and 15. "Relay On" sets the
        /// bit under both numbers.
        /// </summary>
        private void CbOfflineDO21_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO21.Text == "None")
                {
                    SetMaskValue(16L, 0, 13);
                }
                if (CbOfflineDO21.Text == "Relay On")
                {
                    SetMaskValue(16L, 16, 13);
                    SetMaskValue(16L, 16, 15);
                }
                if (CbOfflineDO21.Text == "Relay Off")
                {
                    SetMaskValue(16L, 16, 13);
                    SetMaskValue(16L, 0, 15);
                }
            }
        }

        /// <summary>
        /// Offline output 22: (22 - 1) % 16 = 5, giving mask 32 with 13 and 15. "None" clears the
        /// bit under 13 only.
        /// </summary>
        private void CbOfflineDO22_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO22.Text == "None")
                {
                    SetMaskValue(32L, 0, 13);
                }
                if (CbOfflineDO22.Text == "Relay On")
                {
                    SetMaskValue(32L, 32, 13);
                    SetMaskValue(32L, 32, 15);
                }
                if (CbOfflineDO22.Text == "Relay Off")
                {
                    SetMaskValue(32L, 32, 13);
                    SetMaskValue(32L, 0, 15);
                }
            }
        }

        /// <summary>
        /// Offline output 23: (23 - 1) % 16 = 6, giving mask 64 with 13 and 15. Text outside the
        /// three strings sends nothing.
        /// </summary>
        private void CbOfflineDO23_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO23.Text == "None")
                {
                    SetMaskValue(64L, 0, 13);
                }
                if (CbOfflineDO23.Text == "Relay On")
                {
                    SetMaskValue(64L, 64, 13);
                    SetMaskValue(64L, 64, 15);
                }
                if (CbOfflineDO23.Text == "Relay Off")
                {
                    SetMaskValue(64L, 64, 13);
                    SetMaskValue(64L, 0, 15);
                }
            }
        }

        /// <summary>
        /// Offline output 24: (24 - 1) % 16 = 7, giving mask 128 with 13 and 15. The three branches
        /// are the same as for offline output 17.
        /// </summary>
        private void CbOfflineDO24_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO24.Text == "None")
                {
                    SetMaskValue(128L, 0, 13);
                }
                if (CbOfflineDO24.Text == "Relay On")
                {
                    SetMaskValue(128L, 128, 13);
                    SetMaskValue(128L, 128, 15);
                }
                if (CbOfflineDO24.Text == "Relay Off")
                {
                    SetMaskValue(128L, 128, 13);
                    SetMaskValue(128L, 0, 15);
                }
            }
        }

        /// <summary>
        /// Offline output 25: (25 - 1) % 16 = 8, giving mask 256 with 13 and 15. It is the highest
        /// offline output handled here, so bits 512 and above under 13 and 15 are not written by
        /// any handler in this region.
        /// </summary>
        private void CbOfflineDO25_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineDO25.Text == "None")
                {
                    SetMaskValue(256L, 0, 13);
                }
                if (CbOfflineDO25.Text == "Relay On")
                {
                    SetMaskValue(256L, 256, 13);
                    SetMaskValue(256L, 256, 15);
                }
                if (CbOfflineDO25.Text == "Relay Off")
                {
                    SetMaskValue(256L, 256, 13);
                    SetMaskValue(256L, 0, 15);
                }
            }
        }
        #endregion
	}
}
