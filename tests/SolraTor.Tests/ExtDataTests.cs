/*
 * Tests the ExtData readers for instrument text files. ExtBioLogicData reads EC-Lab .mpt column
 * tables through OpenRead and .zmf impedance tables through OpenRead2, and ReadTxtDataForIVMan
 * reads IVMan text, adding a time column only when the file has its header lines.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using ExtData;
using Xunit;

namespace SolraTor.Tests
{
    public class ExtDataTests
    {
        public ExtDataTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void BioLogicMptColumnsAreRead()
        {
            string fn = LantaDorTests.TempFile("a.mpt");
            // A decimal comma and a period in the same column both parse, and the first title
            // becomes "Time(s)".
            File.WriteAllText(fn, "EC-Lab ASCII FILE\nNb header lines : 4\nDevice : SP-150\ntime/s\tEwe/V\tI/mA\n1\t0,5\t0.1\n2\t0.6\t-0.2\n");
            var d = new ExtBioLogicData();
            Assert.True(d.OpenRead(fn));
            Assert.Equal(new[] { "Time(s)", "Ewe/V", "I/mA" }, d.ColDatas.Select(c => c.Name));
            Assert.Equal(new[] { 1.0, 2.0 }, d.ColDatas[0].GetDoubleData());
            Assert.Equal(new[] { 0.5f, 0.6f }, d.ColDatas[1].GetSingleData());
            Assert.Equal(2, d.SizeofData);

            // without the "Nb header lines" marker nothing counts as column titles or data
            File.WriteAllText(fn, "Device : SP-150\ntime/s\tEwe/V\n1\t0.5\n");
            Assert.True(d.OpenRead(fn));
            Assert.Empty(d.ColDatas);
            // No file has the .txt name, so OpenRead returns false.
            Assert.False(d.OpenRead(Path.ChangeExtension(fn, ".txt")));
        }

        [Fact]
        public void ZmfImpedanceTableComesThroughDataFileReader()
        {
            double[,] t = new ExtBioLogicData().OpenRead2(LantaDorTests.WriteZmf());
            // Two rows of nine columns each, and a missing file gives null.
            Assert.Equal(2, t.GetLength(0));
            Assert.Equal(9, t.GetLength(1));
            Assert.Equal(new[] { 1.0, 1000, 3, 4, 0, 0, 0.1, 0, 1 }, Enumerable.Range(0, 9).Select(j => t[0, j]));
            Assert.Null(new ExtBioLogicData().OpenRead2(LantaDorTests.TempFile("missing.zmf")));
        }

        [Fact]
        public void IvManTextGetsTimeColumnOnlyWithBasHeader()
        {
            string fn = LantaDorTests.TempFile("cv.txt");
            File.WriteAllText(fn, "Experiment Type: Cyclic Voltammetry\nScan rate: 100 (mV/s)\nSample Interval: 1 mV\nPotential/V, Current/A\n0.1, 1e-6\n0.2, 2e-6\n");
            var r = new ReadTxtDataForIVMan();
            Assert.True(r.OpenRead(fn));
            Assert.True(r.BasData);
            // The header's scan rate of 100 mV/s is read as 0.1 V/s.
            Assert.Equal(0.1, r.ScanRate, 9);
            Assert.Equal(3, r.ColNo);
            // With that header a time column comes first, so the second row reads 0.02, 0.2 and
            // 2e-6.
            Assert.Equal(new[] { 0.02, 0.2, 2e-6 }, Enumerable.Range(0, 3).Select(j => Math.Round(r.Datas[1, j], 9)));

            File.WriteAllText(fn, "Potential/V\tCurrent/A\n0.1\t1e-6\n0.2\t2e-6\n");
            Assert.True(r.OpenRead(fn));
            Assert.False(r.BasData);
            Assert.Equal(2, r.ColNo);
            // Without it, the two tab-separated columns are read as they stand.
            Assert.Equal(0.2, r.Datas[1, 0]);

            File.WriteAllText(fn, "");
            // An empty file returns false.
            Assert.False(r.OpenRead(fn));
        }
    }
}
