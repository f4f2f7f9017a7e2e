/*
 * Rewrites the voltage of each supported record in a list of slave data sets with the value a ramp
 * profile has at that record's test time. The profile's start, middle and final values and its
 * rate come from the first task of the first batch schedule in the master data set, which is read
 * and closed before any slave is opened. Slaves are processed in list order on the background
 * worker, and each is written to its own output beside the master, numbered by list position and
 * keeping the slave's headers. Progress carries the slave index and count so the status label can
 * show which slave is running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using LantaDor.Data;
using SMData = LantaDor.Data.SMData;
using DataManager.CommClass;

namespace DataManager
{
    public partial class MultiWorkingDataForm : Form
    {
        public MultiWorkingDataForm(int langidx)
        {
            InitializeComponent();

            // Must follow InitializeComponent, since SetLanguage writes to tsslStatus.
            SetLanguage(langidx);
        }

        /// <summary>
        /// Stores the culture returned by Common.SetLanguage in Properties.Resources.Culture so
        /// later resource lookups use it, then resets the status label to Ready.
        /// </summary>
        public void SetLanguage(int langidx)
        {
            //SetLanguage를 콜할때는 Resources에 대한 changing propertyChange도 일으키기 때문에 Culture가 필요없을 수 있다.
            Properties.Resources.Culture = Common.SetLanguage(this, langidx, typeof(MultiWorkingDataForm));

            tsslStatus.Text = Properties.Resources.Ready;
        }

        //파일 변환 프로그램 제작
        private void btnOpenSrcFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = Properties.Resources.Open_Data_File;
            ofd.Multiselect = false;
            // Only .sdo is offered as a data type here, with an all-files fallback.
            ofd.Filter = string.Format("{0} (*.sdo)|*.sdo|{1} (*.*)|*.*", Properties.Resources.Data_Files, Properties.Resources.All_Files);
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                tbSourceFile.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// Multi-select; every chosen path is appended to the list, so repeated picks accumulate
        /// and duplicates are kept, each giving its own output.
        /// </summary>
        private void btnOpenResultFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = Properties.Resources.Open_Data_File;
            ofd.Multiselect = true;
            ofd.Filter = string.Format("{0} (*.sdo)|*.sdo|{1} (*.*)|*.*", Properties.Resources.Data_Files, Properties.Resources.All_Files);
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                lbSlaveFiles.Items.AddRange(ofd.FileNames);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Empties the slave list; the master path is left as it is.
            lbSlaveFiles.Items.Clear();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnConverting_Click(object sender, EventArgs e)
        {
            if (!backgroundWorker.IsBusy)
            {
                // Copies the list items into a plain list on the UI thread, so the worker never
                // reads the control and a Clear during a run has no effect on it; index 0 of the
                // argument array is the master path, index 1 this list.
                List<string> slavefiles = lbSlaveFiles.Items.OfType<String>().ToList();
                backgroundWorker.RunWorkerAsync(new object[] { tbSourceFile.Text, slavefiles }); 
            }
        }

        /// <summary>
        /// E.g. master C:\data\m.sdo with idx 2 gives C:\data\m_s3.sdo; every output is named after
        /// the master, not after the slave.
        /// </summary>
        private string GetResFileName(string mfile, int idx)
        {
            string dstdir = Path.GetDirectoryName(mfile);
            string idxfn = string.Format("{0}_s{1}{2}",
                Path.GetFileNameWithoutExtension(mfile), (idx + 1), Path.GetExtension(mfile));

            return Path.Combine(dstdir, idxfn);
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] srcfiles = (object[])e.Argument;
            string mfile = (string)srcfiles[0];
            List<string> sfile = (List<string>)srcfiles[1];

            DataFileReader mdfr = new DataFileReader(false);
            DataFileReader[] sdfr = new DataFileReader[sfile.Count];

            // If the master fails to open or has no batch schedule, the worker returns without
            // setting e.Result, and the status goes back to Ready.
            if (mdfr.Open(mfile))
            {
                if (mdfr.BatchSchs == null || mdfr.BatchSchs.Length == 0) return;

                {
                    // Only the first task of the first schedule is read; apart from these four
                    // values the master supplies only its file type.
                    double iv = mdfr.BatchSchs[0].mTask[0].fInit;
                    double mv = mdfr.BatchSchs[0].mTask[0].fMid;
                    double fv = mdfr.BatchSchs[0].mTask[0].fFinal;
                    double sr = mdfr.BatchSchs[0].mTask[0].SRorAmp;
                    // The master is closed before the slaves are processed; its FileType is still
                    // read afterwards for each writer.
                    mdfr.Close();


                    for (int i = 0; i < sdfr.Length; i++)
                    {
                        ushort midx = 0;
                        ushort lastmidx = 0;

                        // A slave that fails to open is skipped without output, but its index
                        // still counts, e.g. if the second of three fails the outputs are _s1 and
                        // _s3.
                        sdfr[i] = new DataFileReader(false);
                        if (sdfr[i].Open(sfile[i]))
                        {
                            string resfile = GetResFileName(mfile, i);
                            DataFileWriter dfw = new DataFileWriter(mdfr.FileType);

                            dfw.Create(resfile);

                            // Headers, including RfdHeader, come from the slave, while the file
                            // type comes from the master.
                            dfw.FileHeader = sdfr[i].FileHeader;
                            dfw.DataHeader = sdfr[i].DataHeader;
                            dfw.RfdHeader = sdfr[i].RfdHeader;
                            dfw.SmHeader = sdfr[i].SmHeader;

                            dfw.WriteHeader();

                            while (true)
                            {
                                // Each record's own TestTime is looked up on the profile; records
                                // of types other than the three below are read and not written.
                                object sdat = sdfr[i].ReadRawDatas();

                                if (sdat == null)
                                    break;

                                {
                                    if (sdat is SMData.stDefTestData0)
                                    {
                                        SMData.stDefTestData0 mrd = (SMData.stDefTestData0)sdat;

                                        // The profile value is computed in double and narrowed to
                                        // float for the record.
                                        mrd.mData.mNormal.Voltage = (float)GetCalcVatTime(mrd.mData.mNormal.TestTime, iv, mv, fv, sr);

                                        dfw.WriteData(mrd);
                                    }
                                    else if (sdat is SMData.stDefTestData1)
                                    {
                                        SMData.stDefTestData1 mrd = (SMData.stDefTestData1)sdat;

                                        mrd.mData.mNormal.Voltage = (float)GetCalcVatTime(mrd.mData.mNormal.TestTime, iv, mv, fv, sr);

                                        dfw.WriteData(mrd);
                                    }
                                    else if (sdat is SMData.stDefTestData2)
                                    {
                                        SMData.stDefTestData2 mrd = (SMData.stDefTestData2)sdat;

                                        mrd.mData.mNormal.Voltage = (float)GetCalcVatTime(mrd.mData.mNormal.TestTime, iv, mv, fv, sr);
                                        dfw.WriteData(mrd);
                                    }
                                }

                                // Per-slave progress in tenths of a percent; midx and lastmidx are
                                // reset for each slave, so each counts up from zero again.
                                midx = (ushort)((double)sdfr[i].FilePosition / (double)sdfr[i].FileLength * 1000.0);

                                if (midx != lastmidx)
                                {
                                    // The user state carries the slave index and the total so the
                                    // label can show e.g. 2/5.
                                    backgroundWorker.ReportProgress((int)midx, new object[] { i, sdfr.Length });
                                    lastmidx = midx;
                                }

                                System.Threading.Thread.Sleep(0);
                            }

                            sdfr[i].Close();
                            dfw.Close();
                        }
                    }
                    // Set even when some slaves could not be opened, so RunWorkerCompleted reports
                    // done in that case too.
                    e.Result = true;
                }
            }
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // E.g. progress 455 for index 1 of 3 shows the converting text followed by (45.5 2/3).
            double pg = e.ProgressPercentage / 10.0;
            int sidx = (int)((object[])e.UserState)[0];
            int stot = (int)((object[])e.UserState)[1];

            tsslStatus.Text = string.Format("{0}({1:F1} {2}/{3})", Properties.Resources.Converting_ddd, pg, sidx + 1, stot);
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception shows its message; no bool result means the master did not open or had
            // no schedule; otherwise the run finished.
            if (e.Error != null)
                tsslStatus.Text = e.Error.Message;
            else if (!(e.Result is bool))
                tsslStatus.Text = Properties.Resources.Ready;
            else
                tsslStatus.Text = string.Format("{0}..(100.0%)", Properties.Resources.done);
        }

        //DesignedToTime
        private double GetCalcVatTime(double times, double iv, double mv, double fv, double sr)
        {
            // Returns the value at time `times` on a profile that ramps once from iv to mv at rate
            // sr, then swings between mv and fv at the same rate.
            double retUserVal = 0.0;
            // Durations of the segments iv to mv, mv to fv and fv to mv; a segment with equal
            // endpoints lasts zero.
            double[] stepTime = new double[3] { 0, 0, 0 };

            if (iv != mv)
            {
                stepTime[0] = Math.Abs(mv - iv) / sr;
            }
            if (mv != fv)
            {
                stepTime[1] = stepTime[2] = Math.Abs(fv - mv) / sr;
            }

            // Without a swing the value stays at mv after the first ramp; returning here also
            // keeps the loop from cycling over zero-length segments.
            if (stepTime[1] == 0 && times >= stepTime[0])
            {
                return mv;
            }

            //core.dll의 OverTurnData.cs 중 SetRCVData()를 참고할것
            bool search = true;
            double lt = 0.0;
            int idxStep = 0;


            // Walks segments 0, 1, 2, 1, 2, ... until the summed end time reaches `times`.
            // Example: iv 0, mv 10, fv 20, sr 2 with times 7 reaches segment 1 from 5 to 10,
            // giving 10 + (20 - 10) / 5 * 2 = 14.
            while (search)
            {
                double lastTime = lt;

                lt += stepTime[idxStep];

                if (lt >= times)
                {
                    double _pt = lastTime;
                    double _ct = lt;
                    double _pv = 0.0, _cv = 0.0;

                    if (idxStep == 0) { _pv = iv; _cv = mv; }
                    else if (idxStep == 1) { _pv = mv; _cv = fv; }
                    else if (idxStep == 2) { _pv = fv; _cv = mv; }
                    // If the chosen segment has zero length, e.g. iv equals mv and times is 0, its
                    // end value is returned instead of dividing by zero.
                    retUserVal = (_ct == _pt) ? _cv : (_cv - _pv) / (_ct - _pt) * (times - _pt) + _pv;
                    search = false;
                }
                else
                {
                    // After the fv to mv segment the walk returns to segment 1, since the ramp
                    // from iv happens only once.
                    if (++idxStep == 3)
                    {
                        idxStep = 1;
                    }
                }
            }
            return retUserVal;
        }
    }
}
