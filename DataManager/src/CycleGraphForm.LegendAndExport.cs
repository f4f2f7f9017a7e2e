/*
 * Handles the graph window's toolbar, legend and export actions. The legend grid's top-level file
 * rows carry an object array in UserData: element 0 is the file path and element 4 the
 * MakeGraphData behind its plots. A null UserData marks a file that is not loaded. The toggle
 * buttons restyle the existing plots from the PlotSet kept in each plot's Tag. Text export runs on
 * a background worker that reports a percentage to the ribbon and re-enables the toolbars when
 * done. Workbook export, clipboard and print run on the UI thread and read the same graph data or
 * a picture of the graph.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CommonLib;
using DataManager.CommClass;
using DataManager.Properties;
using LantaDor.Data;
using NationalInstruments.UI;

namespace DataManager
{
    /// <summary>
    /// Handlers of the toolbar buttons, axis combos, legend and export workers that the designer wires.
    /// </summary>
    public partial class CycleGraphForm : Form
    {
        /// <summary>
        /// The file node of the legend's current row, or null when no loaded file is selected.
        /// </summary>
        private C1.Win.C1FlexGrid.Node GetSelectedFileNode()
        {
            // Row is negative when the grid has no current row, so indexing Rows with it would
            // fail.
            if (c1FlexGridLegend.Nodes.Length == 0 || c1FlexGridLegend.Row < 0)
            {
                return null;
            }
            C1.Win.C1FlexGrid.Node node = c1FlexGridLegend.Rows[c1FlexGridLegend.Row].Node;
            // A plot row sits under its file row, so climbing to level 0 maps any selected row to
            // the file that owns it.
            while (node.Level > 0)
            {
                node = node.Parent;
            }
            return node.Row.UserData == null ? null : node;
        }

        private void tsbtnDataEditor_Click(object sender, EventArgs e)
        {
            C1.Win.C1FlexGrid.Node node = GetSelectedFileNode();
            if (node == null)
            {
                return;
            }
            // Only the path is needed here; the editor is sent an empty first argument.
            string filename = (string)((object[])node.Row.UserData)[0];
            OpenDataEditorClick?.Invoke(sender, new DataViewerEventArgs(string.Empty, filename));
        }

        private void tsbtnLineOnOff_CheckedChanged(object sender, EventArgs e)
        {
            _GraphLine = tsbtnGeneralLineOnOff.Checked;
            // Plots without a PlotSet tag are left as they are.
            foreach (ScatterPlot plot in scGraph.Plots)
            {
                PlotSet set = plot.Tag as PlotSet;
                if (set != null)
                {
                    // Turning lines back on restores each plot's own style from its PlotSet rather
                    // than a single shared style.
                    plot.LineStyle = _GraphLine ? ConvertNiLineStyle(set.LineStyle) : NationalInstruments.UI.LineStyle.None;
                }
            }
        }

        private void tsbtnPointOnOff_CheckedChanged(object sender, EventArgs e)
        {
            _GraphPoint = tsbtnGeneralPointOnOff.Checked;
            foreach (ScatterPlot plot in scGraph.Plots)
            {
                PlotSet set = plot.Tag as PlotSet;
                if (set != null)
                {
                    // Points follow the same pattern as lines, restoring each plot's own point
                    // style from its PlotSet.
                    plot.PointStyle = _GraphPoint ? ConvertNiPointStyle(set.PointStyle) : PointStyle.None;
                }
            }
        }

        private void tsbtnLegendOnOff_CheckedChanged(object sender, EventArgs e)
        {
            // Hiding the splitter panel hides the legend grid; the plots are not changed.
            c1SplitterPanel2.Visible = tsbtnGeneralLegendOnOff.Checked;
        }

        /// <summary>
        /// A user's choice in an axis combo reloads the graph data for the new axes, as Redraw does.
        /// </summary>
        private void tscbAxis_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ReLoadFiles(true);
        }

        /// <summary>
        /// File rows hold a StatusString, painted as a progress bar under its text. Plot rows hold a
        /// PlotNodeValue, painted on its back colour with a sample of the plot's line colour.
        /// </summary>
        private void c1FlexGridLegend_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            object data = c1FlexGridLegend[e.Row, e.Col];

            StatusString status = data as StatusString;
            if (status != null)
            {
                // The background is drawn first so the frame and bar sit on top of it.
                e.DrawCell(DrawCellFlags.Background);

                Rectangle rect = e.Bounds;
                // DrawRectangle covers one pixel more than the width and height, so shrinking by
                // one keeps the frame inside the cell.
                rect.Width--;
                rect.Height--;
                e.Graphics.DrawRectangle(_pen, rect);

                rect = e.Bounds;
                rect.Inflate(-2, -2);
                // Value is treated as a percentage, multiplied before dividing so integer division
                // keeps it. Example: a 104-pixel cell leaves 100 pixels inside, and Value 37 gives
                // a 37-pixel bar.
                rect.Width = rect.Width * status.Value / 100;
                e.Graphics.DrawImage(_bmp, rect);

                // The text is drawn after the bar so the status stays readable over it.
                e.Text = " " + status.GetStatus();
                e.DrawCell(DrawCellFlags.Content);
                e.Handled = true;
                return;
            }

            PlotNodeValue value = data as PlotNodeValue;
            if (value != null)
            {
                using (Brush back = new SolidBrush(value.BackColor))
                {
                    e.Graphics.FillRectangle(back, e.Bounds);
                }
                // Content is drawn over the filled back colour. The line sample is drawn last, 28
                // pixels long and 3 thick, centred vertically near the right edge.
                e.DrawCell(DrawCellFlags.Content);

                int y = e.Bounds.Top + e.Bounds.Height / 2;
                using (Pen line = new Pen(value.LineColor, 3f))
                {
                    e.Graphics.DrawLine(line, e.Bounds.Right - 34, y, e.Bounds.Right - 6, y);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Captions of the plotted columns, X first, then Y1 to Y4 (null for an axis that is not
        /// shown). unit adds the unit to each name; each caption is padded to pad characters, the
        /// width every field of the graph data is written in.
        /// </summary>
        private string[] GetColumns(bool unit, int pad)
        {
            List<AxisFormat> axes = new List<AxisFormat>();
            axes.Add((AxisFormat)tscbXAxis.SelectedItem);
            for (int i = 0; i < _TscbYAxes.Length; i++)
            {
                axes.Add((AxisFormat)_TscbYAxes[i].SelectedItem);
            }

            string[] columns = new string[axes.Count];
            for (int i = 0; i < axes.Count; i++)
            {
                // X is always kept. A hidden Y axis stays as a null slot so that index i + 1 still
                // matches DataYList[i] in the writers.
                if (i == 0 || axes[i].Visible)
                {
                    // PadRight never shortens. With pad 12, "Time" becomes "Time" plus 8 spaces;
                    // with pad 0 the caption is unchanged.
                    columns[i] = (unit ? axes[i].GetCaption() : axes[i].Name[0]).PadRight(pad);
                }
            }
            return columns;
        }

        /// <summary>
        /// Writes the checked files one after another, each as its path, a caption line and one line per
        /// record: with graphOnly the plotted columns of its graph data, otherwise every cycle column of
        /// the file read again.
        /// </summary>
        private void bgWorkerConvText_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            // Argument layout: graph-only flag, the file nodes, the delimiter, the output path and
            // the captions from GetColumns.
            object[] param = (object[])e.Argument;
            bool graphOnly = (bool)param[0];
            List<C1.Win.C1FlexGrid.Node> nodes = (List<C1.Win.C1FlexGrid.Node>)param[1];
            DataFile.eDelimiter delimiter = (DataFile.eDelimiter)param[2];
            string path = (string)param[3];
            string[] columns = (string[])param[4];

            // Any delimiter other than Comma or Space is written as a tab.
            string sep = delimiter == DataFile.eDelimiter.Comma ? "," : (delimiter == DataFile.eDelimiter.Space ? " " : "\t");

            using (StreamWriter sw = new StreamWriter(path, false, Encoding.UTF8))
            {
                for (int n = 0; n < nodes.Count; n++)
                {
                    // Cancellation is checked once per file, so a file already started is
                    // finished. The records written so far stay in the output, closed by the using
                    // block.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    object[] rowparam = (object[])nodes[n].Row.UserData;
                    sw.WriteLine((string)rowparam[0]);
                    if (graphOnly)
                    {
                        WriteGraphData(sw, (MakeGraphData)rowparam[4], columns, sep);
                    }
                    else
                    {
                        WriteCycleData(sw, (string)rowparam[0], sep);
                    }
                    sw.WriteLine();

                    // This reports after each file, e.g. 33, 66 and 100 for three files.
                    worker.ReportProgress((n + 1) * 100 / nodes.Count);
                }
            }
        }

        private void WriteGraphData(StreamWriter sw, MakeGraphData mgdata, string[] columns, string sep)
        {
            List<string> fields = new List<string>();
            foreach (string column in columns)
            {
                if (column != null)
                {
                    fields.Add(column);
                }
            }
            // The header holds only the captions of shown axes, in the same order as the values
            // below.
            sw.WriteLine(string.Join(sep, fields));

            GraphDataXY xy = mgdata.GraphDataXY;
            // The row count comes from the X list, and each shown Y list is read at the same row
            // index.
            for (int r = 0; r < xy.DataX.DataList.Count; r++)
            {
                fields.Clear();
                // InvariantCulture always writes a '.' decimal point, so a comma separator cannot
                // split a number.
                fields.Add(xy.DataX.DataList[r].Data.ToString(CultureInfo.InvariantCulture).PadRight(_Pad));
                for (int i = 0; i < xy.DataYList.Count; i++)
                {
                    if (columns[i + 1] != null)
                    {
                        GraphDataFormatY y = xy.DataYList[i].DataList[r];
                        // An invalid Y point becomes an empty field padded to the same width, so
                        // the columns stay aligned.
                        fields.Add((y.Valid ? y.Data.ToString(CultureInfo.InvariantCulture) : "").PadRight(_Pad));
                    }
                }
                sw.WriteLine(string.Join(sep, fields));
            }
        }

        private void WriteCycleData(StreamWriter sw, string filename, string sep)
        {
            SIDataToExcel names = new SIDataToExcel();
            // Builds the cycle column captions for the current unit setting and language index.
            names.GenColLanguage(_UnitC, _LangIdx);
            sw.WriteLine(string.Join(sep, names.ColumnCycle));

            DataFileReader df = new DataFileReader(_UnitC);
            if (!df.Open(filename))
            {
                // A file that cannot be opened gets a message line in place of its records, and
                // the export goes on with the next file.
                sw.WriteLine(Resources.Failed_File_Open);
                return;
            }
            int index = 0;
            while (true)
            {
                UnitReportGeneralData gdata;
                UnitReportCycleData cdata;
                int ret = df.ReadDatas(out gdata, out cdata, true);
                // A return of -2 writes nothing for that read, and index counts only the records
                // written.
                if ((ret != -2) && (cdata != null))
                {
                    sw.WriteLine(string.Join(sep, DataFile.GetCycleUnitTextArray(index++, cdata)));
                }
                // -1 ends the loop only after any record from that final read has been written.
                if (ret == -1)
                {
                    break;
                }
            }
            df.Close();
        }

        private void bgWorkerConvText_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressChanged is raised on the UI thread, so the ribbon controls can be set here.
            ribbonLabel2.Text = string.Format("{0} ({1}% {2})", Resources.Converting_ddd, e.ProgressPercentage, Resources.done);
            ribbonProgressBar1.Value = e.ProgressPercentage;
        }

        private void bgWorkerConvText_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ribbonLabel2.Visible = false;
            ribbonProgressBar1.Visible = false;
            toolStrip_Top.Enabled = true;
            toolStrip_Bottom.Enabled = true;

            // An exception thrown in DoWork arrives here as e.Error. A cancelled run closes
            // without a message.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, _MsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the plotted columns of every loaded file to an Excel workbook, one sheet per file.
        /// </summary>
        private void tsbtnExportToExcel_Click(object sender, EventArgs e)
        {
            List<C1.Win.C1FlexGrid.Node> nodes = new List<C1.Win.C1FlexGrid.Node>();
            foreach (C1.Win.C1FlexGrid.Node node in c1FlexGridLegend.Nodes)
            {
                // Only loaded files are exported; rows without UserData are skipped.
                if (node.Row.UserData != null)
                {
                    nodes.Add(node);
                }
            }
            if (nodes.Count == 0)
            {
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = Resources.Convert_To_Excel_File;
            sfd.FileName = CoFile.GetMergedFileName(GetNodeFileList(nodes));
            sfd.Filter = "Excel (*.xlsx)|*.xlsx";
            sfd.DefaultExt = "xlsx";
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Pad 0 leaves the captions, units included, unpadded for the sheets.
            string[] columns = GetColumns(true, 0);
            List<string> captions = new List<string>();
            foreach (string column in columns)
            {
                if (column != null)
                {
                    captions.Add(column);
                }
            }

            SIDataToExcel excel = new SIDataToExcel();
            bool ok = excel.CreateExcelDocument(sfd.FileName);
            for (int n = 0; ok && n < nodes.Count; n++)
            {
                object[] rowparam = (object[])nodes[n].Row.UserData;
                // Sheet names are unique and at most 31 characters long.
                string sheet = string.Format("{0} {1}", n + 1, Path.GetFileNameWithoutExtension((string)rowparam[0]));
                // The number in front keeps the names distinct even when two files share a name.
                // Cutting from the end keeps that number.
                if (sheet.Length > 31)
                {
                    sheet = sheet.Substring(0, 31);
                }

                // Once ok turns false, every later write is skipped.
                ok = excel.CreateExcelSheet(sheet) && excel.WriteColumn(sheet, captions.ToArray());

                GraphDataXY xy = ((MakeGraphData)rowparam[4]).GraphDataXY;
                for (int r = 0; ok && r < xy.DataX.DataList.Count; r++)
                {
                    List<string> values = new List<string>();
                    values.Add(xy.DataX.DataList[r].Data.ToString(CultureInfo.InvariantCulture));
                    for (int i = 0; i < xy.DataYList.Count; i++)
                    {
                        if (columns[i + 1] != null)
                        {
                            GraphDataFormatY y = xy.DataYList[i].DataList[r];
                            // An invalid Y point is written as "0" here, where the text export
                            // leaves the field empty.
                            values.Add(y.Valid ? y.Data.ToString(CultureInfo.InvariantCulture) : "0");
                        }
                    }
                    ok = excel.WriteData(sheet, values.ToArray());
                }
                ok = ok && excel.SaveExcelSheet(sheet);
            }
            // Close is called before ok is tested, so the document is always closed even after a
            // failed step.
            ok = excel.CloseExcelDocument() && ok;

            if (!ok)
            {
                MessageBox.Show(excel.LastError, _MsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The graph as it is shown, as a picture.
        /// </summary>
        private Bitmap GetGraphImage()
        {
            // A zero-sized Bitmap cannot be created, so a collapsed graph still gives a 1×1
            // picture. The caller owns and disposes the result.
            Bitmap bmp = new Bitmap(Math.Max(1, scGraph.Width), Math.Max(1, scGraph.Height));
            scGraph.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            return bmp;
        }

        private void tsbtnCopyGraphToClipboard_Click(object sender, EventArgs e)
        {
            // Not disposed: the clipboard keeps the picture and hands it out when it is pasted.
            Clipboard.SetImage(GetGraphImage());
        }

        private void tsbtnPrintGraph_Click(object sender, EventArgs e)
        {
            // The preview dialog prints through printDocGraph, which raises PrintPage.
            graphPrintPreviewDialog.ShowDialog();
        }

        /// <summary>
        /// Prints the graph on one page, as large as the margins allow with its proportions kept.
        /// </summary>
        private void printDocGraph_PrintPage(object sender, PrintPageEventArgs e)
        {
            using (Bitmap bmp = GetGraphImage())
            {
                Rectangle area = e.MarginBounds;
                // The smaller ratio keeps the picture inside both margins. Example: an 800×600
                // graph in a 650×900 area scales by 0.8125 to 650×487.5.
                float scale = Math.Min(area.Width / (float)bmp.Width, area.Height / (float)bmp.Height);
                e.Graphics.DrawImage(bmp, area.Left, area.Top, bmp.Width * scale, bmp.Height * scale);
            }
            // The whole graph fits on one page, so no second page is requested.
            e.HasMorePages = false;
        }

        /// <summary>
        /// Starts IVMAN or one of its analysis programs; InitIVManButton keeps each path in its
        /// button's Tag and enables the button only when the program is there.
        /// </summary>
        private void tsbtnRunIVMan_Click(object sender, EventArgs e)
        {
            string path = (string)((ToolStripButton)sender).Tag;
            try
            {
                // The program starts in its own folder, so it finds files placed next to it.
                Process.Start(new ProcessStartInfo(path) { WorkingDirectory = Path.GetDirectoryName(path) });
            }
            catch (Exception er)
            {
                // Any failure to start, such as a missing file, is shown rather than thrown.
                MessageBox.Show(er.Message, _MsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
