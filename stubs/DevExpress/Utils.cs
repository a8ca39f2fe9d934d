// Stand-in for the DevExpress WinForms controls: appearance options, formats, shortcuts, image collections
// (DevExpress.Utils) and the grid's data-layer types (DevExpress.Data).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    /// <summary>
    /// Lacks DateTime, which the DevExpress FormatType has.
    /// </summary>
    public enum FormatType { None, Numeric, Custom }

    /// <summary>
    /// Lacks Near, which the DevExpress HorzAlignment has.
    /// </summary>
    public enum HorzAlignment { Default, Center, Far }

    public enum Locations { Default, Left, Top }

    /// <summary>How a value is turned into display text.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        internal string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable f)
            {
                try { return f.ToString(FormatString, CultureInfo.CurrentCulture); }
                catch (FormatException) { }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        HorzAlignment hAlignment;
        internal event EventHandler Changed;

        public HorzAlignment HAlignment
        {
            get { return hAlignment; }
            set { hAlignment = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    /// <summary>Font and colours of a control or an editor; an owner control gives the defaults.</summary>
    public class AppearanceObject
    {
        readonly Control owner;
        Font font;
        Color foreColor, backColor;
        internal event EventHandler Changed;

        public AppearanceObject() { TextOptions.Changed += (s, e) => OnChanged(); }

        internal AppearanceObject(Control owner) : this() { this.owner = owner; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Font Font
        {
            get { return font ?? owner?.Font ?? Control.DefaultFont; }
            set { font = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor.IsEmpty && owner != null ? owner.ForeColor : foreColor; }
            set { foreColor = value; OnChanged(); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; OnChanged(); }
        }

        internal bool HasFont => font != null;

        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public struct KeyShortcut
    {
        /// <summary>
        /// The key is ignored here, so all shortcuts are alike, unlike DevExpress, whose
        /// KeyShortcut keeps the key and returns it from Key.
        /// </summary>
        public KeyShortcut(Keys key) { }
        public static KeyShortcut Empty => new KeyShortcut(Keys.None);
    }

    /// <summary>Serialised image list of a designer resource.</summary>
    public class ImageCollectionStreamer
    {
    }

    public class SuperToolTip
    {
    }

    public class ImageCollectionImages : List<Image>
    {
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();

        public void SetKeyName(int index, string name) { keys[index] = name; }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }

        public ImageCollection(IContainer container) { container?.Add(this); }

        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        /// <summary>
        /// Here the streamer is only stored and Images stays empty, unlike DevExpress, where
        /// assigning ImageStream loads its images.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    /// <summary>The data of one group row: how many data rows it holds.</summary>
    public class GroupRowInfo
    {
        public int ChildControllerRowCount { get; internal set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
}
