// Plain stand-in for the SunnyUI library, built on WinForms: the controls the program uses,
// with only the members its code reads or sets (see shared/sunnyui-surface.md).
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// Only three styles exist in this stub, while SunnyUI's UIStyle also has others, such as Blue
    /// and Green; apart from Red on a UITextBox, no Style value set here changes any colour.
    /// </summary>
    public enum UIStyle { Custom, Colorful, Red }

    public enum UIDropDownStyle { DropDown, DropDownList }

    public class UILabel : Label
    {
        public UIStyle Style { get; set; }
        public bool IsScaled { get; set; }
    }

    public class UIMarkLabel : UILabel
    {
        public enum UIMarkPos { Left, Bottom }

        private Color markColor = Color.FromArgb(80, 160, 255);
        private UIMarkPos markPos;

        public Color MarkColor { get => markColor; set { markColor = value; Invalidate(); } }
        public UIMarkPos MarkPos { get => markPos; set { markPos = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var b = new SolidBrush(markColor))
                e.Graphics.FillRectangle(b, markPos == UIMarkPos.Bottom ? new Rectangle(0, Height - 3, Width, 3) : new Rectangle(0, 0, 3, Height));
        }
    }

    public class UIPanel : Panel
    {
        private ContentAlignment textAlignment = ContentAlignment.MiddleCenter;
        private Color rectColor = Color.FromArgb(80, 160, 255);
        private ToolStripStatusLabelBorderSides rectSides = ToolStripStatusLabelBorderSides.All;

        public UIPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public UIStyle Style { get; set; }
        public bool IsScaled { get; set; }
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public Color RectColor { get => rectColor; set { rectColor = value; Invalidate(); } }
        public ToolStripStatusLabelBorderSides RectSides { get => rectSides; set { rectSides = value; Invalidate(); } }
        public ContentAlignment TextAlignment { get => textAlignment; set { textAlignment = value; Invalidate(); } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var p = new Pen(rectColor))
            {
                if ((rectSides & ToolStripStatusLabelBorderSides.Left) != 0) e.Graphics.DrawLine(p, 0, 0, 0, Height - 1);
                if ((rectSides & ToolStripStatusLabelBorderSides.Top) != 0) e.Graphics.DrawLine(p, 0, 0, Width - 1, 0);
                if ((rectSides & ToolStripStatusLabelBorderSides.Right) != 0) e.Graphics.DrawLine(p, Width - 1, 0, Width - 1, Height - 1);
                if ((rectSides & ToolStripStatusLabelBorderSides.Bottom) != 0) e.Graphics.DrawLine(p, 0, Height - 1, Width - 1, Height - 1);
            }
            if (string.IsNullOrEmpty(Text)) return;
            using (var b = new SolidBrush(ForeColor))
            using (var f = StandInDraw.Format(textAlignment))
                e.Graphics.DrawString(Text, Font, b, new RectangleF(Padding.Left + 2, Padding.Top + 2, Width - Padding.Horizontal - 4, Height - Padding.Vertical - 4), f);
        }
    }

    public class UIGroupBox : UIPanel
    {
        public UIGroupBox()
        {
            TextAlignment = ContentAlignment.TopLeft;
        }
    }

    public class UITextBox : TextBox
    {
        public enum UIEditType { String, Integer }

        private UIStyle style;
        private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;

        // Red marks an invalid entry: the program sets it and reads it back.
        public UIStyle Style
        {
            get => style;
            set { style = value; BackColor = value == UIStyle.Red ? Color.MistyRose : SystemColors.Window; }
        }
        public bool IsScaled { get; set; }
        public Color FillColor2 { get; set; }
        public Color RectColor { get; set; }
        public ContentAlignment TextAlignment { get => textAlignment; set { textAlignment = value; TextAlign = StandInDraw.Horizontal(value); } }
        public int ButtonSymbol { get; set; }
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public bool HasMaximum { get; set; }
        public bool HasMinimum { get; set; }
        public bool MaximumEnabled { get; set; }
        public bool MinimumEnabled { get; set; }
        public bool CanEmpty { get; set; }
        public UIEditType Type { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Type == UIEditType.Integer && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    public class UIComboBox : ComboBox
    {
        private System.Collections.Generic.List<string> items = new System.Collections.Generic.List<string>();
        // Its own bindings: a list bound to several boxes keeps a chosen item in each.
        private readonly BindingContext bindings = new BindingContext();
        private string raisedText;

        public override BindingContext BindingContext => bindings;

        public UIStyle Style { get; set; }
        public bool IsScaled { get; set; }
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public Color RectColor { get; set; }
        public ContentAlignment TextAlignment { get; set; }

        public new UIDropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? UIDropDownStyle.DropDownList : UIDropDownStyle.DropDown;
            set => base.DropDownStyle = value == UIDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        // The item texts; setting them fills the list shown.
        public new System.Collections.Generic.List<string> Items
        {
            get => items;
            set
            {
                items = value ?? new System.Collections.Generic.List<string>();
                base.Items.Clear();
                foreach (var s in items) base.Items.Add(s);
            }
        }

        // A drop-down list has no edited text: the chosen item's text is returned.
        public new string SelectedText => DropDownStyle == UIDropDownStyle.DropDownList ? Text : base.SelectedText;

        // Choosing an item changes the text, so TextChanged is raised first if Mono has not raised it.
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (Text != raisedText) OnTextChanged(EventArgs.Empty);
            base.OnSelectedIndexChanged(e);
        }

        // A new DisplayMember changes the text shown, so TextChanged is raised for it too.
        protected override void OnDisplayMemberChanged(EventArgs e)
        {
            base.OnDisplayMemberChanged(e);
            if (Text != raisedText) OnTextChanged(EventArgs.Empty);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            raisedText = Text;
            base.OnTextChanged(e);
        }
    }

    public class UIRadioButton : RadioButton
    {
        public UIRadioButton()
        {
            AutoCheck = false;
        }

        public UIStyle Style { get; set; }
        public bool IsScaled { get; set; }
        public Color RadioButtonColor { get; set; }
        // Buttons of one parent are exclusive per GroupIndex.
        public int GroupIndex { get; set; }

        // A click checks the button; clicking the checked one changes nothing. Mono's base
        // toggles a button without AutoCheck, so the base runs only for an unchecked one.
        protected override void OnClick(EventArgs e)
        {
            if (Checked) return;
            base.OnClick(e);
            if (!Checked) Checked = true;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is UIRadioButton r && r.GroupIndex == GroupIndex && r.Checked)
                        r.Checked = false;
            base.OnCheckedChanged(e);
        }
    }

    public class UICheckBox : CheckBox
    {
        public UIStyle Style { get; set; }
        public bool IsScaled { get; set; }
        public Color CheckBoxColor { get; set; }
        public string[] ItemsText { get; set; }
    }

    public class UIButton : Button
    {
        private Color rectColor;

        public UIButton()
        {
            FlatStyle = FlatStyle.Flat;
            ForeColor = Color.White;
            FillColor = Color.FromArgb(80, 160, 255);
            RectColor = FillColor;
        }

        public UIStyle Style { get; set; }
        public bool IsScaled { get; set; }
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public Color FillHoverColor { get => FlatAppearance.MouseOverBackColor; set => FlatAppearance.MouseOverBackColor = value; }
        public Color FillPressColor { get => FlatAppearance.MouseDownBackColor; set => FlatAppearance.MouseDownBackColor = value; }
        public Color FillSelectedColor { get; set; }
        public Color RectColor { get => rectColor; set { rectColor = value; FlatAppearance.BorderColor = value; } }
        public Color RectHoverColor { get; set; }
        public Color RectPressColor { get; set; }
        public Color RectSelectedColor { get; set; }
    }

    // A text box holding a date written in DateFormat; Value and Text round-trip through it. The
    // library's picker is filled from a calendar; this one is typed into, so MaxLength doesn't limit
    // it, and left with text that isn't a date in DateFormat (nor empty, if it CanEmpty) it shows
    // its last good value again.
    public class UIDatetimePicker : TextBox
    {
        private string dateFormat = "yyyy-MM-dd HH:mm:ss";
        private DateTime value = DateTime.Now;
        private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;

        public UIDatetimePicker()
        {
            Text = value.ToString(dateFormat);
        }

        public UIStyle Style { get; set; }
        public bool IsScaled { get; set; }
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public Color RectColor { get; set; }
        public ContentAlignment TextAlignment { get => textAlignment; set { textAlignment = value; TextAlign = StandInDraw.Horizontal(value); } }
        public int SymbolDropDown { get; set; }
        public int SymbolNormal { get; set; }
        public bool CanEmpty { get; set; }

        public string DateFormat
        {
            get => dateFormat;
            set
            {
                var v = Value;
                dateFormat = value;
                Text = v.ToString(dateFormat);
            }
        }

        public DateTime Value
        {
            get => value;
            set { this.value = value; Text = value.ToString(dateFormat); }
        }

        public override int MaxLength { get => base.MaxLength; set { } }

        // A picker's text is always a whole date: typing raises TextChanged, and sets Value, only
        // once the text reads as one in DateFormat again.
        protected override void OnTextChanged(EventArgs e)
        {
            if (DateTime.TryParseExact(Text, dateFormat, null, DateTimeStyles.None, out var d))
            {
                value = d;
                base.OnTextChanged(e);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            if (!(CanEmpty && Text.Length == 0) && !DateTime.TryParseExact(Text, dateFormat, null, DateTimeStyles.None, out _))
                Text = value.ToString(dateFormat);
            base.OnLeave(e);
        }
    }

    public class UIRichTextBox : RichTextBox
    {
        public UIStyle Style { get; set; }
        public bool IsScaled { get; set; }
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public Color RectColor { get; set; }
        public ContentAlignment TextAlignment { get; set; }
    }

    public class UIDataGridView : DataGridView
    {
        // A click in any cell selects its whole row.
        public UIDataGridView()
        {
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public UIStyle Style { get; set; }
        public Color RectColor { get; set; }
        public bool ShowGridLine { get; set; }
        public Color StripeOddColor { get => AlternatingRowsDefaultCellStyle.BackColor; set => AlternatingRowsDefaultCellStyle.BackColor = value; }

        public int SelectedIndex
        {
            set
            {
                ClearSelection();
                if (value >= 0 && value < Rows.Count) Rows[value].Selected = true;
            }
        }

        // Mono leaves a link cell that uses its column's text empty; it shows that text here.
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewLinkColumn link && link.UseColumnTextForLinkValue)
            {
                e.Value = link.Text;
                e.FormattingApplied = true;
            }
            base.OnCellFormatting(e);
        }

        // Mono draws no Chinese text in a row lower than the font's line, so the cells' text is
        // drawn here: background and borders first, then the text clipped to the cell. Images and
        // other values are left to the cell.
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0 || !(e.FormattedValue is string text)) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            var link = Columns[e.ColumnIndex] as DataGridViewLinkColumn;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var style = e.CellStyle;
            var align = style.Alignment == DataGridViewContentAlignment.NotSet ? ContentAlignment.MiddleLeft : (ContentAlignment)style.Alignment;
            var bounds = new Rectangle(e.CellBounds.X + style.Padding.Left + 2, e.CellBounds.Y + style.Padding.Top, e.CellBounds.Width - style.Padding.Horizontal - 4, e.CellBounds.Height - style.Padding.Vertical - 1);
            using (var font = link != null ? new Font(style.Font, FontStyle.Underline) : (Font)style.Font.Clone())
            using (var brush = new SolidBrush(link != null ? link.LinkColor : selected ? style.SelectionForeColor : style.ForeColor))
            using (var format = StandInDraw.Format(align))
            {
                format.FormatFlags |= StringFormatFlags.NoWrap;
                format.Trimming = StringTrimming.EllipsisCharacter;
                var clip = e.Graphics.Clip;
                e.Graphics.SetClip(e.CellBounds);
                e.Graphics.DrawString(text, font, brush, bounds, format);
                e.Graphics.Clip = clip;
            }
            e.Handled = true;
        }
    }

    public class UITableLayoutPanel : TableLayoutPanel
    {
        public UIStyle Style { get; set; }
        public string TagString { get; set; }
    }

    public class UITabControl : TabControl
    {
    }

    /// <summary>
    /// Here it is a plain PictureBox, unlike SunnyUI's image button, which swaps to other images on
    /// hover and press.
    /// </summary>
    public class UIImageButton : PictureBox
    {
        public UIStyle Style { get; set; }
    }

    public class UIBattery : Control
    {
        private int power = 100;

        public UIBattery()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            FillColor = Color.FromArgb(0, 190, 172);
        }

        public UIStyle Style { get; set; }
        public bool IsScaled { get; set; }
        public Color FillColor { get; set; }
        public int Power { get => power; set { power = Math.Max(0, Math.Min(100, value)); Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            int h = Math.Max(8, Height / 2), w = Math.Max(20, Width - 12), top = (Height - h) / 2;
            var body = new Rectangle(2, top, w, h);
            using (var p = new Pen(ForeColor, 2))
            using (var b = new SolidBrush(power <= 20 ? Color.Red : FillColor))
            using (var t = new SolidBrush(ForeColor))
            using (var f = StandInDraw.Format(ContentAlignment.MiddleCenter))
            {
                g.DrawRectangle(p, body);
                g.FillRectangle(t, body.Right + 1, top + h / 4, 4, h / 2);
                g.FillRectangle(b, body.X + 2, body.Y + 2, (body.Width - 4) * power / 100, body.Height - 4);
                g.DrawString(power + "%", Font, t, body, f);
            }
        }
    }
}
