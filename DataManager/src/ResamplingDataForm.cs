/*
 * Reads every record of a source data file on a background worker, fits natural cubic splines to
 * current and voltage over test time in seconds, then writes one record per fixed step of test
 * time into a new file that carries the source's headers. The Convert click checks the paths and
 * passes the source path, result path and interval in seconds to the worker. Progress and the
 * outcome come back through the worker's events on the UI thread, where they only set the status
 * text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.Analysis.Math;

using LantaDor.Data;
using DataManager.CommClass;

namespace DataManager
{
    /// <summary>
    /// Writes a copy of a data file resampled at a fixed time step: current and voltage through
    /// a cubic spline (as PeakDetectorForm resamples), the other columns from the first record
    /// at or after each new time. The copy is a .wrd file with the source's headers.
    /// </summary>
    public partial class ResamplingDataForm : Form
    {
        public ResamplingDataForm(int langidx)
        {
            InitializeComponent();

            SetLanguage(langidx);
        }

        public void SetLanguage(int langidx)
        {
            // Setting the resource culture here makes every later Properties.Resources lookup in
            // this form, including the status texts, use the chosen language.
            Properties.Resources.Culture = Common.SetLanguage(this, langidx, typeof(ResamplingDataForm));

            tsslStatus.Text = Properties.Resources.Ready;
        }

        /// <summary>
        /// For example, "run.sdo" gives "run_resampled.wrd" beside it.
        /// </summary>
        private string GetResFileName(string srcfile)
        {
            return Path.Combine(Path.GetDirectoryName(srcfile), Path.GetFileNameWithoutExtension(srcfile) + "_resampled.wrd");
        }

        private void btnOpenSrcFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = Properties.Resources.Open_Data_File;
            ofd.Multiselect = false;
            ofd.Filter = string.Format("{0} (*.wrd;*.rfd;*.sdo;*.sde)|*.wrd;*.rfd;*.sdo;*.sde|{1} (*.*)|*.*", Properties.Resources.Data_Files, Properties.Resources.All_Files);
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                tbSrcFile.Text = ofd.FileName;
                // The result path is proposed beside the source; the Result button can replace it
                // before converting.
                tbResultFile.Text = GetResFileName(ofd.FileName);
            }
        }

        private void btnOpenResultFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = Properties.Resources.Result_File;
            sfd.Filter = string.Format("{0} (*.wrd)|*.wrd", Properties.Resources.Data_Files);
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                tbResultFile.Text = sfd.FileName;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnConverting_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws while the worker is still running, so a second click during a
            // conversion is ignored.
            if (backgroundWorker.IsBusy)
                return;
            if (!File.Exists(tbSrcFile.Text) || tbResultFile.Text.Trim().Length == 0)
            {
                tsslStatus.Text = Properties.Resources.Failed_File_Open;
                return;
            }
            // The interval is passed in seconds and turned into ticks inside the worker.
            backgroundWorker.RunWorkerAsync(new object[] { tbSrcFile.Text, tbResultFile.Text, (double)nudInterval.Value });
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            string srcfile = (string)args[0];
            string dstfile = (string)args[1];
            // For example, an interval of 0.5 s gives 0.5 × 10,000,000 = 5,000,000 ticks.
            long step = (long)Math.Round((double)args[2] * TimeSpan.TicksPerSecond);

            DataFileReader rdr = new DataFileReader();
            List<UnitReportGeneralData> list = new List<UnitReportGeneralData>();
            if (!rdr.Open(srcfile) || !rdr.IsHeader)
            {
                rdr.Close();
                e.Result = false;
                return;
            }
            while (true)
            {
                UnitReportGeneralData d;
                UnitReportCycleData cd;
                // A result of -2 drops the record, but the record read with -1 is still kept when
                // it isn't null, and only then does the loop end.
                int res = rdr.ReadDatas(out d, out cd, true);
                if (res != -2 && d != null)
                    list.Add(d);
                if (res == -1)
                    break;
            }
            // A spline needs two points; files without records (EIS only, wrong kind) fail here.
            if (list.Count < 2)
            {
                rdr.Close();
                e.Result = false;
                return;
            }

            // The spline works on seconds as doubles, while the output loop below steps in whole
            // ticks.
            double[] x = list.Select(t => t.TestTime.TotalSeconds).ToArray();
            double[] yi = list.Select(t => t.Current).ToArray();
            double[] yv = list.Select(t => t.Voltage).ToArray();
            // Natural spline: zero second derivatives at both ends.
            double[] splyi = CurveFit.SplineInterpolant(x, yi, 0, 0);
            // The second-derivative arrays are fitted once here and reused by SplineInterpolation
            // at every new time.
            double[] splyv = CurveFit.SplineInterpolant(x, yv, 0, 0);

            DataFileWriter dfw = new DataFileWriter();
            dfw.Create(dstfile);
            // The headers are taken from the reader before it is closed.
            dfw.FileHeader = rdr.FileHeader;
            dfw.DataHeader = rdr.DataHeader;
            dfw.WriteHeader();
            rdr.Close();

            // New times run in ticks from the first record's time: t0, t0 + step, ... up to the last.
            long first = list[0].TestTime.Ticks;
            long last = list[list.Count - 1].TestTime.Ticks;
            int idx = 0;
            int lastpg = 0;
            // The last new time can fall short of the last record. For example, a 10 s span with a
            // 3 s step writes 0, 3, 6 and 9 s only, and a span of zero writes one record.
            for (long tt = first; tt <= last; tt += step)
            {
                // idx carries over between steps because tt only grows. The scan stops at the last
                // record at the latest, since its time equals last and tt never exceeds it.
                while (list[idx].TestTime.Ticks < tt)
                    idx++;
                UnitReportGeneralData src = list[idx];
                TimeSpan time = new TimeSpan(tt);
                // back is never negative, and step and cycle times are moved back by it. For
                // example, a record at 10.3 s with step time 5.3 s gives a new record at 10.0 s
                // with step time 5.0 s.
                TimeSpan back = src.TestTime - time;
                double xs = time.TotalSeconds;

                UnitRawData urd = new UnitRawData();
                urd.TestTime = time;
                urd.StepTime = src.StepTime - back;
                urd.CycleTime = src.CycleTime - back;
                urd.CycleIndex = src.CycleNo;
                urd.StepIndex = src.StepNo;
                urd.TotalStep = src.TotalStep;
                // When the record isn't a rest, the status keeps the new object's own value.
                urd.CellStatus = src.Rest ? DataFile.eCellStatus.REST : urd.CellStatus;
                urd.IRangeString = src.Range ?? string.Empty;
                urd.Current = CurveFit.SplineInterpolation(x, yi, splyi, xs);
                urd.Voltage = CurveFit.SplineInterpolation(x, yv, splyv, xs);
                urd.ChargeQ = src.ChgQ;
                urd.DischargeQ = src.DchgQ;
                urd.ChargeE = src.ChgWh;
                urd.DischargeE = src.DchgWh;
                urd.Auxiliary = src.Auxiliary;
                urd.Temperature = src.Temperature;
                urd.Ocp = src.Ocp;
                dfw.WriteData(urd);

                // For example, first 0 s, last 1000 s and tt 250 s give 25. Math.Max avoids
                // dividing by zero when first equals last. Reporting only changed values limits
                // the number of events.
                int pg = (int)((tt - first) * 100.0 / Math.Max(1, last - first));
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
            tsslStatus.Text = string.Format("{0}({1}%)", Properties.Resources.Converting_ddd, e.ProgressPercentage);
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reading e.Result throws when Error is set, so Error must be tested first.
            if (e.Error == null && (bool)e.Result)
                tsslStatus.Text = string.Format("{0}..(100%)", Properties.Resources.done);
            else
                tsslStatus.Text = Properties.Resources.Failed_File_Open;
        }
    }
}
