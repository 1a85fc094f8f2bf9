/*
 * Exercises FormGraph's sampling without any connection by filling FormMain.Blocks and
 * FormMain.SAVEDATA directly. NewGraph builds one block on channel 3 and one series reading
 * register 102 of station 7. Sample then takes the value from that block, keeps only the recent
 * span, and, with autosave on, appends to a file.
 */
using System;
using System.Collections;
using System.IO;
using Galsavel;
using graph_demo;
using Xunit;

namespace Caldelio.Tests
{
    public class FormGraphTests
    {
        private static FormGraph.Series NewGraph(out FormGraph graph)
        {
            FormMain.Blocks[3] = new ArrayList();
            // Address 7, registers 100 to 104.
            long[,] block = new long[3, 5];
            // Row 0 is the header: address 7, first register 100 and count 4. Row 1 holds the
            // values, so register 102 sits in column 102 − 100 = 2.
            block[0, 0] = 7; block[0, 1] = 100; block[0, 2] = 4;
            block[1, 2] = 1234;
            FormMain.Blocks[3].Add(block);
            FormMain.SAVEDATA[67] = "10";
            FormMain.SAVEDATA[71] = "Unchecked";
            graph = new FormGraph();
            FormGraph.Series s = new FormGraph.Series();
            s.Channel = 3; s.Adress = 7; s.Register = 102;
            graph.SeriesList.Add(s);
            return s;
        }

        [Fact]
        public void SampleTakesTheRegisterValueFromBlocks()
        {
            FormGraph graph;
            FormGraph.Series s = NewGraph(out graph);
            graph.Sample(DateTime.Now);
            Assert.Equal(new long[] { 1234 }, s.Values.ToArray());
        }

        [Fact]
        public void ShowLastBoundsTheSamplesKept()
        {
            FormGraph graph;
            FormGraph.Series s = NewGraph(out graph);
            DateTime t = DateTime.Now;
            // 31 samples at 0 to 30 s with SAVEDATA[67] at 10 leave only those from 20 s on, which
            // is 11 values.
            for (int i = 0; i <= 30; i++)
                graph.Sample(t.AddSeconds(i));
            Assert.Equal(11, s.Values.Count);
            Assert.Equal(t.AddSeconds(20), s.Times[0]);
        }

        [Fact]
        public void AutosaveWritesTheSamplesToTheFile()
        {
            FormGraph graph;
            NewGraph(out graph);
            string file = Path.GetTempFileName();
            // Only the unique name is kept. The file is removed so that its existence shows
            // whether Sample wrote anything.
            File.Delete(file);
            FormMain.SAVEDATA[69] = file;
            FormMain.SAVEDATA[71] = "Checked";
            FormMain.SAVEDATA[73] = "5";
            DateTime t = DateTime.Now;
            // With interval "5", the sample at t+1 writes nothing yet. The one at t+6, five
            // seconds later, writes both samples, one line each, ending in channel, address,
            // register and value.
            graph.Sample(t.AddSeconds(1));
            Assert.False(File.Exists(file));
            ((long[,])FormMain.Blocks[3][0])[1, 2] = 99;
            graph.Sample(t.AddSeconds(6));
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.Equal(2, lines.Length);
            Assert.EndsWith(";3;7;102;1234", lines[0]);
            Assert.EndsWith(";3;7;102;99", lines[1]);
        }
    }
}
