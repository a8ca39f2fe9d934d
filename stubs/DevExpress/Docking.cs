// Stand-in for the DevExpress WinForms controls: dock panels (DevExpress.XtraBars.Docking). A dock panel is a
// Panel docked at its side with a caption; panels put into a panel become its tabs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    public class DockPanelCollection : Collection<DockPanel>
    {
        public void AddRange(DockPanel[] panels) { foreach (DockPanel panel in panels) Add(panel); }
    }

    public class StringList : List<string>
    {
    }

    /// <summary>Docks its root panels into its form, outside the form's other docked controls.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }

        public DockManager(IContainer container) { container?.Add(this); }

        public ContainerControl Form { get; set; }
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        public StringList TopZIndexControls { get; } = new StringList();

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit()
        {
            if (Form == null) return;
            foreach (DockPanel panel in RootPanels)
            {
                if (panel.Parent == null) Form.Controls.Add(panel);
                panel.SendToBack();
            }
        }
    }

    /// <summary>The client area of a dock panel.</summary>
    public class ControlContainer : Panel
    {
    }

    /// <summary>A panel docked at a side of its form, or a tab of the panel it was put into.</summary>
    public class DockPanel : Panel
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ControlDark, ForeColor = SystemColors.ControlLightLight };
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill, Visible = false };
        DockingStyle dock;
        DockPanel activeChild;

        public DockPanel()
        {
            Controls.Add(tabs);
            Controls.Add(caption);
        }

        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public bool Tabbed { get; set; }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                switch (value)
                {
                    case DockingStyle.Top: base.Dock = DockStyle.Top; break;
                    case DockingStyle.Bottom: base.Dock = DockStyle.Bottom; break;
                    case DockingStyle.Left: base.Dock = DockStyle.Left; break;
                    case DockingStyle.Right: base.Dock = DockStyle.Right; break;
                    case DockingStyle.Fill: base.Dock = DockStyle.Fill; break;
                    default: base.Dock = DockStyle.None; break;
                }
            }
        }

        public DockPanel ActiveChild
        {
            get { return activeChild; }
            set
            {
                activeChild = value;
                if (value?.Parent is TabPage page && tabs.TabPages.Contains(page)) tabs.SelectedTab = page;
            }
        }

        protected override ControlCollection CreateControlsInstance() { return new PanelControls(this); }

        /// <summary>A panel put into this one becomes a tab page.</summary>
        void AddChildPanel(DockPanel child)
        {
            TabPage page = new TabPage(child.Text);
            child.Dock = DockingStyle.Fill;
            page.Controls.Add(child);
            tabs.TabPages.Add(page);
            tabs.Visible = true;
            if (child == activeChild) tabs.SelectedTab = page;
            UpdateCaption();
        }

        void UpdateCaption()
        {
            caption.Text = Text;
            caption.Visible = !tabs.Visible && !(Parent is TabPage);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Parent is TabPage page) page.Text = Text;
            UpdateCaption();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            UpdateCaption();
        }

        sealed class PanelControls : ControlCollection
        {
            readonly DockPanel owner;

            public PanelControls(DockPanel owner) : base(owner) { this.owner = owner; }

            public override void Add(Control value)
            {
                if (value is DockPanel child)
                {
                    owner.AddChildPanel(child);
                    return;
                }
                base.Add(value);
                if (owner.caption != null && value != owner.caption) owner.caption.SendToBack();
            }
        }
    }
}
