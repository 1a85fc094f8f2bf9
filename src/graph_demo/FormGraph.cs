/*
 * Plots chosen registers of the polled blocks over time in a window whose position, size and
 * polling interval come from Galsavel.FormMain.SAVEDATA. Add turns the three numeric fields into a
 * Series, and each timer tick passes the current time to Sample. Sample appends one reading per
 * series from FormMain.Blocks, trims readings older than the span in SAVEDATA[67], optionally
 * batches readings into a file, and repaints. Paint maps every kept sample onto one shared value
 * scale. Closing the form writes its position and size back into SAVEDATA.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace graph_demo
{
    public partial class FormGraph : Form
    {
        /// <summary>
        /// One chosen register of a polled block and the samples taken of it.
        /// </summary>
        public class Series
        {
            public int Channel;
            public int Adress;
            public int Register;
            /// <summary>
            /// Times and Values are parallel: index j in one matches index j in the other, so every
            /// add and remove touches both.
            /// </summary>
            public List<DateTime> Times = new List<DateTime>();
            public List<long> Values = new List<long>();
        }

        public List<Series> SeriesList = new List<Series>();
        private List<string> unsaved = new List<string>();
        /// <summary>
        /// Paint uses this, not the clock, as the graph's right edge.
        /// </summary>
        private DateTime lastsample = DateTime.Now;
        /// <summary>
        /// Starts at construction, so the first autosave waits a full interval after the window
        /// opens.
        /// </summary>
        private DateTime lastsave = DateTime.Now;
        private static Color[] colors = { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Brown };

        public FormGraph()
        {
            InitializeComponent();
        }

        private void FormGraph_Load(object sender, EventArgs e)
        {
            this.Location = new Point(Convert.ToInt32(Galsavel.FormMain.SAVEDATA[53]), Convert.ToInt32(Galsavel.FormMain.SAVEDATA[55]));
            this.Size = new Size(Convert.ToInt32(Galsavel.FormMain.SAVEDATA[57]), Convert.ToInt32(Galsavel.FormMain.SAVEDATA[59]));
            timer1.Interval = Convert.ToInt32(Galsavel.FormMain.SAVEDATA[61]);
            timer1.Start();
        }

        private void FormGraph_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
            Galsavel.FormMain.SAVEDATA[53] = this.Location.X.ToString();
            Galsavel.FormMain.SAVEDATA[55] = this.Location.Y.ToString();
            Galsavel.FormMain.SAVEDATA[57] = this.Size.Width.ToString();
            Galsavel.FormMain.SAVEDATA[59] = this.Size.Height.ToString();
        }

        private void BtAdd_Click(object sender, EventArgs e)
        {
            Series s = new Series();
            s.Channel = (int)numericUpDown1.Value;
            s.Adress = (int)numericUpDown2.Value;
            s.Register = (int)numericUpDown3.Value;
            SeriesList.Add(s);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Sample(DateTime.Now);
        }

        /// <summary>
        /// Takes the value of every chosen register from FormMain.Blocks, drops samples older than
        /// "Graph Show last" (seconds), and with "Graph Autosave" checked appends the samples taken
        /// since the last save to the graph file every "Graph Autosave time" (seconds).
        /// </summary>
        public void Sample(DateTime now)
        {
            lastsample = now;
            // With a 60 s span and now at 12:00:00, samples before 11:59:00 are trimmed.
            DateTime first = now.AddSeconds(-Convert.ToDouble(Galsavel.FormMain.SAVEDATA[67]));
            foreach (Series s in SeriesList)
            {
                if (Galsavel.FormMain.Blocks[s.Channel] != null)
                {
                    // The same block test as the windows' Register classes: the first block of
                    // the address whose registers hold it.
                    foreach (long[,] line in Galsavel.FormMain.Blocks[s.Channel])
                    {
                        // Row 0 of a block holds the address, start register and a count; for {5,
                        // 100, 10}, register 104 matches and its value is read from row 1 at index
                        // 4.
                        if (line[0, 0] == s.Adress && line[0, 1] <= s.Register & s.Register <= line[0, 2] + line[0, 1])
                        {
                            s.Times.Add(now);
                            s.Values.Add(line[1, s.Register - line[0, 1]]);
                            if (Galsavel.FormMain.SAVEDATA[71] == "Checked")
                                unsaved.Add(now.ToString("yyyy-MM-dd HH:mm:ss.fff") + ";" + s.Channel + ";" + s.Adress + ";" + s.Register + ";" + line[1, s.Register - line[0, 1]]);
                            // Only the first matching block gives the sample.
                            break;
                        }
                    }
                }
                // Trimming runs even when no block matched, so a series whose block is gone
                // empties out as time passes.
                while (s.Times.Count > 0 && s.Times[0] < first)
                {
                    s.Times.RemoveAt(0);
                    s.Values.RemoveAt(0);
                }
            }
            if (Galsavel.FormMain.SAVEDATA[71] == "Checked" && (now - lastsave).TotalSeconds >= Convert.ToDouble(Galsavel.FormMain.SAVEDATA[73]))
            {
                // Appends the batch as one semicolon-separated line per sample, then starts a new
                // batch.
                File.AppendAllLines(Galsavel.FormMain.SAVEDATA[69], unsaved);
                unsaved.Clear();
                lastsave = now;
            }
            pictureBox1.Invalidate();
        }

        /// <summary>
        /// Draws each series as a line over the last span, newest at the right edge, scaled to the
        /// smallest and largest value kept.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            double span = Convert.ToDouble(Galsavel.FormMain.SAVEDATA[67]);
            long min = long.MaxValue, max = long.MinValue;
            foreach (Series s in SeriesList)
                foreach (long v in s.Values) { min = Math.Min(min, v); max = Math.Max(max, v); }
            // No samples at all: a fixed 0 to 1 scale.
            if (min > max) { min = 0; max = 1; }
            // All samples equal, say 7: the scale widens to 6 to 8, so the division at y never
            // divides by zero.
            if (min == max) { min--; max++; }
            int w = pictureBox1.ClientSize.Width - 60, h = pictureBox1.ClientSize.Height - 20;
            g.DrawRectangle(Pens.Gray, 50, 10, w, h);
            g.DrawString(max.ToString(), Font, Brushes.Black, 2, 4);
            g.DrawString(min.ToString(), Font, Brushes.Black, 2, h);
            for (int i = 0; i < SeriesList.Count; i++)
            {
                Series s = SeriesList[i];
                // The seventh series wraps around to blue again.
                Color c = colors[i % colors.Length];
                g.DrawString(s.Channel + "/" + s.Adress + "/" + s.Register, Font, new SolidBrush(c), 55 + i * 90, 12);
                List<PointF> points = new List<PointF>();
                for (int j = 0; j < s.Values.Count; j++)
                {
                    // With w = 540 and a 60 s span, a sample 30 s older than the last one lands at
                    // x = 320; the newest lands at the right edge.
                    float x = 50 + (float)(w * (1 - (lastsample - s.Times[j]).TotalSeconds / span));
                    // The largest value sits at the top (y = 10), the smallest at the bottom (y =
                    // 10 + h).
                    float y = 10 + (float)(h * (max - s.Values[j]) / (double)(max - min));
                    points.Add(new PointF(x, y));
                }
                // DrawLines needs at least two points, so a series with one sample draws nothing.
                if (points.Count > 1)
                    g.DrawLines(new Pen(c, 2), points.ToArray());
            }
        }
    }
}
