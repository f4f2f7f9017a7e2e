/*
 * Lets the user pick a damaged SM data file and a result path, then copies it into a new file on a
 * BackgroundWorker so the window stays responsive. The Recover click checks the paths on the UI
 * thread and passes them to DoWork as an object array. DoWork reads the source with
 * SmDataFileReader and writes the header, batch information, schedule steps and schedules through
 * SmDataFileWriter, then copies records until the reader stops. ProgressChanged shows percentages
 * in the status label, and RunWorkerCompleted shows either the done text or the failure message.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using CommonLib;

using DataManager.CommClass;

namespace DataManager
{
    /// <summary>
    /// Repairs a damaged SM data file (*.sdo, *.sde) whose header is intact: the header and the
    /// whole records are rewritten to a new file, and a record cut short or trailing bytes at
    /// the end are left out.
    /// </summary>
    public partial class RecoverSMDataFileForm : Form
    {
        public RecoverSMDataFileForm(int langidx)
        {
            InitializeComponent();

            SetLanguage(langidx);
        }

        public void SetLanguage(int langidx)
        {
            // The culture returned by Common.SetLanguage is stored in
            // Properties.Resources.Culture, so every later resource string comes in that language,
            // starting with the status text below.
            Properties.Resources.Culture = Common.SetLanguage(this, langidx, typeof(RecoverSMDataFileForm));

            tsslStatus.Text = Properties.Resources.Ready;
        }

        /// <summary>
        /// For example, "run.sdo" gives "run_recovered.sdo" beside it.
        /// </summary>
        private string GetResFileName(string srcfile)
        {
            // The extension is kept, so the suggested result passes the same extension filter as
            // the source.
            return Path.Combine(Path.GetDirectoryName(srcfile),
                Path.GetFileNameWithoutExtension(srcfile) + "_recovered" + Path.GetExtension(srcfile));
        }

        private void btnOpenSrcFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = Properties.Resources.Open_Data_File;
            ofd.Multiselect = false;
            ofd.Filter = string.Format("{0} (*.sdo;*.sde)|*.sdo;*.sde|{1} (*.*)|*.*", Properties.Resources.Data_Files, Properties.Resources.All_Files);
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                tbSrcFile.Text = ofd.FileName;
                // Each new source choice replaces any result path picked earlier with the
                // suggested name.
                tbResultFile.Text = GetResFileName(ofd.FileName);
            }
        }

        private void btnOpenResultFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = Properties.Resources.Result_File;
            sfd.Filter = string.Format("{0} (*.sdo;*.sde)|*.sdo;*.sde", Properties.Resources.Data_Files);
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Only the source's extension is checked before a run, so a result name typed here
                // with another extension is accepted as it is.
                tbResultFile.Text = sfd.FileName;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnRecover_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws on a busy worker, so a second click during a run is ignored
            // instead.
            if (backgroundWorker.IsBusy)
                return;
            string srcfile = tbSrcFile.Text;
            string dstfile = tbResultFile.Text;
            // The extension is lowercased, so "RUN.SDO" passes the check as well.
            string ext = Path.GetExtension(srcfile).ToLower();
            // The result must be another file: creating it empties the file it names.
            if (!File.Exists(srcfile) || (ext != ".sdo" && ext != ".sde") || dstfile.Trim().Length == 0 ||
                string.Equals(Path.GetFullPath(srcfile), Path.GetFullPath(dstfile), StringComparison.OrdinalIgnoreCase))
            {
                tsslStatus.Text = Properties.Resources.Failed_File_Open;
                return;
            }
            // The paths are taken from the text boxes here, because DoWork runs on another thread
            // and must not touch the controls.
            backgroundWorker.RunWorkerAsync(new object[] { srcfile, dstfile });
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            string srcfile = (string)args[0];
            string dstfile = (string)args[1];

            SmDataFileReader smrdr = new SmDataFileReader();
            // Record layouts exist for header versions 0 to 2 only.
            if (!smrdr.Open(srcfile) || smrdr.SmFileHeader.ver > 2)
            {
                smrdr.Close();
                e.Result = false;
                return;
            }
            SmDataFileWriter smwtr = new SmDataFileWriter();
            if (!smwtr.Create(dstfile))
            {
                smrdr.Close();
                e.Result = false;
                return;
            }

            // The header is written back in the order SmDataFileReader read it.
            smwtr.WriteSmFileHeader(smrdr.SmFileHeader);
            smwtr.WriteSmBatchInfor(smrdr.SmBatchInfor);
            // Step records are copied only when nBatchOn is above zero, and each step is turned
            // into bytes with CoSerialize before being written.
            if (smrdr.SmBatchInfor.nBatchOn > 0)
            {
                foreach (LantaDor.Data.SMData.stDefBatchSchStep step in smrdr.SmBatchSchSteps)
                {
                    smwtr.WriteSmData(CoSerialize.StructureToByteArray(step));
                }
            }
            // Unlike the steps, the schedules are copied whatever nBatchOn holds.
            foreach (LantaDor.Data.SMData.WEM_File_Seq seq in smrdr.SmBatchSchs)
            {
                smwtr.WriteSmBatchSch(seq);
            }

            // ReadSmFileData returns null at the first record that is not whole.
            int lastpg = 0;
            byte[] buff;
            while ((buff = smrdr.ReadSmFileData()) != null)
            {
                smwtr.WriteSmData(buff);

                // For example, Position 5,120 of Length 20,480 gives 25; reporting only when the
                // whole percent changes keeps it to at most one call per percent.
                int pg = (int)((double)smrdr.Position / (double)smrdr.Length * 100.0);
                if (pg != lastpg)
                {
                    backgroundWorker.ReportProgress(pg);
                    lastpg = pg;
                }
            }
            smwtr.Close();
            smrdr.Close();
            // A short or trailing tail that was dropped still counts as success here.
            e.Result = true;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Shows the Converting_ddd text followed by the percent, for example "(42%)".
            tsslStatus.Text = string.Format("{0}({1}%)", Properties.Resources.Converting_ddd, e.ProgressPercentage);
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reading e.Result rethrows when DoWork threw, so e.Error has to be checked first.
            if (e.Error == null && (bool)e.Result)
                tsslStatus.Text = string.Format("{0}..(100%)", Properties.Resources.done);
            else
                tsslStatus.Text = Properties.Resources.Failed_File_Open;
        }
    }
}
