/*
 * Custom-drawn progress bar whose three ints stay ordered Minimum ≤ Value ≤ Maximum. Each setter
 * clamps and repaints, and OnPaint fills the matching share of the width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UserControlLib
{
    /// <summary>
    /// A flat progress bar: the part of its width that Value takes between Minimum and Maximum is
    /// filled in ProgressBarColor.
    /// </summary>
    public class SmoothProgressBar : UserControl
    {
        int _min = 0;
        int _max = 100;
        int _value = 0;
        Color _barColor = Color.Blue;

        public SmoothProgressBar()
        {
            // All drawing happens in OnPaint, with double buffering and a repaint on resize.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public int Minimum
        {
            get { return _min; }
            // For example, with Maximum 100, setting Minimum to 150 stores 100 and raises Value to
            // 100.
            set { _min = Math.Min(value, _max); _value = Math.Max(_value, _min); Invalidate(); }
        }

        public int Maximum
        {
            get { return _max; }
            set { _max = Math.Max(value, _min); _value = Math.Min(_value, _max); Invalidate(); }
        }

        /// <summary>
        /// Kept within Minimum..Maximum.
        /// </summary>
        public int Value
        {
            get { return _value; }
            set { _value = Math.Max(_min, Math.Min(_max, value)); Invalidate(); }
        }

        public Color ProgressBarColor
        {
            get { return _barColor; }
            set { _barColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // For example, with range 0 to 200, Value 50 and a 400 px wide control, 100 px are
            // filled. An empty range draws nothing.
            float part = _max > _min ? (float)(_value - _min) / (_max - _min) : 0F;
            using (var brush = new SolidBrush(_barColor))
                e.Graphics.FillRectangle(brush, 0, 0, ClientRectangle.Width * part, ClientRectangle.Height);
            // The border is drawn after the fill so it stays visible.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }
}
