/*
 * Drives the schedule editor forms headlessly to check what they show and what they write to disk.
 * Each test saves a sequence file into a fresh temporary folder, opens it in an editor, changes
 * values through the controls, and reads the file back. Click uses a message-loop timer to close
 * or answer the dialogs a button opens, and records message-box text in _messages. Private
 * controls are reached by field name through reflection. The constructor fills the shared seStatic
 * settings before any editor is created.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LantaDor.Sequence;
using LantaDor.Sequence.Schedule;
using LantaDor.Sequence.Technique.BAT;
using LantaDor.Sequence.Technique.COR;
using ScheduleEditor;
using ScheduleEditor.CommClass;
using ScheduleEditor.TechForm.Corrosion;
using ScheduleEditor.TechForm.Electroanalytical;
using ScheduleEditor.TechForm.Energy;
using Xunit;
using Control = System.Windows.Forms.Control;

namespace SolraTor.Tests
{
    /// <summary>
    /// xUnit creates a new instance for every test, so each test gets its own folder and message
    /// list, and Dispose removes that folder afterwards.
    /// </summary>
    public class ScheduleEditorTests : IDisposable
    {
        /// <summary>
        /// A GUID in "N" format has no dashes, so the folder name is a plain unique token under the
        /// system temp path.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "se_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Collects the text of every message box Click closes, so a test can check that a warning
        /// such as "Invalid" appeared.
        /// </summary>
        private readonly List<string> _messages = new List<string>();

        public ScheduleEditorTests()
        {
            Directory.CreateDirectory(_dir);
            // Fixes number formatting on the test thread so text like "3.25" typed into boxes
            // parses with a dot, whatever culture the machine uses.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // What MainForm.SetScheduleEditorStatic gives the editors, with the safety limits InitTestReport reads.
            seStatic.msgBoxCaption = "test";
            seStatic.schFolder = _dir;
            seStatic.safetyCond = new SafetyCond();
            seStatic.coShareSlotChDict = null;
        }

        public void Dispose()
        {
            // Recursive delete, so files written by the editors, such as the "_m" copies, go with
            // the folder.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Builds a one-entry sequence set with an empty range table and a report given its default
        /// values, saves it under the test folder, and returns the path. The test stops at once if
        /// the save reports failure.
        /// </summary>
        private string SaveFile(string name, eSeqType type, object tech, SchData sch)
        {
            TestReport report = new TestReport();
            seCommon.InitTestReport(report);
            string path = Path.Combine(_dir, name);
            SeqDataSet set = new SeqDataSet(path, new RangeItemSet());
            set.SeqDataList.Add(new SeqData { Type = type, Report = report, TechData = tech, SchData = sch });
            Assert.True(SeqDataSet.Save(path, set));
            return path;
        }

        private static SeqData Open(string path)
        {
            // Every file saved here holds exactly one entry, so index 0 is the saved sequence.
            return SeqDataSet.Open(path).SeqDataList[0];
        }

        private static T Get<T>(object form, string field)
        {
            // Reads a field by name, public or not. A wrong name makes GetField return null and
            // the call fails with a NullReferenceException; a wrong T fails the cast.
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>
        /// Saving twice with the same name overwrites the earlier file, so tests that need a second
        /// POL file pass another name.
        /// </summary>
        private string PolFile(double scanRate, string name = "lpr.polt")
        {
            TechPOL pol = new TechPOL();
            seCommon.InitTechPOL(pol);
            pol.ScanRate = scanRate;
            return SaveFile(name, eSeqType.POL, pol, TechPOL.ConvertToSchData(pol));
        }

        /// <summary>Clicks a button and answers every window it opens with the given action, as a user would.
        /// A message box is closed, or answered with the button named reply where it has one.</summary>
        private void Click(Form editor, Button button, Action<Form> answer = null, string reply = null)
        {
            // A Windows Forms timer ticks on the UI thread only while messages are pumped. The
            // modal loop of a dialog opened by the click does that, so the tick handler can reach
            // the dialog while PerformClick has not yet returned.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            // The timer keeps firing every 200 ms until the click returns, so a window left open
            // is visited again on the next tick.
            timer.Tick += (s, e) =>
            {
                // The open forms are copied with ToList first, because closing one during the loop
                // would change Application.OpenForms while it is being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != editor && f.Visible).ToList())
                {
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        // The stored line joins the text of every nested control with the form's
                        // private message text, so a check can match either source.
                        _messages.Add(string.Join(" ", Controls(f).Select(c => c.Text)) + " " + MonoMessageText(f));
                        // Ampersands are stripped because they mark mnemonics in button captions,
                        // for example "&Yes" matches reply "Yes". With no match the box is simply
                        // closed.
                        Button b = Controls(f).OfType<Button>().FirstOrDefault(c => c.Text.Replace("&", "") == reply);
                        if (b != null) b.PerformClick(); else f.Close();
                    }
                    else if (answer != null)
                    {
                        answer(f);
                    }
                }
            };
            timer.Start();
            // If the button opens no modal window, this returns before any tick and the answer is
            // never used.
            button.PerformClick();
            timer.Stop();
            timer.Dispose();
        }

        /// <summary>Types the text into the box and presses Enter.</summary>
        private static void Enter(TextBox box, string text)
        {
            box.Text = text;
            // OnKeyDown is protected, so it is invoked by reflection; the box then handles Enter
            // just as it would from the keyboard, after its text has been set.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        private static string MonoMessageText(Form f)
        {
            // Returns the text from a private msgbox_text field when the form type has one,
            // otherwise an empty string.
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return fi == null ? "" : (string)fi.GetValue(f);
        }

        private static IEnumerable<Control> Controls(Control c)
        {
            // Walks the control tree depth-first, yielding each control before its own children.
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control kk in Controls(k)) yield return kk;
            }
        }

        [Fact]
        public void EditorOfEachFamilyShowsTheSavedSchedule()
        {
            TechCCCC cccc = new TechCCCC();
            seCommon.InitTechCCCC(cccc);
            string cyc = SaveFile("cycle.cyc", eSeqType.NORMAL, null, TechCCCC.ConvertToSchData(cccc));
            using (FormSchEditor frm = new FormSchEditor(cyc, new RangeItemSet(), Open(cyc), 0, false))
            {
                frm.Show();
                C1.Win.C1FlexGrid.C1FlexGrid grid = Get<C1.Win.C1FlexGrid.C1FlexGrid>(frm, "c1FlexGridStep");
                // The grid has one more row than the saved steps; the first step is shown at row
                // 1, which is why its name is read from grid[1, 1].
                Assert.Equal(Open(cyc).SchData.SchStepList.Count + 1, grid.Rows.Count);
                Assert.Equal("1STEP", grid[1, 1]);
                Assert.True(Get<Button>(frm, "btnSampCond0").Height >= 22);   // shorter, Mono draws no condition sign on it
            }

            TechPIV piv = new TechPIV();
            seCommon.InitTechPIV(piv);
            piv.ScanRate = 7.5;
            string pivt = SaveFile("iv.pivt", eSeqType.PIV, piv, TechPIV.ConvertToSchData(piv));
            using (FormPIVTest frm = new FormPIVTest(pivt, Open(pivt), 0, new RangeItemSet(), false))
            {
                frm.Show();
                Assert.Equal(7.5, Get<CommonLib.ExpTextBox>(frm, "tbScanRate").Value);
            }

            TechCV cv = new TechCV();
            seCommon.InitTechCV(cv);
            cv.ScanRate = 42;
            string cvt = SaveFile("cv.cvt", eSeqType.CV, cv, TechCV.ConvertToSchData(cv));
            using (FormCVTest frm = new FormCVTest(cvt, Open(cvt), 0, new RangeItemSet(), false))
            {
                frm.Show();
                Assert.Equal(42, Get<CommonLib.ExpTextBox>(frm, "s1TB_ScanRate").Value);
            }

            TechCPR cpr = new TechCPR();
            seCommon.InitTechCPR(cpr);
            cpr.MidPotential = 1.25;
            cpr.ReverseScanRate = 0.75;
            string cprt = SaveFile("cp.cprt", eSeqType.CPR, cpr, TechCPR.ConvertToSchData(cpr));
            using (FormCPRTest frm = new FormCPRTest(cprt, Open(cprt), 0, new RangeItemSet(), false))
            {
                frm.Show();
                Assert.Equal(1.25, Get<CommonLib.ExpTextBox>(frm, "s1TB_MidPot").Value);
                Assert.Equal(0.75, Get<CommonLib.ExpTextBox>(frm, "s1TB_RevScanRate").Value);
            }
        }

        [Fact]
        public void SaveWritesTheChangedValueWhenTheHostAllowsIt()
        {
            string path = PolFile(0.5);
            using (FormPOLTest frm = new FormPOLTest(path, Open(path), 0, new RangeItemSet(), false))
            {
                // What MainForm.OpenSchEditorByType hooks up: no channel runs the file, so the save goes ahead.
                frm.CheckSchFile += (s, e) =>
                {
                    // The save goes ahead only when CheckSchFile returns a list; a null result
                    // sets SaveOk false.
                    e.ApplyChList = SchFileModify.CheckSchFile(s, null, e.SchFile);
                    e.SaveOk = e.ApplyChList != null;
                };
                frm.Show();
                Get<CommonLib.ExpTextBox>(frm, "s1TB_ScanRate").Value = 3.25;
                Click(frm, frm.btnSave);
            }
            SeqData saved = Open(path);
            Assert.Equal(eSeqType.POL, saved.Type);
            Assert.Equal(3.25, ((TechPOL)saved.TechData).ScanRate);
            Assert.Contains(saved.SchData.SchStepList, st => st.Control.ScanValue == 3.25);
        }

        [Fact]
        public void StepEditorSaveWritesTheStepsWithTheRangeTable()
        {
            TechCCCC cccc = new TechCCCC();
            seCommon.InitTechCCCC(cccc);
            string cyc = SaveFile("cycle.cyc", eSeqType.NORMAL, null, TechCCCC.ConvertToSchData(cccc));
            using (FormSchEditor frm = new FormSchEditor(cyc, new RangeItemSet(), Open(cyc), 0, false))
            {
                frm.CheckSchFile += (s, e) =>
                {
                    e.ApplyChList = SchFileModify.CheckSchFile(s, null, e.SchFile);
                    e.SaveOk = e.ApplyChList != null;
                };
                frm.Show();
                Click(frm, frm.btnSave);
            }
            SeqData saved = Open(cyc);
            Assert.Equal(eSeqType.NORMAL, saved.Type);
            Assert.All(saved.SchData.SchStepList, st => Assert.Equal(new RangeItemSet().RangeItemList.Count, st.Control.IRangeValue.RangeList.Count));
        }

        [Fact]
        public void SaveWithoutAHostHandlerLeavesTheFileAsItWas()
        {
            string path = PolFile(0.5);
            using (FormPOLTest frm = new FormPOLTest(path, Open(path), 0, new RangeItemSet(), false))
            {
                frm.Show();
                Enter(Get<CommonLib.ExpTextBox>(frm, "s1TB_ScanRate"), "3.25");
                Click(frm, frm.btnSave);
                // With no CheckSchFile handler nothing is written, and the title still ends in
                // "~*" after the click.
                Assert.EndsWith("~*", frm.Text);
            }
            Assert.Equal(0.5, ((TechPOL)Open(path).TechData).ScanRate);
        }

        [Fact]
        public void ModifyModeWritesAnMFileAndAssignsItToTheChannel()
        {
            string path = PolFile(0.5);
            List<int> assigned = null;
            // The trailing arguments open the editor in modify mode for channel 2, which is the
            // channel the assign event is expected to report.
            using (FormPOLTest frm = new FormPOLTest(path, Open(path), 0, new RangeItemSet(), false, true, false, 2))
            {
                frm.AssignSchFile += (s, e) => assigned = e.ApplyChList;
                frm.Show();
                Get<CommonLib.ExpTextBox>(frm, "s1TB_ScanRate").Value = 1.5;
                Click(frm, frm.btnSave);
            }
            // In modify mode the changes go to a new file named with "_m" before the extension,
            // here lpr.polt becoming lpr_m.polt, while the original keeps 0.5.
            string modified = Path.Combine(_dir, "lpr_m.polt");
            Assert.True(File.Exists(modified));
            Assert.Equal(1.5, ((TechPOL)Open(modified).TechData).ScanRate);
            Assert.Equal(0.5, ((TechPOL)Open(path).TechData).ScanRate);
            Assert.Equal(new List<int> { 2 }, assigned);

            // Apply with unsaved changes, answered Yes, saves first and hands on the file it wrote.
            TechCCCC cccc = new TechCCCC();
            seCommon.InitTechCCCC(cccc);
            string cyc = SaveFile("cycle.cyc", eSeqType.NORMAL, null, TechCCCC.ConvertToSchData(cccc));
            string applied = null;
            using (FormSchEditor frm = new FormSchEditor(cyc, new RangeItemSet(), Open(cyc), 0, true, true, false, 2))
            {
                frm.ApplySchFile += (s, e) => applied = e.SchFile;
                frm.Show();
                // Entering a value leaves unsaved changes, so Apply first asks whether to save;
                // the reply "Yes" makes it write cycle_m.cyc and pass that path on instead of
                // cycle.cyc.
                Enter(Get<CommonLib.ExpTextBox>(frm, "tbCtrlVal1"), "0.25");
                Click(frm, Get<Button>(frm, "btnChannelApply"), reply: "Yes");
            }
            Assert.Equal(Path.Combine(_dir, "cycle_m.cyc"), applied);
        }

        [Fact]
        public void LoadRefusesAFileOfAnotherTechnique()
        {
            string path = PolFile(0.5);
            TechTFL tfl = new TechTFL();
            seCommon.InitTechTFL(tfl);
            tfl.ScanRate = 9;
            // The Tafel file is given the same .polt extension, so the refusal cannot come from
            // the extension and has to come from the technique type stored in the file.
            string other = SaveFile("tafel.polt", eSeqType.TFL, tfl, TechTFL.ConvertToSchData(tfl));
            using (FormPOLTest frm = new FormPOLTest(path, Open(path), 0, new RangeItemSet(), false))
            {
                frm.Show();
                Click(frm, Get<Button>(frm, "btnLoad"), dlg => ChooseFile(dlg, other));
                Assert.Equal(0.5, Get<CommonLib.ExpTextBox>(frm, "s1TB_ScanRate").Value);
                // The rejected load leaves the scan rate at 0.5 and shows a message whose text
                // contains "Invalid".
                Assert.Contains(_messages, m => m.Contains("Invalid"));

                string same = PolFile(2, "other.polt");
                Click(frm, Get<Button>(frm, "btnLoad"), dlg => ChooseFile(dlg, same));
                Assert.Equal(2, Get<CommonLib.ExpTextBox>(frm, "s1TB_ScanRate").Value);
            }
        }

        /// <summary>Types the path into the open-file dialog's name box and presses its Open button.</summary>
        private static void ChooseFile(Form dlg, string path)
        {
            List<Control> all = Controls(dlg).ToList();
            // The first combo box that accepts typing is taken as the file-name box, and the Open
            // button is matched with its ampersands removed.
            ComboBox name = all.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            Button open = all.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
            // If either control is missing the dialog stays open; Click reaches it again on the
            // next tick and calls this once more.
            if (name == null || open == null) return;
            name.Text = path;
            open.PerformClick();
        }
    }
}
