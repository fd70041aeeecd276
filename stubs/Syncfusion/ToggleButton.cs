// Stand-in for the unserved Syncfusion ToggleButton (Syncfusion.Windows.Forms.Tools): a small working
// switch with the members the forms use. A click (or setting ToggleState) flips the state and raises
// ToggleStateChanged; it paints the active or inactive colours and text with a slider knob.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum ToggleButtonState { Active, Inactive }

    public enum ToggleButtonStyle { DotNet, Metro }

    public class ActiveStateCollection
    {
        public Color BackColor { get; set; } = Color.FromArgb(0, 120, 215);
        public Color BorderColor { get; set; } = Color.FromArgb(0, 120, 215);
        public Color ForeColor { get; set; } = Color.White;
        public Color HoverColor { get; set; } = Color.FromArgb(0, 90, 160);
        public string Text { get; set; } = "";
    }

    public class InactiveStateCollection
    {
        public Color BackColor { get; set; } = Color.White;
        public Color BorderColor { get; set; } = Color.FromArgb(150, 150, 150);
        public Color ForeColor { get; set; } = Color.FromArgb(80, 80, 80);
        public Color HoverColor { get; set; } = Color.White;
        public string Text { get; set; } = "";
    }

    public class SliderCollection
    {
        public Color BackColor { get; set; } = Color.White;
        public Color BorderColor { get; set; } = Color.FromArgb(171, 171, 171);
        public Color HoverColor { get; set; } = Color.White;
        public Color InactiveBackColor { get; set; } = Color.FromArgb(150, 150, 150);
        public Color InactiveHoverColor { get; set; } = Color.FromArgb(94, 94, 94);
    }

    public class ToggleStateChangedEventArgs : EventArgs
    {
        public ToggleStateChangedEventArgs(ToggleButtonState toggleState) { ToggleState = toggleState; }

        public ToggleButtonState ToggleState { get; }
    }

    public delegate void ToggleStateChangedEventHandler(object sender, ToggleStateChangedEventArgs e);

    public class ToggleButton : Control, ISupportInitialize
    {
        private ToggleButtonState toggleState = ToggleButtonState.Inactive;
        private ActiveStateCollection activeState = new ActiveStateCollection();
        private InactiveStateCollection inactiveState = new InactiveStateCollection();
        private SliderCollection slider = new SliderCollection();
        private bool hover;

        public ToggleButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Size = new Size(51, 25);
        }

        public event ToggleStateChangedEventHandler ToggleStateChanged;

        public ToggleButtonState ToggleState
        {
            get => toggleState;
            set
            {
                if (toggleState == value) return;
                toggleState = value;
                Invalidate();
                ToggleStateChanged?.Invoke(this, new ToggleStateChangedEventArgs(value));
            }
        }

        public ActiveStateCollection ActiveState { get => activeState; set { activeState = value ?? new ActiveStateCollection(); Invalidate(); } }

        public InactiveStateCollection InactiveState { get => inactiveState; set { inactiveState = value ?? new InactiveStateCollection(); Invalidate(); } }

        public SliderCollection Slider { get => slider; set { slider = value ?? new SliderCollection(); Invalidate(); } }

        public ToggleButtonStyle VisualStyle { get; set; } = ToggleButtonStyle.DotNet;

        public string ThemeName { get; set; } = "";

        public void BeginInit() { }

        public void EndInit() { Invalidate(); }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ToggleState = toggleState == ToggleButtonState.Active ? ToggleButtonState.Inactive : ToggleButtonState.Active;
        }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); hover = true; Invalidate(); }

        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); hover = false; Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool active = toggleState == ToggleButtonState.Active;
            Color back = active ? (hover ? activeState.HoverColor : activeState.BackColor) : (hover ? inactiveState.HoverColor : inactiveState.BackColor);
            Color border = active ? activeState.BorderColor : inactiveState.BorderColor;
            Color fore = active ? activeState.ForeColor : inactiveState.ForeColor;
            string text = active ? activeState.Text : inactiveState.Text;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (SolidBrush b = new SolidBrush(back)) e.Graphics.FillRectangle(b, r);
            using (Pen p = new Pen(border)) e.Graphics.DrawRectangle(p, r);

            // The knob sits right when active, left when inactive; the text fills the other side.
            int knob = Math.Max(1, Height - 6);
            Rectangle k = active ? new Rectangle(Width - knob - 3, 3, knob, knob) : new Rectangle(3, 3, knob, knob);
            Color knobBack = active ? (hover ? slider.HoverColor : slider.BackColor) : (hover ? slider.InactiveHoverColor : slider.InactiveBackColor);
            using (SolidBrush b = new SolidBrush(knobBack)) e.Graphics.FillRectangle(b, k);
            using (Pen p = new Pen(slider.BorderColor)) e.Graphics.DrawRectangle(p, k);

            if (!string.IsNullOrEmpty(text))
            {
                Rectangle t = active ? new Rectangle(0, 0, Width - knob - 6, Height) : new Rectangle(knob + 6, 0, Width - knob - 6, Height);
                TextRenderer.DrawText(e.Graphics, text, Font, t, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }
}
