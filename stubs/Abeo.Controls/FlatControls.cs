// Replaces the flat controls of the Abeo.Controls library, which can't be had: only the members
// that PLCTester uses. Theme takes what the Designer sets (null); no theme is applied.
using System.Drawing;
using System.Windows.Forms;

namespace Abeo.Controls
{
    public class FlatButton : Button
    {
        public object Theme { get; set; }
    }

    public class FlatLabel : Label
    {
        public object Theme { get; set; }
    }

    public class FlatPanel : Panel
    {
        public object Theme { get; set; }
    }

    // Mono's PropertyGrid lacks these colours; they are declared here so the Designer can set them.
    public class FlatPropertyGrid : PropertyGrid
    {
        public new Color CategorySplitterColor { get; set; }
        public new Color CommandsBorderColor { get; set; }
        public new Color DisabledItemForeColor { get; set; }
        public new Color HelpBorderColor { get; set; }
        public new Color SelectedItemWithFocusBackColor { get; set; }
        public new Color SelectedItemWithFocusForeColor { get; set; }
        public new Color ViewBorderColor { get; set; }
    }
}

namespace Abeo.Controls.ZeroCode
{
    public class FlatStatusBar : FlatPanel
    {
        public int FixedHeight { get; set; }

        // Docking may stretch a panel; its height stays FixedHeight.
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, FixedHeight > 0 ? FixedHeight : height, specified);
        }
    }

    public class FlatTitlePanel : FlatStatusBar
    {
    }

    // Minimize, maximize/restore and close for the borderless form that holds it.
    public class FlatFormButtonsHorizontal : FlatPanel
    {
        public FlatFormButtonsHorizontal()
        {
            AddButton("✕", f => f.Close());
            AddButton("☐", f => f.WindowState = f.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized);
            AddButton("—", f => f.WindowState = FormWindowState.Minimized);
        }

        void AddButton(string text, System.Action<Form> act)
        {
            var bt = new FlatButton { Text = text, Dock = DockStyle.Right, Width = 46, FlatStyle = FlatStyle.Flat };
            bt.FlatAppearance.BorderSize = 0;
            bt.Click += (s, e) => act(FindForm());
            Controls.Add(bt);
        }
    }
}
