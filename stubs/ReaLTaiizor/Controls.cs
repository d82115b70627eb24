// Stand-in for the ReaLTaiizor control library, which is not served here.
// Only the controls and members that the program's designers use; each is a plain
// WinForms control that shows the colours and texts it is given, no more.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ReaLTaiizor.Util;

namespace ReaLTaiizor.Util
{
    /// <summary>
    /// Imitates a few ReaLTaiizor controls as plain WinForms subclasses, in which most colour
    /// properties are only stored and never read. The round button fills its whole client area with
    /// PrimaryColor and draws its text centred in TextColor, and the group box hides its caption by
    /// blanking Text around the base paint. The menu strip paints through one renderer, which it
    /// hands to each menu item's drop-down as that opens, then to that item's children, with a set
    /// so that no item gets the handler twice.
    /// </summary>
    public enum HopeButtonType { Primary, Success, Info, Warning, Danger, Freedom }
}

namespace ReaLTaiizor.Controls
{
    /// <summary>A button painted in PrimaryColor with its text in TextColor, enabled or not.</summary>
    public class HopeRoundButton : Button
    {
        public Color BorderColor { get; set; }
        public HopeButtonType ButtonType { get; set; }
        public Color DangerColor { get; set; }
        public Color DefaultColor { get; set; }
        public Color HoverTextColor { get; set; }
        public Color InfoColor { get; set; }
        public Color SuccessColor { get; set; }
        public Color WarningColor { get; set; }
        public Color PrimaryColor { get => primaryColor; set { primaryColor = value; Invalidate(); } }
        public Color TextColor { get => textColor; set { textColor = value; Invalidate(); } }
        private Color primaryColor = Color.FromArgb(64, 158, 255);
        private Color textColor = Color.White;

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var back = new SolidBrush(PrimaryColor))
                e.Graphics.FillRectangle(back, ClientRectangle);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, TextColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>A plain check box; the colours of its states are kept, the box draws as WinForms does.</summary>
    public class FoxCheckBox : CheckBox
    {
        public Color CheckedColor { get; set; }
        public Color CheckedBorderColorA { get; set; }
        public Color CheckedBorderColorB { get; set; }
        public Color UncheckedColor { get; set; }
        public Color UncheckedBorderColorA { get; set; }
        public Color UncheckedBorderColorB { get; set; }
        public Color DisabledCheckedColor { get; set; }
        public Color DisabledCheckedBorderColorA { get; set; }
        public Color DisabledCheckedBorderColorB { get; set; }
        public Color DisabledUncheckedColor { get; set; }
        public Color DisabledUncheckedBorderColorA { get; set; }
        public Color DisabledUncheckedBorderColorB { get; set; }
        public bool EnabledCalc { get => Enabled; set => Enabled = value; }
    }

    /// <summary>A group box whose caption shows in TextColor, or not at all without ShowText.</summary>
    public class ParrotGroupBox : GroupBox
    {
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public Color TextColor { get => ForeColor; set => ForeColor = value; }
        public bool ShowText { get => showText; set { showText = value; Invalidate(); } }
        private bool showText = true;

        protected override void OnPaint(PaintEventArgs e)
        {
            string text = Text;
            if (!showText) Text = "";
            base.OnPaint(e);
            if (!showText) Text = text;
        }
    }

    /// <summary>A menu strip drawn flat in its BackColor, its drop-downs in ItemBackColor, the open item in SelectedBackColor.</summary>
    public class ParrotFlatMenuStrip : MenuStrip
    {
        public Color HoverBackColor { get; set; }
        public Color HoverTextColor { get; set; }
        public Color ItemBackColor { get; set; }
        public Color SelectedBackColor { get; set; }
        public Color SelectedTextColor { get; set; }
        public Color SeparatorColor { get; set; }
        public Color TextColor { get => ForeColor; set => ForeColor = value; }

        private readonly HashSet<ToolStripMenuItem> shared = new HashSet<ToolStripMenuItem>();

        public ParrotFlatMenuStrip()
        {
            Renderer = new FlatRenderer(this);
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            ShareRenderer(e.Item);
        }

        // drop-downs are painted by the strip's renderer too, each as it opens
        private void ShareRenderer(ToolStripItem item)
        {
            if (item is ToolStripMenuItem menu && shared.Add(menu))
                menu.DropDownOpening += (s, e) =>
                {
                    menu.DropDown.Renderer = Renderer;
                    foreach (ToolStripItem child in menu.DropDownItems)
                        ShareRenderer(child);
                };
        }

        private class FlatRenderer : ToolStripProfessionalRenderer
        {
            private readonly ParrotFlatMenuStrip strip;

            public FlatRenderer(ParrotFlatMenuStrip strip) { this.strip = strip; }

            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                using (var back = new SolidBrush(e.ToolStrip is ToolStripDropDown ? strip.ItemBackColor : strip.BackColor))
                    e.Graphics.FillRectangle(back, e.AffectedBounds);
            }

            protected override void OnRenderImageMargin(ToolStripRenderEventArgs e) { }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e) { }

            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                if (!e.Item.Selected && !e.Item.Pressed) return;
                using (var back = new SolidBrush(strip.SelectedBackColor))
                    e.Graphics.FillRectangle(back, new Rectangle(Point.Empty, e.Item.Size));
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                if (!e.Item.Enabled) e.TextColor = Color.Gray;
                else if (e.Item.Selected) e.TextColor = strip.SelectedTextColor;
                base.OnRenderItemText(e);
            }
        }
    }

    public class PoisonDataGridView : DataGridView
    {
    }
}
