/*
 * Event handlers for the cycle graph form. Right-clicking the plot area cycles the graph's default
 * interaction mode, right-dragging pans it and the wheel zooms around the pointer. Dropped files
 * are accepted only when all of them end in ".wrd", and are then passed to LoadFiles. Closing is
 * held back while _BgHashtable has entries: busy workers are asked to cancel, and
 * timerCheckBgWorker polls until none is busy, then empties the table and calls Close again.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.ComponentModel;
using System.Collections;

namespace DataManager
{
    public partial class CycleGraphForm : Form
    {
        /// <summary>
        /// Each right-button release moves the mode one step through ZoomXY, ZoomAroundPoint,
        /// DragAnnotationCaption and back to ZoomXY; any other mode is left unchanged.
        /// </summary>
        private void scGraph_PlotAreaMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (this.scGraph.InteractionModeDefault == GraphDefaultInteractionMode.ZoomXY)
                {
                    this.scGraph.InteractionModeDefault = GraphDefaultInteractionMode.ZoomAroundPoint;
                }
                else if (this.scGraph.InteractionModeDefault == GraphDefaultInteractionMode.ZoomAroundPoint)
                {
                    this.scGraph.InteractionModeDefault = GraphDefaultInteractionMode.DragAnnotationCaption;
                }
                else if (this.scGraph.InteractionModeDefault == GraphDefaultInteractionMode.DragAnnotationCaption)
                {
                    this.scGraph.InteractionModeDefault = GraphDefaultInteractionMode.ZoomXY;
                }
            }
        }

        private void scGraph_PlotAreaMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                PointF pt = scGraph.PointToVirtual(new Point(e.X, e.Y));

                // Panning needs _MouseClicked set and skips the first move, which has no stored
                // earlier point. For example, if PreviousX is 10 and pt.X is 12, PanXY receives
                // -2.
                if ((_MouseClicked == true) && (_MouseFirstMove != true))
                {
                    scGraph.PanXY(PreviousX - pt.X, PreviousY - pt.Y);
                }

                // The point is saved on every right-button move, so the next delta is measured
                // from here.
                PreviousX = pt.X;
                PreviousY = pt.Y;

                _MouseFirstMove = false;
            }
        }

        //窗体拖拽经过
        private void Form_GeneralGraph_DragOver(object sender, DragEventArgs e)
        {
            // If the data is not a file drop, Effect is not touched.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
                bool isRightFile = true;
                foreach (string filePath in files)
                {
                    // The comparison is case-sensitive, so ".WRD" fails it. One non-matching file
                    // rejects the whole drop.
                    if (Path.GetExtension(filePath) != ".wrd")
                    {
                        isRightFile = false;
                    }
                }

                if (isRightFile)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        //窗体拖拽结束
        private void Form_GeneralGraph_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];

            LoadFiles(files);
        }

        private void scGraph_PlotAreaMouseWheel(object sender, MouseEventArgs e)
        {
            // Any delta that is not positive, zero included, zooms by 0.85.
            float wheelRatio = (e.Delta > 0) ? 1.15f : 0.85f;
            scGraph.ZoomAroundPoint(wheelRatio);
        }

        private void scGraph_Pan(object sender, ActionEventArgs e)
        {
            // After a pan, every axis is set to Fixed so its range keeps the panned position.
            for (int i = 0; i < scGraph.XAxes.Count; i++)
            {
                scGraph.XAxes[i].Mode = AxisMode.Fixed;
            }

            for (int i = 0; i < scGraph.YAxes.Count; i++)
            {
                scGraph.YAxes[i].Mode = AxisMode.Fixed;
            }
        }

        private void FormCycleGraph_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keys of _BgHashtable are BackgroundWorker instances. While any entry exists, the
            // close is cancelled.
            if (_BgHashtable.Count > 0)
            {
                e.Cancel = true;

                IDictionaryEnumerator enumerator = _BgHashtable.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    BackgroundWorker bgWorkerSst = (BackgroundWorker)enumerator.Key;

                    if (bgWorkerSst.IsBusy == true)
                    {
                        bgWorkerSst.CancelAsync();
                    }
                }
                // The timer retries the close once the workers have stopped.
                timerCheckBgWorker.Start();
            }
        }

        private void c1FlexGridLegend_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void c1FlexGridLegend_MouseClick(object sender, MouseEventArgs e)
        {
            // The legend row under the pointer is handed to SetFilePath.
            SetFilePath(c1FlexGridLegend.MouseRow);
        }

        private void timerCheckBgWorker_Tick(object sender, EventArgs e)
        {
            IDictionaryEnumerator enumerator = _BgHashtable.GetEnumerator();

            bool checkIsBusy = false;

            while (enumerator.MoveNext())
            {
                BackgroundWorker bgWorkerSst = (BackgroundWorker)enumerator.Key;

                if (bgWorkerSst.IsBusy == true)
                {
                    checkIsBusy = true;
                    break;
                }
            }


            // The table is cleared before Close so that FormClosing finds it empty and lets the
            // form close instead of starting the loop again.
            if (checkIsBusy == false)
            {
                _BgHashtable.Clear();

                timerCheckBgWorker.Stop();

                Close();
            }

        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
