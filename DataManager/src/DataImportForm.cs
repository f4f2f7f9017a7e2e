using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using ExtData;
using LantaDor.Data;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;
using DataManager.CommClass;

namespace DataManager
{
    /// <summary>
    /// Imports a data file of another maker (BioLogic *.mpt/*.mpr, IVMan text) into a *.wrd data
    /// file that the graphs and the data editor open.
    /// </summary>
    public partial class DataImportForm : Form
    {
        public DataImportForm()
        {
            InitializeComponent();

            tsslStatus.Text = Properties.Resources.Ready;
        }

        private void btnOpenSrcFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = Properties.Resources.Open_Data_File;
            ofd.Multiselect = false;
            ofd.Filter = string.Format("BioLogic (*.mpt;*.mpr)|*.mpt;*.mpr|IVMan (*.txt;*.csv)|*.txt;*.csv|{0} (*.*)|*.*", Properties.Resources.All_Files);
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                tbSrcFile.Text = ofd.FileName;
            }
        }

        private void tbSrcFile_TextChanged(object sender, EventArgs e)
        {
            // The result goes beside the source with the extension of the program's own data
            // files, e.g. "cell1.mpt" gives "cell1.wrd".
            tbDstFile.Text = tbSrcFile.Text.Length == 0 ? string.Empty : Path.ChangeExtension(tbSrcFile.Text, ".wrd");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnConverting_Click(object sender, EventArgs e)
        {
            if (!backgroundWorker.IsBusy)
            {
                tsslStatus.Text = Properties.Resources.Converting_ddd;
                backgroundWorker.RunWorkerAsync(new object[] { tbSrcFile.Text, tbDstFile.Text });
            }
        }

        /// <summary>
        /// Values of the named column of a BioLogic file times scale, or null when it has no such
        /// column.
        /// </summary>
        private static double[] GetColumn(ExtBioLogicData bld, string name, double scale)
        {
            Columns col = bld.ColDatas.FirstOrDefault(c => c.Name == name);
            return col == null ? null : col.Data.Select(o => Convert.ToDouble(o) * scale).ToArray();
        }

        /// <summary>
        /// Reads the source into the columns test time (s), voltage (V), current (A), cycle number
        /// and step number (the last two may be null). Null when the file is missing or of another
        /// kind.
        /// </summary>
        private static double[][] ReadSource(string srcfile)
        {
            if (!File.Exists(srcfile))
            {
                return null;
            }

            string ext = Path.GetExtension(srcfile).ToLower();
            if (ext == ".mpt" || ext == ".mpr")
            {
                ExtBioLogicData bld = new ExtBioLogicData();
                if (!bld.OpenRead(srcfile))
                {
                    return null;
                }
                double[][] cols = new double[][] { GetColumn(bld, "Time(s)", 1), GetColumn(bld, "Ewe/V", 1), GetColumn(bld, "I/mA", 0.001),
                                                   GetColumn(bld, "Cycle", 1), GetColumn(bld, "Ns", 1) };
                return cols[0] == null || cols[1] == null || cols[2] == null ? null : cols;
            }

            // IVMan text: BAS files and tables of three or more columns hold time, potential and
            // current; a table of two holds potential and current, taken one second apart.
            ReadTxtDataForIVMan txt = new ReadTxtDataForIVMan();
            if (!txt.OpenRead(srcfile) || txt.ColNo < 2)
            {
                return null;
            }
            int n = txt.Datas.GetLength(0);
            int c0 = (txt.BasData || txt.ColNo > 2) ? 1 : 0;
            double[][] datas = new double[][] { new double[n], new double[n], new double[n], null, null };
            for (int r = 0; r < n; r++)
            {
                datas[0][r] = c0 == 1 ? txt.Datas[r, 0] : r + 1;
                datas[1][r] = txt.Datas[r, c0];
                datas[2][r] = txt.Datas[r, c0 + 1];
            }
            return datas;
        }

        /// <summary>
        /// Writes the source's records as *.wrd records. The charge and energy of each record are
        /// summed per cycle by CalcData, as the reader of *.wrd files expects them.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] files = (object[])e.Argument;
            string srcfile = (string)files[0];
            string dstfile = (string)files[1];

            // A result that would overwrite the source is refused as well.
            double[][] cols = ReadSource(srcfile);
            if (cols == null || dstfile.Length == 0 || Path.GetFullPath(dstfile) == Path.GetFullPath(srcfile))
            {
                e.Result = false;
                return;
            }

            SeqDataSet seq = new SeqDataSet(Path.GetFileName(srcfile), null);
            seq.SeqDataList.Add(new SeqData { Type = eSeqType.NORMAL, Report = new TestReport { Name = Path.GetFileNameWithoutExtension(srcfile) } });
            DataFileHeader fh = new DataFileHeader { Version = DataFile.VERSION, Model = Path.GetExtension(srcfile).TrimStart('.').ToUpper(),
                                                     StartTime = File.GetLastWriteTime(srcfile), SeqDataSet = seq };

            DataFileWriter dfw = new DataFileWriter();
            dfw.Create(dstfile);
            dfw.WriteHeader(fh);
            dfw.WriteHeader(new DataHeader());

            CalcData calc = new CalcData();
            int n = cols[0].Length;
            int cycle = int.MinValue, step = int.MinValue, totalstep = 0, lastpg = 0;
            double prev = n > 0 ? cols[0][0] : 0, cycstart = 0, stepstart = 0;
            for (int r = 0; r < n; r++)
            {
                double t = cols[0][r];
                // The reader skips a record that is not later than the one before it.
                if (r > 0 && t <= prev)
                {
                    continue;
                }
                int cyc = cols[3] == null ? 0 : (int)cols[3][r];
                int stp = cols[4] == null ? 0 : (int)cols[4][r];
                // Cycle and step times run from the record before the first one of the cycle or
                // step, so that its charge counts too.
                if (cyc != cycle)
                {
                    cycle = cyc;
                    cycstart = prev;
                }
                if (stp != step)
                {
                    step = stp;
                    stepstart = prev;
                    totalstep++;
                }

                double i = cols[2][r];
                UnitRawData urd = new UnitRawData
                {
                    Index = r,
                    TestTime = TimeSpan.FromSeconds(t),
                    CycleTime = TimeSpan.FromSeconds(t - cycstart),
                    StepTime = TimeSpan.FromSeconds(t - stepstart),
                    CycleIndex = cyc,
                    StepIndex = stp,
                    TotalStep = totalstep,
                    Voltage = cols[1][r],
                    Current = i,
                    CellStatus = i > 0 ? DataFile.eCellStatus.CHG : (i < 0 ? DataFile.eCellStatus.DCHG : DataFile.eCellStatus.REST),
                    IRangeString = "Unknown",
                };
                UnitReportGeneralData urgd = calc.CalcGeneralData(urd);
                urd.ChargeQ = urgd.ChgQ;
                urd.DischargeQ = urgd.DchgQ;
                urd.ChargeE = urgd.ChgWh;
                urd.DischargeE = urgd.DchgWh;
                dfw.WriteData(urd);
                prev = t;

                int pg = (r + 1) * 1000 / n;
                if (pg != lastpg)
                {
                    backgroundWorker.ReportProgress(pg);
                    lastpg = pg;
                }
            }
            dfw.Close();
            e.Result = true;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            tsslStatus.Text = string.Format("{0}({1:F1})", Properties.Resources.Converting_ddd, e.ProgressPercentage / 10.0);
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A source that can't be read, or of another kind, writes nothing.
            if (e.Error != null || !(bool)e.Result)
            {
                tsslStatus.Text = Properties.Resources.Failed_File_Open;
            }
            else
            {
                tsslStatus.Text = string.Format("{0}..(100.0%)", Properties.Resources.done);
            }
        }
    }
}
