/*
 * These are the cycle-life graph form's toolbar handlers, linking the NI scatter graph scGraph to
 * the C1 FlexGrid legend c1FlexGridLegend. A legend row's UserData holds either a ScatterPlot or
 * an object[] whose element 1 is a DataFileHeader. Unload, cursor and schedule actions start at
 * the selected legend row and climb to its top-level node. Axis presets and the advanced settings
 * dialog change the axis combo selections and then call ReLoadFiles. ApplyXAxis and ApplyYAxis
 * write an AxisFormat onto an axis and keep it in the axis Tag, which the grid toggle reads back.
 * Text export runs on a BackgroundWorker while both toolbars are disabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using NationalInstruments.Analysis;
using NationalInstruments.Analysis.SignalGeneration;
using NationalInstruments.Analysis.Monitoring;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using LantaDor.Sequence.Schedule;
using LantaDor.Data;
using LantaDor.Sequence;

using CommonLib;

using DataManager.CommClass;
using C1ExcelLib = C1.C1Excel;
using C1.C1Excel;

namespace DataManager
{
    /// <summary>
    /// Cycle Life 관련 그래프 분석 기능 추가 클래스
    /// </summary>
    public partial class CycleGraphForm : Form
    {
        /// <summary>
        /// ePointStyle을 NI PointStyle로 변환한다.
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        private PointStyle ConvertNiPointStyle(DataManager.CommClass.ePointStyle style)
        {
            // EmptyCircle is the fallback: any ePointStyle value not matched below reaches the
            // default branch and returns this.
            PointStyle ret = PointStyle.EmptyCircle;

            // Each case maps to the NI PointStyle member with the same name; no case changes the
            // shape or fill.
            switch (style)
            {
                case DataManager.CommClass.ePointStyle.Cross:
                    ret = PointStyle.Cross;
                    break;
                case DataManager.CommClass.ePointStyle.EmptyCircle:
                    ret = PointStyle.EmptyCircle;
                    break;
                case DataManager.CommClass.ePointStyle.EmptyDiamond:
                    ret = PointStyle.EmptyDiamond;
                    break;
                case DataManager.CommClass.ePointStyle.EmptySquare:
                    ret = PointStyle.EmptySquare;
                    break;
                case DataManager.CommClass.ePointStyle.EmptyTriangleDown:
                    ret = PointStyle.EmptyTriangleDown;
                    break;
                case DataManager.CommClass.ePointStyle.EmptyTriangleLeft:
                    ret = PointStyle.EmptyTriangleLeft;
                    break;
                case DataManager.CommClass.ePointStyle.EmptyTriangleRight:
                    ret = PointStyle.EmptyTriangleRight;
                    break;
                case DataManager.CommClass.ePointStyle.EmptyTriangleUp:
                    ret = PointStyle.EmptyTriangleUp;
                    break;
                case DataManager.CommClass.ePointStyle.None:
                    ret = PointStyle.None;
                    break;
                case DataManager.CommClass.ePointStyle.Plus:
                    ret = PointStyle.Plus;
                    break;
                case DataManager.CommClass.ePointStyle.SolidCircle:
                    ret = PointStyle.SolidCircle;
                    break;
                case DataManager.CommClass.ePointStyle.SolidDiamond:
                    ret = PointStyle.SolidDiamond;
                    break;
                case DataManager.CommClass.ePointStyle.SolidSquare:
                    ret = PointStyle.SolidSquare;
                    break;
                case DataManager.CommClass.ePointStyle.SolidTriangleDown:
                    ret = PointStyle.SolidTriangleDown;
                    break;
                case DataManager.CommClass.ePointStyle.SolidTriangleLeft:
                    ret = PointStyle.SolidTriangleLeft;
                    break;
                case DataManager.CommClass.ePointStyle.SolidTriangleRight:
                    ret = PointStyle.SolidTriangleRight;
                    break;
                case DataManager.CommClass.ePointStyle.SolidTriangleUp:
                    ret = PointStyle.SolidTriangleUp;
                    break;
                default:
                    break;
            }

            return ret;
        }
        /// <summary>
        /// 선택한 파일 목록을 제거한다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnUnloadData_Click(object sender, EventArgs e)
        {
            // Nothing is unloaded when the legend has no rows or there is no current row (Row is
            // -1).
            if (c1FlexGridLegend.Nodes.Length == 0 || c1FlexGridLegend.Row < 0)
            {
                return;
            }

            // The current row may be a file row or any row nested under it.
            C1.Win.C1FlexGrid.Node removeNode = c1FlexGridLegend.Rows[c1FlexGridLegend.Row].Node;

            // Climb to the level-0 node so that clicking any row of a file unloads the whole file,
            // not just that row.
            while (removeNode.Level > 0)
            {
                removeNode = removeNode.Parent;
            }

            // Plots are looked for only on the root's children and grandchildren. Rows whose
            // UserData is not a ScatterPlot, such as header rows, are skipped, and deeper levels
            // are not visited.
            for (int i = 0; i < removeNode.Nodes.Length; i++)
            {
                C1.Win.C1FlexGrid.Node node = removeNode.Nodes[i];
                {
                    if (node.Row.UserData is ScatterPlot)
                    {
                        // Each plot leaves the graph before its legend node is removed, because
                        // once the node is gone these plot references are no longer reachable from
                        // the grid.
                        scGraph.Plots.Remove((ScatterPlot)node.Row.UserData);
                    }
                }
                for (int j = 0; j < node.Nodes.Length; j++)
                {
                    C1.Win.C1FlexGrid.Node childNode = node.Nodes[j];
                    {
                        if (childNode.Row.UserData is ScatterPlot)
                        {
                            scGraph.Plots.Remove((ScatterPlot)childNode.Row.UserData);
                        }
                    }
                }
            }

            // The cursor is moved to the first remaining plot so it does not stay bound to a
            // removed one. If no plots remain, the cursor is left as it is.
            if (_XYCursor == true && scGraph.Plots.Count > 0)
            {
                SetCursor(scGraph.Plots[0]);
            }

            // Removes the file's top node from the legend, together with the child rows found
            // above.
            removeNode.RemoveNode();

            // Refreshes the shown file path for whatever row is selected after the removal.
            SetFilePath(c1FlexGridLegend.RowSel);
        }
        /// <summary>
        /// Grid enable/disable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnGridOnOff_CheckedChanged(object sender, EventArgs e)
        {
            // The major grid on both axes follows the button state directly.
            scGraph.XAxes[0].MajorDivisions.GridVisible = tsbtnGeneralGridOnOff.Checked;
            scGraph.YAxes[0].MajorDivisions.GridVisible = tsbtnGeneralGridOnOff.Checked;

            // The Tag holds the AxisFormat stored by ApplyXAxis/ApplyYAxis, so those must have run
            // before this toggle fires, or the cast fails.
            DataManager.CommClass.AxisFormat xFormat = (DataManager.CommClass.AxisFormat)scGraph.XAxes[0].Tag;
            DataManager.CommClass.AxisFormat yFormat = (DataManager.CommClass.AxisFormat)scGraph.YAxes[0].Tag;

            // The minor grid is shown only when the format allows it and the button is checked.
            // For example, MinorGridVisible false keeps it hidden even with the button on.
            scGraph.XAxes[0].MinorDivisions.GridVisible = (xFormat.MinorGridVisible & tsbtnGeneralGridOnOff.Checked);
            scGraph.YAxes[0].MinorDivisions.GridVisible = (yFormat.MinorGridVisible & tsbtnGeneralGridOnOff.Checked);
        }
        /// <summary>
        /// Graph Legend view 설정
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1SplitterPanel2_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps the legend button in step when the legend panel is shown or hidden some other
            // way.
            tsbtnGeneralLegendOnOff.Checked = c1SplitterPanel2.Visible;
        }
        /// <summary>
        /// 전류 density를 표현하는 방식을 선택한다. (Specific, Density)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnSelectCurrent_Click(object sender, EventArgs e)
        {
            // This one handler serves all three current buttons (normal, specific, density) and
            // tells them apart by reference.
            ToolStripButton tsb = (ToolStripButton)sender;

            // Clicking an already-checked button skips the value prompt but still runs the
            // exclusivity and refresh steps below.
            if (!tsb.Checked)
            {
                tsb.Checked = true;

                if (!tsb.Equals(tsbtnSelectNormalCurrent))
                {
                    // The value dialog is offered only when at least one file is loaded.
                    if (c1FlexGridLegend.Nodes.Length > 0)
                    {
                        // Specific is the default here and changes only when the density button
                        // was the sender.
                        eCurrentMode cMode = eCurrentMode.Specific;

                        if (tsb.Equals(tsbtnSelectSpecificCurrent))
                        {
                            cMode = eCurrentMode.Specific;
                        }
                        else if (tsb.Equals(tsbtnSelectCurrentDensity))
                        {
                            cMode = eCurrentMode.Density;
                        }

                        // The dialog receives one value per legend row that has data, in legend
                        // order: cell weight for Specific, electrode area for Density.
                        SubForm.CurrentModeForm dlg = new SubForm.CurrentModeForm(cMode, _LangIdx);

                        foreach (C1.Win.C1FlexGrid.Node node in c1FlexGridLegend.Nodes)
                        {
                            // Rows without UserData are skipped. The write-back loop skips the
                            // same rows, so the n-th value in dlg.Values lines up with the n-th
                            // data row.
                            if (node.Row.UserData == null)
                            {
                                continue;
                            }
                            // Element 1 of the row's object[] is the file header.
                            DataFileHeader header = (DataFileHeader)((object[])node.Row.UserData)[1];
                            // The report comes from StartReport when present, otherwise from the
                            // first sequence in the schedule data set.
                            TestReport report = (header.StartReport != null) ? header.StartReport : (header.SeqDataSet.SeqDataList[0]).Report;

                            if (cMode == eCurrentMode.Specific)
                            {
                                dlg.Values.Add(report.CellWeight);
                            }
                            else if (cMode == eCurrentMode.Density)
                            {
                                dlg.Values.Add(report.ElectrodeArea);
                            }
                        }

                        // On cancel the reports are left unchanged, but the button state and the
                        // mode refresh below still run.
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            // valueIndex counts only rows that were not skipped, matching the
                            // order in which the values were added.
                            int valueIndex = 0;

                            foreach (C1.Win.C1FlexGrid.Node node in c1FlexGridLegend.Nodes)
                            {
                                if (node.Row.UserData == null)
                                {
                                    continue;
                                }
                                DataFileHeader header = (DataFileHeader)((object[])node.Row.UserData)[1];
                                TestReport report = (header.StartReport != null) ? header.StartReport : (header.SeqDataSet.SeqDataList[0]).Report;

                                if (cMode == eCurrentMode.Specific)
                                {
                                    // The edited value is written back into the file's report
                                    // object, which later current-mode calculations read.
                                    report.CellWeight = dlg.Values[valueIndex];
                                }
                                else if (cMode == eCurrentMode.Density)
                                {
                                    report.ElectrodeArea = dlg.Values[valueIndex];
                                }
                                valueIndex++;
                            }
                        }
                    }
                }
            }

            // Makes the three buttons mutually exclusive: the clicked button stays checked and the
            // other two are cleared.
            if (tsb.Equals(tsbtnSelectNormalCurrent))
            {
                tsbtnSelectSpecificCurrent.Checked = false;
                tsbtnSelectCurrentDensity.Checked = false;
            }
            else if (tsb.Equals(tsbtnSelectSpecificCurrent))
            {
                tsbtnSelectNormalCurrent.Checked = false;
                tsbtnSelectCurrentDensity.Checked = false;
            }
            else
            {
                tsbtnSelectNormalCurrent.Checked = false;
                tsbtnSelectSpecificCurrent.Checked = false;
            }

            // Applies the selected current mode first and then rebuilds the axis combo lists.
            UpdateCurrentMode(true);

            UpdateAxesListCombo();
        }
        /// <summary>
        /// X축에 대한 그래프 간격을 표시한다.
        /// </summary>
        /// <param name="format"></param>
        private void ApplyXAxis(DataManager.CommClass.AxisFormat format)
        {
            // Copies caption, colours, label format, scale type, inversion and visibility from the
            // format onto the single X axis.
            scGraph.XAxes[0].Caption = format.GetCaption();
            scGraph.XAxes[0].CaptionForeColor = format.AxisColor;
            scGraph.XAxes[0].CaptionVisible = true;
            (scGraph.XAxes[0].MajorDivisions).LabelFormat = new FormatString(format.GraphFormatStringMode, format.GraphFormatString);
            (scGraph.XAxes[0].MajorDivisions).LabelForeColor = format.AxisColor;
            (scGraph.XAxes[0].MajorDivisions).TickColor = format.AxisColor;
            // The minor grid needs both the global ViewGrid setting and the format's own
            // MinorGridVisible flag.
            scGraph.XAxes[0].MinorDivisions.GridVisible = (_GraphSetEx.ViewGrid && format.MinorGridVisible);
            scGraph.XAxes[0].ScaleType = format.ScaleType;
            // The X axis scales to the plotted data; a pan fixes it until the next redraw.
            scGraph.XAxes[0].Mode = AxisMode.AutoScaleLoose;
            scGraph.XAxes[0].Inverted = format.Inverted;
            scGraph.XAxes[0].Visible = format.Visible;
            // The format is kept on the axis so the grid toggle can read MinorGridVisible back
            // later.
            scGraph.XAxes[0].Tag = format;
        }
        /// <summary>
        /// Y축에 대한 그래프 간격을 표시한다.
        /// </summary>
        /// <param name="format"></param>
        /// <param name="index"></param>
        private void ApplyYAxis(DataManager.CommClass.AxisFormat format, int index)
        {
            // index picks one of the graph's Y axes and must be within scGraph.YAxes.
            scGraph.YAxes[index].Caption = format.GetCaption();
            scGraph.YAxes[index].CaptionForeColor = format.AxisColor;
            scGraph.YAxes[index].CaptionVisible = true;
            (scGraph.YAxes[index].MajorDivisions).LabelFormat = new FormatString(format.GraphFormatStringMode, format.GraphFormatString);
            (scGraph.YAxes[index].MajorDivisions).LabelForeColor = format.AxisColor;
            (scGraph.YAxes[index].MajorDivisions).TickColor = format.AxisColor;
            // As on the X axis, the minor grid requires both ViewGrid and the format's flag.
            scGraph.YAxes[index].MinorDivisions.GridVisible = (_GraphSetEx.ViewGrid && format.MinorGridVisible);
            scGraph.YAxes[index].ScaleType = format.ScaleType;
            scGraph.YAxes[index].Inverted = format.Inverted;
            scGraph.YAxes[index].Visible = format.Visible;
            // The range editor uses engineering notation built from the same format string as the
            // tick labels.
            scGraph.YAxes[index].EditRangeNumericFormatMode = NumericFormatMode.CreateEngineeringMode(format.GraphFormatString);
            // Unlike ApplyXAxis, Mode is not set here, so each Y axis keeps the mode it already
            // has.
            scGraph.YAxes[index].Tag = format;
        }
        /// <summary>
        /// Combo box에서 선택된 항목으로 Axis X,Y를 변경한다.
        /// </summary>
        private void ApplyComboToAxes()
        {
            // X
            DataManager.CommClass.AxisFormat model = (DataManager.CommClass.AxisFormat)tscbXAxis.SelectedItem;
            // The selected combo item is itself an AxisFormat and is applied as is.
            ApplyXAxis(model);
            // The graph settings store element 0 of the format's Name, not the format object.
            _GraphSetEx.XAxisFormat = model.Name[0];
            // Y
            for (int i = 0; i < _TscbYAxes.Length; i++)
            {
                // Y combo i drives Y axis i, so the combo array and the graph's Y axes must have
                // matching counts.
                model = (DataManager.CommClass.AxisFormat)_TscbYAxes[i].SelectedItem;
                ApplyYAxis(model, i);
                _GraphSetEx.YAxesFormat[i] = model.Name[0];
            }
        }
        /// <summary>
        /// Show plot axis setting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnPlotAdvSetting_Click(object sender, EventArgs e)
        {
            // X축
            AxisFormat xAxis = (DataManager.CommClass.AxisFormat)tscbXAxis.SelectedItem;
            // Y축(최대 4개)
            AxisFormat[] yAxes = new AxisFormat[4];
            // The array is fixed at four entries, so _TscbYAxes must hold at least four combos.
            for (int i = 0; i < yAxes.Length; i++)
            {
                yAxes[i] = (DataManager.CommClass.AxisFormat)_TscbYAxes[i].SelectedItem;
            }
            // On OK the files are reloaded with false, as the update button does, rather than with
            // the redraw button's true.
            if (new SubForm.PlotAdvancedSettingForm(DataFile.eDataFormat.None, xAxis, yAxes, _LangIdx) { DataFilter = _DataFilter }.ShowDialog() == DialogResult.OK)
            {
                ReLoadFiles(false);
            }
        }
        /// <summary>
        /// 그래프를 전체 다시 그린다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnRedraw_Click(object sender, EventArgs e)
        {
            // The redraw button passes true and the update button passes false; ReLoadFiles
            // decides what the flag changes.
            ReLoadFiles(true);
        }

        private void tsbtnUpdatingGraph_Click(object sender, EventArgs e)
        {
            // Same reload as after the advanced settings dialog, with the flag false.
            ReLoadFiles(false);
        }

        /// <summary>
        /// Graph cursor on/of changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnCursorOnOff_CheckedChanged(object sender, EventArgs e)
        {
            // Cursor visibility always follows the button; only turning it on rebinds the cursor.
            xyCursor.Visible = tsbtnCursorOnOff.Checked;

            if (xyCursor.Visible)
            {
                // Each check guards the next step: a row index in range, a node on that row, and a
                // ScatterPlot in its UserData.
                if (c1FlexGridLegend.RowSel >= 0 &&
                    c1FlexGridLegend.RowSel < c1FlexGridLegend.Rows.Count &&
                    c1FlexGridLegend.Rows[c1FlexGridLegend.RowSel].Node != null &&
                    c1FlexGridLegend.Rows[c1FlexGridLegend.RowSel].Node.Row.UserData is ScatterPlot)
                {
                    ScatterPlot scatterPlot = (ScatterPlot)c1FlexGridLegend.Rows[c1FlexGridLegend.RowSel].Node.Row.UserData;
                    SetCursor(scatterPlot);
                }
                else
                {
                    // If the selected row is not a plot row, the cursor falls back to the first
                    // plot, if any.
                    if (scGraph.Plots.Count > 0)
                    {
                        SetCursor(scGraph.Plots[0]);
                    }
                }
            }
        }
        /// <summary>
        /// Graph 커서 재배치 및 축에 대한 설정
        /// </summary>
        /// <param name="xyPlot"></param>
        private void SetCursor(XYPlot xyPlot, bool move = true)
        {
            try
            {
                // The cursor is bound to the plot and takes on its line colour so the two are
                // visually paired.
                xyCursor.Plot = xyPlot;

                xyCursor.Color = xyPlot.LineColor;
                // move defaults to true; passing false rebinds the cursor without moving it.
                if (move)
                {
                    // The cursor is centred in the plot's current axis ranges. For example, X
                    // 0..100 and Y 2.5..4.5 place it at (50, 3.5).
                    double xValue = (xyPlot.XAxis.Range.Minimum + xyPlot.XAxis.Range.Maximum) / 2.0;
                    double yValue = (xyPlot.YAxis.Range.Minimum + xyPlot.YAxis.Range.Maximum) / 2.0;
                    xyCursor.MoveCursor(xValue, yValue);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Graph Zoom mode on
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnSetZoomMode_Click(object sender, EventArgs e)
        {
            // Checking the button turns on XY zoom; unchecking returns to no interaction mode.
            if (tsbtnGeneralSetZoomMode.Checked)
            {
                scGraph.InteractionModeDefault = GraphDefaultInteractionMode.ZoomXY;
            }
            else
            {
                scGraph.InteractionModeDefault = GraphDefaultInteractionMode.None;
            }
        }
        /// <summary>
        /// Graph Move mode on
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnSetMoveMode_Click(object sender, EventArgs e)
        {
            // Checking the button makes drag the default interaction; unchecking returns to no
            // interaction mode.
            if (tsbtnGeneralSetMoveMode.Checked)
            {
                scGraph.InteractionModeDefault = GraphDefaultInteractionMode.DragCursor;
            }
            else
            {
                scGraph.InteractionModeDefault = GraphDefaultInteractionMode.None;
            }
        }
        /// <summary>
        /// Graph mode changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scGraph_InteractionModeDefaultChanged(object sender, EventArgs e)
        {
            // Keeps the zoom and move buttons exclusive and in step with the graph, including when
            // the mode is set from code. Any other mode leaves both buttons untouched.
            if (scGraph.InteractionModeDefault == GraphDefaultInteractionMode.DragCursor)
            {
                tsbtnGeneralSetZoomMode.Checked = false;
                tsbtnGeneralSetMoveMode.Checked = true;
            }
            else if (scGraph.InteractionModeDefault == GraphDefaultInteractionMode.ZoomXY)
            {
                tsbtnGeneralSetMoveMode.Checked = false;
                tsbtnGeneralSetZoomMode.Checked = true;
            }
            else if (scGraph.InteractionModeDefault == GraphDefaultInteractionMode.None)
            {
                tsbtnGeneralSetZoomMode.Checked = false;
                tsbtnGeneralSetMoveMode.Checked = false;
            }
        }
        /// <summary>
        /// 그래프 사이즈 초기화
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnInitGraphSize_Click(object sender, EventArgs e)
        {
            // Undoes any zoom or pan done interactively on the graph.
            scGraph.ResetZoomPan();
        }
        /// <summary>
        /// Toolstrip button enable 변경
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="btn"></param>
        /// <param name="enable"></param>
        private void EnableToolStripButton(ToolStrip ts, ToolStripButton btn, bool enable)
        {
            // Invoke runs the change on the toolbar's UI thread and waits for it, so this can be
            // called from a worker thread; the toolbar's handle must already exist.
            ts.Invoke(new MethodInvoker(() =>
            {
                btn.Enabled = enable;
            }));
        }
        /// <summary>
        /// Unload, ExportToExcel button enable/disable
        /// </summary>
        /// <param name="enable"></param>
        private void EnableDataFileUtilButton(bool enable)
        {
            // These five file-related buttons are always enabled or disabled together.
            EnableToolStripButton(toolStrip_Top, tsbtnGeneralUnloadData, enable);
            EnableToolStripButton(toolStrip_Top, tsbtnGeneralViewScheduleInfor, enable);
            EnableToolStripButton(toolStrip_Top, tsbtnGeneralDataEditor, enable);
            EnableToolStripButton(toolStrip_Top, tsbtnGeneralSaveAsTextFile, enable);
            EnableToolStripButton(toolStrip_Top, tsbtnGeneralExportToExcel, enable);

        }
        /// <summary>
        /// 축 리스트에서 지정한 문자열의 인덱스를 리턴한다.
        /// </summary>
        /// <param name="items"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private int GetAxisItemIndex(string[] items, string item)
        {
            // Returns the first exact, case-sensitive match, or -1 when the text is not in the
            // list.
            int index = -1;
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i] == item)
                {
                    return i;
                }
            }
            return index;
        }

        private void tsbtnIvsVGraph_Click(object sender, EventArgs e)
        {
            // The X axis is looked up in the X list, Y1 in its own list, and Y2 to Y4 in the
            // shared list of other Y axes.
            int xAxisIndex = GetAxisItemIndex(this.XAxesString, "Cycle No.");

            int yAxisIndex1 = GetAxisItemIndex(this.Y1AxesString, "Ch Q");
            int yAxisIndex2 = GetAxisItemIndex(this.YOtherAxesString, "Dch Q");

            // Y3 and Y4 get the "None" entry, so this preset plots only two Y axes.
            int yAxisIndex3 = GetAxisItemIndex(this.YOtherAxesString, "None");
            int yAxisIndex4 = GetAxisItemIndex(this.YOtherAxesString, "None");

            // A name that was not found gives -1, which leaves that combo with no selection.
            tscbXAxis.SelectedIndex = xAxisIndex;
            _TscbYAxes[0].SelectedIndex = yAxisIndex1;
            _TscbYAxes[1].SelectedIndex = yAxisIndex2;
            _TscbYAxes[2].SelectedIndex = yAxisIndex3;
            _TscbYAxes[3].SelectedIndex = yAxisIndex4;

            // All five selections are set before a single full redraw.
            ReLoadFiles(true);
        }

        private void tsbtnVvsLogIGraph_Click(object sender, EventArgs e)
        {
            // Same pattern as the preceding preset, with different fixed X and Y axis names.
            int xAxisIndex = GetAxisItemIndex(this.XAxesString, "Cycle No.");

            int yAxisIndex1 = GetAxisItemIndex(this.Y1AxesString, "Ch Vavg");
            int yAxisIndex2 = GetAxisItemIndex(this.YOtherAxesString, "Dch Vavg");

            int yAxisIndex3 = GetAxisItemIndex(this.YOtherAxesString, "None");
            int yAxisIndex4 = GetAxisItemIndex(this.YOtherAxesString, "None");

            tscbXAxis.SelectedIndex = xAxisIndex;
            _TscbYAxes[0].SelectedIndex = yAxisIndex1;
            _TscbYAxes[1].SelectedIndex = yAxisIndex2;
            _TscbYAxes[2].SelectedIndex = yAxisIndex3;
            _TscbYAxes[3].SelectedIndex = yAxisIndex4;

            ReLoadFiles(true);
        }

        private void tsbtnErefDivIvsTimeGraph_Click(object sender, EventArgs e)
        {
            // This preset uses one Y axis; Y2 to Y4 are set to "None".
            int xAxisIndex = GetAxisItemIndex(this.XAxesString, "Depth of discharge");

            int yAxisIndex1 = GetAxisItemIndex(this.Y1AxesString, "Log(CycleN)");

            int yAxisIndex2 = GetAxisItemIndex(this.YOtherAxesString, "None");
            int yAxisIndex3 = GetAxisItemIndex(this.YOtherAxesString, "None");

            int yAxisIndex4 = GetAxisItemIndex(this.YOtherAxesString, "None");

            tscbXAxis.SelectedIndex = xAxisIndex;
            _TscbYAxes[0].SelectedIndex = yAxisIndex1;
            _TscbYAxes[1].SelectedIndex = yAxisIndex2;
            _TscbYAxes[2].SelectedIndex = yAxisIndex3;
            _TscbYAxes[3].SelectedIndex = yAxisIndex4;

            ReLoadFiles(true);
        }

        private void tsbtnErefvsAbsQGraph_Click(object sender, EventArgs e)
        {
            // Another one-Y-axis preset; only the X and Y1 names differ from the one above.
            int xAxisIndex = GetAxisItemIndex(this.XAxesString, "|Q|");

            int yAxisIndex1 = GetAxisItemIndex(this.Y1AxesString, "Eref");

            int yAxisIndex2 = GetAxisItemIndex(this.YOtherAxesString, "None");
            int yAxisIndex3 = GetAxisItemIndex(this.YOtherAxesString, "None");

            int yAxisIndex4 = GetAxisItemIndex(this.YOtherAxesString, "None");

            tscbXAxis.SelectedIndex = xAxisIndex;
            _TscbYAxes[0].SelectedIndex = yAxisIndex1;
            _TscbYAxes[1].SelectedIndex = yAxisIndex2;
            _TscbYAxes[2].SelectedIndex = yAxisIndex3;
            _TscbYAxes[3].SelectedIndex = yAxisIndex4;

            ReLoadFiles(true);
        }

        private void tsbtnViewScheduleInfor_Click(object sender, EventArgs e)
        {
            // Same guard and climb to the file's top node as unloading; the node is only read
            // here, not removed.
            if (c1FlexGridLegend.Nodes.Length == 0 || c1FlexGridLegend.Row < 0)
            {
                return;
            }

            C1.Win.C1FlexGrid.Node removeNode = c1FlexGridLegend.Rows[c1FlexGridLegend.Row].Node;

            while (removeNode.Level > 0)
            {
                removeNode = removeNode.Parent;
            }

            // The file's top row carries the object[] with the header at element 1.
            DataFileHeader header = (DataFileHeader)((object[])removeNode.Row.UserData)[1];
            // Files loaded without schedule data get an error message and nothing more.
            if (header.SeqDataSet == null)
            {
                MessageBox.Show(string.Format(Properties.Resources.Msg_NoSchInfor), _MsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // OCV and EIS files show their test info from the first sequence's report in a dialog
            // and do not open the schedule editor.
            if (header.Format == DataFile.eFormat.OCV || header.Format == DataFile.eFormat.EIS)
            {
                new SubForm.ExDataTestInfoForm(header.SeqDataSet.FileName, header.SeqDataSet.SeqDataList[0].Report, true) { MsgBoxCaption = _MsgBoxCaption }.ShowDialog();
                return;
            }

            // Each data file gets its own folder under _SchTempPath named after the data file,
            // e.g. a.dat gives <_SchTempPath>\a.dat.
            string path = string.Format(@"{0}\{1}", _SchTempPath, Path.GetFileName(header.FileName));
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            string fileName = string.Format(@"{0}\{1}", path, Path.GetFileName(header.SeqDataSet.FileName));
            // The schedule is written to disk before the event is raised, so whoever handles it
            // gets a file that already exists.
            SeqDataSet.Save(fileName, header.SeqDataSet);

            // The editor is opened only if something is subscribed to OpenSchEditorClick.
            OpenSchEditorClick?.Invoke(sender, new DataViewerEventArgs(fileName, false, true, -1));
        }

        private void tsbtnSaveAsTextFile_Click(object sender, EventArgs e)
        {
            // The dialog lists every legend node and returns those the user checked, the delimiter
            // and the graph-only choice.
            SubForm.GraphDataConvTextForm dlg = new SubForm.GraphDataConvTextForm(c1FlexGridLegend.Nodes, _LangIdx);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Nothing is saved when no node was checked.
                if (dlg.CheckedNodeList.Count > 0)
                {
                    // A comma delimiter gives a .csv extension; any other delimiter gives .txt.
                    string ext = dlg.Delimiter == DataFile.eDelimiter.Comma ? "csv" : "txt";

                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Title = Properties.Resources.Save_Ascii_File;
                    // The suggested file name is built from the names of all checked data files.
                    sfd.FileName = CoFile.GetMergedFileName(GetNodeFileList(dlg.CheckedNodeList));
                    // The filter shows the resource label followed by the pattern, e.g. "<label>
                    // (*.csv)|*.csv".
                    sfd.Filter = string.Format("{1} (*.{0})|*.{0}", ext, Properties.Resources.Ascii_File);
                    sfd.DefaultExt = ext;

                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // Both toolbars are disabled before the worker starts, so no other toolbar
                        // action can run during the conversion.
                        toolStrip_Top.Enabled = false;
                        toolStrip_Bottom.Enabled = false;

                        ribbonLabel2.Visible = true;
                        ribbonProgressBar1.Visible = true;

                        // The worker can report progress and accepts cancellation, and its
                        // handlers are attached before it starts.
                        BackgroundWorker bgWorkerConvText = new BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
                        bgWorkerConvText.DoWork += new DoWorkEventHandler(bgWorkerConvText_DoWork);
                        bgWorkerConvText.ProgressChanged += new ProgressChangedEventHandler(bgWorkerConvText_ProgressChanged);
                        bgWorkerConvText.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerConvText_RunWorkerCompleted);
                        // The argument array's order (graph-only flag, nodes, delimiter, target
                        // file, columns) must match how the DoWork handler unpacks it.
                        bgWorkerConvText.RunWorkerAsync(new object[] { dlg.GraphOnly, dlg.CheckedNodeList, dlg.Delimiter, sfd.FileName, GetColumns(true, _Pad) });
                    }
                }
            }
        }

        /// <summary>
        /// Returns each node's data file name in the list's order. Every node must carry the
        /// object[] with its header at element 1.
        /// </summary>
        private List<string> GetNodeFileList(List<C1.Win.C1FlexGrid.Node> nodeList)
        {
            List<string> fileList = new List<string>();

            foreach (C1.Win.C1FlexGrid.Node node in nodeList)
            {
                DataFileHeader header = (DataFileHeader)((object[])node.Row.UserData)[1];

                fileList.Add(header.FileName);
            }

            return fileList;
        }
    }
}
