// Replaces the round button of the Abeo.Controls library, which can't be had: the members that
// PLCTester's Designer sets. It paints a plain rectangle; the shape and icon settings are kept only.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Abeo.Controls.Roundable
{
    public enum Corners { None, All }
    public enum SizeMode { Normal, Zoom }
    public enum TagLocation { Left, Right }

    public class RoundButton : Button
    {
        bool isChecked;
        public bool Checked { get => isChecked; set { isChecked = value; Invalidate(); } }
        public bool CheckEnable { get; set; }
        public Color BorderColor { get; set; }
        public Corners BorderCorners { get; set; }
        public int BorderRadius { get; set; }
        public int BorderThickness { get; set; }
        public Color ContentBackColor { get; set; }
        public Color ContentBackColorChecked { get; set; }
        public Color ContentBackColorMouseDown { get; set; }
        public Color ContentBackColorMouseOver { get; set; }
        public Color ForeColorChecked { get; set; }
        public Color ForeColorMouseDown { get; set; }
        public Color ForeColorMouseOver { get; set; }
        public bool DebugMode { get; set; }
        public Image Icon { get; set; }
        public float IconPortion { get; set; }
        public int IconSize { get; set; }
        public bool IconVisible { get; set; }
        public SizeMode ImageSizeMode { get; set; }
        public InterpolationMode InterpolationMode { get; set; }
        public SmoothingMode SmoothingMode { get; set; }
        public Color TagColor { get; set; }
        public TagLocation TagLocation { get; set; }
        public int TagOffset { get; set; }
        public bool TagVisible { get; set; }
        public int TagWidth { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public TextImageRelation TextIconRelation { get; set; }
        public object Theme { get; set; }

        // The check flips before the Click handlers run, so they see the new state.
        protected override void OnClick(System.EventArgs e)
        {
            if (CheckEnable) Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var back = new SolidBrush(Checked ? ContentBackColorChecked : ContentBackColor))
            {
                e.Graphics.FillRectangle(back, ClientRectangle);
            }
            if (BorderThickness > 0)
            {
                using (var pen = new Pen(BorderColor, BorderThickness))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Checked ? ForeColorChecked : ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
