/*
 * Hosts one chart at a time in a window, picking its type by class name from the command line or a
 * default name and creating it by reflection. The Chart menu swaps in any subclass of TGSBaseChart
 * from that assembly, and every Commands item calls a method on whichever chart m_chart holds when
 * clicked. File commands first ask for a path, and some commands are found by method name, so they
 * act only on chart types that declare them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DotNetUtilites.MsgBox;
using TeldaRex.Chart;
using TeldaRex.Unit;
using WellData;

namespace TeldaRex.Example
{
    /// <summary>
    /// The host's part: a window, the well-data proxy, the chart the user picks and a menu of its commands.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // The first argument must be a chart type's plain class name, not its full name.
            Application.Run(new MainForm(args.Length > 0 ? args[0] : "BELNEZAPointV10"));
        }
    }

    class MainForm : System.Windows.Forms.Form
    {
        private readonly WellDataProxy m_proxy = new WellDataProxy();
        private readonly BELNEZAMsgBox m_msgBox = new BELNEZAMsgBox();
        private TGSBaseChart m_chart = null;

        public MainForm(string chartName)
        {
            Size = new Size(1200, 800);
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem charts = new ToolStripMenuItem("Chart");
            // Each lambda captures its own foreach variable, so every item opens the type listed
            // beside it.
            foreach (Type type in typeof(TGSBaseChart).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(TGSBaseChart))).OrderBy(t => t.Name))
                charts.DropDownItems.Add(type.Name, null, (s, e) => ShowChart(type));
            ToolStripMenuItem cmds = new ToolStripMenuItem("Commands");
            Add(cmds, "Save chart...", () => Ask(new SaveFileDialog(), p => m_chart.SaveChart(p)));
            Add(cmds, "Open chart...", () => Ask(new OpenFileDialog(), p => m_chart.OpenChart(p)));
            Add(cmds, "Save template...", () => Ask(new SaveFileDialog(), p => m_chart.SaveTemplate(p)));
            Add(cmds, "Apply template...", () => Ask(new OpenFileDialog(), p => m_chart.ApplyTemplate(p)));
            Add(cmds, "New default template...", () => Ask(new SaveFileDialog(), p => m_chart.NewDefTemplate(p)));
            Add(cmds, "Set all wells", () => m_chart.SetSeleteUnitWell(m_proxy.GetAllWellCodeList()));
            Add(cmds, "Zoom 80%", () => m_chart.ZoomChart(0.8f));
            Add(cmds, "HV ratio 1:1", () => m_chart.SetHVRatio(1));
            Add(cmds, "Background colour", () => m_chart.SetBackground(Brushes.LightYellow));
            Add(cmds, "Add sub-unit", () => m_chart.AddSubUnit());
            Add(cmds, "Delete sub-unit", () => m_chart.DelSubUnit());
            Add(cmds, "Quick layout 2x2", () => m_chart.QuickLayout(2, 2));
            Add(cmds, "Properties", () => m_chart.ShowPropertyForm());
            Add(cmds, "Background", () => m_chart.ShowBGEditForm());
            Add(cmds, "Cross line", () => m_chart.ShowCrossLineForm("X", "Y"));
            Add(cmds, "Fitting", () => m_chart.ShowFittingForm());
            Add(cmds, "Custom fitting", () => m_chart.CustomFitting());
            Add(cmds, "Fitting manager", () => m_chart.ShowFittingMng());
            Add(cmds, "Filter", () => m_chart.ShowFilterForm());
            Add(cmds, "Export image...", () => Ask(new SaveFileDialog(), p => m_chart.ExportImage(p, ImageFormat.Png)));
            Add(cmds, "Export PDF...", () => Ask(new SaveFileDialog(), p => m_chart.ExportPDF(p)));
            Add(cmds, "Reattach real-time data", () => m_chart.ReattachRTData(m_proxy.GetAllWellCodeList()[0]));
            // Looked up by name on the current chart type; if it has no such parameterless method,
            // the click does nothing.
            foreach (string extra in new[] { "Rotated", "FullMode", "PercentMode", "CustomSort", "ShowColorBarForm" })
                Add(cmds, extra, () => CallExtra(extra));
            // Each item calls an AddSubUnit overload that takes a UnitType, passing its own enum
            // value.
            foreach (UnitType unitType in new[] { UnitType.Point, UnitType.StepBar, UnitType.Radar, UnitType.TrigAndPixar, UnitType.TrendLine, UnitType.StackBar })
                Add(cmds, "AddSubUnit(" + unitType + ")", () => CallExtra("AddSubUnit", unitType));
            menu.Items.Add(charts);
            menu.Items.Add(cmds);
            Controls.Add(menu);
            MainMenuStrip = menu;
            // First throws if no type has that name, so a wrong argument stops start-up.
            ShowChart(typeof(TGSBaseChart).Assembly.GetTypes().First(t => t.Name == chartName));
        }

        /// <summary>
        /// The type needs a constructor taking the proxy, the message box and a third argument,
        /// here null.
        /// </summary>
        private void ShowChart(Type type)
        {
            if (m_chart != null)
            {
                // Removed from Controls before Dispose so the form never keeps a disposed child.
                Controls.Remove(m_chart);
                m_chart.Dispose();
            }
            m_chart = (TGSBaseChart)Activator.CreateInstance(type, m_proxy, m_msgBox, null);
            m_chart.Dock = DockStyle.Fill;
            // Reads m_chart on each call, so it returns a one-item list holding the chart current
            // at that moment.
            m_chart.GetAllSameTypeChartMethod = () => new List<TGSBaseChart> { m_chart };
            Controls.Add(m_chart);
            // Docking lays out from back to front, so the Fill chart at the front gets only the
            // space left below the menu.
            m_chart.BringToFront();
            Text = "TeldaRex example - " + type.Name;
        }

        private static void Add(ToolStripMenuItem menu, string text, Func<bool> command)
        {
            menu.DropDownItems.Add(text, null, (s, e) => command());
        }

        private bool CallExtra(string method, params object[] args)
        {
            // The overload is matched on the runtime types of args; with no args this finds the
            // parameterless one.
            var info = m_chart.GetType().GetMethod(method, args.Select(a => a.GetType()).ToArray());
            // Returns false when no method matches; a method found must return bool or the cast
            // throws.
            return info != null && (bool)info.Invoke(m_chart, args);
        }

        private static bool Ask(FileDialog dialog, Func<string, bool> command)
        {
            // On Cancel the && stops early, so the command never runs and false is returned.
            return dialog.ShowDialog() == DialogResult.OK && command(dialog.FileName);
        }
    }
}
