/*
 * Tests the export and import windows by driving their controls through reflection and waiting on
 * their BackgroundWorker. WriteWrd produces a three-record .wrd that carries a one-step sequence.
 * ExportForm sets up the export window and adds file rows through its private AddRow, and Run
 * clicks a start button and pumps until the work is done. The tests then check the CSV and Excel
 * files written beside the source, the row status for a file of another kind and the persisted
 * delimiter, while Import runs the import window on EC-Lab text whose .wrd output is read back
 * through DataFileReader.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataManager;
using DataManager.CommClass;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using LantaDor.Data;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;
using Xunit;

namespace SolraTor.Tests
{
    public class ExportImportFormsTests
    {
        public ExportImportFormsTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Run(Form f, string button, string worker)
        {
            object b = Field<object>(f, button);
            // The start control may be a Button or a ToolStripButton, so the field is read as
            // object and clicked as whichever it is.
            if (b is Button) ((Button)b).PerformClick(); else ((ToolStripButton)b).PerformClick();
            var w = Field<System.ComponentModel.BackgroundWorker>(f, worker);
            // Waits, for at most 30 seconds, until the worker is idle and the start button is
            // enabled again, with DoEvents letting the worker's completion run on this thread;
            // nothing is asserted here, so callers check the outcome.
            for (DateTime end = DateTime.Now.AddSeconds(30); (w.IsBusy || !Field<ToolStripButton>(f, "tsbtnStartConvert").Enabled) && DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
            Application.DoEvents();
        }

        // A .wrd of three records, two in cycle 0 and one in cycle 1.
        static string WriteWrd(string path)
        {
            // The sequence gives the header one CCCC step with a report, so the written file
            // carries a sequence.
            var seq = new SeqDataSet("t.seq", null);
            seq.SeqDataList.Add(new SeqData { Type = eSeqType.CCCC, Report = new TestReport { Name = "r", CellWeight = 1 } });
            var w = new DataFileWriter();
            w.Create(path);
            w.WriteHeader(new DataFileHeader { Version = "1.3.0.0", Model = "M", StartTime = new DateTime(2024, 5, 6), SeqDataSet = seq });
            w.WriteHeader(new DataHeader());
            // k = 0, 1, 2 gives cycles 0, 0, 1, voltages 3.1, 3.2, 3.3, currents 0.5, 0.5, -0.5
            // and ChargeQ 0, 0.1, 0.2.
            for (int k = 0; k < 3; k++)
                w.WriteData(new UnitRawData { TestTime = TimeSpan.FromSeconds(k + 1), CycleTime = TimeSpan.FromSeconds(k + 1), CycleIndex = k / 2, StepIndex = 1,
                    TotalStep = 1, Voltage = 3.1 + k / 10.0, Current = k == 2 ? -0.5 : 0.5, ChargeQ = 0.1 * k, IRangeString = "1A" });
            w.Close();
            return path;
        }

        // The export window as MainForm opens it, holding the given files.
        static DataExportForm ExportForm(string setfile, params string[] files)
        {
            // DataConvSetFile names where the window keeps its settings; the CSV test reopens the
            // window with the same file to see its delimiter restored.
            var f = new DataExportForm { DataConvSetFile = setfile, UnitC = false, TimeFormat = 1, MsgBoxCaption = "SolraTor" };
            f.Initialize(0);
            f.Show();
            // Rows are added checked and idle, after Show, through the private AddRow.
            foreach (string file in files)
                typeof(DataExportForm).GetMethod("AddRow", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, new object[] { true, new ConvFactor(file, new StatusString(0, eConvStatus.IDLE)) });
            return f;
        }

        static string Status(DataExportForm f, int row)
        {
            // Column 2 of the file grid holds the status text; row 1 is the first file under the
            // header.
            return Field<C1.Win.C1FlexGrid.C1FlexGrid>(f, "fileListFlexGrid")[row, 2].ToString();
        }

        [Fact]
        public void ExportToCsvWritesTheRecordAndCycleColumnsAndKeepsTheChoice()
        {
            string src = WriteWrd(LantaDorTests.TempFile("a.wrd"));
            string set = Path.Combine(Path.GetDirectoryName(src), "DataExport");
            using (var f = ExportForm(set, src))
            {
                Field<ComboBox>(f, "cbDelimiter").SelectedItem = DataFile.eDelimiter.Comma;
                Run(f, "tsbtnStartConvert", "bgWorkerConv");
                Assert.Equal("COMPLETE", Status(f, 1));
            }
            // Outputs are named from the source path without its extension, plus "_DC.csv" for
            // records and "_CYC.csv" for cycles.
            string[] dc = File.ReadAllLines(Path.ChangeExtension(src, null) + "_DC.csv");
            Assert.Equal(string.Join(",", DataFileTextWriter._ColGeneralArray), dc[0]);
            // One header line plus the three records.
            Assert.Equal(4, dc.Length);
            string[] rec = dc[3].Split(',');
            // Checks the last record's first three fields, then current -0.5 and voltage 3.3 in
            // fields 6 and 7 and the range "1A" in field 15.
            Assert.Equal(new[] { "3", "3.00000", "2" }, rec.Take(3));
            Assert.Equal(new[] { -0.5, 3.3 }, rec.Skip(6).Take(2).Select(s => double.Parse(s, CultureInfo.InvariantCulture)));
            Assert.Equal("1A", rec[15]);
            string[] cyc = File.ReadAllLines(Path.ChangeExtension(src, null) + "_CYC.csv");
            // Field 1 of the cycle lines runs 1 and 2 for cycles 0 and 1.
            Assert.Equal(new[] { "1", "2" }, cyc.Skip(1).Select(l => l.Split(',')[1]));
            // The data has no EIS records, and no _EIS.csv is written.
            Assert.False(File.Exists(Path.ChangeExtension(src, null) + "_EIS.csv"));

            // A fresh window with the same settings file and no rows shows the Comma choice made
            // for the first run.
            using (var f = ExportForm(set))
                Assert.Equal(DataFile.eDelimiter.Comma, Field<ComboBox>(f, "cbDelimiter").SelectedItem);
        }

        [Fact]
        public void ExportToExcelWritesAWorkbookThatReopens()
        {
            string src = WriteWrd(LantaDorTests.TempFile("b.wrd"));
            // The export runs on a worker thread in a culture that writes a decimal comma.
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (var f = ExportForm(Path.Combine(Path.GetDirectoryName(src), "DataExport"), src))
                {
                    Field<RadioButton>(f, "rbExcel").Checked = true;
                    Field<CheckBox>(f, "chkCycle").Checked = false;
                    Run(f, "tsbtnStartConvert", "bgWorkerConv");
                }
            }
            finally
            {
                // Both are restored even when the export throws, so later tests run under the
                // invariant culture again.
                CultureInfo.DefaultThreadCurrentCulture = null;
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            }
            // With the cycle box cleared, no _CYC.xlsx appears.
            Assert.False(File.Exists(Path.ChangeExtension(src, null) + "_CYC.xlsx"));
            using (var doc = SpreadsheetDocument.Open(Path.ChangeExtension(src, null) + "_DC.xlsx", false))
            {
                Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Single();
                Assert.Equal("General", sheet.Name.Value);
                // Row here is the OpenXML spreadsheet row type; the header plus three records give
                // four rows.
                var rows = ((WorksheetPart)doc.WorkbookPart.GetPartById(sheet.Id)).Worksheet.Descendants<Row>().ToList();
                Assert.Equal(4, rows.Count);
                Assert.Equal("Voltage(V)", rows[0].Elements<Cell>().ElementAt(7).CellValue.Text);
                // The cell text is in invariant form, 3.2 with a period, although the export ran
                // under de-DE.
                Assert.Equal(3.2, double.Parse(rows[2].Elements<Cell>().ElementAt(7).CellValue.Text, CultureInfo.InvariantCulture), 9);
            }
        }

        [Fact]
        public void ExportOfAFileOfAnotherKindMarksItsRowOpenFailed()
        {
            string src = LantaDorTests.TempFile("notes.txt");
            File.WriteAllText(src, "not a data file");
            using (var f = ExportForm(Path.Combine(Path.GetDirectoryName(src), "DataExport"), src))
            {
                Run(f, "tsbtnStartConvert", "bgWorkerConv");
                // A text file that is not data marks its row OPENFAILED.
                Assert.Equal("OPENFAILED", Status(f, 1));
            }
            // Only the source matches "notes*", so no output was created.
            Assert.Single(Directory.GetFiles(Path.GetDirectoryName(src), "notes*"));
        }

        static string Import(string src)
        {
            using (var f = new DataImportForm())
            {
                f.Show();
                Field<TextBox>(f, "tbSrcFile").Text = src;
                // The worker is fetched before the click so the loop below can watch it; the first
                // status strip item's text is returned as the outcome.
                var w = Field<System.ComponentModel.BackgroundWorker>(f, "backgroundWorker");
                Field<Button>(f, "btnConverting").PerformClick();
                for (DateTime end = DateTime.Now.AddSeconds(30); w.IsBusy && DateTime.Now < end; Thread.Sleep(10))
                    Application.DoEvents();
                Application.DoEvents();
                return Field<StatusStrip>(f, "statusStrip1").Items[0].Text;
            }
        }

        [Fact]
        public void ImportedMptReadsBackThroughDataFileReader()
        {
            string src = LantaDorTests.TempFile("cell.mpt");
            // "Nb header lines : 4" covers the four lines before the data; the first voltage uses
            // a decimal comma and is still read as 3.1.
            File.WriteAllText(src, "EC-Lab ASCII FILE\nNb header lines : 4\nDevice : SP-150\ntime/s\tEwe/V\tI/mA\tcycle number\n"
                + "1\t3,1\t100\t0\n2\t3.2\t100\t0\n3\t3.3\t-50\t1\n");
            Assert.StartsWith("done", Import(src));

            var r = new DataFileReader();
            Assert.True(r.Open(Path.ChangeExtension(src, ".wrd")));
            var gen = new List<UnitReportGeneralData>();
            int cycles = 0, res;
            do
            {
                // A call may yield any of a general, a cycle or an EIS record, and -1 ends the
                // loop.
                res = r.ReadDatas(out UnitReportGeneralData g, out UnitReportCycleData c, out LantaDor.Data.SMData.UnitSMEisData e);
                if (g != null) gen.Add(g);
                if (c != null) cycles++;
            } while (res != -1);
            r.Close();
            Assert.Equal(new[] { 1.0, 2, 3 }, gen.Select(g => g.TestTime.TotalSeconds));
            Assert.Equal(new[] { 3.1, 3.2, 3.3 }, gen.Select(g => Math.Round(g.Voltage, 6)));
            // I/mA values of 100 and -50 come back in amperes as 0.1 and -0.05.
            Assert.Equal(new[] { 0.1, 0.1, -0.05 }, gen.Select(g => Math.Round(g.Current, 6)));
            Assert.Equal(new[] { 0, 0, 1 }, gen.Select(g => g.CycleNo));
            // 0.1 A for the one second between the first two records gives 0.1/3600 Ah.
            Assert.Equal(0.1 / 3600, gen[1].ChgQ, 9);
            // Cycle numbers 0 and 1 give two cycle records.
            Assert.Equal(2, cycles);
        }

        [Fact]
        public void ImportWithoutAFileOrOfAnotherKindWritesNothing()
        {
            string src = LantaDorTests.TempFile("cv.txt");
            File.WriteAllText(src, "no numbers here\n");
            string failed = "Failed to open the file";
            // An empty path and a text file without numbers both report the same failure text.
            Assert.Equal(failed, Import(""));
            Assert.Equal(failed, Import(src));
            Assert.False(File.Exists(Path.ChangeExtension(src, ".wrd")));
        }
    }
}
