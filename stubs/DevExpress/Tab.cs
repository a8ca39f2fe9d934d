// Stand-in for the DevExpress WinForms controls: the tab control (DevExpress.XtraTab) on a TabControl, with a
// cancellable page-changing event and tab headers that can be hidden.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage page) { Page = page; }

        public XtraTabPage Page { get; }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage pendingPage, changingFrom;
        DefaultBoolean showTabHeader = DefaultBoolean.Default;

        public event TabPageChangingEventHandler SelectedPageChanging;

        /// <summary>The selected page (the old one while SelectedPageChanging runs); a page set before it is added is
        /// selected when it is added.</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return changingFrom ?? SelectedTab as XtraTabPage; }
            set
            {
                if (value != null && !TabPages.Contains(value)) pendingPage = value;
                else SelectedTab = value;
            }
        }

        /// <summary>False hides the tab headers: the pages then fill the control.</summary>
        public DefaultBoolean ShowTabHeader
        {
            get { return showTabHeader; }
            set
            {
                showTabHeader = value;
                PerformLayout();
                foreach (TabPage page in TabPages) page.Bounds = DisplayRectangle;
                Invalidate();
            }
        }

        public override Rectangle DisplayRectangle => showTabHeader == DefaultBoolean.False ? ClientRectangle : base.DisplayRectangle;

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == pendingPage)
            {
                pendingPage = null;
                SelectedTab = (TabPage)e.Control;
            }
        }

        protected override void OnDeselecting(TabControlCancelEventArgs e)
        {
            changingFrom = e.TabPage as XtraTabPage;
            base.OnDeselecting(e);
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            TabPageChangingEventArgs args = new TabPageChangingEventArgs(e.TabPage as XtraTabPage);
            SelectedPageChanging?.Invoke(this, args);
            changingFrom = null;
            e.Cancel = args.Cancel;
            base.OnSelecting(e);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
