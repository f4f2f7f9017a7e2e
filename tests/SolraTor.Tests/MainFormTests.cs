/*
 * Exercises the program's main window through xUnit tests. Each test builds a MainForm with Start,
 * clicks menu and toolbar items found by name across every ToolStrip, then checks child windows,
 * dialogs, menu labels and the files and settings written on close. PerformClick on an item that
 * opens a modal dialog does not return until that dialog closes. OnModal therefore arms a Windows
 * Forms timer before the click; the timer finds the dialog while its modal loop runs, acts on it
 * and closes it. The constructor and Dispose reset the Language setting to 0 and save it, restore
 * the working directory, close the form and delete the per-instance temp folder, so each test
 * starts from the same state.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataManager;
using DataManager.Analysis;
using DataManager.CommClass;
using DataManager.SubForm;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique.BAT;
using ScheduleEditor.CommClass;
using ScheduleEditor.TechForm.Electroanalytical;
using SolraTor;
using Xunit;

namespace SolraTor.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Form of the current test, set by Start; a second Start replaces it, and Dispose closes
        /// only the one held here.
        /// </summary>
        MainForm main;
        /// <summary>
        /// Captured at construction so Dispose can restore it after a test switches to the temp
        /// folder.
        /// </summary>
        readonly string cwd = Directory.GetCurrentDirectory();
        /// <summary>
        /// Unique folder per test instance; the "N" format gives 32 hex digits with no hyphens,
        /// which keeps the name path-safe.
        /// </summary>
        readonly string temp = Path.Combine(Path.GetTempPath(), "MainFormTests_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Looks up the Settings type by name on MainForm's assembly through reflection on every
        /// access and casts its Default instance, so values are read and written by string key.
        /// </summary>
        static ApplicationSettingsBase Settings =>
            (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("SolraTor.Properties.Settings").GetProperty("Default").GetValue(null);

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh temp folder and
        /// Language 0, which gives the English labels the tests expect.
        /// </summary>
        public MainFormTests()
        {
            Directory.CreateDirectory(temp);
            Settings["Language"] = 0;
        }

        /// <summary>
        /// The form is closed before Language is reset and saved, so the reset is saved after
        /// anything the form writes on close; the temp folder is deleted last and recursively.
        /// </summary>
        public void Dispose()
        {
            Directory.SetCurrentDirectory(cwd);
            if (main != null && !main.IsDisposed) { main.Close(); main.Dispose(); }
            Settings["Language"] = 0;
            Settings.Save();
            Directory.Delete(temp, true);
        }

        // As Program.Main does.
        MainForm Start()
        {
            // Shown without Application.Run; the test thread pumps messages only inside modal
            // loops and the dialogs they drive.
            main = new MainForm();
            main.Show();
            return main;
        }

        /// <summary>
        /// Searches each ToolStrip placed directly on the form, that is the menu strip and the
        /// toolbar, and returns the first hit; First throws if no strip holds the name.
        /// </summary>
        ToolStripItem Item(string name) =>
            main.Controls.OfType<ToolStrip>().Select(s => Find(s.Items, name)).First(i => i != null);

        /// <summary>
        /// Depth-first search that tests an item before its drop-down children; returns null when
        /// nothing in the tree has the name.
        /// </summary>
        static ToolStripItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem i in items)
            {
                if (i.Name == name) return i;
                ToolStripDropDownItem dd = i as ToolStripDropDownItem;
                ToolStripItem sub = dd == null ? null : Find(dd.DropDownItems, name);
                if (sub != null) return sub;
            }
            return null;
        }

        // While the next modal loop runs, hands the first open form that matches to act and closes it.
        static void OnModal(Func<Form, bool> match, Action<Form> act)
        {
            // A Windows Forms timer ticks on the UI thread only while a message loop runs, here
            // the modal loop started by the following click, so OnModal must be called before that
            // click.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                // The dialog is not open yet; polling continues every 50 ms.
                if (f == null) return;
                // Stopped and disposed before act runs, so the handler fires once even if act
                // pumps messages.
                t.Stop();
                t.Dispose();
                act(f);
                // Closes the dialog when act left it open, such as a handler that only sets a
                // flag; this ends the modal loop so PerformClick returns.
                if (f.Visible) f.Close();
            };
            t.Start();
        }

        // Mono's MessageBox is a form that keeps its text in msgbox_text.
        static void OnMessageBox(Action<string> act) =>
            OnModal(f => f.GetType().Name == "MessageBoxForm",
                    f => act((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)));

        [Fact]
        public void Start_OpensWithMenus_SettingsSavedOnCloseAreReadAtNextStart()
        {
            // Top-level menu texts in order, with their ampersand mnemonics.
            Start();
            Assert.Equal(new[] { "&Graph", "&Tools", "&Language", "&Windows", "&Help" },
                         main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));

            // Tools > Option edits the program's option in place; OK writes it.
            OnModal(f => f is OptionForm, f =>
            {
                ((RadioButton)f.Controls.Find("rbtnC", true)[0]).Checked = true;
                ((ComboBox)f.Controls.Find("cbTimeFormat", true)[0]).SelectedIndex = 1;
                ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
            });
            // Blocks until OptionForm closes; by then the timer has selected rbtnC, set the time
            // format index to 1 and clicked OK.
            Item("optionToolStripMenuItem").PerformClick();
            Assert.Equal(1, main._Option.UnitOfQ);
            Assert.True(File.Exists(main._OptionSetFileName));

            // A changed cycle-graph path is saved on close; the new form below checks that it is
            // read back.
            main._CycleGraphSet.OpenPath = temp;
            main.Close();
            Assert.True(File.Exists(main._CycleGraphSetFileName));

            // Not shown: the constructor alone reads both settings files, as the asserts check.
            MainForm next = new MainForm();
            try
            {
                Assert.Equal(temp, next._CycleGraphSet.OpenPath);
                Assert.Equal(1, next._Option.UnitOfQ);
                Assert.Equal(1, next._Option.TimeFormat);
            }
            finally
            {
                // Back to the defaults the program falls back to.
                File.Delete(next._OptionSetFileName);
                // Deleting both files returns later tests to the defaults.
                File.Delete(next._CycleGraphSetFileName);
                next.Dispose();
            }
        }

        [Fact]
        public void EachMenuItemAndToolbarButton_OpensItsWindow_CloseAllClosesThem()
        {
            Start();
            // Pairs of item name and expected MDI child type; most windows are listed twice, once
            // for the menu item and once for the toolbar button.
            var mdi = new (string item, Type form)[]
            {
                ("generalGraphToolStripMenuItem", typeof(GeneralGraphForm)), ("tsbtnGeneralGraph", typeof(GeneralGraphForm)),
                ("cycleGraphToolStripMenuItem", typeof(CycleGraphForm)), ("tsbtnCycleGraph", typeof(CycleGraphForm)),
                ("eisGraphToolStripMenuItem", typeof(EisGraphForm)), ("tsbtnEISGraph", typeof(EisGraphForm)),
                ("dataEditorToolStripMenuItem", typeof(DataEditorForm)), ("tsbtnDataEditor", typeof(DataEditorForm)),
                ("exportDataFilesToolStripMenuItem", typeof(DataExportForm)), ("tsbtnExport", typeof(DataExportForm)),
                ("byCycleToolStripMenuItem", typeof(DataSplitForm)), ("byBatchToolStripMenuItem", typeof(SplitBatchDataForm)),
                ("resamplingDataFileToolStripMenuItem", typeof(ResamplingDataForm)), ("tsbtnResampling", typeof(ResamplingDataForm)),
                ("sMDataFilesToolStripMenuItem", typeof(RecoverSMDataFileForm)),
                ("multiWEDataConvertToolStripMenuItem", typeof(MultiWorkingDataForm)), ("tsbtnMultiWEDataConvert", typeof(MultiWorkingDataForm)),
                ("peakDectorToolStripMenuItem", typeof(PeakDetectorForm)), ("tsbtnPeakDector", typeof(PeakDetectorForm)),
                ("substractIABToolStripMenuItem", typeof(MergeIDataForm)), ("tsbtnOpenMergeIData", typeof(MergeIDataForm)),
                ("tsbtnDataImport", typeof(DataImportForm)),
            };
            foreach (var (item, form) in mdi)
            {
                Item(item).PerformClick();
                Assert.Contains(main.MdiChildren, c => c.GetType() == form);
                // Toolbar items are closed with the toolbar's close-all button and menu items with
                // the menu's, so both close paths are tested.
                Item(item.StartsWith("tsbtn") ? "tsbtnCloseAllWindows" : "closeAllWindowsToolStripMenuItem").PerformClick();
                Assert.Empty(main.MdiChildren);
            }

            // Windows opened as modal dialogs; each needs OnModal armed before the click, or
            // PerformClick would not return.
            var modal = new (string item, Type form)[]
            {
                ("graphPropertiesToolStripMenuItem", typeof(GraphPropertiesForm)), ("tsbtnGraphProp", typeof(GraphPropertiesForm)),
                ("optionToolStripMenuItem", typeof(OptionForm)),
                ("aboutSolraTorToolStripMenuItem", typeof(AboutBox)), ("tsbtnAbout", typeof(AboutBox)),
            };
            foreach (var (item, form) in modal)
            {
                bool shown = false;
                OnModal(f => f.GetType() == form, f => shown = true);
                Item(item).PerformClick();
                // The item name is the failure message, so a failure shows which item did not open
                // its dialog.
                Assert.True(shown, item);
            }
        }

        [Fact]
        public void LanguageKorean_RelabelsMenus_EnglishRestores_ChoicePersists()
        {
            Start();
            // Set before the switch and checked after it, so changing language must not resize the
            // client area.
            main.ClientSize = new System.Drawing.Size(900, 600);
            Item("koreanToolStripMenuItem").PerformClick();
            Assert.Equal("그래프(&G)", Item("graphGToolStripMenuItem").Text);
            Assert.Equal(new System.Drawing.Size(900, 600), main.ClientSize);
            Assert.Equal("모든 창 닫기", Item("tsbtnCloseAllWindows").ToolTipText);
            main.Close();

            // Reload rereads the stored values, proving that closing the form saved Language 1.
            Settings.Reload();
            Assert.Equal(1, (int)Settings["Language"]);
            // A fresh form must start with Korean labels, read from the saved setting.
            Start();
            Assert.Equal("도구(&T)", Item("toolsToolStripMenuItem").Text);

            Item("englishToolStripMenuItem").PerformClick();
            Assert.Equal("&Graph", Item("graphGToolStripMenuItem").Text);
            Assert.Equal("Close All Windows", Item("tsbtnCloseAllWindows").ToolTipText);
        }

        [Fact]
        public void UserManual_WithoutManualFile_ShowsNoManualMessage()
        {
            Start();
            // The manual is then looked up from the empty temp folder, where the test expects it
            // to be missing.
            Directory.SetCurrentDirectory(temp);
            string shown = null;
            OnMessageBox(text => shown = text);
            // englishToolStripMenuItem1 is a different item from the Language menu's
            // englishToolStripMenuItem; here it is clicked as the manual item.
            Item("englishToolStripMenuItem1").PerformClick();
            Assert.Equal("The user manual file was not found.", shown);
        }

        /// <summary>
        /// Calls the private handler that the graph form's event reaches, passing a null sender and
        /// event args for the given file.
        /// </summary>
        void OpenSchFromGraph(string file) =>
            typeof(MainForm).GetMethod("GeneralGraphFormEvent_OpenSchEditor", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main, new object[] { null, new DataViewerEventArgs(file, false, false, -1) });

        [Fact]
        public void OpenSchEditor_FromGraph_ShowsEditorOfFileType_AndItsSaveReachesDisk()
        {
            Start();
            // Builds a schedule file with one CV step from default CV settings and a midpotential
            // of 1.0.
            string file = Path.Combine(temp, "test.cv");
            TechCV tech = new TechCV();
            seCommon.InitTechCV(tech);
            tech.MidPotential = 1.0;
            SeqDataSet set = new SeqDataSet(file, new RangeItemSet());
            set.SeqDataList.Add(new SeqData { Type = eSeqType.CV, Report = new TestReport(), TechData = tech, SchData = TechCV.ConvertToSchData(tech) });
            Assert.True(SeqDataSet.Save(file, set));
            // Backdated to 2000 so a later save shows up as a newer write time.
            File.SetLastWriteTimeUtc(file, new DateTime(2000, 1, 1));

            OpenSchFromGraph(file);
            // Assert.Single also returns the only child, the editor chosen by file type.
            Form editor = Assert.Single(main.MdiChildren);
            Assert.IsType<FormCVTest>(editor);

            string shown = null;
            // Any message the save reports becomes the failure text of the write-time check.
            OnMessageBox(text => shown = text);
            ((Button)editor.Controls.Find("btnSave", true)[0]).PerformClick();
            Assert.True(File.GetLastWriteTimeUtc(file).Year > 2000, shown);
        }

        [Fact]
        public void OpenSchEditor_InvalidScheduleFile_ShowsInvalidMessage()
        {
            Start();
            // Plain text under a .sch name, so the file is not a valid schedule.
            string file = Path.Combine(temp, "bad.sch");
            File.WriteAllText(file, "not a schedule");
            string shown = null;
            OnMessageBox(text => shown = text);
            OpenSchFromGraph(file);
            Assert.Equal("The file is not a valid schedule file.", shown);
            // A rejected file opens no editor window.
            Assert.Empty(main.MdiChildren);
        }
    }
}
