/*
 * Subtracts one recorded data set from another, record by record, and writes the difference to a
 * new data file beside the first input. The user picks the two input paths with the folder
 * buttons, and the convert button hands both paths to the background worker. DoWork reads both
 * inputs in lockstep and subtracts the second record's current, plus charge and energy values for
 * UnitRawData, from the first. ProgressChanged and RunWorkerCompleted run on the UI thread and
 * only update the status label. GetCalcVatTime is a standalone helper that maps a time onto a ramp
 * profile.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using LantaDor.Data;
using SMData = LantaDor.Data.SMData;
using DataManager.CommClass;

namespace DataManager
{
    public partial class MergeIDataForm : Form
    {
        public MergeIDataForm(int langidx)
        {
            InitializeComponent();

            // Must follow InitializeComponent, since SetLanguage writes to tsslStatus.
            SetLanguage(langidx);
        }

        /// <summary>
        /// Stores the culture returned by Common.SetLanguage in Properties.Resources.Culture, so
        /// later resource lookups here, such as dialog titles and status texts, use the chosen
        /// language; then resets the status label to Ready.
        /// </summary>
        public void SetLanguage(int langidx)
        {
            //SetLanguage를 콜할때는 Resources에 대한 changing propertyChange도 일으키기 때문에 Culture가 필요없을 수 있다.
            Properties.Resources.Culture = Common.SetLanguage(this, langidx, typeof(MergeIDataForm));

            tsslStatus.Text = Properties.Resources.Ready;
        }

        //파일 변환 프로그램 제작
        private void btnOpenSrcFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = Properties.Resources.Open_Data_File;
            ofd.Multiselect = false;
            // The filter offers *.wrd and *.sdo first, with an all-files fallback; both labels
            // come from the localized resources.
            ofd.Filter = string.Format("{0} (*.wrd;*.sdo)|*.wrd;*.sdo|{1} (*.*)|*.*", Properties.Resources.Data_Files, Properties.Resources.All_Files);
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Only the path text is stored; the file is opened later by the background worker.
                tbSrcFile1.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// Picks the second input, whose values are subtracted from the first; the output path is
        /// not chosen here but derived in GetResFileName.
        /// </summary>
        private void btnOpenResultFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = Properties.Resources.Open_Data_File;
            ofd.Multiselect = false;
            ofd.Filter = string.Format("{0} (*.wrd;*.sdo)|*.wrd;*.sdo|{1} (*.*)|*.*", Properties.Resources.Data_Files, Properties.Resources.All_Files);
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                tbSrcFile2.Text = ofd.FileName;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnConverting_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws if the worker is already running, so a click during a run is
            // ignored. The text box values are read here on the UI thread and passed as an array
            // that DoWork unpacks by position: index 0 is the first input, index 1 the second.
            if (!backgroundWorker.IsBusy)
                backgroundWorker.RunWorkerAsync(new object[]{tbSrcFile1.Text, tbSrcFile2.Text });
        }

        /// <summary>
        /// Builds the output path beside mfile by inserting _s and idx + 1 before the extension,
        /// e.g. C:\data\run.wrd with idx 0 gives C:\data\run_s1.wrd.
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
            // Runs on a worker thread, so it touches no controls; the paths come from the array
            // built in btnConverting_Click.
            object[] srcfiles = (object[])e.Argument;
            string mfile = (string)srcfiles[0];
            string sfile = (string)srcfiles[1];

            DataFileReader mdfr = new DataFileReader(false);
            DataFileReader sdfr = new DataFileReader(false);

            // Any exception is rethrown out of DoWork, and BackgroundWorker hands it to
            // RunWorkerCompleted as e.Error, which shows its message.
            try
            {
                // If either input fails to open, no output is created and e.Result stays unset,
                // which RunWorkerCompleted shows as Ready rather than done.
                if (mdfr.Open(mfile))
                {
                    ushort midx = 0;
                    ushort lastmidx = 0;

                    if (sdfr.Open(sfile))
                    {
                        {
                            string resfile = GetResFileName(mfile, 0);
                            // The output takes the first input's file type and its three headers,
                            // which are assigned before WriteHeader so that it writes them.
                            DataFileWriter dfw = new DataFileWriter(mdfr.FileType);

                            dfw.Create(resfile);

                            dfw.FileHeader = mdfr.FileHeader;
                            dfw.DataHeader = mdfr.DataHeader;
                            dfw.SmHeader = mdfr.SmHeader;

                            dfw.WriteHeader();

                            while (true)
                            {
                                // Both readers advance one record per pass, so records are paired
                                // by position, not by time; the loop ends as soon as either input
                                // runs out, so the output has at most as many records as the
                                // shorter input.
                                object mdat = mdfr.ReadRawDatas();
                                object sdat = sdfr.ReadRawDatas();

                                if (mdat == null || sdat == null )
                                    break;

                                object resobj = mdat;
                                {
                                    // Only pairs whose types match one of the branches below are
                                    // written; any other pair is read and dropped.
                                    if (mdat is UnitRawData && sdat is UnitRawData)
                                    {
                                        UnitRawData mrd = (UnitRawData)mdat;
                                        UnitRawData srd = (UnitRawData)sdat;

                                        // The current and three accumulated quantities are
                                        // differenced, e.g. current 5.0 minus 1.5 gives 3.5; all
                                        // other fields keep the first input's values.
                                        mrd.Current     = mrd.Current - srd.Current;
                                        mrd.ChargeQ     = mrd.ChargeQ - srd.ChargeQ;
                                        mrd.DischargeQ  = mrd.DischargeQ - srd.DischargeQ;
                                        mrd.ChargeE     = mrd.ChargeE - srd.ChargeE;

                                        dfw.WriteData(mrd);
                                    }
                                    else if (mdat is SMData.stDefTestData1 && sdat is SMData.stDefTestData1)
                                    {
                                        SMData.stDefTestData1 mrd = (SMData.stDefTestData1)mdat;
                                        SMData.stDefTestData1 srd = (SMData.stDefTestData1)sdat;

                                        // For the SM record types only the normal current is
                                        // differenced; the mixed-type branches below do the same
                                        // and write the record in the first input's type.
                                        mrd.mData.mNormal.Ampere = mrd.mData.mNormal.Ampere - srd.mData.mNormal.Ampere;

                                        dfw.WriteData(mrd);
                                    }
                                    else if (mdat is SMData.stDefTestData2 && sdat is SMData.stDefTestData2)
                                    {
                                        SMData.stDefTestData2 mrd = (SMData.stDefTestData2)mdat;
                                        SMData.stDefTestData2 srd = (SMData.stDefTestData2)sdat;

                                        mrd.mData.mNormal.Ampere = mrd.mData.mNormal.Ampere - srd.mData.mNormal.Ampere;

                                        dfw.WriteData(mrd);
                                    }
                                    else if (mdat is SMData.stDefTestData1 && sdat is SMData.stDefTestData2)
                                    {
                                        SMData.stDefTestData1 mrd = (SMData.stDefTestData1)mdat;
                                        SMData.stDefTestData2 srd = (SMData.stDefTestData2)sdat;

                                        mrd.mData.mNormal.Ampere = mrd.mData.mNormal.Ampere - srd.mData.mNormal.Ampere;

                                        dfw.WriteData(mrd);
                                    }
                                    else if (mdat is SMData.stDefTestData2 && sdat is SMData.stDefTestData1)
                                    {
                                        SMData.stDefTestData2 mrd = (SMData.stDefTestData2)mdat;
                                        SMData.stDefTestData1 srd = (SMData.stDefTestData1)sdat;

                                        mrd.mData.mNormal.Ampere = mrd.mData.mNormal.Ampere - srd.mData.mNormal.Ampere;

                                        dfw.WriteData(mrd);
                                    }
                                }

                                // Progress is in tenths of a percent of the first input's bytes
                                // read: position 2500 of length 10000 gives 250, shown as 25.0 by
                                // ProgressChanged.
                                midx = (ushort)((double)mdfr.FilePosition / (double)mdfr.FileLength * 1000.0);

                                // Reporting only when the value changes keeps the UI thread from
                                // getting one message per record.
                                if (midx != lastmidx)
                                {
                                    backgroundWorker.ReportProgress((int)midx);
                                    lastmidx = midx;
                                }

                                // Yields the rest of the time slice to other ready threads between
                                // records.
                                System.Threading.Thread.Sleep(0);
                            }

                            mdfr.Close();
                            sdfr.Close();
                            dfw.Close();
                            // This true is what RunWorkerCompleted reads as a finished run.
                            e.Result = true;
                        }
                    }
                }
            }
            catch (Exception) { throw; }
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Turns the worker's 0 to 1000 value back into a percent with one decimal, e.g. 734
            // becomes 73.4.
            double pg = e.ProgressPercentage / 10.0;

            tsslStatus.Text = string.Format("{0}({1:F1})", Properties.Resources.Converting_ddd, pg);
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception shows its message; no bool result means an input did not open; a bool
            // result means the loop finished.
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
            // Returns the value at time `times` on a piecewise-linear profile that ramps once from
            // iv to mv and then swings between mv and fv for as long as needed, all at rate sr.
            double retUserVal = 0.0;
            // Segment durations: [0] iv to mv, [1] mv to fv, [2] fv back to mv; each is the value
            // distance divided by sr, and a segment with equal endpoints lasts zero.
            double[] stepTime = new double[3] { 0, 0, 0 };

            if (iv != mv)
            {
                stepTime[0] = Math.Abs(mv - iv) / sr;
            }
            if (mv != fv)
            {
                stepTime[1] = stepTime[2] = Math.Abs(fv - mv) / sr;
            }

            // With no mv to fv swing the profile stays at mv once the first ramp is over;
            // returning here also keeps the loop below from cycling forever over zero-length
            // segments.
            if (stepTime[1] == 0 && times >= stepTime[0])
            {
                return mv;
            }

            //core.dll의 OverTurnData.cs 중 SetRCVData()를 참고할것
            bool search = true;
            double lt = 0.0;
            int idxStep = 0;


            // Walks segments 0, 1, 2, 1, 2, ... summing end times in lt until the one containing
            // `times` is found, then interpolates within it. Example: iv 0, mv 10, fv 20, sr 2
            // give durations 5, 5, 5; for times 12 the ends are 5, 10, 15, so segment 2 from 10 to
            // 15 is chosen and the result is 20 + (10 - 20) / 5 * 2 = 16.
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
                    retUserVal = (_cv - _pv) / (_ct - _pt) * (times - _pt) + _pv;
                    search = false;
                }
                else
                {
                    // After the fv to mv segment the walk goes back to segment 1, because the ramp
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
