// Stand-in for the DevExpress WinForms controls: editor settings (repository items), editor buttons, masks,
// item collections and the editor event arguments (DevExpress.XtraEditors.Repository/.Controls/.Mask).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, RegEx }

    /// <summary>What text a user may type into a text editor.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";

        /// <summary>Whether text being typed can stand: a RegEx mask must match it whole, a Numeric mask
        /// takes a signed number ("d" an integer), each also while still incomplete ("", "-", "1.").</summary>
        internal bool Accepts(string text)
        {
            if (string.IsNullOrEmpty(text)) return true;
            switch (MaskType)
            {
                case MaskType.RegEx:
                    return Regex.IsMatch(text, "^(?:" + EditMask + ")$");
                case MaskType.Numeric:
                    string sep = Regex.Escape(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    bool integer = (EditMask ?? "").StartsWith("d", StringComparison.OrdinalIgnoreCase);
                    return Regex.IsMatch(text, integer ? @"^-?\d*$" : @"^-?\d*(" + sep + @"\d*)?$");
                default:
                    return true;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo, Delete, Close }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum BorderStyles { Default, NoBorder }

    [Flags]
    public enum CheckStyles { Standard = 0, Radio = 1, UserDefined = 2 }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
    }

    /// <summary>A button at the side of a button editor.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public EditorButton(EditorButtonImageOptions imageOptions) : this(ButtonPredefines.Glyph)
        {
            ImageOptions = imageOptions;
        }

        /// <summary>
        /// The superTip argument is ignored in this stub, so the button carries no tooltip, unlike
        /// DevExpress, whose EditorButton keeps it as its SuperTip.
        /// </summary>
        public EditorButton(EditorButtonImageOptions imageOptions, ButtonPredefines kind, SuperToolTip superTip) : this(kind)
        {
            ImageOptions = imageOptions;
        }

        /// <summary>
        /// The shortcut and toolTip arguments are ignored in this stub, unlike DevExpress, whose
        /// EditorButton keeps them as its Shortcut and ToolTip.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, string toolTip, object tag) : this(kind)
        {
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            ImageOptions = imageOptions;
            Tag = tag;
        }

        /// <summary>
        /// Every property except Tag can be set only through a constructor in this stub, unlike
        /// DevExpress, where the caption, width, kind, enabled and visible settings of an
        /// EditorButton can be set after it is made.
        /// </summary>
        public ButtonPredefines Kind { get; }
        public string Caption { get; } = "";
        public int Width { get; } = -1;
        public bool Enabled { get; } = true;
        public bool Visible { get; } = true;
        public bool IsLeft { get; }
        public EditorButtonImageOptions ImageOptions { get; } = new EditorButtonImageOptions();
        public object Tag { get; set; }
    }

    /// <summary>A collection that tells its owner when it changes.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        internal event EventHandler Changed;

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items) Items.Add(item);
            OnChanged();
        }

        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
    }

    public class EditorButtonCollection : NotifyingCollection<EditorButton>
    {
    }

    /// <summary>The items of a combo box editor.</summary>
    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
        public void AddRange(ICollection items)
        {
            foreach (object item in items) Items.Add(item);
            OnChanged();
        }
    }

    public class ImageComboBoxItem
    {
        /// <summary>
        /// The imageIndex argument is ignored in this stub, and no item has an image, unlike
        /// DevExpress, whose ImageComboBoxItem keeps it as its ImageIndex.
        /// </summary>
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
        }

        public string Description { get; }
        public object Value { get; }

        public override string ToString() { return Description; }
    }

    /// <summary>The items of an image combo box; they are the items of its combo box too.</summary>
    public class ImageComboBoxItemCollection
    {
        readonly ComboBoxItemCollection items;

        internal ImageComboBoxItemCollection(ComboBoxItemCollection items) { this.items = items; }

        public void AddRange(ImageComboBoxItem[] range) { items.AddRange(range); }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText)
        {
            Value = value;
            DisplayText = displayText;
        }

        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }

        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }

        public EditorButton Button { get; }
    }

    public delegate void ItemCheckingEventHandler(object sender, ItemCheckingEventArgs e);

    public class ItemCheckingEventArgs : CancelEventArgs
    {
        public ItemCheckingEventArgs(int index, CheckState oldValue)
        {
            Index = index;
            OldValue = oldValue;
        }

        public int Index { get; }
        public CheckState OldValue { get; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state)
        {
            Index = index;
            State = state;
        }

        public int Index { get; }
        public CheckState State { get; }
    }

    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText) { ErrorText = errorText; }

        public string ErrorText { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object newValue) { NewValue = newValue; }

        public object NewValue { get; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarView { Default, TouchUI }

    /// <summary>The settings and events of an editor, shared by a standalone editor and by the cells of a
    /// grid or tree list column that edit through it.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get; set; }

        public event EventHandler EditValueChanged;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event CancelEventHandler Validating;
        public event EventHandler Click;

        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseValidating(object sender, CancelEventArgs e) { Validating?.Invoke(sender, e); }
        internal void RaiseClick(object sender) { Click?.Invoke(sender, EventArgs.Empty); }

        internal string RaiseCustomDisplayText(object sender, object value, string text)
        {
            if (CustomDisplayText == null) return text;
            CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(value, text);
            CustomDisplayText(sender, e);
            return e.DisplayText;
        }

        /// <summary>The text shown for a value, as a cell or the closed editor shows it.</summary>
        internal string GetDisplayText(object sender, object value)
        {
            return RaiseCustomDisplayText(sender, value, FormatValue(value));
        }

        internal virtual string FormatValue(object value)
        {
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>An editor that works through this item (its events go to this item's subscribers).</summary>
        internal virtual BaseEdit CreateEditor() { return new TextEdit(); }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem item in items) Add(item); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        internal override string FormatValue(object value) { return DisplayFormat.Format(value); }
        internal override BaseEdit CreateEditor() { return new TextEdit(); }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
        internal override BaseEdit CreateEditor() { return new ButtonEdit(); }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public FormatInfo EditFormat { get; } = new FormatInfo();

        public event CustomItemDisplayTextEventHandler CustomItemDisplayText;

        /// <summary>The text of an item in the drop-down list.</summary>
        internal string GetItemText(object sender, object item)
        {
            string text = FormatValue(item);
            if (CustomItemDisplayText == null) return text;
            CustomItemDisplayTextEventArgs e = new CustomItemDisplayTextEventArgs(item, text);
            CustomItemDisplayText(sender, e);
            return e.DisplayText;
        }

        /// <summary>The value that choosing the item gives.</summary>
        internal virtual object ItemValue(object item) { return item; }

        internal int IndexOfValue(object value)
        {
            for (int i = 0; i < Items.Count; i++)
                if (Equals(ItemValue(Items[i]), value)) return i;
            return -1;
        }

        internal override BaseEdit CreateEditor() { return new ComboBoxEdit(); }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox() { Items = new ImageComboBoxItemCollection(base.Items); }

        public new ImageComboBoxItemCollection Items { get; }
        public object HtmlImages { get; set; }

        internal override object ItemValue(object item) { return item is ImageComboBoxItem i ? i.Value : item; }

        internal override string FormatValue(object value)
        {
            int index = IndexOfValue(value);
            return index >= 0 ? base.Items[index].ToString() : base.FormatValue(value);
        }
    }

    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
        public RepositoryItemFontEdit()
        {
            foreach (FontFamily family in FontFamily.Families) base.Items.Add(family.Name);
        }
    }

    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        internal override string FormatValue(object value) { return ""; }
        internal override BaseEdit CreateEditor() { return new ColorEdit(); }
    }

    public class RepositoryItemColorPickEdit : RepositoryItemColorEdit
    {
        public Color AutomaticColor { get; set; } = Color.Black;
        public bool StoreColorAsInteger { get; set; }

        internal override BaseEdit CreateEditor() { return new ColorPickEdit(); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; } = "";
        public int RadioGroupIndex { get; set; } = -1;
        public CheckStyles CheckStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public event EventHandler CheckedChanged;

        internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender, EventArgs.Empty); }
        internal override BaseEdit CreateEditor() { return new CheckEdit(); }
    }

    public class RepositoryItemToggleSwitch : RepositoryItem
    {
        public string OnText { get; set; } = "On";
        public string OffText { get; set; } = "Off";

        public event EventHandler Toggled;

        internal void RaiseToggled(object sender) { Toggled?.Invoke(sender, EventArgs.Empty); }
        internal override BaseEdit CreateEditor() { return new ToggleSwitch(); }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public CalendarView CalendarView { get; set; }
        public DefaultBoolean VistaDisplayMode { get; set; }

        internal override BaseEdit CreateEditor() { return new DateEditor(); }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        internal override BaseEdit CreateEditor() { return new SpinEditor(); }
    }

    public class RepositoryItemTimeSpanEdit : RepositoryItemButtonEdit
    {
        public bool AllowEditDays { get; set; } = true;
        public bool AllowEditSeconds { get; set; } = true;

        internal override string FormatValue(object value)
        {
            return value is TimeSpan span ? TimeSpanEdit.Format(span, this) : base.FormatValue(value);
        }

        internal override BaseEdit CreateEditor() { return new TimeSpanEdit(); }
    }
}
