// Stand-in for the DevExpress WinForms controls: the layout control (DevExpress.XtraLayout). Each item of the
// root group places its control in the item's rectangle after its caption; the layout stretches to the
// control's width, and where a control is more than one line high, the tallest item that is not one line
// high takes up the height.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never }

    public struct Padding
    {
        /// <summary>
        /// The four sides passed in are dropped in this stub and no property holds them, unlike
        /// DevExpress, whose Padding keeps Left, Right, Top and Bottom.
        /// </summary>
        public Padding(int left, int right, int top, int bottom)
        {
        }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom }

    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class OptionsItemText
    {
        public int TextToControlDistance { get; set; } = 5;
    }

    /// <summary>An item of a layout group: a rectangle in the group.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        string text = "";
        bool textVisible = true;
        LayoutVisibility visibility;

        public string Name { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public string CustomizationFormText { get; set; }
        public Size TextSize { get; set; }
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public bool AllowHotTrack { get; set; }
        internal LayoutControlGroup Group { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                Group?.Owner?.ArrangeItems();
            }
        }

        public bool TextVisible
        {
            get { return textVisible; }
            set
            {
                textVisible = value;
                Group?.Owner?.ArrangeItems();
            }
        }

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                OnVisibilityChanged();
                Group?.Owner?.ArrangeItems();
            }
        }

        internal virtual void OnVisibilityChanged() { }

        internal virtual void Arrange(Rectangle bounds, LayoutControl owner) { }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>An item that hosts a control behind a caption.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;

        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = -1;
        public Locations TextLocation { get; set; }

        public Control Control
        {
            get { return control; }
            set
            {
                control = value;
                Group?.Owner?.ArrangeItems();
            }
        }

        internal override void OnVisibilityChanged()
        {
            if (control != null) control.Visible = Visibility != LayoutVisibility.Never;
        }

        /// <summary>Puts the caption label and the control in the item's rectangle (less a 2-pixel padding); a
        /// one-line editor or label keeps its height, centred in the designed height; a button fills the item.</summary>
        internal override void Arrange(Rectangle bounds, LayoutControl owner)
        {
            Label caption = owner.CaptionOf(this);
            bool hidden = Visibility == LayoutVisibility.Never;
            Rectangle inner = Rectangle.Inflate(bounds, -2, -2);
            bool showText = TextVisible && Text.Length > 0 && !hidden;
            caption.Visible = showText;
            if (showText)
            {
                caption.Text = Text;
                int distance = TextToControlDistance >= 0 ? TextToControlDistance : Group.OptionsItemText.TextToControlDistance;
                Size textSize = TextSize.Width > 0 ? TextSize : TextRenderer.MeasureText(Text, caption.Font);
                if (TextLocation == Locations.Top)
                {
                    caption.Bounds = new Rectangle(inner.X, inner.Y, inner.Width, textSize.Height);
                    inner = Rectangle.FromLTRB(inner.X, inner.Y + textSize.Height + distance, inner.Right, inner.Bottom);
                }
                else
                {
                    caption.Bounds = new Rectangle(inner.X, inner.Y, textSize.Width, inner.Height);
                    inner = Rectangle.FromLTRB(inner.X + textSize.Width + distance, inner.Y, inner.Right, inner.Bottom);
                }
            }
            if (control == null) return;
            if (control.Parent != owner) owner.Controls.Add(control);
            if (hidden) control.Visible = false;
            if (IsOneLine(control))
            {
                int height = control is ButtonBase ? inner.Height : Math.Min(control.Height, inner.Height);
                int designed = Math.Min(inner.Height, Size.Height - 4 - (inner.Y - bounds.Y - 2));
                inner = new Rectangle(inner.X, inner.Y + Math.Max(0, (designed - height) / 2), inner.Width, height);
            }
            control.Bounds = new Rectangle(inner.X, inner.Y, Math.Max(0, inner.Width), Math.Max(0, inner.Height));
        }

        internal static bool IsOneLine(Control control) { return control is BaseEdit || control is ButtonBase || control is Label; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    public class SplitterItem : BaseLayoutItem
    {
    }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        readonly LayoutControlGroup group;

        internal LayoutGroupItemCollection(LayoutControlGroup group) { this.group = group; }

        public void AddRange(BaseLayoutItem[] items) { foreach (BaseLayoutItem item in items) Add(item); }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            item.Group = group;
            base.InsertItem(index, item);
            group.Owner?.ArrangeItems();
        }
    }

    /// <summary>The root group of a layout control: its items and their designed area.</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }

        public LayoutGroupItemCollection Items { get; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public Utils.Padding Padding { get; set; }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        internal LayoutControl Owner { get; set; }
    }

    /// <summary>Places the controls of its root group's items; arranges them again when resized.</summary>
    public class LayoutControl : ContainerControl, ISupportInitialize
    {
        readonly Dictionary<BaseLayoutItem, Label> captions = new Dictionary<BaseLayoutItem, Label>();
        LayoutControlGroup root;
        bool initializing;

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                root = value;
                if (value != null) value.Owner = this;
                ArrangeItems();
            }
        }

        internal Label CaptionOf(BaseLayoutItem item)
        {
            Label label;
            if (!captions.TryGetValue(item, out label))
            {
                label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
                captions[item] = label;
                Controls.Add(label);
            }
            return label;
        }

        /// <summary>Scales the designed x positions to the width; where a control is more than one line high, the
        /// tallest item that is not one line high (and any item reaching its bottom) takes the height that is more
        /// (or less) than designed, and the items below it move.</summary>
        internal void ArrangeItems()
        {
            if (initializing || root == null || root.Items.Count == 0) return;
            Size design = root.Size;
            if (design.Width <= 0 || design.Height <= 0)
                design = new Size(root.Items.Max(i => i.Location.X + i.Size.Width), root.Items.Max(i => i.Location.Y + i.Size.Height));
            Size client = ClientSize;
            int extraHeight = client.Height - design.Height;
            Func<BaseLayoutItem, bool> oneLine = i => i is LayoutControlItem li && LayoutControlItem.IsOneLine(li.Control);
            BaseLayoutItem flexible = root.Items.Any(i => i is LayoutControlItem li && li.Control != null && !oneLine(i))
                ? root.Items.Where(i => !oneLine(i)).OrderByDescending(i => i.Size.Height).First() : null;
            int line = flexible == null ? int.MaxValue : flexible.Location.Y + flexible.Size.Height;
            SuspendLayout();
            foreach (BaseLayoutItem item in root.Items)
            {
                int left = item.Location.X * client.Width / Math.Max(1, design.Width);
                int right = (item.Location.X + item.Size.Width) * client.Width / Math.Max(1, design.Width);
                int top = item.Location.Y, bottom = top + item.Size.Height;
                if (top >= line) top += extraHeight;
                if (bottom >= line) bottom = Math.Max(top + 1, bottom + extraHeight);
                item.Arrange(Rectangle.FromLTRB(left, top, right, bottom), this);
            }
            ResumeLayout();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ArrangeItems();
        }

        void ISupportInitialize.BeginInit() { initializing = true; }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            ArrangeItems();
        }
    }
}
