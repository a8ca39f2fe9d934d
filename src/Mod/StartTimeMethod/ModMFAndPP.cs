/*
 * Finds the times when two real-time curves rise together to their thresholds; the curves are
 * named MFIA and SPPA by default. The constructor fills both table combo boxes from the proxy.
 * Each table selection fires a handler that reloads the matching column combo and stores that
 * column's name map in a field. Analy then reads each curve's table, column and threshold, maps
 * the shown names to the names the proxy expects, and fetches both series. It scans them for joint
 * rises and returns those times.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using BELNEZA.DataInterface.DataModel;

using TeldaRex.Proxy;

namespace TeldaRex.Mod.StartTimeMethod
{
    public class ModMFAndPP : DevExpress.XtraEditors.XtraUserControl, IAutoSTControl
    {
        private DevExpress.XtraLayout.LayoutControl layoutMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.LabelControl labelValue;
        private DevExpress.XtraEditors.LabelControl labelSPPA;
        private DevExpress.XtraEditors.LabelControl labelMFA;
        private DevExpress.XtraEditors.TextEdit txtValueSPPA;
        private DevExpress.XtraEditors.TextEdit txtValueMFP;
        private DevExpress.XtraEditors.ComboBoxEdit cbxColumnSPPA;
        private DevExpress.XtraEditors.ComboBoxEdit cbxTableNameSPPA;
        private DevExpress.XtraEditors.ComboBoxEdit cbxColumnMFA;
        private DevExpress.XtraEditors.ComboBoxEdit cbxTableNameMFA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        private IChartProxy m_dataProxy = null;
        /// <summary>
        /// Maps each table name shown in the combo boxes to the name passed to the proxy. When it
        /// is null, Analy keeps its default table name.
        /// </summary>
        private Dictionary<string, string> m_tableNameMap = null;
        /// <summary>
        /// Column name map for the MFIA curve. UpdateColumnItem rewrites it through its out
        /// parameter on every table change, so it becomes null whenever that method stops early.
        /// </summary>
        private Dictionary<string, string> m_MFAColumnNameMap = null;
        /// <summary>
        /// Same as the MFIA map, but for the SPPA column combo.
        /// </summary>
        private Dictionary<string, string> m_SPPAColumnNameMap = null;

        private IContainer components = null;

        public ModMFAndPP(IChartProxy dataProxy)
        {
            m_dataProxy = dataProxy;
            // InitControl must run after InitializeComponent, because it fills the combo boxes
            // built there and relies on the SelectedIndexChanged handlers wired there to load the
            // column lists.
            InitializeComponent();
            InitControl();
        }

        /// <summary>
        /// Returns false and leaves the combo boxes untouched when the proxy gives no table map;
        /// otherwise returns true.
        /// </summary>
        public bool InitControl()
        {
            m_tableNameMap = m_dataProxy.GetRealTimeTableInfo();
            if (m_tableNameMap == null)
                return false;

            cbxColumnMFA.Properties.Items.Clear();
            cbxColumnSPPA.Properties.Items.Clear();
            cbxTableNameMFA.Properties.Items.Clear();
            cbxTableNameSPPA.Properties.Items.Clear();

            foreach (var item in m_tableNameMap)
            {
                cbxTableNameMFA.Properties.Items.Add(item.Key);
                cbxTableNameSPPA.Properties.Items.Add(item.Key);
            }
            // Setting an index fires SelectedIndexChanged, which loads the column list for the
            // chosen table.
            if (cbxTableNameMFA.Properties.Items.Count > 0)
                cbxTableNameMFA.SelectedIndex = 0;
            else
                cbxTableNameMFA.SelectedIndex = -1;
            if (cbxTableNameSPPA.Properties.Items.Count > 0)
                cbxTableNameSPPA.SelectedIndex = 0;
            else
                cbxTableNameSPPA.SelectedIndex = -1;

            // Tables are picked before columns because each table change rebuilds its column list,
            // which would wipe an earlier column choice.
            cbxTableNameMFA.SelectedItem = "1_GENERAL TIME-BASED";
            cbxColumnMFA.SelectedItem = "MFIA";
            cbxTableNameSPPA.SelectedItem = "1_GENERAL TIME-BASED";
            cbxColumnSPPA.SelectedItem = "SPPA";

            return true;
        }

        /// <summary>
        /// Always returns true. It stops early with columnMap null, leaving the column combo as it
        /// was, if nothing is selected, the table is unknown or the proxy returns no columns.
        /// Otherwise it rebuilds the combo from the map keys and selects the first entry.
        /// </summary>
        public bool UpdateColumnItem(DevExpress.XtraEditors.ComboBoxEdit tableEdit, DevExpress.XtraEditors.ComboBoxEdit updateEdit, out Dictionary<string, string> columnMap)
        {
            columnMap = null;
            if (tableEdit.SelectedItem == null || m_tableNameMap == null)
                return true;
            string tableName = tableEdit.SelectedItem.ToString();
            if (!m_tableNameMap.ContainsKey(tableName))
                return true;
            columnMap = m_dataProxy.GetRealTimeColumnInfo(m_tableNameMap[tableName]);
            if (columnMap == null)
                return true;
            updateEdit.Properties.Items.Clear();
            foreach (var item in columnMap)
                updateEdit.Properties.Items.Add(item.Key);
            if (updateEdit.Properties.Items.Count > 0)
                updateEdit.SelectedIndex = 0;
            else
                updateEdit.SelectedIndex = -1;
            return true;
        }

        /// <summary>
        /// Default names are set first, and each combo selection replaces them only if its map
        /// holds the shown name. A threshold text that fails to parse falls back to 100.
        /// </summary>
        public List<DateTime> Analy(string wellCode)
        {
            var res = new List<DateTime>();
            var tableIndexMFP = new BELNEZACurveIndex()
            {
                WellName = wellCode,
                TableName = @"GENERAL TIME-BASED",
                NameAlias = @"MFIA",
                Name = @"MFIA"
            };
            var tableIndexBP = new BELNEZACurveIndex()
            {
                WellName = wellCode,
                TableName = @"GENERAL TIME-BASED",
                NameAlias = @"SPPA",
                Name = @"SPPA"
            };

            string mappedName;
            if (cbxTableNameMFA.SelectedItem != null && m_tableNameMap != null && m_tableNameMap.TryGetValue(cbxTableNameMFA.SelectedItem.ToString(), out mappedName))
                tableIndexMFP.TableName = mappedName;
            if (cbxTableNameSPPA.SelectedItem != null && m_tableNameMap != null && m_tableNameMap.TryGetValue(cbxTableNameSPPA.SelectedItem.ToString(), out mappedName))
                tableIndexBP.TableName = mappedName;
            if (cbxColumnMFA.SelectedItem != null && m_MFAColumnNameMap != null && m_MFAColumnNameMap.TryGetValue(cbxColumnMFA.SelectedItem.ToString(), out mappedName))
                tableIndexMFP.NameAlias = tableIndexMFP.Name = mappedName;
            if (cbxColumnSPPA.SelectedItem != null && m_SPPAColumnNameMap != null && m_SPPAColumnNameMap.TryGetValue(cbxColumnSPPA.SelectedItem.ToString(), out mappedName))
                tableIndexBP.NameAlias = tableIndexBP.Name = mappedName;

            double valueMFP = 100;
            double valueBP = 100;
            if (!double.TryParse(txtValueMFP.Text, out valueMFP))
                valueMFP = 100;
            if (!double.TryParse(txtValueSPPA.Text, out valueBP))
                valueBP = 100;

            var X = new List<double>();
            var X1 = new List<double>();
            var Y0 = new List<double>();
            var Y1 = new List<double>();
            // The full double range requests the whole series. X holds OLE Automation dates, as
            // the conversion on output shows. If either query fails, the result is empty.
            if (!m_dataProxy.AskRealTimeDataByIndex(double.MinValue, double.MaxValue, tableIndexMFP, X, Y0))
                return res;
            if (!m_dataProxy.AskRealTimeDataByIndex(double.MinValue, double.MaxValue, tableIndexBP, X1, Y1))
                return res;

            // flag true means waiting for both curves to drop below their thresholds. It starts
            // true, so a series that is already high at its start reports nothing until it first
            // drops. Example with both thresholds at 100: MFIA 120, 50, 80, 130 and SPPA 110, 40,
            // 90, 120 at the same times. The second sample arms the search, the third still has
            // MFIA below 100, and the fourth has both at or above, so only the fourth time is
            // returned.
            bool flag = true;
            for (int i = 0, j = 0; i < X.Count && i < Y0.Count && Y1.Count > 0; i++)
            {
                // 泵压取排量时刻及其之前的最后一个值
                while (j + 1 < X1.Count && X1[j + 1] <= X[i]) j++;
                // Skips MFIA samples earlier than the first SPPA sample, since they have no
                // pressure value to pair with. j only moves forward, so both time lists must be
                // ascending.
                if (X1[j] > X[i]) continue;
                if (flag)
                {
                    if (Y0[i] < valueMFP && Y1[j] < valueBP)
                        flag = false;
                }
                else
                {
                    if (Y0[i] >= valueMFP && Y1[j] >= valueBP)
                    {
                        flag = true;
                        res.Add(DateTime.FromOADate(X[i]));
                    }
                }
            }

            return res;
        }

        public UserControl GetControl()
        {
            return this;
        }

        public override string ToString()
        {
            return "排量泵压法";
        }

        /// <summary>
        /// Each table combo has its own handler and column map, so the two curves can come from
        /// different tables.
        /// </summary>
        private void cbxTableNameMFA_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateColumnItem(cbxTableNameMFA, cbxColumnMFA, out m_MFAColumnNameMap);
        }

        private void cbxTableNameSPPA_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateColumnItem(cbxTableNameSPPA, cbxColumnSPPA, out m_SPPAColumnNameMap);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the table combo boxes get SelectedIndexChanged handlers. The column combos disallow
        /// typing, so only listed names can be chosen. Both threshold boxes start at "100" with a
        /// numeric mask.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutMain = new DevExpress.XtraLayout.LayoutControl();
            this.labelValue = new DevExpress.XtraEditors.LabelControl();
            this.labelSPPA = new DevExpress.XtraEditors.LabelControl();
            this.labelMFA = new DevExpress.XtraEditors.LabelControl();
            this.txtValueSPPA = new DevExpress.XtraEditors.TextEdit();
            this.txtValueMFP = new DevExpress.XtraEditors.TextEdit();
            this.cbxColumnSPPA = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxTableNameSPPA = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxColumnMFA = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxTableNameMFA = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize)(this.layoutMain)).BeginInit();
            this.layoutMain.SuspendLayout();
            ((ISupportInitialize)(this.txtValueSPPA.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtValueMFP.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbxColumnSPPA.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbxTableNameSPPA.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbxColumnMFA.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbxTableNameMFA.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutMain
            // 
            this.layoutMain.Controls.Add(this.labelValue);
            this.layoutMain.Controls.Add(this.labelSPPA);
            this.layoutMain.Controls.Add(this.labelMFA);
            this.layoutMain.Controls.Add(this.txtValueSPPA);
            this.layoutMain.Controls.Add(this.txtValueMFP);
            this.layoutMain.Controls.Add(this.cbxColumnSPPA);
            this.layoutMain.Controls.Add(this.cbxTableNameSPPA);
            this.layoutMain.Controls.Add(this.cbxColumnMFA);
            this.layoutMain.Controls.Add(this.cbxTableNameMFA);
            this.layoutMain.Dock = DockStyle.Fill;
            this.layoutMain.Location = new System.Drawing.Point(0, 0);
            this.layoutMain.Name = "layoutMain";
            this.layoutMain.Root = this.layoutControlGroup1;
            this.layoutMain.Size = new System.Drawing.Size(263, 78);
            this.layoutMain.TabIndex = 0;
            this.layoutMain.Text = "layoutControl1";
            // 
            // labelValue
            // 
            this.labelValue.Location = new System.Drawing.Point(205, 8);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(48, 14);
            this.labelValue.StyleController = this.layoutMain;
            this.labelValue.TabIndex = 14;
            this.labelValue.Text = "临界值：";
            // 
            // labelSPPA
            // 
            this.labelSPPA.Location = new System.Drawing.Point(151, 8);
            this.labelSPPA.Name = "labelSPPA";
            this.labelSPPA.Size = new System.Drawing.Size(36, 14);
            this.labelSPPA.StyleController = this.layoutMain;
            this.labelSPPA.TabIndex = 13;
            this.labelSPPA.Text = "字段：";
            // 
            // labelMFA
            // 
            this.labelMFA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelMFA.Location = new System.Drawing.Point(50, 8);
            this.labelMFA.Name = "labelMFA";
            this.labelMFA.Size = new System.Drawing.Size(97, 14);
            this.labelMFA.StyleController = this.layoutMain;
            this.labelMFA.TabIndex = 12;
            this.labelMFA.Text = "表名：";
            // 
            // txtValueSPPA
            // 
            this.txtValueSPPA.EditValue = "100";
            this.txtValueSPPA.Location = new System.Drawing.Point(205, 50);
            this.txtValueSPPA.Name = "txtValueSPPA";
            this.txtValueSPPA.Properties.Mask.MaskType = MaskType.Numeric;
            this.txtValueSPPA.Size = new System.Drawing.Size(50, 20);
            this.txtValueSPPA.StyleController = this.layoutMain;
            this.txtValueSPPA.TabIndex = 11;
            // 
            // txtValueMFP
            // 
            this.txtValueMFP.EditValue = "100";
            this.txtValueMFP.Location = new System.Drawing.Point(205, 26);
            this.txtValueMFP.Name = "txtValueMFP";
            this.txtValueMFP.Properties.Mask.MaskType = MaskType.Numeric;
            this.txtValueMFP.Size = new System.Drawing.Size(50, 20);
            this.txtValueMFP.StyleController = this.layoutMain;
            this.txtValueMFP.TabIndex = 10;
            // 
            // cbxColumnSPPA
            // 
            this.cbxColumnSPPA.Location = new System.Drawing.Point(151, 50);
            this.cbxColumnSPPA.Name = "cbxColumnSPPA";
            this.cbxColumnSPPA.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbxColumnSPPA.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbxColumnSPPA.Size = new System.Drawing.Size(50, 20);
            this.cbxColumnSPPA.StyleController = this.layoutMain;
            this.cbxColumnSPPA.TabIndex = 9;
            // 
            // cbxTableNameSPPA
            // 
            this.cbxTableNameSPPA.Location = new System.Drawing.Point(47, 50);
            this.cbxTableNameSPPA.Name = "cbxTableNameSPPA";
            this.cbxTableNameSPPA.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbxTableNameSPPA.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbxTableNameSPPA.Size = new System.Drawing.Size(100, 20);
            this.cbxTableNameSPPA.StyleController = this.layoutMain;
            this.cbxTableNameSPPA.TabIndex = 8;
            this.cbxTableNameSPPA.SelectedIndexChanged += new EventHandler(this.cbxTableNameSPPA_SelectedIndexChanged);
            // 
            // cbxColumnMFA
            // 
            this.cbxColumnMFA.Location = new System.Drawing.Point(151, 26);
            this.cbxColumnMFA.Name = "cbxColumnMFA";
            this.cbxColumnMFA.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbxColumnMFA.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbxColumnMFA.Size = new System.Drawing.Size(50, 20);
            this.cbxColumnMFA.StyleController = this.layoutMain;
            this.cbxColumnMFA.TabIndex = 7;
            // 
            // cbxTableNameMFA
            // 
            this.cbxTableNameMFA.Location = new System.Drawing.Point(47, 26);
            this.cbxTableNameMFA.Name = "cbxTableNameMFA";
            this.cbxTableNameMFA.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbxTableNameMFA.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbxTableNameMFA.Size = new System.Drawing.Size(100, 20);
            this.cbxTableNameMFA.StyleController = this.layoutMain;
            this.cbxTableNameMFA.TabIndex = 6;
            this.cbxTableNameMFA.SelectedIndexChanged += new EventHandler(this.cbxTableNameMFA_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem9,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.layoutControlGroup1.Size = new System.Drawing.Size(263, 78);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cbxTableNameMFA;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 18);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(143, 24);
            this.layoutControlItem3.Text = "排量：";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(36, 14);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cbxColumnMFA;
            this.layoutControlItem4.Location = new System.Drawing.Point(143, 18);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(54, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cbxTableNameSPPA;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(143, 24);
            this.layoutControlItem5.Text = "泵压：";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(36, 14);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cbxColumnSPPA;
            this.layoutControlItem6.Location = new System.Drawing.Point(143, 42);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(54, 24);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.txtValueMFP;
            this.layoutControlItem7.Location = new System.Drawing.Point(197, 18);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(54, 24);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.txtValueSPPA;
            this.layoutControlItem8.Location = new System.Drawing.Point(197, 42);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(54, 24);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelMFA;
            this.layoutControlItem1.Location = new System.Drawing.Point(42, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(101, 18);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelSPPA;
            this.layoutControlItem2.Location = new System.Drawing.Point(143, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(54, 18);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.labelValue;
            this.layoutControlItem9.Location = new System.Drawing.Point(197, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(54, 18);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(42, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(42, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(42, 18);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ModMFAndPP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutMain);
            this.Name = "ModMFAndPP";
            this.Size = new System.Drawing.Size(263, 78);
            ((ISupportInitialize)(this.layoutMain)).EndInit();
            this.layoutMain.ResumeLayout(false);
            ((ISupportInitialize)(this.txtValueSPPA.Properties)).EndInit();
            ((ISupportInitialize)(this.txtValueMFP.Properties)).EndInit();
            ((ISupportInitialize)(this.cbxColumnSPPA.Properties)).EndInit();
            ((ISupportInitialize)(this.cbxTableNameSPPA.Properties)).EndInit();
            ((ISupportInitialize)(this.cbxColumnMFA.Properties)).EndInit();
            ((ISupportInitialize)(this.cbxTableNameMFA.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
