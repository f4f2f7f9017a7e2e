/*
 * Runs the application's MDI main window. It creates settings and schedule-temp folders under the
 * machine-wide application-data path, loads graph and option settings from files there, and opens
 * graph, data-editor, conversion and schedule-editor windows as MDI children. Child windows report
 * back through events whose arguments are cast to DataViewerEventArgs. The handlers send each data
 * file or schedule file to the matching opener, so a graph can open an editor and an editor can
 * open a graph or another editor. The three GraphSetEx objects are shared by reference with every
 * window of their kind and are written back when the main form closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using DataManager;
using LantaDor;
using CommonLib;
using DataManager.CommClass;
using DataManager.SubForm;
using ScheduleEditor;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;
using ScheduleEditor.CommClass;
using ScheduleEditor.TechForm.Energy;
using ScheduleEditor.TechForm.Electroanalytical;
using ScheduleEditor.TechForm.Corrosion;

namespace SolraTor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Full paths of the settings files, filled by InitFolderNFile under the Settings folder;
        /// _SchTempPath is a sibling SchTemp folder handed to graph and editor windows. All stay
        /// null until the constructor has run InitFolderNFile.
        /// </summary>
        public string _GraphSetFileName;
        public string _GeneralGraphSetFileName;
        public string _CycleGraphSetFileName;
        public string _EisGraphSetFileName;
        public string _DataExportSetFileName;
        public string _OptionSetFileName;
        public string _SchTempPath;

         // Load from file on application start.
        public GraphSetEx _GeneralGraphSet;
        /// <summary>
        /// Like the general set, these are read by LoadSettings, replaced by a default object when
        /// reading fails, and written back by MainForm_FormClosed.
        /// </summary>
        public GraphSetEx _CycleGraphSet;
        public GraphSetEx _EisGraphSet;
        /// <summary>
        /// Read at start like the graph sets, but saved only when the Option dialog returns OK; its
        /// UnitOfQ and TimeFormat feed windows opened later.
        /// </summary>
        public DataManagerOption _Option;

        public MainForm()
        {
            InitializeComponent();

            // InitFolderNFile must run first, because LoadSettings reads the file name fields it
            // sets and those are null until then.
            InitFolderNFile();
            LoadSettings();

            // The argument does not decide the culture; SetLanguage reads the stored setting
            // itself.
            SetLanguage(Properties.Settings.Default.Language);

            SetSize();      // Do not change settings in designer !!!
        }

        // Because of the VS bug, localization properties of the child forms(dialog) should be set manually.
        public void SetLanguage(int langidx)
        {
            // Culture comes from Properties.Settings.Default.Language, not from langidx, so a
            // caller must store the new language before calling. The returned culture is kept on
            // Resources so the lookups below read that language.
            Properties.Resources.Culture = Common.SetLanguage(this, Properties.Settings.Default.Language, typeof(MainForm), null);

            // Tool strip tooltips are set here by hand from the resource strings, so they follow
            // each language switch.
            this.tsbtnGeneralGraph.ToolTipText = Properties.Resources.General_Graph;
            this.tsbtnEISGraph.ToolTipText = Properties.Resources.EIS_Graph;
            this.tsbtnCycleGraph.ToolTipText = Properties.Resources.Cycle_Graph;
            this.tsbtnDataEditor.ToolTipText = Properties.Resources.Data_Editor;
            this.tsbtnGraphProp.ToolTipText = Properties.Resources.Graph_Properties;
            this.tsbtnResampling.ToolTipText = Properties.Resources.Resampling_Data_File;
            this.tsbtnExport.ToolTipText = Properties.Resources.Export_Data_Files;
            this.tsbtnCloseAllWindows.ToolTipText = Properties.Resources.Close_All_Windows;
            this.tsbtnAbout.ToolTipText = Properties.Resources.About_SolraTor;
            this.tsbtnMultiWEDataConvert.ToolTipText = Properties.Resources.Multi_WE_Data_Convert;

            // This tooltip is a fixed string and stays the same in every language.
            this.tsbtnOpenMergeIData.ToolTipText = "Subtract I(A-B) Data";
            this.tsbtnDataImport.ToolTipText = Properties.Resources.Import_Data_Files;
        }

        private void SetSize()
        {
            // Each side is set to 80% of the primary screen only when the screen is larger than
            // 1024x768 in that direction. For example, 1920x1080 gives 1536x864, while a screen
            // 1024 wide keeps the designer width.
            if (Screen.PrimaryScreen.Bounds.Width > 1024)
                this.Width = (int)(Screen.PrimaryScreen.Bounds.Width / 100.0 * 80);
            if (Screen.PrimaryScreen.Bounds.Height > 768)
                this.Height = (int)(Screen.PrimaryScreen.Bounds.Height / 100.0 * 80);
        }

        private void InitFolderNFile()
        {
            // CommonApplicationData is the machine-wide folder shared by all users, so every user
            // reads and writes the same settings files.
            string prgDataPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Settings live at <common data>\Manufacturer\AppName\Settings, with both names taken
            // from the resources.
            string settingPath = Path.Combine(prgDataPath, Properties.Resources.Manufacturer, Properties.Resources.AppName, "Settings");

            _SchTempPath = Path.Combine(prgDataPath, Properties.Resources.Manufacturer, Properties.Resources.AppName, "SchTemp"); ;

            // Each folder is created only if missing; CreateDirectory also builds any missing
            // parent folders.
            if (Directory.Exists(settingPath) == false) Directory.CreateDirectory(settingPath);
            if (Directory.Exists(_SchTempPath) == false) Directory.CreateDirectory(_SchTempPath);
            
            // Names carry no extension. Graph_V1.0 holds the single GraphSet read by
            // LoadGraphSetting, and the others hold the per-kind GraphSetEx, export and option
            // data.
            _GraphSetFileName = Path.Combine(settingPath, "Graph_V1.0");
            _GeneralGraphSetFileName = Path.Combine(settingPath, "General_Graph");
            _CycleGraphSetFileName = Path.Combine(settingPath, "Cycle_Graph");
            _EisGraphSetFileName = Path.Combine(settingPath, "Eis_Graph");
            _DataExportSetFileName = Path.Combine(settingPath, "DataExport");
            _OptionSetFileName = Path.Combine(settingPath, "Option");
        }

        private void LoadSettings()
        {
            // Graph sets go through LoadGraphExSetting, which turns any read exception into null.
            _GeneralGraphSet = LoadGraphExSetting(_GeneralGraphSetFileName);
            _CycleGraphSet = LoadGraphExSetting(_CycleGraphSetFileName);
            _EisGraphSet = LoadGraphExSetting(_EisGraphSetFileName);
            // The option file is read directly, without the try/catch used for the graph sets.
            _Option = CoSerialize.SerializeFromFile<DataManagerOption>(_OptionSetFileName);

            // Any set still null (missing or unreadable file) is replaced by a default, and each
            // GraphSetEx default gets its own constructor argument: 0, 1 or 2. After this no field
            // here is null, so the openers pass them on without checks.
            if (_GeneralGraphSet == null) _GeneralGraphSet = new GraphSetEx(0);
            if (_CycleGraphSet == null) _CycleGraphSet = new GraphSetEx(1);
            if (_EisGraphSet == null) _EisGraphSet = new GraphSetEx(2);
            if (_Option == null) _Option = new DataManagerOption();
        }

        /// <summary>
        /// Reads the GraphSet from disk on every call instead of caching it, so a change saved by
        /// the Graph Properties dialog reaches every window opened afterwards. It returns null when
        /// the read throws, and that null is passed on to the forms.
        /// </summary>
        private GraphSet LoadGraphSetting()
        {
            GraphSet set = null;

            try
            {
                set = CoSerialize.SerializeFromFile<GraphSet>(_GraphSetFileName);
            }
            catch (Exception)
            {
                return null;
            }

            return set;
        }

        /// <summary>
        /// Same pattern as LoadGraphSetting for a GraphSetEx file; null tells the caller to fall
        /// back to a default, as LoadSettings does.
        /// </summary>
        private GraphSetEx LoadGraphExSetting(string filename)
        {
            GraphSetEx set = null;

            try
            {
                set = CoSerialize.SerializeFromFile<GraphSetEx>(filename);
            }
            catch (Exception)
            {
                return null;
            }

            return set;
        }

        /// <summary>
        /// Writes a GraphSet and reports success as a bool, swallowing the exception; the callers
        /// shown do not check the result.
        /// </summary>
        private bool SaveGraphSetting(string filename, GraphSet graphset)
        {
            try
            {
                CoSerialize.SerializeToFile(filename, graphset);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

       /// <summary>
       /// GraphSetEx counterpart of SaveGraphSetting, called only when the main form closes.
       /// </summary>
       private bool SaveGraphExSetting(string filename, GraphSetEx graphset)
        {
            try
            {
                CoSerialize.SerializeToFile(filename, graphset);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private void generalGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenGeneralGraph();
        }

        private void cycleGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenCycleGraph();
        }

        private void dataEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenDataEditor();
        }

        private void resamplingDataFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new window; unlike the export form, there is no check for one
            // already open.
            new ResamplingDataForm(Properties.Settings.Default.Language) { MdiParent = this }.Show();
        }

        private void splitDataFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new DataSplitForm(Properties.Settings.Default.Language) { MsgBoxCaption = this.Text, DefaultDataFolder = string.Empty, MdiParent = this }.Show();
        }

        private void graphPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current file contents, or from null if that read fails.
            // The result is written only on OK, so Cancel leaves the file as it was.
            GraphPropertiesForm form = new GraphPropertiesForm(Properties.Settings.Default.Language, LoadGraphSetting());

            if (form.ShowDialog() == DialogResult.OK)
                SaveGraphSetting(_GraphSetFileName, form.GraphSet);
        }

        private void exportDataFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only one export window is kept: if one is already open, it is brought forward and no
            // new one is made.
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i] is DataExportForm)
                {
                    this.MdiChildren[i].Activate();
                    return;
                }
            }

            DataExportForm dataexportform = new DataExportForm();
            dataexportform.DataConvSetFile = _DataExportSetFileName;
            // UnitOfQ 0 maps to UnitC false; any other value maps to true.
            dataexportform.UnitC = (this._Option.UnitOfQ == 0) ? false : true;
            dataexportform.TimeFormat = this._Option.TimeFormat;
            dataexportform.MsgBoxCaption = Properties.Resources.AppName;
            // All properties, including the settings file path, are assigned before Initialize
            // receives the language and before Show.
            dataexportform.Initialize(Properties.Settings.Default.Language);
            dataexportform.MdiParent = this;
            dataexportform.Show();
        }

        private void aboutSolraTorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox aboutBox = new AboutBox(Properties.Settings.Default.Language);

            aboutBox.ShowDialog();
        }

        // Adjuster(true) / Viewer(false)
        private void OpenGeneralGraph(string[] filenames = null)
        {
            // The last argument selects the adjuster mode noted above. The shared _GeneralGraphSet
            // object is passed, the same instance saved on close, while the GraphSet is read fresh
            // from disk.
            GeneralGraphForm Form = new GeneralGraphForm(Properties.Settings.Default.Language, LoadGraphSetting(), _GeneralGraphSet, true);
            Form.MsgBoxCaption = Properties.Resources.AppName;
            Form.EnAlwaysOpenPath = false;
            Form.AlwaysOpenPath = string.Empty;
            // The registry lookup runs on each open, so a changed install path shows up in the
            // next window.
            Form.IVManPath = GetIVManPath();
            Form.SchTempPath = _SchTempPath;
            Form.UnitC = (this._Option.UnitOfQ == 0) ? false : true;
            Form.TimeFormat = this._Option.TimeFormat;
            Form.MdiParent = this;
            Form.OpenDataEditorClick += new EventHandler(GeneralGraphFormEvent_OpenDataEditor);
            Form.OpenSchEditorClick += new EventHandler(GeneralGraphFormEvent_OpenSchEditor);
            Form.Show();

            // Files load only after Show, and only when a caller passed names, as the data editor
            // handlers do with a one-element array.
            if (filenames != null) Form.LoadFiles(filenames);
        }

        private void GeneralGraphFormEvent_OpenDataEditor(object sender, EventArgs e)
        {
            // The sender must raise this event with DataViewerEventArgs; any other EventArgs type
            // makes the cast throw.
            DataViewerEventArgs ee = (DataViewerEventArgs)e;
            // General graphs pass type 0 and cycle and EIS windows pass 1; the value goes straight
            // to DataEditorForm.LoadData.
            OpenDataEditor(ee.DataFileName, 0);
        }

        private void GeneralGraphFormEvent_OpenSchEditor(object sender, EventArgs e)
        {
            DataViewerEventArgs ee = (DataViewerEventArgs)e;
            // General graph, cycle graph and data editor windows all route to OpenSchEditorByType
            // with the same four fields.
            OpenSchEditorByType(ee.SchFileName, ee.Modify, ee.View, ee.Channel);
        }

        private void CycleGraphFormEvent_OpenSchEditor(object sender, EventArgs e)
        {
            DataViewerEventArgs ee = (DataViewerEventArgs)e;
            OpenSchEditorByType(ee.SchFileName, ee.Modify, ee.View, ee.Channel);
        }

        private void DataEditorForm_OpenSchEditorClick(object sender, EventArgs e)
        {
            DataViewerEventArgs ee = (DataViewerEventArgs)e;
            OpenSchEditorByType(ee.SchFileName, ee.Modify, ee.View, ee.Channel);
        }

        // Adjuster(true) / Viewer(false)
        private void OpenCycleGraph(string[] filenames = null)
        {
            // Unlike the general graph, UnitC is fixed at false and TimeFormat is not taken from
            // the option.
            CycleGraphForm Form = new CycleGraphForm(Properties.Settings.Default.Language, LoadGraphSetting(), _CycleGraphSet, true);
            Form.MsgBoxCaption = Properties.Resources.AppName;
            Form.EnAlwaysOpenPath = false;
            Form.AlwaysOpenPath = string.Empty;
            Form.IVManPath = GetIVManPath();
            Form.SchTempPath = _SchTempPath;
            Form.UnitC = false;
            Form.MdiParent = this;
            Form.OpenDataEditorClick += new EventHandler(CycleGraphFormEvent_OpenDataEditor);
            Form.OpenSchEditorClick += new EventHandler(CycleGraphFormEvent_OpenSchEditor);
            Form.Show();

            if (filenames != null) Form.LoadFiles(filenames);
        }

        /// <summary>
        /// Called only for a data editor's EIS request. It uses the last-argument false mode, and a
        /// data-editor request from this window arrives as type 1. The toolbar and menu use
        /// OpenEISGraph instead.
        /// </summary>
        private void OpenEisGraph(string[] filenames = null)
        {
            EisGraphForm Form = new EisGraphForm(Properties.Settings.Default.Language, LoadGraphSetting(), _EisGraphSet, false);
            Form.MsgBoxCaption = Properties.Resources.AppName;
            Form.EnAlwaysOpenPath = false;
            Form.AlwaysOpenPath = string.Empty;
            // EIS windows get the ZMan install path rather than the IVMan one, and no
            // schedule-editor handler is wired.
            Form.ZManPath = GetZManPath();
            Form.SchTempPath = _SchTempPath;
            Form.UnitC = false;
            Form.MdiParent = this;
            Form.OpenDataEditorClick += new EventHandler(EisGraphFormEvent_OpenDataEditor);
            Form.Show();

            if (filenames != null) Form.LoadFiles(filenames);
        }

        private void CycleGraphFormEvent_OpenDataEditor(object sender, EventArgs e)
        {
            DataViewerEventArgs ee = (DataViewerEventArgs)e;
            OpenDataEditor(ee.DataFileName, 1);
        }

        private void EisGraphFormEvent_OpenDataEditor(object sender, EventArgs e)
        {
            DataViewerEventArgs ee = (DataViewerEventArgs)e;
            OpenDataEditor(ee.DataFileName, 1);
        }

        private void OpenDataEditor()
        {
            // Stand-alone editor opened from the menu. Built with (true, true), it gets both
            // install paths, the option's TimeFormat and the schedule-editor handler, and the
            // file-bound editor below receives none of these.
            DataEditorForm Form = new DataEditorForm(true, true);
            Form.MsgBoxCaption = Properties.Resources.AppName;
            Form.UnitC = false;
            Form.IVManPath = GetIVManPath();
            Form.GraphSetEx = _GeneralGraphSet;
            Form.EnAlwaysOpenPath = false;
            Form.AlwaysOpenPath = string.Empty;
            Form.SchTempPath = _SchTempPath;
            Form.TimeFormat = this._Option.TimeFormat;
            Form.ZManPath = GetZManPath();
            Form.OpenSchEditorClick += new EventHandler(DataEditorForm_OpenSchEditorClick);
            Form.OpenGeneralGraphClick += new EventHandler(DataEditorForm_OpenGeneralGraphClick);
            Form.OpenCycleGraphClick += new EventHandler(DataEditorForm_OpenCycleGraphClick);
            Form.OpenEisGraphClick += new EventHandler(DataEditorForm_OpenEisGraphClick);
            // An editor can ask for another editor. DeForm_OpenDataEditorEvent answers with a
            // file-bound editor of type 0 that wires the same event, so such requests can chain.
            Form.OpenDataEditorEvent += new EventHandler(DeForm_OpenDataEditorEvent);
            Form.MdiParent = this;
            Form.Initialize(Properties.Settings.Default.Language);
            Form.Show();
        }

        private void DeForm_OpenDataEditorEvent(object sender, EventArgs e)
        {
            DataViewerEventArgs ee = (DataViewerEventArgs)e;
            OpenDataEditor(ee.DataFileName, 0);
        }


        private void OpenDataEditor(string filename, int type)
        {
            // Editor opened for one file on request from another window: built with (false,
            // false), with TimeFormat fixed at 1, no install paths and no schedule-editor handler.
            DataEditorForm Form = new DataEditorForm(false, false);
            Form.MsgBoxCaption = Properties.Resources.AppName;
            Form.UnitC = false;
            Form.GraphSetEx = _GeneralGraphSet;
            Form.EnAlwaysOpenPath = false;
            Form.AlwaysOpenPath = string.Empty;
            Form.SchTempPath = _SchTempPath;
            Form.TimeFormat = 1;
            Form.OpenGeneralGraphClick += new EventHandler(DataEditorForm_OpenGeneralGraphClick);
            Form.OpenCycleGraphClick += new EventHandler(DataEditorForm_OpenCycleGraphClick);
            Form.OpenEisGraphClick += new EventHandler(DataEditorForm_OpenEisGraphClick);
            Form.OpenDataEditorEvent += new EventHandler(DeForm_OpenDataEditorEvent);
            Form.MdiParent = this;
            Form.Initialize(Properties.Settings.Default.Language);
            Form.Show();

            // LoadData runs after Initialize and Show, with type 0 or 1 as chosen by the
            // requesting handler.
            Form.LoadData(filename, type);
        }

        private void OpenMultiWEDataConvert()
        {
            // These conversion tools get a fresh window per call, with only the language index
            // passed in.
            new MultiWorkingDataForm(Properties.Settings.Default.Language) { MdiParent = this }.Show();
        }

        private void OpenMergeIDataConvert()
        {
            new MergeIDataForm(Properties.Settings.Default.Language) { MdiParent = this }.Show();
        }

        private void DataEditorForm_OpenGeneralGraphClick(object sender, EventArgs e)
        {
            DataViewerEventArgs ee = (DataViewerEventArgs)e;
            // The single file from the event is wrapped in an array so the graph opener loads it
            // once the window is shown.
            OpenGeneralGraph(new string[] { ee.DataFileName });
        }

        private void DataEditorForm_OpenCycleGraphClick(object sender, EventArgs e)
        {
            DataViewerEventArgs ee = (DataViewerEventArgs)e;
            OpenCycleGraph(new string[] { ee.DataFileName });
        }

        private void DataEditorForm_OpenEisGraphClick(object sender, EventArgs e)
        {
            DataViewerEventArgs ee = (DataViewerEventArgs)e;
            // This path goes to OpenEisGraph, not OpenEISGraph, so the window it opens does not
            // take the option's TimeFormat.
            OpenEisGraph(new string[] { ee.DataFileName });
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only the three GraphSetEx objects and the application settings (including Language)
            // are saved here. GraphSet and the option are written by their own dialogs, and these
            // save results are not checked.
            SaveGraphExSetting(_GeneralGraphSetFileName, _GeneralGraphSet);
            SaveGraphExSetting(_CycleGraphSetFileName, _CycleGraphSet);
            SaveGraphExSetting(_EisGraphSetFileName, _EisGraphSet);
            Properties.Settings.Default.Save();
        }

        private void languageLToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Only 0 and 1 are handled; any other stored value leaves both check marks as they
            // were.
            if (Properties.Settings.Default.Language == 0)
            {
                englishToolStripMenuItem.Checked = true;
                koreanToolStripMenuItem.Checked = false;
            }
            else if (Properties.Settings.Default.Language == 1)
            {
                englishToolStripMenuItem.Checked = false;
                koreanToolStripMenuItem.Checked = true;
            }
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.Language == 0) return;               // English language is already set.

            Cursor.Current = Cursors.WaitCursor;

            // The setting is stored before SetLanguage because that method reads the stored value;
            // it reaches disk only when the main form closes.
            Properties.Settings.Default.Language = 0;

            SetLanguage(0);

            // The current window state is kept, the form is minimized while every known child
            // relocalizes, and the kept state is then restored.
            FormWindowState borg = this.WindowState;
            this.WindowState = FormWindowState.Minimized;

            SetLanguage();

            this.WindowState = borg;

            Cursor.Current = Cursors.Default;
        }

        private void koreanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.Language == 1) return;               // Korean language is already set.

            Cursor.Current = Cursors.WaitCursor;

            // Same steps as the English handler, with index 1.
            Properties.Settings.Default.Language = 1;

            SetLanguage(1);

            FormWindowState borg = this.WindowState;
            this.WindowState = FormWindowState.Minimized;

            SetLanguage();

            this.WindowState = borg;

            Cursor.Current = Cursors.Default;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Makes the Windows menu list the open MDI children so the user can switch among them.
            this.menuStrip.MdiWindowListItem = windowsWToolStripMenuItem;
        }

        private void closeAllWindowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each child is closed in turn; a child that cancels its own closing stays open.
            foreach (Form childForm in this.MdiChildren) childForm.Close();
        }

        private void SetLanguage()
        {
            // Only the types listed here get the new language. Other children, such as
            // EisGraphForm, DataImportForm or the schedule editor forms, keep their current text.
            foreach (Form child in this.MdiChildren)
            {
                if (child is DataEditorForm) ((DataEditorForm)child).SetLanguage(Properties.Settings.Default.Language);
                else if (child is GeneralGraphForm) ((GeneralGraphForm)child).SetLanguage(Properties.Settings.Default.Language);
                else if (child is CycleGraphForm) ((CycleGraphForm)child).SetLanguage(Properties.Settings.Default.Language);
                else if (child is GraphPropertiesForm) ((GraphPropertiesForm)child).SetLanguage(Properties.Settings.Default.Language);
                else if (child is DataSplitForm) ((DataSplitForm)child).SetLanguage(Properties.Settings.Default.Language);
                else if (child is DataExportForm) ((DataExportForm)child).SetLanguage(Properties.Settings.Default.Language);
                else if (child is ResamplingDataForm) ((ResamplingDataForm)child).SetLanguage(Properties.Settings.Default.Language);
                else if (child is MultiWorkingDataForm) ((MultiWorkingDataForm)child).SetLanguage(Properties.Settings.Default.Language);
                else if (child is AboutBox) ((AboutBox)child).SetLanguage(Properties.Settings.Default.Language);
            }
        }

        public string GetIVManPath()
        {
            // Looks under HKLM at the native path first, then under WOW6432Node; InstallDir
            // defaults to empty. If neither key exists, reg stays null, GetValue throws, and the
            // catch returns an empty string, so callers get an empty path rather than an
            // exception.
            string szPath = string.Empty;

            try
            {
                RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"Software\OBRITRA LAB\IVMAN");  // Check 64bit
                if (reg == null) reg = Registry.LocalMachine.OpenSubKey(@"Software\WOW6432Node\OBRITRA LAB\IVMAN"); // 64bit
                szPath = (string)reg.GetValue("InstallDir", string.Empty);
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return szPath;
        }

        /// <summary>
        /// Same lookup as GetIVManPath, for the ZMan key; the result goes to EIS graph and
        /// stand-alone data editor windows.
        /// </summary>
        public string GetZManPath()
        {
            string szPath = string.Empty;

            try
            {
                RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"Software\OBRITRA LAB\ZMAN");  // Check 64bit
                if (reg == null) reg = Registry.LocalMachine.OpenSubKey(@"Software\WOW6432Node\OBRITRA LAB\ZMAN"); // 64bit
                szPath = (string)reg.GetValue("InstallDir", string.Empty);
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return szPath;
        }

        private void multiWEDataConvertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenMultiWEDataConvert();
        }

        private void tsbtnDataImport_Click(object sender, EventArgs e)
        {
            // A new window opens per click, and no language is passed, unlike most other tool
            // windows.
            new DataImportForm() { MdiParent = this }.Show();   
        }

        private void englishToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // The manual is looked up in a manual folder under the process's current
                // directory, which need not be the program folder.
                string curPath = Directory.GetCurrentDirectory();
                string filename = Path.Combine(Path.Combine(curPath, "manual"), "SolraTor_Eng.pdf");
                // Process.Start hands the PDF to the shell's associated program. Any exception,
                // such as having no associated viewer, is swallowed, and nothing is shown.
                if (File.Exists(filename)) Process.Start(filename);
                else MessageBox.Show(Properties.Resources.MsgNoManualFile, Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception) { }
        }

        private void koreanToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                string curPath = Directory.GetCurrentDirectory();
                // Same as the English manual handler, with the Korean file name.
                string filename = Path.Combine(Path.Combine(curPath, "manual"), "SolraTor_Kor.pdf");

                if (File.Exists(filename)) Process.Start(filename);
                else MessageBox.Show(Properties.Resources.MsgNoManualFile, Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception) { }
        }

        private void tsbtnEISGraph_Click(object sender, EventArgs e)
        {
            // Toolbar and menu both use OpenEISGraph. It differs from OpenEisGraph by setting
            // TimeFormat from the option and by routing data-editor requests through the
            // general-graph handler.
            OpenEISGraph();
        }

        private void OpenEISGraph(string[] filenames = null)
        {
            EisGraphForm Form = new EisGraphForm(Properties.Settings.Default.Language, LoadGraphSetting(), _EisGraphSet, false);
            Form.MsgBoxCaption = Properties.Resources.AppName;
            Form.EnAlwaysOpenPath = false;
            Form.AlwaysOpenPath = string.Empty;
            Form.ZManPath = GetZManPath();
            Form.SchTempPath = _SchTempPath;
            Form.UnitC = false;
            Form.TimeFormat = this._Option.TimeFormat;
            Form.MdiParent = this;
            // This reuses the general-graph handler, so data-editor requests from this window load
            // with type 0.
            Form.OpenDataEditorClick += new EventHandler(GeneralGraphFormEvent_OpenDataEditor);
            Form.Show();

            if (filenames != null) Form.LoadFiles(filenames);
        }

        private void optionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog receives the live _Option object.
            OptionForm dlg = new OptionForm(Properties.Settings.Default.Language, _Option);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Only the file is written on OK. _Option is not reassigned here, and the file is
                // read again only at the next start.
                CoSerialize.SerializeToFile(_OptionSetFileName, dlg.Option);
            }
        }

        private void byCycleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the same window as the Split Data Files handler; both build a DataSplitForm
            // with the form title as message caption.
            new DataSplitForm(Properties.Settings.Default.Language) { MsgBoxCaption = this.Text, DefaultDataFolder = string.Empty, MdiParent = this }.Show();
        }

        private void byBatchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new SplitBatchDataForm(Properties.Settings.Default.Language) { MsgBoxCaption = this.Text, DefaultDataFolder = string.Empty, MdiParent = this }.Show();
        }

        private void tsbtnOpenMergeIData_Click(object sender, EventArgs e)
        {
            OpenMergeIDataConvert();
        }

        private void sMDataFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new RecoverSMDataFileForm(Properties.Settings.Default.Language) { MdiParent = this }.Show();
        }

        private void SetScheduleEditorStatic()
        {
            // Static fields in seStatic are set before each schedule editor is created, so unitQ
            // follows the current _Option. The folder is left empty, and the safety and
            // shared-slot entries are null.
            seStatic.msgBoxCaption = Properties.Resources.AppName;
            seStatic.unitQ = this._Option.UnitOfQ;
            seStatic.schFolder = "";
            seStatic.safetyCond = null;
            seStatic.coShareSlotChDict = null;
        }

        private void OpenSchEditorByType(string filename, bool modify, bool view, int channel)
        {
            // A null result means the file could not be opened as a schedule; the user gets an
            // error box and no editor opens.
            SeqDataSet seq = SeqDataSet.Open(filename);

            if (seq == null)
            {
                MessageBox.Show(Properties.Resources.MsgInvalidSchFile, Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only the first sequence in the list decides which editor opens.
            SeqData seqData = seq.SeqDataList[0];
            RangeItemSet rangeItemSet = null;

            // A missing range set is replaced by an empty one, so every editor gets a non-null
            // object.
            if (seq.RangeItemSet == null) rangeItemSet = new RangeItemSet();
            else rangeItemSet = (RangeItemSet)seq.RangeItemSet;

            int langidx = Properties.Settings.Default.Language;
            // bFromSchTemp is always false on this path.
            bool bFromSchTemp = false;

            if (seqData != null)
            {
                FormScheduleBase frm = null;

                SetScheduleEditorStatic();

                // Each sequence type maps to its own editor form with the same arguments. A type
                // with no case leaves frm null, and the method ends without showing a window or a
                // message.
                switch (seqData.Type)
                {
                    case eSeqType.Loop:
                        if (view) frm = new FormSchEditor(filename, rangeItemSet, seqData, langidx, bFromSchTemp, modify, view, channel);
                        else frm = new FormSchEditor(filename, rangeItemSet, seqData, langidx, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.CCCC:    
                        frm = new FormCCCCTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.CCCV:
                        frm = new FormCCCVTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.CV:
                        frm = new FormCVTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.LSV:
                        frm = new FormLSVTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.ECA:
                        frm = new FormECATest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.ECC:
                        frm = new FormECCTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                     case eSeqType.ECP:
                        frm = new FormECPTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                   case eSeqType.TFL:
                        frm = new FormTFLTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.POT:
                        frm = new FormPOTTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.PDN:
                        frm = new FormPDNTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.POL:
                        frm = new FormPOLTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.GAL:
                        frm = new FormGALTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.ECO:
                        frm = new FormECOTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.CPR:
                        frm = new FormCPRTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.SCV:
                        frm = new FormSCVTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.PIV:
                        frm = new FormPIVTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.GIV:
                        frm = new FormGIVTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.GITT:
                        frm = new FormGITTTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.PITT:
                        frm = new FormPITTTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
                    case eSeqType.EVS:
                        frm = new FormEVSTest(filename, seqData, langidx, rangeItemSet, bFromSchTemp, modify, view, channel);
                        break;
               }

                if (frm != null)
                {
                    frm.MdiParent = this;
                    // The editor's CheckSchFile event is answered by ScheduleEditor_CheckSchFile,
                    // which sets SaveOk on the event arguments.
                    frm.CheckSchFile += new FormScheduleBase.OwnerEventHandler(ScheduleEditor_CheckSchFile);
                    frm.Show();
                }
            }
        }

        private void ScheduleEditor_CheckSchFile(object sender, seEventArgs e)
        {
            // No channel runs in this program, so the check finds none and the save goes ahead.
            e.ApplyChList = SchFileModify.CheckSchFile(sender, null, e.SchFile);
            // Saving is allowed whenever CheckSchFile returned a list, even an empty one; a null
            // result sets SaveOk to false.
            e.SaveOk = e.ApplyChList != null;
        }

        private void eisGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenEISGraph();
        }

        private void tsbtnPeakDector_Click(object sender, EventArgs e)
        {
            // A new peak detector opens on each click, with no language or caption passed in.
            new DataManager.Analysis.PeakDetectorForm() { MdiParent = this }.Show();
        }
    }
}
