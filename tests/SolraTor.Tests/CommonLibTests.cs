/*
 * Checks the shared helper library: text boxes that turn typed text into times or SI-prefixed
 * numbers and show them again, struct-to-byte and file serialization, channel-range parsing and
 * free file names. xUnit builds a new instance for each test. Each instance therefore gets its own
 * culture switch, temp folder and shown form from the constructor, and Dispose undoes them in
 * reverse. Controls under test are added to that form before their text is set or committed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CommonLib;
using Xunit;

namespace SolraTor.Tests
{
    public class CommonLibTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the thread's culture
        /// from before the switch to en-US, and Dispose puts it back.
        /// </summary>
        readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// The GUID in "N" format is 32 hex digits with no dashes, so every instance writes into a
        /// folder of its own.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "commonlib-" + Guid.NewGuid().ToString("N"));
        readonly Form _form = new Form();

        public CommonLibTests()
        {
            // en-US fixes the decimal point as '.', so expected texts such as "10.00" and "1.50mA"
            // hold whatever the machine's culture is.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Directory.CreateDirectory(_dir);
            // Showing the form first makes each control added later a child of a live window.
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
            // Recursive delete also removes the files the tests wrote into the folder.
            Directory.Delete(_dir, true);
            Thread.CurrentThread.CurrentCulture = _culture;
        }

        /// <summary>Gives MultiTextBox the focus loss that commits its text.</summary>
        class LeavingMultiTextBox : MultiTextBox
        {
            /// <summary>
            /// OnLeave is protected, so this lets a test commit the typed text without moving the
            /// focus.
            /// </summary>
            public void Leave() { OnLeave(EventArgs.Empty); }
        }

        /// <summary>
        /// With Pack=1 the fields sit back to back: 1 + 8 + 3 × 4 = 21 bytes, the length asserted
        /// below.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct Record
        {
            public byte Type;
            public double Volt;
            /// <summary>
            /// ByValArray with SizeConst 3 lays the array out inline as exactly three ints rather
            /// than as a reference.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public int[] Aux;
        }

        [Theory]
        [InlineData(TimeTextBox.eTextType.Default)]
        [InlineData(TimeTextBox.eTextType.Simple)]
        public void TimeTextBoxReadsBackTheTimeItShows(TimeTextBox.eTextType type)
        {
            var tb = new TimeTextBox { TextType = type };
            _form.Controls.Add(tb);
            // 1 day 3 h 4 min 5.25 s; both text types must carry hours past 24 through the shown
            // text.
            var time = new TimeSpan(1, 3, 4, 5, 250);   // 27 h: more than a day
            tb.Value = time;
            string shown = tb.Text;
            // UpdateData parses the shown text back into Value, so both the value and the text
            // must come out unchanged.
            tb.UpdateData();
            Assert.Equal(time, tb.Value);
            Assert.Equal(shown, tb.Text);
        }

        [Fact]
        public void StructBytesRoundTrip()
        {
            var rec = new Record { Type = 7, Volt = 4.2, Aux = new[] { 1, -2, 3 } };
            byte[] bytes = CoSerialize.StructureToByteArray(rec);
            Assert.Equal(21, bytes.Length);   // Pack=1: no padding after the byte
            Record back = CoSerialize.ByteArrToStruct<Record>(bytes);
            Assert.Equal(7, back.Type);
            Assert.Equal(4.2, back.Volt);
            Assert.Equal(new[] { 1, -2, 3 }, back.Aux);
        }

        [Fact]
        public void SettingsSavedToFileAreReadBack()
        {
            string file = Path.Combine(_dir, "option.set");
            // SerializeToFile reports success with true.
            Assert.True(CoSerialize.SerializeToFile(file, new List<string> { "a", "b" }));
            Assert.Equal(new List<string> { "a", "b" }, CoSerialize.SerializeFromFile<List<string>>(file));
        }

        [Fact]
        public void SerializeFromFileGivesNullForMissingOrUnreadableFile()
        {
            // A missing file and a file of plain text both give null rather than an exception.
            Assert.Null(CoSerialize.SerializeFromFile<List<string>>(Path.Combine(_dir, "none.set")));
            string bad = Path.Combine(_dir, "bad.set");
            File.WriteAllText(bad, "not a serialized object");
            Assert.Null(CoSerialize.SerializeFromFile<List<string>>(bad));
        }

        [Fact]
        public void ChannelRangeTextGivesZeroBasedIndexes()
        {
            // Channel numbers are one-based: "1-4" gives 0 to 3, "7" gives 6, the spaces are
            // allowed, and "x" adds nothing.
            Assert.Equal(new List<int> { 0, 1, 2, 3, 6 }, CoStringFilter.GetFilterIndexListII("1-4, 7,x"));
        }

        [Fact]
        public void AvailableFileNameSkipsExistingFile()
        {
            string stem = Path.Combine(_dir, "Battery");
            // The empty file makes the plain stem name taken, so the next free name gets "(1)"
            // before the extension.
            File.WriteAllText(stem + ".cyc", "");
            Assert.Equal(stem + "(1).cyc", CoFile.GetAvailableFileName(stem, "cyc"));
            // A leading dot on the extension gives the same name.
            Assert.Equal(stem + "(1).cyc", CoFile.GetAvailableFileName(stem, ".cyc"));
            // No "Battery.cye" exists, so the plain name is used.
            Assert.Equal(stem + ".cye", CoFile.GetAvailableFileName(stem, "cye"));
        }

        [Fact]
        public void SiTextTypedIntoExpTextBoxIsReadAsItsValue()
        {
            var tb = new ExpTextBox();
            _form.Controls.Add(tb);
            tb.Text = "10u";
            // "10u" uses the micro prefix, 10 × 1e-6; the value is compared to 15 decimal places.
            tb.UpdateData();
            Assert.Equal(10e-6, tb.Value, 15);
            // After the commit, the box shows the value again as DoubleToString formats it with 4.
            Assert.Equal(CoTypeString.DoubleToString(tb.Value, 4), tb.Text);
        }

        [Fact]
        public void SiTextTypedIntoMultiTextBoxIsShownWithPrefixAndReadBack()
        {
            // SIPoint 2 gives two decimals and Unit is appended, so 1.5e-3 is shown as "1.50mA".
            var tb = new LeavingMultiTextBox { TextBoxType = MultiTextBox.eTextBoxType.SI, SIPoint = 2, Unit = "A" };
            _form.Controls.Add(tb);
            tb.Text = "1.5m";
            tb.Leave();
            Assert.Equal(1.5e-3, tb.DoubleValue, 12);
            Assert.Equal("1.50mA", tb.Text);
            tb.Leave();   // the shown text, unit included, commits to the same value
            Assert.Equal(1.5e-3, tb.DoubleValue, 12);
        }

        [Fact]
        public void TypedValueAboveMaximumIsClamped()
        {
            // The typed text lives in the first child control; "2k" is 2000, above Maximum 10, so
            // the value becomes 10 and is shown with Point 2 decimals as "10.00".
            var tb = new QuavaDor.S1DoubleTextBox { Maximum = 10, Point = 2 };
            _form.Controls.Add(tb);
            tb.Controls[0].Text = "2k";
            tb.UpdateData();
            Assert.Equal(10, tb.Value);
            Assert.Equal("10.00", tb.Controls[0].Text);
        }
    }
}
